/*
 * Runs the purchase window for a new background board. init_UI fills the texts and wires confirm
 * to the confirm button. confirm charges the price. If the charge succeeds, it sets the girl's
 * remaining time and stores a callback that calls wait_over, then locks the window while
 * FixedUpdate refreshes the countdown. wait_over makes the board current in the room, spawns a
 * delivery object, sets the facility level, advances the tutorial if it is at the matching step,
 * and saves. The window and the timing code share state through
 * girl_ref.girl_data.training_last_time and wait_train_function.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WaitForChangeBGBoard : CommonWindowUI
{
    public Girl girl_ref;
    public BackgroundBoard background_board;
    public BigCommonWnd big_common_wnd;
    public MultiLanguageUIText girl_words;
    public MultiLanguageUIText title;
    public MultiLanguageUIText option_name;
    public MultiLanguageUIText training_text;
    public MultiLanguageUIText desc;
    public Image icon;
    public MultiLanguageUIText last_time;
    public Image time_icon;

    public override void init_UI()
    {
        base.init_UI();

        Globals.languageTable.SetText(title, "change_background_board");

        Globals.languageTable.SetText(girl_words, "");
        training_text.text = "";

        option_name.gameObject.SetActive(true);

		Globals.languageTable.SetText(big_common_wnd.confirm_text, "you_deserve_invest");

        icon.sprite = background_board.icon;

        Globals.languageTable.SetText(desc, background_board.style.ToString() + "_desc");

        Globals.languageTable.SetText(option_name, background_board.style.ToString());

        big_common_wnd.portrait_static.sprite = girl_ref.girl_data.portrait_static;

        last_time.gameObject.SetActive(false);
        time_icon.gameObject.SetActive(false);

        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);

        // Clearing the listeners first means reopening the window never calls confirm more than
        // once per click.
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() =>
        {
            confirm();
        });
    }

    public void confirm()
    {
        // Time is unpaused here and paused again in wait_over.
        Globals.office_scene.PauseTime(false);

        desc.gameObject.SetActive(false);

        // The price is passed negated, and the call reports whether the cash change succeeded. If
        // it fails, the window just closes and nothing else changes.
        if (Globals.office_scene.ChangeCash(-background_board.price, big_common_wnd.confirm_btn, true))
        {
            wait_time_begin();

            Globals.languageTable.SetText(training_text, "wait_for_new_bg_board");

            Globals.office_scene.PlayGirlVoice(girl_ref, girl_ref.grateful_voices);

            // The remaining time starts at train_duration. The stored delegate captures this
            // window, so wait_over later runs on this window's fields.
            girl_ref.girl_data.training_last_time = girl_ref.girl_data.train_duration;
            girl_ref.girl_data.wait_train_function = delegate ()
            {
                wait_over(girl_ref.girl_data);
            };

            Globals.self.add_training_girl(girl_ref.girl_data);

            last_time.gameObject.SetActive(true);
            time_icon.gameObject.SetActive(true);

            option_name.gameObject.SetActive(false);

            update_time_count_ui();

            big_common_wnd.confirm_btn.gameObject.SetActive(false);

            // Closing by Esc or by button is blocked while the board is on its way, and re-enabled
            // in wait_over.
            big_common_wnd.allow_esc_close = false;
            big_common_wnd.close_btn.gameObject.SetActive(false);
        }
        else
        {
            big_common_wnd.Close();
        }
    }

    /// <summary>
    /// Refreshes the countdown label only while time remains.
    /// </summary>
    public void FixedUpdate()
    {
        if(girl_ref.girl_data.training_last_time > 0)
        {
            update_time_count_ui();
        }
    }

    public void update_time_count_ui()
    {
        last_time.text = Globals.GetTimeLastStr(girl_ref.girl_data.training_last_time, true);
    }

    void wait_over(GirlData girl_data)
    {
        Globals.office_scene.PauseTime(true);

        big_common_wnd.confirm_btn.gameObject.SetActive(true);
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() =>
        {
            big_common_wnd.Confirm();
        });

        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);

        GameObject sf_express = Instantiate(Globals.office_scene.sf_express_prefab);
        // The room's board data must be updated before the delivery object is sent to the girl.
        girl_data.room_data_ref.bg_board_datas.set_current(background_board.style);
        sf_express.GetComponent<SfExpress>().go_to_girl(girl_data.girl_ref, girl_data.self_facilities.get_option_data_by_style(FacilityData.Facility.background_board));

        girl_ref.girl_data.self_facilities.get_option_data_by_style(FacilityData.Facility.background_board).level = 1;

        // Only at this tutorial step does the index advance. Both closing and confirming then move
        // on to the next assist.
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.buy_facility_player_move)
        {
            Globals.self.assist_idx++;

            big_common_wnd.close_function = delegate ()
            {
                Globals.office_scene.NextAssist();
            };

            big_common_wnd.confirm_function = delegate ()
            {
                Globals.office_scene.NextAssist();
            };
        }

        Globals.office_scene.train.UpdateUI();
        Globals.office_scene.girl_info.update_facility_icons();

        Globals.languageTable.SetText(training_text, "new_bg_board_arrived");

        Globals.languageTable.SetText(big_common_wnd.confirm_text, "you_are_our_fortune");

        last_time.gameObject.SetActive(false);
        time_icon.gameObject.SetActive(false);

        option_name.gameObject.SetActive(true);

        desc.gameObject.SetActive(true);

        // Saves after the room, the facility level and the tutorial index have changed, so all of
        // them are persisted together.
        Globals.self.save_to_file();

        wait_time_over();
    }
}
