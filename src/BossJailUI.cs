/*
 * Runs the boss-in-jail sequence. init_UI collects gifts, pauses time, strips the host window's
 * frame and controls, takes the sentence length from the past jail count and the fine from the fan
 * count, raises the ending statistics and wires the confirm button to jail. jail charges the fine
 * and plays a five-second timed animation while date_change moves the calendar forward, then shows
 * the assistant's welcome. assist_welcome_confirm resumes time, counts the stay and closes the
 * window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BossJailUI : CommonWindowUI {

    public SmallCommonWnd small_common_wnd;
    public GameObject jail_UI;
    public MultiLanguageUIText desc;
    public MultiLanguageUIText effect_text;
    public Button jail_UI_confirm_btn;

    public GameObject boss_jail_bg;
    public Image slider_frame;
    public Image slider_slip;
    public MultiLanguageUIText jail_duration_text;

    public GameObject assist_welcome_boss;
    public MultiLanguageUIText assist_welcome_words;
    public Button assist_welcome_confirm_btn;

    int jail_duration;
    float jail_cost;


    public override void init_UI() {
        Globals.office_scene.collect_all_gifts();
        Globals.office_scene.PauseTime(true);

        jail_UI.SetActive(true);
        boss_jail_bg.SetActive(false);
        assist_welcome_boss.SetActive(false);

        // ESC closing is turned off and the close button hidden, so the player cannot leave
        // mid-sequence by those routes.
        small_common_wnd.allow_esc_close = false;
        small_common_wnd.panel_base.GetComponent<Image>().enabled = false;
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);
        small_common_wnd.assist.SetActive(false);

        jail_duration = get_jeil_duration_by_jeil_times();
        jail_cost = get_jail_cost();

        GameEndingData.boss_jail_times_count++;
        GameEndingData.boss_jail_days_count += jail_duration;

        boss_jail_bg.GetComponent<AlphaFadeUI>().FadeFromOneToZero(0);

        Globals.languageTable.SetText(desc, "boss_jail_desc", jail_duration.ToString());
        Globals.languageTable.SetText(effect_text, "boss_jail_effect", jail_duration.ToString(), jail_cost.ToString("F0"));


        jail_UI_confirm_btn.onClick.AddListener(delegate {
            jail();
        });

    }

    private void jail() {

        // When cash falls short the charge is capped at the cash on hand, so the balance reaches
        // zero rather than going negative.
        if (Globals.self.cash_amount >= jail_cost) {
            Globals.office_scene.ChangeCash(-jail_cost,jail_UI_confirm_btn,true);
        } else {
            Globals.office_scene.ChangeCash(-Globals.self.cash_amount, jail_UI_confirm_btn, true);
        }

        float fade_time = 1;

        float jail_total_time = 5;
        // The five seconds are split evenly over the days. A 3-day sentence shows day 1 at 0 s,
        // day 2 at about 1.67 s and day 3 at about 3.33 s, while the bar grows to the frame's full
        // width over the same 5 s.
        float jail_duration_del_time = jail_total_time / jail_duration;

        jail_UI.SetActive(false);
        boss_jail_bg.SetActive(true);
        Globals.office_scene.top_label.SetActive(false);
        boss_jail_bg.GetComponent<AlphaFadeUI>().FadeFromZeroToOne(fade_time);

        
        AddAction(new ImageSizeDeltaChangeTo(slider_slip, new Vector2(slider_frame.rectTransform.sizeDelta.x, slider_slip.rectTransform.sizeDelta.y), jail_total_time, true));

        for (int i = 0; i < jail_duration; i++) {
            // Copied on each pass so every delegate keeps its own day number.
            int funk_i = i;
            SleepThenCallFunction(jail_duration_del_time * funk_i, delegate {
                Globals.languageTable.SetText(jail_duration_text, "jailing", (funk_i+1).ToString());
            },true);
        }

        // The date advances after the 1 s fade-in, so the welcome text is chosen before the
        // assistant appears at 5 s; the background is hidden at 6 s.
        SleepThenCallFunction(fade_time, delegate {
            date_change();
        }, true);

        SleepThenCallFunction(jail_total_time, delegate {
            assist_welcome_boss.SetActive(true);
            boss_jail_bg.GetComponent<AlphaFadeUI>().FadeFromOneToZero(fade_time);
        },true);
        SleepThenCallFunction(fade_time + jail_total_time, delegate {
            boss_jail_bg.SetActive(false);
        }, true);

    }

    private void date_change() {
        // Month and days-to-ceremony are sampled before the jump. A larger days-to-ceremony value
        // afterwards is treated as the ceremony having passed during the stay.
        var month_befor = Globals.self.date.Month;
        var days_to_sue = Globals.office_scene.get_days_to_ceremony();

        Globals.self.date = Globals.self.date.AddDays(jail_duration);
        // A sentence crosses at most one month end, so any change of month (December to January
        // too) is a new month.
        if (Globals.self.date.Month != month_befor && Globals.office_scene.get_days_to_ceremony() > days_to_sue) {
            Globals.languageTable.SetText(assist_welcome_words, "we_miss_ceremony_and_girl_wait_for_money");
        } else if (Globals.self.date.Month != month_befor) {
            Globals.languageTable.SetText(assist_welcome_words, "girls_wait_for_money");
        } else if (Globals.office_scene.get_days_to_ceremony() > days_to_sue) {
            Globals.languageTable.SetText(assist_welcome_words, "we_miss_ceremony");
        } else {
            Globals.languageTable.SetText(assist_welcome_words, "company_need_you");
        }
    }

    private int get_jeil_duration_by_jeil_times() {
        // jail_times is raised only on confirm, so this reads the count before the current stay: 0
        // or 1 gives 1 day, then 3, 5, 7, 9 and 12, and 7 or more gives 15.
        int jail_times = Globals.self.boss_data.jail_times;
        if (jail_times <= 1) {
            return 1;
        }
        if (jail_times <= 2) {
            return 3;
        }
        if (jail_times <= 3) {
            return 5;
        }
        if (jail_times <= 4) {
            return 7;
        }
        if (jail_times <= 5) {
            return 9;
        }
        if (jail_times <= 6) {
            return 12;
        }
        return 15;
    }

    public void assist_welcome_confirm() {
        Globals.office_scene.PauseTime(false);
        Globals.office_scene.top_label.SetActive(true);
        Globals.self.boss_data.jail_times++;
        small_common_wnd.Close();
    }

    private float get_jail_cost() {
        // The fan count is multiplied by a random factor from 0.9 to 1.1 and rounded down to a
        // whole hundred: 12345 fans at factor 1.0 gives 12300.
        float cost = Globals.self.GetFansCount() * UnityEngine.Random.Range(0.9f,1.1f);
        return cost - cost % 100;
    }
}
