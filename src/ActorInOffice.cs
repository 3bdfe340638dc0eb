/*
 * Walks this office actor along a waypoint array, one point at a time. MoveToNextPoint queues a
 * move toward points[way_pt_idx] followed by a call to ReachPoint. ReachPoint triggers door
 * animations and steps the index by idx_delta, then queues the next move. Once the index leaves
 * the array, MoveEnd runs. Idle_anim_loop keeps rescheduling itself to play random idle clips.
 */
using UnityEngine;
using UnityEngine.Events;

public class ActorInOffice : Actor
{
    protected Cocos2dAction move_to_next_point_action;
    protected float speed = 30;
    protected int way_pt_idx = 0;
    public Room room;
    protected void MoveToNextPoint(bool auto_back, int idx_delta, Transform[] points)
    {
        // way_pt_idx must already be a valid index here. Callers set it before the first call, and
        // ReachPoint checks the range before every later call.
        move_to_next_point_action = new Sequence(new MoveToWithSpeed(transform, points[way_pt_idx].position, speed, 0.2f, 0.1f, false, false), new FunctionCall(()=>ReachPoint(auto_back,idx_delta,points)));
        AddAction(move_to_next_point_action);
        FaceTarget(points[way_pt_idx], -1f);
    }
    protected virtual void ReachPoint(bool auto_back, int idx_delta, Transform[] points)
    {
        // On a forward walk, reaching index 1 opens the door at triple speed. On a backward walk,
        // reaching index 2 closes it.
        if (idx_delta>0){ 
            if (way_pt_idx==1) {
                //Door_1_Openning
                room.room_door["Door_1_Openning"].speed = 3.0f;
                room.room_door.Play("Door_1_Openning");
            }            
        }else{
            if (way_pt_idx == 2)
            {
                room.room_door.Play("Door_1_Closing");
            }
        }
        way_pt_idx+=idx_delta;
        // Example with 3 points and delta 1: the index goes 0→1→2→3, and 3 ends the walk.
        if (way_pt_idx < points.Length&&way_pt_idx>=0 )
        {
            MoveToNextPoint(auto_back, idx_delta, points);
        }else{
            MoveEnd(auto_back, idx_delta, points);
        }        
    }
    protected virtual void MoveEnd(bool auto_back, int idx_delta, Transform[] points){
        // -1 marks that no walk is in progress.
        way_pt_idx = -1;
    }
    protected Cocos2dAction Idle_anim_action;
    public void Idle_anim_loop()
    {
        // The integer overload excludes the upper bound, so the clip suffix is 0, 1 or 2.
        string anim_name = "live_H_" + UnityEngine.Random.Range(0, 3);
        animator.Play(anim_name);
        // The next clip starts after a whole number of seconds from 4 to 9.
        Idle_anim_action = SleepThenCallFunction(UnityEngine.Random.Range(4, 10), () => Idle_anim_loop(), true);
    }
    
}
