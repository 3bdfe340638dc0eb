/*
 * Animates a RectTransform's width from its value at Init to a target over a duration. It runs as
 * a Cocos2dAction, with Init once and then Update each frame, on real time or in-game time.
 */
using UnityEngine;

public class DynamicGaugeAction : Cocos2dAction
{
    private float _duration;
    private float _start_time;

    private float _start;
    private float _end;
    RectTransform _transform;
    
    /// <summary>
    /// Upper bound for each written width; the lerped value itself still runs to _end.
    /// </summary>
    private float _length__ceiling;

    public DynamicGaugeAction(RectTransform transform, float to, float duration = 2.0f, bool ignore_time_scale = false, float length_ceiling = 300.0f)
    {
        _transform = transform;

        _duration = duration;
        _end = to;
        _ignore_time_scale = ignore_time_scale;

        _length__ceiling = length_ceiling;

        Globals.Assert(to >= 0, "");
    }

    override public void Init()
    {
        // The start is read at Init, not at construction, so the gauge grows from whatever width
        // it has when the action begins.
        _start = _transform.sizeDelta.x;
        _start_time = _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        initialized = true;
    }

    override public void Update()
    {
        if (!completed)
        {
            // Mathf.Lerp clamps its factor to 0..1, so once the duration has passed, result equals
            // _end exactly and the Approximately check ends the action. For example, 100 to 200
            // over 2 s gives 150 after 1 s.
            float result = Mathf.Lerp(_start, _end, ((_ignore_time_scale ?
                Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration);

            _transform.sizeDelta = new Vector2(Mathf.Clamp(result, 0, _length__ceiling), _transform.sizeDelta.y);

            if (Mathf.Approximately(result, _end))
            {
                EndAction();
            }
        }
    }
}
