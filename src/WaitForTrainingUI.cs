/*
 * Shows the "buy, then wait" dialog for one training option, which may be a facility, a cloth, a
 * live program or a voice. init_UI picks titles and texts from the option's runtime type and
 * level. train_confirm pays, grants experience, starts the girl's countdown and points her
 * wait_train_function back at train_over. train_over applies the result for whichever owning
 * collection contains the option, refreshes the Train and ArrangeLiveProgram windows, and saves.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class WaitForTrainingUI : CommonWindowUI
{
    public Girl girl_ref;
    public GirlLiveOptionData training_data;
    public ArrangeLiveProgram arrange_live_program_wnd;
    public BigCommonWnd big_common_wnd;
    public MultiLanguageUIText title;
    public MultiLanguageUIText girl_words;
    public MultiLanguageUIText training_option_name;
    public MultiLanguageUIText training_text;
    public MultiLanguageUIText train_desc;
    public Image train_icon;
    public MultiLanguageUIText training_last_time;
    public Image training_time_icon;
    public Train train_wnd;

    public override void init_UI()
    {
        base.init_UI();
        girl_words.gameObject.SetActive(true);

        // The type check decides the title: FacilityData first, then ClothStyleData, then level 0
        // for learning and any higher level for exercising.
        FacilityData facility_data = training_data as FacilityData;
        if (facility_data != null)
        {
            Globals.languageTable.SetText(title, "Facilities");
            Globals.languageTable.SetText(girl_words, "thanks-for-new-facility");
        }
        else if (training_data is ClothStyleData)
        {
            Globals.languageTable.SetText(title, "Clothes");
            Globals.languageTable.SetText(girl_words, "thanks-for-new-cloth");
        }
        else if (training_data.level == 0)
        {
            Globals.languageTable.SetText(title, "btn_learn");
            Globals.languageTable.SetText(girl_words, "thank_for_training");
        }
        else
        {
            Globals.languageTable.SetText(title, "exercise");
            Globals.languageTable.SetText(girl_words, "thank_for_training");
        }
        training_text.text = "";
        training_option_name.gameObject.SetActive(true);
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "you_deserve_invest");

        // For multi-level facilities, the next level's icon and name are shown, since that level
        // is what is being bought.
        if (facility_data != null && facility_data.highest_level > 1)
        {
            train_icon.sprite = facility_data.next_level_icon;
            Globals.languageTable.SetText(train_desc, facility_data.next_name + "_desc");
            Globals.languageTable.SetText(training_option_name, facility_data.next_name);
        }
        else
        {
            train_icon.sprite = training_data.icon;
            Globals.languageTable.SetText(train_desc, training_data.name + "_desc");
            Globals.languageTable.SetText(training_option_name, training_data.name);
        }
        big_common_wnd.portrait_static.sprite = girl_ref.girl_data.portrait_static;
        training_last_time.gameObject.SetActive(false);
        training_time_icon.gameObject.SetActive(false);
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() => { train_confirm(); });
    }

    public void train_confirm()
    {
        Globals.office_scene.PauseTime(false);
        girl_words.gameObject.SetActive(false);
        train_desc.gameObject.SetActive(false);
        // Time is resumed before the cash check, so it stays running even when the purchase is
        // refused.
        if (Globals.office_scene.ChangeCash(-training_data.get_train_or_learn_cost(), big_common_wnd.confirm_btn))
        {
            // Experience grows with the option's level: level 0 gives one unit of train
            // experience, and level 2 gives three.
            Globals.office_scene.ChangeEX(BossExIncreaseDatas.train * (training_data.level + 1), big_common_wnd.confirm_btn.transform.position + new Vector3(0, 60f, 0), true);
            wait_time_begin();
            // Each as-cast yields null when the option is a different type. The order of checks
            // picks the waiting text: facility, then cloth, then level 0 for learning, else
            // exercising.
            if (girl_ref.girl_data.self_facilities.is_data_contained(training_data as FacilityData))
                Globals.languageTable.SetText(training_text, "wait_for_new_facility");
            else if (girl_ref.girl_data.clothes.is_data_contained(training_data as ClothStyleData))
                Globals.languageTable.SetText(training_text, "wait_for_new_cloth");
            else if (training_data.level == 0)
                Globals.languageTable.SetText(training_text, "in_learning");
            else
                Globals.languageTable.SetText(training_text, "in_exercising");
            Globals.office_scene.PlayGirlVoice(girl_ref, girl_ref.grateful_voices);
            girl_ref.girl_data.training_last_time = girl_ref.girl_data.train_duration;

            girl_ref.girl_data.wait_train_function = () => { train_over(girl_ref.girl_data); };
            Globals.self.add_training_girl(girl_ref.girl_data);
            training_last_time.gameObject.SetActive(true);
            training_time_icon.gameObject.SetActive(true);
            training_option_name.gameObject.SetActive(false);
            update_time_count_ui();
            big_common_wnd.confirm_btn.gameObject.SetActive(false);
            big_common_wnd.allow_esc_close = false;
            big_common_wnd.close_btn.gameObject.SetActive(false);

            // For live programs the ability-up view opens straight after paying, while the wait
            // has only just started.
            if (girl_ref.girl_data.live_programs.is_data_contained(training_data as LiveProgramData))
            {

                BigCommonWnd.open_ability_up_UI(training_data as LiveProgramData, girl_ref);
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
        training_last_time.text = Globals.GetTimeLastStr(girl_ref.girl_data.training_last_time);
    }

    void train_over(GirlData girl_data)
    {
        Globals.office_scene.PauseTime(true);
        big_common_wnd.confirm_btn.gameObject.SetActive(true);
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() => { big_common_wnd.Confirm(); });
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        girl_words.gameObject.SetActive(true);
        FacilityData facility_data = training_data as FacilityData;
        if (facility_data != null)
        {
            // When the tutorial is at this step, it advances one step, and both closing and
            // confirming the window continue to the next tutorial prompt.
            if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.buy_facility_player_move)
            {
                Globals.self.assist_idx += 1;
                big_common_wnd.close_function = () =>
                {
                    Globals.office_scene.NextAssist();
                };
                big_common_wnd.confirm_function = () =>
                {
                    Globals.office_scene.NextAssist();
                };
            }
            // When an owned level of a multi-level facility is upgraded, the old level's room
            // object is hidden before the level number changes.
            if (facility_data.highest_level > 1 && facility_data.level > 0)
                girl_data.girl_ref.room.facility_objs[facility_data.name].SetActive(false);
            facility_data.level += 1;
            // Name, description and icon are refreshed after the level rises so that the texts
            // below use the new level.
            facility_data.update_name_desc_icon();
            Globals.languageTable.SetText(girl_words, "facility_arrived");
            training_text.text = MultiLanguageTable.GetText("facility_arrive", MultiLanguageTable.GetText(facility_data.name)) + "\n";
            // Each effect line of the facility is appended to the arrival text on its own line.
            foreach (string str in girl_data.facilities_tooltip_data.get_facility_effect_str(facility_data, false))
            {
                training_text.text += str + "\n";
            }
            // A delivery object is spawned and sent to the girl's room with the facility.
            UnityEngine.Object.Instantiate(Globals.office_scene.sf_express_prefab).GetComponent<SfExpress>().go_to_girl(girl_data.girl_ref, facility_data);
            Globals.office_scene.girl_info.update_facility_icons();
        }
        else if (girl_data.live_programs.is_data_contained(training_data as LiveProgramData))
        {
            training_data.level += 1;
            girl_data.attractive_ability_data.ability_base_data.add_base_ability(training_data as LiveProgramData);
            // Reaching level 1 counts as learning the program; any later level counts as
            // practising it.
            if (training_data.level == 1)
            {
                Globals.languageTable.SetText(girl_words, "learn_over");
                training_text.text = MultiLanguageTable.GetText("learn_over_lv_up",MultiLanguageTable.GetText((training_data as LiveProgramData).program.ToString()), MultiLanguageTable.GetText(training_data.level.ToString()));
            }
            else
            {
                Globals.languageTable.SetText(girl_words, "exercising_over");
                training_text.text = MultiLanguageTable.GetText("exercising_over_lv_up", MultiLanguageTable.GetText((training_data as LiveProgramData).program.ToString()), MultiLanguageTable.GetText(training_data.level.ToString()));
            }
            // The achievement unlocks only when all of the girl's programs are at their highest
            // level and Steam is running.
            if (unlock_program_train_achievements(girl_data))
                if (Globals.steam_launch)
                    Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.all_mighty_girl);
        }
        else if (girl_data.voices.is_data_contained(training_data as VoiceData))
        {
            training_data.level += 1;
            if (training_data.level == 1)
            {
                Globals.languageTable.SetText(girl_words, "learn_over");
                training_text.text = MultiLanguageTable.GetText("learn_over_lv_up", MultiLanguageTable.GetText((training_data as VoiceData).style.ToString()), MultiLanguageTable.GetText(training_data.level.ToString()));
            }
            else
            {
                Globals.languageTable.SetText(girl_words, "exercising_over");
                training_text.text = MultiLanguageTable.GetText("exercising_over_lv_up", MultiLanguageTable.GetText((training_data as VoiceData).style.ToString()), MultiLanguageTable.GetText(training_data.level.ToString()));
            }
        }
        else if (girl_data.clothes.is_data_contained(training_data as ClothStyleData))
        {
            // Clothes are owned or not, so the level is set to 1 rather than raised.
            training_data.level = 1;

            Globals.languageTable.SetText(girl_words, "cloth_arrived");
            training_text.text = MultiLanguageTable.GetText("cloth_arrive", MultiLanguageTable.GetText((training_data as ClothStyleData).style.ToString()));
        }
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "you_are_our_fortune");
        training_last_time.gameObject.SetActive(false);
        training_time_icon.gameObject.SetActive(false);
        training_option_name.gameObject.SetActive(true);
        train_desc.gameObject.SetActive(true);
        train_wnd.UpdateUI();
        // The arrange window is pointed at this girl before its lists are rebuilt, so the new
        // level shows up there.
        arrange_live_program_wnd.girl_ref = girl_ref;
        arrange_live_program_wnd.update_all_option_list();
        Globals.self.save_to_file();
        wait_time_over();
    }

    public bool unlock_program_train_achievements(GirlData girl_data)
    {
        // Returns false at the first program below its highest level; a girl with no programs
        // gives true.
        foreach (LiveProgramData program_data in girl_data.live_programs.options)
        {
            if (program_data.level < program_data.highest_level)
                return false;
        }
        return true;
    }
}
