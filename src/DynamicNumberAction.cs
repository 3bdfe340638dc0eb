/*
 * Counts a UI Text's number from its current value to a target over a duration, rewriting the text
 * each frame as a rounded whole number with an optional sign and percent suffix. Init parses the
 * start from the text, so the text must already hold a number, optionally with '+' or '%'.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public class DynamicNumberAction : Cocos2dAction
{
    private float _duration;
    private float _start_time;

    private float _start;
    private float _end;
    Text _text;

    bool _symbol_needed;

    bool _percentage_needed;
    
    public DynamicNumberAction(Text text,float to, float duration = 2.0f, bool ignore_time_scale = false, bool symbol_needed = false, bool percentage_needed = false)
    {
        _text = text;

        _duration = duration;
        _end = to;
        _ignore_time_scale = ignore_time_scale;
        _symbol_needed = symbol_needed;
        _percentage_needed = percentage_needed;
    }

    override public void Init()
    {
        // A plain parse is tried first, then one with '+' and '%' stripped, so text this action
        // wrote itself, such as "+12%", can start another count. If both fail, an error is logged
        // and the start stays 0, since TryParse writes 0 on failure.
        if (!float.TryParse(_text.text, out _start))
        {
            if (!float.TryParse(_text.text.Replace("+", "").Replace("%",""), out _start))
            {
                Debug.LogError("必须是数字");
            }
        }

        _start_time = _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
        initialized = true;
    }

    override public void Update()
    {
        if (!completed)
        {
            float result = Mathf.Lerp(_start, _end, ((_ignore_time_scale ?
                Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration);

            if (_symbol_needed)
            {
                // This format prints positives with a plus sign, negatives with a minus and zero
                // as plain "0", rounding to whole numbers: 12.6 prints "+13", and -3.2 prints
                // "-3".
                _text.text = result.ToString("+#;-#;0");
            }
            else
            {
                _text.text = result.ToString("F0");
            }

            if (_percentage_needed)
            {
                _text.text += "%";
            }

            // The final frame rewrites the text from _end itself, so the shown last value is the
            // target, formatted the same way.
            if (Mathf.Approximately(result, _end))
            {
                if (_symbol_needed)
                {
                    _text.text = _end.ToString("+#;-#;0");
                }
                else
                {
                    _text.text = _end.ToString("F0");
                }

                if (_percentage_needed)
                {
                    _text.text += "%";
                }
                
                EndAction();
            }
        }
    }
}
