/*
 * Tweens a material's "_Color" from a start to an end colour over a duration, as a Cocos2dAction
 * timed by real time or in-game time. The constructor applies the start colour at once, Init
 * stamps the start time, and each Update lerps by elapsed fraction until the duration is reached.
 */
using UnityEngine;

public class MaterialColor : Cocos2dAction
{
    float _duration;
    float _start_time;
    Color _start, _end;
	Material _mat;
    public MaterialColor
    (   Material mat, 
        Color start, 
        Color end, 
        float duration = 1,
        bool ignore_time_scale = false
     )
    {
        _mat = mat;
        _start = start;
        _end = end;
        _duration = duration;
        _ignore_time_scale = ignore_time_scale;

        // Applied at construction, so the material shows the start colour even before Init runs.
        _mat.SetColor("_Color", _start);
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
            // The fraction is elapsed over duration; for example, 1 second into a 2 second tween
            // gives t = 0.5, halfway between the colours. Color.Lerp clamps t to 0..1.
            _mat.SetColor("_Color", Color.Lerp(_start, _end, ((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration));
            if ((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time >= _duration)
            {
                EndAction();
                // Set after EndAction so the material is left exactly on the end colour.
                _mat.SetColor("_Color", _end);
            }
        }
    }
}
