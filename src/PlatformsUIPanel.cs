/*
 * Tabbed window with one panel per available platform, up to three, plus the refresh cost and the
 * platform level progress. Open pauses office time and fills the tabs and panels from the player's
 * available platforms. It selects the signed platform's tab, or the first tab when nothing is
 * signed or the signed platform is no longer available. tab_btn_clicked shows one panel and its
 * tooltip and records that panel as choosen_platform. Close can advance an assist tutorial step,
 * and then it resumes time.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PlatformsUIPanel : Window
{
	[HideInInspector]
	public Platform choosen_platform;
	public Button close_btn;
	public Platform[] platform_uis; 
	public Button[] tab_btns;
	public MultiLanguageUIText[] tab_platform_names;
	public Tooltip[] platform_tooltip;
	public Button refresh_btn;
	public MultiLanguageUIText refresh_btn_text;

	PlatformLevelData platform_level_data;
	public MultiLanguageUIText platform_level_text;
	public MultiLanguageUIText platform_level_up_need_fans_text;

	public override void Awake()
	{
		base.Awake ();
		// The tooltips stay hidden until a tab is selected, and selecting a tab shows only that
		// tab's tooltip.
		platform_tooltip [0].gameObject.SetActive (false);
		platform_tooltip [1].gameObject.SetActive (false);
		platform_tooltip [2].gameObject.SetActive (false);
	}

	public int get_refresh_cost()
	{
		// The base cost is cast to int, multiplied by the boss cooperation effect, and cast to int
		// again. For example, a cost of 100 with a factor of 0.8 gives 80.
		return (int)((int)platform_level_data.refresh_platform_cost * Globals.self.boss_data.cooperation.get_current_effect_by_type (BossAbilityData.EffectType.decrease_refresh_expend));
	}

	public override void Open()
	{
		base.Open ();
		Globals.office_scene.PauseTime (true);
		UpdateUI ();
		// Levels start at 1, so level n reads entry n-1. This line must run before
		// get_refresh_cost is called on the next line, because that method reads
		// platform_level_data.
		platform_level_data = Globals.self.platform_level_data_list [Globals.self.platform_level - 1];
		Globals.languageTable.SetText (refresh_btn_text, "look_for_platfrom_btn_text", new string[]{ get_refresh_cost().ToString() });
		Globals.languageTable.SetText (platform_level_text, "platform_level", new string[]{ Globals.self.platform_level.ToString() });
		// Below level 5 the text shows fan progress in units of ten thousand with two decimals.
		// Level 5 and above show the max-level text.
		if (Globals.self.platform_level < 5) 
		{
			Globals.languageTable.SetText (platform_level_up_need_fans_text, "platform_level_up_need_fans", new string[]{ (Globals.self.GetFansCount ()/10000f).ToString("F2"), (Globals.self.platform_level_up_need_fans_count[Globals.self.platform_level - 1]/10000).ToString("F2")  });
		} 
		else 
		{
			Globals.languageTable.SetText (platform_level_up_need_fans_text, "platform_level_max", null);
		}

		if (Globals.self.platform_signed == null || !Globals.self.current_available_platforms.Contains (Globals.self.platform_signed))
		{
			tab_btn_clicked (0);
		}
	}

	public void UpdateUI()
	{
		for (int i = 0; i < platform_uis.Length; ++i) {
			
				// Tabs beyond the number of available platforms are hidden, together with their
				// panels.
				if (i < Globals.self.current_available_platforms.Count) {
				tab_btns [i].gameObject.SetActive (true);

				//update tab world
				tab_platform_names [i].text = MultiLanguageTable.GetText (Globals.self.current_available_platforms [i].name, null);

				platform_uis [i].platform_data = Globals.self.current_available_platforms [i];
				platform_uis [i].UpdateUI ();

				// The signed platform is matched by name, and its tab is selected while the tabs
				// are built.
				if (Globals.self.platform_signed != null && Globals.self.platform_signed.name == Globals.self.current_available_platforms [i].name) {
					tab_btn_clicked (i);
				}
			} else {

				platform_uis [i].gameObject.SetActive (false);
				tab_btns [i].gameObject.SetActive (false);


			}

		}


		// After 0.02 seconds, the first three panels update again whether or not they are visible.
		// This relies on there being at least three panels.
		SleepThenCallFunction (0.02f, () =>
			{
				
				for (int i = 0; i < 3; ++i) {
					platform_uis [i].UpdateUI ();
				}
			}, true);

	}

	public void tab_btn_clicked(int idx)
	{
		tab_btns [0].interactable = true;
		tab_btns [1].interactable = true;
		tab_btns [2].interactable = true;

		tab_btns [idx].interactable = false;

		platform_uis [0].gameObject.SetActive (false);
		platform_uis [1].gameObject.SetActive (false);
		platform_uis [2].gameObject.SetActive (false);
		platform_uis [idx].gameObject.SetActive (true);

		platform_tooltip [0].gameObject.SetActive (false);
		platform_tooltip [1].gameObject.SetActive (false);
		platform_tooltip [2].gameObject.SetActive (false);
		platform_tooltip [idx].gameObject.SetActive (true);

		choosen_platform = platform_uis [idx];


		// With more than one platform, the selected tab's label gets a highlight color and the
		// other labels turn white. With exactly one platform, the label colors are left unchanged.
		if (Globals.self.current_available_platforms.Count != 1) {

			tab_platform_names [0].color = Color.white;
			tab_platform_names [1].color = Color.white;
			tab_platform_names [2].color = Color.white;
			tab_platform_names [idx].color = new Color (137f / 255f, 69f / 255f, 1f);
		}
		platform_uis [idx].UpdateUI ();
	}

	public void refresh()
	{
		// The experience gain and the wait window follow only when ChangeCash reports that the
		// refresh cost was paid.
		if (Globals.office_scene.ChangeCash (-get_refresh_cost(), refresh_btn)) {
			Globals.office_scene.ChangeEX (BossExIncreaseDatas.refresh_platforms, refresh_btn.transform.position + new Vector3 (0f, 60f, 0f));
			BigCommonWnd.open_wait_refresh_platform_UI();
		}
	}

	public override void Close()
	{
		base.Close ();

		// Runs only during the try_platforms_player_move tutorial step once a platform is signed.
		// It clears the targets, refreshes the target UI, and moves on to the next assist.
		if (Globals.self.platform_signed != null && Globals.self.assist_idx ==  PlayerInfo.AssistTutorial.try_platforms_player_move) {

			Globals.self.targets.Clear ();
			Globals.office_scene.UpdateTargetUI (true);

			Globals.self.assist_idx++;

			Globals.office_scene.NextAssist ();
		}
		Globals.office_scene.PauseTime (false);
	}
}
