/*
 * Lists the live-room managers of the office's chosen girl, one row per manager. It also shows
 * their count, the percentage by which they lower the bad public opinion index, and their total
 * salary. Opening the window pauses office time and closing it resumes time. UpdateUI rebuilds all
 * of this from the girl's data on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LiveRoomMgrWnd : Window
{
	public LiveRoomMgrUIItem live_room_mgr_item_prefab;
	public LiveRoomMgrUIItem employ_ui;

	public LayoutGroup layout;
	public MultiLanguageUIText mgr_count_text;
	public MultiLanguageUIText bad_public_opinion_text;

	public MultiLanguageUIText salary_total_text;

	public Scrollbar scroll_bar;

	List<LiveRoomMgrUIItem> live_room_mgr_items = new List<LiveRoomMgrUIItem>();

	//Window重载函数
	override public void Open () {
		base.Open();

		Globals.office_scene.PauseTime (true);

		// The third argument is half the bar's current value; for example, a value of 0.6 gives
		// 0.3.
		AddAction (new ScrollBarValueChangeTo (scroll_bar, 0, Mathf.Lerp(0,0.5f, scroll_bar.value), true));
		//顶部文字
		UpdateUI ();
	}

	public void UpdateUI(){
		// Rows from the previous call are destroyed and the list is emptied before rebuilding, so
		// calling this again does not add duplicate rows.
		foreach (var one_mgr in live_room_mgr_items) {
			GameObject.Destroy (one_mgr.gameObject);
		}
		live_room_mgr_items.Clear ();

		girl_ref = Globals.office_scene.choosen_girl;
		for (int i = 0; i < girl_ref.girl_data.live_room_mgrs.Count; ++i) {

			GameObject go = GameObject.Instantiate(live_room_mgr_item_prefab.gameObject) as GameObject;
			// SetParent keeps the world transform by default, so scale, rotation and position are
			// reset so that the clone sits under the layout the way the prefab does.
			go.transform.SetParent (layout.transform);
			go.transform.localScale = Vector3.one;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localPosition = Vector3.zero;
			go.SetActive (true);

			LiveRoomMgrUIItem live_room_ui = go.GetComponent<LiveRoomMgrUIItem> ();

			live_room_ui.live_room_mgr_data = girl_ref.girl_data.live_room_mgrs [i];

			live_room_ui.update_ui ();

			live_room_mgr_items.Add (live_room_ui);
		}

		employ_ui.girl_data_ref = Globals.office_scene.choosen_girl.girl_data;
		// Moving the hire entry to the last sibling keeps it after the manager rows just added to
		// the layout.
		employ_ui.gameObject.transform.SetAsLastSibling ();

		UpdateBG ();
		Globals.languageTable.SetText (mgr_count_text, "current_live_room_mgr_count", live_room_mgr_items.Count.ToString());


		//负面舆情减轻比例
		Globals.languageTable.SetText (bad_public_opinion_text, "current_bad_public_opinion_index_decrease_by_live_room_mgr", (girl_ref.girl_data.get_bad_public_opinion_index_decrease_by_live_room_mgrs()*100f).ToString("F0") );

		Globals.languageTable.SetText (salary_total_text, "current_live_room_mgr_total_salary", girl_ref.girl_data.get_live_room_mgrs_total_salary().ToString());
	}


	//Window重载函数
	override public void Close(){
		
		base.Close ();

		Globals.office_scene.PauseTime (false);
	}

	public void UpdateBG(){

	}

}
