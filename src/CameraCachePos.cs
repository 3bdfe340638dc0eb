/*
 * Moves a CameraPivotController's pos_cache in a straight line, from its value at Init rather than
 * at construction, to the given point over the duration, then sets it exactly.
 */
using UnityEngine;

public class CameraCachePos : Cocos2dAction
{
    float _duration;
    float _start_time;
    Vector3 _start;
    Vector3 _end;
    CameraPivotController _cam;

    public CameraCachePos(CameraPivotController target, Vector3 end_cache, float duration = 1.0f)
    {
        _cam = target;
        _end = end_cache;
        _duration = duration;
    }

    public override void Init()
    {
        _start_time = Time.time;
        _start = _cam.pos_cache;
        initialized = true;
    }

    public override void Update()
    {
        if (!completed)
        {
            _cam.pos_cache = Vector3.Lerp(_start, _end, (Time.time - _start_time) / _duration);
            if (Time.time - _start_time >= _duration)
            {
                EndAction();
                _cam.pos_cache = _end;
            }
        }
    }
}
