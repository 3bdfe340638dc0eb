using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Fades the screen to black and back. black goes from 0 (clear) to 1 (black); the callback runs
/// when the fade has ended. Fades run on the frame clock (Time), not on game time, which may
/// stand still while the scene is being left.
/// </summary>
public class CameraScreenEffect : MonoBehaviour
{
    public float black = 1f;

    float from;
    float to;
    float delay;
    float duration;
    float elapsed;
    bool fading;
    bool ignore_time_scale;
    UnityAction callback;

    public void FadeToBlack(UnityAction cb, bool ignore_time_scale, float duration = 1f)
    {
        Begin(black, 1f, 0f, duration, cb, ignore_time_scale);
    }

    public void RecoverFromBlack(UnityAction cb = null, float delay = 0f, float duration = 1f)
    {
        Begin(1f, 0f, delay, duration, cb, true);
    }

    void Begin(float from, float to, float delay, float duration, UnityAction cb, bool ignore_time_scale)
    {
        this.from = from;
        this.to = to;
        this.delay = delay;
        this.duration = duration;
        this.ignore_time_scale = ignore_time_scale;
        callback = cb;
        elapsed = 0f;
        fading = true;
        black = from;
    }

    void Update()
    {
        if (!fading) return;
        elapsed += ignore_time_scale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (elapsed < delay) return;

        float t = duration > 0f ? (elapsed - delay) / duration : 1f;
        black = Mathf.Lerp(from, to, t);
        if (t >= 1f)
        {
            fading = false;
            UnityAction cb = callback;
            callback = null;
            if (cb != null) cb();
        }
    }
}
