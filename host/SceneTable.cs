using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The scene table and the prefab table: what each scene holds (its root behaviours and the
/// collections of named objects the code implies) and the few prefabs whose component the code
/// needs. The engine stand-in fills every other serialized field with a blank placeholder.
/// </summary>
public static class SceneTable
{
    public static void Register()
    {
        EngineHost.RegisterScene("Title", BuildTitle);
        EngineHost.RegisterScene("office", BuildOffice);
        EngineHost.RegisterPrefab("Prefabs/BGMPlayer", BGMPlayerPrefab);
        EngineHost.RegisterPrefab("Prefabs/Rewired Input Manager", () => Prefab<Rewired.InputManager>("Rewired Input Manager"));
        EngineHost.RegisterPrefab("Prefabs/UI/MakeNewsUI", MakeNewsUIPrefab);
        EngineHost.RegisterPrefab("Prefabs/UI/LostGirlDialogueUI", LostGirlDialogueUIPrefab);
        EngineHost.RegisterPrefab("Prefabs/Furniture/" + FurnitureSubType.桌子_直播用桌, LiveDeskPrefab);
    }

    static GameObject Prefab<T>(string name) where T : Component
    {
        var go = new GameObject(name);
        go.AddComponent<T>();
        return go;
    }

    // The playlist: Play picks a track other than the last one played, so it needs two at least.
    static GameObject BGMPlayerPrefab()
    {
        GameObject go = Prefab<BGMPlayer>("BGMPlayer");
        go.GetComponent<BGMPlayer>().BGM = new[] {
            new AudioClip { name = "bgm_0", length = 150f },
            new AudioClip { name = "bgm_1", length = 180f },
            new AudioClip { name = "bgm_2", length = 200f } };
        return go;
    }

    // The news window's own typewriter for the first erotic campaign's warning.
    static GameObject MakeNewsUIPrefab()
    {
        GameObject go = Prefab<MakeNewsUI>("MakeNewsUI");
        go.GetComponent<MakeNewsUI>().assist_word = Add<Text>("assist_word", go.transform).gameObject.AddComponent<TypeWriterText>();
        return go;
    }

    // The resignation's three news pops, each with its title and text.
    static GameObject LostGirlDialogueUIPrefab()
    {
        GameObject go = Prefab<LostGirlDialogueUI>("LostGirlDialogueUI");
        for (int i = 0; i < 3; i++)
        {
            var pop = new GameObject("news_pop_" + i);
            pop.transform.SetParent(go.transform, false);
            Add<MultiLanguageUIText>("news-title", pop.transform);
            Add<MultiLanguageUIText>("news-main-text", pop.transform);
            go.GetComponent<LostGirlDialogueUI>().news_pops.Add(pop);
        }
        return go;
    }

    // The live desk (2x2 blocks): its bowl and book at children 0/0 and 0/1, and the chair she eats and studies on.
    static GameObject LiveDeskPrefab()
    {
        GameObject go = Prefab<FurnitureGameObj>(FurnitureSubType.桌子_直播用桌.ToString());
        go.GetComponent<FurnitureGameObj>().grid_x = go.GetComponent<FurnitureGameObj>().grid_z = 2;
        Transform desk = Add<Transform>("desk", go.transform);
        Add<Transform>("food", desk);
        Add<Transform>("book", desk);
        Add<Transform>("food_chair", go.transform);
        return go;
    }

    /// <summary>A scene object carrying T, under parent, active or not.</summary>
    public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent, false);
        }
        go.SetActive(active);
        return go.AddComponent<T>();
    }

    /// <summary>Cameras, the main canvas and the event system every scene has.</summary>
    static Transform BuildCommon()
    {
        Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
        Add<Camera>("UI Camera").gameObject.tag = "UI_Camera";
        Add<EventSystem>("EventSystem");
        Canvas canvas = Add<Canvas>("Canvas");
        canvas.gameObject.tag = "MainCanvas";
        return canvas.transform;
    }

    /// <summary>A scene holds one of each window, closed until its handler opens it.</summary>
    static void AddWindows(Transform canvas)
    {
        foreach (Type t in typeof(Window).Assembly.GetTypes())
        {
            if (t.IsSubclassOf(typeof(Window)) && !t.IsAbstract && !t.IsSubclassOf(typeof(LevelController))
                && t != typeof(SmallCommonWnd) && t != typeof(BigCommonWnd))
            {
                // Each window sits on a Canvas of its own, whose sorting order the tutorial raises and lowers.
                var go = new GameObject(t.Name, typeof(Canvas));
                go.transform.SetParent(canvas, false);
                go.SetActive(false);
                Component wnd = go.AddComponent(t);
                if (wnd is LiveRoomMgrWnd mgrs)
                {
                    // The managers list scrolls: its bar sits on the list's ScrollRect.
                    mgrs.scroll_bar = Add<Scrollbar>("scroll_bar", Add<ScrollRect>("scroll_view", go.transform).transform);
                }
                if (wnd is BossAbilityWnd boss)
                {
                    // Each skill branch shows its levels 1 to 3.
                    boss.cooperation_ability_options = SkillLevels("cooperation", go.transform);
                    boss.public_relations_options = SkillLevels("public_relations", go.transform);
                    boss.finance_options = SkillLevels("finance", go.transform);
                    boss.manage_options = SkillLevels("manage", go.transform);
                    boss.business_talk_options = SkillLevels("business_talk", go.transform);
                    boss.PUA_options = SkillLevels("PUA", go.transform);
                }
                if (wnd is OfficeLevelUp level_up)
                {
                    // One camera limit a office level.
                    level_up.camera_restriction = new Vector3[rooms_per_level.Length];
                }
                if (wnd is Ceremony || wnd is AwardRecord || wnd is Finance || wnd is GameEndingWindow)
                {
                    AddCeremonyAndFinance(wnd);
                }
                if (wnd is bl_AllSettingsPro settings)
                {
                    AddSettings(settings, canvas);
                }
                if (wnd is StaffWindow staff)
                {
                    // The window and the donor list fade; the list scrolls its rows of six names.
                    go.AddComponent<AlphaFadeUI>();
                    staff.FadeInTime = 1f;
                    staff.StayTime = 2f;
                    staff.FadeOutTime = 1f;
                    staff.scroll_speed = 60f;
                    staff.donators = Add<ScrollRect>("donators", go.transform);
                    staff.donators.gameObject.AddComponent<AlphaFadeUI>();
                    staff.donator_contents_recttrans = (RectTransform)Add<ContentSizeFitter>("contents", staff.donators.transform).transform;
                    staff.name_prefab = Add<DonatorNamePrefab>("name_prefab", go.transform, false);
                    staff.name_prefab.names = new List<Text>();
                    for (int i = 0; i < 6; i++)
                    {
                        staff.name_prefab.names.Add(Add<Text>("name_" + i, staff.name_prefab.transform));
                    }
                }
                if (wnd is MenuArchives archives)
                {
                    archives.archive_items = new ArchiveItem[archive_slots];
                    for (int i = 0; i < archive_slots; i++)
                    {
                        archives.archive_items[i] = Add<ArchiveItem>("slot_" + i, go.transform);
                        archives.archive_items[i].gameObject.AddComponent<Button>();
                    }
                    archives.archive_delete_dialog = Hidden("archive_delete_dialog", go.transform);
                }
                if (wnd is PlatformsUIPanel platforms)
                {
                    AddPlatforms(platforms);
                }
                if (wnd is Recruit recruit)
                {
                    // Three résumé slots (Recruit.updateUI hides exactly three).
                    recruit.resumes = new ResumeGirl[3];
                    for (int i = 0; i < 3; i++)
                    {
                        recruit.resumes[i] = Add<ResumeGirl>("resume_" + i, go.transform);
                    }
                }
                if (wnd is GirlInfo info)
                {
                    info.talk = InFrame<MultiLanguageUIText>("talk", go.transform);
                    info.gifts_list = GiftFeed("gifts_list", go.transform);
                    // The hidden "change it while waiting for the report?" prompt, typing its lines.
                    info.arrange_change_when_waiting_report = new GameObject("arrange_change_when_waiting_report");
                    info.arrange_change_when_waiting_report.transform.SetParent(go.transform, false);
                    info.arrange_change_when_waiting_report.SetActive(false);
                    info.arrange_change_when_waiting_report_text = Add<MultiLanguageUIText>("lines", info.arrange_change_when_waiting_report.transform).gameObject.AddComponent<TypeWriterText>();
                }
                if (wnd is LiveWith live_with)
                {
                    live_with.host_girl_talk = InFrame<MultiLanguageUIText>("host_girl_talk", go.transform);
                    live_with.another_girl_talk = InFrame<MultiLanguageUIText>("another_girl_talk", go.transform);
                    live_with.host_girl_fans_count = InFrame<MultiLanguageUIText>("host_girl_fans_count", go.transform);
                    live_with.another_girl_fans_count = InFrame<MultiLanguageUIText>("another_girl_fans_count", go.transform);
                    live_with.host_girl_fans_count_label_text = InFrame<MultiLanguageUIText>("host_girl_fans_count_label_text", go.transform);
                    live_with.host_gifts_list = GiftFeed("host_gifts_list", go.transform);
                    live_with.another_gifts_list = GiftFeed("another_gifts_list", go.transform);
                }
                if (wnd is GiftsUI gifts)
                {
                    // One develop slot a gift type (10 small, 5 big).
                    gifts.gifts_root = new GameObject("gifts_root");
                    gifts.gifts_root.transform.SetParent(go.transform, false);
                    for (int i = 0; i < 15; i++)
                    {
                        Add<GiftDevelop>("gift_" + i, gifts.gifts_root.transform);
                    }
                }
                if (wnd is ArrangeLiveProgram arrange)
                {
                    // Trend marks (refuse, accept, talented) and match marks (bad..perfect).
                    arrange.trend_mark_prefab = new Image[3];
                    arrange.match_result_mark_prefab = new Image[4];
                    for (int i = 0; i < 4; i++)
                    {
                        arrange.match_result_mark_prefab[i] = Add<Image>("match_mark_" + i, go.transform);
                        if (i < 3)
                        {
                            arrange.trend_mark_prefab[i] = Add<Image>("trend_mark_" + i, go.transform);
                        }
                    }
                }
                if (wnd is WeChat chat)
                {
                    // The advice panel for a rich client's offer, hidden till he makes it.
                    chat.to_rich_client_advises = Hidden("to_rich_client_advises", go.transform);
                    Add<Button>("yes_btn", chat.to_rich_client_advises.transform).onClick.AddListener(chat.yes_to_rich_client);
                    Add<Button>("no_btn", chat.to_rich_client_advises.transform).onClick.AddListener(chat.no_to_rich_client);
                }
                if (wnd is Train train)
                {
                    // A leftover link to the training body (opened by BigCommonWnd): it sleeps.
                    train.wait_for_training_wnd = Add<WaitForTrainingUI>("wait_for_training_wnd", go.transform, false);
                }
            }
        }
    }

    static void BuildTitle()
    {
        Transform canvas = BuildCommon();
        AddWindows(canvas);
        NameYourCompany naming = Add<NameYourCompany>("NameYourCompany", canvas, false);
        naming.company_name_wrong_dialog = Hidden("company_name_wrong_dialog", naming.transform);
        Add<MsgBox>("MsgBox", canvas, false);
        // The office's room panel controller is a LevelController field; in the title it sleeps.
        Add<RoomDataPanelMouseController>("RoomDataPanelController", null, false);
        TitleSceneController title = Add<TitleSceneController>("LevelController");
        title.load_archive_dialog = Hidden("load_archive_dialog", canvas);
        title.overwrite_archive_dialog = Hidden("overwrite_archive_dialog", canvas);
    }

    // Save slots of the archive window.
    const int archive_slots = 4;

    // Panels of the tutorial (OfficeScene.NextAssist indexes 0..29).
    const int tutorial_panels = 30;

    // Rooms of each office level; the room's sibling index picks its RoomData (15 in all).
    static readonly int[] rooms_per_level = { 3, 6, 10, 15 };

    // Furniture suits (PlayerInfo.init_suits).
    const int suit_count = 7;

    // A room's floor is room_blocks by room_blocks blocks of 1.
    const int room_blocks = 4;

    static void BuildOffice()
    {
        Transform canvas = BuildCommon();
        // The main panel is the first window of the office's list.
        canvas.gameObject.AddComponent<Window>();
        AddWindows(canvas);
        AddFansWindows(canvas);
        FurEditWindow fur_edit = Add<FurEditWindow>("FurEditWindow", canvas, false);
        // The edit mode's panel: the furniture list, an entry a piece, and an entry of the paint list.
        fur_edit.window_panel = Add<Transform>("window_panel", fur_edit.transform).gameObject;
        foreach (FurnitureSubType sub_type in Enum.GetValues(typeof(FurnitureSubType)))
        {
            Add<Button>(sub_type.ToString(), fur_edit.window_panel.transform).gameObject.AddComponent<FurnitureItemOnUI>().sub_type = sub_type;
        }
        Add<PaintMatOnUI>("paint", fur_edit.window_panel.transform);
        // A placed piece's operate panel, shown at the piece.
        Add<FurOperatePanel>("FurOperatePanel", fur_edit.transform, false);
        // The edit mode's suit panel, an entry a suit.
        SuitLayoutUI suit_panel = Add<SuitLayoutUI>("SuitLayoutUI", fur_edit.transform);
        suit_panel.suitlayout_list = new List<SuitLayout>();
        for (int i = 0; i < suit_count; i++)
        {
            SuitLayout entry = Add<SuitLayout>(((SuitType)i).ToString(), suit_panel.transform);
            entry.type = (SuitType)i;
            entry.layout_ui = suit_panel;
            suit_panel.suitlayout_list.Add(entry);
        }
        RoomDataPanel room_panel = Add<RoomDataPanel>("RoomDataPanel", canvas, false);
        // Each stat's number sits on a row of blank layout, which carries the stat's tooltip.
        room_panel.brightness_num = Blank("brightness", room_panel.transform).Find("num").GetComponent<Text>();
        room_panel.comfort_num = Blank("comfort", room_panel.transform).Find("num").GetComponent<Text>();
        room_panel.beauty_num = Blank("beauty", room_panel.transform).Find("num").GetComponent<Text>();
        // The owned suits, an entry a suit with the suit's tooltip.
        room_panel.owned_suit_list = Blank("owned_suit_list", room_panel.transform).gameObject;
        for (int i = 0; i < suit_count; i++)
        {
            Blank(((SuitType)i).ToString(), room_panel.owned_suit_list.transform).gameObject
                .AddComponent<RoomDataPanelSuitTooltipController>().type = (SuitType)i;
        }
        Add<RoomDataPanelMouseController>("RoomDataPanelController");

        OfficeScene office = Add<OfficeScene>("LevelController");
        // The tutorial's panels, one a step group, each typing its lines.
        office.force_assist_root = new GameObject("force_assist", typeof(Canvas));
        office.force_assist_root.transform.SetParent(canvas, false);
        for (int i = 0; i < tutorial_panels; i++)
        {
            var panel = new GameObject("panel_" + i);
            panel.transform.SetParent(office.force_assist_root.transform, false);
            Add<MultiLanguageUIText>("lines", panel.transform).gameObject.AddComponent<TypeWriterText>();
            office.force_assist.Add(panel);
        }
        // The target marquee scrolls two copies of its text.
        office.scroll_text = Add<ScrollText>("scroll_text", canvas);
        office.scroll_text.texts = new List<MultiLanguageUIText> {
            Add<MultiLanguageUIText>("text_0", office.scroll_text.transform),
            Add<MultiLanguageUIText>("text_1", office.scroll_text.transform) };
        // The countdowns sit on panels of their own, which the office shows and hides.
        office.day_to_ceremony = Add<MultiLanguageUIText>("day_to_ceremony", Add<Transform>("ceremony_countdown", canvas));
        office.day_to_pay_debt = Add<MultiLanguageUIText>("day_to_pay_debt", Add<Transform>("debt_countdown", canvas));
        // Hovering the target line lists every target.
        office.first_target = Add<Text>("first_target", canvas);
        office.first_target.gameObject.AddComponent<MouseOnObject>();
        office.first_target.gameObject.AddComponent<TooltipController>().pop_data_type = TooltipController.PopDataType.Target;
        office.first_target.gameObject.AddComponent<TooltipMouseTrigger>();
        office.office_list = new OfficeModels[rooms_per_level.Length];
        for (int level = 0; level < rooms_per_level.Length; level++)
        {
            OfficeModels model = Add<OfficeModels>("office_" + level, null, false);
            model.Level = level;
            model.rooms_root = new GameObject("rooms");
            model.rooms_root.transform.SetParent(model.transform, false);
            model.rooms_root.SetActive(false);
            // The camera's side walls (one view a quarter turn): full height, and low for hiding.
            foreach (int angle in new[] { 0, 90, 180, 270 })
            {
                Walls(model, "walls_closed_when_hide_" + angle, true);
                Walls(model, "walls_open_when_hide_" + angle, false);
            }
            for (int i = 0; i < rooms_per_level[level]; i++)
            {
                // Rooms are active under the closed rooms root: opening it (office_level_up) wakes them.
                Room room = Add<Room>("room_" + i, model.rooms_root.transform);
                room.way_to_coffee_points_obj = WayPoints("way_to_coffee", room.transform, 2);
                room.way_to_door_points_obj = WayPoints("way_to_door", room.transform, 1);
                room.door_points_obj = WayPoints("door", room.transform, 1);
                // The floor blocks furniture can stand on, and a wall to paint.
                for (int b = 0; b < room_blocks * room_blocks; b++)
                {
                    room.EditableBlocksInInspector.Add(new Vector3(b % room_blocks, 0, b / room_blocks));
                }
                room.walls_able_to_paint.Add(Add<MeshRenderer>("wall", room.transform));
                model.rooms.Add(room);
            }
            office.office_list[level] = model;
        }
        // Girls are named after their data ids; 15 and 16 are the tail the launch mode drops.
        for (int id = 0; id <= 16; id++)
        {
            Girl girl = Add<Girl>(id.ToString());
            // Her model's clips that the code times her breaks by, and a line of each kind of voice.
            girl.animator = Add<Animator>("model", girl.transform);
            girl.animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = Array.ConvertAll(
                new[] { "rest_start", "rest_0", "rest_1", "rest_2", "rest_end" }, n => new AnimationClip { name = n, length = 3f }) };
            girl.hired_voices = new[] { new AudioClip { name = "hired" } };
            girl.agree_voices = new[] { new AudioClip { name = "agree" } };
            girl.grateful_voices = new[] { new AudioClip { name = "grateful" } };
            girl.greeting_voices = new[] { new AudioClip { name = "greeting" } };
            // Set only while she streams jointly.
            girl.talk_in_live_with = None<MultiLanguageUIText>();
            office.girls.Add(girl);
        }
    }

    /// <summary>The fan meeting with its session window (15 sessions, 5 preview lines) and the shooter's two kinds of comment.</summary>
    static void AddFansWindows(Transform canvas)
    {
        FansMeetingUI meeting = canvas.Find("FansMeetingUI").GetComponent<FansMeetingUI>();
        MeetingSessionWindow sessions = canvas.Find("MeetingSessionWindow").GetComponent<MeetingSessionWindow>();
        meeting.choose_meeting_session = sessions;
        meeting.desc_texts = new List<Text>();
        sessions.session_buttons = new List<Button>();
        sessions.effect_expection_texts = new List<Text>();
        for (int i = 0; i < 15; i++)
        {
            Button session = Add<Button>("session_" + i, sessions.transform);
            session.gameObject.AddComponent<Image>();
            Add<Text>("text", session.transform);
            sessions.session_buttons.Add(session);
            meeting.desc_texts.Add(Add<Text>("desc_" + i, meeting.transform));
            meeting.desc_texts[i].gameObject.AddComponent<TextFadeInOut>();
        }
        for (int i = 0; i < 5; i++)
        {
            sessions.effect_expection_texts.Add(Add<Text>("effect_" + i, sessions.transform));
        }
        meeting.scrollbar = Add<Scrollbar>("scrollbar", meeting.transform);
        meeting.scrollbar.gameObject.AddComponent<Image>();
        var sliding_area = new GameObject("sliding_area");
        sliding_area.transform.SetParent(meeting.scrollbar.transform, false);
        Add<Image>("handle", sliding_area.transform);

        BadPublicOpinionShooterWnd shooter = canvas.Find("BadPublicOpinionShooterWnd").GetComponent<BadPublicOpinionShooterWnd>();
        BulletMsg bad = Add<BulletMsg>("bad_msg", shooter.transform, false);
        bad.is_bad_msg = true;
        bad.wnd = shooter;
        shooter.bad_msg_prefab = bad.gameObject;
        BulletMsg good = Add<BulletMsg>("good_msg", shooter.transform, false);
        good.wnd = shooter;
        // A good comment that is hit buzzes and blinks.
        good.gameObject.AddComponent<AudioSource>();
        good.gameObject.AddComponent<UIColorChanger>();
        shooter.good_msg_prefab = good.gameObject;
    }

    /// <summary>The panel's three platform slots: tab, name, tooltip and the platform with its replace-contract confirmation.</summary>
    static void AddPlatforms(PlatformsUIPanel panel)
    {
        panel.platform_uis = new Platform[3];
        panel.tab_btns = new Button[3];
        panel.tab_platform_names = new MultiLanguageUIText[3];
        panel.platform_tooltip = new Tooltip[3];
        for (int i = 0; i < 3; i++)
        {
            panel.tab_btns[i] = Add<Button>("tab_" + i, panel.transform);
            panel.tab_platform_names[i] = Add<MultiLanguageUIText>("name", panel.tab_btns[i].transform);
            panel.platform_tooltip[i] = Add<Tooltip>("tooltip_" + i, panel.transform);
            Platform platform = Add<Platform>("platform_" + i, panel.transform);
            platform.new_contract = Add<Canvas>("new_contract", platform.transform, false).gameObject.AddComponent<Window>();
            panel.platform_uis[i] = platform;
        }
    }

    /// <summary>
    /// The settings window's panels. Audio: the pause button first (A/D click option 0), then the
    /// volume slider and the voice button. Visual: a "<<" and ">>" button a row, each calling the
    /// row's handler with itself. The FPS overlay and the brightness overlay sit on the canvas.
    /// </summary>
    static void AddSettings(bl_AllSettingsPro settings, Transform canvas)
    {
        // The window's own AudioSource plays the option clicks.
        settings.gameObject.AddComponent<AudioSource>();
        AudioOptionsUI audio = Add<AudioOptionsUI>("audio_options", settings.transform);
        Button pause = Add<Button>("pause_sound", audio.transform);
        pause.onClick.AddListener(audio.PauseSoundFlip);
        Slider volume = Add<Slider>("volume", audio.transform);
        volume.onValueChanged.AddListener(v => audio.Volumen());
        SetField(audio, "VolumenSlider", volume);
        Button voice = Add<Button>("girl_voice", audio.transform);
        voice.onClick.AddListener(audio.EnableGirlVoiceFlip);
        audio.options = new Selectable[] { pause, volume, voice };
        settings.audio_options = audio;

        VisualOptionsUI visual = Add<VisualOptionsUI>("visual_options", settings.transform);
        var rows = new Dictionary<string, UnityAction<Selectable>> {
            { "quality", visual.GameQuality }, { "anisotropic", visual.AntiStropic },
            { "anti_aliasing", visual.AntiAliasing }, { "vsync", visual.VSyncCount },
            { "texture_quality", visual.TextureQuality }, { "shadow_cascades", visual.ShadowCascades },
            { "shadows", visual.SetShadowEnable }, { "resolution", visual.Resolution },
            { "full_screen", visual.FullScreenMode }, { "shadow_projection", visual.ShadowProjectionType },
            { "show_fps", visual.ShowFPS } };
        foreach (var row in rows)
        {
            var row_go = new GameObject(row.Key);
            row_go.transform.SetParent(visual.transform, false);
            foreach (string arrow in new[] { "<<", ">>" })
            {
                Button b = Add<Button>(arrow, row_go.transform);
                b.onClick.AddListener(() => row.Value(b));
            }
        }
        SetField(visual, "FPSObject", new[] { Add<bl_FramesPerSecondsPro>("FPS", canvas, false).gameObject });
        settings.visual_options = visual;

        Add<bl_BrightnessImage>("brightness", canvas);
    }

    // A private serialized field, as the scene file would set it.
    static void SetField(object target, string name, object value)
    {
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    // The ceremony's typing Texts, rank colours and tracks; the award record's row; the bill's salary rows.
    static void AddCeremonyAndFinance(Component wnd)
    {
        Transform t = wnd.transform;
        if (wnd is Ceremony || wnd is GameEndingWindow)
        {
            // These two hide the main canvas, so they sit on canvases of their own.
            GameObject main = t.parent.gameObject;
            t.SetParent(Add<Canvas>(t.name + "Canvas").transform, false);
            if (wnd is Ceremony c)
            {
                c.mainCanvas = main;
                c.self_canvas = t.parent.GetComponent<Canvas>();
            }
        }
        if (wnd is Ceremony ceremony)
        {
            TypeWriterText Lines(string name, Transform parent) => Add<MultiLanguageUIText>(name, parent).gameObject.AddComponent<TypeWriterText>();
            ceremony.begin_lines = Lines("begin_lines", t);
            ceremony.highest_quarterly_income_company_lines = Lines("highest_quarterly_income_company_lines", t);
            ceremony.most_attractive_girl_lines = Lines("most_attractive_girl_lines", t);
            ceremony.best_girl_lines = Lines("best_girl_lines", t);
            ceremony.end_lines = Lines("end_lines", t);
            // The award panel and its end button show once a step's verdict is typed.
            ceremony.award_ui_panel = Add<Image>("award_ui_panel", t, false).gameObject;
            ceremony.assist_lines = Lines("assist_lines", ceremony.award_ui_panel.transform);
            ceremony.award_ui_end_btn = Add<Button>("award_ui_end_btn", ceremony.award_ui_panel.transform, false);
            ceremony.winner_colors = new[] { Color.yellow, Color.white, Color.red };
            ceremony.BGM = new[] { new AudioClip { name = "ceremony_bgm", length = 120f } };
        }
        if (wnd is AwardRecord record)
        {
            // A row names up to the three awards of one ceremony.
            record.award_record_prefab = Add<AwardRecordUI>("award_record_prefab", t);
            record.award_record_prefab.texts_ui = new MultiLanguageUIText[3];
            for (int i = 0; i < 3; i++)
            {
                record.award_record_prefab.texts_ui[i] = Add<MultiLanguageUIText>("text_" + i, record.award_record_prefab.transform, false);
            }
        }
        if (wnd is GameEndingWindow ending)
        {
            // The window fades in; its assistant types an intro; the stat rows scroll.
            t.gameObject.AddComponent<AlphaFadeUI>();
            ending.assist_word_obj = Add<Image>("assist_word_obj", t, false).gameObject;
            ending.assist_word_text = Add<MultiLanguageUIText>("assist_word_text", ending.assist_word_obj.transform).gameObject.AddComponent<TypeWriterText>();
            ending.scorll_bar = Add<Scrollbar>("scorll_bar", Add<ScrollRect>("scroll_view", t).transform);
            // Close and copy show once the rows are in.
            ending.btn_group = Add<AlphaFadeUI>("btn_group", t, false).gameObject;
            ending.close_btn = Add<Button>("close_btn", ending.btn_group.transform);
            ending.copy_btn = Add<Button>("copy_btn", ending.btn_group.transform);
        }
        if (wnd is Finance finance)
        {
            // The live-room managers' sum, then one row a hired girl (15 rooms at most).
            for (int i = 0; i <= 15; i++)
            {
                finance.girl_salary_name_records.Add(Add<MultiLanguageUIText>("salary_name_" + i, t, false));
                finance.girl_salary_number_records.Add(Add<MultiLanguageUIText>("salary_number_" + i, t, false));
            }
        }
    }

    // A dialog that its handler shows.
    static GameObject Hidden(string name, Transform parent)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.SetActive(false);
        return go;
    }

    /// <summary>A text inside its own frame (a bubble or label box), which the code shows and hides.</summary>
    static T InFrame<T>(string name, Transform parent) where T : Component
    {
        var frame = new GameObject(name + "_frame");
        frame.transform.SetParent(parent, false);
        return Add<T>(name, frame.transform);
    }

    // Messages a gift feed holds (it shows at most 40).
    const int gift_feed_msgs = 40;

    /// <summary>A gift feed with its pool of "msg" entries: name, gift icon and count.</summary>
    static GiftsList GiftFeed(string name, Transform parent)
    {
        GiftsList feed = Add<GiftsList>(name, parent);
        for (int i = 0; i < gift_feed_msgs; i++)
        {
            var msg = new GameObject("msg_" + i) { tag = "msg" };
            msg.transform.SetParent(feed.transform, false);
            Add<MultiLanguageUIText>("name", msg.transform);
            Add<Image>("gift_icon", msg.transform);
            Add<MultiLanguageUIText>("gift_count", msg.transform);
        }
        return feed;
    }

    /// <summary>A reference the scene leaves empty: Unity's null (a destroyed object), which the blank filling skips.</summary>
    static T None<T>() where T : Component
    {
        T none = Add<T>("none");
        UnityEngine.Object.DestroyImmediate(none.gameObject);
        return none;
    }

    static BossAbilityOptionUI[] SkillLevels(string branch, Transform parent)
    {
        var options = new BossAbilityOptionUI[3];
        for (int i = 0; i < options.Length; i++)
        {
            options[i] = Add<BossAbilityOptionUI>(branch + "_" + (i + 1), parent);
            options[i].level = i + 1;
        }
        return options;
    }

    /// <summary>Blank layout under parent: its Find and GetComponent make the parts asked for.</summary>
    static Transform Blank(string name, Transform parent)
    {
        GameObject go = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name), parent);
        go.name = name;
        return go.transform;
    }

    static void Walls(OfficeModels model, string list, bool active)
    {
        var wall = new GameObject(list);
        wall.transform.SetParent(model.transform, false);
        wall.SetActive(active);
        typeof(OfficeModels).GetField(list).SetValue(model, new List<GameObject> { wall });
    }

    static GameObject WayPoints(string name, Transform parent, int count)
    {
        var root = new GameObject(name);
        root.transform.SetParent(parent, false);
        for (int i = 0; i < count; i++)
        {
            var point = new GameObject("point_" + i);
            point.tag = "way_point";
            point.transform.SetParent(root.transform, false);
        }
        return root;
    }
}
