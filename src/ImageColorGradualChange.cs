/*
 * Fades a UI Image between two colours: Init stamps the start time on the chosen clock and shows
 * the start colour, then each Update lerps by the elapsed share of the duration and ends the
 * action when that share reaches 1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Changes an Image's colour from one colour to another over a duration.
/// </summary>
public class ImageColorGradualChange : Cocos2dAction
{
	Image _image;
	float _duration;
	float _start_time;
	Color _from;
	Color _to;

	public ImageColorGradualChange(Image image, float duration, Color from, Color to, bool ignore_time_scale = false)
	{
		_image = image;
		_duration = duration;
		_from = from;
		_to = to;
		_ignore_time_scale = ignore_time_scale;
	}

	public override void Init()
	{
		_start_time = _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
		_image.color = _from;
		initialized = true;
	}

	public override void Update()
	{
		if (!completed)
		{
			// A duration of 0 or less gives t = 1, so the first Update shows the end colour and
			// finishes.
			float t = _duration > 0f ? ((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration : 1f;
			_image.color = Color.Lerp(_from, _to, t);
			if (t >= 1f)
			{
				EndAction();
			}
		}
	}
}
