/*
 * Shows a locked waiting window while resumes are refreshed. init_UI hides both confirm buttons
 * and close, then starts a timer whose SleepFor drives the countdown in FixedFrameFunc. When it
 * fires, refresh() regenerates resumes through Globals.self.RefreshResume, redraws the recruit
 * window and shows only this window's own confirm button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WaitRefreshResumesUI : CommonWindowUI
{

    SleepFor wait_action;
    
    public BigCommonWnd big_common_wnd;

    public MultiLanguageUIText recruit_words;
    public Image refresh_time_icon;
    public MultiLanguageUIText refresh_last_time;
    public Button confirm_btn;

    public override void init_UI()
    {
        base.init_UI();
        Globals.office_scene.PauseTime(false);

        big_common_wnd.portrait_static.sprite = Resources.Load<Sprite>("UI/Secretary");

        big_common_wnd.confirm_btn.gameObject.SetActive(false);
        confirm_btn.gameObject.SetActive(false);
        
        Globals.languageTable.SetText(big_common_wnd.title, "Recruit");
        big_common_wnd.allow_esc_close = false;
        big_common_wnd.close_btn.gameObject.SetActive(false);
        
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "good");
        Globals.languageTable.SetText(recruit_words, "refreshing_resumes");

        refresh_time_icon.gameObject.SetActive(true);
        refresh_last_time.gameObject.SetActive(true);

        // Started after the window is set up; 10800 divided by the rate, so a rate of 90 gives
        // 120.
        wait_action = SleepThenCallFunction(10800f / Globals.game_reality_time_rate, ()=>{refresh();}, false).actions[0] as SleepFor;

        wait_time_begin();
    }

    
    public override void FixedFrameFunc()
    {
        base.FixedFrameFunc();
        if (wait_action != null)
        {
            if (wait_action.get_time_last() > 0f)
            {
                refresh_time_icon.fillAmount = wait_action.get_time_last() / wait_action._duration;
                refresh_last_time.text = Globals.GetTimeLastStr(wait_action.get_time_last());
            }
            else
            {
                // Clearing the action ends the updates; refresh() hides the countdown widgets.
                wait_action = null;
            }
        }
    }

    void refresh()
    {
        Globals.office_scene.PauseTime(true);
        Globals.languageTable.SetText(recruit_words, "new_resumes");
        refresh_time_icon.gameObject.SetActive(false);
        refresh_last_time.gameObject.SetActive(false);

        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        confirm_btn.gameObject.SetActive(true);

        // Resume data is refreshed before recruit.updateUI so the recruit window draws the new
        // list.
        Globals.self.RefreshResume();
        Globals.office_scene.recruit.updateUI();

        wait_time_over();
    }
}
