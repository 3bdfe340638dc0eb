using UnityEngine;

/// <summary>
/// A MoveTo whose duration follows from the distance at Init and a speed in units per second.
/// The move starts after delay seconds.
/// </summary>
public class MoveToWithSpeed : MoveTo
{
	float _speed;
	float _delay;

	public MoveToWithSpeed(Transform target, Vector3 to, float speed, float delay, float deviation, bool isUI, bool local)
		: base(target, to, 0f, false, deviation, isUI, local)
	{
		_speed = speed;
		_delay = delay;
	}

	public override void Init()
	{
		base.Init();
		_start_time += _delay;
		_duration = _speed > 0f ? Vector3.Distance(_start, _end) / _speed : 0f;
	}
}
