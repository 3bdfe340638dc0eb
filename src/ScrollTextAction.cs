/*
 * Moves two text RectTransforms leftward at _speed units per second, with the second held at a
 * fixed offset behind the first, in two phases. In first_lead the first text slides from its Init
 * position. When it gets near the destination it jumps behind the second, which then leads from
 * where it stands until it too arrives and the action ends.
 */
using UnityEngine;

public class ScrollTextAction : Cocos2dAction {

	enum CycleStat
	{
		first_lead,
		second_lead
	}

	RectTransform _scroll_first;
	RectTransform _scroll_second;
	RectTransform _origin;
	RectTransform _destination;
	Vector2 _origin_pos;	
	Vector2 _dest_pos;	
	Vector2 _follow_distance;
	float _deviation = 10f;
	float _speed;
	float _start_time;

	CycleStat _stat;

	public ScrollTextAction(RectTransform scroll_first, RectTransform scroll_second, RectTransform destination, float speed, bool ignore_time_scale = true)
	{
		_scroll_first = scroll_first;
		_scroll_second = scroll_second;
		_destination = destination;
		_speed = speed;
		// Defaults to real time, so the scroll does not follow in-game time.
		_ignore_time_scale = ignore_time_scale;
	}

	public override void Init ()
	{
		_origin = _scroll_first;
		_origin_pos = _origin.anchoredPosition;
		_dest_pos = _destination.anchoredPosition;
		// The offset is captured once here and reused in both phases; a 300-wide text with a gap
		// of 20 gives (320, 0).
		_follow_distance = _scroll_second.anchoredPosition - _scroll_first.anchoredPosition;
		_start_time = _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
		initialized = true;

		_stat = CycleStat.first_lead;
	}

	public override void Update ()
	{
		if(!completed)
		{
			Vector2 current_velocity = new Vector2(0f,0f);

			switch(_stat)
			{
				case CycleStat.first_lead:
				// Position is recomputed from elapsed time rather than accumulated; at speed 50
				// the first text is 100 units left of its start after 2 s.
				current_velocity = new Vector2(((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) * _speed, 0f);
				_scroll_first.anchoredPosition = _origin_pos - current_velocity;
				_scroll_second.anchoredPosition = _scroll_first.anchoredPosition + _follow_distance;
	
				// Arrival uses Globals.Vector3AlmostEqual with a tolerance of 10; on arrival the
				// phase clock restarts from the second text's current position.
				if(Globals.Vector3AlmostEqual(_scroll_first.anchoredPosition, _dest_pos, _deviation))
				{
					_scroll_first.anchoredPosition = _scroll_second.anchoredPosition + _follow_distance;
					_origin_pos = _scroll_second.anchoredPosition;
					_start_time = _ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start;
					_stat = CycleStat.second_lead;
				}
			break;

			case CycleStat.second_lead:
				current_velocity = new Vector2(((_ignore_time_scale ? Time.realtimeSinceStartup : Globals.in_game_time_since_start) - _start_time) * _speed, 0f);
				_scroll_second.anchoredPosition = _origin_pos - current_velocity;
				_scroll_first.anchoredPosition = _scroll_second.anchoredPosition + _follow_distance;

				if(Globals.Vector3AlmostEqual(_scroll_second.anchoredPosition, _dest_pos, _deviation))
				{
					// The second text is placed one offset after the first before ending, so the
					// next action that ScrollText creates starts from this layout.
					_scroll_second.anchoredPosition = _scroll_first.anchoredPosition + _follow_distance;
					EndAction();
				}
			break;
			}
		}
	}
}
