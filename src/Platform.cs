/*
 * Unity UI card for one platform: it shows sign cost, traffic, status and a pie chart of audience
 * types, and runs the signing flow. sign_btn_clicked either signs at once or, when a
 * still-available platform is already signed, opens a confirm window whose button calls
 * new_contract_confirm, which pays, awards experience, signs, saves and refreshes the card.
 * need_color_label writes type names with spaces in place of underscores, and pie_hovered turns
 * them back so the tooltip can parse the type.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using ChartAndGraph;

public class Platform : Actor
{
	public Button sign_btn;
	public MultiLanguageUIText sign_cost;
	public MultiLanguageUIText traffic;
	public PlatformData platform_data;
	public GameObject signed;
	public MultiLanguageUIText pupils_color_label;
	public MultiLanguageUIText juniors_color_label;
	public MultiLanguageUIText seniors_color_label;
	public MultiLanguageUIText colleges_color_label;
	public MultiLanguageUIText young_staff_color_label;
	public MultiLanguageUIText mid_ages_color_label;

	/// <summary>
	/// Awake fills this with one legend label per persona type; UpdateUI hides every label, then
	/// shows only those for this platform's personas.
	/// </summary>
	private Dictionary<PersonaType, MultiLanguageUIText> color_label_dictionary = new Dictionary<PersonaType, MultiLanguageUIText>();

	public CanvasPieChart pie_chart;

	public Window new_contract;
	public MultiLanguageUIText cancel_contract_text;
	public Button cancel_confirm_btn;

	public override void Awake()
	{
		base.Awake ();

		color_label_dictionary.Add (PersonaType.pupils, pupils_color_label);
		color_label_dictionary.Add (PersonaType.juniors, juniors_color_label);
		color_label_dictionary.Add (PersonaType.seniors, seniors_color_label);
		color_label_dictionary.Add (PersonaType.college_students, colleges_color_label);
		color_label_dictionary.Add (PersonaType.young_staff, young_staff_color_label);
		color_label_dictionary.Add (PersonaType.mid_ages, mid_ages_color_label);
	}

	public void sign_btn_clicked ()
	{
		// Confirmation is needed only when the current contract is with a platform still in the
		// available list; otherwise signing goes straight ahead.
		if (Globals.self.platform_signed != null && Globals.self.current_available_platforms.Contains (Globals.self.platform_signed)) {
			Globals.languageTable.SetText (cancel_contract_text, "cancel_contract_text", new string[]{ MultiLanguageTable.GetText (Globals.self.platform_signed.name, null) });

			// Listeners are cleared first so repeated clicks do not stack handlers that would sign
			// more than once on a single confirm.
			cancel_confirm_btn.onClick.RemoveAllListeners ();
			cancel_confirm_btn.onClick.AddListener (() => { new_contract_confirm (); });

			new_contract.Open ();
		} else {
			new_contract_confirm ();
		}
	}
	public void new_contract_confirm()
	{
		// ChangeCash receives the negative, business-talk-adjusted cost; nothing below runs unless
		// it returns true.
		if (Globals.office_scene.ChangeCash (-platform_data.get_sign_cost (), cancel_confirm_btn))
		{
			Globals.office_scene.ChangeEX (BossExIncreaseDatas.sign_platform, cancel_confirm_btn.transform.position + new Vector3 (0f, 60f, 0f));

			Globals.self.sign_new_platform (platform_data);
			Globals.self.save_to_file ();

			var guid = "cooperate_success";
			var intro = "";
			var color_word = "good";
			var first_intro = MultiLanguageTable.GetText ("cooperate_success_intro", new string[] {
				MultiLanguageTable.GetText (platform_data.name, null), platform_data.get_original_total_traffic ().ToString ("F0")
			});
			var first_sprite = Resources.Load<Sprite> ("UI/icon_platform_cooperate");
			var second_sprite = Resources.Load<Sprite> ("UI/Secretary");
			UnityEngine.Events.UnityAction first_btn = null;
			UnityEngine.Events.UnityAction second_btn = null;
			// During the matching tutorial step, the step is advanced here and both dialog buttons
			// move the tutorial on.
			if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_platforms_player_move) {
				Globals.self.assist_idx++;
				first_btn = () => {
					Globals.office_scene.NextAssist ();
				};
				second_btn = () => {
					Globals.office_scene.NextAssist ();
				};
			}
			BigCommonWnd.open_thank_boss_UI (guid, intro, color_word, first_intro, first_sprite, second_sprite, first_btn, second_btn);

			UpdateUI ();

			// The running sign count is increased before it is sent, with the platform level, as
			// an analytics event.
			GameEndingData.sign_new_platform_times += 1;
			CountlyMethods.RecordEvent ("sign_new_platform", new Dictionary<string, object> () 
			{
				{"times", GameEndingData.sign_new_platform_times},
				{"platform_level", this.platform_data.platform_level_data_ref.level}
			});
		}
	}
	public class PlatformToolTipData : TooltipData
	{
		public PlatformData platfom_data_ref;
		public string piechart_hovered_persona_name = "";

		/// <summary>
		/// Builds parallel left and right line arrays; the right column gets a blank line for every
		/// left line so the rows stay aligned.
		/// </summary>
		public override void create_data_text()
		{
			string left_word = "";
			string right_word = "";
			if (piechart_hovered_persona_name != "") {
				// The hovered name must parse as a PersonaType or Enum.Parse throws. If the type
				// is absent from this platform, the method returns early and keeps the previous
				// texts.
				var hovered_persona = platfom_data_ref.get_persona_by_type ((PersonaType)Enum.Parse (typeof(PersonaType), piechart_hovered_persona_name));

				if (hovered_persona == null) {
					return;
				}

				left_word += MultiLanguageTable.GetText ("persona_ratio", new string[] {MultiLanguageTable.GetText (hovered_persona.type.ToString (), null), ((hovered_persona.traffic_ratio*100f).ToString("F0"))}) + "\n\n";
				right_word += "\n\n";

				var program_list = new List<string> (hovered_persona.get_persona_need_program_names ());
				left_word = left_word + MultiLanguageTable.GetText ("the_program_attractivc_persona_contains", new string[]{ MultiLanguageTable.GetText (hovered_persona.type.ToString (), null) }) + "\n";
				right_word += "\n";

				foreach (var program_name in program_list) {
					left_word = left_word + MultiLanguageTable.GetText (program_name, null) + "\n";
					right_word += "\n";
				}
				// Trims the trailing newline so the split yields no empty last row.
				left_word = left_word.Substring (0, left_word.Length - 1);
				right_word = right_word.Substring (0, right_word.Length - 1);
			}
			left_texts = System.Text.RegularExpressions.Regex.Split (left_word, "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			right_texts = System.Text.RegularExpressions.Regex.Split (right_word, "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}

		public override void update_data()
		{
		}
	}
	public PlatformToolTipData pop_texts_data = new PlatformToolTipData ();
	public void UpdateUI ()
	{
		pop_texts_data.platfom_data_ref = platform_data;
		pie_chart.public_ClearChart ();
		// Every category is zeroed first, so a type this platform lacks shows no slice left over
		// from earlier data.
		for (int i = 0; i < pie_chart.DataSource.TotalCategories; ++i) {
			var category_name = pie_chart.DataSource.GetCategoryName (i);
			pie_chart.DataSource.SetValue (category_name, 0);
		}

		foreach (var key_value in color_label_dictionary) {
			key_value.Value.gameObject.SetActive (false);
		}

		foreach (var persona in platform_data.personas) {
			need_color_label (persona);
		}

		pie_chart.QuickInvalidate();
		pie_chart.EnsureTextController();
		pie_chart.GenerateChart();


		Globals.languageTable.SetText (sign_cost, "settle_in_cost", new string[]{ platform_data.get_sign_cost().ToString("F0") });
		// The signed state takes precedence over over_days. A value of 0 shows the second status
		// text and hides the button, while -1 falls through to the signable branch.
		if (Globals.self.platform_signed == this.platform_data) {
			signed.SetActive (true);
			Globals.languageTable.SetText (signed.GetComponent<MultiLanguageUIText> (), "Signed", null);
			sign_btn.gameObject.SetActive (false);
		} else if (platform_data.over_days == 0) {
			signed.SetActive (true);
			Globals.languageTable.SetText (signed.GetComponent<MultiLanguageUIText> (), "平台倒闭", null);
			sign_btn.gameObject.SetActive (false);
		} else {
			signed.SetActive (false);
			Globals.languageTable.SetText (signed.GetComponent<MultiLanguageUIText> (), "Signed", null);
			sign_btn.gameObject.SetActive (true);
		}

		var traffic_number = platform_data.get_original_total_traffic().ToString("F0");
		Globals.languageTable.SetText (this.traffic, "traffic", new string[]{ traffic_number });


	}

	public void need_color_label(Persona persona) 
	{
		// Awake maps six types; a persona of any other type throws KeyNotFoundException here.
		this.color_label_dictionary [persona.type].gameObject.SetActive (true);

		var cat_name = persona.type.ToString ();
		// Chart categories use spaces, e.g. young_staff becomes young staff.
		cat_name = cat_name.Replace ('_', ' ');
		pie_chart.DataSource.SetValue (cat_name, persona.traffic_ratio);
	}

	public void pie_hovered(ChartAndGraph.PieChart.PieEventArgs pie_event_args)
	{
		// Reverses the space substitution so create_data_text can parse the category back into a
		// PersonaType.
		pop_texts_data.piechart_hovered_persona_name = pie_event_args.Category.Replace(' ', '_');
	}

	public class ExIncreaseData
	{
		public static float new_contract;
	}
}
