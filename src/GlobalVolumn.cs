/*
 * Fades the global AudioListener.volume, which scales all audio, from its level when the action
 * starts to the target over the duration: going from 1 to 0 over 2 s gives 0.5 after 1 s.
 */
using UnityEngine;

using UnityStandardAssets.ImageEffects;

public class GlobalVolumn : Cocos2dAction {
    float _duration;
    float _start_time;
    float _start;
    float _end;

    public GlobalVolumn(float end_intensity, float duration = 1.0f) {
        _end = end_intensity;
        _duration = duration;
    }

    public override void Init() {
        _start_time = Time.time;
        _start = AudioListener.volume;
        initialized = true;
    }

    public override void Update() {
        if (!completed) {
            AudioListener.volume = Mathf.Lerp(_start, _end, (Time.time - _start_time) / _duration);
            if (Time.time - _start_time >= _duration) {
                EndAction();
                AudioListener.volume = _end;
            }
        }
    }
}
