using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The game's own input: polled once a frame by the level controller, it raises the key and
/// mouse events. Finger 0 is the mouse.
/// </summary>
public class InputController
{
    public delegate bool KeyHandler(string key);

    public event KeyHandler Evt_ESC_Up;
    public event KeyHandler Evt_SpaceDown;
    public event KeyHandler Evt_Key1;
    public event KeyHandler Evt_Key2;
    public event UnityAction Evt_MouseLeftDown;

    List<Touch> fingers = new List<Touch>();

    public Touch GetFingerByID(int id)
    {
        while (fingers.Count <= id)
        {
            fingers.Add(new Touch(fingers.Count));
        }
        return fingers[id];
    }

    public void FrameFunc()
    {
        Touch finger = GetFingerByID(0);
        finger.nowPosition = Input.mousePosition;

        if (Input.GetMouseButtonDown(0))
        {
            finger.Down();
            Raise(ref Evt_MouseLeftDown);
        }
        if (Input.GetKeyUp(KeyCode.Escape)) Raise(ref Evt_ESC_Up, "Escape");
        if (Input.GetKeyDown(KeyCode.Space)) Raise(ref Evt_SpaceDown, "Space");
        if (Input.GetKeyDown(KeyCode.Alpha1)) Raise(ref Evt_Key1, "Alpha1");
        if (Input.GetKeyDown(KeyCode.Alpha2)) Raise(ref Evt_Key2, "Alpha2");
    }

    // Handlers are never taken off by their owners, so those of destroyed objects (an earlier
    // scene) are dropped here. A handler that returns true has used the key.
    void Raise(ref KeyHandler evt, string key)
    {
        if (evt == null) return;
        foreach (KeyHandler h in evt.GetInvocationList())
        {
            if (IsGone(h))
            {
                evt -= h;
                continue;
            }
            if (h(key)) break;
        }
    }

    void Raise(ref UnityAction evt)
    {
        if (evt == null) return;
        foreach (UnityAction h in evt.GetInvocationList())
        {
            if (IsGone(h))
            {
                evt -= h;
                continue;
            }
            h();
        }
    }

    public static bool IsGone(System.Delegate d)
    {
        Object target = d.Target as Object;
        return d.Target is Object && target == null;
    }
}
