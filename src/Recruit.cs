/*
 * Runs the recruiting window, where up to three resume cards list the girls flagged for a resume.
 * Opening pauses time and calls updateUI, which rebuilds the cards and their voice-skill labels
 * and picks a status message. HireHer reads the girl back from the card's object name, takes a
 * free room, and opens a thank-you dialog whose callbacks call HireCongrates to mark her hired and
 * close the window. refresh_resumes charges cash and opens the refresh wait dialog; Close resumes
 * time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Recruit : Window
{
    public ResumeGirl[] resumes;
    public Button refresh_btn;
    public MultiLanguageUIText all_hired_tip;
    public MultiLanguageUIText refresh_cost;


    public override void Open()
    {
        base.Open();
        gameObject.SetActive(true);

        Globals.office_scene.PauseTime(true);

        updateUI();
    }

    /// <summary>
    /// Base cost comes from the current platform level's entry (level 1 is index 0), multiplied by
    /// the boss cooperation effect and truncated, e.g. 150 times 0.8 gives 120.
    /// </summary>
    private int get_refresh_resume_cost()
    {
        return (int)((int)Globals.self.platform_level_data_list[Globals.self.platform_level - 1].refresh_girl_cost *
                Globals.self.boss_data.cooperation.get_current_effect_by_type(BossAbilityData.EffectType.decrease_refresh_expend));
    }

    /// <summary>
    /// Voice-skill labels created by updateUI, kept so the next call can destroy them before
    /// building new ones.
    /// </summary>
    List<GameObject> skill_items = new List<GameObject>();

    public void updateUI()
    {
        // Exactly three cards are hidden here, while the fill loop stops at resumes.Length.
        resumes[0].gameObject.SetActive(false);
        resumes[1].gameObject.SetActive(false);
        resumes[2].gameObject.SetActive(false);

        Globals.languageTable.SetText(refresh_cost, "refresh_cost", new string[] { get_refresh_resume_cost().ToString("F0") });

        int count = 0;
        int girl_hired_count = 0;

        foreach (var i in skill_items)//避免可能因为人数变化出现的多余物体
        {
            DestroyObject(i);
        }
        skill_items.Clear();
        // Hired girls are counted before the break, so once every card is filled the loop ends and
        // girls later in the list are left out of girl_hired_count.
        foreach (GirlData girl_data in Globals.self.girl_datas)
        {
            if (girl_data.hired)
            {
                girl_hired_count++;
            }
            if (count == resumes.Length)
            {
                break;
            }
            if (girl_data.resume)
            {
                // The card's object name stores the girl's index_id; HireHer parses it back to
                // find her data.
                resumes[count].name = girl_data.index_id.ToString();
                resumes[count].gameObject.SetActive(true);
                resumes[count].portrait.skeletonDataAsset = girl_data.portrait_skeleton;
                resumes[count].portrait.Initialize(true);
                refresh_skin(girl_data.index_id, count);

                Globals.languageTable.SetText(resumes[count].name_text, girl_data.name);
                // Shown age adds the years passed since Globals.date_at_first, e.g. age 20 two
                // years in shows 22.
                Globals.languageTable.SetText(resumes[count].age, "recruit_age", new string[] { (girl_data.age + Globals.self.date.Year - Globals.date_at_first.Year).ToString() });//age属性得加一个实际加的年数
                // Girl 12 shows male only when steam_launch is set; every other case shows female.
                if (girl_data.index_id == 12 && Globals.steam_launch)
                {
                    Globals.languageTable.SetText(resumes[count].sex, "recruit_sex", new string[] { MultiLanguageTable.GetText("male") });
                }
                else
                {
                    Globals.languageTable.SetText(resumes[count].sex, "recruit_sex", new string[] { MultiLanguageTable.GetText("female") });
                }

                // The cup row is hidden by default and shown only under steam_launch.
                resumes[count].cup.gameObject.transform.parent.gameObject.SetActive(false);

                if (Globals.steam_launch)
                {
                    resumes[count].cup.gameObject.transform.parent.gameObject.SetActive(true);
                    Globals.languageTable.SetText(resumes[count].cup, "recruit_cup", new string[] { girl_data.attractive_ability_data.look_data.cup.ToString() });
                }
                Globals.languageTable.SetText(resumes[count].wish_salary, "hire_salary", new string[] { girl_data.salary.ToString("F0") });
                Globals.languageTable.SetText(resumes[count].old_work, girl_data.name + "_old_work");
                bool has_voice_ski = false;
                // Each voice option with a level above 0 and a style other than none_voice or
                // wordless gets a label keyed by the style name.
                foreach (var option in girl_data.voices.options)
                {
                    if (option.level > 0 && option.style != VoiceData.VoiceStyle.none_voice && option.style != VoiceData.VoiceStyle.wordless)
                    {
                        GameObject go = GameObject.Instantiate(resumes[count].voice_skill_prefab.gameObject);
                        go.transform.SetParent(resumes[count].voice_skill_layout.transform);
                        go.transform.localScale = Vector3.one;
                        go.transform.localRotation = Quaternion.identity;
                        go.transform.localPosition = Vector3.zero;

                        Globals.languageTable.SetText(go.GetComponent<MultiLanguageUIText>(), option.style.ToString());
                        has_voice_ski = true;
                        skill_items.Add(go);
                    }
                }
                // When no option qualified, a single no_voice_skill label fills the layout so it
                // is never empty.
                if (!has_voice_ski)
                {
                    GameObject go = GameObject.Instantiate(resumes[count].voice_skill_prefab.gameObject);
                    go.transform.SetParent(resumes[count].voice_skill_layout.transform);
                    go.transform.localScale = Vector3.one;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localPosition = Vector3.zero;

                    Globals.languageTable.SetText(go.GetComponent<MultiLanguageUIText>(), "no_voice_skill");
                    skill_items.Add(go);
                }
                //技能界面
                count++;
            }
        }
        // When every girl is hired no card should be filled, which the assert checks; no filled
        // card without that means this round is used up until a refresh.
        if (girl_hired_count == Globals.self.girl_datas.Count)
        {
            Globals.Assert(count == 0);
            all_hired_tip.gameObject.SetActive(true);
            Globals.languageTable.SetText(all_hired_tip, "all_hired_tip");
            Globals.languageTable.SetText(assistant_text, "cheer_for_all_hired");
        }
        else if (count == 0)
        {
            all_hired_tip.gameObject.SetActive(true);
            Globals.languageTable.SetText(all_hired_tip, "all_hired_this_month");
            Globals.languageTable.SetText(assistant_text, "new_girl_wait_till_refresh");
        }
        else
        {
            Globals.languageTable.SetText(assistant_text, "recruit_intro");
            all_hired_tip.gameObject.SetActive(false);
        }
    }


    public void HireHer(int idx)
    {
        GirlData girl_data = Globals.self.GetGirlData(int.Parse(resumes[idx].name));
        // GetUnusedRoom returns -1 when no room is free, and then the hire is refused with a tip.
        if (Globals.office_scene.GetUnusedRoom() != -1)
        {

            Globals.office_scene.ChangeEX(
            BossExIncreaseDatas.hire_girl,
            resumes[idx].hire_btn.transform.position + new Vector3(0, 60, 0));
            resumes[idx].gameObject.SetActive(false);

            Globals.office_scene.PlayGirlVoice(girl_data.girl_ref, girl_data.girl_ref.hired_voices);
            // The game is saved before the dialog, while Hired runs only when the dialog calls
            // HireCongrates through either of its two callbacks.
            Globals.self.save_to_file();
            BigCommonWnd.open_thank_boss_UI(girl_data.name, "thank-for-hiring", "HiredCongrates", "new_girl_hired", Resources.Load<Sprite>("UI/icon_NewGirl"), girl_data.portrait_static,
            new UnityEngine.Events.UnityAction(() =>
            {
                HireCongrates(girl_data);
            }), new UnityEngine.Events.UnityAction(() =>
            {
                HireCongrates(girl_data);
            }));
        }
        else
        {
            Globals.tipDisplay.Msg("not_enough_room", 0.25f, null);
        }
    }

    public void HireCongrates(GirlData girl_data)
    {
        girl_data.girl_ref.Hired();
        Close();

        // In the recruit tutorial step the index moves on and the next assist starts after a delay
        // of 2 through SleepThenCallFunction.
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.recruit_player_move)
        {
            Globals.self.assist_idx++;
            Globals.office_scene.SleepThenCallFunction(2, () =>
             {
                 Globals.office_scene.NextAssist();
             });
        }
    }


    public override void Close()
    {
        Globals.office_scene.PauseTime(false);
        base.Close();
    }

    public void refresh_resumes()
    {
        // ChangeCash is given a negative amount; experience and the wait dialog follow only when
        // it returns true.
        if (Globals.office_scene.ChangeCash(-get_refresh_resume_cost(), refresh_btn))
        {

            Globals.office_scene.ChangeEX(BossExIncreaseDatas.refresh_girls, refresh_btn.transform.position + new Vector3(0, 60, 0));
            BigCommonWnd.open_wait_refresh_resumes_UI();
        }
    }

    /// <summary>
    /// Sets the attachment names on the setup data of three girls' portrait slots; without
    /// steam_launch girls 5 and 8 get the _hx attachments, while girl 1 gets the same attachment
    /// either way.
    /// </summary>
    public void refresh_skin(int girl_id, int _resume_count)
    {
        var skeleton = resumes[_resume_count].portrait.Skeleton;
        var skeleton_data = skeleton.data;
        if (!Globals.steam_launch)
        {
            if (girl_id == 1)
            {
                skeleton_data.FindSlot("11").AttachmentName = "11";
            }
            else if (girl_id == 5)
            {
                skeleton_data.FindSlot("7").AttachmentName = "7_hx";
            }
            else if (girl_id == 8)
            {
                skeleton_data.FindSlot("8").AttachmentName = "8_hx";
                skeleton_data.FindSlot("2").attachmentName = "2_hx";
            }
        }
        else
        {
            if (girl_id == 1)
            {
                skeleton_data.FindSlot("11").AttachmentName = "11";
            }
            else if (girl_id == 5)
            {
                skeleton_data.FindSlot("7").AttachmentName = "7";
            }
            else if (girl_id == 8)
            {
                skeleton_data.FindSlot("8").AttachmentName = "8";
                skeleton_data.FindSlot("2").attachmentName = "2";
            }
        }

        //把插槽的姿态调成默认姿态，不让插槽顺序改变导致意图外的透明度改变
        resumes[_resume_count].portrait.Skeleton.SetSlotsToSetupPose();
    }


}
