/*
 * Moves a highlight through an array of options using the W/S or A/D keys and the player's Up/Down
 * or Left/Right buttons, and horizon chooses which pair steps the selection. A caller must run
 * UIFrameFunc every frame, and it performs the held-key check and then the release check. A tap
 * steps once when the key is released. Holding a direction for eleven frames starts a coroutine
 * that steps every 0.15 seconds until no direction key is held. A selection change is shown by
 * sending pointer exit and pointer enter events to the option objects.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class OptionsUI : Actor
{
	private Coroutine keyDownCheckCoroutine;
	UnityEngine.Events.UnityAction action;
	/// <summary>
	/// The index wraps across the full array length, and both the old and the new entries are
	/// dereferenced, so every slot needs an assigned option.
	/// </summary>
	public Selectable[] options = new Selectable[12];
	public int current_option_idx;
	/// <summary>
	/// Counts the consecutive frames in which any direction is held, and it returns to 0 on any
	/// frame with none held.
	/// </summary>
	protected int counter;
	public bool horizon;

	public override void Awake()
	{
		base.Awake ();
		spriteSheet = null;
	}

	public virtual void UIFrameFunc()
	{
		NextSettingKeyDownCheck ();
		NextSettingKeyUpCheck ();
	}

	public void NextSettingKeyDownCheck()
	{
		if (Globals.LevelController.player.GetButton ("Up") || Globals.LevelController.player.GetButton ("Down") || 
			Input.GetKey (KeyCode.W) || Input.GetKey (KeyCode.S) || 
			Input.GetKey (KeyCode.A) || Input.GetKey (KeyCode.D))
		{
			// The repeat starts on the eleventh held frame (counter 0 through 10). Counting
			// continues past 10, so the coroutine starts only once per hold.
			if (counter == 10) {
				keyDownCheckCoroutine = StartCoroutine (_keyDownCheck ());
			}
			counter++;
			return;
		}

		// When no direction is held, the count resets and any running repeat coroutine stops.
		counter = 0;
		if (keyDownCheckCoroutine != null) {
			StopCoroutine (keyDownCheckCoroutine);
			keyDownCheckCoroutine = null;
		}
	}

	public virtual IEnumerator _keyDownCheck()
	{
		while (true) {
			if (!horizon) {
				if (Input.GetKeyDown (KeyCode.W) || Input.GetKey (KeyCode.W) || Globals.LevelController.player.GetButton ("Up") || Globals.LevelController.player.GetButtonDown ("Up")) {
					UpdateOptionSelection (-1);
				}
				if (Input.GetKeyDown (KeyCode.S) || Input.GetKey (KeyCode.S) || Globals.LevelController.player.GetButton ("Down") || Globals.LevelController.player.GetButtonDown ("Down")) {
					UpdateOptionSelection (1);
				}
			} else {
				if (Input.GetKeyDown (KeyCode.A) || Input.GetKey (KeyCode.A) || Globals.LevelController.player.GetButton ("Left") || Globals.LevelController.player.GetButtonDown ("Left")) {
					UpdateOptionSelection (-1);
				}
				if (Input.GetKeyDown (KeyCode.D) || Input.GetKey (KeyCode.D) || Globals.LevelController.player.GetButton ("Right") || Globals.LevelController.player.GetButtonDown ("Right")) {
					UpdateOptionSelection (1);
				}
			}
			// Sets the repeat rate while a key is held, about 6.7 steps per second.
			yield return new WaitForSeconds (0.15f);
		}
	}


	public void NextSettingKeyUpCheck()
	{
		if (!horizon) {
			// Releasing a key also steps once, so a long hold ends with one step added to the
			// repeated ones.
			if (Input.GetKeyUp (KeyCode.W) || Globals.LevelController.player.GetButtonUp ("Up")) {
				UpdateOptionSelection (-1);
			}
			if (Input.GetKeyUp (KeyCode.S) || Globals.LevelController.player.GetButtonUp ("Down")) {
				UpdateOptionSelection (1);
			}
		} else {
			if (Input.GetKeyUp (KeyCode.A) || Globals.LevelController.player.GetButtonUp ("Left")) {
				UpdateOptionSelection (-1);
			}
			if (Input.GetKeyUp (KeyCode.D) || Globals.LevelController.player.GetButtonUp ("Right")) {
				UpdateOptionSelection (1);
			}
		}
	}

	public void UpdateOptionSelection(int delta)
	{
		// For example, with 12 options, index 11 plus 1 wraps to 0 and index 0 minus 1 wraps to
		// 11. The checks cover the deltas of 1 and -1 that the callers pass.
		int new_idx = current_option_idx +  delta;
		if (new_idx == options.Length) {
			new_idx = 0;
		} 
		if (new_idx < 0) {
			new_idx = options.Length - 1;
		}

		var previous_option = options [current_option_idx];
		var new_option = options [new_idx];

		// Synthetic pointer exit and enter events make each Selectable use its own hover
		// highlight, as if the mouse had moved onto it.
		var pointer = new PointerEventData(EventSystem.current);

		ExecuteEvents.Execute(previous_option.gameObject,pointer ,ExecuteEvents.pointerExitHandler );
		ExecuteEvents.Execute(new_option.gameObject,pointer ,ExecuteEvents.pointerEnterHandler );

		// The index is stored last, because previous_option above had to read the old index.
		current_option_idx = new_idx;
	}

}
