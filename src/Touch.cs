using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A finger of InputController (finger 0 is the mouse).
/// </summary>
public class Touch
{
    public delegate bool FingerHandler(object sender);

    public int id;
    public Vector2 nowPosition;

    public event FingerHandler Evt_Down;

    public Touch(int id)
    {
        this.id = id;
    }

    public void Down()
    {
        if (Evt_Down == null) return;
        foreach (FingerHandler h in Evt_Down.GetInvocationList())
        {
            if (InputController.IsGone(h))
            {
                Evt_Down -= h;
                continue;
            }
            if (h(this)) break;
        }
    }

    // True when a UI element of a registered canvas (Globals.canvases_cache) is under pos.
    public bool IsPositionOnCanvas(Vector2 pos)
    {
        foreach (CanvasData cd in Globals.canvases_cache)
        {
            if (cd.raycaster == null || cd.canvas == null || !cd.canvas.gameObject.activeInHierarchy) continue;
            cd.event_data.position = pos;
            cd.results.Clear();
            cd.raycaster.Raycast(cd.event_data, cd.results);
            if (cd.results.Count > 0) return true;
        }
        return false;
    }
}
