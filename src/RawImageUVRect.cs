using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scrolls a RawImage's texture sideways by speed (in uv widths per second of game time) until removed.
/// </summary>
public class RawImageUVRect : Cocos2dAction
{
	RawImage _image;
	float _speed;
	float _last_time;

	public RawImageUVRect(RawImage image, float speed)
	{
		_image = image;
		_speed = speed;
	}

	public override void Init()
	{
		_last_time = Globals.in_game_time_since_start;
		initialized = true;
	}

	public override void Update()
	{
		float t = Globals.in_game_time_since_start;
		Rect r = _image.uvRect;
		r.x += _speed * (t - _last_time);
		_image.uvRect = r;
		_last_time = t;
	}
}
