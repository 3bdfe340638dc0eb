/*
 * Drives the live-streaming side of the game frame by frame through the engine host and checks
 * what a player would see. The shared helpers build each test's state in a fixed order. NewCompany
 * boots a company past the tutorial, Hire takes a résumé from the Recruit window, and
 * HireAndChoose waits for her to sit and opens her info panel. OpenArrange and Choose then work
 * the program window. Each test advances game time with EngineHost.RunSeconds or RunUntil, asserts
 * on Globals.self and on windows found in the scene, and ends by checking that the host recorded
 * no exception.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LiveTests
{
    // Runs frames until done() holds, for at most max_seconds; big windows that pop up meanwhile
    // (targets, reports) are closed when asked, as a player would.
    internal static bool RunUntil(System.Func<bool> done, float max_seconds, bool close_pop_ups = false)
    {
        // The budget is max_seconds times 60 frames, so 100f allows at most 6000 frames. done() is
        // tested before every frame and once more on return, so a condition met on the very last
        // frame still returns true.
        for (int i = 0; i < max_seconds * 60 && !done(); i++)
        {
            EngineHost.Frame();
            // Dialogs are closed only while the condition is unmet. A pop-up that is itself the
            // awaited condition, such as a request found by Ask, is left open for the caller.
            if (close_pop_ups && !done())
            {
                FurnitureTests.CloseDialogs();      // new targets, and a WeChat client's first ask
            }
        }
        return done();
    }

    // The open "go and check" request whose words are those of that key.
    internal static GoCheckUI Ask(string key, params string[] values)
    {
        // Matches on the shown text formatted with the same values, so two requests of one key for
        // different girls are told apart. FirstOrDefault gives null when none is open, which is
        // what RunUntil polls for.
        return Object.FindObjectsOfType<GoCheckUI>().FirstOrDefault(u => u.main_words.text == MultiLanguageTable.GetText(key, values));
    }

    static OfficeScene NewCompany()
    {
        OfficeScene office = Boot.PastTutorial("LiveCo");
        // One second of running lets the freshly loaded office settle before anything is clicked.
        EngineHost.RunSeconds(1f);
        return office;
    }

    // Hires girl id from the Recruit window's résumés (the first ones are girls 2, 3 and 7).
    static Girl Hire(OfficeScene office, int id)
    {
        office.recruit.Open();
        // Résumés are matched by GameObject name, which holds the girl id as text, and only active
        // résumés count.
        office.recruit.HireHer(System.Array.FindIndex(office.recruit.resumes, r => r.gameObject.activeSelf && r.name == id.ToString()));
        // Hiring opens a confirmation, taken here as the newest BigCommonWnd in wnd_list, and only
        // that Confirm actually sets hired.
        office.wnd_list.OfType<BigCommonWnd>().Last().Confirm();
        Assert.True(Globals.self.GetGirlData(id).hired);
        return Globals.self.GetGirlData(id).girl_ref;
    }

    // Hires girl id, waits until she sits at her desk, and clicks her (GirlInfo opens).
    static Girl HireAndChoose(out OfficeScene office, int id = 2)
    {
        office = NewCompany();
        Girl girl = Hire(office, id);
        // Six seconds lets her walk to her desk. work_off being false shows she has arrived and is
        // working, which Choosen needs for GirlInfo to open.
        EngineHost.RunSeconds(6f);
        Assert.False(girl.work_off);
        girl.Choosen();
        Assert.True(office.girl_info.IsOpen());
        return girl;
    }

    internal static ArrangeLiveProgram OpenArrange(OfficeScene office)
    {
        office.girl_info.ArrangeLiveProgramBtnClicked();
        Assert.True(office.arrange_live_program_wnd.IsOpen());
        return office.arrange_live_program_wnd;
    }

    // Clicks the list's row for the option that matches.
    internal static void Choose(ChooseList list, System.Func<GirlLiveOptionData, bool> match)
    {
        // First throws when no row matches. Invoking the row Button's onClick runs the same
        // handler as a player's click.
        list.option_UIs.First(ui => match(ui.data_ref)).GetComponent<Button>().onClick.Invoke();
    }

    [Fact]
    public void Arranging_a_program_sets_it_and_shows_her_predicted_result()
    {
        GirlData data = HireAndChoose(out OfficeScene office).girl_data;
        ArrangeLiveProgram wnd = OpenArrange(office);
        // Each list's data_ref is cast to that list's own option type, so pairing the wrong
        // predicate with a list throws an invalid cast.
        Choose(wnd.live_programs_list, d => ((LiveProgramData)d).program == LiveProgramData.LiveProgram.taobao);
        Choose(wnd.voice_list, d => ((VoiceData)d).style == VoiceData.VoiceStyle.wordless);
        // Any clothing style except none_cloth_style is accepted, so the test does not depend on
        // which clothes come first.
        Choose(wnd.clothes_list, d => ((ClothStyleData)d).style != ClothStyleData.ClothStyleType.none_cloth_style);
        Assert.True(wnd.right_panel.activeSelf);
        wnd.decide_program();
        Assert.False(wnd.IsOpen());
        // Comparing tuples checks the program and the voice in one assertion.
        Assert.Equal((LiveProgramData.LiveProgram.taobao, VoiceData.VoiceStyle.wordless), (data.live_programs.current, data.voices.current));
        Assert.NotEqual(ClothStyleData.ClothStyleType.none_cloth_style, data.clothes.current);
        // Deciding puts her on wait_for_report_girls, which is what later makes the info panel ask
        // before re-arranging.
        Assert.Contains(data, Globals.self.wait_for_report_girls);
        // Taobao wants a friendly or sweet voice; one without words goes badly.
        Assert.Equal(GirlData.Match.bad, data.arrange_result.voice_x_program);
        GirlPredictArrangeResultUI predict = Object.FindObjectOfType<GirlPredictArrangeResultUI>();
        Assert.Equal(MultiLanguageTable.GetText(data.arrange_result.get_result_predict()), predict.girl_words.text);
        Assert.Equal(MultiLanguageTable.GetText("taobao"), predict.program_name.text);
        predict.big_common_wnd.Confirm();

        // While her report is pending, arranging again asks first.
        office.girl_info.ArrangeLiveProgramBtnClicked();
        Assert.True(office.girl_info.arrange_change_when_waiting_report.activeSelf);
        // Declining leaves the arrange window shut. Only the yes handler below opens it.
        office.girl_info.no_arrange_change_when_waiting_report();
        Assert.False(wnd.IsOpen());
        office.girl_info.ArrangeLiveProgramBtnClicked();
        office.girl_info.yes_arrange_change_when_waiting_report();
        Assert.True(wnd.IsOpen());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_program_test_report_arrives_three_game_hours_later()
    {
        GirlData data = HireAndChoose(out OfficeScene office).girl_data;
        // decide_program is called with nothing chosen, so the window's default choices are used.
        OpenArrange(office).decide_program();
        Object.FindObjectOfType<GirlPredictArrangeResultUI>().big_common_wnd.Confirm();
        office.girl_info.Close();
        // At 2.5 s there is no report and at 3.5 s there is one. At the default speed of one game
        // hour per real second, this brackets the three game hours in the test's name.
        EngineHost.RunSeconds(2.5f);
        Assert.Null(Object.FindObjectOfType<GirlReportedUI>());
        EngineHost.RunSeconds(1f);

        GirlReportedUI report = Object.FindObjectOfType<GirlReportedUI>();
        Assert.DoesNotContain(data, Globals.self.wait_for_report_girls);
        // Contains relies on equality, so a freshly generated history must compare equal to the
        // record stored when the report arrived.
        Assert.Contains(data.generate_history(), Globals.self.arrange_history);
        Assert.True(data.live_programs.get_current_option_data().is_tried);
        Assert.Equal(MultiLanguageTable.GetText(data.arrange_result.get_result_report_str()), report.overall_report.text);
        ArrangeLiveProgram marks = office.arrange_live_program_wnd;
        // The icon index is trend minus 1 and match plus 1, so the lowest trend value is expected
        // to be 1 and the lowest match value -1, each mapping to index 0.
        Assert.Same(marks.trend_mark_prefab[(int)data.arrange_result.trend - 1].sprite, report.program_result_icon.sprite);
        Assert.Same(marks.match_result_mark_prefab[(int)data.arrange_result.voice_x_program + 1].sprite, report.voice_result_icon.sprite);
        Assert.Same(marks.match_result_mark_prefab[(int)data.arrange_result.clothes_x_program + 1].sprite, report.clothes_result_icon.sprite);

        int ex = Globals.self.boss_data.EXP;
        // The confirm button is clicked rather than Confirm() being called, so the report's own
        // handler runs. It grants BossExIncreaseDatas.girl_report experience and hands back to her
        // info panel.
        report.big_common_wnd.confirm_btn.onClick.Invoke();
        Assert.Equal(ex + BossExIncreaseDatas.girl_report, Globals.self.boss_data.EXP);
        Assert.True(office.girl_info.IsOpen());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Streaming_girls_act_their_program_and_the_nearest_plays_its_music()
    {
        // Girl 7 is hired here instead of the default girl 2.
        Girl girl = HireAndChoose(out OfficeScene office, 7);
        ArrangeLiveProgram wnd = OpenArrange(office);
        Choose(wnd.live_programs_list, d => ((LiveProgramData)d).program == LiveProgramData.LiveProgram.dance);
        wnd.decide_program();
        Object.FindObjectOfType<GirlPredictArrangeResultUI>().big_common_wnd.Confirm();
        office.girl_info.Close();
        // Streaming starts as soon as her info panel closes: her audio plays and her live chair is
        // hidden. Only after the next frame is the nearest streamer unmuted and the background
        // music muted.
        Assert.True(girl.audioSource.isPlaying);
        Assert.False(girl.room.live_chair.activeSelf);
        EngineHost.Frame();
        Assert.False(girl.audioSource.mute);
        Assert.True(Globals.bgm_player.audioSource.mute);

        GirlData.AbilitySkilledData skilled = girl.girl_data.attractive_ability_data.ability_skilled_data;
        // The art skill's time is the baseline, and the dance program is expected to raise it.
        float art = skilled.valid_duration_art;
        EngineHost.RunSeconds(3.5f);
        // The report arrives at about 3.5 s and is closed so it stops holding the game.
        Object.FindObjectOfType<GirlReportedUI>().big_common_wnd.Close();
        EngineHost.RunSeconds(3f);
        Assert.True(skilled.valid_duration_art > art);
        // One voice line at a time (her greeting played when she was clicked), then 5 s of quiet.
        Assert.True(office.PlayGirlVoice(girl, girl.greeting_voices));
        Assert.False(office.PlayGirlVoice(girl, girl.agree_voices));
        EngineHost.RunSeconds(5.1f);
        // At 5.1 s the quiet after her last line has passed, so a new line is allowed.
        Assert.True(office.PlayGirlVoice(girl, girl.agree_voices));

        // Every day and a half or more she takes a coffee break, then walks back to stream.
        Assert.True(RunUntil(() => girl.work_off, 100f));
        Assert.True(RunUntil(() => !girl.work_off, 30f));
        Assert.True(girl.audioSource.isPlaying);

        // A cam-girls stream trains all three skills.
        girl.girl_data.live_programs.set_current(LiveProgramData.LiveProgram.cam_girls);
        (float talk, float game, art) = (skilled.valid_duration_talk, skilled.valid_duration_game, skilled.valid_duration_art);
        // LiveProgramDuration is called with 10 seconds, so each of the three skills should grow
        // by exactly 10. For example, talk 4 becomes 14.
        girl.LiveProgramDuration(10f);
        Assert.Equal((talk + 10f, game + 10f, art + 10f), (skilled.valid_duration_talk, skilled.valid_duration_game, skilled.valid_duration_art));

        // Her chat lines in a battle-arena game reach all 106 lines (pubg's line 48 is there too).
        girl.girl_data.live_programs.set_current(LiveProgramData.LiveProgram.lol);
        var shown = new System.Collections.Generic.HashSet<string>();
        // Each Talk call draws a random line, and 600 draws are collected as distinct texts.
        for (int i = 0; i < 600; i++)
        {
            office.girl_info.Talk();
            shown.Add(office.girl_info.talk.text);
        }
        Assert.Contains(Enumerable.Range(100, 6), n => shown.Contains(MultiLanguageTable.GetText("moba_lines_" + n)));
        Assert.True(MultiLanguageTable.table.ContainsKey("pubg_lines_48"));
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Collecting_her_gifts_turns_them_into_cash_and_her_earnings()
    {
        Girl girl = HireAndChoose(out OfficeScene office);
        GirlData data = girl.girl_data;
        office.girl_info.Close();
        // Waits up to 60 s for her first gifts. The total is cast to int because the collect
        // window shows whole yuan.
        Assert.True(RunUntil(() => data.get_gifts_gain_total_value(data.gift_gain_list) > 0, 60f));
        int total = (int)data.get_gifts_gain_total_value(data.gift_gain_list);

        girl.Choosen();
        office.girl_info.CollectGift();
        CollectGiftsUI ui = Object.FindObjectOfType<CollectGiftsUI>();
        Assert.Equal("¥" + total, ui.total_income_text.text);
        float cash = Globals.self.cash_amount, income = GameEndingData.total_company_income;
        // The expected experience is worked out from the total before Collect, since collecting
        // zeroes her gift counts.
        int ex = Globals.self.boss_data.EXP + BossExIncreaseDatas.get_collect_gifts_EX(total);
        ui.Collect();
        // cash_amount is cast to float so the tuple's element types match the expected values.
        Assert.Equal((cash + total, income + total, ex), ((float)Globals.self.cash_amount, GameEndingData.total_company_income, Globals.self.boss_data.EXP));
        Assert.All(data.gift_gain_list, g => Assert.Equal(0, g.count));
        Assert.Equal(total, data.money_earned_during_month);
        // Her monthly earnings are saved at once to her own ini file in the company folder,
        // "ini_2" for girl 2. The value is read back with a double default.
        Assert.Equal(total, new IniFile("LiveCo/ini_2").get("money_earned_during_month", 0d));
        ui.small_common_wnd.Close();
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void At_month_end_every_girls_gifts_are_collected_before_the_bill()
    {
        OfficeScene office = NewCompany();
        GirlData[] girls = { Hire(office, 2).girl_data, Hire(office, 7).girl_data };
        // The speed is raised twice so that the month end comes within the 300 s budget.
        office.TimeSpeedUp();
        office.TimeSpeedUp();
        // close_pop_ups clears targets and other requests on the way. The pay request itself is
        // left open because it satisfies the condition.
        Assert.True(RunUntil(() => Ask("time-to-pay") != null, 300f, true));
        // The company starts in January, so the first bill falls at the turn into February.
        Assert.Equal(2, Globals.self.date.Month);
        float total = girls.Sum(g => g.get_gifts_gain_total_value(g.gift_gain_list));
        Assert.True(total > 0);
        float cash = Globals.self.cash_amount;

        // Paying first collects every hired girl's waiting gifts into cash. Cash rises by exactly
        // their total, and the finance note then opens for the bill itself.
        Ask("time-to-pay").confirm_btn.onClick.Invoke();
        Assert.True(office.finance_note.IsOpen());
        Assert.Equal(cash + total, (float)Globals.self.cash_amount);
        Assert.Equal(0f, girls.Sum(g => g.get_gifts_gain_total_value(g.gift_gain_list)));
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Developing_a_gift_lets_fans_send_it_three_game_hours_later()
    {
        NewCompany();
        // The sport car must not yet be developed, so the test can watch it join the big gifts'
        // developed list.
        GiftData car = Globals.self.gifts_list.First(g => g.name == "sport_car");
        Assert.DoesNotContain(car, Globals.self.get_developed_gifts(Globals.self.big_gifts_list));
        // The gifts window is looked up by name through EngineHost.AllObjects and opened directly.
        EngineHost.AllObjects.First(o => o.name == "GiftsUI").GetComponent<GiftsUI>().Open();
        car.ui_ref.btn_dev.onClick.Invoke();
        WaitGiftDevelop wait = Object.FindObjectOfType<WaitGiftDevelop>();
        float cash = Globals.self.cash_amount;
        wait.big_common_wnd.confirm_btn.onClick.Invoke();
        // The development cost is charged at confirmation, not when the gift is finished.
        Assert.Equal(cash - car.Cost, (float)Globals.self.cash_amount);
        Assert.Contains(car, Globals.self.gifts_in_develop);

        // 3.5 s covers the three game hours of development at the default speed.
        EngineHost.RunSeconds(3.5f);
        Assert.Contains(car, Globals.self.get_developed_gifts(Globals.self.big_gifts_list));
        Assert.Equal(MultiLanguageTable.GetText("develop_gift_complete"), wait.main_words.text);
        // The finished state is saved in the company ini under the gift's name.
        Assert.Equal("developed", new IniFile("LiveCo/ini").get("sport_car"));
        Assert.Null(EngineHost.LastException);
    }

    // Girl 3's birthday request is taken, and girl 2 is picked from the joint live's list.
    static LiveWith JointLive(out Girl host, out Girl partner)
    {
        OfficeScene office = NewCompany();
        host = Hire(office, 3);
        partner = Hire(office, 2);
        office.TimeSpeedUp();
        office.TimeSpeedUp();
        // Her birthday, January 17th, at 08:00.
        string name = host.girl_data.stage_name;
        // Waits up to 150 s at raised speed, closing other pop-ups, until the birthday request
        // that names the host appears.
        Assert.True(RunUntil(() => Ask("check_girl_birthday", name) != null, 150f, true));
        GoCheckUI check = Ask("check_girl_birthday", name);
        Assert.Equal((1, 17, 9), (Globals.self.date.Month, Globals.self.date.Day, Globals.self.date.Hour));
        Assert.Same(host, check.girl_ref);
        check.confirm_btn.onClick.Invoke();
        LiveWith live = office.live_with_wnd;
        Assert.True(live.IsOpen());
        // The first entry in the partner list is clicked, and its choose-btn pairs that girl with
        // the host. With only two girls hired, that entry is girl 2.
        live.girls_layout.transform.GetChild(0).Find("choose-btn").GetComponent<Button>().onClick.Invoke();
        Assert.Same(partner, host.another_girl_live_with);
        return live;
    }

    [Fact]
    public void A_birthday_joint_live_names_the_winner_and_counts_both_girls_gifts()
    {
        LiveWith live = JointLive(out Girl host, out Girl partner);
        // 61 seconds outlasts the joint live, so its end text is already shown.
        EngineHost.RunSeconds(61f);
        float host_total = host.girl_data.get_gifts_gain_total_value(host.girl_data.gift_gain_list_in_live_with);
        float partner_total = partner.girl_data.get_gifts_gain_total_value(partner.girl_data.gift_gain_list_in_live_with);
        Assert.True(host_total + partner_total > 0);
        // The comparison is strict, so if both totals are equal the partner counts as the winner.
        Girl winner = host_total > partner_total ? host : partner;
        Assert.Equal(MultiLanguageTable.GetText("LiveWith-end", winner.girl_data.stage_name), live.assistant_text.text);

        live.collect_gifts_btn.onClick.Invoke();
        float cash = Globals.self.cash_amount;
        Object.FindObjectOfType<CollectGiftsUI>().Collect();
        Assert.Equal(cash + host_total + partner_total, (float)Globals.self.cash_amount);
        // Each girl is credited with her own share of the joint live's gifts, not with the
        // combined sum.
        Assert.Equal((host_total, partner_total), (host.girl_data.money_earned_during_month, partner.girl_data.money_earned_during_month));
        // Collecting the joint live's gifts ends the pairing.
        Assert.Null(host.another_girl_live_with);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_joint_live_without_gifts_ends_the_pairing_when_it_ends()
    {
        LiveWith live = JointLive(out Girl host, out Girl partner);
        // With no fans, no gifts come once those already on their way are in, which are taken back.
        host.girl_data.fans_data.fans_count = 0;
        partner.girl_data.fans_data.fans_count = 0;
        EngineHost.RunSeconds(2f);
        // Gifts already sent during the first 2 s are set to zero, so nothing is left for the
        // joint live to count.
        foreach (GiftGain gain in host.girl_data.gift_gain_list_in_live_with.Concat(partner.girl_data.gift_gain_list_in_live_with))
        {
            gain.count = 0;
        }
        EngineHost.RunSeconds(59f);
        // With no gifts on either side, the bad ending names the host.
        Assert.Equal(MultiLanguageTable.GetText("LiveWith-bad-end", host.girl_data.stage_name), live.assistant_text.text);
        Assert.Null(host.another_girl_live_with);
        Assert.Null(partner.another_girl_live_with);
        live.collect_gifts_btn.onClick.Invoke();
        // With nothing to collect, the collect button only closes the window.
        Assert.False(live.IsOpen());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Her_gifts_scroll_in_her_feed_and_big_gifts_fly_a_banner()
    {
        Girl girl = HireAndChoose(out OfficeScene office);
        // The feed is rebuilt on every call from the active children tagged msg under her gift
        // list, so it follows the list as it scrolls.
        System.Func<Transform[]> feed = () => office.girl_info.gifts_list.transform.Cast<Transform>().Where(m => m.tag == "msg" && m.gameObject.activeSelf).ToArray();
        Assert.True(RunUntil(() => feed().Length > 0, 60f));
        // Every gift entry's count text starts with "x", as in x3.
        Assert.All(feed(), m => Assert.StartsWith("x", m.Find("gift_count").GetComponent<MultiLanguageUIText>().text));

        // Two sport cars are sent on her behalf. After one frame, exactly one banner is active
        // across all the banner queues, and Single throws if there is none or more than one.
        office.show_big_gift(girl.girl_data, Globals.self.big_gifts_list.First(g => g.name == "sport_car"), 2);
        EngineHost.Frame();
        Banner banner = office.banner_queue_list.SelectMany(q => q).Single();
        Assert.True(banner.gameObject.activeSelf);
        Assert.Equal((girl.girl_data.stage_name, "sport_car", 2), (banner.girl_stage_name, banner.gift_name, banner.gift_count));
        EngineHost.RunSeconds(5f);
        // Within five seconds the banner has left every queue.
        Assert.Empty(office.banner_queue_list.SelectMany(q => q));
        Assert.Null(EngineHost.LastException);
    }
}
