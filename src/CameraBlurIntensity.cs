/*
 * Tweens a BlurOptimized effect's iteration count and blur size from the x to the y of the given
 * vectors over the duration. The start values come from the constructor, not from the effect.
 */
using UnityEngine;

using UnityStandardAssets.ImageEffects;

public class CameraBlurIntensity : Cocos2dAction
{
    float _duration;

	float _start_time;

    Vector2 _blur;
    Vector2 _iterations;

    BlurOptimized _target;

    public CameraBlurIntensity(BlurOptimized target, Vector2 iterations, Vector2 blur,float duration=1.0f)
    {
        _target = target;
        _iterations = iterations;

        _blur = blur;

        _duration = duration;
    }

    public override void Init()
    {
        _start_time = Time.time;
        initialized = true;
    }

    public override void Update()
    {
        if (!completed)
        {
            // The cast truncates: going from 1 to 4 iterations, the halfway value of 2.5 is
            // applied as 2.
            _target.blurIterations = (int)Mathf.Lerp(_iterations.x, _iterations.y, (Time.time - _start_time) / _duration);
            _target.blurSize = Mathf.Lerp(_blur.x, _blur.y, (Time.time - _start_time) / _duration);
            if (Time.time - _start_time >= _duration)
            {
                EndAction();
                _target.blurSize = _blur.y;
            }
        }
    }
}
