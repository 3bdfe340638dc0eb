/*
 * Runs the "change shoes" dialog for one girl: init_UI shows the chosen ShoesData, and confirm
 * either applies the none_shoes choice at once or pays train_cost and starts a timed wait. During
 * the wait, the girl data carries the remaining time and a wait_train_function callback pointing
 * back to wait_over, and the girl is registered through add_training_girl. FixedUpdate only
 * redraws the countdown from training_last_time; this class never decrements it. wait_over equips
 * the shoes, refreshes the train and girl-info views, restores the window's controls and saves.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class WaitForShoes : CommonWindowUI
{
    public Girl girl_ref;
    public ShoesData shoes_data;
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
        Globals.languageTable.SetText(title, "change_shoes");
        training_text.text = "";
        option_name.gameObject.SetActive(true);
        if (shoes_data.style == ShoesData.ShoesStyle.none_shoes)
        {
            Globals.languageTable.SetText(girl_words, "girl_change_shoes_words_none_shoes");
            Globals.languageTable.SetText(big_common_wnd.confirm_text, "believe_me");
        }
        else
        {
            Globals.languageTable.SetText(girl_words, "girl_change_shoes_words");
            Globals.languageTable.SetText(big_common_wnd.confirm_text, "you_deserve_it");
        }

        icon.sprite = shoes_data.icon;
        // Localization keys come from the enum name, so each ShoesStyle needs a matching
        // "<style>_desc" entry.
        Globals.languageTable.SetText(desc, shoes_data.style.ToString() + "_desc");
        Globals.languageTable.SetText(option_name, shoes_data.style.ToString());
        big_common_wnd.portrait_static.sprite = girl_ref.girl_data.portrait_static;
        last_time.gameObject.SetActive(false);
        time_icon.gameObject.SetActive(false);
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        // Clearing listeners first stops repeated init_UI calls from stacking handlers, and it
        // also drops the listener that wait_over installs.
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() => { confirm(); });
    }

    public void confirm()
    {
        // Time is resumed before the cash check, so it stays running even when the purchase is
        // refused.
        Globals.office_scene.PauseTime(false);
        desc.gameObject.SetActive(false);
        if (shoes_data.style == ShoesData.ShoesStyle.none_shoes)
        {
            // The none_shoes choice costs nothing and skips the countdown, finishing straight
            // away.
            wait_over(girl_ref.girl_data);
        }
        else
        {
            // The negative amount deducts the cost; every step below runs only when ChangeCash
            // reports success.
            if (Globals.office_scene.ChangeCash(-shoes_data.train_cost, big_common_wnd.confirm_btn))
            {
                Globals.languageTable.SetText(training_text, "wait_for_new_shoes");
                wait_time_begin();
                Globals.office_scene.PlayGirlVoice(girl_ref, girl_ref.grateful_voices);
                girl_ref.girl_data.training_last_time = girl_ref.girl_data.train_duration;
                // The completion handler lives on the girl data, so it is reached through her
                // training entry rather than through this window.
                girl_ref.girl_data.wait_train_function = () => { wait_over(girl_ref.girl_data); };
                Globals.self.add_training_girl(girl_ref.girl_data);
                last_time.gameObject.SetActive(true);
                time_icon.gameObject.SetActive(true);
                option_name.gameObject.SetActive(false);
                update_time_count_ui();
                // Confirm, close and Esc are all disabled so the window cannot be dismissed
                // mid-wait; wait_over turns them back on.
                big_common_wnd.confirm_btn.gameObject.SetActive(false);
                big_common_wnd.allow_esc_close = false;
                big_common_wnd.close_btn.gameObject.SetActive(false);
            }
        }
    }

    public void FixedUpdate()
    {
        if (girl_ref.girl_data.training_last_time > 0)
        {
            update_time_count_ui();
        }
    }

    public void update_time_count_ui()
    {
        last_time.text = Globals.GetTimeLastStr(girl_ref.girl_data.training_last_time);
    }

    void wait_over(GirlData girl_data)
    {
        Globals.office_scene.PauseTime(true);
        big_common_wnd.confirm_btn.gameObject.SetActive(true);
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        // From now on, confirm only runs the window's own Confirm, so a second click cannot buy
        // the shoes again.
        big_common_wnd.confirm_btn.onClick.AddListener(() => { big_common_wnd.Confirm(); });
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        // The style is equipped here, after the wait, not at purchase time.
        girl_data.shoes_datas.set_current(shoes_data.style);
        Globals.office_scene.train.UpdateUI();
        Globals.office_scene.girl_info.update_facility_icons();
        if (shoes_data.style == ShoesData.ShoesStyle.none_shoes)
        {
            Globals.languageTable.SetText(girl_words, "change_to_none_shoes");
            Globals.languageTable.SetText(training_text, "height_has_not_up_in_tooltip");
        }
        else
        {
            Globals.languageTable.SetText(girl_words, "new_shoes_arrived");
            // The second argument is the girl's height after the shoes take effect, shown with no
            // decimals.
            Globals.languageTable.SetText(training_text, "height_effect_by_shoes", shoes_data.height_add.ToString(), girl_data.attractive_ability_data.look_data.height.ToString("F0"));
        }
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "you_are_our_fortune");
        last_time.gameObject.SetActive(false);
        time_icon.gameObject.SetActive(false);
        option_name.gameObject.SetActive(true);
        desc.gameObject.SetActive(true);
        Globals.self.save_to_file();
        wait_time_over();
    }
}
