/*
 * Tweens a Scrollbar's value linearly from its value at Init to a target over a duration, timed by
 * real time or by in-game time.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollBarValueChangeTo : Cocos2dAction {

    float _duration;
    float _start_time;
    float _start;
    float _end;
    Scrollbar _scroll_bar;
    bool _isUI;
    bool _local = true;
    public ScrollBarValueChangeTo(Scrollbar scroll_bar, float to, float duration = 2f, bool ignore_time_scale = false)
    {
        _scroll_bar = scroll_bar;
        _end = to;
        _duration = duration;
        _ignore_time_scale = ignore_time_scale;
    }
    public override void Init()
    {
        _start_time = _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        _start = _scroll_bar.value;
        initialized = true;
    }
    public override void Update()
    {
        if(!completed){

            // Mathf.Lerp clamps its factor to 0..1, so once the elapsed time reaches the duration
            // the value equals _end and the action ends; from 0 to 1 over 2 s, 1 s in gives 0.5.
            float time = Mathf.Lerp(_start, _end, (((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration));

            // The scrollbar and its parent's ScrollRect are re-enabled on each step before the
            // value is set.
            _scroll_bar.gameObject.SetActive(true);
            _scroll_bar.transform.parent.GetComponent<ScrollRect>().enabled = true;
            _scroll_bar.value = time;
            if(Mathf.Approximately(time, _end))
            {
                EndAction();
            }
        }
    }
}
