/*
 * Builds and refreshes a tabbed window listing facilities, live programs, voices, clothes, snacks
 * with fitness, and shoes for the girl chosen in the office scene. Awake clones rows from
 * option_prefab under each layout. The first Open gathers those rows into lists, and every Open
 * calls UpdateUI, which hides each row and then refills it from current data and rewires its
 * button. Buttons change no data here; they hand off to BigCommonWnd or SmallCommonWnd windows.
 * Open pauses office time unless the arrange-live-program window is open, and Close undoes that
 * pause.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Train : Window {
	public WaitForTrainingUI wait_for_training_wnd;
	public ArrangeLiveProgram arrange_live_program_wnd;
	public GirlInfo girl_info_wnd;
	/// <summary>
	/// Tab containers: each SwitchTo method activates one of them and deactivates the rest, and
	/// UpdateConsumeText reads which one is active.
	/// </summary>
	public GameObject facilities_root;
	public GameObject programs_root;
	public GameObject voices_root;
	public GameObject clothes_root;
	public GameObject snack_root;

	/// <summary>
	/// Parents that Awake fills with cloned rows; Open later reads the rows back from them.
	/// </summary>
	public GameObject facilities_layout;
	public GameObject programs_layout;
	public GameObject voices_layout;
	public GameObject clothes_layout;
	public GameObject snack_layout;
	/// <summary>
	/// Rows under fitness_layout are shown in the snack tab: Open appends them to snacks_options
	/// after the snack rows.
	/// </summary>
	public GameObject fitness_layout;
	public GameObject shoes_layout;
	public Button facilities_tab_btn;
	public Button programs_tab_btn;
	public Button voices_tab_btn;
	public Button clothes_tab_btn;
	public Button snack_tab_btn;
	public MultiLanguageUIText options_consume;

	/// <summary>
	/// Filled only on the first Open, from the children of the matching layout, in hierarchy order,
	/// which is the order Awake created them in.
	/// </summary>
	[HideInInspector] public List<GirlLiveOptionDataTrain> facilities_options;

	[HideInInspector] public List<GirlLiveOptionDataTrain> programs_options;
	[HideInInspector] public List<GirlLiveOptionDataTrain> voices_options;
	[HideInInspector] public List<GirlLiveOptionDataTrain> clothes_options;
	[HideInInspector] public List<GirlLiveOptionDataTrain> snacks_options;
	[HideInInspector] public GirlLiveOptionDataTrain shoes_option;

	/// <summary>
	/// Template cloned for every row in every tab.
	/// </summary>
	public GirlLiveOptionDataTrain option_prefab;

	/// <summary>
	/// Guards the one-time gathering of rows in Open for this instance.
	/// </summary>
	private bool initialized = false;
	private bool is_opened_from_girl_info;
	/// <summary>
	/// Rows must exist before the first Open, which only collects them; girl_ref is taken from the
	/// office scene here so the init methods can read the girl's option lists.
	/// </summary>
	public override void Awake ()
	{
		base.Awake ();
		girl_ref = Globals.office_scene.choosen_girl;

		initUI<FacilityData.Facility, FacilityData>(girl_ref.girl_data.room_data_ref.facilities, facilities_layout, "btn_buy");
		initUI<LiveProgramData.LiveProgram, LiveProgramData>(girl_ref.girl_data.live_programs, programs_layout, "btn_learn");
		initUI<VoiceData.VoiceStyle, VoiceData>(girl_ref.girl_data.voices, voices_layout, "btn_learn");
		initUI<ClothStyleData.ClothStyleType, ClothStyleData>(girl_ref.girl_data.clothes, clothes_layout, "btn_buy");
		// Builds one row per entry in the global snack list, followed by three fitness rows in
		// their own layout.
		initSnackUI (Globals.self.snack_list, "btn_buy");
		initShoesUI(girl_ref.girl_data.shoes_datas, "exchange");
	}

	/// <summary>
	/// Static, so it is shared by every Train instance and is cleared by the first Open of any of
	/// them.
	/// </summary>
	private static bool first_open = true;
	public override void Open ()
	{
		base.Open();

		// Read again on each Open so UpdateUI shows the girl chosen now, not the one chosen at
		// Awake.
		girl_ref = Globals.office_scene.choosen_girl;
		if (!initialized) {
			initialized = true;
			// Passing true includes inactive rows; the update methods hide rows, so without it
			// hidden rows would be missed.
			facilities_options = new List<GirlLiveOptionDataTrain>(facilities_layout.GetComponentsInChildren<GirlLiveOptionDataTrain>(true));
			programs_options = new List<GirlLiveOptionDataTrain>(programs_layout.GetComponentsInChildren<GirlLiveOptionDataTrain>(true));
			voices_options = new List<GirlLiveOptionDataTrain>(voices_layout.GetComponentsInChildren<GirlLiveOptionDataTrain>(true));
			clothes_options = new List<GirlLiveOptionDataTrain>(clothes_layout.GetComponentsInChildren<GirlLiveOptionDataTrain>(true));
			snacks_options = new List<GirlLiveOptionDataTrain>(snack_layout.GetComponentsInChildren<GirlLiveOptionDataTrain>(true));
			shoes_option = shoes_layout.GetComponentInChildren<GirlLiveOptionDataTrain>(true);

			// Appending after the snack rows gives fitness row i the index snack count + i, which
			// updateSnackOptions relies on.
			foreach (var fitness in fitness_layout.GetComponentsInChildren<GirlLiveOptionDataTrain>(true)) {
				snacks_options.Add(fitness);
			}
			// Programs is the default tab on the first Open only; later Opens keep whichever tab
			// was last shown.
			SwitchToPrograms();
		}
		UpdateUI();  
		// Time is left as is when the arrange window is open, matching Close, which then refreshes
		// that window instead of unpausing.
		if (!Globals.office_scene.arrange_live_program_wnd.IsOpen()) {
			Globals.office_scene.PauseTime(true);
		}
		// Only on the first Open of the run, the window is deactivated and reactivated 0.1 seconds
		// later, so its objects go through disable and enable once more.
		if (first_open) {
			first_open = false;

			gameObject.SetActive(false);
			Globals.office_scene.SleepThenCallFunction(0.1f, delegate {
				gameObject.SetActive(true);
			}, true);
		}
	}

	/// <summary>
	/// Creates one row per value of the Style enum, in enum order, so the number of rows equals the
	/// enum size. Rows whose data is found in the girl's facilities or clothes list hide their
	/// level label; the others show the bare level number. UpdateUI later overwrites these texts.
	/// </summary>
	public void initUI<Style, Data>(GirlData.GirlLiveOptionList<Style, Data> option_list, GameObject father, 
									string btn_str)
	{
		foreach (Style c in System.Enum.GetValues(typeof(Style))) {
			var data = option_list.get_option_data_by_style(c) as GirlLiveOptionData;
			GameObject temp_option_go = Instantiate(option_prefab.gameObject) as GameObject;

			// SetParent keeps the world transform, so local scale, rotation and position are reset
			// to sit the clone at the layout's own scale and origin.
			temp_option_go.transform.SetParent(father.transform);
			temp_option_go.transform.localScale = Vector3.one;
			temp_option_go.transform.localRotation = Quaternion.identity;
			temp_option_go.transform.localPosition = Vector3.zero;

			GirlLiveOptionDataTrain option_train_ui = temp_option_go.GetComponent<GirlLiveOptionDataTrain>();
			Globals.languageTable.SetText(option_train_ui.name_text, c.ToString());
			if (girl_ref.girl_data.room_data_ref.facilities.is_data_contained(data as FacilityData) || 
				girl_ref.girl_data.clothes.is_data_contained(data as ClothStyleData)) {
				option_train_ui.level.gameObject.SetActive(false);
			} else {
				Globals.languageTable.SetText(option_train_ui.level, data.level.ToString());
			}
			temp_option_go.SetActive(true);
		}
	}

	/// <summary>
	/// Builds a single row showing the current shoes style with an empty level label.
	/// </summary>
	public void initShoesUI(GirlData.GirlLiveOptionList<ShoesData.ShoesStyle, ShoesData> shoes_datas,
									string btn_str)
	{
		GameObject temp_option_go = Instantiate(option_prefab.gameObject) as GameObject;
		temp_option_go.transform.SetParent(shoes_layout.transform);
		temp_option_go.transform.localScale = Vector3.one;
		temp_option_go.transform.localRotation = Quaternion.identity;
		temp_option_go.transform.localPosition = Vector3.zero;

		GirlLiveOptionDataTrain option_train_ui = temp_option_go.GetComponent<GirlLiveOptionDataTrain>();	
		Globals.languageTable.SetText(option_train_ui.name_text, 
										girl_ref.girl_data.shoes_datas.get_current_option_data().style.ToString());
		option_train_ui.level.text = "";
		temp_option_go.SetActive(true);
	}

	/// <summary>
	/// Fitness rows are named fitness_0 to fitness_2, the same keys updateSnackOptions uses for
	/// them.
	/// </summary>
	public void initSnackUI(List<Snack> snack_list, string btn_str)
	{
		foreach (var c in snack_list) {
			GameObject temp_option_go = Instantiate(option_prefab.gameObject) as GameObject;

			temp_option_go.transform.SetParent(snack_layout.transform);
			temp_option_go.transform.localScale = Vector3.one;
			temp_option_go.transform.localRotation = Quaternion.identity;
			temp_option_go.transform.localPosition = Vector3.zero;

			GirlLiveOptionDataTrain option_train_ui = temp_option_go.GetComponent<GirlLiveOptionDataTrain>();
			Globals.languageTable.SetText(option_train_ui.name_text, c.name);
			temp_option_go.SetActive(true);
		}

		for (int i = 0; i < 3; i++) {
			GameObject temp_option_go = Instantiate(option_prefab.gameObject) as GameObject;

			temp_option_go.transform.SetParent(fitness_layout.transform);
			temp_option_go.transform.localScale = Vector3.one;
			temp_option_go.transform.localRotation = Quaternion.identity;
			temp_option_go.transform.localPosition = Vector3.zero;
			 
			GirlLiveOptionDataTrain option_train_ui = temp_option_go.GetComponent<GirlLiveOptionDataTrain>();
			Globals.languageTable.SetText(option_train_ui.name_text, "fitness_" + i);
			temp_option_go.SetActive(true);
		}
	}

	/// <summary>
	/// Each update method first hides its rows, so a row with no matching data stays hidden.
	/// </summary>
	public void UpdateUI()
	{
		updateFacilityOptions(facilities_options);
		updateTrainOptions<LiveProgramData.LiveProgram, LiveProgramData>(girl_ref.girl_data.live_programs, programs_options);
		updateTrainOptions<VoiceData.VoiceStyle, VoiceData>(girl_ref.girl_data.voices, voices_options);
		updateBuyOptions<ClothStyleData.ClothStyleType, ClothStyleData>(girl_ref.girl_data.clothes, clothes_options);
		updateSnackOptions(Globals.self.snack_list, snacks_options);
		updataShoesOption (shoes_option);

		UpdateConsumeText();
	}

	/// <summary>
	/// Checks the tabs in this order; when the snack tab is active none match and the label keeps
	/// its previous text.
	/// </summary>
	public void UpdateConsumeText()
	{
		if (facilities_root.activeSelf) {
			Globals.languageTable.SetText(options_consume, "buy_facility");
		} else if (programs_root.activeSelf) {
			Globals.languageTable.SetText(options_consume, "train_program");
		} else if (voices_root.activeSelf) {
			Globals.languageTable.SetText(options_consume, "train_voice");
		} else if (clothes_root.activeSelf) {
			Globals.languageTable.SetText(options_consume, "buy_clothes");
		}
	}

	/// <summary>
	/// The current tab's button is made non-interactable and the other four are enabled. Only
	/// facilities_root is used without a null check, so it must be assigned. The other SwitchTo
	/// methods follow the same pattern.
	/// </summary>
	public void SwitchToFacilities()
	{
		facilities_tab_btn.interactable = false;
		programs_tab_btn.interactable = true;
		voices_tab_btn.interactable = true;
		clothes_tab_btn.interactable = true;
		snack_tab_btn.interactable = true;

		facilities_root.SetActive(true);
		if (programs_root != null) {
			programs_root.SetActive(false);
		}
		if (voices_root != null) {
			voices_root.SetActive(false);
		}
		if (clothes_root != null) {
			clothes_root.SetActive(false);
		}
		if (snack_root != null) {
			snack_root.SetActive(false);
		}
		UpdateConsumeText();

		// The clip is loaded from Resources on every switch.
		audioSource.PlayOneShot(Resources.Load("Audio/switch_tab") as AudioClip);
	}

	public void SwitchToPrograms()
	{
		facilities_tab_btn.interactable = true;
		programs_tab_btn.interactable = false;
		voices_tab_btn.interactable = true;
		clothes_tab_btn.interactable = true;
		snack_tab_btn.interactable = true;

		facilities_root.SetActive(false);
		if (programs_root != null) {
			programs_root.SetActive(true);
		}
		if (voices_root != null) {
			voices_root.SetActive(false);
		}
		if (clothes_root != null) {
			clothes_root.SetActive(false);
		}
		if (snack_root != null) {
			snack_root.SetActive(false);
		}
		UpdateConsumeText();
		audioSource.PlayOneShot(Resources.Load("Audio/switch_tab") as AudioClip);
	}

	public void SwitchToVoices()
	{
		facilities_tab_btn.interactable = true;
		programs_tab_btn.interactable = true;
		voices_tab_btn.interactable = false;
		clothes_tab_btn.interactable = true;
		snack_tab_btn.interactable = true;

		facilities_root.SetActive(false);
		if (programs_root != null) {
			programs_root.SetActive(false);
		}
		if (voices_root != null) {
			voices_root.SetActive(true);
		}
		if (clothes_root != null) {
			clothes_root.SetActive(false);
		}
		if (snack_root != null) {
			snack_root.SetActive(false);
		}
		UpdateConsumeText();
		audioSource.PlayOneShot(Resources.Load("Audio/switch_tab") as AudioClip);
	}

	public void SwitchToClothes()
	{
		facilities_tab_btn.interactable = true;
		programs_tab_btn.interactable = true;
		voices_tab_btn.interactable = true;
		clothes_tab_btn.interactable = false;
		snack_tab_btn.interactable = true;

		facilities_root.SetActive(false);
		if (programs_root != null) {
			programs_root.SetActive(false);
		}
		if (voices_root != null) {
			voices_root.SetActive(false);
		}
		if (clothes_root != null) {
			clothes_root.SetActive(true);
		}
		if (snack_root != null) {
			snack_root.SetActive(false);
		}
		UpdateConsumeText();
		audioSource.PlayOneShot(Resources.Load("Audio/switch_tab") as AudioClip);
	}

	public void SwitchToSnack()
	{
		facilities_tab_btn.interactable = true;
		programs_tab_btn.interactable = true;
		voices_tab_btn.interactable = true;
		clothes_tab_btn.interactable = true;
		snack_tab_btn.interactable = false;

		facilities_root.SetActive (false);
		if (programs_root != null) {
			programs_root.SetActive (false);
		}
		if (voices_root != null) {
			voices_root.SetActive (false);
		}
		if (clothes_root != null) {
			clothes_root.SetActive (false);
		}
		if (snack_root != null) {
			snack_root.SetActive (true);
		}
		UpdateConsumeText ();
		audioSource.PlayOneShot(Resources.Load("Audio/switch_tab") as AudioClip);
	}

	/// <summary>
	/// Fills facility rows from the room's facility list, hiding some facility types, choosing
	/// icon, name and level text by level, and wiring the button to train or disabling it once the
	/// facility is at its highest level.
	/// </summary>
	void updateFacilityOptions(List<GirlLiveOptionDataTrain> option_dev_uis)
	{
		GirlData.GirlLiveOptionList<FacilityData.Facility, FacilityData> option_list = 
			girl_ref.room.room_data_ref.facilities; 

		for (int i = 0; i < option_dev_uis.Count; ++i) {
			option_dev_uis[i].gameObject.SetActive(false);
		}

		// Data index i and row index option_ui_idx advance together, and a skipped facility still
		// uses up its row, left hidden. Example: if entry 2 is the desk, row 2 stays hidden and
		// row 3 shows entry 3.
		for (int i = 0, option_ui_idx = 0; i < option_list.get_count() && option_ui_idx < option_dev_uis.Count; ++option_ui_idx) {
			FacilityData facility_data = option_list.get_option_data_by_idx(i);

			// These types never get a visible row.
			if (facility_data.type == FacilityData.Facility.desk || 
				facility_data.type == FacilityData.Facility.background_board ||
				facility_data.type == FacilityData.Facility.all_others ||
				facility_data.type == FacilityData.Facility.coffee_machine) {
				option_dev_uis[option_ui_idx].gameObject.SetActive(false);
				++i;
				continue;
			}
			// Falsies are listed only when Globals.steam_launch is set.
			if (!Globals.steam_launch && facility_data.type == FacilityData.Facility.falsies) {
				option_dev_uis[option_ui_idx].gameObject.SetActive(false);
				++i;
				continue;
			}

			option_dev_uis[option_ui_idx].gameObject.SetActive(true);

			option_dev_uis[option_ui_idx].data_ref = facility_data;
			// Level 0 shows the not-yet-owned icon; owned facilities show their regular icon.
			if (facility_data.level == 0) {
				option_dev_uis[option_ui_idx].icon.sprite = facility_data.level_0_icon;
			} else if (facility_data.type == FacilityData.Facility.background_board) {
				option_dev_uis[option_ui_idx].icon.sprite = 
					girl_ref.girl_data.room_data_ref.bg_board_datas.get_current_option_data().icon;
			} else {
				option_dev_uis[option_ui_idx].icon.sprite = facility_data.icon;
			}
			if (facility_data.type == FacilityData.Facility.background_board) {
				Globals.languageTable.SetText(option_dev_uis[option_ui_idx].name_text, 
						girl_ref.girl_data.room_data_ref.bg_board_datas.get_current_option_data().style.ToString());
				Globals.languageTable.SetText(option_dev_uis[option_ui_idx].desc, 
						girl_ref.girl_data.room_data_ref.bg_board_datas.get_current_option_data().style.ToString() + "_desc");
				option_dev_uis[option_ui_idx].level.gameObject.SetActive(false);
				if (facility_data.level == 0) {
					Globals.languageTable.SetText(option_dev_uis[option_ui_idx].btn_text, "btn_buy");
				} else {
					Globals.languageTable.SetText(option_dev_uis[option_ui_idx].btn_text, "exchange");
				} 
				option_dev_uis[option_ui_idx].btn_dev.gameObject.SetActive(true);
				option_dev_uis[option_ui_idx].btn_dev.interactable = true;
				option_dev_uis[option_ui_idx].btn_dev.onClick.RemoveAllListeners();
				option_dev_uis[option_ui_idx].btn_dev.onClick.AddListener (()=> {
					exchange_background_board();
				});
			} else {
				// Multi-level facilities show next_name while at level 0, their own name once
				// owned, and a level label, which is blank at level 0. Single-level facilities
				// show only the name, with no level label.
				if (facility_data.highest_level > 1) {
					if (facility_data.level == 0) {
						Globals.languageTable.SetText(option_dev_uis[option_ui_idx].name_text, 
							facility_data.next_name);
						Globals.languageTable.SetText(option_dev_uis[option_ui_idx].desc, 
							facility_data.next_name + "_desc");
					} else {
						Globals.languageTable.SetText(option_dev_uis[option_ui_idx].name_text, 
							facility_data.name);
						Globals.languageTable.SetText(option_dev_uis[option_ui_idx].desc, 
							facility_data.name + "_desc");
					}
					if (facility_data.level > 0) {
						Globals.languageTable.SetText (option_dev_uis [option_ui_idx].level, 
							"level", facility_data.level.ToString ());
						option_dev_uis[option_ui_idx].level.gameObject.SetActive(true);
					} else {
						option_dev_uis [option_ui_idx].level.text = "";
						option_dev_uis[option_ui_idx].level.gameObject.SetActive(true);
					}
				} else {
					Globals.languageTable.SetText(option_dev_uis[option_ui_idx].name_text, 
						facility_data.name);
					Globals.languageTable.SetText(option_dev_uis[option_ui_idx].desc, 
						facility_data.name + "_desc");
					option_dev_uis[option_ui_idx].level.gameObject.SetActive(false);
				}

				// Below the top level the button offers purchase, unless the office level is below
				// office_level_need; in that case it shows need_high_level_office, is disabled,
				// and still gets a listener.
				if (facility_data.level < facility_data.highest_level) {
					if (facility_data.office_level_need > Globals.self.office_level) {
						Globals.languageTable.SetText(option_dev_uis[option_ui_idx].btn_text, 
							"need_high_level_office");
						option_dev_uis[option_ui_idx].btn_dev.interactable = false;
					} else {
						// Level 0 reads as a purchase, higher levels as an upgrade; F0 prints the
						// cost rounded to no decimals, so 1499.6 shows as 1500.
						string cost_path = "buy_cost";
						if (facility_data.level > 0) {
							cost_path = "upgrade_cost";
						}
						Globals.languageTable.SetText(option_dev_uis[option_ui_idx].btn_text, 
							cost_path, facility_data.get_train_or_learn_cost().ToString("F0"));
						option_dev_uis[option_ui_idx].btn_dev.interactable = true;
					}

					option_dev_uis[option_ui_idx].btn_dev.gameObject.SetActive(true);
					// Rows are reused on each refresh, so old listeners are removed first;
					// otherwise one click would fire every handler added before.
					option_dev_uis[option_ui_idx].btn_dev.onClick.RemoveAllListeners();
					// facility_data is declared inside the loop, so each button's lambda keeps its
					// own facility.
					option_dev_uis[option_ui_idx].btn_dev.onClick.AddListener (()=> {
						train(facility_data, facility_data.name);
					});
				} else {
					// At the highest level the button is disabled and left without listeners.
					Globals.languageTable.SetText(option_dev_uis[option_ui_idx].btn_text, "already_buy");
					option_dev_uis[option_ui_idx].btn_dev.interactable = false;
					option_dev_uis[option_ui_idx].btn_dev.onClick.RemoveAllListeners();
				}
			}	
			++i;
		}
	}

	/// <summary>
	/// The shoes row always shows the current style and an enabled exchange button that opens the
	/// shoes exchange window.
	/// </summary>
	void updataShoesOption (GirlLiveOptionDataTrain option)
	{
		ShoesData shoes_data = girl_ref.girl_data.shoes_datas.get_current_option_data();

		option.gameObject.SetActive(true);
		option.icon.sprite = shoes_data.icon;
		Globals.languageTable.SetText(option.name_text, shoes_data.style.ToString());
		option.level.text = "";

		Globals.languageTable.SetText(option.desc, shoes_data.style.ToString() + "_desc");
		Globals.languageTable.SetText(option.btn_text, "exchange");
		option.btn_dev.interactable = true;
		option.btn_dev.gameObject.SetActive(true);
		option.btn_dev.onClick.RemoveAllListeners();
		option.btn_dev.onClick.AddListener (()=> {
			exchange_shoes();
		});
	}

	/// <summary>
	/// Fills snack rows and then three fitness rows from the same list of rows; each button opens a
	/// wait window for that snack or fitness.
	/// </summary>
	void updateSnackOptions(List<Snack> snack_list, List<GirlLiveOptionDataTrain> option_dev_uis)
	{
		for (int i = 0; i < option_dev_uis.Count; ++i) {
			option_dev_uis[i].gameObject.SetActive(false);
		}

		int snack_i = 0;
		// Both counters move together, so snack_i indexes rows and snacks alike and stops at
		// whichever list is shorter.
		for (int i = 0; snack_i < snack_list.Count && i < option_dev_uis.Count; ++snack_i, ++i) {
			Snack temp_snack = snack_list[snack_i];

			option_dev_uis[snack_i].gameObject.SetActive(true);
			option_dev_uis[snack_i].icon.sprite = temp_snack.icon;
			Globals.languageTable.SetText(option_dev_uis[snack_i].name_text, temp_snack.name);
			option_dev_uis[snack_i].level.text = "";
			Globals.languageTable.SetText(option_dev_uis[snack_i].desc, temp_snack.name + "_desc");

			string cost_path = "buy_cost";
			Globals.languageTable.SetText(option_dev_uis[snack_i].btn_text, 
				cost_path, temp_snack.get_price().ToString("F0"));
			option_dev_uis[snack_i].btn_dev.interactable = true;

			option_dev_uis[snack_i].btn_dev.gameObject.SetActive(true);
			option_dev_uis[snack_i].btn_dev.onClick.RemoveAllListeners();
			// temp_snack is declared per iteration, so each button buys its own snack.
			option_dev_uis[snack_i].btn_dev.onClick.AddListener (()=> {
				buy_snack(temp_snack);
			});
		}

		// Fitness rows start right after the snack rows. Example: with 4 snacks, fitness 0 to 2
		// fill rows 4 to 6. This assumes the snack list has as many entries as it had when Awake
		// built the rows.
		for (int i = 0; i < 3; ++i) {
			// A new Fitness is made for each level on every refresh, and its price and icon are
			// read from it.
			Fitness temp_fitness = new Fitness (i);

			option_dev_uis [snack_i+i].gameObject.SetActive (true);
			option_dev_uis [snack_i+i].icon.sprite = temp_fitness.icon;
			Globals.languageTable.SetText (option_dev_uis [snack_i+i].name_text, "fitness_" + i);
			option_dev_uis [snack_i+i].level.text = "";
			Globals.languageTable.SetText (option_dev_uis [snack_i+i].desc, "fitness_" + i + "_desc");

			string cost_path = "fitness_cost";
			Globals.languageTable.SetText (option_dev_uis [snack_i+i].btn_text, 
				cost_path, temp_fitness.get_price ().ToString ("F0"));
			option_dev_uis [snack_i+i].btn_dev.interactable = true;

			option_dev_uis [snack_i+i].btn_dev.gameObject.SetActive (true);
			option_dev_uis [snack_i+i].btn_dev.onClick.RemoveAllListeners ();
			option_dev_uis [snack_i+i].btn_dev.onClick.AddListener (() => {
				do_fitness (temp_fitness);
			});
		}
	}

	/// <summary>
	/// Used for clothes: rows show the item's name and no level label, and the button reads as a
	/// purchase until level reaches highest_level, then shows already_buy and is disabled.
	/// </summary>
	void updateBuyOptions<Style, Data>(GirlData.GirlLiveOptionList<Style, Data> option_list, 
										List<GirlLiveOptionDataTrain> option_dev_uis)
	{
		for (int i = 0; i < option_dev_uis.Count; ++i) {
			option_dev_uis[i].gameObject.SetActive(false);
		}

		// Unlike the facility loop, no entries are skipped, so row k shows entry k.
		for (int i = 0, option_ui_idx = 0; i < option_list.get_count() && option_ui_idx < option_dev_uis.Count; ++i, ++option_ui_idx) {
			var temp = option_list.get_option_data_by_idx(i);
			GirlLiveOptionData data = temp as GirlLiveOptionData;
			string style_str = option_list.get_option_style_by_idx(i).ToString();

			option_dev_uis[option_ui_idx].gameObject.SetActive(true);

			option_dev_uis[option_ui_idx].data_ref = data;
			if (data.level == 0) {
				option_dev_uis[option_ui_idx].icon.sprite = data.level_0_icon;
			} else {
				option_dev_uis[option_ui_idx].icon.sprite = data.icon;
			}
			Globals.languageTable.SetText(option_dev_uis[option_ui_idx].name_text, data.name);
			Globals.languageTable.SetText(option_dev_uis[option_ui_idx].desc, data.name + "_desc");
			option_dev_uis[option_ui_idx].level.gameObject.SetActive(false);

			if (data.level < data.highest_level) {
				string cost_path = "buy_cost";
				Globals.languageTable.SetText(option_dev_uis[option_ui_idx].btn_text, 
					cost_path, data.get_train_or_learn_cost().ToString("F0"));
				option_dev_uis[option_ui_idx].btn_dev.interactable = true;

				option_dev_uis[option_ui_idx].btn_dev.gameObject.SetActive(true);
				option_dev_uis[option_ui_idx].btn_dev.onClick.RemoveAllListeners();
				option_dev_uis[option_ui_idx].btn_dev.onClick.AddListener (()=> {
					train(data, style_str);
				});
			} else {
				Globals.languageTable.SetText(option_dev_uis[option_ui_idx].btn_text, "already_buy");
				option_dev_uis[option_ui_idx].btn_dev.interactable = false;
				option_dev_uis[option_ui_idx].btn_dev.onClick.RemoveAllListeners();
			}
		}
	}

	/// <summary>
	/// Used for programs and voices: the row name comes from the style, the level label shows level
	/// or no_train, and the button offers learning at level 0 or exercise above it, until
	/// highest_level is reached.
	/// </summary>
	void updateTrainOptions<Style, Data>(GirlData.GirlLiveOptionList<Style, Data> option_list, List<GirlLiveOptionDataTrain> option_dev_uis)
	{
		for (int i = 0; i < option_dev_uis.Count; ++i) {
			option_dev_uis[i].gameObject.SetActive(false);
		}

		for (int i = 0; i < option_list.get_count() && i < option_dev_uis.Count; ++i) {
			var temp = option_list.get_option_data_by_idx(i);
			GirlLiveOptionData data = temp as GirlLiveOptionData;
			string style_str = option_list.get_option_style_by_idx(i).ToString();

			option_dev_uis[i].gameObject.SetActive(true);

			option_dev_uis[i].data_ref = data;

			Globals.languageTable.SetText(option_dev_uis[i].name_text, style_str);
			Globals.languageTable.SetText(option_dev_uis[i].desc, data.name + "_desc");
			if (data.level > 0) {
				Globals.languageTable.SetText(option_dev_uis[i].level, 
					"level", data.level.ToString());
				option_dev_uis[i].icon.sprite = data.icon;
			} else {
				Globals.languageTable.SetText(option_dev_uis[i].level, "no_train");
				option_dev_uis[i].icon.sprite = data.level_0_icon;
			}

			if (data.level < data.highest_level) {
				if (data.level == 0) {
					Globals.languageTable.SetText(option_dev_uis[i].btn_text, 
						"learn_cost", data.get_train_or_learn_cost().ToString());
				} else {
					Globals.languageTable.SetText(option_dev_uis[i].btn_text, 
						"exercise_cost", data.get_train_or_learn_cost().ToString());
				}
				option_dev_uis[i].btn_dev.gameObject.SetActive(true);
				option_dev_uis[i].btn_dev.interactable = true;
				option_dev_uis[i].btn_dev.onClick.RemoveAllListeners();
				option_dev_uis[i].btn_dev.onClick.AddListener (delegate() {
																	train(data, style_str);
				});
			} else {
				Globals.languageTable.SetText(option_dev_uis[i].btn_text, "already_train");
				option_dev_uis[i].btn_dev.onClick.RemoveAllListeners();
				option_dev_uis[i].btn_dev.interactable = false;
			}
		}
	}

	/// <summary>
	/// Mirrors Open: if the arrange window is open it is refreshed and time stays paused; otherwise
	/// time resumes.
	/// </summary>
	public override void Close ()
	{ 
		if (arrange_live_program_wnd.IsOpen()) {
			arrange_live_program_wnd.update_UI_when_open();
		} else {
			Globals.office_scene.PauseTime(false); 
		}
		base.Close();
	}

	/// <summary>
	/// Opens the training wait window for the girl and the given data; style_str is passed along
	/// but WaitForTrain hands only the data on.
	/// </summary>
	public void train(GirlLiveOptionData data, string style_str)
	{
		WaitForTrain(data, style_str);
	}

	public void WaitForTrain(GirlLiveOptionData data, string style_str)
	{
		BigCommonWnd.open_wait_for_training_UI(girl_ref, data);
	}

	/// <summary>
	/// Opens the snack wait window; the purchase itself happens there.
	/// </summary>
	public void buy_snack(Snack snack)
	{
		BigCommonWnd.open_wait_for_snack_UI(snack, girl_ref);
	}

	public void do_fitness(Fitness fitness)
	{
		// The decreases are negated to reduce waist and weight. && stops early, so weight is tried
		// only after the waist change succeeds, and the fitness window opens only if both calls
		// return true.
		if (girl_ref.girl_data.attractive_ability_data.look_data.try_change_waist(-fitness.get_waist_decrease(girl_ref.girl_data), fitness.icon) && 
			girl_ref.girl_data.attractive_ability_data.look_data.try_change_weight(-fitness.get_weight_decrease(girl_ref.girl_data), fitness.icon)) {
			BigCommonWnd.open_wait_for_fitness_UI(fitness, girl_ref);				
		}
	}

	/// <summary>
	/// Both exchange buttons open small windows for the current girl; the choice is made there.
	/// </summary>
	public void exchange_background_board()
	{
		SmallCommonWnd.open_exchange_background_board_UI(girl_ref);
	}

	public void exchange_shoes()
	{
		SmallCommonWnd.open_exchange_shoes_UI (girl_ref);
	}
}
