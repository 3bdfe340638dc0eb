/*
 * Lets the player buy a chosen number of snacks for a girl, preview their effects, pay, wait
 * snack.need_time, and then apply the effects. Summation turns an amount into cached totals
 * (tiredness drop, satisfaction gain, weight and waist gain, price). RefreshDisplay shows those
 * totals, and confirm and eat_snack_over use the same totals. Each increase is checked with the
 * look data's try_change_waist and try_change_weight first, and is rejected when either check
 * fails. As in the other waiting windows, the countdown lives on the girl data, and eat_snack_over
 * is reached through its wait_train_function callback.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class WaitForSnack : CommonWindowUI
{
    public Girl girl_ref;
    public Snack snack;
    public BigCommonWnd big_common_wnd;
    public GameObject before_finish_panel;
    public MultiLanguageUIText title;
    public MultiLanguageUIText girl_words;
    public MultiLanguageUIText option_name;
    public MultiLanguageUIText text;
    public MultiLanguageUIText desc;
    public Image icon;
    public MultiLanguageUIText expection_desc;
    public MultiLanguageUIText last_time;
    public Image time_icon;
    public Text snack_amount;
    public MultiLanguageUIText cost_expection;
    public GameObject after_finish_panel;
    public MultiLanguageUIText after_desc;
    public Image after_icon;
    public GameObject amount_slidebar;

    /// <summary>
    /// Starts at 1. A value of 0 means even one snack failed the waist or weight check, and the
    /// buttons only lower it to 1.
    /// </summary>
    int SnackAmount = 1;
    /// <summary>
    /// These values only change through Summation. Everything else reads them, so they must be
    /// recomputed whenever SnackAmount changes.
    /// </summary>
    float tired_dec_total, satisfaction_inc_total, weight_add_total, waist_add_total, price_total;

    public override void init_UI()
    {
        base.init_UI();
        before_finish_panel.SetActive(true);
        after_finish_panel.SetActive(false);
        girl_words.gameObject.SetActive(true);
        Globals.languageTable.SetText(title, "buy_snack");
        Globals.languageTable.SetText(girl_words, "thank_for_snack");
        text.text = "";
        option_name.gameObject.SetActive(true);
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "not_need_thank");
        icon.sprite = snack.icon;
        after_icon.sprite = snack.icon;
        desc.text = "";
        Globals.languageTable.SetText(option_name, snack.name);
        big_common_wnd.portrait_static.sprite = girl_ref.girl_data.portrait_static;
        last_time.gameObject.SetActive(false);
        time_icon.gameObject.SetActive(false);
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() => { confirm(); });

        Summation(SnackAmount);

        // If a single snack would break either limit, the amount and all totals drop to zero, and
        // confirm then just closes the window without charging.
        if (!girl_ref.girl_data.attractive_ability_data.look_data.try_change_waist(waist_add_total) ||
            !girl_ref.girl_data.attractive_ability_data.look_data.try_change_weight(weight_add_total))
        {
            SnackAmount = 0;
            Summation(SnackAmount);
            Globals.languageTable.SetText(big_common_wnd.confirm_text, "so_ok");
        }

        RefreshDisplay();
    }

    public void confirm()
    {
        // With zero snacks nothing is bought or waited for; the window simply closes.
        if (SnackAmount == 0)
        {
            Globals.office_scene.PauseTime(false);
            girl_words.gameObject.SetActive(false);
            desc.gameObject.SetActive(false);
            cost_expection.gameObject.SetActive(false);
            big_common_wnd.Close();
        }
        else
        {
            if (Globals.office_scene.ChangeCash(-price_total, big_common_wnd.confirm_btn))
            {
                Globals.office_scene.PauseTime(false);
                girl_words.gameObject.SetActive(false);
                desc.gameObject.SetActive(false);
                cost_expection.gameObject.SetActive(false);
                // Experience scales linearly with the number of snacks bought.
                Globals.office_scene.ChangeEX(BossExIncreaseDatas.eat_snack * SnackAmount, big_common_wnd.confirm_btn.transform.position + new Vector3(0, 60f, 0), true);
                wait_time_begin();
                Globals.languageTable.SetText(text, "wait_for_snack");
                Globals.office_scene.PlayGirlVoice(girl_ref, girl_ref.grateful_voices);
                // The wait is the snack's need_time no matter how many snacks are bought.
                girl_ref.girl_data.training_last_time = snack.need_time;
                girl_ref.girl_data.wait_train_function = () => { eat_snack_over(girl_ref.girl_data); };
                Globals.self.add_training_girl(girl_ref.girl_data);
                last_time.gameObject.SetActive(true);
                time_icon.gameObject.SetActive(true);
                option_name.gameObject.SetActive(false);
                update_time_count_ui();
                big_common_wnd.confirm_btn.gameObject.SetActive(false);
                big_common_wnd.allow_esc_close = false;
                big_common_wnd.close_btn.gameObject.SetActive(false);
                // The amount controls are hidden so SnackAmount and the cached totals cannot
                // change between payment and eat_snack_over.
                amount_slidebar.SetActive(false);
                icon.gameObject.SetActive(false);
                expection_desc.gameObject.SetActive(false);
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

    void eat_snack_over(GirlData girl_data)
    {
        before_finish_panel.SetActive(false);
        after_finish_panel.SetActive(true);
        Globals.office_scene.PauseTime(true);
        big_common_wnd.confirm_btn.gameObject.SetActive(true);
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() => { big_common_wnd.Confirm(); });
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        girl_words.gameObject.SetActive(true);
        // Tiredness and satisfaction are clamped to 0..1, but weight and waist are added
        // unclamped; the earlier try_change checks are what keep them in range.
        girl_ref.girl_data.tired -= tired_dec_total;
        girl_ref.girl_data.tired = Mathf.Clamp01(girl_ref.girl_data.tired);
        // The satisfaction actually applied is scaled by the room's satisfaction effect.
        girl_ref.girl_data.satisfaction += satisfaction_inc_total * girl_ref.girl_data.room_data_ref.get_room_satisfaction_increase_effect();
        girl_ref.girl_data.satisfaction = Mathf.Clamp01(girl_ref.girl_data.satisfaction);
        girl_ref.girl_data.attractive_ability_data.look_data.weight += weight_add_total;
        girl_ref.girl_data.attractive_ability_data.look_data.waist += waist_add_total;
        Globals.languageTable.SetText(girl_words, "snack_over");
        // Energy is shown as (1 - tired) * 100, so a tired value of 0.3 displays as 70.
        Globals.languageTable.SetText(after_desc, "snack_desc_in_wait_wnd", (tired_dec_total * 100).ToString("F0"), ((1 - girl_data.tired) * 100).ToString("F0"), (satisfaction_inc_total * 100).ToString("F0"), (girl_data.satisfaction * 100).ToString("F0"), waist_add_total.ToString("F1"), girl_data.attractive_ability_data.look_data.waist.ToString("F0"), weight_add_total.ToString("F1"), girl_data.attractive_ability_data.look_data.weight.ToString("F0"));
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "not_need_thank");
        last_time.gameObject.SetActive(false);
        time_icon.gameObject.SetActive(false);
        option_name.gameObject.SetActive(true);
        desc.gameObject.SetActive(true);
        Globals.self.save_to_file();
        wait_time_over();
    }

    public void AmountIncrease()
    {
        // Totals are computed for one more snack and kept only if both checks pass. Otherwise they
        // are recomputed for the current amount, so the display never shows the rejected value.
        Summation(SnackAmount + 1);
        if (girl_ref.girl_data.attractive_ability_data.look_data.try_change_waist(waist_add_total)
            && girl_ref.girl_data.attractive_ability_data.look_data.try_change_weight(weight_add_total))
        {
            SnackAmount++;
        }
        else
        {
            // Hitting the limit also unlocks an achievement when Steam is running.
            if (Globals.steam_launch)
                Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.girl_fat_limit);
            Summation(SnackAmount);
        }
        RefreshDisplay();
    }

    public void AmountDecrease()
    {
        if (SnackAmount > 1)
        {
            SnackAmount--;
            Summation(SnackAmount);
            RefreshDisplay();
        }
        else
        {
            // The amount never drops below 1 here; trying to go lower only shows a tip message.
            Globals.tipDisplay.Msg("zero_snack");
        }
    }

    void Summation(int total_input)
    {
        tired_dec_total = snack.get_tired_decrease(girl_ref.girl_data) * total_input;
        satisfaction_inc_total = snack.get_satisfaction_increase(girl_ref.girl_data) * total_input;
        // Weight and waist grow faster than the amount: 2 snacks give 2^1.2 ≈ 2.30 times the
        // per-snack gain.
        weight_add_total = Mathf.Pow(total_input, 1.2f) * snack.weight_add;
        waist_add_total = Mathf.Pow(total_input, 1.2f) * snack.waist_add;
        price_total = snack.get_price() * total_input;
        // More than five snacks get 20% off, for example 6 at a price of 10 cost 60 * 0.8 = 48.
        if (total_input > 5)
            price_total = price_total * 0.8f;
    }

    void RefreshDisplay()
    {
        // Tiredness and satisfaction are shown as whole percentages, and waist and weight with one
        // decimal.
        Globals.languageTable.SetText(expection_desc, "snack_desc_in_expection_wnd", (tired_dec_total * 100).ToString("F0"), (satisfaction_inc_total * 100).ToString("F0"), waist_add_total.ToString("F1"), weight_add_total.ToString("F1"));
        snack_amount.text = SnackAmount.ToString();
        Globals.languageTable.SetText(cost_expection, "fitness_cost", price_total.ToString("F0"));
    }
}
