/*
 * Runs the window where the player collects the gifts a girl has gathered, either her own or, when
 * she lives with another girl, both girls' gifts pooled. init_UI pauses office time and shows the
 * intro panel. One of the show methods then builds a row for each gift kind with a nonzero count
 * and sums their value into total_value. Collect adds that total to cash, grants experience, shows
 * a pop tip, asks for salary on each share and resets the counts. In the shared case it also
 * unlinks the pair. Closing resumes time and may move the tutorial on.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class CollectGiftsUI : CommonWindowUI
{
    public SmallCommonWnd small_common_wnd;

    List<GameObject> gift_gain_ui_list = new List<GameObject>();

    public Girl girl_ref;
    public GameObject before_collect_panel;
    public GameObject gift_gain_ui_prefab;
    public LayoutGroup layout;
    public MultiLanguageUIText total_value_text;
    public PopTipInOffice cash_incoming_prefab;
    public GameObject after_collect_panel;
    public MultiLanguageUIText total_income_text;

    int total_value;


    public override void init_UI()
    {
        Globals.office_scene.PauseTime(true);

        small_common_wnd.allow_esc_close = true;

        // The panel background, close button and title are hidden so that only this window's own
        // content shows.
        small_common_wnd.panel_base.GetComponent<Image>().enabled = false;
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);

        // The gift row prefab is kept hidden as a template, and each clone is activated on its
        // own.
        gift_gain_ui_prefab.gameObject.SetActive(false);

        before_collect_panel.SetActive(true);
        after_collect_panel.SetActive(false);

        Globals.languageTable.SetText(small_common_wnd.assist_words, "collect_gifts_intro");

        // The text set by key above is replaced here with a version formatted with the stage name,
        // and the shared case uses a different key.
        if (this.girl_ref.another_girl_live_with == null)
        {
            small_common_wnd.assist_words.text = MultiLanguageTable.GetText("collect_gifts_intro", new string[] { this.girl_ref.girl_data.stage_name });
        }
        else
        {
            small_common_wnd.assist_words.text = MultiLanguageTable.GetText("collect_gifts_intro_in_live_with", new string[] { this.girl_ref.girl_data.stage_name });
        }

        // Routes the window's close through close_function so that closing it resumes office time.
        small_common_wnd.close_function = delegate ()
        {
            close_function();
        };
    }

    public void show_gift_gone_list_in_girl_info()
    {
        // The total is reset before rows are rebuilt so that repeated calls do not add up.
        total_value = 0;

        clear_gift_gain_ui_list();

        foreach (GiftGain gift_gain in girl_ref.girl_data.gift_gain_list)
        {
            // Gift kinds with a count of zero get no row and add nothing.
            if (gift_gain.count > 0)
            {
                GameObject temp;
                temp = UnityEngine.Object.Instantiate(gift_gain_ui_prefab) as GameObject;
                temp.SetActive(true);
                temp.transform.SetParent(layout.transform);
                temp.transform.localScale = Vector3.one;
                temp.transform.localRotation = Quaternion.identity;
                temp.transform.localPosition = Vector3.zero;
                gift_gain_ui_list.Add(temp);

                Globals.getChildGameObject<Image>(temp, "icon").sprite = gift_gain.data_ref.icon;
                Globals.getChildGameObject<MultiLanguageUIText>(temp, "name").text = MultiLanguageTable.GetText(gift_gain.data_ref.name) + "x" + gift_gain.count;
                Globals.getChildGameObject<MultiLanguageUIText>(temp, "value").text = MultiLanguageTable.GetText("gift_gain_value", new string[] { (gift_gain.count * gift_gain.data_ref.value).ToString() });

                // Each row's value is the count times the unit value; for example, 3 gifts worth
                // 50 show 150 and add 150 to the total.
                total_value += gift_gain.count * gift_gain.data_ref.value;
            }
        }

        total_income_text.text = "¥" + total_value;
    }
    public void show_gift_gain_list_in_live_with()
    {
        total_value = 0;

        clear_gift_gain_ui_list();

        //把主角和女孩的道具数量相加
        List<GiftGain> temp_list = new List<GiftGain>();
        GirlData host_girl_data = this.girl_ref.girl_data;
        GirlData another_girl_data = this.girl_ref.another_girl_live_with.girl_data;
        // The two lists are paired by index and the host's data_ref is used, so both girls' lists
        // must hold the same gift kinds in the same order.
        for (int i = 0; i < host_girl_data.gift_gain_list_in_live_with.Count; i++)
        {
            // A new GiftGain holds the summed count, so the girls' own counts stay untouched until
            // Collect resets them.
            GiftGain temp_gift_gain = new GiftGain(host_girl_data.gift_gain_list_in_live_with[i].data_ref);
            temp_gift_gain.count = host_girl_data.gift_gain_list_in_live_with[i].count + another_girl_data.gift_gain_list_in_live_with[i].count;
            temp_list.Add(temp_gift_gain);
        }

        foreach (GiftGain gift_gain in temp_list)
        {
            if (gift_gain.count > 0)
            {
                GameObject temp;
                temp = UnityEngine.Object.Instantiate(gift_gain_ui_prefab) as GameObject;
                temp.SetActive(true);
                temp.transform.SetParent(layout.transform);
                temp.transform.localScale = Vector3.one;
                temp.transform.localRotation = Quaternion.identity;
                temp.transform.localPosition = Vector3.zero;
                gift_gain_ui_list.Add(temp);

                Globals.getChildGameObject<Image>(temp, "icon").sprite = gift_gain.data_ref.icon;
                Globals.getChildGameObject<MultiLanguageUIText>(temp, "name").text = MultiLanguageTable.GetText(gift_gain.data_ref.name) + "x" + gift_gain.count;
                Globals.getChildGameObject<MultiLanguageUIText>(temp, "value").text = MultiLanguageTable.GetText("gift_gain_value", new string[] { (gift_gain.count * gift_gain.data_ref.value).ToString() });

                total_value += gift_gain.count * gift_gain.data_ref.value;
            }
        }
        total_income_text.text = "¥" + total_value;
    }
    public void Collect()
    {
        // The rest runs only if the cash change succeeds; otherwise it falls through to the
        // assert.
        if (Globals.office_scene.ChangeCash(total_value))
        {
            // The collected amount is also added to the running income total used by
            // GameEndingData.
            GameEndingData.total_company_income += total_value;
            // Experience is based on the collected total, and its display is placed 60 units above
            // the pop tip.
            Globals.office_scene.ChangeEX(BossExIncreaseDatas.get_collect_gifts_EX(total_value), cash_incoming_prefab.transform.position + new Vector3(0, 60, 0));

            PopTipInOffice pop_tip = cash_incoming_prefab.GetComponent<PopTipInOffice>();
            pop_tip.gameObject.SetActive(true);
            pop_tip.SetDelta(total_value, true);

            before_collect_panel.SetActive(false);
            after_collect_panel.SetActive(true);

            if (this.girl_ref.another_girl_live_with == null)
            {
                reset_gifts_to_zero(girl_ref.girl_data.gift_gain_list);
                // total_value is passed directly, so resetting the counts first does not change
                // the amount asked for.
                girl_ref.girl_data.ask_salary_when_earn_money(total_value);
            }
            else
            {
                GirlData host_girl_data = this.girl_ref.girl_data;
                GirlData another_girl_data = this.girl_ref.another_girl_live_with.girl_data;

                // Each girl's salary is based on her own share, worked out before her counts are
                // reset below; resetting first would pass zero.
                host_girl_data.ask_salary_when_earn_money(host_girl_data.get_gifts_gain_total_value(host_girl_data.gift_gain_list_in_live_with));
                another_girl_data.ask_salary_when_earn_money(another_girl_data.get_gifts_gain_total_value(another_girl_data.gift_gain_list_in_live_with));

                reset_gifts_to_zero(girl_ref.girl_data.gift_gain_list_in_live_with);
                reset_gifts_to_zero(girl_ref.another_girl_live_with.girl_data.gift_gain_list_in_live_with);

                // Both directions of the pairing are cleared, then the window's host reference.
                // The inner link goes first because it is reached through the outer one.
                Globals.office_scene.live_with_wnd.host_girl_ref.another_girl_live_with.another_girl_live_with = null;
                Globals.office_scene.live_with_wnd.host_girl_ref.another_girl_live_with = null;
                Globals.office_scene.live_with_wnd.host_girl_ref = null;
            }


            // The girl info panel is cleared and refreshed, the room's gift icon is hidden, and
            // the new state is saved.
            Globals.office_scene.girl_info.gifts_list.ClearAll();
            Globals.office_scene.girl_info.UpdateUI();

            girl_ref.room.gifts_icon.SetActive(false);
            Globals.self.save_to_file();
        }
        else
        {
            Globals.Assert(false, "");
        }
    }

    void clear_gift_gain_ui_list()
    {
        foreach (GameObject temp in gift_gain_ui_list)
        {
            // The old rows are destroyed and the list is emptied so the next build starts from
            // nothing.
            UnityEngine.Object.Destroy(temp);
        }
        gift_gain_ui_list.Clear();
    }

    void reset_gifts_to_zero(List<GiftGain> gift_gain_list)
    {
        foreach (GiftGain each in gift_gain_list)
        {
            each.count = 0;
        }
    }

    public void close_function()
    {
        Globals.office_scene.PauseTime(false);
        // At the matching tutorial step, the step index moves forward at once, and NextAssist runs
        // 1.5 seconds later.
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.collect_gift_player_move)
        {
            Globals.self.assist_idx += 1;
            Globals.office_scene.girl_info.SleepThenCallFunction(1.5f, delegate ()
            {
                Globals.office_scene.NextAssist();
            });
        }
    }

}
