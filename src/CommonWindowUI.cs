/*
 * A base for office windows. init_UI is an empty hook, and for wait-time windows the begin and
 * over pair lifts an active space-key pause and later restores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommonWindowUI : Actor
{
    public virtual void init_UI() { }

    public bool is_wait_time_ui = false;
    bool space_pausing_cache = false;

    public void wait_time_begin()
    {
        if (is_wait_time_ui && Globals.office_scene.space_pausing == true)
        {
            // Records that a pause was lifted, so that wait_time_over restores only a pause this
            // window removed.
            space_pausing_cache = true;
            Globals.office_scene.cancel_space_down_pause();
        }
    }

    public void wait_time_over()
    {
        if (is_wait_time_ui && space_pausing_cache == true)
        {
            space_pausing_cache = false;
            Globals.office_scene.do_space_down_pause();
        }
    }
}
