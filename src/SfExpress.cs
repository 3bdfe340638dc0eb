/*
 * Drives a courier that walks into a girl's room with a box, delivers a facility and walks back
 * out. go_to_girl starts at the last of the room's way_to_door_points and steps down through the
 * indices. Reaching index 0 plays an idle pose, then put_down_box hides the box and activates the
 * facility in the room. go_back then walks up from index 1 until the index passes the end, where
 * the courier is destroyed.
 */
using UnityEngine;

public class SfExpress : ActorInOffice {

    public GameObject box;

    public override void Awake()
    {
        base.Awake();
        // Set after base.Awake so it replaces any speed the base assigns.
        speed = 55;
    }

    Girl  girl_ref;
    public ParticleSystem step_smoke;
    public FacilityData facility;

    public void go_to_girl(Girl girl, FacilityData facility)
    {
        this.gameObject.SetActive(true);
        girl_ref = girl;
        room = girl.room;
        this.facility = facility;
        box.SetActive(true);
        animator.Play("sf_express_Run_Box");
        way_pt_idx = room.way_to_door_points.Length-1;
        MoveToNextPoint(true, -1, room.way_to_door_points);
    }

    protected override void ReachPoint(bool auto_back, int idx_delta, Transform[] points)
    {
        // Door animations fire at fixed indices: on the way out the door closes at index 1, and on
        // the way in it opens at triple speed at index 2.
        if (idx_delta > 0)
        {
            if (way_pt_idx == 1)
            {
                room.room_door.Play("Door_1_Closing");
            }
        }
        else
        {
            if (way_pt_idx ==2)
            {
                room.room_door["Door_1_Openning"].speed = 3;
                room.room_door.Play("Door_1_Openning");
            }
        }
        way_pt_idx = way_pt_idx + idx_delta;

        // Walking continues while the new index is in 1..Length-1; with 5 points the inbound walk
        // visits 4, 3, 2, 1 and ends when the index becomes 0.
        if (way_pt_idx < points.Length && way_pt_idx >= 1)
            MoveToNextPoint(auto_back, idx_delta, points);
        else
            MoveEnd(auto_back, idx_delta, points);
    }

    protected override void MoveEnd(bool auto_back, int idx_delta, Transform[] points)
    {
        base.MoveEnd(auto_back, idx_delta, points);
        if (idx_delta > 0)
        {
            // The smoke is detached, stopped and destroyed 10 seconds later, so it outlives the
            // courier.
            step_smoke.transform.parent = null;
            step_smoke.transform.localScale = Vector3.one;
            step_smoke.Stop();
            DestroyObject(step_smoke.gameObject,10);
            DestroyObject(gameObject);
        }
        else
        {
            animator.Play("sf_express_Idle_Box");
            SleepThenCallFunction(0.1f, () => put_down_box());
        }
    } 

    void put_down_box()
    {
        box.SetActive(false);
        animator.Play("sf_express_Idle");
        this.SleepThenCallFunction(0.1f, () => go_back());
        girl_ref.room.ActiveFacility(true, facility);
    }

    void go_back()
    {
        way_pt_idx = 1;
        animator.Play("sf_express_Run");
        MoveToNextPoint(true, 1, room.way_to_door_points);
    }
}
