using UnityEngine;


public class ActorAction : MonoBehaviour
{
    protected Actor actor;  // Reference to the Actor component

    public virtual void Awake()
    {
        actor = GetComponent<Actor>();
    }

    // Function that is called every frame to update the action
    public virtual void FrameFunc()
    {
    }
    public virtual void FixedFrameFunc() { }

    // Function to start the action
    public virtual void Excute()
    {
        // The old action is stopped first because Stop clears currentAction; assigning afterwards
        // keeps this one current.
        if (actor.currentAction != null)
        {
            actor.currentAction.Stop();
        }
        actor.currentAction = this;
    }

    // Function to stop the action
    public virtual void Stop()
    {
        actor.currentAction = null;  // Reset currentAction in Actor
    }
}
