using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 在给定时长内，将 Image 的 sizeDelta 插值变化到目标值
/// </summary>
public class ImageSizeDeltaChangeTo : Cocos2dAction
{
	protected float _duration;
	protected float _start_time;
	protected Vector2 _start;
	protected Vector2 _end;
	protected Image _image;

	protected bool _isUI;

	protected bool _local = true;

	public ImageSizeDeltaChangeTo(Image image, Vector2 to, float duration=2f, bool ignore_time_scale=false)
	{
		_image = image;
		_end = to;
		_duration = duration;
		_ignore_time_scale = ignore_time_scale;
	}

	public override void Init()
	{
		// 开始时间
		_start_time = _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;

		// The start size is read when the action starts, not when it is built, so any resize in
		// between becomes the starting point.
		_start = _image.rectTransform.sizeDelta;

		initialized = true;
	}

	public override void Update()
	{
		if (!completed)
		{
			float t = ((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) / _duration;
			Vector2 v = t >= 1f ? _end : Vector2.Lerp(_start, _end, t);

			_image.rectTransform.sizeDelta = v;

			// Once the duration has passed, v is set to _end exactly and
			// the zero tolerance ends the action.
			if (Globals.Vector2AlmostEqual(v, _end, 0f))
			{
				EndAction();
			}
		}
	}
}
