using UnityEngine;

/// <summary>
/// The assistant's "collecting data" animation, shown while a girl's report is pending: it plays
/// and stops the sprite animations under it together.
/// </summary>
public class AssistantCollectDataAnimation : MonoBehaviour
{
    public void play()
    {
        foreach (AnimationActor anim in GetComponentsInChildren<AnimationActor>(true))
        {
            anim.play();
        }
    }

    public void stop()
    {
        foreach (AnimationActor anim in GetComponentsInChildren<AnimationActor>(true))
        {
            anim.stop();
        }
    }
}
