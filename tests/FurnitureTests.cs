using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FurnitureTests
{
    // A new company past the tutorial ("no help", its cash taken) with girls hired through Recruit.
    internal static OfficeScene Office(string company, int hires)
    {
        OfficeScene office = Boot.PastTutorial(company);
        EngineHost.RunSeconds(1f);
        for (int i = 0; i < hires; i++)
        {
            Boot.Hire(office);
            EngineHost.RunSeconds(1f);
        }
        Assert.Equal(hires, Globals.self.GetHiredCount());
        Assert.Null(EngineHost.LastException);
        return office;
    }

    // The game's own copies of prefabs (common windows and their bodies), oldest first; GetComponents makes no placeholder part.
    internal static T[] Clones<T>() where T : Component
    {
        return EngineHost.AllObjects.Where(g => g.activeInHierarchy && g.name.EndsWith("(Clone)"))
            .SelectMany(g => g.GetComponents<T>()).ToArray();
    }

    internal static T Newest<T>() where T : Component => Clones<T>().LastOrDefault();

    // Closes the pop-ups that pause the game (new targets, requests), as the player would.
    internal static void CloseDialogs()
    {
        foreach (Window w in Clones<SmallCommonWnd>().Cast<Window>().Concat(Clones<BigCommonWnd>()))
        {
            w.Close();
        }
    }

    [Fact]
    public void Upgrading_the_office_pays_moves_the_girls_and_keeps_the_office_loops()
    {
        OfficeScene office = Office("UpCo", 3);
        OfficeLevelUp wnd = office.office_list[0].office_level_up;
        Girl girl = office.GetRoom(0).girl;
        EngineHost.RunSeconds(5f);          // the hiring voice's pause
        wnd.Open();
        Assert.False(wnd.level_up_btn.interactable);        // best monthly income below 50k
        wnd.Close();
        Globals.self.cash_increase_during_month_max = 50000;
        wnd.Open();
        Assert.True(wnd.level_up_btn.interactable);
        Assert.True(office.PlayGirlVoice(girl, new[] { new AudioClip() }));
        float cash = Globals.self.cash_amount;
        int ex = Globals.self.boss_data.EXP;
        wnd.level_up();
        EngineHost.RunSeconds(2f);

        Assert.Equal(1, Globals.self.office_level);
        Assert.Equal(cash - 20000f, (float)Globals.self.cash_amount);
        Assert.Equal(ex + 100, Globals.self.boss_data.EXP);
        Assert.True(office.office_list[1].gameObject.activeSelf);
        Assert.False(office.office_list[0].gameObject.activeSelf);
        Assert.All(Globals.self.GetHiredGirlList(), g => Assert.Contains(g.girl_ref.room, office.office_list[1].rooms));
        Assert.Contains("fans_meeting_target", Globals.self.targets);
        Assert.Equal(1, new IniFile("UpCo/ini").get("office_level", 0));
        Assert.Contains(Assets.Scripts.Main.Development.Countly.Events, e => e.Key == "office_level_up");

        // S11: the voice timer and the jail check run again after the upgrade.
        EngineHost.RunSeconds(5f);
        Assert.True(office.PlayGirlVoice(girl, new[] { new AudioClip() }));
        girl.girl_data.clothes.set_current(ClothStyleData.ClothStyleType.sexy_cloth_style);
        girl.girl_data.live_programs.set_current(LiveProgramData.LiveProgram.sing);
        girl.girl_data.fans_data.fans_list[PersonaType.young_staff] = 2000000;
        office.TimeSpeedUp();
        office.TimeSpeedUp();
        for (int i = 0; i < 120 && Newest<BossJailUI>() == null; i++)    // the check comes within 120 s of game time, the pop-ups pausing it
        {
            CloseDialogs();
            EngineHost.RunSeconds(1f);
        }
        Assert.NotNull(Newest<BossJailUI>());
        Assert.Null(EngineHost.LastException);
    }

    // A click on the furniture list's entry for that piece; the piece then held.
    static FurnitureGameObj Pick(OfficeScene office, FurnitureSubType piece)
    {
        office.edit_window.window_panel.transform.Find(piece.ToString()).GetComponent<Button>().onClick.Invoke();
        return office.edit_window.controller.current_furniture;
    }

    [Fact]
    public void Furnishing_a_room_from_furniture_btn_buys_places_removes_moves_and_paints_and_saves_room_and_stock()
    {
        OfficeScene office = Office("FurCo", 1);
        Room room = office.GetRoom(0);
        FurEditController edit = office.edit_window.controller;
        office.furniture_btn.onClick.Invoke();
        Assert.True(office.edit_window.gameObject.activeSelf);
        // Before anything is picked, a click on the live desk opens its panel; one beside every piece closes it.
        FurnitureGameObj desk = room.furniture_objs.Single(f => f.fur_data_ref.type == FurnitureType.直播用桌);
        edit.floor_clicked(room, new Vector3(10, 0, 10));
        Assert.True(edit.operate_panel.gameObject.activeSelf);
        Assert.Equal(desk.fur_data_ref.provide_name_string(), edit.operate_panel.Fur_Name.text);
        edit.floor_clicked(room, new Vector3(30, 0, 30));
        Assert.False(edit.operate_panel.gameObject.activeSelf);
        float cash = Globals.self.cash_amount;
        FurnitureGameObj bed = Pick(office, FurnitureSubType.床_朴素木质床);
        Assert.Equal(cash - bed.fur_data_ref.Price, (float)Globals.self.cash_amount);
        // The floor's click (the stand-in's ray hits nothing) at a point, snapped to its block.
        edit.floor_clicked(room, new Vector3(2, 0, 27));
        Assert.Same(room, bed.room_belong_ref);
        Assert.Equal(new Vector3(0, 0, 30), bed.transform.position);
        FurnitureGameObj stand = Pick(office, FurnitureSubType.床头柜_木质床头柜);
        edit.floor_clicked(room, new Vector3(0, 0, 30));                       // taken
        edit.floor_clicked(room, new Vector3(10, 0, 10));                      // the live desk's
        Assert.Null(stand.room_belong_ref);
        edit.floor_clicked(room, new Vector3(10, 0, 30));
        int comfort = room.room_data_ref.comfort;
        FurnitureGameObj lamp = Pick(office, FurnitureSubType.立灯_朴素立灯);
        edit.floor_clicked(room, new Vector3(20, 0, 30));

        // The lamp completes the bedroom suit: its tip, its bonus, its permanent unlock.
        Assert.True(room.room_data_ref.owned_suits[(int)SuitType.Bedroom]);
        Assert.True(Globals.self.furniture_suit_list[(int)SuitType.Bedroom].unlocked);
        Assert.Contains(MultiLanguageTable.GetText("Bedroom"), edit.suits_data_pop_tip.tip.text);
        Assert.True(room.room_data_ref.comfort >= comfort + 20);

        // A click on the bed opens its operate panel; remove puts it into stock.
        FurOperatePanel panel = edit.operate_panel;
        edit.floor_clicked(room, new Vector3(-2, 0, 31));
        Assert.True(panel.gameObject.activeSelf);
        Assert.False(office.edit_window.window_panel.activeSelf);
        Assert.Equal(bed.fur_data_ref.provide_name_string(), panel.Fur_Name.text);
        panel.remove_furniture_btn.onClick.Invoke();
        Assert.False(panel.gameObject.activeSelf);
        Assert.True(office.edit_window.window_panel.activeSelf);
        Assert.Equal(1, Globals.self.refresh_furniture_in_stock_count(FurnitureSubType.床_朴素木质床));
        Assert.False(room.room_data_ref.owned_suits[(int)SuitType.Bedroom]);
        cash = Globals.self.cash_amount;
        Pick(office, FurnitureSubType.床_朴素木质床);                        // from stock, free
        Assert.Equal(cash, (float)Globals.self.cash_amount);
        edit.floor_clicked(room, new Vector3(0, 0, 30));
        // Move picks the lamp up again, to be placed elsewhere.
        edit.floor_clicked(room, new Vector3(20, 0, 30));
        edit.operate_panel.move_furniture_btn.onClick.Invoke();
        Assert.Null(lamp.room_belong_ref);
        edit.floor_clicked(room, new Vector3(30, 0, 20));
        Assert.Same(room, lamp.room_belong_ref);
        Assert.Equal(new Vector3(30, 0, 20), lamp.transform.position);

        // The wall's click paints with the paint list's material.
        edit.paint_walls(room);
        Assert.Same(office.edit_window.GetComponentInChildren<PaintMatOnUI>().material_to_choose, room.walls_able_to_paint[0].materials[0]);

        // Leaving saves the room, with the live desk it has had from the start.
        CloseDialogs();
        office.furniture_btn.onClick.Invoke();
        Assert.False(office.edit_window.gameObject.activeSelf);
        IniFile saved = new IniFile("FurCo/Room_Data_" + room.transform.GetSiblingIndex());
        Assert.Equal(4, saved.get("Furniture_Count", 0));
        Assert.Equal(0, new IniFile("FurCo/ini_Furniture_In_Stock").get("in_stock_fur_count", -1));

        // At that desk her "eat" program runs: the bowl is out.
        EngineHost.RunSeconds(6f);
        room.girl.Choosen();
        ArrangeLiveProgram wnd = LiveTests.OpenArrange(office);
        LiveTests.Choose(wnd.live_programs_list, d => ((LiveProgramData)d).program == LiveProgramData.LiveProgram.eat);
        LiveTests.Choose(wnd.voice_list, d => true);
        LiveTests.Choose(wnd.clothes_list, d => ((ClothStyleData)d).style != ClothStyleData.ClothStyleType.none_cloth_style);
        wnd.decide_program();
        Assert.False(wnd.IsOpen());
        EngineHost.RunSeconds(3f);
        Assert.True(room.food.activeInHierarchy);

        // While she eats, her desk is not moved; a second desk is refused; short of cash, nothing is bought.
        CloseDialogs();
        office.furniture_btn.onClick.Invoke();
        edit.floor_clicked(room, desk.transform.position);
        edit.operate_panel.move_furniture_btn.onClick.Invoke();
        Assert.Same(room, desk.room_belong_ref);
        Assert.Equal(MultiLanguageTable.GetText("current_furniture_occupied"), edit.stock_pop_tip.tip.text);
        FurnitureGameObj second = Pick(office, FurnitureSubType.桌子_直播用桌);
        edit.floor_clicked(room, new Vector3(20, 0, 20));
        Assert.Null(second.room_belong_ref);
        Assert.Equal(MultiLanguageTable.GetText("current_room_has_this_unique_furniture", MultiLanguageTable.GetText("直播用桌_with_classifier")), edit.stock_pop_tip.tip.text);
        office.ChangeCash(1 - Globals.self.cash_amount);
        Assert.Same(second, Pick(office, FurnitureSubType.桌子_直播用桌));      // still the one held
        Assert.Equal(1f, (float)Globals.self.cash_amount);
        Assert.Null(EngineHost.LastException);
    }

    // Places the pieces in a row from the edit mode's list and the floor's click.
    static void Furnish(OfficeScene office, Room room, params FurnitureSubType[] pieces)
    {
        for (int i = 0; i < pieces.Length; i++)
        {
            FurnitureGameObj piece = Pick(office, pieces[i]);
            office.edit_window.controller.floor_clicked(room, new Vector3(i * 10, 0, 30));
            Assert.Same(room, piece.room_belong_ref);
        }
    }

    [Fact]
    public void Inspecting_a_room_shows_its_girl_gauges_and_suits_until_Esc()
    {
        OfficeScene office = Office("StatCo", 1);
        Room room = office.GetRoom(0);
        office.furniture_btn.onClick.Invoke();
        Furnish(office, room, FurnitureSubType.床_朴素木质床, FurnitureSubType.床头柜_木质床头柜, FurnitureSubType.立灯_朴素立灯);
        office.furniture_btn.onClick.Invoke();

        // A click on the room (the stand-in's raycast hits nothing) opens the panel like this.
        RoomDataPanel panel = office.room_data_panel;
        panel.current_room_ref = room;
        panel.Open();
        EngineHost.RunSeconds(0.5f);
        RoomData data = room.room_data_ref;
        Assert.Contains(room.girl.girl_data.stage_name, panel.whos_room.text);
        Assert.Equal(data.brightness.ToString(), panel.brightness_num.text);
        Assert.Equal(data.comfort * 3 / 4f, panel.comfort_gauge.sizeDelta.x, 1);
        Assert.True(panel.owned_suit_list.transform.GetChild((int)SuitType.Bedroom).gameObject.activeSelf);
        Assert.False(panel.owned_suit_list.transform.GetChild((int)SuitType.Comfort).gameObject.activeSelf);

        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.RunSeconds(0.1f);
        Assert.False(panel.gameObject.activeSelf);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_completed_suit_unlocks_for_good_and_its_panel_and_tooltip_tell_its_bonus()
    {
        OfficeScene office = Office("SuitCo", 1);
        office.furniture_btn.onClick.Invoke();
        Furnish(office, office.GetRoom(0), FurnitureSubType.书架_木质书架, FurnitureSubType.健身器材_急速跑步机, FurnitureSubType.玩偶_小狐狸玩偶);
        FurnitureSuit suit = Globals.self.furniture_suit_list[(int)SuitType.Entertainment];
        Assert.True(Globals.achievements.m_Achievements[(int)SteamStatsAndAchievements.Achievement.first_suit_found].m_bAchieved);

        // The suit panel slides up on its switch; seeing the entry marks the suit checked.
        SuitLayoutUI suit_panel = office.edit_window.GetComponentInChildren<SuitLayoutUI>();
        Assert.True(suit_panel.has_new_suit.gameObject.activeSelf);
        suit_panel.panel_switch.onClick.Invoke();
        EngineHost.RunSeconds(1f);
        SuitLayout entry = suit_panel.suitlayout_list[(int)SuitType.Entertainment];
        Assert.False(entry.locked_mask.activeSelf);
        Assert.Equal(suit.provide_desc_string(), entry.suit_desc.text);
        Assert.True(suit_panel.suitlayout_list[(int)SuitType.Dresser].locked_mask.activeSelf);
        IniFile saved = new IniFile("SuitCo/ini_suits");
        Assert.True(saved.get("suit_5_unlocked", false));
        Assert.True(saved.get("suit_5_checked", false));

        // S24: hovering a suit in the room panel tells that suit's bonus.
        office.room_data_panel.current_room_ref = office.GetRoom(0);
        office.room_data_panel.Open();
        var hover = office.room_data_panel.owned_suit_list.GetComponentsInChildren<RoomDataPanelSuitTooltipController>(true)[(int)SuitType.Entertainment];
        hover.OnPointerEnter(null);
        Assert.StartsWith("娱乐套件", hover.controller.tool_tip.leftSideText[0].text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void The_rest_icon_of_a_room_tells_why_its_girl_is_away()
    {
        OfficeScene office = Office("AwayCo", 1);
        Room room = office.GetRoom(0);
        room.girl.RestDays(2, true);
        room.InRestIconClick();
        ThankBossUI dialog = Newest<BigCommonWnd>().thank_boss_UI;
        Assert.Equal(room.girl.girl_data.stage_name, dialog.title.text);
        Assert.Equal(MultiLanguageTable.GetText("im_resting"), dialog.thank_words.text);
        Newest<BigCommonWnd>().Confirm();

        room.girl.girl_data.rest_days = 0;
        room.girl.girl_data.escort_days = 3;
        room.InRestIconClick();
        Assert.Equal(MultiLanguageTable.GetText("im_escorting"), Newest<BigCommonWnd>().thank_boss_UI.thank_words.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Hiding_the_walls_follows_the_camera_as_Q_and_E_turn_it()
    {
        OfficeScene office = Office("WallCo", 0);
        OfficeModels model = office.office_list[0];
        office.campivot.hide_walls();
        Assert.False(model.walls_closed_when_hide_0[0].activeSelf);
        Assert.True(model.walls_open_when_hide_0[0].activeSelf);

        EngineHost.PressKey(KeyCode.E);
        EngineHost.RunSeconds(0.05f);
        Assert.True(model.walls_closed_when_hide_0[0].activeSelf);
        Assert.False(model.walls_closed_when_hide_90[0].activeSelf);

        office.campivot.hide_walls();
        Assert.True(model.walls_closed_when_hide_90[0].activeSelf);
        Assert.False(model.walls_open_when_hide_90[0].activeSelf);
        Assert.Null(EngineHost.LastException);
    }
}
