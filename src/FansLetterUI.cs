/*
 * Shows a fan letter to one of the player's girls and lets the player either pay the gift back or
 * ignore it, with office time paused. init_UI picks the girl, rolls the letter type in
 * init_fans_letter and fills the texts. It then builds one FansWordUI row per letter line, with
 * timestamps from create_timestamp_by_letter_words. return_gift, once cash covers the amount, and
 * ignore_fans both resume time and close the window; ignore_fans also records special letters as
 * news. Esc closing is turned off and the window's own close button is hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FansLetterUI : CommonWindowUI
{
    public SmallCommonWnd small_common_wnd;
    public BossAbilityData ability_data_ref;
    public GirlData girl_data_ref;

    public MultiLanguageUIText girl_get_letter_text;
    public MultiLanguageUIText return_money_btn_text;

    public Button return_money_btn;

    public FansLetter fans_letter;

    public FansWordUI fans_word_ui_prefab;
    public LayoutGroup fans_word_ui_layout;

    public override void init_UI()
    {
        base.init_UI();

        Globals.office_scene.PauseTime(true);

        small_common_wnd.title.gameObject.SetActive(false);
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.panel_base.GetComponent<Image>().enabled = false;
        small_common_wnd.assist.SetActive(false);

        small_common_wnd.allow_esc_close = false;

        girl_data_ref = Globals.self.GetOneOfBeautifulGirls();

        init_fans_letter();

        Globals.languageTable.SetText(girl_get_letter_text, "girl_get_letter", girl_data_ref.stage_name);
        Globals.languageTable.SetText(return_money_btn_text, "return_gift", fans_letter.fans_money_used.ToString());

        init_fans_words();
    }

    void init_fans_letter()
    {
        // One roll in 0..99 decides the letter type.
        int rate = UnityEngine.Random.Range(0, 100);
        // A special letter needs templates left, a roll under 40, and the PUA, platform and
        // monthly cash conditions. A roll of 42 can never be special. When a special condition
        // fails, any roll under 45 gives rich, so rich comes up 45% of the time instead of 5%.
        if(Globals.self.fans_special_letter_prefab_list.Count > 0 && rate < 40 && Globals.self.boss_data.PUA.can_get_special_fans_letter() && Globals.self.platform_signed != null && Globals.self.cash_increase_during_month_max >= 400000)
        {
            GameEndingData.super_fans_count++;
            GameEndingData.special_fans_count++;
            FansLetter letter = Globals.get_random_special_fans_letter();
            // A copy of the template is shown; the template's type is added to
            // special_fans_type_was_happened_list and the template is removed from
            // fans_special_letter_prefab_list.
            fans_letter = new FansLetter(letter);
            Globals.self.special_fans_type_was_happened_list.Add(letter.fans_type.ToString());
            Globals.self.fans_special_letter_prefab_list.Remove(letter);
        }
        else if(rate < 45)
        {
            GameEndingData.super_fans_count++;
            GameEndingData.rich_fans_count++;
            fans_letter = new FansLetter(FansLetter.FansType.rich);
        }
        else
        {
            fans_letter = new FansLetter(FansLetter.FansType.normal);
        }
    }

    void init_fans_words()
    {
        // One timestamp per line, indexed in step with letter_words.
        List<string> fans_time_stamp = create_timestamp_by_letter_words(fans_letter.letter_words);

        for(int i = 0; i < fans_letter.letter_words.Count; i++)
        {
            GameObject go_item = GameObject.Instantiate(fans_word_ui_prefab.gameObject);
            go_item.transform.SetParent(fans_word_ui_layout.transform);
            go_item.transform.localScale = Vector3.one;
            go_item.transform.localRotation = Quaternion.identity;
            go_item.transform.localPosition = Vector3.zero;
            go_item.SetActive(true);
            go_item.GetComponent<FansWordUI>().fans_name.text = MultiLanguageTable.GetText("letter_come_from", fans_letter.fans_name, fans_time_stamp[i]);
            go_item.GetComponent<FansWordUI>().fans_words.text = Globals.make_fans_letter_word_by_insert_line_break(fans_letter.letter_words[i], 28);
        }
    }

    public void return_gift()
    {
        // Cash must cover the full amount; otherwise a tip shows, and the window stays open with
        // time still paused.
        if(Globals.self.cash_amount >= fans_letter.fans_money_used)
        {
            Globals.office_scene.ChangeCash(-fans_letter.fans_money_used, return_money_btn);
            // Rich and special letters both count here, since only normal is excluded.
            if(fans_letter.fans_type != FansLetter.FansType.normal)
            {
                GameEndingData.return_money_to_special_and_rich_fans_times++;
            }
            Globals.office_scene.PauseTime(false);
            small_common_wnd.Close();
        }
        else
        {
            Globals.tipDisplay.Msg("donot_have_enough_money", 0.1f, return_money_btn.transform);
        }
    }

    public void ignore_fans()
    {
        // Only special types become news; normal and rich letters are simply dismissed.
        if(fans_letter.fans_type != FansLetter.FansType.normal && fans_letter.fans_type != FansLetter.FansType.rich)
        {
            Globals.self.current_special_fans_news_data = new SpecialFansNewsData(girl_data_ref, fans_letter);
        }
        Globals.office_scene.PauseTime(false);
        small_common_wnd.Close();
    }

    public List<string> create_timestamp_by_letter_words(List<string> letter_words)
    {
        List<string> fans_time_stamps = new List<string>();

        // At game hour 0 this start hour is -1, which check_timestamp wraps to 23.
        int hour = Globals.self.date.Hour - 1;//现在时间少1小时
        // Range(0, 61) can return 60 for the minute or the second; check_timestamp carries it.
        int minute = UnityEngine.Random.Range(0, 61);
        int second = UnityEngine.Random.Range(0, 61);
        for (int i = 0; i < letter_words.Count; i++)
        {
            int hour_temp = hour;
            int minute_temp = minute;
            // Each line is 1 to 59 seconds after the previous one, so timestamps rise. For
            // example, 14:59:50 plus 30 gives second 80, which carries to 15:00:20.
            int second_temp = second + UnityEngine.Random.Range(1, 60);

            check_timestamp(ref hour_temp, ref minute_temp, ref second_temp);

            string timestamp = time_to_str(hour_temp) + ":";
            timestamp += time_to_str(minute_temp) + ":";
            timestamp += time_to_str(second_temp);

            fans_time_stamps.Add(timestamp);

            // The normalized values become the base for the next line, so carries accumulate
            // across lines.
            hour = hour_temp;
            minute = minute_temp;
            second = second_temp;
        }

        return fans_time_stamps;
    }

    /// <summary>
    /// Carries seconds into minutes and minutes into hours, then wraps hours into 0..23 in either
    /// direction. Minutes and seconds are only carried upward, since the values passed here are
    /// never negative.
    /// </summary>
    void check_timestamp(ref int hour, ref int minute, ref int second)
    {
        while (second >= 60)
        {
            second -= 60;
            minute++;
        }

        while (minute >= 60)
        {
            minute -= 60;
            hour++;
        }

        while (hour >= 24)
        {
            hour -= 24;
        }

        while (hour < 0)
        {
            hour += 24;
        }
    }

    /// <summary>
    /// Pads to two digits: 5 gives "05", and 23 stays "23".
    /// </summary>
    string time_to_str(int time)
    {
        if (time >= 10)
        {
            return time.ToString();
        }
        else
        {
            return "0" + time.ToString();
        }
    }
}
