using UnityEngine;

/// <summary>
/// Moves a transform from where it is at Init to a target over a duration. A UI move of a
/// RectTransform drives anchoredPosition, a local move localPosition, any other move position.
/// The move also ends once the transform is within deviation of the target.
/// </summary>
public class MoveTo : Cocos2dAction
{
	protected Transform _transform;
	protected Vector3 _start;
	protected Vector3 _end;
	protected float _duration;
	protected float _start_time;
	protected float _deviation;
	protected bool _isUI;
	protected bool _local;

	public MoveTo(Transform target, Vector3 to, float duration, bool ignore_time_scale = false, float deviation = 0f, bool isUI = false, bool local = true)
	{
		_transform = target;
		_end = to;
		_duration = duration;
		_ignore_time_scale = ignore_time_scale;
		_deviation = deviation;
		_isUI = isUI;
		_local = local;
	}

	protected float now()
	{
		return _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
	}

	protected Vector3 get_pos()
	{
		if (_isUI && _transform is RectTransform)
		{
			return (_transform as RectTransform).anchoredPosition;
		}
		return _local ? _transform.localPosition : _transform.position;
	}

	protected void set_pos(Vector3 p)
	{
		if (_isUI && _transform is RectTransform)
		{
			(_transform as RectTransform).anchoredPosition = p;
		}
		else if (_local)
		{
			_transform.localPosition = p;
		}
		else
		{
			_transform.position = p;
		}
	}

	// The share of the way covered at progress t (0..1); a straight move by default.
	protected virtual float ease(float t)
	{
		return t;
	}

	public override void Init()
	{
		_start_time = now();
		_start = get_pos();
		initialized = true;
	}

	public override void Update()
	{
		if (!completed)
		{
			// A duration of 0 or less arrives at once.
			float t = _duration > 0f ? Mathf.Clamp01((now() - _start_time) / _duration) : 1f;
			Vector3 p = Vector3.Lerp(_start, _end, ease(t));
			if (t >= 1f || Vector3.Distance(p, _end) <= _deviation)
			{
				p = _end;
				EndAction();
			}
			set_pos(p);
		}
	}
}
