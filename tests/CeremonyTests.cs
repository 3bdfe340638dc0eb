using System;
using System.Linq;
using Assets.Scripts.Main.Development;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class CeremonyTests
{
    // The clock reaches the 15th of an even month (the month's bill taken as paid): the notice opens.
    static GoCeremonyUI Notice(int month)
    {
        Globals.self.date = new DateTime(Globals.self.date.Year, month, 14, 23, 0, 0);
        Globals.last_day = 14;
        EngineHost.RunSeconds(2f);
        return Object.FindObjectOfType<GoCeremonyUI>();
    }

    // The boss sits through the ceremony: clicks on the host's lines, skips the drumroll if asked, and
    // ends each award with its button (its editor call, then the listeners the ceremony added).
    internal static void Attend(OfficeScene office, GoCeremonyUI notice, bool skip)
    {
        notice.go_ceremoney();
        Ceremony c = office.ceremony;
        for (int i = 0; i < 200 && c.IsOpen(); i++)
        {
            if (c.award_ui_end_btn.gameObject.activeInHierarchy)
            {
                c.award_ui_panel_close();
                c.award_ui_end_btn.onClick.Invoke();
            }
            else if (skip && !c.award_ui_panel.activeSelf)
            {
                c.jump_over_btn_clicked();
            }
            EngineHost.PressKey(KeyCode.Mouse0);
            EngineHost.RunSeconds(0.5f);
        }
        Assert.False(c.IsOpen());
    }

    [Fact]
    public void Attending_the_ceremony_decides_three_awards_pays_each_reward_once_and_saves_the_record()
    {
        OfficeScene office = Boot.PastTutorial("CerCo");
        Globals.self.cash_increase_during_quarter = 20000;
        int ex = Globals.self.boss_data.EXP;

        Attend(office, Notice(2), false);

        // A small company without girls loses all three; each award step pays the loser's EX once.
        Assert.Equal(ex + 3 * BossExIncreaseDatas.ceremony_loser, Globals.self.boss_data.EXP);
        Assert.Equal(new[] { "lose", "lose", "lose" }, Globals.self.award_record_list.Single().texts);
        Assert.Equal(0f, (float)Globals.self.cash_increase_during_quarter);
        Assert.Equal(3, new IniFile("CerCo/ini").get("ceremony_times", 0));
        Assert.Equal(1, new IniFile("CerCo/ini_award_record").get("award_record_count", 0));
        Assert.True(office.mainCanvas.gameObject.activeSelf);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Bribing_the_judges_charges_the_price_and_lifts_the_company_to_first_place()
    {
        OfficeScene office = Boot.PastTutorial("BribeCo");
        // 850,000 falls short of the top rival's 900,000; a tenth more passes it.
        Globals.self.cash_increase_during_quarter = 850000;
        float cash = Globals.self.cash_amount;
        GoCeremonyUI notice = Notice(2);

        notice.connect_to_ceremony_judge();
        notice.have_dinner_together_btn.onClick.Invoke();
        Assert.Equal(cash - 10000, (float)Globals.self.cash_amount);
        Assert.Equal(0.1f, office.ceremony.bribe_ratio);
        Attend(office, notice, true);

        Assert.True(Globals.self.win_highest_quarterly_income_company_award);
        Assert.Equal(0f, office.ceremony.bribe_ratio);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void The_award_record_shows_each_ceremony_with_its_own_results_newest_first()
    {
        OfficeScene office = Boot.PastTutorial("RecordCo");
        Attend(office, Notice(2), true);
        // Two months later the company earns enough for the income award (the rivals grow each time).
        Globals.self.cash_increase_during_quarter = 2000000;
        Attend(office, Notice(4), true);

        AwardRecord record = office.ceremony.award_record_wnd;
        record.Open();
        AwardRecordUI[] rows = record.layout.GetComponentsInChildren<AwardRecordUI>();
        Assert.Equal(2, rows.Length);
        Assert.Equal(4, rows[0].record_ref.month);
        Assert.Equal("award_record_winner highest_quarterly_income_company_award_name", rows[0].texts_ui[0].text);
        Assert.Equal(2, rows[1].record_ref.month);
        Assert.Equal("award_record_all_lose", rows[1].texts_ui[0].text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Winning_all_three_awards_ends_the_game_with_its_summary_and_clear_achievement()
    {
        OfficeScene office = Boot.PastTutorial("WinCo");
        Globals.achievements = new SteamStatsAndAchievements();
        GirlData girl = Boot.Hire(office);
        Globals.self.cash_increase_during_quarter = 1000000;
        GoCeremonyUI notice = Notice(2);
        girl.fans_data.fans_list[PersonaType.young_staff] = girl.fans_data.fans_count = 100000;
        // Hired this session: her attractiveness is ranked from her abilities.
        girl.attractive_ability_data.ability_base_data.art = 600;
        // One normal fan letter came; no special or rich fan ever wrote, so none was left unpaid.
        GameEndingData.fans_letters_count = 1;

        Attend(office, notice, true);
        GameEndingWindow ending = office.game_ending_wnd;
        Assert.True(ending.IsOpen());
        Assert.Contains(Countly.Events, e => e.Key == "win");
        // The assistant's intro, then the lines and rows play out until the buttons show.
        ending.assist_word_text.clicked_when_lines_end();
        EngineHost.RunSeconds(80f);

        Assert.True(Globals.self.has_seen_game_ending);
        Assert.True(ending.btn_group.activeSelf);
        Assert.Contains(GameEndingData.items, i => i.mult_language_key == "all_special_fans_money_returned");
        Assert.Contains(Program.Screen(), l => l.EndsWith("game_ending_data_item_prefab(Clone): total_company_income_end"));
        Assert.True(Globals.achievements.m_Achievements[(int)SteamStatsAndAchievements.Achievement.easy_mode_clear].m_bAchieved);

        ending.click_to_copy();
        Assert.StartsWith("no_lose_to_win\ncompany_get_three_awards\nduring_hard_work " + Globals.get_game_days() + "\ntotal_company_income_end\n", GUIUtility.systemCopyBuffer);
        Assert.Contains("this_is_all_u_did\n", GUIUtility.systemCopyBuffer);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void An_achievement_is_unlocked_once_a_session_while_Steam_refuses()
    {
        Boot.Title();
        Globals.achievements = new SteamStatsAndAchievements();
        int logs = 0;
        Application.LogCallback count = (msg, trace, type) => logs += msg == "first_debt unlocked" ? 1 : 0;
        Application.logMessageReceived += count;
        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.first_debt);
        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.first_debt);
        Application.logMessageReceived -= count;

        Assert.Equal(1, logs);
        Assert.True(Globals.achievements.m_Achievements[(int)SteamStatsAndAchievements.Achievement.first_debt].m_bAchieved);
        Assert.False(SteamManager.Initialized);
    }
}
