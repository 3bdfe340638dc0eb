/*
 * A modal window for a girl who is about to leave for another company. init_UI hides the small
 * window's frame image, assist, title and close button, pauses office time, fills in the texts and
 * saves the game. Confirm charges her salary and dismisses her, or hands off to the cannot-pay
 * window when the player is in debt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GirlLeaveUI : CommonWindowUI
{
    public Girl girl_ref;
    public SmallCommonWnd small_common_wnd;
    public Button confirm_btn;
    public MultiLanguageUIText main_words;
    public MultiLanguageUIText effect;
    public MultiLanguageUIText confirm_text;
    public MultiLanguageUIText title;

    public override void init_UI()
    {
        base.init_UI();

        var ui_script = small_common_wnd.panel_base.GetComponent<Image>();
        ui_script.enabled = false;
        small_common_wnd.assist.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);
        small_common_wnd.close_btn.gameObject.SetActive(false);
        // Time stays paused until Confirm closes the window; the close button is hidden above and
        // escape closing is disabled below.
        Globals.office_scene.PauseTime(true);

        Globals.languageTable.SetText(title, "girl_job_hopping", null);
        Globals.languageTable.SetText(confirm_text, "i_will_pay_your_salary");
        Globals.languageTable.SetText(main_words, "girl_job_hopping_desc", girl_ref.girl_data.stage_name, Globals.self.company_name, girl_ref.girl_data.company_name_girl_will_jump_to);
        Globals.languageTable.SetText(effect, "girl_leave", girl_ref.girl_data.stage_name, girl_ref.girl_data.salary.ToString());

        //OnEvent输入输出绑定
        confirm_btn.onClick.RemoveAllListeners();
        confirm_btn.onClick.AddListener(() => { Confirm(); });

        small_common_wnd.allow_esc_close = false;

        // The game is saved as soon as the window is set up, before any choice is made.
        Globals.self.save_to_file();
    }

    public void Confirm()
    {
        // ChangeCash is given the negated salary. On success the job-hop count rises, time resumes
        // and the girl is fired. On failure without debt, nothing happens, so the window stays
        // open and time stays paused.
        if(Globals.office_scene.ChangeCash( -(girl_ref.girl_data.salary), confirm_btn))
        {
            GameEndingData.girl_jump_over_times++;
            Globals.office_scene.PauseTime(false);
            small_common_wnd.Close();
            girl_ref.fire_girl();
        }
        else
        {
            //如果欠债，那么欠债窗口开启
            if (Globals.self.debt_cash > 0)
            {
                Globals.office_scene.PauseTime(false);
                small_common_wnd.Close();
                SmallCommonWnd.open_cannot_pay_UI();
            }            
        }        
    }
}
