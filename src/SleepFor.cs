using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


/// <summary>
/// A wait action that completes after _duration seconds. Time comes from real time when ignoring
/// time scale, and from Globals.in_game_time_since_start otherwise.
/// </summary>
public class SleepFor:Cocos2dAction{
    public float _duration;
    public float _start_time;
    public float _time_elapse_cache;

    public SleepFor(float duration = 5.0f, bool ignore_time_scale=false){
        _duration = duration;
        _ignore_time_scale = ignore_time_scale;
     }
    public override void Init(){        
        _start_time = _ignore_time_scale?Time.realtimeSinceStartup:Globals.in_game_time_since_start;
        initialized = true;
        _time_elapse_cache = 0;
    }
    public override void Update(){
        if(!completed){
            _time_elapse_cache = (_ignore_time_scale?Time.realtimeSinceStartup:Globals.in_game_time_since_start) - _start_time;
            // The check is >= because time advances in frame steps. For example, with a duration
            // of 5, completion can happen when the elapsed time is 5.02.
            if(_time_elapse_cache >= _duration){//有时候不一定等于，因为update中间time有可能变
                EndAction();        
            }
        }
        
    }

    /// <summary>
    /// The result can be negative after an overshoot. Before Init or the first update, it returns
    /// the full duration.
    /// </summary>
    public float get_time_last() {
        return _duration - _time_elapse_cache;
    }
}
