/*
 * Checks the boss's experience levels and ability points, the live-room managers a girl can hire,
 * fire and rename, a girl's WeChat client after a save and load, and random events, all through
 * the game's own window handlers. Each test builds a company with FurnitureTests.Office, acts
 * through handlers, advances time with EngineHost frames and seconds, then reads game state and
 * the ini files written under the company's name. The helpers Choose and Manager share one path:
 * wait for the first room's girl to reach her desk, open her info window, and for Manager also put
 * one working manager on her. Every test ends by asserting that no exception reached
 * EngineHost.LastException.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests
{
    [Fact]
    public void Boss_EX_raises_levels_and_ability_points_up_to_level_ten()
    {
        OfficeScene office = FurnitureTests.Office("ExCo", 0);
        BossData boss = Globals.self.boss_data;
        // The amount is taken relative to the current EXP, so the total lands exactly on 1200
        // whatever EX the setup already gave.
        office.ChangeEX(1200 - boss.EXP, Vector3.zero);       // 400 for level 2, 800 for level 3
        Assert.Equal(3, boss.boss_level);
        Assert.Equal(0, boss.EXP);
        // One ability point per level gained: level 3 gives 2 points, and level 10 below gives 9.
        Assert.Equal(2, boss.ability_point);
        Assert.True(office.red_point.activeSelf);

        // A huge gain stops at level 10; from then on extra EX is not added, which the unchanged
        // EXP after the next 50 shows.
        office.ChangeEX(100000, Vector3.zero);
        Assert.Equal(10, boss.boss_level);
        Assert.Equal(9, boss.ability_point);
        Assert.EndsWith("（MAX）", office.boss_level.text);
        int ex = boss.EXP;
        office.ChangeEX(50, Vector3.zero);
        Assert.Equal(ex, boss.EXP);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Ability_points_learn_boss_skills_one_level_at_a_time()
    {
        OfficeScene office = FurnitureTests.Office("SkillCo", 0);
        // 400 in total reaches level 2 and gives the single point the skill steps below spend.
        office.ChangeEX(400 - Globals.self.boss_data.EXP, Vector3.zero);
        BossAbilityWnd wnd = office.boss_ability_wnd;
        wnd.Open();
        EngineHost.RunSeconds(0.5f);

        wnd.cooperation_ability_options[1].btn.onClick.Invoke();           // level 2 before level 1
        // Skill levels are learned in order, so the level-up button stays disabled until level 1
        // is chosen.
        Assert.False(wnd.ability_level_up_btn.interactable);
        wnd.cooperation_ability_options[0].btn.onClick.Invoke();
        Assert.True(wnd.ability_level_up_btn.interactable);
        Assert.Contains(MultiLanguageTable.GetText("decrease_refresh_expend", "20"), wnd.current_choose_ability_effect.text);
        wnd.up_current_ability_level();
        Assert.Equal(1, Globals.self.boss_data.cooperation.ability_level);
        Assert.Equal(0, Globals.self.boss_data.ability_point);
        // The learned level is written to the company's ini at once, not only on a later save.
        Assert.Equal(1, new IniFile("SkillCo/ini").get("cooperation_level", 0));

        wnd.PUA_options[0].btn.onClick.Invoke();                            // no point left
        // With no point left the level-up call changes nothing, so PUA stays at 0.
        wnd.up_current_ability_level();
        Assert.Equal(0, Globals.self.boss_data.PUA.ability_level);
        wnd.Close();

        // Cooperation 1 cuts the résumé refresh cost by 20%.
        office.recruit.Open();
        // platform_level counts from 1, hence the -1. The shown cost is truncated after the 20%
        // cut: a cost of 125 shows 100.
        int cost = (int)Globals.self.platform_level_data_list[Globals.self.platform_level - 1].refresh_girl_cost;
        Assert.Equal(MultiLanguageTable.GetText("refresh_cost", ((int)(cost * 0.8f)).ToString()), office.recruit.refresh_cost.text);
        Assert.Null(EngineHost.LastException);
    }

    // Clicks the first hired girl once she is at her desk: her info window opens.
    static Girl Choose(OfficeScene office)
    {
        Girl girl = office.GetRoom(0).girl;
        // Up to 60 seconds of waiting; dialogs are closed on each pass because an open one can
        // hold the girls back.
        for (int i = 0; i < 60 && girl.work_off; i++)
        {
            FurnitureTests.CloseDialogs();
            EngineHost.RunSeconds(1f);
        }
        girl.Choosen();
        Assert.Same(girl, office.choosen_girl);
        return girl;
    }

    static IniFile GirlFile(string company, Girl girl)
    {
        // Each girl has her own ini file, keyed by her index_id under the company folder.
        return new IniFile(company + "/ini_" + girl.girl_data.index_id);
    }

    [Fact]
    public void Hiring_a_live_room_manager_takes_two_game_hours_and_cuts_bad_opinion()
    {
        OfficeScene office = FurnitureTests.Office("HireMgrCo", 1);
        Girl girl = Choose(office);
        office.girl_info.live_room_mgr_btn_clicked();
        int ex = Globals.self.boss_data.EXP;
        office.girl_info.room_mgrs_wnd.employ_ui.Hire();
        EngineHost.RunSeconds(1.5f);                                // 7200 game seconds are 2 s
        // At 1.5 s the two game hours are not over yet, so no manager exists.
        Assert.Empty(girl.girl_data.live_room_mgrs);
        EngineHost.RunSeconds(1f);

        // After 2.5 s in all the hire is done, with exactly one manager.
        GirlData.LiveRoomMgrData mgr = Assert.Single(girl.girl_data.live_room_mgrs);
        Assert.InRange(mgr.salary, 1500, 3000);
        Assert.Equal(ex + BossExIncreaseDatas.hire_room_mgr, Globals.self.boss_data.EXP);
        // A negative value means the managers lower her bad public opinion.
        Assert.True(girl.girl_data.get_bad_public_opinion_index_decrease_by_live_room_mgrs() < 0);
        Assert.Equal(mgr.name, GirlFile("HireMgrCo", girl).get("room_mgr_name_0"));
        Assert.Null(EngineHost.LastException);
    }

    // A manager already working for the chosen girl, and his row in the managers window.
    static LiveRoomMgrUIItem Manager(OfficeScene office, out Girl girl)
    {
        girl = Choose(office);
        office.girl_info.live_room_mgr_btn_clicked();
        LiveRoomMgrUIItem hire = office.girl_info.room_mgrs_wnd.employ_ui;
        // Setting the girl and calling _hired adds the manager at once, skipping the two-hour wait
        // of Hire.
        hire.girl_data_ref = girl.girl_data;
        hire._hired();
        return office.girl_info.room_mgrs_wnd.layout.GetComponentsInChildren<LiveRoomMgrUIItem>().Single();
    }

    [Fact]
    public void Firing_a_live_room_manager_pays_his_salary_once()
    {
        OfficeScene office = FurnitureTests.Office("FireMgrCo", 1);
        LiveRoomMgrUIItem row = Manager(office, out Girl girl);
        float cash = Globals.self.cash_amount;
        int salary = row.live_room_mgr_data.salary;
        row.Fire();
        // Firing takes exactly one salary from the cash, compared as float.
        Assert.Equal(cash - salary, (float)Globals.self.cash_amount);
        Assert.Empty(girl.girl_data.live_room_mgrs);
        // The default -1 makes a missing key fail instead of passing as 0.
        Assert.Equal(0, GirlFile("FireMgrCo", girl).get("live_room_mgrs_count", -1));
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Renaming_a_live_room_manager_refuses_empty_long_and_banned_names()
    {
        OfficeScene office = FurnitureTests.Office("NameMgrCo", 1);
        LiveRoomMgrUIItem row = Manager(office, out Girl girl);
        string old_name = row.live_room_mgr_data.name;
        row.rename();
        RenameLiveMgrName rename = FurnitureTests.Newest<RenameLiveMgrName>();
        Assert.Equal(old_name, rename.msg.text);

        rename.msg.text = "";
        // An empty name is refused.
        rename.NameComplete();
        MultiLanguageTable.harmony_strings.Add("禁");        // src holds no banned words
        rename.msg.text = "小禁";
        rename.NameComplete();
        // harmony_strings is shared across tests, so the added word is removed straight away.
        MultiLanguageTable.harmony_strings.Remove("禁");
        Assert.Equal(old_name, row.live_room_mgr_data.name);
        Assert.Equal('\0', rename.msg.onValidateInput("老王老王老王", 6, '王'));   // a 7th character is dropped
        // A character such as '&' is refused as well.
        Assert.Equal('\0', rename.msg.onValidateInput("老王", 2, '&'));

        rename.msg.text = "老王";
        rename.NameComplete();
        Assert.Equal("老王", girl.girl_data.live_room_mgrs[0].name);
        // After a valid name the small confirmation window is either gone or hidden.
        Assert.False(rename.small_common_wnd != null && rename.small_common_wnd.gameObject.activeSelf);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_girls_WeChat_client_is_back_after_loading()
    {
        OfficeScene office = FurnitureTests.Office("WxSaveCo", 2);
        // Gives room 0's girl a WeChat contact; Manager then chooses that same girl.
        WeChatTests.Contact(office.GetRoom(0).girl);
        Manager(office, out Girl girl);
        ClientData.ClientType type = girl.girl_data.client.client_type;
        int id = girl.girl_data.index_id;

        Boot.Title();                                       // and back in through the title's load handlers
        Globals.title_scene_controller.load_game_menu_btn();
        // The slot is picked by its company name, not its position.
        Object.FindObjectOfType<MenuArchives>().archive_items.First(s => s.company_name.text.StartsWith("WxSaveCo")).btn.onClick.Invoke();
        Globals.title_scene_controller.load_confirm();
        EngineHost.RunSeconds(3f);
        GirlData data = Globals.self.GetGirlData(id);
        Assert.Equal(type, data.client.client_type);
        // Her WeChat dialogue starts again from index 0 after loading.
        Assert.Equal(0, data.client.wechat_dialogue_idx);
        Assert.NotNull(data.client.portrait_wechat);
        Assert.Single(data.live_room_mgrs);
        // The hired count is back at 2 after loading.
        Assert.Equal(2, Globals.self.GetHiredCount());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_random_event_comes_after_Easy_s_wait_shows_its_picture_and_text_pauses_time_and_ends_after_its_time()
    {
        OfficeScene office = FurnitureTests.Office("EventCo", 1);
        GirlData girl = office.GetRoom(0).girl.girl_data;
        girl.fans_data.fans_list[PersonaType.young_staff] = 40000;      // events come above 30,000 fans,
        girl.bad_public_opinion_data.index = 60;                        // and at once with so bad a name,
        EngineHost.RunSeconds(3f);                                      // once Easy's wait is over
        // Easy's first wait is set somewhere from 420 to 499.
        Assert.InRange(girl.next_random_event_eta, 420, 499);
        Assert.Null(FurnitureTests.Newest<RandomEventUI>());
        // Setting the counter to the eta makes the event due at the next tick.
        girl.next_random_event_time_counter = girl.next_random_event_eta;
        RandomEventUI ui = null;
        // Up to 40 quarter-seconds, ten seconds in all.
        for (int i = 0; i < 40 && (ui = FurnitureTests.Newest<RandomEventUI>()) == null; i++)
        {
            FurnitureTests.CloseDialogs();                              // a new target's window pauses the girls' timers
            EngineHost.RunSeconds(0.25f);
        }
        // Fans and opinion are reset so no second event arrives during the wait below.
        girl.bad_public_opinion_data.index = 0;
        girl.fans_data.fans_list[PersonaType.young_staff] = 0;
        RandomEvent evt = ui.evt;
        // For the event named 平台倒闭 the description takes the closed platform's name; for any other
        // event it takes her stage name.
        string who = evt.name == "平台倒闭" ? Globals.self.over_platform_name : girl.stage_name;
        Assert.Equal(MultiLanguageTable.GetText(evt.name + "_desc", who), ui.desc.text);
        Assert.NotNull(ui.picture.overrideSprite);
        // Effect texts are separated by blank lines; empty pieces are dropped and the rest must
        // match the effects in order.
        Assert.Equal(evt.effects.Select(e => e.get_desc_text()), ui.effect_text.text.Split("\n\n").Where(t => t != ""));
        // A timed event runs on with its effects (an instant one is over at its first tick).
        Assert.Equal(evt.duration > 1, girl.random_events.Any(e => e.name == evt.name));

        // While the event window stays open, in-game time does not advance.
        float time = Globals.in_game_time_since_start;
        EngineHost.RunSeconds(1f);
        Assert.Equal(time, Globals.in_game_time_since_start);
        ui.confirm_btn.onClick.Invoke();
        for (int i = 0; i < 110 && girl.random_events.Any(e => e.name == evt.name); i++)      // up to 96 ticks
        {
            FurnitureTests.CloseDialogs();
            EngineHost.RunSeconds(1f);
        }
        Assert.DoesNotContain(girl.random_events, e => e.name == evt.name);
        Assert.Null(EngineHost.LastException);
    }
}
