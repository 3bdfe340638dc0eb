/*
 * Tweens a ScreenOverlay's intensity between two given values over the duration. The start is
 * supplied rather than read, so the first update jumps the overlay to it: going from 0 to 1 over
 * 0.5 s gives 0.5 at 0.25 s.
 */
using UnityEngine;

using UnityStandardAssets.ImageEffects;

public class ScreenOverlayIntensity : Cocos2dAction
{
    float _duration;
    float _start_time;
    float _start;
    float _end;
    ScreenOverlay overlay;

    public ScreenOverlayIntensity(ScreenOverlay target, float start_intensity, float end_intensity, float duration=1.0f)
    {
        overlay = target;
        _start = start_intensity;
        _end = end_intensity;
        _duration = duration;
    }

    public override void Init()
    {
        _start_time = Time.time;
        initialized = true;
    }

    public override void Update()
    {
        if (!completed) {
            overlay.intensity = Mathf.Lerp(_start, _end, (Time.time - _start_time) / _duration);
            if (Time.time - _start_time >= _duration) {
                EndAction();
                overlay.intensity = _end;
            }
        }
    }
}
