/*
 * Drives the office scene: on load it trims the girl list, activates the saved office level,
 * restores saved random events and wires input, then runs a step-by-step tutorial through
 * NextAssist, which shows one assist panel per step and unlocks buttons as the saved step number
 * grows. Each frame FrameFunc advances game logic while nothing holds a pause and checks the date
 * for monthly finance, ceremonies, birthdays, debt and platform level-ups. A self-rescheduling
 * timer loop and a separate jail loop handle slower work. Cash, EX, targets and time speed go
 * through helpers that update both Globals.self and the on-screen labels. Pauses are counted, so
 * every PauseTime(true) needs a matching PauseTime(false).
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Scene controller that Awake stores in Globals.office_scene; other code reaches
/// SleepThenCallFunction, UpdateTargetUI, NextAssist and the cash helpers through that reference.
/// </summary>
public class OfficeScene : LevelController
{
	[HideInInspector]
	public Canvas fureditsystem_canvas;
	public FurEditWindow edit_window;
	public TooltipController wall_hide_tooltip_controller;
    public GameObject top_label;
	public GameObject right_tag_root;
	public GameObject force_assist_root;
	public Button no_need_help_btn_in_need_help_or_not;
	public GameObject not_need_help_obj;
	public MultiLanguageUIText not_need_help_confirm_btn_text;
	/// <summary>
	/// Tutorial panels indexed by step. Awake hides them all, Start hooks each panel's end-of-text
	/// action to advance the step, and NextAssist turns them on and off by index.
	/// </summary>
	public List<GameObject> force_assist = new List<GameObject>();
	public Text first_target;
	public ScrollText scroll_text;
	public TargetsTooltipData targets_tooltip_data = new TargetsTooltipData();
	[HideInInspector]
	public RoomDataPanel room_data_panel;
	public Text test_text;
	public GirlInfo girl_info;
	public Train train;
	public Girl choosen_girl;
	/// <summary>
	/// One entry per office level, indexed by Globals.self.office_level. Only the current entry and
	/// its rooms are activated, and office_level_up swaps to the next index.
	/// </summary>
	public OfficeModels[] office_list;
	/// <summary>
	/// Awake drops the last one or two entries, depending on steam_launch, before anything else
	/// uses the list. The pause and time speed code then sets animator state and speed on every
	/// remaining entry.
	/// </summary>
	public List<Girl> girls = new List<Girl>();		//write by inspector
	public Button recruit_btn;
	public Button gifts_btn;
	public Button finance_btn;
	public Button award_record_btn;
	public Button platforms_btn;
	public Button office_level_up_btn;
	public MultiLanguageUIText clock_time;
	public MultiLanguageUIText cash;
	public MultiLanguageUIText day_to_ceremony;
	public MultiLanguageUIText day_to_pay_debt;
	public GameObject button_panel;
	public MultiLanguageUIText initial_cash;
	public Finance finance_note;
	public Transform door;
	public PunishWarning punish_warning;
	public Punish punish;
	public WeChat we_chat;
	/// <summary>
	/// Big-gift banners wait here until FrameFunc finds an empty lane. Awake adds the three lane
	/// queues to banner_queue_list, and a lane's index in that list is what show_moving_banner
	/// receives.
	/// </summary>
	public Queue<Banner> wait_banner_queue = new Queue<Banner>();
	public Queue<Banner> top_banner_queue = new Queue<Banner>();
	public Queue<Banner> middle_banner_queue = new Queue<Banner>();
	public Queue<Banner> bottom_banner_queue = new Queue<Banner>();
	public List<Queue<Banner>> banner_queue_list = new List<Queue<Banner>>();
	public GameObject sf_express_prefab;
	public Sprite snack_sprite;
	public GameObject facility_effect_prefab_small;
	public GameObject facility_effect_prefab_mid;
	public GameObject facility_effect_prefab_big;
	public GameObject company_name;
	public MenuInOffice menu;
	public BigCommonWnd big_common_wnd;
	public SmallCommonWnd small_common_wnd;
	public Recruit recruit;
	public PlatformsUIPanel platforms_ui_panel;
	public Ceremony ceremony;
	public ArrangeLiveProgram arrange_live_program_wnd;
	public LiveWith live_with_wnd;
	public BossAbilityWnd boss_ability_wnd;
	public GameEndingWindow game_ending_wnd;
	public GameObject banner_root;
	public Banner sport_car_banner;
	public Banner yacht_banner;
	public Banner house_banner;
	public Banner airplane_banner;
	public Banner propose_banner;
    public BadPublicOpinionShooterWnd bad_public_opinion_shooter_wnd;
    public PopTipInOffice cash_cost;
	public Image EX_slider_slip;
	public Image EX_slider_frame;
	public MultiLanguageUIText boss_level;
	public GameObject red_point;
	public PopTipInOffice EX_increase_tip;
	public Button boss_ability_wnd_btn;
	public TooltipController EX_tooltip;
	public MultiLanguageUIText time_speed_text;     //write by inspector
	[HideInInspector]
	public bool space_pausing = false;
	public Button pause_and_go_on_icon;
	public UIMover cash_ui_mover;
	/// <summary>
	/// Multipliers indexed by (int)TimeSpeedType, so the enum order must match this array:
	/// one_speed maps to 1 and eight_times_speed to 8.
	/// </summary>
	int[] time_speed_rates = new int[] { 1, 2, 4, 8 };
	/// <summary>
	/// Counts periodic ticks between automatic gift collections and is reset to zero when a
	/// collection fires.
	/// </summary>
	private int auto_collect_counter;
	/// <summary>
	/// Nesting count of pause requests. Game logic and girl animators run only while it is zero,
	/// and PauseTime(false) never takes it below zero.
	/// </summary>
	private int logic_pause_counter = 0;
    TimeSpeedType time_speed_type;
	public Button test_fans_letter_btn;
	public Button furniture_btn;
	public Button hide_wall_btn;
	[HideInInspector]
	public Girl high_lighted_girl;
	/// <summary>
	/// Latches the midnight daily update so it runs once during hour 0. FrameFunc clears it when
	/// hour 1 arrives.
	/// </summary>
	private bool is_day_function_has_done;
	/// <summary>
	/// Gate for the self-rescheduling FunctionsCallOnceInAWhile loop. Once it is false, the next
	/// tick does not schedule another.
	/// </summary>
	private bool func_can_call_once_in_a_while = true;
	/// <summary>
	/// Shared cooldown for PlayGirlVoice. It is cleared when a clip plays and set again by
	/// VoiceReady after 5.0.
	/// </summary>
	private bool voice_ready = true;
	private AudioClip previous_voice = null;
	private Cocos2dAction VoiceReadyTimer;

	/// <summary>
	/// Trims the girl list, wakes every office level, and shows the saved level with its rooms and
	/// camera limit. It then wakes and initialises each girl, opens the main window with ESC
	/// closing disabled, and prepares the banner lanes, the EX bar and the saved random events.
	/// </summary>
	public override void Awake()
	{
		// With steam_launch, the last two entries are removed; otherwise only the last one is.
		// Each RemoveAt recomputes Count, so the two calls together drop the final two elements.
		if(Globals.steam_launch)
		{
			girls.RemoveAt(girls.Count - 2);
			girls.RemoveAt(girls.Count - 1);
		}
		if(!Globals.steam_launch)
		{
			girls.RemoveAt(girls.Count - 1);
		}
		base.Awake();
		sf_express_prefab.SetActive(false);
		Globals.office_scene = this;
	    Application.runInBackground = true;
		
		foreach (var item in force_assist)
		{
			item.SetActive(false);
		}
		foreach(var res in office_list){
			res.Awake();
		}
		// office_level indexes office_list directly, so the saved level must be a valid index into
		// the array.
		office_list[Globals.self.office_level].gameObject.SetActive(true);
		office_list[Globals.self.office_level].rooms_root.SetActive(true);
		campivot.Restriction_min = office_list[Globals.self.office_level].camera_restriction;
		for(int i = 0; i < office_list[Globals.self.office_level].rooms.Count; i++){
			office_list[Globals.self.office_level].rooms[i].gameObject.SetActive(true);
		}
		foreach(var girl in girls){
			girl.Awake();
			girl.Init(false);
		}
		mainCanvas.GetComponent<Window>().allow_esc_close = false;
		mainCanvas.GetComponent<Window>().Open();
		// The name object exists from the start. Start calls CompanyName again with the saved
		// company name, which destroys this one.
		CompanyName("豆奶TV");
		// The order of adding fixes the lane indices 0, 1 and 2 that FrameFunc uses when
		// dispatching banners.
		banner_queue_list.Add(top_banner_queue);
		banner_queue_list.Add(middle_banner_queue);
		banner_queue_list.Add(bottom_banner_queue);
		update_EX_slider();
		auto_collect_counter = 0;				//计时器，用于定期自动收取礼物
		init_each_girls_random_event_from_save();//初始化随机事件

		//init tooltip left str
		wall_hide_tooltip_controller.left_str = MultiLanguageTable.GetText("hide_walls", null);
		//temp code
		test_fans_letter_btn.onClick.AddListener(()=>
		{
			SmallCommonWnd.open_fans_letter_UI();
		});
		furniture_btn.onClick.AddListener(edit_window.switch_edit_mode);
	}

	/// <summary>
	/// Rebuilds each girl's active random events from the name, duration and counter stored in her
	/// save data by matching names against Globals.self.random_event_prefab_list. A saved name with
	/// no matching prefab is dropped, and several prefabs sharing one name would each add an
	/// instance.
	/// </summary>
	public void init_each_girls_random_event_from_save()
	{
		foreach(var data in Globals.self.girl_datas)
		{
			foreach(var rand_in_save in data.random_event_names_will_effect)
			{
				foreach(var rand_in_globals in Globals.self.random_event_prefab_list)
				{
					if(rand_in_globals.name == rand_in_save.name)
					{
						var instance = rand_in_globals.init_random_event_from_save(data, rand_in_save.duration, rand_in_save.counter);
						data.random_events.Add(instance);
					}
				}
			}
		}
	}

	/// <summary>
	/// Replaces the 3D company name. Any previous FlyingText object is destroyed, and a new one is
	/// built from the string and placed at the current office's company_name_text position and
	/// rotation. It has to be called again after the office level changes.
	/// </summary>
	public void CompanyName(string name)
	{
		if(company_name != null)
			GameObject.DestroyObject(company_name);
		company_name = FlyingText.GetObject(name);
		company_name.transform.position = office_list[Globals.self.office_level].company_name_text.transform.position;
		company_name.transform.rotation = office_list[Globals.self.office_level].company_name_text.transform.rotation;
	}

    // Use this for initialization
    public override void Start()
	{
		// Hooks input and tutorial callbacks, then either resumes the tutorial or shows the saved
		// target text. It ends by resetting speed to 1x and starting the periodic and jail loops.
		base.Start();
		Globals.LevelController.AddCanvas(top_label.GetComponent<Canvas>());
        UpdateCash();
		cam_screen_effect.RecoverFromBlack();
		if(Globals.bgm_player.BGM.Length > 0)
		{
			Globals.bgm_player.Play();
		}
		// Only finger 0 gets the down handler, and OnFingerDown also reads finger 0 alone.
		for(int i = 0; i < 1; i++)
		{
			Globals.input.GetFingerByID(i).Evt_Down += OnFingerDown;
		}


		// All tutorial panels share the same end-of-text action: release the pause taken when the
		// panel was shown, advance the saved step by one and show the next step. jump_assist and
		// the start_up_cash step replace this action on their own panels.
		foreach (var item in force_assist)
		{
			item.GetComponentInChildren<TypeWriterText>().lines_over_action = ()=>
			{
				PauseTime(false);
				Globals.self.assist_idx++;
				NextAssist();
			};
		}
		Globals.input.Evt_ESC_Up += ESC_pressed_up;
		Globals.input.Evt_SpaceDown += Space_pressed_down;
		Globals.input.Evt_Key1 += TimeSpeedDown;
		Globals.input.Evt_Key2 += TimeSpeedUp;
		AddCanvas(mainCanvas);
		AddCanvas(force_assist_root.GetComponent<Canvas>());
		CompanyName(Globals.self.company_name);

		// Before the tutorial is over, most buttons start disabled. NextAssist re-enables them
		// from the saved step number, so resuming a save mid-tutorial restores what was already
		// unlocked.
		if( Globals.self.assist_idx != PlayerInfo.AssistTutorial.over )
		{
			initial_cash.gameObject.SetActive(false);
			day_to_ceremony.transform.parent.gameObject.SetActive(false);
			recruit_btn.interactable = false;
			gifts_btn.interactable = false;
			finance_btn.interactable = false;
			award_record_btn.interactable = false;
			office_level_up_btn.interactable = false;
			boss_ability_wnd_btn.interactable = false;
            furniture_btn.interactable = false;
            hide_wall_btn.interactable = false;
            recruit.refresh_btn.gameObject.SetActive(false);
			platforms_btn.interactable = false;
			girl_info.make_news_btn.interactable = false;
			girl_info.transfigure_btn.interactable = false;
			girl_info.salary_btn.interactable = false;
			girl_info.arrange_live_btn.interactable = false;
			girl_info.rest_days_btn.interactable = false;
			girl_info.live_room_mgr_btn.interactable = false;
			girl_info.bad_public_opinion_shooter_btn.interactable = false;
			girl_info.fire_girl_btn.interactable = false;
			arrange_live_program_wnd.decide_program_btn.interactable = false;
			arrange_live_program_wnd.train_btn.gameObject.SetActive(false);
			// When nobody is hired yet, the candidate list is refreshed before the tutorial
			// continues.
			if(Globals.self.GetHiredCount() == 0)
			{
				Globals.self.RefreshResume();
			}
			first_target.text = MultiLanguageTable.GetText("this_is_your_goal");
			scroll_text.texts[0].text = MultiLanguageTable.GetText("this_is_your_goal");
			scroll_text.ResetScroll();
			// Resuming at the recruit step with someone already hired means the recruit goal is
			// met, so after two seconds the step advances and the next one shows, on top of the
			// immediate NextAssist call.
			if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.recruit_player_move && Globals.self.GetHiredCount() > 0)
			{
				Globals.office_scene.SleepThenCallFunction(2.0f, ()=>
				{
					Globals.self.assist_idx++;
					NextAssist();
				}, false);
			}
			NextAssist();
		}
		else
		{
			first_target.text = Globals.self.ini_file.get("target_text");
			scroll_text.texts[0].text = Globals.self.ini_file.get("target_text");
			scroll_text.ResetScroll();
			force_assist_root.SetActive(false);
			UpdateTargetUI(false);
		}

		// time_speed_type returns to 1x on every scene start; the speed label and animator speeds
		// are not changed here.
		time_speed_type = TimeSpeedType.one_speed;
		start_FunctionsCallOnceInAWhile();
		LoopFunctionsBegin();
	}
	/// <summary>
	/// 每过一段时间自动收集礼物（根据boss能力）
	/// </summary>
	public void auto_collect_all_gifts()
	{
		// Runs only once the boss finance ability has a level, and is called once per periodic
		// tick. With an effect value of 30, the counter passes 30 on the 31st tick, gifts are
		// collected and the count restarts. Ticks come faster at higher time speeds, so collection
		// does too.
		if( Globals.self.boss_data.finance.ability_level > 0 )
		{
			auto_collect_counter++;
			if( auto_collect_counter > Globals.self.boss_data.finance.get_current_effect_by_type(BossAbilityData.EffectType.auto_collect_gifts) )
			{
				collect_all_gifts();
				auto_collect_counter = 0;
			}
		}
	}

	/// <summary>
	/// Counts the pending special fans news down once per tick and opens it when the counter
	/// reaches zero. The counter is then set to 999 so the same news does not reopen on each
	/// following tick.
	/// </summary>
	public void wait_special_fans_news()
	{
		if(Globals.self.current_special_fans_news_data != null)
		{
			Globals.self.current_special_fans_news_data.time_counter--;
			if(Globals.self.current_special_fans_news_data.time_counter <= 0)
			{
				Globals.self.current_special_fans_news_data.time_counter = 999;
				SmallCommonWnd.open_special_fans_news_UI(Globals.self.current_special_fans_news_data);
			}
		}
	}

	/// <summary>
	/// Adds one per hired girl on a sexy live per tick, so the total is ticks summed over girls:
	/// two such girls for ten ticks add 20.
	/// </summary>
	public void add_up_total_sexy_program_time()
	{
		foreach(var d in Globals.self.GetHiredGirlList())
		{
			if(d.is_doing_sexy_live())
			{
				GameEndingData.total_sexy_program_time++;
			}
		}
	}

	/// <summary>
	/// ESC handler that does nothing while a tutorial panel is shown. It checks in order: an open
	/// room data panel closes when furniture editing is off; the menu opens when only the main
	/// window is in wnd_list; otherwise the top window closes if it allows ESC. It returns true
	/// when one of these handled the key.
	/// </summary>
	private bool ESC_pressed_up(string key)
	{
		if(force_assist_root.activeSelf == false)
		{
			if(edit_window.gameObject.activeSelf == false && room_data_panel.gameObject.activeSelf == true)
			{
				room_data_panel.controller_ref.CloseDataPanel();
				return true;
			}
			else if(wnd_list.Count == 1 && menu.IsOpen() == false)
			{
				menu.Open();
				return true;				
			}
			else if(wnd_list.Count >= 2 && wnd_list[wnd_list.Count - 1].allow_esc_close == true)
			{
				wnd_list[wnd_list.Count - 1].Close();
				return true;					
			}
		}
		return false;
	}
	/// <summary>
	/// The pause icon click takes the same path as the space key.
	/// </summary>
	public void pause_and_go_on_btn_click()
	{
		Space_pressed_down("");
	}
	/// <summary>
	/// Toggles only the player's own pause. It pauses when nothing else holds a pause, and resumes
	/// only when space_pausing is set, so pauses held by tutorials or windows cannot be cancelled
	/// from the keyboard. While the icon is not interactable, the key does nothing and true is
	/// returned.
	/// </summary>
	public bool Space_pressed_down( string key )
	{
		if(pause_and_go_on_icon.interactable == false)
		{
			return true;
		}
		if(logic_pause_counter == 0)
		{
			do_space_down_pause();
		}
		else if(space_pausing == true)
		{
			cancel_space_down_pause();
		}
        
		return false;
	}

	/// <summary>
	/// The flag is set before PauseTime so the icon switches to the go-on sprite.
	/// </summary>
	public void do_space_down_pause()
	{
		space_pausing = true;
		PauseTime(true);
	}
	/// <summary>
	/// Releases the space pause. At the cancel_pause_move step this is the action the player is
	/// asked for, so the step advances and the next panel shows after a 1.0 delay.
	/// </summary>
	public void cancel_space_down_pause()
	{
		space_pausing = false;
		PauseTime(false);
		if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.cancel_pause_move)
		{
			Globals.self.assist_idx++;
			Globals.office_scene.SleepThenCallFunction(1.0f, ()=>{
				Globals.office_scene.NextAssist();
			}, false);
		}
	}

	/// <summary>
	/// Skip path for the tutorial. It hides the first panel and shows the no-help dialog, whose
	/// end-of-text action grants the company's starting cash. The cash growth counters are then
	/// cleared so the grant does not count as earnings. The step jumps straight to
	/// first_kpi_player_move with the first KPI targets, and the game is saved.
	/// </summary>
	public void jump_assist()
	{
		force_assist[0].SetActive(false);
		not_need_help_obj.SetActive(true);
		Globals.languageTable.SetText(not_need_help_confirm_btn_text, "take_help_moeny_from_company", Globals.initial_cash_by_company.ToString());

		not_need_help_obj.GetComponentInChildren<TypeWriterText>().lines_over_action = ()=>
		{
			ChangeCash(Globals.initial_cash_by_company, null);
			Globals.self.cash_increase_during_quarter = 0;
			Globals.self.cash_increase_during_month = 0; 
			Globals.self.cash_increase_during_month_max = 0;
			Globals.self.assist_idx = PlayerInfo.AssistTutorial.first_kpi_player_move;					// 跳到完成第一个kpi
			if(!Globals.self.targets.Contains(MultiLanguageTable.GetText("develop_a_gift", Globals.basic_gifts_develop_target.ToString())))
			{
				Globals.self.targets.Add(MultiLanguageTable.GetText("develop_a_gift", Globals.basic_gifts_develop_target.ToString()));
			}
			if(!Globals.self.targets.Contains("one_girl_has_100_live_score"))
			{
				Globals.self.targets.Add("one_girl_has_100_live_score");
			}
			if(!Globals.self.targets.Contains("up_platform_level"))
			{
				Globals.self.targets.Add("up_platform_level");
			}
			if(!Globals.self.targets.Contains("first_kpi_target"))
			{
				Globals.self.targets.Add(MultiLanguageTable.GetText("first_kpi_target", Globals.first_kpi_cash.ToString()));
			}
			NextAssist();

			// Step 0 held two pauses, one from NextAssist and one from the forced space pause for
			// early steps. Both PauseTime(false) and cancel_space_down_pause are needed to bring
			// the counter back to zero.
			PauseTime(false);
			cancel_space_down_pause();
			Globals.self.save_to_file();		
			not_need_help_obj.SetActive(false);			
		};
		not_need_help_obj.GetComponentInChildren<TypeWriterText>().Begin();
	}

    /// <summary>
    /// Raises the tutorial canvas to sorting order 100 and the top window's canvas by one. After
    /// 0.01 it sets that window to one below its original order, and the tutorial root is shown.
    /// wnd_list must not be empty.
    /// </summary>
    private void force_to_let_assist_on_the_top()
    {
        force_assist_root.GetComponent<Canvas>().sortingOrder = 100;
        int top_order = wnd_list[wnd_list.Count - 1].GetComponent<Canvas>().sortingOrder;
        wnd_list[wnd_list.Count - 1].GetComponent<Canvas>().sortingOrder = top_order + 1;
        SleepThenCallFunction(0.01f, ()=>
        {
            wnd_list[wnd_list.Count - 1].GetComponent<Canvas>().sortingOrder = top_order - 1;
        }, true);
        force_assist_root.SetActive(true);
    }

	/// <summary>
	/// Shows the tutorial state for the saved step. Explanation steps pause time and swap the
	/// previous panel for the next one by index. Player_move steps hide the panel root and set a
	/// single target for the player to reach; their pause was already released by the panel's
	/// end-of-text action. Several steps reopen girl_info on the first hired girl, so a resumed
	/// save shows the window each panel talks about.
	/// </summary>
	public void NextAssist()        
	{
		var assist_idx = Globals.self.assist_idx;
		if(false == Globals.steam_launch){
			UnityEngine.Debug.LogWarning("steam_launch:" + Globals.steam_launch.ToString());
		}
		if((int)assist_idx == 0)
		{
			PauseTime(true);
			force_assist[0].SetActive(true);
			force_assist[0].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.welcome)
		{
			PauseTime(true);
			force_assist[0].SetActive(false);
			force_assist[1].SetActive(true);
			force_assist[1].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.this_is_goal_ui)
		{
			PauseTime(true);
			force_assist[1].SetActive(false);
			force_assist[2].SetActive(true);
			force_assist[2].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.this_is_pause_btn)
		{
			PauseTime(true);
			force_assist[2].SetActive(false);
			force_assist[3].SetActive(true);
			force_assist[3].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();		
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.cancel_pause_move)
		{
			// Here the player must unpause; cancel_space_down_pause then advances the step.
			force_assist_root.SetActive(false);
			force_assist[3].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("this_is_pause_btn_target");
			UpdateTargetUI();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.recruit_tip)
		{
			PauseTime(true);
			force_assist[4].SetActive(true);
			force_assist[4].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.recruit_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[4].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("target_recruit");
			UpdateTargetUI();
			recruit_btn.interactable = true;
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.check_girl_info_tip)
		{
			PauseTime(true);
			force_assist[5].SetActive(true);
			force_assist[5].GetComponentInChildren<TypeWriterText>().Begin();
			recruit.refresh_btn.gameObject.SetActive(true);
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.check_girl_info_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[5].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("target_check_on_girl_work");
			UpdateTargetUI();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.this_is_girl_info)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
			}
			PauseTime(true);
			force_assist[6].SetActive(true);
			force_assist[6].GetComponentInChildren<TypeWriterText>().Begin();
			Globals.self.targets.Clear();
			UpdateTargetUI();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.this_is_fans_number)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
			}
			PauseTime(true);
			force_assist[6].SetActive(false);
			force_assist[7].SetActive(true);
			force_assist[7].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();			
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_arrange_program)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
			}
			PauseTime(true);
			force_assist[7].SetActive(false);
			force_assist[8].SetActive(true);
			force_assist[8].GetComponentInChildren<TypeWriterText>().Begin();
			arrange_live_program_wnd.assistant.SetActive(false);
			force_to_let_assist_on_the_top();					
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.arrange_program_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[8].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("target_try_to_arrange_program");
			UpdateTargetUI();
			arrange_live_program_wnd.assistant.SetActive(true);
			girl_info.arrange_live_btn.interactable = true;
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_choose_suitable_program)
		{
			// When girl_info has to be reopened, the program window is opened from it as well,
			// because this panel explains that window.
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
				girl_info.ArrangeLiveProgramBtnClicked();
			}
			PauseTime(true);
			force_assist[9].SetActive(true);
			force_assist[9].GetComponentInChildren<TypeWriterText>().Begin();
			arrange_live_program_wnd.assistant.SetActive(false);
			force_to_let_assist_on_the_top();	
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.choose_suitable_program_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[9].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("target_choose_suitable_program");
			UpdateTargetUI();
			arrange_live_program_wnd.assistant.SetActive(true);
			arrange_live_program_wnd.decide_program_btn.interactable = true;
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_choose_suitable_voice_and_cloth)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
				girl_info.ArrangeLiveProgramBtnClicked();
			}
			PauseTime(true);
			force_assist[10].SetActive(true);
			force_assist[10].GetComponentInChildren<TypeWriterText>().Begin();
			arrange_live_program_wnd.assistant.SetActive(false);
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.decide_arrange_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[10].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("target_clicked_decide_after_arrange_finish");
			arrange_live_program_wnd.assistant.SetActive(true);						
			UpdateTargetUI();			
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.after_arrange_program)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
			}			
			PauseTime(true);
			force_assist[11].SetActive(true);
			force_assist[11].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.wait_for_report)
		{
			force_assist_root.SetActive(false);
			force_assist[11].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("wait_for_report_target");
			UpdateTargetUI();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_collect_gift)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
			}
			PauseTime(true);
			force_assist[12].SetActive(true);
			force_assist[12].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.collect_gift_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[12].SetActive(false);
			girl_info.PopGiftInTutorial();						// pop gift
			Globals.self.targets.Clear();
			Globals.self.targets.Add("target_collect_gifts");
			UpdateTargetUI();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.after_collect_gift)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
			}			
			PauseTime(true);
			force_assist[13].SetActive(true);
			force_assist[13].GetComponentInChildren<TypeWriterText>().Begin();
			Globals.self.targets.Clear();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_train_girl_program)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
			}
			PauseTime(true);
			force_assist[13].SetActive(false);
			force_assist[14].SetActive(true);
			force_assist[14].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();			
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.train_girl_program_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[14].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("target_train_program");
			UpdateTargetUI();
			girl_info.transfigure_btn.interactable = true;
			arrange_live_program_wnd.train_btn.gameObject.SetActive(true);
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.also_can_train_voice_and_buy_cloth)
		{
			// When girl_info is closed, it is opened together with the train window. The train
			// assistant stays hidden while the panel talks and is shown again at
			// buy_facility_player_move.
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
                train.Open();
			}			
			PauseTime(true);
			force_assist[15].SetActive(true);
			force_assist[15].GetComponentInChildren<TypeWriterText>().Begin();
			Globals.self.targets.Clear();
            train.assistant.SetActive(false);
            force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.buy_facility_tip)
		{
			if(!girl_info.IsOpen())
			{
				choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				girl_info.Open();
                train.Open();
			}
			PauseTime(true);
			force_assist[15].SetActive(false);
			force_assist[16].SetActive(true);
			force_assist[16].GetComponentInChildren<TypeWriterText>().Begin();
            train.assistant.SetActive(false);
            force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.buy_facility_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[16].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("target_buy_facilities");
			UpdateTargetUI();
            train.assistant.SetActive(true);
            girl_info.transfigure_btn.interactable = true;
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.start_up_cash)
		{
			// Closes the train, program and girl windows if they are open. The root is shown again
			// because the previous player_move step hid it.
			if(train.IsOpen()) { train.Close(); }
			if(arrange_live_program_wnd.IsOpen()) { arrange_live_program_wnd.Close(); }
			if(girl_info.IsOpen()) { girl_info.Close(); }
			PauseTime(true);
			force_assist_root.SetActive(true);
			force_assist[16].SetActive(false);
			force_assist[18].SetActive(true);
			force_assist[18].GetComponentInChildren<TypeWriterText>().Begin();
			// Replaces the shared end-of-text action for this panel. The starting cash is paid
			// through ChangeCash, then the quarter, month and peak counters are zeroed so the
			// grant does not count toward earnings.
			force_assist[18].GetComponentInChildren<TypeWriterText>().lines_over_action = ()=>
			{
				ChangeCash(Globals.initial_cash_by_company, null);		//此处会自动增加现金
				Globals.self.cash_increase_during_quarter = 0;
				Globals.self.cash_increase_during_month = 0; 
				Globals.self.cash_increase_during_month_max = 0;
				Globals.self.save_to_file();							//必须要在这里就存储，因为close之后会根据这个存储
				PauseTime(false);
				Globals.self.assist_idx++;
				NextAssist();
			};
			Button get_cash_btn = force_assist[18].GetComponentInChildren<TypeWriterText>().click_continue_btn;
			Globals.languageTable.SetText(get_cash_btn.GetComponent<MultiLanguageUIText>(), "click_to_get_init_cash_by_company", Globals.initial_cash_by_company.ToString());
			initial_cash.gameObject.SetActive(true);
			initial_cash.text = "￥" + Globals.initial_cash_by_company;
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_platforms_tip)
		{
			PauseTime(true);
			force_assist[18].SetActive(false);
			force_assist[19].SetActive(true);
			force_assist[19].GetComponentInChildren<TypeWriterText>().Begin();
			UpdateTargetUI();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_platforms_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[19].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("try_settle_in");
			UpdateTargetUI();
			platforms_btn.interactable = true;
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.after_platforms)
		{
			if(!platforms_ui_panel.IsOpen())
			{
				platforms_ui_panel.Open();
			}
			PauseTime(true);
			force_assist[20].SetActive(true);
			force_assist[20].GetComponentInChildren<TypeWriterText>().Begin();
			Globals.self.targets.Clear();
			UpdateTargetUI();
			platforms_ui_panel.assistant.SetActive(false);
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_promote)
		{
			// Closes the platforms panel left open by after_platforms, then reopens girl_info. An
			// already chosen girl is kept; otherwise the first hired one is used.
			if(platforms_ui_panel.IsOpen())
			{
				platforms_ui_panel.Close();
			}
			PauseTime(true);
			force_assist[20].SetActive(false);
			force_assist[21].SetActive(true);
			force_assist[21].GetComponentInChildren<TypeWriterText>().Begin();
			if(!girl_info.IsOpen())
			{
				if(choosen_girl == null)
				{
					choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				}
				girl_info.Open();
			}
			platforms_ui_panel.assistant.SetActive(true);
			girl_info.make_news_btn.interactable = true;
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_promote_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[21].SetActive(false);
			Globals.self.targets.Clear();
			Globals.self.targets.Add("make_news_once");
			UpdateTargetUI();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.exposure_explain)
		{
			if(!girl_info.IsOpen())
			{
				if(choosen_girl == null)
				{
					choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				}
				girl_info.Open();
			}
			PauseTime(true);
			Globals.self.targets.Clear();
			force_assist[22].SetActive(true);
			force_assist[22].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.bad_public_opinion_explain)
		{
			if(!girl_info.IsOpen())
			{
				if(choosen_girl == null)
				{
					choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				}
				girl_info.Open();
			}
			PauseTime(true);
			force_assist[22].SetActive(false);
			force_assist[23].SetActive(true);
			force_assist[23].GetComponentInChildren<TypeWriterText>().Begin();
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.room_manager_explain)
		{
			if(!girl_info.IsOpen())
			{
				if(choosen_girl == null)
				{
					choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				}
				girl_info.Open();
			}
			PauseTime(true);
			force_assist[23].SetActive(false);
			force_assist[24].SetActive(true);
			force_assist[24].GetComponentInChildren<TypeWriterText>().Begin();
			girl_info.live_room_mgr_btn.interactable = true;
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.bad_public_opinion_shooter_explain)
		{
			if(!girl_info.IsOpen())
			{
				if(choosen_girl == null)
				{
					choosen_girl = Globals.self.GetHiredGirl().girl_ref;
				}
				girl_info.Open();
			}
			PauseTime(true);
			force_assist[24].SetActive(false);
			force_assist[25].SetActive(true);
			force_assist[25].GetComponentInChildren<TypeWriterText>().Begin();
			girl_info.bad_public_opinion_shooter_btn.interactable = true;
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.boss_ability_explain)
		{
			// close_opened_wnds clears the windows left from earlier steps before the boss button
			// is explained.
			close_opened_wnds();
			PauseTime(true);
			force_assist[25].SetActive(false);
			force_assist[26].SetActive(true);
			force_assist[26].GetComponentInChildren<TypeWriterText>().Begin();
			boss_ability_wnd_btn.interactable = true;
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.furniture_explain)
		{
			close_opened_wnds();
			PauseTime(true);
			force_assist[26].SetActive(false);
			force_assist[27].SetActive(true);
			force_assist[27].GetComponentInChildren<TypeWriterText>().Begin();
			furniture_btn.interactable = true;
            hide_wall_btn.interactable = true;
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.first_kpi)
		{
			// Resets targets to the first KPI list, with each Contains check keeping entries
			// unique. The KPI text is stored in localized form, the same string ChangeCash later
			// passes to achieve_target_dialog.
			PauseTime(true);
			force_assist[27].SetActive(false);
			force_assist[28].SetActive(true);
			force_assist[28].GetComponentInChildren<TypeWriterText>().Begin();
			Globals.self.targets.Clear();
			if(!Globals.self.targets.Contains(MultiLanguageTable.GetText("develop_a_gift", Globals.basic_gifts_develop_target.ToString())))
			{
				Globals.self.targets.Add(MultiLanguageTable.GetText("develop_a_gift", Globals.basic_gifts_develop_target.ToString()));
			}
			if(!Globals.self.targets.Contains("one_girl_has_100_live_score"))
			{
				Globals.self.targets.Add("one_girl_has_100_live_score");
			}
			if(!Globals.self.targets.Contains("up_platform_level"))
			{
				Globals.self.targets.Add("up_platform_level");
			}
			if(!Globals.self.targets.Contains(MultiLanguageTable.GetText("first_kpi_target", Globals.first_kpi_cash.ToString())))
			{
				Globals.self.targets.Add(MultiLanguageTable.GetText("first_kpi_target", Globals.first_kpi_cash.ToString()));
			}
			force_to_let_assist_on_the_top();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.first_kpi_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[28].SetActive(false);
			UpdateTargetUI();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.rent_a_room_target)
		{
			// This step shows only in the first office. At a higher office_level nothing happens,
			// and the step number stays where it is.
			if(Globals.self.office_level == 0)
			{
				force_assist_root.SetActive(true);
				PauseTime(true);
				force_assist[29].SetActive(true);
				force_assist[29].GetComponentInChildren<TypeWriterText>().Begin();
				if(!Globals.self.targets.Contains("rent_a_room_target"))
				{
					Globals.self.targets.Add("rent_a_room_target");
				}
				Globals.office_scene.UpdateTargetUI();
				force_to_let_assist_on_the_top();
			}
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.rent_a_room_player_move)
		{
			force_assist_root.SetActive(false);
			force_assist[29].SetActive(false);
			UpdateTargetUI();
		}
		else if(Globals.self.assist_idx == PlayerInfo.AssistTutorial.over)
		{
			Globals.self.save_to_file();		
		}
		// The threshold checks below run after every step and compare the raw step number, so
		// unlocks stay in place when a save is loaded at any later step. For steps up to 4, a
		// player pause is forced if none is held.
		if((int)Globals.self.assist_idx <= 4)
		{
			if(space_pausing == false)
			{
				do_space_down_pause();
			}
		}
		if((int)Globals.self.assist_idx >= 6)
		{
			recruit_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 7)
		{
			recruit.refresh_btn.gameObject.SetActive(true);
			finance_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 11)
		{
			girl_info.arrange_live_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 13)
		{
			arrange_live_program_wnd.decide_program_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 17)
		{
			arrange_live_program_wnd.assistant.SetActive(true);
		}
		if((int)Globals.self.assist_idx >= 22)
		{
			arrange_live_program_wnd.train_btn.gameObject.SetActive(true);
		}
		if((int)Globals.self.assist_idx >= 26)
		{
			girl_info.transfigure_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 28)
		{
			platforms_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 31)
		{
			platforms_ui_panel.assistant.SetActive(true);
		}
		// From step 32 on, the news button follows whether a platform is signed and turns off
		// again when none is.
		if((int)Globals.self.assist_idx >= 32)
		{
			if(Globals.self.platform_signed != null)
			{
				girl_info.make_news_btn.interactable = true;
			}
			else
			{
				girl_info.make_news_btn.interactable = false;
			}
		}
		if((int)Globals.self.assist_idx >= 35)
		{
			girl_info.live_room_mgr_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 36)
		{
			girl_info.bad_public_opinion_shooter_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 37)
		{
			boss_ability_wnd_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 38)
		{
            furniture_btn.interactable = true;
            hide_wall_btn.interactable = true;
		}
		if((int)Globals.self.assist_idx >= 40)
		{
			finance_btn.interactable = true;
			gifts_btn.interactable = true;
			award_record_btn.interactable = true;
			office_level_up_btn.interactable = true;
			girl_info.salary_btn.interactable = true;
			girl_info.rest_days_btn.interactable = true;
			girl_info.live_room_mgr_btn.interactable = true;
			girl_info.bad_public_opinion_shooter_btn.interactable = true;
			girl_info.fire_girl_btn.interactable = true;
			day_to_ceremony.transform.parent.gameObject.SetActive(true);
		}
	}

	public void UpdateTargetUI(bool needs_pop = true)
	{
		// Both the label and the scroller show the localized first target, or the no_target text
		// when the list is empty; the scroller is reset to match.
		first_target.text = "";
		scroll_text.texts[0].text = "";
		if(Globals.self.targets.Count > 0)
		{
			first_target.text = MultiLanguageTable.GetText(Globals.self.targets[0]);		//只有第一条出现在主界面
			scroll_text.texts[0].text = MultiLanguageTable.GetText(Globals.self.targets[0]);
		}
		
		if(Globals.self.targets.Count == 0)
		{
			first_target.text = MultiLanguageTable.GetText("no_target");
			scroll_text.texts[0].text = MultiLanguageTable.GetText("no_target");
		}
		scroll_text.ResetScroll();
	}

	/// <summary>
	/// Debug toggle that alternates between the no_target text and the first target on each call
	/// while Globals.test_scroll_text is set. The second branch reads targets[0], so the list must
	/// not be empty.
	/// </summary>
	public void test_scrolltext()
	{
		if(Globals.test_scroll_text)
		{
			if(test_static == true)
			{
				first_target.text = MultiLanguageTable.GetText("no_target");
				scroll_text.texts[0].text = MultiLanguageTable.GetText("no_target");
			}
			else
			{
				first_target.text = MultiLanguageTable.GetText(Globals.self.targets[0]);
				scroll_text.texts[0].text = MultiLanguageTable.GetText(Globals.self.targets[0]);
			}
			scroll_text.ResetScroll();
			test_static = !test_static;
		}
	}

	bool test_static = false;

	/// <summary>
	/// Handles a click on the world. Only when finger 0 is off every canvas does a camera ray pick
	/// a BoxCollider on the given layer mask; its Girl is selected unless furniture editing is
	/// open. It returns false whether or not a girl was hit.
	/// </summary>
	bool OnFingerDown(object sender)
	{
		Vector2 pos = Globals.input.GetFingerByID(0).nowPosition;
		if(Globals.input.GetFingerByID(0).IsPositionOnCanvas(pos) == false)
		{
			int layer = 2304;
			BoxCollider box = Globals.FingerRayToObj<BoxCollider>(campivot.cam_component, layer, pos);
			if(box != null)
			{
				var girl = box.GetComponent<Girl>();
				if(girl != null && edit_window.gameObject.activeSelf == false)
				{
					girl.Choosen ();
				}
			}
		}
		return false;
	}

    /// <summary>
    /// Per-frame update. Globals.self.FrameFunc runs only when nothing holds a pause, but hover
    /// highlighting, date checks, labels and audio routing run every frame. The base FrameFunc runs
    /// between the hover code and the date checks.
    /// </summary>
    public override void FrameFunc()
	{
		if(Globals.self != null )
		{
			if(logic_pause_counter == 0)
			{
				Globals.self.FrameFunc();
			}
			Vector2 pos = Input.mousePosition;
			if (edit_window.gameObject.activeSelf == true && high_lighted_girl != null)
			{
				high_lighted_girl.HighLightOff();
				high_lighted_girl = null;
			}
			// Outside edit mode, hovering a girl highlights her and removes the highlight from the
			// previous one, and hovering nothing clears it. In edit mode, the block above clears
			// any highlight.
			if (edit_window.gameObject.activeSelf == false && Globals.input.GetFingerByID(0).IsPositionOnCanvas(pos) == false)
			{
				int layer = 256;
				Girl girl = Globals.FingerRayToObj<Girl>(campivot.cam_component, layer, pos);
				if(girl != null)
				{
					if(girl != high_lighted_girl)
					{
						if(high_lighted_girl != null)
						{
							high_lighted_girl.HighLightOff();
						}
						girl.HighLight();
						high_lighted_girl = girl;
					}
				}
				else
				{
					if(high_lighted_girl != null)
					{
						high_lighted_girl.HighLightOff();
					}
					high_lighted_girl = null;
				}
			}
		}

		base.FrameFunc();

		if(Globals.self != null)
		{
			// A day number smaller than the previous frame's means the month rolled over, for
			// example last_day 31 and today 1. The monthly finance check then opens, but only
			// after the tutorial. last_day is updated near the end of this block.
			if(Globals.self.date.Day < Globals.last_day && (int)Globals.self.assist_idx >= 40)
			{
				GameEndingData.game_monthes++;
	    		SmallCommonWnd.open_check_finance_UI();
	    	}

			Globals.languageTable.SetText(clock_time, "date", Globals.self.date.Year.ToString(), Globals.self.date.Month.ToString(), Globals.self.date.Day.ToString() , Globals.self.date.Hour.ToString());

			foreach(var girl in Globals.self.girl_datas)
			{
				if(girl.hired)
				{
					// A sexy outfit or a dirty voice resets the good-girl streak every frame; the
					// daily block below adds to it.
					if((int)girl.get_current_cloth().style == (int)ClothStyleData.ClothStyleType.sexy_cloth_style || girl.get_current_voice().style == VoiceData.VoiceStyle.dirty)
					{
						girl.try_to_be_good_girl_days = 0;
					}

					if(girl.exposure > Mathf.Epsilon && girl.rest_time == null)		//休息时间点就不显示光环特效
					{
						// Logs an error when the girl's room does not point back to a girl, then
						// still plays the effect.
						if(girl.girl_ref.room.girl == null)
						{
							UnityEngine.Debug.LogError(girl.girl_ref.gameObject.name + girl.girl_ref.room.gameObject.name + " player-level:" + Globals.self.office_level);
						}
						girl.girl_ref.room.PlayNewsEffect();
					}
					else
					{
						girl.girl_ref.room.StopNewsEffect();
					}
				}
			}
			// Banners show only while girl_info is the top window.
			if(girl_info.is_top())
			{
				banner_root.SetActive(true);
			}
			else
			{
				banner_root.SetActive(false);
			}
			// Fan letters arrive at each multiple of the base count. With base 1000 and 0 letters,
			// 1500 fans only sets the counter to 1, with no letter. At 2100 fans the check against
			// 2000 passes, a letter opens and the counter becomes 2. If fans jump past several
			// multiples at once, one letter opens and the counter catches up.
			if(Globals.self.GetFansCount() > Globals.self.fans_send_letter_need_girl_fans_count_base * (Globals.self.fans_send_letter_times + 1))
			{
				if(Globals.self.fans_send_letter_times != 0)
				{
					SmallCommonWnd.open_fans_letter_UI();
					GameEndingData.fans_letters_count++;
				}
				Globals.self.fans_send_letter_times = Mathf.FloorToInt(Globals.self.GetFansCount() / Globals.self.fans_send_letter_need_girl_fans_count_base);
			}

			// Daily work on the first frame of hour 0. For each hired girl, it updates the cycle
			// day counter and adds to the good-girl streak when her bad opinion index is at most
			// 0.5. Her countdowns each open their dialog on reaching zero. The signed platform's
			// over_days also counts down.
			if(Globals.self.date.Hour == 0 && is_day_function_has_done == false)
			{
				foreach(var item in Globals.self.GetHiredGirlList())
				{
					if(item.index_id != 12)
					{
						item.menstruation_days++;
					}
					if(item.bad_public_opinion_data.index <= 0.5f)
					{
						item.try_to_be_good_girl_days++;
					}
					if(item.days_to_get_suitable_salary > 0)
					{
						item.days_to_get_suitable_salary --;
						if(item.days_to_get_suitable_salary == 0)
						{
							SmallCommonWnd.open_girl_want_suitable_salary_UI(item.girl_ref);
						}
					}
					if(item.days_to_leave > 0)
					{
						item.days_to_leave --;
						if(item.days_to_leave == 0)
						{
							SmallCommonWnd.open_girl_leave_UI(item.girl_ref);
						}
					}
					// Back from escorting the rich client, she comes to resign.
					if(item.escort_days > 0 && --item.escort_days == 0)
					{
						BigCommonWnd.open_lost_girl_dialogue_UI(item.girl_ref);
					}
				}

				if(Globals.self.platform_signed != null && Globals.self.platform_signed.over_days > 0)
				{
					Globals.self.platform_signed.over_days --;
				}
				is_day_function_has_done = true;
			}
			if(Globals.self.date.Hour == 1 && is_day_function_has_done == true)
			{
				is_day_function_has_done = false;
			}

			// The boss ability button and its tooltip work only when the main window is the only
			// entry in wnd_list.
			if(wnd_list.Count == 1)
			{
				boss_ability_wnd_btn.interactable = true;
				boss_ability_wnd_btn.GetComponent<Tooltip>().enabled = true;
			}
			else
			{
				boss_ability_wnd_btn.interactable = false;
				boss_ability_wnd_btn.GetComponent<Tooltip>().enabled = false;
			}
			Globals.languageTable.SetText(day_to_ceremony, "day_to_ceremony", get_days_to_ceremony().ToString());
			// While debt remains, the label counts months until debt_month reaches the limit, then
			// the days left in the current month. On day 10 of a 30-day month, 30 minus 10 is 20
			// days, plus one gives 21, counting today.
			if(Globals.self.debt_cash > 0)
			{
				day_to_pay_debt.transform.parent.gameObject.SetActive(true);
				if(Globals.self.debt_month < Globals.debt_month_have_to_pay)
				{
					Globals.languageTable.SetText(day_to_pay_debt, "month_to_pay_debt", (Globals.debt_month_have_to_pay - Globals.self.debt_month).ToString());
				}
				else
				{
					int days_of_to_pay_debt_month = DateTime.DaysInMonth(Globals.self.date.Year, Globals.self.date.Month);
					int days_left = (new DateTime(Globals.self.date.Year, Globals.self.date.Month, (int)(days_of_to_pay_debt_month))
									- new DateTime(Globals.self.date.Year, Globals.self.date.Month, Globals.self.date.Day)
									).Days + 1;
					Globals.languageTable.SetText(day_to_pay_debt, "day_to_pay_debt", days_left.ToString());
				}
			}
			else
			{
				day_to_pay_debt.transform.parent.gameObject.SetActive(false);
			}
			List<int> hold_month_list = new List<int>{2, 4, 6, 8, 10, 12};
			// A ceremony falls on day 15 of every even month once the tutorial is over. The date
			// is pushed forward a day so the dialog does not reopen on the next frame.
			if(Globals.self.date.Day == 15 && hold_month_list.Contains(Globals.self.date.Month) && (int)Globals.self.assist_idx >= 40)
			{
				SmallCommonWnd.open_go_ceremony_UI();	
				Globals.self.date = Globals.self.date.AddDays(1);
			}
			foreach(var girl in Globals.self.girl_datas)
			{
				// The birthday dialog opens at hour 8 on the girl's birthday if she is hired and
				// not resting, and if fewer than hired-minus-one girls rest, meaning at least two
				// are working. With three hired and one resting, 1 < 2 passes. The clock then
				// jumps an hour so the check fails on the next frame.
				if(girl.hired == true && Globals.self.GetHiredCount() > 1
					&& Globals.self.rest_girls.Contains(girl) == false
					&& Globals.self.date.Month == girl.birthday[(int)BirthdayDate.month] && Globals.self.date.Day == girl.birthday[(int)BirthdayDate.day]
					&& Globals.self.date.Hour == 8 && Globals.self.rest_girls.Count < Globals.self.GetHiredCount() - 1
				)
				{
					SmallCommonWnd.open_check_girl_birthday_UI(girl.girl_ref);
					Globals.self.date = Globals.self.date.AddHours(1);
				}
			}
			// Each debug switch is cleared on first use, so its dialog opens once.
			if(Globals.test_birthday_live == true)
			{
				Globals.test_birthday_live = false;
				SmallCommonWnd.open_check_girl_birthday_UI(Globals.self.GetHiredGirl().girl_ref);
			}
			if(Globals.test_cannot_pay == true)
			{
				Globals.test_cannot_pay = false;
				SleepThenCallFunction(3.0f, ()=>{
					SmallCommonWnd.open_cannot_pay_UI();
				}, true);
			}
			// platform_level is 1-based: level 1 must exceed platform_level_up_need_fans_count[0].
			// On passing, the target completes, the level rises by one, the platforms refresh, the
			// new-platforms dialog opens and an analytics event records the previous level. At
			// most one level is gained per frame.
			if(Globals.self.platform_level < Globals.self.platform_highest_level
				&& Globals.self.GetFansCount() > Globals.self.platform_level_up_need_fans_count[Globals.self.platform_level - 1])
			{
				if(Globals.self.targets.Contains("up_platform_level"))
				{
					achieve_target_dialog("up_platform_level");
				}
				Globals.self.platform_level += 1;
				Globals.self.update_three_platforms(Globals.self.platform_level);
				SmallCommonWnd.open_check_new_platforms_UI();
				string event_name = "platform_level_up";
				Dictionary<string, object> dic = new Dictionary<string, object>();
				dic.Add("previous_platform_level", Globals.self.platform_level - 1);
				dic.Add("game_date", Globals.self.date.ToString("yyyy-MM-dd"));
				CountlyMethods.RecordEvent(event_name, dic);
				if(Globals.steam_launch == true)
				{
					if(Globals.self.platform_level == 5)
					{
						Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.platform_lv5);
					}
				}
			}
			Globals.last_day = Globals.self.date.Day;

			//如果有清空目标，那么，可以检测一下，若清了，则目标成功
			if(Globals.self.targets.Contains("clear_all_girls_bad_public_opinion_index"))
			{
				// The target completes when every hired girl's index is approximately zero; with
				// no hired girls it also completes.
				bool cleared = true;
				foreach(var girl in Globals.self.girl_datas)
				{
					if(girl.hired == true && Mathf.Approximately(girl.bad_public_opinion_data.index, 0) == false)
					{
						cleared = false;
						break;
					}
				}
				if(cleared == true)
				{
					achieve_target_dialog("clear_all_girls_bad_public_opinion_index");
				}
			}
			//一个人有100%的直播分数
			if(Globals.self.targets.Contains("one_girl_has_100_live_score"))
			{
				// Completes on the first hired girl with a live score of at least 250 who is not
				// waiting for a report, and only while the program window is closed.
				foreach(var girl in Globals.self.girl_datas)
				{
					if(girl.hired == true && girl.is_wait_for_report() == false && arrange_live_program_wnd.IsOpen() == false && girl.live_data.live_score >= 250.0f)
					{
						achieve_target_dialog("one_girl_has_100_live_score");
						break;
					}
				}
			}
		}

		// Audio routing. Every hired girl's source is muted, then the one nearest the camera pivot
		// is found. If her program has music and her distance times orthographicSize over the
		// maximum is under 140, she plays at the BGM volume and the BGM is muted. For example, 200
		// units at half zoom gives 100, so she is heard; otherwise the BGM plays.
		float min_distance = float.PositiveInfinity;
		Girl min_dis_girl = null;
		for (int i = 0; i < girls.Count; i++)
		{
			if(girls[i].girl_data.hired == true)
			{
				girls[i].audioSource.mute = true;
				float distance = Vector3.Distance(campivot.transform.position, girls[i].transform.position);
				if(distance < min_distance)
				{
					min_distance = distance;
					min_dis_girl = girls[i];		//记录音源最近的是哪一个
				}
			}
		}
		if(min_dis_girl != null && min_dis_girl.girl_data.live_program_has_bgm() == true)
		{
			if(Vector3.Distance(campivot.cam_component.transform.position, min_dis_girl.transform.position) * (campivot.cam_component.orthographicSize/ CameraPivotController.orthographicSize_max) < 140.0f )
			{
				min_dis_girl.audioSource.mute = false;
				Globals.bgm_player.audioSource.mute = true;
				min_dis_girl.audioSource.volume = Globals.bgm_player.audioSource.volume;
			}
			else
			{
				Globals.bgm_player.audioSource.mute = false;
			}
		}
		else
		{
			Globals.bgm_player.audioSource.mute = false;
		}

		// Dispatches at most one banner per frame. A random lane is picked, and the next waiting
		// banner goes there only if that lane is empty; otherwise it waits for a later frame.
		if(wait_banner_queue.Count > 0)
		{
			int index = UnityEngine.Random.Range(0, banner_queue_list.Count);
			if(banner_queue_list[index].Count == 0)
			{
				wait_banner_queue.Dequeue().show_moving_banner(index);
			}
		}
	}

	/// <summary>
	/// Turns the loop on and runs its first tick at once. Calling this while a tick is already
	/// scheduled starts a second chain.
	/// </summary>
	public void start_FunctionsCallOnceInAWhile()
	{
		func_can_call_once_in_a_while = true;
		FunctionsCallOnceInAWhile();		
	}
	public void stop_FunctionsCallOnceInAWhile()
	{
		func_can_call_once_in_a_while = false;
	}
	/// <summary>
	/// One tick of the periodic loop. When the office scene is active and nothing is paused, it
	/// runs gift auto-collection, the special news countdown, the program time tally, platform
	/// traffic decay and the player's own periodic update with the tick length. It then reschedules
	/// itself after get_function_call_once_duration, so at 4x it ticks every 0.25 instead of 1.0.
	/// Paused ticks still reschedule but do no work.
	/// </summary>
	public void FunctionsCallOnceInAWhile()
	{
		// to_title sets Globals.self to null, which ends the chain on its next tick.
		if(Globals.self == null || Globals.office_scene == null)
		{
			func_can_call_once_in_a_while = false;
			return;
		}
		if(SceneManager.GetActiveScene().name == "office" && logic_pause_counter == 0 && func_can_call_once_in_a_while == true)
		{
			auto_collect_all_gifts();
			wait_special_fans_news();
			add_up_total_sexy_program_time();
			if(Globals.self.platform_signed != null)
			{
				Globals.self.platform_signed.traffic_decrease_per_second();
			}
			if(logic_pause_counter == 0)
			{
				Globals.self.FunctionsCallOnceInAWhile(get_function_call_once_duration());
			}
		}
		if(func_can_call_once_in_a_while == true)
		{
			SleepThenCallFunction(get_function_call_once_duration(), ()=>
			{
				FunctionsCallOnceInAWhile();
			}, true);
		}
	}

	/// <summary>
	/// Starts the jail check after a random delay of 60 to 119, since Random.Range with ints
	/// excludes the upper bound.
	/// </summary>
	public void LoopFunctionsBegin()
	{
		SleepThenCallFunction(UnityEngine.Random.Range(60, 120), ()=>
		{
			check_jail();
		}, false);
	}

	/// <summary>
	/// Arrest roll. Any hired girl on a sexy live with over 50000 fans sets a base of 1 percent.
	/// Each such girl then adds her bad opinion index times 8, plus one per 10000 fans above 50000,
	/// both truncated. One girl with 80000 fans and index 0.5 gives 1 + 4 + 3 = 8, so a roll of 0
	/// to 99 below 8 opens the jail dialog. After an arrest the next check waits 180 to 359,
	/// otherwise 60 to 119.
	/// </summary>
	public void check_jail()
	{
		// Ends the chain once the scene or the save is gone.
		if(Globals.office_scene == null || Globals.self == null)
		{
			return;
		}
		int jail_percent = 0;
		foreach(var d in Globals.self.GetHiredGirlList())
		{
			if(d.is_doing_sexy_live() && d.fans_data.fans_count > 50000)
			{
				jail_percent = 1;
			}
		}
		foreach(var d in Globals.self.GetHiredGirlList())
		{
			if(d.is_doing_sexy_live() && d.fans_data.fans_count > 50000)
			{
				jail_percent += (int)(d.bad_public_opinion_data.index * 8.0f);
				jail_percent += (int)((d.fans_data.fans_count - 50000) / 10000.0f);
			}
		}
		int test_rand_num = UnityEngine.Random.Range(0, 100);
		if(test_rand_num < jail_percent)
		{
			SmallCommonWnd.open_boss_jail_UI();
			SleepThenCallFunction(UnityEngine.Random.Range(180, 360), ()=>
			{
				check_jail();
			}, false);
		}
		else
		{
			SleepThenCallFunction(UnityEngine.Random.Range(60, 120), ()=>
			{
				check_jail();
			}, false);
		}
	}
	/// <summary>
    /// 当时间加速时需要调用本方法获得对类方法设置的时间
    /// </summary>
    public float get_function_call_once_duration()
    {
    	// 1.0 divided by the current multiplier: 1.0 at 1x, 0.5 at 2x, 0.125 at 8x.
    	return 1.0f / time_speed_rates[(int)time_speed_type];
    }

    public float get_time_speed_up_rate()
    {
        return time_speed_rates[(int)time_speed_type];
    }

	public override void FixedFrameFunc()
	{
		base.FixedFrameFunc ();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	/// <summary>
	/// Single entry point for cash changes, and the cash label always plays a grow-shrink pulse. A
	/// result below zero is refused and returns false: if auto_ask_for_debt is set, an existing
	/// debt opens the over-cost dialog, otherwise the loan dialog gets the delta and the would-be
	/// balance. For example, 500 cash and -800 gives -300, so nothing is deducted. Otherwise the
	/// amount is stored, spending shows the cost pop-up at btn, the first KPI is checked, the label
	/// updates and the save is written.
	/// </summary>
	public bool ChangeCash(float delta, Button btn = null, bool auto_ask_for_debt = true )
	{
		// Three chained scale steps: to 1.25 over 0.2, then to 0.9 over 0.3 starting at 0.2, then
		// back to 1 over 0.1 starting at 0.5.
		cash_ui_mover.ScaleToTarget(1.25f, 0.2f, true);
		SleepThenCallFunction(0.2f, ()=>
		{
			cash_ui_mover.ScaleToTarget(0.9f, 0.3f, true);
		}, true);
		SleepThenCallFunction(0.5f, ()=>
		{
			cash_ui_mover.ScaleToTarget(1f, 0.1f, true);
		}, true);

		float next_amount = Globals.self.cash_amount;
		next_amount += delta;
		// Only income adds to the quarter and month totals, and the month peak follows the running
		// month total. One of two collect sounds plays, because Range(0, 2) returns 0 or 1.
		if(delta > Mathf.Epsilon)
		{
			Globals.self.cash_increase_during_quarter += delta;
			Globals.self.cash_increase_during_month += delta;
			audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/collect_gifts_" + UnityEngine.Random.Range(0, 2)));
			if(Globals.self.cash_increase_during_month_max < Globals.self.cash_increase_during_month)
			{
				Globals.self.cash_increase_during_month_max = Globals.self.cash_increase_during_month;
			}
		}
		if(next_amount < -Mathf.Epsilon)
		{
			if(auto_ask_for_debt == true)
			{
				if(Globals.self.debt_cash > 0)
				{
					SmallCommonWnd.open_over_cost_UI();
					return false;
				}
				SmallCommonWnd.open_receive_debt_UI((int)delta, (int)next_amount);
				return false;
			}
			else 			
			{
				return false;
			}
		}
		else if(delta < 0 && btn != null)
		{
            cash_cost.gameObject.SetActive(true);
			cash_cost.transform.position = btn.transform.position;
			cash_cost.audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/sfx_pickup_purchase"));
			cash_cost.SetDelta(delta);
		}
		Globals.self.cash_amount = next_amount;
		// During first_kpi_player_move, cash above Globals.first_kpi_cash with no debt completes
		// the KPI target and advances the tutorial.
		if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.first_kpi_player_move && Globals.self.cash_amount > Globals.first_kpi_cash && Globals.self.debt_cash < Mathf.Epsilon)
		{
			achieve_target_dialog(MultiLanguageTable.GetText("first_kpi_target", Globals.first_kpi_cash.ToString()));
			Globals.self.assist_idx++;
			NextAssist();
		}
		UpdateCash();
		Globals.self.save_to_file();
		// Each reached cash threshold calls the unlock again on every change, not only when it is
		// first crossed.
		if (Globals.steam_launch)
		{
			if (Globals.self.cash_amount >= 100000.0f)
			{
				Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.cash_100K);
			}
			if (Globals.self.cash_amount >= 1000000.0f)
			{
				Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.cash_1M);
			}
			if (Globals.self.cash_amount >= 10000000.0f)
			{
				Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.cash_10M);
			}
			if (Globals.self.cash_amount >= 88480000.0f)
			{
				Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.cash_8848W);
			}
			if (Globals.self.cash_amount >= 100000000.0f)
			{
				Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.cash_100M);
			}
		}

		return true;
	}

	public void UpdateCash()
	{
		// Casts to float, then to int, which truncates: 1234.9 shows as ￥1234 and -0.5 as ￥0.
		this.cash.text = "￥" + ((int)(float)Globals.self.cash_amount).ToString();
	}

	/// <summary>
	/// Returns the room at room_idx in the current office, or null when the index is negative or
	/// past the last room.
	/// </summary>
	public Room GetRoom(int room_idx)
	{
		for(int t = 0; t < office_list[Globals.self.office_level].rooms.Count; t++)
		{
			if(room_idx == t)
				return office_list[Globals.self.office_level].rooms[t];
		}
		return null;
	}

	/// <summary>
	/// Returns the index of the first room in the current office with no girl, or -1 when every
	/// room is occupied.
	/// </summary>
	public int GetUnusedRoom()
	{
		for(int t = 0; t < office_list[Globals.self.office_level].rooms.Count; t++)
		{
			if(office_list[Globals.self.office_level].rooms[t].girl == null)
				return t;
		}
		return -1;
	}

	public void Punish(GirlData girl_data)
	{
		punish.girl_ref = girl_data.girl_ref;
		punish.Open();
	}

	public void PunishWarning()
	{
		punish_warning.Open();
	}

	/// <summary>
	/// Refuses with a tip when cash is below the debt. Otherwise it pays the whole debt through
	/// ChangeCash; on success it clears the debt and its month count and completes the clear_debt
	/// target.
	/// </summary>
	public bool PayDebt(Button pay_debt_btn)
	{
		if(Globals.self.debt_cash > Globals.self.cash_amount)
		{
			Globals.tipDisplay.Msg("not_enough_cash");
			return false;
		}
		if(ChangeCash(-Globals.self.debt_cash, pay_debt_btn) == true)		//neg
		{
			Globals.self.debt_cash = 0;
			Globals.self.debt_month = 0;
			Globals.office_scene.achieve_target_dialog("clear_debt");
		}
		return true;
	}

	/// <summary>
	/// Chat targets are stored as localized text with the name filled in, so adding and removing
	/// must build the same string. Duplicates are skipped.
	/// </summary>
	public void NewWechatTarget(string name)
	{
		if(!Globals.self.targets.Contains(MultiLanguageTable.GetText("target_new_wechats", name)))
		{
			Globals.self.targets.Add(MultiLanguageTable.GetText("target_new_wechats", name));
			UpdateTargetUI();
		}
	}

	/// <summary>
	/// Completion goes through achieve_target_dialog, which removes the target and shows feedback.
	/// </summary>
	public void RemoveWechatTarget(string name)
	{
		if(Globals.self.targets.Contains(MultiLanguageTable.GetText("target_new_wechats", name)))
		{
			Globals.office_scene.achieve_target_dialog(MultiLanguageTable.GetText("target_new_wechats", name));
		}
	}

	/// <summary>
	/// Hides the chats of the previously shown girl before switching WeChat to this girl and
	/// opening the window.
	/// </summary>
	public void OpenWechat(Girl girl)
	{
		if(we_chat.girl != girl && we_chat.girl != null)
		{
			we_chat.girl.HideAllChatsUI();
		}
		we_chat.girl = girl;
		we_chat.girl.ShowAllChatsUI();
		we_chat.OpenWindow();
	}

	/// <summary>
	/// Plays a random clip from voices when girl voices are enabled and the shared cooldown is
	/// free, then blocks all girl voices for 5.0 until VoiceReady runs. It returns false when
	/// voices are disabled, cooling down or the array is empty.
	/// </summary>
	public bool PlayGirlVoice(Girl girl, AudioClip[] voices)
    {
        if(Globals.LevelController.audio_settings.audio_options._girl_voice_enabled == true)
        {
            if(voice_ready == true && voices.Length > 0)
            {
                girl.voice_audio.PlayOneShot( voices[ UnityEngine.Random.Range(0, voices.Length) ]);
                voice_ready = false;
                VoiceReadyTimer = SleepThenCallFunction(5.0f, ()=>
                {
                    VoiceReady();
                }, false);
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    void VoiceReady()
    {
        voice_ready = true;
        VoiceReadyTimer = null;
    }

	/// <summary>
	/// Saves and packs the save directory when the application quits while this scene is loaded.
	/// </summary>
	void OnApplicationQuit()
	{
		Globals.self.save_to_file();
		Globals.create_zip_and_delete_directory();
	}

	/// <summary>
	/// Returns to the title screen. It stops the periodic loop and disables UI events so nothing
	/// can be clicked during the fade, then saves and zips. After a 1.0 fade it loads Title and
	/// clears Globals.self, which also ends the jail loop.
	/// </summary>
	public void to_title()
	{
		stop_FunctionsCallOnceInAWhile();
		float out_time = 1.0f;
		Globals.canvases_cache.Clear();
		EventSystem.current.enabled = false;
		Globals.self.save_to_file();
		Globals.create_zip();
		cam_screen_effect.FadeToBlack(()=>{
			SceneManager.LoadScene("Title");
			Globals.self = null;
		}, false, out_time);
	}

	/// <summary>
	/// Moves to the next office level behind a 1.0 fade. In the delayed call, furniture is recycled
	/// while office_level still names the old office; then the old level is hidden, the next one is
	/// shown and office_level is incremented. Hired girls move to their rooms in the new office,
	/// and the camera limits, room list, loops and voice cooldown are restored before saving.
	/// </summary>
	public void office_level_up()
	{
		PauseTime(false);
		// Queued delayed calls are cleared before the level swap, which cuts off the periodic
		// loops and the voice timer; they are restarted after the new office is set up.
		ClearAllActions();
		float waiting_time = 1.0f;
		cam_screen_effect.FadeToBlack(null, false, waiting_time);
		SleepThenCallFunction(waiting_time, ()=>
		{
			recycle_furnitures_on_level_up();

			office_list[Globals.self.office_level].gameObject.SetActive(false);
			office_list[Globals.self.office_level].rooms_root.SetActive(false);
			office_list[Globals.self.office_level + 1].gameObject.SetActive(true);
			office_list[Globals.self.office_level + 1].rooms_root.SetActive(true);
			Globals.self.office_level++;

			Globals.office_scene.achieve_target_dialog("rent_a_room_target");
			// Reaching office level 1 adds the fans meeting target, once.
			if(!Globals.self.targets.Contains("fans_meeting_target") && Globals.self.office_level == 1)
			{
				Globals.self.targets.Add("fans_meeting_target");
				Globals.office_scene.UpdateTargetUI();
				BigCommonWnd.open_new_target_UI(MultiLanguageTable.GetText("fans_meeting_target"));
			}

			foreach(var girl in Globals.self.girl_datas)
			{
				if(girl.hired == true)
				{
					girl.girl_ref.up_to_new_office(girl.room_idx);
					girl.girl_ref.Init(false);
				}
			}
			
			CompanyName(Globals.self.company_name);

			cam_screen_effect.RecoverFromBlack(null, waiting_time);
			campivot.Restriction_min = office_list[Globals.self.office_level].camera_restriction;
			room_data_panel.controller_ref.room_list_ref = office_list[Globals.self.office_level].rooms;
			FunctionsCallOnceInAWhile();		//上一个level的functioncall有可能被中断了
			LoopFunctionsBegin();
			voice_ready = true;

            Globals.self.save_to_file();

            string event_name = "office_level_up";
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("previous_office_level", Globals.self.office_level - 1);
            dic.Add("game_date", Globals.self.date.ToString("yyyy-MM-dd"));
            CountlyMethods.RecordEvent(event_name, dic);

            if (Globals.steam_launch == true)
            {
                // office_level is 0-based here, so level 1 unlocks the level-two achievement.
                switch (Globals.self.office_level)
                {
                    case 1:
                        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.office_lv2);
                        break;
                    case 2:
                        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.office_lv3);
                        break;
                    case 3:
                        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.office_lv4);
                        break;
                }
            }

        }, true);
	}

	public void test_countly_record_event()
	{
		string event_name = "test_countly";
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("date", Globals.self.date.ToString("yyyy-MM-dd"));
        CountlyMethods.RecordEvent(event_name, dic);
	}

	/// <summary>
	/// Completes a target only if it is present: the target is removed, localized feedback is shown
	/// and the target display refreshes. Calling it again for the same target does nothing.
	/// </summary>
	public void achieve_target_dialog(string target_str)
	{
		if (Globals.self.targets.Contains(target_str))
		{
			Globals.self.targets.Remove(target_str);
			BigCommonWnd.open_target_feedback_UI(MultiLanguageTable.GetText(target_str));
			UpdateTargetUI();
		}
	}

	/// <summary>
	/// Picks the banner prefab by gift name and parents the copy under the sport car banner's
	/// parent with an identity local transform. It then fills in the girl, gift and count and
	/// queues the banner for FrameFunc to show.
	/// </summary>
	public void show_big_gift(GirlData girl_data, GiftData gift_data, int gift_count)
	{
		var banner = new GameObject();
		if(gift_data.name == "sport_car")
		{
			banner = GameObject.Instantiate(sport_car_banner.gameObject);
		}
		else if(gift_data.name == "yacht")
		{
			banner = GameObject.Instantiate(yacht_banner.gameObject);
		}
		else if(gift_data.name == "house")
		{
			banner = GameObject.Instantiate(house_banner.gameObject);
		}
		else if(gift_data.name == "airplane")
		{
			banner = GameObject.Instantiate(airplane_banner.gameObject);
		}
		else if(gift_data.name == "propose")
		{
			banner = GameObject.Instantiate(propose_banner.gameObject);
		}
		banner.transform.SetParent(sport_car_banner.transform.parent);
		banner.transform.localScale = Vector3.one;
		banner.transform.localRotation = Quaternion.identity;
		banner.transform.localPosition = Vector3.zero;
		
		banner.GetComponent<Banner>().girl_stage_name = girl_data.stage_name;
		banner.GetComponent<Banner>().gift_name = gift_data.name;
		banner.GetComponent<Banner>().gift_count = gift_count;

		int banner_queue_idx = UnityEngine.Random.Range(0, banner_queue_list.Count);
		wait_banner_queue.Enqueue(banner.GetComponent<Banner>());		//为了简单起见，先按顺序播放，每次只播一个，所有queue在同时播一个，再按顺序切换
	}

	/// <summary>
	/// Counted pause: each true adds one and each false removes one, floored at zero, and girl
	/// animators run only at zero. At zero the icon shows pause and is clickable. When the space
	/// pause is the only one held, it shows go-on and is clickable. With more pauses stacked on it,
	/// or with pauses that are not the player's, it is disabled. For example, a space pause plus a
	/// tutorial panel gives 2, so go-on shows but is disabled.
	/// </summary>
	public void PauseTime(bool pause)
	{
		if(pause == true)
		{
			logic_pause_counter ++;
		}
		else
		{
			if(logic_pause_counter > 0)
			{
				logic_pause_counter --;
			}
		}

		for(int i = 0; i < girls.Count; i++)
		{
			var girl = girls[i];
			if(girl.animator != null)
			{
				if(logic_pause_counter == 0)
				{
					girl.animator.enabled = true;
				}
				else
				{
					girl.animator.enabled = false;
				}
			}
		}

		if(logic_pause_counter > 0 && space_pausing == true)
		{
			pause_and_go_on_icon.image.sprite = Resources.Load<Sprite>("UI/go_on");
			pause_and_go_on_icon.interactable = true;
			if(logic_pause_counter > 1)
			{
				pause_and_go_on_icon.interactable = false;
			}
		}
		if(logic_pause_counter > 0 && space_pausing == false)
		{
			pause_and_go_on_icon.image.sprite = Resources.Load<Sprite>("UI/pause");
			pause_and_go_on_icon.interactable = false;
		}
		if(logic_pause_counter == 0)
		{
			pause_and_go_on_icon.image.sprite = Resources.Load<Sprite>("UI/pause");
			pause_and_go_on_icon.interactable = true;
		}

	}

	/// <summary>
	/// Indices into a girl's birthday array: month at 0, day at 1.
	/// </summary>
	private enum BirthdayDate
	{
		month,
		day,
	}

	/// <summary>
	/// The order matches time_speed_rates: 0 is 1x and 3 is 8x.
	/// </summary>
	enum TimeSpeedType
	{
		one_speed,
		doubel_speed,
		four_times_speed,
		eight_times_speed,
	}

	public void TimeSpeedUp()
	{
		TimeSpeedUp("");
	}
	/// <summary>
	/// Raises the multiplier one step, capped at 4x unless Globals.test_use_eight_time_speed allows
	/// 8x. At the cap it returns true and changes nothing. Otherwise the label, every girl animator
	/// and the delivery animator take the new multiplier, and the periodic loop picks it up when it
	/// next reschedules.
	/// </summary>
	public bool TimeSpeedUp(string key)
    {
        if (Globals.test_use_eight_time_speed) // use eight_times_speed 8
        {
            if (TimeSpeedType.eight_times_speed == time_speed_type)
            {
                time_speed_type = TimeSpeedType.eight_times_speed;		//加到头了
                return true;
            }
            ++time_speed_type;
        }
        else
        {
            if (TimeSpeedType.four_times_speed == time_speed_type)
            {
                time_speed_type = TimeSpeedType.four_times_speed;		//加到头了
                return true;
            }
            ++time_speed_type;
        }
        time_speed_text.text = "X" + time_speed_rates[(int)time_speed_type].ToString();
        foreach (var g in girls)		//动画加速
        {
            g.animator.speed = time_speed_rates[(int)time_speed_type];
        }
        sf_express_prefab.GetComponent<Animator>().speed = time_speed_rates[(int)time_speed_type];
        return false;
    }
	
	public void TimeSpeedDown()
	{
		TimeSpeedDown("");
	}
	/// <summary>
	/// Lowers the multiplier one step. At 1x it returns true and changes nothing.
	/// </summary>
	public bool TimeSpeedDown(string key)
    {
        if (TimeSpeedType.one_speed == time_speed_type)
        {
            //recover
            time_speed_type = TimeSpeedType.one_speed;
            return true;
        }
        --time_speed_type;
        time_speed_text.text = "X" + time_speed_rates[(int)time_speed_type].ToString();
        foreach (var g in girls)
        {
            g.animator.speed = time_speed_rates[(int)time_speed_type];
        }
        sf_express_prefab.GetComponent<Animator>().speed = time_speed_rates[(int)time_speed_type];
        return false;
    }

	/// <summary>
	/// Goes back to 1x without the step limits, updating the label and the animators.
	/// </summary>
	public void TimeSpeedRecoverToInit()
	{
		time_speed_type = TimeSpeedType.one_speed;
		time_speed_text.text = "X" + time_speed_rates[(int)time_speed_type].ToString();
        foreach (var g in girls)
        {
            g.animator.speed = time_speed_rates[(int)time_speed_type];
        }
        sf_express_prefab.GetComponent<Animator>().speed = time_speed_rates[(int)time_speed_type];
    }

	/// <summary>
	/// Adds EX only below the boss max level, shows the gain tip at the given position, flashes the
	/// bar green and redraws it.
	/// </summary>
	public void ChangeEX(int increase, Vector3 position, bool will_up = true)
	{
		if(Globals.self.boss_data.boss_level < Globals.self.boss_data.boss_max_level)
		{
			Globals.self.boss_data.EX_increase(increase);
			EX_increase_tip.gameObject.SetActive(true);
			EX_increase_tip.transform.position = position;
			EX_increase_tip.SetDelta(increase, will_up);
			EX_slider_slip.GetComponent<UIColorChanger>().ChangeImageColorThenRecover(Color.green);
			update_EX_slider();
		}
	}
	/// <summary>
	/// The bar width is the EXP ratio times the frame width, so 0.25 of a 400-wide frame gives 100;
	/// at max level it fills the frame and MAX is appended. The tooltip reads EXP_need at the
	/// current boss level, and the red point and button tooltip show any unspent ability points.
	/// </summary>
	public void update_EX_slider()
	{
		if(Globals.self.boss_data.boss_level < Globals.self.boss_data.boss_max_level)
		{
			EX_slider_slip.rectTransform.sizeDelta = new Vector2(Globals.self.boss_data.get_EXP_ratio() * EX_slider_frame.rectTransform.sizeDelta.x, EX_slider_slip.rectTransform.sizeDelta.y);
			Globals.languageTable.SetText(boss_level, "boss_level", Globals.self.boss_data.boss_level.ToString());
		}
		else
		{
			EX_slider_slip.rectTransform.sizeDelta = new Vector2(EX_slider_frame.rectTransform.sizeDelta.x, EX_slider_slip.rectTransform.sizeDelta.y);
			Globals.languageTable.SetText(boss_level, "boss_level", Globals.self.boss_data.boss_level.ToString());
			boss_level.text += "（MAX）";
		}
		EX_tooltip.left_str = "";
		EX_tooltip.left_str += MultiLanguageTable.GetText("EXP_in_tooltip", Globals.self.boss_data.EXP.ToString(), Globals.self.boss_data.EXP_need[Globals.self.boss_data.boss_level].ToString()) + "\n\n";
		EX_tooltip.left_str += MultiLanguageTable.GetText("click_here_to_enter_boss_wnd");
		if(Globals.self.boss_data.ability_point > 0)
		{
			red_point.SetActive(true);
			red_point.GetComponentInChildren<MultiLanguageUIText>().text = Globals.self.boss_data.ability_point.ToString();
			boss_ability_wnd_btn.GetComponent<TooltipController>().left_str = MultiLanguageTable.GetText("click_here_to_enter_boss_wnd");
			boss_ability_wnd_btn.GetComponent<TooltipController>().left_str += "\n" + MultiLanguageTable.GetText("boss_ability_point", Globals.self.boss_data.ability_point.ToString());
		}
		else
		{
			red_point.SetActive(false);
			boss_ability_wnd_btn.GetComponent<TooltipController>().left_str = MultiLanguageTable.GetText("click_here_to_enter_boss_wnd");
		}
	}

	/// <summary>
	/// For each hired girl, sums count times value over her positive gift stacks, zeroes all her
	/// stacks and lets her react to the amount for salary. The total is then credited as cash and
	/// EX and shown at the cash label. For example, 3 gifts worth 10 and 1 worth 50 give 80. It
	/// returns the total, which may be 0.
	/// </summary>
	public int collect_all_gifts()
	{
		int total = 0;
		foreach(var girl in Globals.self.GetHiredGirlList())
		{
			int girl_can_collect_total = 0;
			foreach(var gift_gain in girl.gift_gain_list)
			{
				if(gift_gain.count > 0)
				{
					girl_can_collect_total += gift_gain.count * gift_gain.data_ref.value;
				}
			}
			foreach(var gift_gain in girl.gift_gain_list)
			{
				gift_gain.count = 0;
			}
			girl.ask_salary_when_earn_money(girl_can_collect_total);
			total += girl_can_collect_total;
		}
		GameEndingData.total_company_income += total;
		ChangeCash(total, null);
		ChangeEX(BossExIncreaseDatas.get_collect_gifts_EX(total), EX_slider_frame.transform.position, false);
		cash_cost.gameObject.SetActive(true);
		cash_cost.transform.position = cash.transform.position;
		cash_cost.SetDelta(total, false);
		return total;
	}

	/// <summary>
	/// Clears the furniture in every room of the current office. For each room, a live table and
	/// background board are auto-placed in its room data using the next office's room at the same
	/// child index. This must run before office_level is raised, and the next office needs at least
	/// as many room children.
	/// </summary>
	public void recycle_furnitures_on_level_up()
	{
		//clear current furnitures
		List<Room> from_rooms = new List<Room>();
		for(int i = 0; i < office_list[Globals.self.office_level].rooms_root.transform.childCount; i++)
		{
			from_rooms.Add(office_list[Globals.self.office_level].rooms_root.transform.GetChild(i).GetComponent<Room>());
		}
		List<Room> to_rooms = new List<Room>();
		for(int i = 0; i < office_list[Globals.self.office_level].rooms_root.transform.childCount; i++)
		{
			to_rooms.Add(office_list[Globals.self.office_level + 1].rooms_root.transform.GetChild(i).GetComponent<Room>());
		}
		foreach(var item in from_rooms)
		{
			item.room_data_ref.recycle_furnitures();
			foreach(var f in item.furniture_objs)
			{
				GameObject.Destroy(f.gameObject);
			}
			item.furniture_objs.Clear();
		}
		for(int i = 0; i < from_rooms.Count; i++)
		{
			from_rooms[i].room_data_ref.auto_place_live_table_bgboard(to_rooms[i].EditableBlocksInInspector);
		}
	}

	public void open_game_ending_wnd()
	{
		game_ending_wnd.Open();
	}

	public void test_boss_jail()
	{
		SmallCommonWnd.open_boss_jail_UI();
	}

	/// <summary>
	/// Days to the next 15th of an even month. Before the 15th, (month - 1) / 2 picks this or the
	/// next even month; from the 15th on, (month % 12) / 2 picks the following one, wrapping
	/// December to February of the next year. March 20 gives index 1, April 15; January 10 gives
	/// index 0, February 15. The added one counts today.
	/// </summary>
	public int get_days_to_ceremony()
	{
		List<int> hold_month_list = new List<int>{2, 4, 6, 8, 10, 12};
		int current_month_index = 0;
		int year = 0;
		if(Globals.self.date.Day < 15)
		{
			current_month_index = Globals.self.date.Month - 1;
			current_month_index /= 2;
			year = Globals.self.date.Year;
		}
		else
		{
			current_month_index = Globals.self.date.Month % 12;
			current_month_index /= 2;
			if(Globals.self.date.Month == 12)
			{
				year = Globals.self.date.Year + 1;
			}	
			else
			{
				year = Globals.self.date.Year;
			}
		}
		return (new System.DateTime(year, hold_month_list[current_month_index], 15) - Globals.self.date).Days + 1;
	}

    /// <summary>
    /// Builds the title and body for the numbered news entry, shows them in test_text and copies
    /// the text to the system clipboard.
    /// </summary>
    public void get_harmonized_erotic_news(int idx)
    {
        string text = "";
        text += "“不雅”新闻" + idx + " 标题：";
        text += MultiLanguageTable.GetText("erotic-news-title-" + idx, "主播A", "平台B");
        text += "\n";

        text += "“不雅”新闻" + idx + " 正文：";
        text += MultiLanguageTable.GetText("erotic-news-main-text-" + idx, "主播A", "平台B");
        text += "\n";

        test_text.text = text;
        GUIUtility.systemCopyBuffer = text;
    }

    /// <summary>
    /// Forces every random event prefab onto the first hired girl.
    /// </summary>
    public void test_random_events()
    {
		var girl = Globals.self.GetHiredGirl();
    	foreach(var item in Globals.self.random_event_prefab_list)
    	{
    		girl.purpose_random_event_happen(item);
    	}
    }

    /// <summary>
    /// 测试特殊粉丝来信
    /// </summary>
    public void test_special_fans_letter_news()
	{
		// Opens one special news dialog per letter prefab for the first hired girl.
		var girl = Globals.self.GetHiredGirl();
		foreach(var fans_letter in Globals.self.fans_special_letter_prefab_list)
		{
			FansLetter instance = new FansLetter(fans_letter);
			SmallCommonWnd.open_special_fans_news_UI(new SpecialFansNewsData(girl, instance));
		}
	}

	/// <summary>
	/// Fires only the random events whose name equals the fixed string below, on the first hired
	/// girl.
	/// </summary>
	public void test_platform_over()
	{
		var girl = Globals.self.GetHiredGirl();
		foreach(var item in Globals.self.random_event_prefab_list)
    	{
    		if(item.name == "平台倒闭")
    		{
    			girl.purpose_random_event_happen(item);
    		}
    	}
	}

	/// <summary>
	/// Tooltip listing all targets numbered from 1, or no_target when the list is empty. The
	/// trailing newline is cut before splitting into lines, so two targets give a heading line plus
	/// two numbered lines. The right column is always empty.
	/// </summary>
	public class TargetsTooltipData : TooltipData
	{
		public override void create_data_text()
		{
			string text = "";
			text += MultiLanguageTable.GetText("all_targets") + "：\n";
			if(Globals.self.targets.Count > 0)
			{
				for(int i = 0; i < Globals.self.targets.Count; i++)
				{
					text += (i + 1).ToString() + "、" + MultiLanguageTable.GetText(Globals.self.targets[i]) + "\n";
				}
			}
			else
			{
				text += MultiLanguageTable.GetText("no_target") + "\n";
			}
			text = text.Substring(0, text.Length - 1);
			left_texts = Regex.Split(text, "\n", RegexOptions.IgnoreCase);
			right_texts = new string[0];
		}

		public override void update_data()
		{
			base.update_data();
		}
	}
}
