/*
 * Runs the office scene through its tutorial, saving and loading, the clock controls, the HUD
 * text, targets and shared services. Archives finds the save folder from the GAME_DATA_DIR
 * environment variable. Continue, Key and ToRecruitStep click through tutorial panels and press
 * keys as a player would. Elapsed measures the game time passed over some real seconds, which is
 * how the tests show the clock is held or running. Texts adds format strings to the language table
 * for one test and removes them on Dispose, so it wraps the reading code in a using block.
 */
using System;
using System.IO;
using System.Linq;
using Assets.Scripts.Main.Development;
using UnityEngine;
using Xunit;
using Step = PlayerInfo.AssistTutorial;

public class OfficeTests
{
    /// <summary>
    /// If GAME_DATA_DIR is unset, Path.Combine receives null and throws.
    /// </summary>
    static string Archives { get { return Path.Combine(Environment.GetEnvironmentVariable("GAME_DATA_DIR"), "Archives"); } }

    // The click that ends a tutorial panel's lines.
    static void Continue(GameObject panel)
    {
        panel.GetComponentInChildren<TypeWriterText>().click_continue_btn.onClick.Invoke();
    }

    // Down on one frame, up on the next.
    static void Key(KeyCode key)
    {
        EngineHost.PressKey(key);
        // Two frames at 60 per second let the key go down on one frame and be seen released on the
        // next.
        EngineHost.RunSeconds(2 / 60f);
    }

    // Help wanted, welcome, the goal, the pause button, Space, the recruit tip.
    static void ToRecruitStep(OfficeScene office)
    {
        // The first four panels end with clicks. The fifth follows only after Space is pressed and
        // about a second passes.
        for (int i = 0; i < 4; i++)
        {
            Continue(office.force_assist[i]);
        }
        Key(KeyCode.Space);
        EngineHost.RunSeconds(1.1f);
        Continue(office.force_assist[4]);
    }

    static TimeSpan Elapsed(float seconds)
    {
        // The result is the game-date difference, so it is zero while the clock is held.
        DateTime from = Globals.self.date;
        EngineHost.RunSeconds(seconds);
        return Globals.self.date - from;
    }

    // src's table holds the office's strings only as their keys and values; these give the few a test reads a format.
    sealed class Texts : IDisposable
    {
        /// <summary>
        /// Holds alternating key and format pairs. An odd count would throw on the missing format
        /// in the constructor.
        /// </summary>
        readonly string[] key_format;

        public Texts(params string[] key_format)
        {
            this.key_format = key_format;
            for (int i = 0; i < key_format.Length; i += 2)
            {
                // The format fills the first three slots of the entry and the last two are empty.
                // Any existing entry for the key is replaced, and Dispose removes it rather than
                // restoring it.
                MultiLanguageTable.table[key_format[i]] = new[] { key_format[i + 1], key_format[i + 1], key_format[i + 1], "", "" };
            }
        }

        public void Dispose()
        {
            for (int i = 0; i < key_format.Length; i += 2)
            {
                MultiLanguageTable.table.Remove(key_format[i]);
            }
        }
    }

    // From the title: the archive menu's first slot, then the load dialog's confirm.
    static OfficeScene LoadFirstArchive()
    {
        // Opens the load menu, picks the first slot, confirms, and waits three seconds for the
        // office scene.
        Globals.title_scene_controller.load_game_menu_btn();
        UnityEngine.Object.FindObjectOfType<MenuArchives>().archive_items[0].btn.onClick.Invoke();
        Globals.title_scene_controller.load_confirm();
        EngineHost.RunSeconds(3f);
        Assert.Equal("office", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        return Globals.office_scene;
    }

    [Fact]
    public void A_new_company_enters_the_office_at_the_first_tutorial_step()
    {
        OfficeScene office = Boot.NewGame("StarCo");

        Assert.Equal("StarCo", Globals.self.company_name);
        Assert.Equal(Step.welcome_and_need_help_or_not, Globals.self.assist_idx);
        // All rooms of the first office are active and 15 girls are available, none of them hired
        // yet.
        Assert.True(office.office_list[0].rooms.All(r => r.gameObject.activeInHierarchy));
        Assert.Equal(15, office.girls.Count);
        Assert.True(office.force_assist[0].activeSelf);
        // The tutorial holds the clock and most controls.
        Assert.Equal(TimeSpan.Zero, Elapsed(1f));
        Assert.False(office.recruit_btn.interactable);
        Assert.Equal("this_is_your_goal", office.first_target.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Following_the_tutorial_reaches_the_recruit_goal_which_a_reload_after_a_hire_passes_on_to_her_info()   // S23
    {
        OfficeScene office = Boot.NewGame("HireCo");
        ToRecruitStep(office);
        Assert.Equal(Step.recruit_player_move, Globals.self.assist_idx);
        Assert.Equal("target_recruit", office.first_target.text);
        Assert.True(office.recruit_btn.interactable);

        // A girl hired, but the step not advanced, when she reaches her room and the game saves.
        Globals.self.girl_datas[2].girl_ref.Hired();
        EngineHost.RunSeconds(5f);
        // After five seconds she is in her room and the game has saved. The quit to title must not
        // change this date.
        string saved = new IniFile("HireCo/ini").get("date");
        EngineHost.RunSeconds(1f);
        // The menu's way back to the title does not save.
        office.menu.Open();
        office.menu.QuitToTitle();
        EngineHost.RunSeconds(2f);
        Assert.Equal(saved, new IniFile("HireCo/ini").get("date"));

        office = LoadFirstArchive();
        EngineHost.RunSeconds(2f);
        // On reload the tutorial moves on to the girl-info tip and shows panel 5.
        Assert.Equal(Step.check_girl_info_tip, Globals.self.assist_idx);
        Assert.True(office.force_assist[5].activeSelf);

        // Her panel's lines, then a click on her (the finger's handler) opens her info and the next panels.
        Continue(office.force_assist[5]);
        Assert.Equal(Step.check_girl_info_player_move, Globals.self.assist_idx);
        Assert.False(office.force_assist_root.activeSelf);
        Globals.self.GetHiredGirl().girl_ref.Choosen();
        Assert.Equal(Step.this_is_girl_info, Globals.self.assist_idx);
        Assert.True(office.girl_info.IsOpen());
        Assert.True(office.force_assist_root.activeSelf && office.force_assist[6].activeSelf);
        // The panel just left is step minus 4 and the next one is step minus 3. This puts
        // this_is_fans_number at 10: it continues panel 6 and shows panel 7.
        foreach (Step next in new[] { Step.this_is_fans_number, Step.try_arrange_program })
        {
            Continue(office.force_assist[(int)next - 4]);
            Assert.Equal(next, Globals.self.assist_idx);
            Assert.True(office.force_assist[(int)next - 3].activeSelf && !office.force_assist[(int)next - 4].activeSelf);
        }
        // A short run checks that no exception follows the last panel.
        EngineHost.RunSeconds(0.1f);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Returning_to_the_title_saves_and_the_company_loads_back_as_it_was_left()
    {
        OfficeScene office = Boot.PastTutorial("TripCo");
        Globals.self.girl_datas[3].girl_ref.Hired();
        office.ChangeCash(-1234.5f);
        EngineHost.RunSeconds(3f);
        PlayerInfo left = Globals.self;
        DateTime date = left.date;
        // to_title saves and loads the title scene, after which Globals.self is null.
        office.to_title();
        EngineHost.RunSeconds(2f);
        Assert.Equal("Title", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Null(Globals.self);
        // The company's folder is packed into a zip named after the company.
        Assert.True(File.Exists(Path.Combine(Archives, "TripCo.zip")));

        office = LoadFirstArchive();
        Assert.Equal((float)left.cash_amount, (float)Globals.self.cash_amount);
        Assert.Equal(left.assist_idx, Globals.self.assist_idx);
        Assert.Equal(left.targets, Globals.self.targets);
        Assert.True(Globals.self.girl_datas[3].hired);
        // The clock goes on from the saved date: a second (an hour) has run since the office opened.
        Assert.InRange((Globals.self.date - date).TotalHours, 0.5, 1.5);
        Assert.Equal("develop_a_gift 1", office.first_target.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Skipping_the_tutorial_pays_the_starting_cash_unlocks_the_controls_and_saves()
    {
        OfficeScene office = Boot.PastTutorial("SkipCo");

        Assert.Equal(Step.first_kpi_player_move, Globals.self.assist_idx);
        // The starting cash comes from two parts, and none of it counts as income for the month.
        Assert.Equal(Globals.initial_cash_by_sys + Globals.initial_cash_by_company, (float)Globals.self.cash_amount);
        Assert.Equal(0f, (float)Globals.self.cash_increase_during_month);
        Assert.Equal(4, Globals.self.targets.Count);
        Assert.True(office.gifts_btn.interactable && office.recruit_btn.interactable);
        // The ini file must hold this exact line for the skipped tutorial's step.
        Assert.Contains("assist_idx=first_kpi_player_move", File.ReadAllLines(Path.Combine(Archives, "SkipCo", "ini")));
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Space_and_the_pause_button_stop_and_restart_the_clock()
    {
        OfficeScene office = Boot.PastTutorial();
        Key(KeyCode.Space);
        Assert.Equal(TimeSpan.Zero, Elapsed(1f));
        // While paused, the button shows the go_on sprite and the girls' animators stop.
        Assert.Equal("go_on", office.pause_and_go_on_icon.image.sprite.name);
        Assert.False(office.girls[0].animator.enabled);

        office.pause_and_go_on_btn_click();
        Assert.True(Elapsed(1f) > TimeSpan.Zero);
        Assert.Equal("pause", office.pause_and_go_on_icon.image.sprite.name);

        // Pauses are counted, and Space never lifts one that a window holds.
        office.PauseTime(true);
        office.PauseTime(true);
        Key(KeyCode.Space);
        office.PauseTime(false);
        Assert.Equal(TimeSpan.Zero, Elapsed(1f));
        // While a window holds a pause, the pause button cannot be used.
        Assert.False(office.pause_and_go_on_icon.interactable);
        office.PauseTime(false);
        Assert.True(Elapsed(1f) > TimeSpan.Zero);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Keys_1_and_2_and_the_buttons_change_the_game_speed()
    {
        OfficeScene office = Boot.PastTutorial();
        // Three presses of 2 end at X4. At X4 a real second covers four game hours, checked to one
        // decimal.
        Key(KeyCode.Alpha2);
        Assert.Equal("X2", office.time_speed_text.text);
        Key(KeyCode.Alpha2);
        Key(KeyCode.Alpha2);
        Assert.Equal("X4", office.time_speed_text.text);
        Assert.Equal(4f, office.girls[0].animator.speed);
        Assert.Equal(4.0, Elapsed(1f).TotalHours, 1);

        // Pressing 1 and then TimeSpeedDown reaches X1, and one TimeSpeedUp gives X2.
        Key(KeyCode.Alpha1);
        office.TimeSpeedDown();
        Assert.Equal("X1", office.time_speed_text.text);
        office.TimeSpeedUp();
        Assert.Equal("X2", office.time_speed_text.text);
        Assert.Null(EngineHost.LastException);
    }

    // Her fans, her gifts and her random-event counter.
    static (float, int, int) Streamed(GirlData girl)
    {
        return (girl.fans_data.fans_count, girl.gift_gain_list.Sum(g => g.count), girl.next_random_event_time_counter);
    }

    // In how many frames of these real seconds each of them grew.
    static (int, int, int) Growth(GirlData girl, float seconds)
    {
        (int fans, int gifts, int events) grew = (0, 0, 0);
        // Counts the frames in which each value rose, not by how much it rose. Every frame
        // compares with the one before.
        for (int i = 0; i < seconds * 60; i++)
        {
            var before = Streamed(girl);
            EngineHost.Frame();
            var after = Streamed(girl);
            grew = (grew.fans + (after.Item1 > before.Item1 ? 1 : 0), grew.gifts + (after.Item2 > before.Item2 ? 1 : 0), grew.events + (after.Item3 > before.Item3 ? 1 : 0));
        }
        return grew;
    }

    [Fact]
    public void Space_stops_a_streaming_girls_fans_gifts_and_events_and_x4_hastens_them()
    {
        OfficeScene office = Boot.PastTutorial();
        GirlData girl = Boot.Hire(office);
        EngineHost.RunSeconds(6f);
        Assert.False(girl.girl_ref.work_off);
        // Her gifts are drawn at random (the office's music reseeds the draws from the clock).
        UnityEngine.Random.InitState(26);

        Key(KeyCode.Space);
        // The snapshot taken while paused must equal the one five seconds later.
        var paused = Streamed(girl);
        EngineHost.RunSeconds(5f);
        Assert.Equal(paused, Streamed(girl));

        Key(KeyCode.Space);
        var x1 = Growth(girl, 5f);
        Key(KeyCode.Alpha2);
        Key(KeyCode.Alpha2);
        var x4 = Growth(girl, 5f);
        Assert.True(x1.Item1 > 0 && x1.Item2 > 0 && x1.Item3 > 0, x1.ToString());
        // X4 must beat X1 on all three counts. The message shows both tuples when it fails.
        Assert.True(x4.Item1 > x1.Item1 && x4.Item2 > x1.Item2 && x4.Item3 > x1.Item3, x1 + " " + x4);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void The_clock_runs_the_days_and_the_hired_girls_data()
    {
        OfficeScene office = Boot.PastTutorial();
        GirlData girl = Globals.self.girl_datas[0];
        girl.girl_ref.Hired();
        int menstruation_days = girl.menstruation_days;
        float tired = girl.tired;

        // At one game hour per second, 24.5 seconds crosses one day from 1 January 2018.
        EngineHost.RunSeconds(24.5f);

        Assert.Equal(new DateTime(2018, 1, 2), Globals.self.date.Date);
        Assert.Equal(menstruation_days + 1, girl.menstruation_days);
        Assert.True(girl.tired > tired);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Targets_head_the_marquee_fill_the_tooltip_and_a_done_one_pauses_time()
    {
        OfficeScene office = Boot.PastTutorial();
        // The first target leads the scrolling text.
        Assert.Equal("develop_a_gift 1", office.scroll_text.texts[0].text);

        // The tooltip is opened by calling its pointer-enter handler with a null event.
        office.first_target.GetComponent<TooltipMouseTrigger>().OnPointerEnter(null);
        var lines = office.first_target.GetComponent<TooltipController>().tool_tip.leftSideText.Select(l => l.text);
        // The tooltip lists all targets numbered in order under a heading. Keys without a table
        // entry show as raw keys, followed by their values.
        Assert.Equal(new[] { "all_targets：", "1、develop_a_gift 1", "2、one_girl_has_100_live_score", "3、up_platform_level", "4、first_kpi_target 100000" }, lines);

        // Achieving the first target drops it, moves the next one up, and opens a feedback window
        // that holds the clock until confirmed.
        office.achieve_target_dialog("develop_a_gift 1");
        Assert.Equal("one_girl_has_100_live_score", office.first_target.text);
        TargetFeedbackUI done = UnityEngine.Object.FindObjectOfType<TargetFeedbackUI>();
        Assert.Equal("develop_a_gift 1", done.target_text.text);
        Assert.Equal(TimeSpan.Zero, Elapsed(0.5f));
        done.big_common_wnd.confirm_btn.onClick.Invoke();
        Assert.True(Elapsed(0.5f) > TimeSpan.Zero);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void The_office_HUD_shows_the_clock_cash_boss_level_and_countdowns()
    {
        OfficeScene office = Boot.PastTutorial();
        // The formats make the date, countdown and level texts readable for this block only.
        using (new Texts("date", "{0}/{1}/{2} {3}h", "day_to_ceremony", "{0} days", "boss_level", "Lv{0}"))
        {
            // The cash is 60000.9, which shows as 60000, so the display drops the fraction rather
            // than rounding up to 60001.
            office.ChangeCash(0.9f);
            office.ChangeEX(10, Vector3.zero);
            EngineHost.RunSeconds(5f);

            // Five seconds from midnight on 1 January gives 5h.
            Assert.Equal("2018/1/1 5h", office.clock_time.text);
            Assert.Equal("￥60000", office.cash.text);
            Assert.Equal("45 days", office.day_to_ceremony.text);
            Assert.Equal("Lv1", office.boss_level.text);
            Assert.Equal(10, Globals.self.boss_data.EXP);
            // With no debt, the repayment countdown's panel is hidden.
            Assert.False(office.day_to_pay_debt.transform.parent.gameObject.activeSelf);
            Assert.Null(EngineHost.LastException);
        }
    }

    [Fact]
    public void The_clock_a_resume_and_the_archive_list_show_their_values()
    {
        OfficeScene office = Boot.PastTutorial("CashCo");
        DateTime date = Globals.self.date;
        // Outside a Texts block the clock shows year-month-day hour:00.
        Assert.Equal(date.Year + "-" + date.Month + "-" + date.Day + " " + date.Hour + ":00", office.clock_time.text);

        office.recruit.Open();
        ResumeGirl resume = office.recruit.resumes[0];
        GirlData girl = Globals.self.GetGirlData(int.Parse(resume.name));
        // Résumé texts show the raw key followed by the value, with the salary written as a whole
        // number.
        Assert.Equal("hire_salary " + girl.salary.ToString("F0"), resume.wish_salary.text);
        Assert.Equal("recruit_age " + girl.age, resume.age.text);

        string cash = ((float)Globals.self.cash_amount).ToString("F0");
        office.to_title();
        EngineHost.RunSeconds(2f);
        Globals.title_scene_controller.load_game_menu_btn();
        ArchiveItem slot = UnityEngine.Object.FindObjectOfType<MenuArchives>().archive_items[0];
        Assert.StartsWith("CashCo", slot.company_name.text);
        // The slot's cash is the saved cash written as a whole number.
        Assert.Equal("archive_cashAmount " + cash, slot.cashAmount.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Esc_opens_the_menu_which_pauses_time_and_closes_the_top_window()
    {
        OfficeScene office = Boot.NewGame();
        // Not while a tutorial panel talks.
        Key(KeyCode.Escape);
        Assert.False(office.menu.IsOpen());
        // jump_assist skips the tutorial, and the no-help panel's lines are clicked through.
        office.jump_assist();
        Continue(office.not_need_help_obj);

        Key(KeyCode.Escape);
        Assert.True(office.menu.IsOpen());
        // The open menu holds the clock, and Esc closes it and lets the clock run again.
        Assert.Equal(TimeSpan.Zero, Elapsed(0.5f));
        Key(KeyCode.Escape);
        Assert.False(office.menu.IsOpen());
        Assert.True(Elapsed(0.5f) > TimeSpan.Zero);

        office.menu.Open();
        office.menu.ContinueGame();
        // ContinueGame closes the menu, leaving one window in wnd_list.
        Assert.Single(office.wnd_list);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Saving_from_the_menu_writes_the_ini_files_and_the_archive_zip()
    {
        OfficeScene office = Boot.PastTutorial("SaveCo");
        string dir = Path.Combine(Archives, "SaveCo");
        office.menu.Open();
        office.menu.SaveAchives();

        Assert.True(office.menu.save_complete.activeSelf);
        // Every listed file must be in the company folder after a menu save.
        foreach (string file in new[] { "ini", "ini_0", "Room_Data_0", "ini_game_ending", "ini_award_record", "ini_Furniture_In_Stock", "ini_suits" })
        {
            Assert.True(File.Exists(Path.Combine(dir, file)), file);
        }
        Assert.True(File.Exists(dir + ".zip"));

        // Quitting saves too and packs the folder away.
        EngineHost.RunSeconds(2f);
        DateTime date = Globals.self.date;
        // Quitting saves again and removes the folder, leaving only the zip.
        Application.Quit();
        Assert.False(Directory.Exists(dir));
        using (var zip = System.IO.Compression.ZipFile.OpenRead(dir + ".zip"))
        using (var reader = new StreamReader(zip.GetEntry("ini").Open()))
        {
            // The ini inside the zip holds the date as it was at quit.
            Assert.Contains("date=" + date, reader.ReadToEnd());
        }
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void ChangeCash_refuses_to_go_below_zero_and_offers_a_loan_then_the_over_cost_notice()
    {
        OfficeScene office = Boot.PastTutorial("LoanCo", easy: false);
        // Spending 100000 from 60000 is refused, and the cash is unchanged.
        Assert.False(office.ChangeCash(-100000f));
        Assert.Equal(60000f, (float)Globals.self.cash_amount);

        ReceiveDebtUI loan = UnityEngine.Object.FindObjectOfType<ReceiveDebtUI>();
        loan.confirm_btn.onClick.Invoke();
        loan.confirm_btn.onClick.Invoke();
        Assert.Equal(Globals.receive_debt_cash, Globals.self.debt_cash);
        // 60000 plus the loan gives 110000, so receive_debt_cash is 50000 here.
        Assert.Equal(110000f, (float)Globals.self.cash_amount);
        // A loan is no income; the debt countdown shows.
        Assert.Equal(0f, (float)Globals.self.cash_increase_during_month);
        EngineHost.Frame();
        Assert.True(office.day_to_pay_debt.transform.parent.gameObject.activeSelf);

        // With a debt outstanding, an overspend brings the over-cost notice instead of another
        // loan.
        Assert.False(office.ChangeCash(-200000f));
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<OverCostUI>());
        Assert.True(office.ChangeCash(500f));
        Assert.Equal(500f, (float)Globals.self.cash_increase_during_month);
        // A successful ChangeCash saves the cash at once, so the ini reads 110500.
        Assert.Equal("110500", new IniFile("LoanCo/ini").get("cashAmount"));
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Services_texts_delayed_calls_pop_up_queue_and_analytics()
    {
        // Events are cleared first, so the log_in event counted must come from this boot.
        Countly.Events.Clear();
        OfficeScene office = Boot.PastTutorial();
        Assert.Contains(Countly.Events, e => e.Key == "log_in");

        // GetText puts "30" into the entry's placeholder.
        Assert.Equal("负面舆论立即减少：30%", MultiLanguageTable.GetText("bad_public_dec", "30"));
        // SetText with a key missing from the table shows the key itself.
        Globals.languageTable.SetText(office.boss_level, "no_such_key");
        Assert.Equal("no_such_key", office.boss_level.text);

        // Game-time calls wait while time is paused; real-time ones do not.
        bool game_call = false, real_call = false;
        office.SleepThenCallFunction(1f, () => game_call = true);
        // The third argument makes the delay count real time, so a pause does not hold it.
        office.SleepThenCallFunction(1f, () => real_call = true, true);
        office.PauseTime(true);
        EngineHost.RunSeconds(1.1f);
        Assert.True(real_call && !game_call);
        office.PauseTime(false);
        EngineHost.RunSeconds(1.1f);
        Assert.True(game_call);

        // Pop-up windows open one after another.
        Window first = SceneTable.Add<Window>("first", office.mainCanvas.transform, false);
        Window second = SceneTable.Add<Window>("second", office.mainCanvas.transform, false);
        office.pop_wnds_queue.In(first);
        office.pop_wnds_queue.In(second);
        Assert.True(first.IsOpen() && !second.IsOpen());
        first.Close();
        office.pop_wnds_queue.Out();
        EngineHost.RunSeconds(0.6f);
        Assert.True(second.IsOpen());
        office.menu.Open();
        // close_opened_wnds shuts the menu and leaves one window.
        office.close_opened_wnds();
        Assert.Single(office.wnd_list);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void The_first_KPI_step_of_the_tutorial_stores_targets_that_clear()   // S4
    {
        OfficeScene office = Boot.PastTutorial();
        using (new Texts("develop_a_gift", "Develop {0} gift", "first_kpi_target", "Reach {0} cash"))
        {
            // As the tutorial reaches the step after the furniture panel.
            Globals.self.assist_idx = Step.first_kpi;
            office.NextAssist();
            Continue(office.force_assist[28]);
            Assert.Equal(new[] { "Develop 1 gift", "one_girl_has_100_live_score", "up_platform_level", "Reach 100000 cash" }, Globals.self.targets);
            Assert.Equal("Develop 1 gift", office.first_target.text);

            // 60000 plus 50000 passes the 100000 target, so it clears and the tutorial moves on to
            // rent_a_room_target.
            office.ChangeCash(50000f);
            Assert.DoesNotContain("Reach 100000 cash", Globals.self.targets);
            Assert.Equal(Step.rent_a_room_target, Globals.self.assist_idx);
            Assert.Null(EngineHost.LastException);
        }
    }
}
