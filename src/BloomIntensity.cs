/*
 * Tweens a Bloom effect's bloomIntensity from its value when the action starts to the target over
 * the duration, using Time.time. Mathf.Lerp clamps, so late frames cannot overshoot, and the
 * target is written exactly once the time is up.
 */
using UnityEngine;

using UnityStandardAssets.ImageEffects;

public class BloomIntensity : Cocos2dAction
{
    float _duration;
    float _start_time;
    float _start;
    float _end;
    Bloom bloom;

    public BloomIntensity(Bloom target, float end_fov, float duration = 1.0f)
    {
        bloom = target;
        _end = end_fov;
        _duration = duration;
    }

    public override void Init()
    {
        _start_time = Time.time;
        _start = bloom.bloomIntensity;
        initialized = true;
    }

    public override void Update()
    {
        if (!completed)
        {
            bloom.bloomIntensity = Mathf.Lerp(_start, _end, (Time.time - _start_time) / _duration);
            if (Time.time - _start_time >= _duration)
            {
                EndAction();
                bloom.bloomIntensity = _end;
            }
        }
    }
}
