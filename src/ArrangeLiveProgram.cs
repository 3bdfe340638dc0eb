using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The arrange window of GirlInfo: one ChooseList each for program, voice and clothes, filled with
/// what she has learned. Deciding makes the chosen three her current arrangement and puts her on
/// the wait-for-report list. The window pauses time while open.
/// </summary>
public class ArrangeLiveProgram : Window
{
    public Button decide_program_btn;
    public Button train_btn;
    public ChooseList live_programs_list;
    public ChooseList voice_list;
    public ChooseList clothes_list;

    // Describes the option picked last.
    public GameObject right_panel;
    public MultiLanguageUIText option_name;
    public MultiLanguageUIText option_desc;

    // Marks read by GirlReportedUI: trend_mark_prefab[(int)Trend - 1] (3 marks) and
    // match_result_mark_prefab[(int)Match + 1] (4 marks).
    public Image[] trend_mark_prefab;
    public Image[] match_result_mark_prefab;

    [HideInInspector]
    public bool want_to_change_arrange_when_waiting_report;
    // The "platform needs" tooltip of this window.
    public TooltipData pop_texts_data = new PlatformNeedTooltipData();

    public override void Open()
    {
        bool was_open = IsOpen();
        base.Open();
        if (!was_open)
        {
            Globals.office_scene.PauseTime(true);
        }
        update_all_option_list();
        close_right_panel();
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.arrange_program_player_move)
        {
            Globals.self.assist_idx++;
            Globals.office_scene.NextAssist();
        }
    }

    public override void Close()
    {
        base.Close();
        want_to_change_arrange_when_waiting_report = false;
        Globals.office_scene.PauseTime(false);
    }

    /// <summary>
    /// Rebuilds the three lists for girl_ref with her current arrangement chosen.
    /// </summary>
    public void update_all_option_list()
    {
        GirlData data = girl_ref.girl_data;
        fill_list(live_programs_list, data.live_programs, data.live_programs.current);
        fill_list(voice_list, data.voices, data.voices.current);
        fill_list(clothes_list, data.clothes, data.clothes.current);
    }

    /// <summary>
    /// Rebuilds the lists after training (new levels or options) and keeps what was chosen.
    /// </summary>
    public void update_UI_when_open()
    {
        GirlData data = girl_ref.girl_data;
        fill_list(live_programs_list, data.live_programs, (live_programs_list.current_choose_option_data as LiveProgramData).program);
        fill_list(voice_list, data.voices, (voice_list.current_choose_option_data as VoiceData).style);
        fill_list(clothes_list, data.clothes, (clothes_list.current_choose_option_data as ClothStyleData).style);
    }

    public void close_right_panel()
    {
        right_panel.SetActive(false);
    }

    /// <summary>
    /// The decide button: the chosen program, voice and clothes become current, she restarts her
    /// stream with them and waits for the test report (three game hours).
    /// </summary>
    public void decide_program()
    {
        GirlData data = girl_ref.girl_data;
        bool streaming = !girl_ref.work_off && data.rest_time == null && girl_ref.talk_in_live_with == null;
        if (streaming)
        {
            girl_ref.StopLiveProgramAction();
        }
        data.live_programs.set_current((live_programs_list.current_choose_option_data as LiveProgramData).program);
        data.voices.set_current((voice_list.current_choose_option_data as VoiceData).style);
        data.clothes.set_current((clothes_list.current_choose_option_data as ClothStyleData).style);
        data.evaluate_arrange();
        data.wait_for_report_last_time = 10800f / Globals.game_reality_time_rate;
        Globals.self.add_girl_wait_for_report(data);
        if (streaming)
        {
            girl_ref.LiveProgramAction();
        }
        Close();

        GirlInfo girl_info = Globals.office_scene.girl_info;
        if (girl_info.IsOpen())
        {
            girl_info.UpdateUI();
            girl_info.update_report_ui();
        }
        Globals.self.save_to_file();

        if (!Globals.no_more_tip_in_arrange)
        {
            BigCommonWnd.open_girl_predict_arrange_result_UI(this);
        }
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.decide_arrange_player_move)
        {
            Globals.self.assist_idx++;
            Globals.office_scene.NextAssist();
        }
    }

    void fill_list<Style, Data>(ChooseList list, GirlData.GirlLiveOptionList<Style, Data> options, Style chosen)
    {
        list.UpdateList(girl_ref, options);
        // Runs after the row's own Choose listener.
        foreach (GirlLiveOptionUI option_ui in list.option_UIs)
        {
            option_ui.GetComponent<Button>().onClick.AddListener(() => { option_choosed(list); });
        }
        GirlLiveOptionData data = options.get_option_data_by_style(chosen) as GirlLiveOptionData;
        GirlLiveOptionUI row = list.option_UIs.Find(ui => ui.data_ref == data);
        if (row != null)
        {
            list.Choose(options, chosen, row);
        }
        else
        {
            list.current_choose_option_data = data;
        }
        show_current(list);
    }

    void option_choosed(ChooseList list)
    {
        show_current(list);
        GirlLiveOptionData data = list.current_choose_option_data;
        right_panel.SetActive(true);
        Globals.languageTable.SetText(option_name, data.name);
        Globals.languageTable.SetText(option_desc, data.name + "_desc");
        if (list == live_programs_list && Globals.self.assist_idx == PlayerInfo.AssistTutorial.choose_suitable_program_player_move)
        {
            Globals.self.assist_idx++;
            Globals.office_scene.NextAssist();
        }
    }

    void show_current(ChooseList list)
    {
        GirlLiveOptionData data = list.current_choose_option_data;
        list.current_choose_option_icon.sprite = data.icon;
        Globals.languageTable.SetText(list.current_choose_option_name, data.name);
    }

    /// <summary>
    /// Which programs the signed platform's audience groups want.
    /// </summary>
    public class PlatformNeedTooltipData : TooltipData
    {
        public override void create_data_text()
        {
            string text = "";
            PlatformData platform = Globals.self.platform_signed;
            if (platform == null)
            {
                text = MultiLanguageTable.GetText("no_platform_yet");
            }
            else
            {
                foreach (Persona persona in platform.personas)
                {
                    text += MultiLanguageTable.GetText(persona.type.ToString()) + "：";
                    foreach (string program_name in persona.get_persona_need_program_names())
                    {
                        text += MultiLanguageTable.GetText(program_name) + " ";
                    }
                    text += "\n";
                }
                text = text.TrimEnd('\n');
            }
            left_texts = Regex.Split(text, "\n");
            right_texts = new string[0];
        }
    }
}
