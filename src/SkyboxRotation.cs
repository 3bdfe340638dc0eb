/*
 * Spins the current skybox material's _Rotation once, from 0 to 360 degrees over the duration, and
 * leaves it at 360. The material is the shared RenderSettings.skybox, so every camera using it
 * turns.
 */
using UnityEngine;

using UnityStandardAssets.ImageEffects;

public class SkyboxRotation : Cocos2dAction {
    float _duration;
    float _start_time;
    float _start;
    float _end;

    public SkyboxRotation( float duration = 1.0f) {
        _duration = duration;
    }

    public override void Init() {
        _start_time = Time.time;
        initialized = true;
    }

    public override void Update() {
        if (!completed) {
            float rotation = Mathf.Lerp(0, 360, (Time.time - _start_time) / _duration);
            RenderSettings.skybox.SetFloat("_Rotation", rotation);
            if (Time.time - _start_time >= _duration) {
                EndAction();
                RenderSettings.skybox.SetFloat("_Rotation", 360);
            }
        }
    }
}
