/*
 * A notice window that pauses office time while it is open, then resumes time and opens the
 * ceremony window once it is closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CeremonyNotice : Window
{
    public Ceremony ceremony_wnd;
    public override void Open()
    {
        base.Open();
        allow_esc_close = false;
        Globals.office_scene.PauseTime(true);

    }
    public override void Close()
    {
        base.Close();
        allow_esc_close = true;
        Globals.office_scene.PauseTime(false);
        ceremony_wnd.Open();
    }
    }
