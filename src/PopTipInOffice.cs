/*
 * Floating tip that shows a number or a localized message, moves up or down over floatDuration
 * while it fades, and then deactivates itself. SetDelta adds the prefix and suffix to the value,
 * colors negatives red, and moves the tip in UI space at a fixed rate. SetDeltaByTimeSpeed moves
 * it in world space and scales the distance by the office time-speed rate. world_space_tip places
 * the tip at a transform, turns it to face the main camera, and sets its color and outline. Each
 * FloatUp restarts both the hide timer and the move action, so repeated calls replace the running
 * ones instead of stacking.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopTipInOffice : Actor
{
	public MultiLanguageUIText tip;
	public Cocos2dAction floatUpAction;
	public float floatDuration = 2f;
	Vector3 pos_cache = Vector3.zero;
	bool pos_cache_inited;
	public string prefix;
	public string suffix;
	public float trans_up_scale;

	public override void Awake ()
	{
		base.Awake ();
	}

	// Use this for initialization
	public override void Start ()
	{
		base.Start ();
	}

	Color32 color_cache;
	public void SetDelta (float delta, bool will_up = true)
	{
		
		// "F0" rounds to a whole number, so a delta of 12.6 with an empty prefix and suffix shows
		// 13.
		tip.text = prefix + delta.ToString ("F0") + suffix;

		// The default cache is fully transparent, so the tip's first color is cached here, and it
		// comes back after a negative value has turned the tip red.
		if ((color_cache).a < Mathf.Epsilon)
		{
			color_cache = ((Color32)tip.color);
		}

		if (delta < 0) {
			tip.color = Color.red;
			FloatUp (will_up);
		} else {
			tip.color = color_cache;
			FloatUp (will_up);
		}
	}

	public void SetDeltaByTimeSpeed(float delta, bool will_up)
	{

		tip.text = prefix + delta.ToString ("F0") + suffix;

		if ((color_cache).a < Mathf.Epsilon)
		{
			color_cache = ((Color32)tip.color);
		}

		if (delta < 0) {
			tip.color = Color.red;
			FloatUp (will_up,false,true);
		} else {
			tip.color = color_cache;
			FloatUp (will_up,false,true);
		}
	}

	Cocos2dAction diactive_action;

	public void world_space_tip(string msg, Color color,Color outline_color , Transform tip_pos,float slide = 0f, float height_ratio = 0.25f,bool need_color_change = true)
	{
		tip.transform.position = tip_pos.position;
		tip.transform.rotation = Camera.main.transform.rotation;
		// Raises the tip along its own up axis by 10 plus slide, after matching the camera's
		// rotation.
		tip.transform.localPosition += tip.transform.up*(10f + slide);
		this.gameObject.SetActive (true);
		if (need_color_change) {
			// The outline color and the text color change only when need_color_change is set, and
			// otherwise the current look is kept.
			base.GetComponent<Outline> ().effectColor = outline_color;
			base.GetComponent<Outline> ().enabled = true;
			tip.color = color;
		}
		Globals.languageTable.SetText (tip, msg, null);
		FloatUp (true, true, true);
	}

	void FloatUp (bool up,bool ignore_time_speed = true, bool worldspace = false)
	{
		pos_cache_inited = true;
		if (worldspace) {
			pos_cache = base.transform.position;
			base.transform.position = pos_cache;
		} else {
			pos_cache = (base.transform as RectTransform).anchoredPosition;
			(base.transform as RectTransform).anchoredPosition = pos_cache;
		}

		// Cancels the pending hide, so each new tip stays visible for a full floatDuration.
		if (diactive_action != null) {
			RemoveAction (ref diactive_action);
		}
		diactive_action = SleepThenCallFunction (floatDuration, () => {
			this.gameObject.SetActive (false);
		}, true);

		if (audioSource != null) {
			audioSource.Play();
			audioSource.volume = Globals.self.sound_effect_volume;
		}

		if (floatUpAction != null) {
			RemoveAction (ref floatUpAction);
		}

		// The offset is trans_up_scale along up or down, and it is multiplied by the time-speed
		// rate unless ignore_time_speed is set. For example, a scale of 50 at rate 2 moves the tip
		// 100.
		Vector3 moveAction = Vector3.zero;
		if (up) {
			if (ignore_time_speed) {
				moveAction = Vector3.up;
			} else {
				moveAction = Vector3.up * Globals.office_scene.get_time_speed_up_rate ();
			}
		} else {
			if (ignore_time_speed) {
				moveAction = Vector3.down;
			} else {
				moveAction = Vector3.down * Globals.office_scene.get_time_speed_up_rate ();
			}
		}
		// Moves from the current localPosition to that position plus the offset over
		// floatDuration, then FloatUpEnd removes the finished action.
		floatUpAction = new Sequence (
			new MoveTo (base.GetComponent<UIMover> ().transform, base.transform.localPosition + trans_up_scale * moveAction, floatDuration, worldspace),
			new FunctionCall (()=>
				{
					FloatUpEnd();
				})
		);

		AddAction (floatUpAction);
		base.GetComponent<UIMover> ().FadeToTransparent (floatDuration);
	}

	void FloatUpEnd ()
	{
		RemoveAction (ref floatUpAction);
	}

	/// <summary>
	/// Advances this actor's queued actions, which include the move sequence and the hide timer.
	/// </summary>
	public override void FrameFunc ()
	{
		UpdateActions ();
	}
}
