/*
 * Tweens a named float property on a material from start to end over a duration, as a
 * Cocos2dAction timed by real time or in-game time. The constructor writes the start value at
 * once, Init stamps the start time, and Update lerps by elapsed fraction until the duration is
 * reached.
 */
using UnityEngine;

public class MaterialFloat : Cocos2dAction
{
    float _duration;
    float _start_time;
    float _start, _end;
    Material _mat;
    string _property_name;
    public MaterialFloat
    (Material mat,
        string property_name,
        float start,
        float end,
        float duration = 1,
        bool ignore_time_scale = false
     )
    {
        _mat = mat;
        _start = start;
        _end = end;
        _duration = duration;
        // Written at construction, so the property holds the start value before Init runs.
        _mat.SetFloat(property_name, _start);
        _property_name = property_name;
        _ignore_time_scale = ignore_time_scale;
    }

    public override void Init()
    {
        _start_time = _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        initialized = true;
    }

    public override void Update()
    {
        if (!completed)
        {
            // Mathf.Lerp clamps its fraction to 0..1. For example, a start of 0, an end of 10 and
            // 0.3s of a 1s duration give 3.
            _mat.SetFloat(_property_name, Mathf.Lerp(_start, _end, ((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration));
            if ((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time >= _duration)
            {
                EndAction();
                // Leaves the property exactly at the end value once the action ends.
                _mat.SetFloat(_property_name, _end);
            }
        }
    }
}
