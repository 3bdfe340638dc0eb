using UnityEngine;

/// <summary>
/// A MoveTo that starts fast and slows down as it nears the target.
/// </summary>
public class EaseOut : MoveTo
{
	public EaseOut(Transform target, Vector3 to, float duration, bool ignore_time_scale = false, bool isUI = false)
		: base(target, to, duration, ignore_time_scale, 0f, isUI, true)
	{
	}

	protected override float ease(float t)
	{
		return 1f - (1f - t) * (1f - t);
	}
}
