/*
 * Shows a locked waiting window while new platform offers are looked for. init_UI starts a timer
 * of 10800 divided by Globals.game_reality_time_rate and keeps its SleepFor for the countdown
 * drawn in FixedFrameFunc. When it fires, refresh() restores the controls, regenerates the
 * platform offers for Globals.self and redraws platform_ui_panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WaitRefreshPlatformUI : CommonWindowUI
{

    SleepFor wait_action;
    
    public BigCommonWnd big_common_wnd;
    public PlatformsUIPanel platform_ui_panel;

    public MultiLanguageUIText main_words;
    public Image refresh_time_icon;
    public MultiLanguageUIText refresh_last_time;
    public Button confirm_btn;

    public override void init_UI()
    {
        base.init_UI();
        Globals.office_scene.PauseTime(false);

        big_common_wnd.portrait_static.sprite = Resources.Load<Sprite>("UI/Secretary");

        SleepFor wait_sleep_action = SleepThenCallFunction(10800f / Globals.game_reality_time_rate, ()=>{refresh();}, false).actions[0] as SleepFor;

        wait_action = wait_sleep_action;

        confirm_btn.gameObject.SetActive(false);
        
        Globals.languageTable.SetText(big_common_wnd.title, "look_for_platform_title");
        big_common_wnd.allow_esc_close = false;
        big_common_wnd.close_btn.gameObject.SetActive(false);
        
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "ok");
        Globals.languageTable.SetText(main_words, "look_for_platform");

        refresh_time_icon.gameObject.SetActive(true);
        refresh_last_time.gameObject.SetActive(true);

        wait_time_begin();
    }

    
    public override void FixedFrameFunc()
    {
        base.FixedFrameFunc();
        if (wait_action != null)
        {
            if (wait_action.get_time_last() > 0f)
            {
                // Remaining time over total duration, so the fill empties as the wait runs; with
                // 60 left of 180 it shows one third.
                refresh_time_icon.fillAmount = wait_action.get_time_last() / wait_action._duration;
                refresh_last_time.text = Globals.GetTimeLastStr(wait_action.get_time_last());
            }
            else
            {
                wait_action = null;
            }
        }
    }

    void refresh()
    {
        Globals.office_scene.PauseTime(true);

        Globals.languageTable.SetText(main_words, "new_platforms");
        refresh_time_icon.gameObject.SetActive(false);
        refresh_last_time.gameObject.SetActive(false);

        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        confirm_btn.gameObject.SetActive(true);

        // Three offers are made when no platform is signed or platform_level exceeds the signed
        // platform's level, for example 3 against 2; at an equal or lower level, only two.
        if ((Globals.self.platform_signed == null) || (Globals.self.platform_level > Globals.self.platform_signed.platform_level_data_ref.level))
        {
            Globals.self.update_three_platforms(Globals.self.platform_level);
        }
        else
        {
            Globals.self.update_two_platforms(Globals.self.platform_level);
        }

      // The panel is redrawn after the offers change so it shows the new ones.
      platform_ui_panel.UpdateUI();

      wait_time_over();
    }
}
