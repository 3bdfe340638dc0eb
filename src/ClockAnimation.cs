/*
 * Turns a clock's hour and minute hands one step on each fixed frame while the object is active.
 * The minute hand turns much faster than the hour hand.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClockAnimation : Actor
{
    public GameObject hour_hand;
    public GameObject minute_hand;

    bool is_playing = false;
    int hour_hand_idx = 0;
    int minute_hand_hand_idx = 0;

    override public void FixedFrameFunc()
    {
        if(this.gameObject.activeSelf)
        {
            base.FixedFrameFunc();

        // The hour hand moves about 1.2 degrees per step, so 600 steps make 720 degrees before the
        // index wraps; the minute hand covers 14.4 × 50 = 720 degrees per cycle as well.
        hour_hand.transform.localRotation = Quaternion.Euler(0, 0, -hour_hand_idx * 1.1999999f);

        minute_hand.transform.localRotation = Quaternion.Euler(0, 0, -minute_hand_hand_idx * 14.4f);

        if (hour_hand_idx >= 600)
        {
            hour_hand_idx = 0;
        }
        if (minute_hand_hand_idx >= 50)
        {
            minute_hand_hand_idx = 0;
        }

        hour_hand_idx++;
        minute_hand_hand_idx++;
        }
    }

}
