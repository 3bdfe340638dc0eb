using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FansTests
{
    // Hires the first résumé through the Recruit window.
    static Girl Hire(OfficeScene office)
    {
        Girl girl = Boot.Hire(office).girl_ref;
        EngineHost.RunSeconds(1f);
        return girl;
    }

    // Clicks her once she sits at her desk: her info window opens.
    static void Choose(Girl girl)
    {
        EngineHost.RunSeconds(10f);
        girl.Choosen();
        Assert.True(Globals.office_scene.girl_info.IsOpen());
    }

    // Opens the Platforms panel and signs the offer on that tab.
    static PlatformData Sign(OfficeScene office, int tab)
    {
        office.platforms_ui_panel.Open();
        office.platforms_ui_panel.tab_btn_clicked(tab);
        office.platforms_ui_panel.choosen_platform.sign_btn_clicked();
        return office.platforms_ui_panel.choosen_platform.platform_data;
    }

    static void Thanks() => Globals.LevelController.wnd_list.OfType<BigCommonWnd>().Last().Confirm();

    static float Cash => Globals.self.cash_amount;

    // Her fans (pupils only), as her live programs would have grown them.
    static void Fans(Girl girl, float count)
    {
        girl.girl_data.fans_data.fans_list[PersonaType.pupils] = count;
        girl.girl_data.fans_data.fans_count = count;
    }

    // A platform level-up's "go check" window: the boss looks, then closes the panel.
    static void CheckNewPlatforms(OfficeScene office)
    {
        Object.FindObjectOfType<GoCheckUI>().confirm_btn.onClick.Invoke();
        Assert.True(office.platforms_ui_panel.IsOpen());
        office.platforms_ui_panel.Close();
        EngineHost.Frame();
    }

    [Fact]
    public void Signing_a_platform_pays_its_cost_and_replacing_it_asks_first()
    {
        OfficeScene office = Boot.PastTutorial("FanCo");
        float cash = Cash;
        PlatformData first = Sign(office, 0);
        Assert.Same(first, Globals.self.platform_signed);
        Assert.Equal(cash - first.get_sign_cost(), Cash, 1);
        Assert.True(first.get_current_traffic() > 0);
        Assert.Contains("platform_signed_name=" + first.name, File.ReadAllText(Path.Combine(Application.persistentDataPath, "Archives", "FanCo", "ini")));

        // The old contract is still on offer: a confirmation comes first.
        PlatformData second = Sign(office, 1);
        Platform platform = office.platforms_ui_panel.choosen_platform;
        Assert.True(platform.new_contract.IsOpen());
        Assert.Same(first, Globals.self.platform_signed);
        platform.cancel_confirm_btn.onClick.Invoke();
        Assert.Same(second, Globals.self.platform_signed);
        Assert.Equal(cash - first.get_sign_cost() - second.get_sign_cost(), Cash, 1);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Looking_for_platforms_pays_and_brings_new_offers_after_the_wait()
    {
        OfficeScene office = Boot.PastTutorial("FanCo");
        PlatformData signed = Sign(office, 2);
        Thanks();
        float cash = Cash;
        PlatformData[] old = Globals.self.current_available_platforms.ToArray();
        office.platforms_ui_panel.refresh();
        Assert.Equal(cash - office.platforms_ui_panel.get_refresh_cost(), Cash, 1);
        EngineHost.RunSeconds(4f);
        // The signed platform moves to slot 0; the other two are new.
        var offers = Globals.self.current_available_platforms;
        Assert.Same(signed, offers[0]);
        Assert.Equal(2, offers.Except(old).Count());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Enough_fans_raise_the_platform_level_and_the_signed_traffic_survives_a_reload()
    {
        OfficeScene office = Boot.PastTutorial("FanCo");
        Girl girl = Hire(office);
        PlatformData signed = Sign(office, 0);
        Thanks();
        office.platforms_ui_panel.Close();
        Fans(girl, 20000f);
        EngineHost.RunSeconds(2f);
        Assert.Equal(2, Globals.self.platform_level);
        Assert.All(Globals.self.current_available_platforms, p => Assert.Equal(2, p.platform_level_data_ref.level));
        Assert.DoesNotContain(signed, Globals.self.current_available_platforms);
        CheckNewPlatforms(office);
        // (A load matches the signed platform by name: should a new offer share it, the boss looks again.)
        while (Globals.self.current_available_platforms.Any(p => p.name == signed.name))
        {
            office.platforms_ui_panel.Open();
            office.platforms_ui_panel.refresh();
            EngineHost.RunSeconds(4f);
            Thanks();
            office.platforms_ui_panel.Close();
        }

        // Saved from the office menu, then loaded from the title: the signed platform keeps its traffic.
        float traffic = signed.get_current_traffic();
        office.menu.Open();
        office.menu.SaveAchives();
        office.menu.QuitToTitle();
        EngineHost.RunSeconds(3f);
        Globals.title_scene_controller.load_game_menu_btn();
        Globals.title_scene_controller.menu_archives.archive_items[0].btn.onClick.Invoke();
        Globals.title_scene_controller.load_confirm();
        EngineHost.RunSeconds(3f);
        Assert.Equal(signed.name, Globals.self.platform_signed.name);
        // (A decay tick or two may run after the load: 0.15% each.)
        Assert.InRange(Globals.self.platform_signed.get_current_traffic(), traffic * 0.99f, traffic);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_platform_shows_its_audience_and_its_traffic_decays_until_it_closes()
    {
        OfficeScene office = Boot.PastTutorial("FanCo");
        Girl girl = Hire(office);
        PlatformData signed = Sign(office, 0);
        Thanks();
        PlatformsUIPanel panel = office.platforms_ui_panel;
        Platform platform = panel.choosen_platform;
        // One pie slice per audience group; hovering a slice fills the panel's tooltip.
        foreach (Persona p in signed.personas)
        {
            Assert.Equal(p.traffic_ratio, platform.pie_chart.DataSource.GetValue(p.type.ToString().Replace('_', ' ')), 4);
        }
        Persona persona = signed.personas[0];
        platform.pie_hovered(new ChartAndGraph.PieChart.PieEventArgs(persona.type.ToString().Replace('_', ' '), persona.traffic_ratio));
        TooltipController hover = new GameObject("pie").AddComponent<TooltipController>();
        hover.pop_data_type = TooltipController.PopDataType.Platform_need;
        hover.tool_tip = panel.platform_tooltip[0];
        hover.update_tool_tip();
        Assert.Equal(MultiLanguageTable.GetText("persona_ratio", MultiLanguageTable.GetText(persona.type.ToString()), (persona.traffic_ratio * 100f).ToString("F0")), hover.tool_tip.leftSideText[0].text);
        Assert.Equal(persona.get_persona_need_program_names().Count + 3, hover.tool_tip.leftSideText.Count);
        panel.Close();

        float full = signed.get_current_traffic();
        EngineHost.RunSeconds(5f);
        Assert.InRange(signed.get_current_traffic(), full * 0.1f, full * 0.999f);

        // Its last day passes at midnight; then it can go bankrupt.
        signed.over_days = 1;
        System.DateTime d = Globals.self.date;
        Globals.self.date = new System.DateTime(d.Year, d.Month, d.Day, 23, 0, 0);
        EngineHost.RunSeconds(2f);
        Assert.Equal(0, signed.over_days);
        RandomEvent over = Globals.self.random_event_prefab_list.First(e => e.name == "平台倒闭");
        over.girl_data_ref = girl.girl_data;
        Assert.True(over.judge_event_happen());
        girl.girl_data.purpose_random_event_happen(over);
        Assert.Null(Globals.self.platform_signed);
        Assert.Contains(signed.name, Globals.self.over_platform_names);
        panel.Open();
        Assert.False(platform.sign_btn.gameObject.activeSelf);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void News_about_a_girl_is_paid_for_and_raises_her_exposure_when_the_window_closes()
    {
        OfficeScene office = Boot.PastTutorial("FanCo");
        Girl girl = Hire(office);
        Choose(girl);
        // Without a signed platform there is nowhere to spread news.
        office.girl_info.MakeNewsClicked();
        Assert.Null(Object.FindObjectOfType<MakeNewsUI>());
        Sign(office, 0);
        Thanks();
        office.platforms_ui_panel.Close();

        float cash = Cash;
        float exposure = girl.girl_data.exposure;
        ExposureData entertainment = girl.girl_data.exposure_datas[0];
        office.girl_info.MakeNewsClicked();
        MakeNewsUI news = Object.FindObjectOfType<MakeNewsUI>();
        news.EntertainmentNews_btn.onClick.Invoke();
        Assert.Equal(cash - entertainment.GetPrice(), Cash, 1);
        EngineHost.RunSeconds(4f);
        Assert.Equal(1, entertainment.news_count);
        // Once the news is out only the confirm button is left: a second purchase can't replace it.
        Assert.False(news.options_panel.activeSelf);
        news.confirm_btn.onClick.Invoke();
        Assert.True(girl.girl_data.exposure > exposure);
        Thanks();

        // The first erotic campaign asks first; thinking it over costs nothing.
        office.girl_info.MakeNewsClicked();
        news = Object.FindObjectOfType<MakeNewsUI>();
        cash = Cash;
        news.EroticNews_btn.onClick.Invoke();
        Assert.True(news.assist_dark_panel.activeSelf);
        news.let_me_think_btn.onClick.Invoke();
        Assert.Equal(cash, Cash);
        news.EroticNews_btn.onClick.Invoke();
        news.just_do_it_btn.onClick.Invoke();
        Assert.True(Globals.self.first_erotic_news_warning);
        // A girl who refuses it is not charged.
        ExposureData erotic = girl.girl_data.exposure_datas[2];
        Assert.Equal(erotic.accept ? cash - erotic.GetPrice() : cash, Cash, 1);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_fan_letter_is_answered_by_returning_the_money_or_ignored()
    {
        OfficeScene office = Boot.PastTutorial("FanCo");
        Girl girl = Hire(office);
        Sign(office, 0);
        Thanks();
        office.platforms_ui_panel.Close();
        // The first time fans pass the base (50,000) only counts; each further multiple brings a letter.
        Fans(girl, 60000f);
        EngineHost.RunSeconds(1f);
        Assert.Null(Object.FindObjectOfType<FansLetterUI>());
        CheckNewPlatforms(office);
        Fans(girl, 110000f);
        EngineHost.RunSeconds(1f);
        FansLetterUI letter = Object.FindObjectOfType<FansLetterUI>();
        float cash = Cash;
        // A rich fan may have sent more than the company has: then nothing is paid and the letter stays.
        bool can_pay = cash >= letter.fans_letter.fans_money_used;
        letter.return_gift();
        Assert.Equal(can_pay ? cash - letter.fans_letter.fans_money_used : cash, Cash, 1);
        Assert.Equal(!can_pay, letter.gameObject.activeInHierarchy);
        if (!can_pay)
        {
            letter.ignore_fans();
        }

        // Ignoring a special fan's letter brings news about him three days later.
        Fans(girl, 160000f);
        EngineHost.RunSeconds(1f);
        letter = Object.FindObjectOfType<FansLetterUI>();
        letter.fans_letter = new FansLetter(Globals.self.fans_special_letter_prefab_list[0]);
        letter.ignore_fans();
        CheckNewPlatforms(office);
        // (Back under 30,000 fans, so no random event pauses the wait.)
        Fans(girl, 20000f);
        EngineHost.RunSeconds(75f);
        Assert.Equal(MultiLanguageTable.GetText(letter.fans_letter.fans_type + "_title"), Object.FindObjectOfType<TipDialogUI>().self_title.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_fan_meeting_costs_cash_cuts_bad_opinion_and_adds_only_its_own_tiredness()
    {
        OfficeScene office = Boot.PastTutorial("FanCo");
        Girl girl = Hire(office);
        Choose(girl);
        GirlData data = girl.girl_data;
        FansMeetingUI meeting = GameObject.FindWithTag("MainCanvas").transform.Find("FansMeetingUI").GetComponent<FansMeetingUI>();
        MeetingSessionWindow sessions = (MeetingSessionWindow)meeting.choose_meeting_session;
        float cash = Cash;
        // A cancelled meeting costs nothing.
        meeting.Open();
        sessions.Cancel();
        Assert.False(meeting.IsOpen());

        // Half tired and with a bad name, she holds a meeting of two sessions (the least costs 2500).
        data.tired = 0.5f;
        data.bad_public_opinion_data.index = 3f;
        meeting.Open();
        Assert.True(sessions.IsOpen());
        sessions.session_buttons[(int)MeetingSessions.hard_childhood].onClick.Invoke();
        sessions.session_buttons[(int)MeetingSessions.hard_working].onClick.Invoke();
        sessions.Confirm();
        Assert.Equal(cash - 2500f, Cash, 1);
        Assert.Equal(0.5f + 0.15f, data.tired, 3);
        Assert.Equal(3f - 1.4f, data.bad_public_opinion_data.index, 3);
        Assert.Equal(0.27f, data.fans_meeting_effect.bad_public_opinion_dec_ratio, 3);
        Assert.Equal(30 + 2 * 22, data.fans_meeting_effect.duration);
        // The sessions scroll by, then the summary shows.
        EngineHost.RunSeconds(30f);
        Assert.True(meeting.effect_summation_display.activeSelf);
        meeting.finish_fans_meeting();
        Assert.False(meeting.IsOpen());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Shooting_bad_comments_lowers_her_bad_opinion_and_shooting_good_ones_raises_it()
    {
        OfficeScene office = Boot.PastTutorial("FanCo");
        Girl girl = Hire(office);
        Choose(girl);
        GirlData.BadPublicOpinionData opinion = girl.girl_data.bad_public_opinion_data;
        opinion.index = 0.05f;
        int shot = GameEndingData.shoot_bad_msg_times;
        office.girl_info.OpenClearBadMsg();
        EngineHost.RunSeconds(8f);
        BulletMsg[] msgs = Object.FindObjectsOfType<BulletMsg>();
        var click = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current) { position = new Vector2(100f, 100f) };
        float index = opinion.index;
        msgs.First(m => m.is_bad_msg).hitted(click);
        Assert.Equal(index - 0.01f, opinion.index, 4);
        Assert.Equal(shot + 1, GameEndingData.shoot_bad_msg_times);
        msgs.First(m => !m.is_bad_msg).hitted(click);
        Assert.Equal(index, opinion.index, 4);
        office.bad_public_opinion_shooter_wnd.Close();
        Assert.Null(EngineHost.LastException);
    }
}
