/*
 * A small frame-driven action system in which each Cocos2dAction subclass animates one Unity
 * object. Init captures the starting state, and Update advances it one step until EndAction marks
 * it completed. The caller is expected to call Init once, then Update each frame while IsCompleted
 * is false. The fade actions interpolate by elapsed time, read from Time.realtimeSinceStartup when
 * ignore_time_scale is set and from Globals.in_game_time_since_start otherwise, while MoveToward
 * counts Update calls instead.
 */
using UnityEngine;

public class Cocos2dAction
{
    public MonoBehaviour parent;
    public bool completed = false;
    public bool initialized = false;
    public bool paused = false;
    public bool _ignore_time_scale = false;

    public bool IsCompleted()
    {
        return this.completed;
    }

    public bool IsInitialized()
    {
        return this.initialized;
    }

    public virtual void Init()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void LateUpdate()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    protected void EndAction()
    {
        this.completed = true;
    }
}

public class FadeUI : Cocos2dAction
{
    private AlphaFadeUI _ui;
    private float _start_time;
    private float _start = 0;
    private float _end = 1;
    private float _duration = 1f;

    public FadeUI(AlphaFadeUI tip, float start, float end, float duration = 1f, bool ignore_time_scale=false)
    {
        this._ui = tip;
        this._start = start;
        this._end = end;
        this._duration = duration;
        this._ignore_time_scale = ignore_time_scale;
        // The constructor already records the start time and applies the starting alpha, so the
        // fade shows its first value even before Init; Init resets both, so timing actually starts
        // from the Init call.
        this._start_time = this._ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        this._ui.UpdateAlpha(this._start);
    }

    public override void Init()
    {
        this._start_time = this._ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        this._ui.UpdateAlpha(this._start);
        this.initialized = true;
    }

    public override void Update()
    {
        if (!this.completed)
        {
            // Mathf.Lerp clamps its fraction to 0..1, so once elapsed time reaches _duration, f
            // equals _end exactly and the equality test below ends the action. E.g. start 0, end
            // 1, duration 2 and 1 second elapsed give 0.5.
            float f = Mathf.Lerp(this._start, this._end, ((this._ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration);
            this._ui.UpdateAlpha(f);

            if (f == this._end)
            {
                this.EndAction();
            }
        }
    }
}


public class FadeSprte : Cocos2dAction
{
    private SpriteRenderer _renderer;
    private float _start_time;
    private float _start = 0;
    private float _end = 1;
    private float _duration = 1f;
    private Color _color;

    public FadeSprte(SpriteRenderer renderer, float start, float end, float duration = 1f, bool ignore_time_scale = false)
    {
        this._renderer = renderer;
        this._start = start;
        this._end = end;
        this._duration = duration;
        this._ignore_time_scale = ignore_time_scale;
    }

    public override void Init()
    {
        this._start_time = this._ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        // The renderer's colour is cached here and only its alpha changes afterwards, so the RGB
        // captured at Init is written back on every Update.
        this._color = this._renderer.color;
        this._color.a = this._start;
        this._renderer.color = this._color;
        this.initialized = true;
    }

    public override void Update()
    {
        if (!this.completed)
        {
            this._color.a = Mathf.Lerp(this._start, this._end, ((this._ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration);
            this._renderer.color = this._color;

            if(this._color.a == this._end)
            {
                this.EndAction();
            }
        }
    }
}


public class FadeLight : Cocos2dAction
{
    private Light _light;
    private float _start_time;
    private float _start;
    private float _end;
    private float _duration = 1f;

    public FadeLight(Light light, float end, float duration = 1f, bool ignore_time_scale = false)
    {
        this._light = light;
        // The starting intensity is read when the action is built, not in Init, so it reflects the
        // light's intensity at construction time.
        this._start = light.intensity;
        this._end = end;
        this._duration = duration;
        this._ignore_time_scale = ignore_time_scale;
    }

    public override void Init()
    {
        this._start_time = this._ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        this.initialized = true;
    }

    public override void Update()
    {
        if (!this.completed)
        {
            this._light.intensity = Mathf.Lerp(this._start, this._end, ((this._ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration);
            
            // Completion uses Mathf.Approximately rather than exact equality; with the clamped
            // Lerp, the intensity reaches _end once _duration has elapsed.
            if (Mathf.Approximately(this._end, this._light.intensity))
            {
                this.EndAction();
            }
        }
    }
}


public class MoveToward : Cocos2dAction
{
    private int _duration;
    private int _start_frame;
    private UnityEngine.Vector3 _start;
    private UnityEngine.Vector3 _direction;
    private UnityEngine.Transform _transform;
    private float _deviation;
    private bool _local = true;

    /// <summary>
    /// Here duration is a count of Update calls, not seconds, and direction is the offset added on
    /// each call.
    /// </summary>
    public MoveToward(UnityEngine.Transform target, UnityEngine.Vector3 direction, int duration=100, float deviation=0, bool local=true, bool ignore_time_scale=false)
    {
        this._transform = target;
        this._direction = direction;
        this._duration = duration;
        this._deviation = deviation;
        this._local = local;
        this._ignore_time_scale = ignore_time_scale;
    }

    public override void Init()
    {
        this._start_frame = Globals.LevelController.frameCount;
        if (this._local)
        {
            this._start = this._transform.localPosition;
        }
        else
        {
            this._start = this._transform.position;
        }
        this.initialized = true;
    }

    public override void Update()
    {
        // The countdown runs before the step, so the action ends on the Update that brings it to
        // zero: duration 100 with direction (0.1, 0, 0) moves the transform 10 units over 100
        // calls.
        this._duration--;

        if (!this.completed)
        {
            if (this._local)
            {
                this._transform.localPosition += this._direction;
            }
            else
            {
                this._transform.position += this._direction;
            }
            
            if (this._duration == 0)
            {
                this.EndAction();
            }
        }
    }
}
