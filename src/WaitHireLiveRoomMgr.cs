/*
 * Shows a locked waiting window while a new live room manager is hired. init_UI starts a
 * SleepThenCallFunction timer and keeps its SleepFor so FixedFrameFunc can draw the countdown.
 * When the timer fires, hired() takes the manager's name from room_mgr_item, shows it, and reopens
 * the window's close, Esc and confirm controls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WaitHireLiveRoomMgr: CommonWindowUI
{

    SleepFor wait_action;
    
    public BigCommonWnd big_common_wnd;
    public LiveRoomMgrWnd live_room_mgr_wnd;
    public LiveRoomMgrUIItem room_mgr_item;

    public MultiLanguageUIText main_words;
    public Image wait_time_icon;
    public MultiLanguageUIText wait_last_time;
    public MultiLanguageUIText live_room_mgr_call_himself;


    public Button confirm_btn;

    public override void init_UI()
    {
        base.init_UI();
        
        Globals.office_scene.PauseTime(false);
        big_common_wnd.need_change_BG_render_mode = false;
        big_common_wnd.portrait_static.sprite = Resources.Load<Sprite>("UI/Secretary");

        // The duration shrinks as Globals.game_reality_time_rate grows: a rate of 60 gives 7200 /
        // 60 = 120. If actions[0] is not a SleepFor, the as cast yields null and no countdown is
        // drawn.
        SleepFor wait_sleep_action = SleepThenCallFunction(7200f / Globals.game_reality_time_rate, ()=>{hired();}, false).actions[0] as SleepFor;

        wait_action = wait_sleep_action;

        confirm_btn.gameObject.SetActive(false);
        
        Globals.languageTable.SetText(big_common_wnd.title, "live_room_mgr_btn_label");
        big_common_wnd.allow_esc_close = false;
        big_common_wnd.close_btn.gameObject.SetActive(false);
        
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "ok");
        Globals.languageTable.SetText(main_words, "hiring_new_live_room_mgr");

        wait_time_icon.gameObject.SetActive(true);
        wait_last_time.gameObject.SetActive(true);

        wait_time_begin();
    }

    
    public override void FixedFrameFunc()
    {
        base.FixedFrameFunc();
        if (wait_action != null)
        {
            if (wait_action.get_time_last() > 0f)
            {
                // Fill runs from 1 down toward 0; with 30 left of 120 it is 0.25.
                wait_time_icon.fillAmount = wait_action.get_time_last() / wait_action._duration;
                wait_last_time.text = Globals.GetTimeLastStr(wait_action.get_time_last());
            }
            else
            {
                // Dropping the action stops further updates once time runs out; hired() hides
                // these widgets.
                wait_action = null;
            }
        }
    }

    void hired()
    {
                Globals.office_scene.PauseTime(true);
                // The experience popup is placed 60 units above this window's confirm button.
                Globals.office_scene.ChangeEX(BossExIncreaseDatas.hire_room_mgr, confirm_btn.transform.position + new Vector3(0f, 60f, 0f));

         string mgr_name = room_mgr_item._hired();

        main_words.text =  MultiLanguageTable.GetText("hired_new_live_room_mgr")
                                   +"\n\n"
                                   +MultiLanguageTable.GetText("live_room_mgr_call_himself", new string[]{mgr_name});


        wait_time_icon.gameObject.SetActive(false);
        wait_last_time.gameObject.SetActive(false);
        
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        confirm_btn.gameObject.SetActive(true);

        wait_time_over();
    }

    //这个窗口毕竟是为了设置一个等待的作用，跟refresh一样
}
