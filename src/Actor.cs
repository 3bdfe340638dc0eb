using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Base of the game's objects. Awake puts the actor into Globals.to_add_actors, and the level
/// controller's loop then calls FrameFunc, LateFrameFunc and FixedFrameFunc; FrameFunc runs the
/// actor's own actions.
/// </summary>
public class Actor : MonoBehaviour
{
    public AudioSource audioSource;
    public Animator animator;
    public Animation anim;
    public Collider box_collider;
    public MeshRenderer[] meshRenderers;
    public SkinnedMeshRenderer[] skinnedMeshRenderers;
    public CharacterController characterController;

    [HideInInspector]
    public SpriteSheet spriteSheet;
    [HideInInspector]
    public ActorAction currentAction;
    [HideInInspector]
    public List<Cocos2dAction> actions = new List<Cocos2dAction>();

    // Destroyed actors, taken out of Globals.actors by the level controller's loop.
    public static List<Actor> to_be_remove = new List<Actor>();

    List<Actor> touching = new List<Actor>();

    public virtual void Awake()
    {
        // Components not set in the inspector are taken from the object itself.
        if (audioSource == null) audioSource = GetComponent<AudioSource>();
        if (animator == null) animator = GetComponentInChildren<Animator>();
        if (anim == null) anim = GetComponent<Animation>();
        if (box_collider == null) box_collider = GetComponent<Collider>();
        if (characterController == null) characterController = GetComponent<CharacterController>();
        if (meshRenderers == null) meshRenderers = GetComponentsInChildren<MeshRenderer>(true);
        if (skinnedMeshRenderers == null) skinnedMeshRenderers = GetComponentsInChildren<SkinnedMeshRenderer>(true);
        spriteSheet = new SpriteSheet(this);

        Globals.to_add_actors.Add(this);
    }

    public virtual void Start()
    {
    }

    public virtual void OnDestroy()
    {
        to_be_remove.Add(this);
    }

    public virtual void FrameFunc()
    {
        UpdateActions();
        if (spriteSheet != null)
        {
            spriteSheet.Update(Time.deltaTime);
        }
    }

    public virtual void FixedFrameFunc()
    {
    }

    public virtual void LateFrameFunc()
    {
    }

    public virtual void Visible(bool visibility)
    {
        if (meshRenderers != null)
        {
            foreach (MeshRenderer mr in meshRenderers)
            {
                if (mr != null) mr.enabled = visibility;
            }
        }
        if (skinnedMeshRenderers != null)
        {
            foreach (SkinnedMeshRenderer smr in skinnedMeshRenderers)
            {
                if (smr != null) smr.enabled = visibility;
            }
        }
    }

    //////////////////////////////////actions////////////////////////////////////////
    public Cocos2dAction AddAction(Cocos2dAction action)
    {
        action.parent = this;
        actions.Add(action);
        return action;
    }

    public void RemoveAction(ref Cocos2dAction action)
    {
        actions.Remove(action);
        action = null;
    }

    public void ClearAllActions()
    {
        actions.Clear();
    }

    /// <summary>
    /// Each action is initialised on its first pass and updated on later ones, and is dropped
    /// once completed. Actions added or removed by a running action count from the next pass.
    /// </summary>
    public void UpdateActions()
    {
        Cocos2dAction[] running = actions.ToArray();
        foreach (Cocos2dAction action in running)
        {
            if (action.paused || !actions.Contains(action)) continue;

            if (!action.initialized)
            {
                action.Init();
            }
            else if (!action.completed)
            {
                action.Update();
            }

            if (action.completed)
            {
                actions.Remove(action);
            }
        }
    }

    // Game time unless told otherwise, as SleepFor's own default: callers pass true for real time
    // where the game is paused (a window, the ending) or has no game clock (the title).
    public Sequence SleepThenCallFunction(float delay, UnityAction fn, bool ignore_time_scale = false)
    {
        Sequence sequence = new Sequence(new SleepFor(delay, ignore_time_scale), new FunctionCall(fn));
        AddAction(sequence);
        return sequence;
    }

    // Turns on the ground plane to face the target; the turn is made at once.
    public void FaceTarget(Transform target, float turn_speed)
    {
        Vector3 dir = target.position - transform.position;
        dir.y = 0;
        if (dir.sqrMagnitude > 0.0001f)
        {
            transform.rotation = Quaternion.LookRotation(dir);
        }
    }

    //////////////////////////////////touch////////////////////////////////////////
    public Vector3 GetWorldCenterPos()
    {
        if (characterController == null) return transform.position;
        return transform.position + Vector3.Scale(characterController.center, transform.lossyScale);
    }

    public float GetWorldRadius()
    {
        if (characterController == null) return 0;
        return characterController.radius * Mathf.Max(transform.lossyScale.x, transform.lossyScale.z);
    }

    public bool IsTouching(Actor other)
    {
        return touching.Contains(other);
    }

    public virtual void TouchBegin(Actor other)
    {
        if (!touching.Contains(other)) touching.Add(other);
    }

    public virtual void TouchStay(Actor other)
    {
    }

    public virtual void TouchOut(Actor other)
    {
        touching.Remove(other);
    }
}
