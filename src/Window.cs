using UnityEngine;
using Spine.Unity;

/// <summary>
/// Base of every window. An open window is listed in the level's wnd_list; the last entry is the
/// top window, which Esc closes when allow_esc_close is set.
/// </summary>
public class Window : Actor
{
    public enum WindowType
    {
        normal,
        // Set by PopWndQueue.In; such a window leaves the queue in its own Close.
        pop,
    }

    [HideInInspector]
    public WindowType type = WindowType.normal;
    public bool allow_esc_close = true;
    [HideInInspector]
    public Girl girl_ref;
    public GameObject assistant;
    public MultiLanguageUIText assistant_text;
    public SkeletonGraphic portrait_skeleton_graphic;

    public virtual void Open()
    {
        gameObject.SetActive(true);
        if (!Globals.LevelController.wnd_list.Contains(this))
        {
            Globals.LevelController.wnd_list.Add(this);
        }
    }

    public virtual void Close()
    {
        // PopWndQueue.Out is not called here: MeetingSessionWindow, the only pop window, calls it
        // after base.Close, and a second Out would dequeue from an empty queue.
        Globals.LevelController.wnd_list.Remove(this);
        gameObject.SetActive(false);
    }

    public bool IsOpen()
    {
        return gameObject.activeSelf;
    }

    public bool is_top()
    {
        var wnd_list = Globals.LevelController.wnd_list;
        return wnd_list.Count > 0 && wnd_list[wnd_list.Count - 1] == this;
    }

    /// <summary>
    /// Closes every open window above the main panel at index 0, except this one.
    /// </summary>
    public void close_others_wnds()
    {
        var wnd_list = Globals.LevelController.wnd_list;
        for (int i = wnd_list.Count - 1; i > 0; i--)
        {
            // A Close may close other windows too, so the index is checked each time.
            if (i < wnd_list.Count && wnd_list[i] != this)
            {
                wnd_list[i].Close();
            }
        }
    }

    // Called by a CustomEventTriggerButton inside this window.
    public virtual void OnPointerEnter(CustomEventTriggerButton btn)
    {
    }

    public virtual void OnPointerExit(CustomEventTriggerButton btn)
    {
    }

    /// <summary>
    /// A fresh copy of the prefab Prefabs/UI/name under parent, at the parent's origin.
    /// </summary>
    protected static GameObject create_ui(string name, Transform parent)
    {
        GameObject go = Instantiate(Resources.Load<GameObject>("Prefabs/UI/" + name));
        go.transform.SetParent(parent, false);
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localPosition = Vector3.zero;
        return go;
    }
}
