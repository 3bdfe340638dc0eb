/*
 * A window shown after arranging a program. It shows the chosen girl's predicted result and the
 * program, voice and clothing currently selected in the arrange window. It reads choosen_girl and
 * the three lists' current choices, so these must be set before init_UI runs. Escape and the close
 * button are turned off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GirlPredictArrangeResultUI : CommonWindowUI
{
    public Girl girl_ref;
    public BigCommonWnd big_common_wnd;
    public ArrangeLiveProgram arrange_live_program_wnd;

    public MultiLanguageUIText girl_words;
    public MultiLanguageUIText title;
    public Image program_icon;
    public Image voice_icon;
    public Image clothes_icon;
    public MultiLanguageUIText program_name;
    public MultiLanguageUIText voice_name;
    public MultiLanguageUIText clothes_name;

    public override void init_UI()
    {
        girl_ref = Globals.office_scene.choosen_girl;
        Globals.languageTable.SetText(title, "program_arranged");
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "please_try");
        // get_result_predict supplies the language key for the girl's words.
        Globals.languageTable.SetText(girl_words, girl_ref.girl_data.arrange_result.get_result_predict());

        // The icons and names come from the arrange window's current selections, not from the
        // options stored on the girl.
        program_icon.sprite = arrange_live_program_wnd.live_programs_list.current_choose_option_data.icon;
        voice_icon.sprite = arrange_live_program_wnd.voice_list.current_choose_option_data.icon;
        clothes_icon.sprite = arrange_live_program_wnd.clothes_list.current_choose_option_data.icon;
        big_common_wnd.portrait_static.sprite = girl_ref.girl_data.portrait_static;

        // Each list's current choice must be of the matching type, because as yields null
        // otherwise and reading the field then throws.
        Globals.languageTable.SetText(program_name, (arrange_live_program_wnd.live_programs_list.current_choose_option_data as LiveProgramData).program.ToString());
        Globals.languageTable.SetText(voice_name, (arrange_live_program_wnd.voice_list.current_choose_option_data as VoiceData).style.ToString());
        Globals.languageTable.SetText(clothes_name, (arrange_live_program_wnd.clothes_list.current_choose_option_data as ClothStyleData).style.ToString());

        big_common_wnd.allow_esc_close = false;

        //不能关闭只能选择确定
        big_common_wnd.close_btn.gameObject.SetActive(false);
    }
}
