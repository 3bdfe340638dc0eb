/*
 * Tests the game's handling of its girls through the engine host: hiring, refreshing resumes, the
 * info panel, the staff list, renaming, salary and raise requests, underpaid demands, leaving,
 * rest days and firing. Each test boots its own company past the tutorial, so its archive folder
 * is separate. It then drives the same buttons and methods the UI uses and advances game time with
 * EngineHost.RunSeconds. Results are checked on game state, on saved ini text and on screen text
 * through Shows. Helpers such as AtDesk, Type, Tip, RunUntil and Underpaid share the setup, and
 * every test ends by asserting that the engine host caught no exception.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GirlTests
{
    // A text of that key on screen.
    static bool Shows(string key)
    {
        // Only the localized text before the first '{' is matched, so a text with a placeholder is
        // found whatever fills it; for example, "Hired {0}" is matched by any line containing
        // "Hired ".
        return Program.Screen().Any(line => line.Contains(MultiLanguageTable.GetText(key).Split('{')[0]));
    }

    [Fact]
    public void Hiring_a_girl_from_the_resumes_gives_her_a_room_and_saves_her()
    {
        OfficeScene office = Boot.PastTutorial("HireCo");
        // EXP is read before the hire so the gain can be checked exactly at the end.
        int ex = Globals.self.boss_data.EXP;
        GirlData data = Boot.Hire(office);
        EngineHost.RunSeconds(5f);

        Assert.True(data.hired);
        Assert.Same(data.girl_ref, office.GetRoom(data.room_idx).girl);
        Assert.Equal(ex + BossExIncreaseDatas.hire_girl, Globals.self.boss_data.EXP);
        // The save is read as raw text from persistentDataPath/Archives/<company>/ini_<index_id>,
        // where the hired flag appears as "hired=True".
        string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "Archives", "HireCo", "ini_" + data.index_id));
        Assert.Contains("hired=True", saved);
        Assert.False(office.recruit.gameObject.activeSelf);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Refreshing_the_resumes_costs_cash_and_brings_new_ones_and_a_full_office_refuses_a_hire()
    {
        OfficeScene office = Boot.PastTutorial("ResumeCo");
        // Three hires fill the office here, which is what makes HireHer refuse later with
        // "not_enough_room".
        for (int i = 0; i < 3; i++)
        {
            Boot.Hire(office);
        }
        office.recruit.Open();
        Assert.True(Shows("all_hired_this_month"));
        float cash = Globals.self.cash_amount;
        office.recruit.refresh_resumes();
        // The cost is platform level 0's refresh cost truncated to int, multiplied by the boss's
        // decrease_refresh_expend effect, then truncated again; for example, 1000 with an effect
        // of 0.9 gives 900.
        int cost = (int)((int)Globals.self.platform_level_data_list[0].refresh_girl_cost
            * Globals.self.boss_data.cooperation.get_current_effect_by_type(BossAbilityData.EffectType.decrease_refresh_expend));
        Assert.Equal(cash - cost, (float)Globals.self.cash_amount);
        Assert.True(Shows("refreshing_resumes"));

        // 10800 game seconds, three game hours, are turned into real seconds by
        // game_reality_time_rate, with one second of margin; at a rate of 60 that is 181 seconds.
        EngineHost.RunSeconds(10800f / Globals.game_reality_time_rate + 1f);
        Assert.True(Shows("new_resumes"));
        Assert.True(office.recruit.resumes[0].gameObject.activeSelf);
        // Each resume object is named with its girl's index id, so parsing the name gives the
        // GirlData behind the resume.
        GirlData data = Globals.self.GetGirlData(int.Parse(office.recruit.resumes[0].name));
        Assert.False(data.hired);

        office.recruit.HireHer(0);
        Assert.True(Shows("not_enough_room"));
        Assert.False(data.hired);
        Assert.Null(EngineHost.LastException);
    }

    // A hired girl who has walked in to her desk.
    static Girl AtDesk(OfficeScene office)
    {
        // Three seconds are allowed for her to arrive, and work_off being false confirms she is at
        // work before the caller uses her.
        Girl girl = Boot.Hire(office).girl_ref;
        EngineHost.RunSeconds(3f);
        Assert.False(girl.work_off);
        return girl;
    }

    [Fact]
    public void Choosing_a_girl_opens_her_info_panel_with_her_stats_and_talk()
    {
        OfficeScene office = Boot.PastTutorial("InfoCo");
        Girl girl = Boot.Hire(office).girl_ref;
        // On her way in, only a status tip shows.
        girl.Choosen();
        Assert.True(Shows("on_the_way_to_work"));
        Assert.False(office.girl_info.IsOpen());
        (Globals.LevelController.wnd_list.Last() as BigCommonWnd).Close();

        EngineHost.RunSeconds(3f);
        girl.Choosen();
        // One frame lets the info panel fill its texts after she is chosen.
        EngineHost.Frame();
        Assert.Same(girl, office.choosen_girl);
        Assert.StartsWith(girl.girl_data.stage_name + "\n", office.girl_info.name_text.text);
        // Vitality is shown as whole digits followed by a percent sign, such as "85%".
        Assert.Matches(@"^\d+%$", office.girl_info.vitality_number.text);
        // Hovering her energy explains its drain.
        office.girl_info.tired_tool_tip.GetComponent<TooltipMouseTrigger>().OnPointerEnter(null);
        Assert.StartsWith("tired_increase_by_program_in_tooltip", office.girl_info.tired_tool_tip.tool_tip.leftSideText[0].text);
        EngineHost.RunSeconds(7f);
        Assert.NotEqual("", office.girl_info.talk.text);

        // Her live-score tooltip for singing at voice level 3 (S15, S16): rows aligned, +40%.
        girl.girl_data.live_programs.set_current(LiveProgramData.LiveProgram.sing);
        // Voice level 3 is the case whose row the tooltip must end with "+40%".
        girl.girl_data.get_current_voice().level = 3;
        TooltipController live = office.girl_info.overall_result.GetComponent<TooltipController>();
        // The type is set before the hover so the tooltip fills its live-score texts.
        live.pop_data_type = TooltipController.PopDataType.Live;
        live.GetComponent<TooltipMouseTrigger>().OnPointerEnter(null);
        string[] left = live.pop_texts_data.left_texts;
        string[] right = live.pop_texts_data.right_texts;
        Assert.Contains(MultiLanguageTable.GetText("art_score"), left);
        // The left and right columns must be the same length, so each label has a value beside it.
        Assert.Equal(left.Length, right.Length);
        int voice = System.Array.FindIndex(left, l => l.Contains("voice_level"));
        Assert.EndsWith("+40%", left[voice]);
        // The voice effect sits in the right column one row above the voice-level label, formatted
        // "+#;-#;0": 12 gives "+12", -5 gives "-5", and 0 gives "0".
        Assert.Equal(girl.girl_data.live_data.voice_effect.ToString("+#;-#;0"), right[voice - 1]);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void The_staff_list_shows_a_row_a_hired_girl_and_jumps_to_her()
    {
        OfficeScene office = Boot.PastTutorial("ListCo");
        Girl girl = AtDesk(office);
        GirlList list = Globals.LevelController.mainCanvas.transform.Find("GirlList").GetComponent<GirlList>();
        list.Open();
        EngineHost.RunSeconds(0.5f);
        // With one hired girl, exactly one row exists.
        GirlListItem row = Assert.Single(list.GetComponentsInChildren<GirlListItem>());
        Assert.Equal(girl.girl_data.stage_name, row.girl_name.text);

        row.check_girl_in_office_btn.onClick.Invoke();
        Assert.False(list.IsOpen());
        // The jump centres the camera pivot on her, so its cached x equals her position's x.
        Assert.Equal(girl.transform.position.x, office.campivot.pos_cache.x);

        list.Open();
        list.GetComponentInChildren<GirlListItem>().check_girl_in_girl_info_btn.onClick.Invoke();
        Assert.False(list.IsOpen());
        Assert.True(office.girl_info.IsOpen());
        Assert.Same(girl, office.choosen_girl);
        Assert.Null(EngineHost.LastException);
    }

    // Types into the field as a keyboard would, each character through its validator.
    static void Type(UnityEngine.UI.InputField field, string text)
    {
        // The field is cleared first, so repeated calls replace the text instead of appending to
        // it.
        field.text = "";
        foreach (char c in text)
        {
            // The validator receives the current text, the insert position at the end and the
            // character; a returned '\0' means the character is rejected.
            char added = field.onValidateInput(field.text, field.text.Length, c);
            if (added != '\0')
            {
                field.text += added;
            }
        }
    }

    static RenameGirlStageName OpenRename(OfficeScene office, Girl girl)
    {
        girl.Choosen();
        office.girl_info.rename_stage_name();
        // The rename window opened by rename_stage_name is found in the scene rather than
        // returned.
        return Object.FindObjectOfType<RenameGirlStageName>();
    }

    [Fact]
    public void Renaming_a_girl_takes_her_new_stage_name_but_not_an_empty_long_banned_or_taken_one()
    {
        OfficeScene office = Boot.PastTutorial("NameCo");
        Girl other = Boot.Hire(office).girl_ref;
        Girl girl = AtDesk(office);
        string name = girl.girl_data.stage_name;
        RenameGirlStageName rename = OpenRename(office, other);
        Assert.Equal(other.girl_data.stage_name, rename.msg.text);
        Type(rename.msg, "Mia");
        rename.NameComplete();
        Assert.Equal("Mia", other.girl_data.stage_name);
        Assert.True(Shows("rename_success"));
        (Globals.LevelController.wnd_list.Last() as BigCommonWnd).Close();

        rename = OpenRename(office, girl);

        Type(rename.msg, "");
        rename.NameComplete();
        Assert.True(Shows("stage_name_cannot_be_null"));

        // Spaces and '+' are rejected and the name is capped at seven characters, leaving
        // "LilyRos".
        Type(rename.msg, "Lily Rose+Ann");
        Assert.Equal("LilyRos", rename.msg.text);

        // "Mia" now belongs to the other girl, so the name is refused as taken.
        Type(rename.msg, "Mia");
        rename.NameComplete();
        Assert.True(Shows("rename_stage_name_wrong"));

        // harmony_strings is shared static state, so the finally block removes "Bad" even if an
        // assertion fails, keeping later tests unaffected.
        MultiLanguageTable.harmony_strings.Add("Bad");
        try
        {
            Type(rename.msg, "BadGirl");
            rename.NameComplete();
            Assert.True(Shows("harmony_needed"));
        }
        finally
        {
            MultiLanguageTable.harmony_strings.Remove("Bad");
        }
        // None of the refused names reached her, and the rename window stays open after each
        // refusal.
        Assert.Equal(name, girl.girl_data.stage_name);
        Assert.NotNull(Object.FindObjectOfType<RenameGirlStageName>());
        Assert.Null(EngineHost.LastException);
    }

    static TipDialogUI Tip()
    {
        // The most recent window is assumed to be a SmallCommonWnd; the cast throws if it is not.
        return ((SmallCommonWnd)Globals.LevelController.wnd_list.Last()).GetComponentInChildren<TipDialogUI>();
    }

    [Fact]
    public void The_boss_sets_a_girl_salary_and_answers_her_raise_request()
    {
        OfficeScene office = Boot.PastTutorial("PayCo");
        Girl girl = AtDesk(office);
        girl.Choosen();
        office.girl_info.AdjustSalary();
        // The validator drops the 'k', so "8k000" becomes 8000.
        Type(Tip().GetComponentInChildren<UnityEngine.UI.InputField>(), "8k000");
        Tip().confirm_btn.onClick.Invoke();
        Assert.Equal(8000, girl.girl_data.salary);

        // On Easy, a month's takings of six salaries make her ask for a raise.
        int asked = GameEndingData.girl_ask_salary_times;
        // These counters are static and persist across tests, so only their increase is asserted.
        int refused = GameEndingData.refuse_raise_girl_salary_times_when_girl_ask_salary;
        girl.girl_data.ask_salary_when_earn_money(6 * 8000);
        EngineHost.RunSeconds(3f);
        Assert.Equal(asked + 1, GameEndingData.girl_ask_salary_times);
        Assert.True(girl.girl_data.asked_raise);
        Assert.True(Shows("girl_ask_raise_salary"));
        Tip().refuse_btn.onClick.Invoke();
        Assert.Equal(refused + 1, GameEndingData.refuse_raise_girl_salary_times_when_girl_ask_salary);
        Assert.Equal(8000, girl.girl_data.salary);
        Assert.Null(EngineHost.LastException);
    }

    /// <summary>
    /// done is checked before each one-second step, so a condition already true costs no time;
    /// after at most max_seconds steps the final check fails the test if it is still false.
    /// </summary>
    static void RunUntil(System.Func<bool> done, float max_seconds)
    {
        for (float t = 0; !done() && t < max_seconds; t += 1f)
        {
            EngineHost.RunSeconds(1f);
        }
        Assert.True(done());
    }

    // Paid below her lowest salary at the month's end, she demands a suitable salary days later
    // (another girl, when given, on the same day).
    static GirlWantSuitableSalaryUI Underpaid(OfficeScene office, out Girl girl, GirlData also = null)
    {
        // A local copy is kept because the lambda at the end cannot capture an out parameter.
        Girl her = girl = AtDesk(office);
        girl.Choosen();
        office.girl_info.AdjustSalary();
        // 1000 is set as a salary below her lowest salary.
        Type(Tip().GetComponentInChildren<UnityEngine.UI.InputField>(), "1000");
        Tip().confirm_btn.onClick.Invoke();
        office.girl_info.Close();
        office.TimeSpeedUp();
        office.TimeSpeedUp();
        // The pop-ups that pause the clock (a WeChat client's first ask, new targets) are closed on the way to the bill.
        Assert.True(LiveTests.RunUntil(() => LiveTests.Ask("time-to-pay") != null, 200f, true));
        LiveTests.Ask("time-to-pay").confirm_btn.onClick.Invoke();
        office.finance_note.PayThisMonth();
        // The demand countdown starts at two to six days after the month is paid.
        Assert.InRange(girl.girl_data.days_to_get_suitable_salary, 2, 6);
        // Copying her countdown to the other girl makes both demands open on the same day.
        if (also != null) also.days_to_get_suitable_salary = girl.girl_data.days_to_get_suitable_salary;
        RunUntil(() => Object.FindObjectOfType<GirlWantSuitableSalaryUI>() != null, 60f);
        // Two demand dialogs can be open at once, so the one for this girl is picked.
        return Object.FindObjectsOfType<GirlWantSuitableSalaryUI>().First(d => d.girl_ref == her);
    }

    [Fact]
    public void An_underpaid_girl_demands_her_lowest_salary_and_the_boss_pays_the_difference_while_another_demand_keeps_time_paused()
    {
        OfficeScene office = Boot.PastTutorial("LowPayCo");
        GirlData other = Boot.Hire(office);
        GirlWantSuitableSalaryUI demand = Underpaid(office, out Girl girl, other);
        Assert.True(Shows("girl_want_suitable_salary_desc"));
        float cash = Globals.self.cash_amount;
        demand.confirm_btn.onClick.Invoke();
        // Only the difference is paid: with a lowest salary of 5000 and a current salary of 1000,
        // cash drops by 4000.
        Assert.Equal(cash - (girl.girl_data.lowest_salary - 1000), (float)Globals.self.cash_amount);
        Assert.Equal(girl.girl_data.lowest_salary, girl.girl_data.salary);
        Assert.Equal(0, girl.girl_data.days_to_leave);
        System.DateTime paid_at = Globals.self.date;
        EngineHost.RunSeconds(1f);
        // The other girl's demand is still open, so the date does not advance.
        Assert.Equal(paid_at, Globals.self.date);
        Object.FindObjectsOfType<GirlWantSuitableSalaryUI>().Single(d => d.girl_ref == other.girl_ref).refuse_btn.onClick.Invoke();
        EngineHost.RunSeconds(1f);
        Assert.True(Globals.self.date > paid_at);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_refused_girl_leaves_for_a_rival_with_a_month_of_salary()
    {
        OfficeScene office = Boot.PastTutorial("LeaveCo");
        GirlWantSuitableSalaryUI demand = Underpaid(office, out Girl girl);
        demand.refuse_btn.onClick.Invoke();
        // After a refusal she leaves in three to six days.
        Assert.InRange(girl.girl_data.days_to_leave, 3, 6);
        RunUntil(() => Object.FindObjectOfType<GirlLeaveUI>() != null, 60f);
        Assert.True(Shows("girl_job_hopping"));
        int jumps = GameEndingData.girl_jump_over_times;
        float cash = Globals.self.cash_amount;
        Object.FindObjectOfType<GirlLeaveUI>().confirm_btn.onClick.Invoke();
        // She takes one month of her salary, 1000, when she leaves.
        Assert.Equal(cash - 1000, (float)Globals.self.cash_amount);
        Assert.Equal(jumps + 1, GameEndingData.girl_jump_over_times);
        Assert.False(girl.girl_data.hired);
        // As the only hire she held room 0, which is now empty.
        Assert.Null(office.GetRoom(0).girl);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_girl_given_days_off_from_her_tired_icon_leaves_and_comes_back_rested()
    {
        OfficeScene office = Boot.PastTutorial("RestCo");
        Girl girl = AtDesk(office);
        office.GetRoom(girl.girl_data.room_idx).tired_icon.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Assert.Same(girl, office.choosen_girl);
        RestDaysUI rest = Object.FindObjectOfType<RestDaysUI>();
        // Nine increases stop at 7 and nine decreases stop at 1; two more increases then give 3.
        for (int i = 0; i < 9; i++) rest.IncreaseDays();
        Assert.Equal(7, rest.days);
        for (int i = 0; i < 9; i++) rest.DecreaseDays();
        Assert.Equal(1, rest.days);
        rest.IncreaseDays();
        rest.IncreaseDays();
        int ex = Globals.self.boss_data.EXP;
        int counted = GameEndingData.girl_rest_days_count;
        rest.Confirmed();

        Assert.Equal(3, girl.girl_data.rest_days);
        // EXP grows by girl_rest for each of the three rest days.
        Assert.Equal(ex + 3 * BossExIncreaseDatas.girl_rest, Globals.self.boss_data.EXP);
        Assert.Equal(counted + 3, GameEndingData.girl_rest_days_count);
        Assert.False(office.girl_info.IsOpen());
        EngineHost.RunSeconds(5f);
        girl.Choosen();
        Assert.True(Shows("going_holidays"));
        (Globals.LevelController.wnd_list.Last() as BigCommonWnd).Close();

        // 77 seconds are allowed for three days of rest to count down to zero.
        RunUntil(() => girl.girl_data.rest_days == 0, 3 * 24 + 5);
        Assert.True(Shows("tired_recover"));
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Firing_a_girl_sends_her_out_resets_her_and_saves()
    {
        OfficeScene office = Boot.PastTutorial("FireCo");
        Girl girl = AtDesk(office);
        girl.girl_data.live_programs.set_current(LiveProgramData.LiveProgram.sing);
        girl.Choosen();
        office.girl_info.fire_girl_btn_clicked();
        Assert.True(Shows("girl_salary_in_fire_gire"));
        office.girl_info.fire_girl_wnd.fire_girl();
        Assert.True(Shows("sure_to_fire_girl"));
        Tip().confirm_btn.onClick.Invoke();

        GirlData data = girl.girl_data;
        Assert.False(data.hired);
        // Her salary resets to her lowest salary times the satisfaction factor, truncated to int.
        Assert.Equal((int)(data.lowest_salary * data.get_fire_salary_increase_by_satisfaction()), data.salary);
        // Her current program returns to talk, although it was set to sing.
        Assert.Equal(LiveProgramData.LiveProgram.talk, data.live_programs.current);
        Assert.Null(office.GetRoom(0).girl);
        string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "Archives", "FireCo", "ini_" + data.index_id));
        Assert.Contains("hired=False", saved);
        // room_idx becomes -1 only after she walks out, and only then is room 0 free again.
        RunUntil(() => data.room_idx == -1, 10f);
        Assert.Equal(0, office.GetUnusedRoom());
        Assert.Null(EngineHost.LastException);
    }
}
