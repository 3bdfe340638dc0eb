/*
 * A report window shown when a girl's arranged-live data comes in. init_UI pauses time and fills
 * in the overall report and the result mark for each option. It then removes her from the waiting
 * list, wires the buttons and callbacks, marks her current program as tried and saves the game.
 * Closing through either the close or the confirm callback grants boss experience and resumes
 * time. During the wait-for-report tutorial step, closing also advances the tutorial.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GirlReportedUI : CommonWindowUI
{
    public Girl girl_ref;
    public BigCommonWnd big_common_wnd;
    public MultiLanguageUIText girl_words;
    public Button confirm_btn;
    public MultiLanguageUIText confirm_text;
    public MultiLanguageUIText title;

    public GameObject overall_report_panel;
    public MultiLanguageUIText overall_report;

    public Image program_icon;
    public Image program_result_icon;
    public MultiLanguageUIText program_name;

    public Image voice_icon;
    public Image voice_result_icon;
    public MultiLanguageUIText voice_name;

    public Image clothes_icon;
    public Image clothes_result_icon;
    public MultiLanguageUIText clothes_name;

    public override void init_UI()
    {
        Globals.office_scene.PauseTime(true);

        overall_report_panel.SetActive(true);
        big_common_wnd.confirm_btn.gameObject.SetActive(false);

        Globals.languageTable.SetText(title, "arrange_data_reported_title");
        Globals.languageTable.SetText(girl_words, "my_data_reported", girl_ref.girl_data.stage_name);
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "go-check");

        overall_report.text = MultiLanguageTable.GetText(girl_ref.girl_data.arrange_result.get_result_report_str());

        program_icon.sprite = girl_ref.girl_data.live_programs.get_current_option_data().icon;
        // Trend values start at 1 for refuse, so subtracting 1 maps refuse, accept and talented to
        // marks 0, 1 and 2.
        program_result_icon.sprite = Globals.office_scene.arrange_live_program_wnd.trend_mark_prefab[(int)girl_ref.girl_data.arrange_result.trend - 1].sprite;
        program_result_icon.color = Globals.office_scene.arrange_live_program_wnd.trend_mark_prefab[(int)girl_ref.girl_data.arrange_result.trend - 1].color;
        Globals.languageTable.SetText(program_name, girl_ref.girl_data.live_programs.get_current_option_data().program.ToString());

        voice_icon.sprite = girl_ref.girl_data.voices.get_current_option_data().icon;
        // Match results are shifted up by 1 to index the mark array, so -1 uses mark 0, 0 uses
        // mark 1 and 1 uses mark 2. Any value must stay inside the array after the shift.
        voice_result_icon.sprite = Globals.office_scene.arrange_live_program_wnd.match_result_mark_prefab[(int)girl_ref.girl_data.arrange_result.voice_x_program + 1].sprite;
        voice_result_icon.color = Globals.office_scene.arrange_live_program_wnd.match_result_mark_prefab[(int)girl_ref.girl_data.arrange_result.voice_x_program + 1].color;
        Globals.languageTable.SetText(voice_name, girl_ref.girl_data.voices.get_current_option_data().style.ToString());

        clothes_icon.sprite = girl_ref.girl_data.clothes.get_current_option_data().icon;
        clothes_result_icon.sprite = Globals.office_scene.arrange_live_program_wnd.match_result_mark_prefab[(int)girl_ref.girl_data.arrange_result.clothes_x_program + 1].sprite;
        clothes_result_icon.color = Globals.office_scene.arrange_live_program_wnd.match_result_mark_prefab[(int)girl_ref.girl_data.arrange_result.clothes_x_program + 1].color;
        Globals.languageTable.SetText(clothes_name, girl_ref.girl_data.clothes.get_current_option_data().style.ToString());

        // She leaves the waiting list before the info window, if it is open, refreshes its report
        // display.
        Globals.self.wait_for_report_girls.Remove(girl_ref.girl_data);

        if(Globals.office_scene.girl_info.IsOpen())
        {
            Globals.office_scene.girl_info.update_report_ui();
        }

        big_common_wnd.portrait_static.sprite = girl_ref.girl_data.portrait_static;

        // Clearing first keeps a reopened window from stacking go_check handlers.
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() => { go_check(); });
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        // Both callbacks run close_function, so the reward and the unpause happen on either path.
        big_common_wnd.close_function = () => close_function();
        big_common_wnd.confirm_function = () => close_function();

        //这个女孩报告出来了，以后选7天不会报告
        girl_ref.girl_data.live_programs.get_current_option_data().is_tried = true;

        // Saving last records the waiting-list removal and the tried flag.
        Globals.self.save_to_file();
    }

    public void close_function()
    {
        // The experience gain is shown at the confirm button's position.
        Globals.office_scene.ChangeEX(BossExIncreaseDatas.girl_report, big_common_wnd.confirm_btn.transform.position);

        Globals.office_scene.PauseTime(false);

        // Only at the wait_for_report tutorial step does closing step assist_idx forward and show
        // the next assist.
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.wait_for_report)
        {
            Globals.self.assist_idx++;

            Globals.office_scene.NextAssist();

            // The toggle runs after a 0.01 s delay, after NextAssist has already been called.
            Globals.office_scene.SleepThenCallFunction(0.01f, () =>
            {
                //让紫色背景刷新一下遮罩层
                Globals.office_scene.purple_background.gameObject.SetActive(false);
                Globals.office_scene.purple_background.gameObject.SetActive(true);
            }, true);
        }
    }

    public void go_check()
    {
        // Other open windows are closed first; then choosen_girl is set before the info window
        // opens for her.
        Globals.office_scene.close_opened_wnds();

        Globals.office_scene.choosen_girl = girl_ref;
        Globals.office_scene.girl_info.Open();
    }
}
