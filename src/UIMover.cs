using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves, scales and fades a UI object over a duration. Like the Cocos2dAction family, a change
/// that ignores time scale runs on real time, otherwise on the game's time.
/// </summary>
public class UIMover : MonoBehaviour
{
    public Vector3 originPosition;
    public Vector3 to;

    // Progress of one timed change: 0 at its start, 1 at its end.
    class Timer
    {
        public bool running = false;
        bool ignore_time_scale;
        float start_time;
        float duration;

        public void Begin(float d, bool ignore)
        {
            duration = d;
            ignore_time_scale = ignore;
            start_time = now();
            running = true;
        }

        public float Progress()
        {
            float k = duration > 0f ? Mathf.Clamp01((now() - start_time) / duration) : 1f;
            if (k >= 1f)
            {
                running = false;
            }
            return k;
        }

        float now()
        {
            return ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        }
    }

    Timer move_timer = new Timer();
    Timer scale_timer = new Timer();
    Timer fade_timer = new Timer();
    Vector3 scale_from;
    Vector3 scale_to;
    Graphic[] fade_graphics;
    float[] fade_alphas;

    /// <summary>
    /// Moves the world position from originPosition to to.
    /// </summary>
    public void BeginMove(float duration, bool ignore_time_scale)
    {
        move_timer.Begin(duration, ignore_time_scale);
    }

    public void ScaleToTarget(float scale, float duration, bool ignore_time_scale)
    {
        scale_from = transform.localScale;
        scale_to = Vector3.one * scale;
        scale_timer.Begin(duration, ignore_time_scale);
    }

    /// <summary>
    /// Fades every graphic under this object to transparent, from the alphas they had at the first
    /// fade, so a reused object fades from full again.
    /// </summary>
    public void FadeToTransparent(float duration)
    {
        if (fade_graphics == null)
        {
            fade_graphics = GetComponentsInChildren<Graphic>(true);
            fade_alphas = new float[fade_graphics.Length];
            for (int i = 0; i < fade_graphics.Length; i++)
            {
                fade_alphas[i] = fade_graphics[i].color.a;
            }
        }
        fade_timer.Begin(duration, false);
    }

    void Update()
    {
        if (move_timer.running)
        {
            transform.position = Vector3.Lerp(originPosition, to, move_timer.Progress());
        }
        if (scale_timer.running)
        {
            transform.localScale = Vector3.Lerp(scale_from, scale_to, scale_timer.Progress());
        }
        if (fade_timer.running)
        {
            float k = fade_timer.Progress();
            for (int i = 0; i < fade_graphics.Length; i++)
            {
                Color c = fade_graphics[i].color;
                c.a = fade_alphas[i] * (1f - k);
                fade_graphics[i].color = c;
            }
        }
    }
}
