using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The small host window: a panel with a title, the assistant's words and a close button, around
/// one CommonWindowUI body. Each open_* builds a fresh host and body, fills the body and calls its
/// init_UI; closing runs close_function and destroys both.
/// </summary>
public class SmallCommonWnd : Window
{
    public MultiLanguageUIText title;
    public GameObject assist;
    public MultiLanguageUIText assist_words;
    public GameObject panel_base;
    public Button close_btn;
    public UnityAction close_function;

    public override void Close()
    {
        base.Close();
        close_function?.Invoke();
        Destroy(gameObject);
    }

    public static SmallCommonWnd CreateWnd()
    {
        SmallCommonWnd wnd = create_ui("SmallCommonWnd", Globals.LevelController.mainCanvas.transform).GetComponent<SmallCommonWnd>();
        wnd.close_btn.onClick.AddListener(wnd.Close);
        wnd.Open();
        return wnd;
    }

    static T create_body<T>(SmallCommonWnd wnd) where T : CommonWindowUI
    {
        return create_ui(typeof(T).Name, wnd.transform).GetComponent<T>();
    }

    public static void open_boss_jail_UI()
    {
        SmallCommonWnd wnd = CreateWnd();
        BossJailUI ui = create_body<BossJailUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.init_UI();
    }

    public static void open_collect_debt_UI()
    {
        SmallCommonWnd wnd = CreateWnd();
        CollectDebtUI ui = create_body<CollectDebtUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.init_UI();
    }

    static CollectGiftsUI create_collect_gifts_UI(Girl girl)
    {
        SmallCommonWnd wnd = CreateWnd();
        CollectGiftsUI ui = create_body<CollectGiftsUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.init_UI();
        return ui;
    }

    public static void open_collect_gifts_UI_in_girl_info(Girl girl)
    {
        create_collect_gifts_UI(girl).show_gift_gone_list_in_girl_info();
    }

    public static void open_collect_gifts_UI_in_live_with(Girl girl)
    {
        create_collect_gifts_UI(girl).show_gift_gain_list_in_live_with();
    }

    public static void open_exchange_background_board_UI(Girl girl)
    {
        SmallCommonWnd wnd = CreateWnd();
        ExchangeBackgroundBoard ui = create_body<ExchangeBackgroundBoard>(wnd);
        ui.small_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_exchange_shoes_UI(Girl girl)
    {
        SmallCommonWnd wnd = CreateWnd();
        ExchangeShoes ui = create_body<ExchangeShoes>(wnd);
        ui.small_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_fans_letter_UI()
    {
        SmallCommonWnd wnd = CreateWnd();
        FansLetterUI ui = create_body<FansLetterUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.init_UI();
    }

    public static void open_girl_leave_UI(Girl girl)
    {
        SmallCommonWnd wnd = CreateWnd();
        GirlLeaveUI ui = create_body<GirlLeaveUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_girl_want_suitable_salary_UI(Girl girl)
    {
        SmallCommonWnd wnd = CreateWnd();
        GirlWantSuitableSalaryUI ui = create_body<GirlWantSuitableSalaryUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_go_ceremony_UI()
    {
        SmallCommonWnd wnd = CreateWnd();
        GoCeremonyUI ui = create_body<GoCeremonyUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.init_UI();
    }

    public static void open_make_news_UI()
    {
        SmallCommonWnd wnd = CreateWnd();
        MakeNewsUI ui = create_body<MakeNewsUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.init_UI();
    }

    public static void open_over_cost_UI()
    {
        SmallCommonWnd wnd = CreateWnd();
        OverCostUI ui = create_body<OverCostUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.init_UI();
    }

    public static void open_random_event_UI(RandomEvent evt)
    {
        SmallCommonWnd wnd = CreateWnd();
        RandomEventUI ui = create_body<RandomEventUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.evt = evt;
        ui.init_UI();
    }

    /// <summary>
    /// delta is the refused spend and next_amount the cash it would have left, below zero; the
    /// window shows the shortfall.
    /// </summary>
    public static void open_receive_debt_UI(int delta, int next_amount)
    {
        SmallCommonWnd wnd = CreateWnd();
        ReceiveDebtUI ui = create_body<ReceiveDebtUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.cash_delta = delta;
        ui.cash_gap = -next_amount;
        ui.init_UI();
    }

    public static void open_rename_girl_stage_name_UI(Girl girl)
    {
        SmallCommonWnd wnd = CreateWnd();
        RenameGirlStageName ui = create_body<RenameGirlStageName>(wnd);
        ui.small_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.girl_info_wnd = Globals.office_scene.girl_info;
        ui.init_UI();
    }

    public static void open_rename_room_mgr_name_UI(LiveRoomMgrUIItem item)
    {
        SmallCommonWnd wnd = CreateWnd();
        RenameLiveMgrName ui = create_body<RenameLiveMgrName>(wnd);
        ui.small_common_wnd = wnd;
        ui.live_room_mgr_item_ref = item;
        ui.init_UI();
    }

    public static void open_rest_days_UI(Girl girl)
    {
        SmallCommonWnd wnd = CreateWnd();
        RestDaysUI ui = create_body<RestDaysUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    // GoCheckUI serves the five "go and check" requests; each opener then picks its mode.
    static GoCheckUI create_go_check_UI(Girl girl)
    {
        SmallCommonWnd wnd = CreateWnd();
        GoCheckUI ui = create_body<GoCheckUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.init_UI();
        return ui;
    }

    public static void open_check_finance_UI()
    {
        create_go_check_UI(null).init_check_finance_UI();
    }

    public static void open_check_wechat_UI(Girl girl, string key)
    {
        GoCheckUI ui = create_go_check_UI(girl);
        ui.init_check_wechat_UI();
        // The wechat mode sets no title of its own; the caller's key is the title.
        Globals.languageTable.SetText(ui.title, key);
    }

    public static void open_check_client_news_UI(Girl girl)
    {
        create_go_check_UI(girl).init_check_client_news_UI();
    }

    public static void open_check_new_platforms_UI()
    {
        create_go_check_UI(null).init_check_new_platform_UI();
    }

    public static void open_check_girl_birthday_UI(Girl girl)
    {
        create_go_check_UI(girl).init_check_girl_birthday();
    }

    // src holds no body for the next four notices; they are TipDialogUI with its buttons set up
    // here (its close_function hides and unbinds them again).
    static TipDialogUI create_tip_dialog(string title, string words)
    {
        SmallCommonWnd wnd = CreateWnd();
        TipDialogUI ui = create_body<TipDialogUI>(wnd);
        ui.small_common_wnd = wnd;
        ui.init_UI();
        ui.confirm_btn.gameObject.SetActive(false);
        ui.refuse_btn.gameObject.SetActive(false);
        Globals.languageTable.SetText(ui.self_title, title);
        Globals.languageTable.SetText(ui.main_words, words);
        return ui;
    }

    static void show_tip_button(Button btn, MultiLanguageUIText text, string key, UnityAction action)
    {
        Globals.languageTable.SetText(text, key);
        btn.onClick.AddListener(action);
        btn.gameObject.SetActive(true);
    }

    /// <summary>
    /// Debt that cannot be paid ends the company: the save is marked game over (the title refuses
    /// to load it), the failure is counted for the ending and the broke achievements, and the game
    /// returns to the title.
    /// </summary>
    public static void open_cannot_pay_UI()
    {
        TipDialogUI ui = create_tip_dialog("cannot_pay_title", MultiLanguageTable.GetText("cannot_pay_desc", Globals.self.debt_cash.ToString()));
        ui.small_common_wnd.allow_esc_close = false;
        Globals.self.is_game_over = true;
        GameEndingData.loser_times++;
        if (Globals.steam_launch)
        {
            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.first_broke);
            if (Globals.self.difficulty == PlayerInfo.Difficulty.Easy)
            {
                Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.easy_mode_broke);
            }
        }
        Globals.self.save_to_file();
        show_tip_button(ui.confirm_btn, ui.confirm_btn_text, "back_to_title", () => Globals.office_scene.menu.QuitToTitle());
    }

    public static void open_sure_to_fire_girl_UI(Girl girl)
    {
        TipDialogUI ui = create_tip_dialog("fire_girl", MultiLanguageTable.GetText("sure_to_fire_girl", girl.girl_data.stage_name));
        show_tip_button(ui.confirm_btn, ui.confirm_btn_text, "ok", () =>
        {
            ui.small_common_wnd.Close();
            girl.fire_girl();
        });
        show_tip_button(ui.refuse_btn, ui.refuse_btn_text, "forget_it", () => ui.small_common_wnd.Close());
    }

    /// <summary>
    /// Her salary, set by the boss: asked by her (girl_ask, after earning money this month) or
    /// from her info panel. The boss types the new amount; below lowest_salary she demands more
    /// after the month's pay. Her asking count starts again from the money earned after this.
    /// </summary>
    public static void open_raise_salary_UI(Girl girl, bool girl_ask, float money = 0f)
    {
        GirlData data = girl.girl_data;
        string words = girl_ask
            ? MultiLanguageTable.GetText("girl_ask_raise_salary", data.stage_name, money.ToString("F0"))
            : MultiLanguageTable.GetText("salary_monthly", data.salary.ToString());
        TipDialogUI ui = create_tip_dialog("increase_salary_apply", words);
        if (girl_ask)
        {
            data.money_earned_during_month_use_to_ask_salary = 0;
        }
        InputField amount = new GameObject("salary", typeof(InputField)).GetComponent<InputField>();
        amount.transform.SetParent(ui.transform, false);
        amount.text = data.salary.ToString();
        amount.onValidateInput = (text, index, c) => char.IsDigit(c) ? c : '\0';
        show_tip_button(ui.confirm_btn, ui.confirm_btn_text, "ok", () =>
        {
            data.salary = int.Parse("0" + amount.text);
            ui.small_common_wnd.Close();
        });
        show_tip_button(ui.refuse_btn, ui.refuse_btn_text, "say_it_next_time", () =>
        {
            if (girl_ask)
            {
                GameEndingData.refuse_raise_girl_salary_times_when_girl_ask_salary++;
            }
            ui.small_common_wnd.Close();
        });
    }

    /// <summary>
    /// The news story about an ignored special fan: texts "type_title" and "type_news", whose
    /// placeholders differ per story (see MultiLanguageTable_FansLetters). Closing it ends the pending news.
    /// </summary>
    public static void open_special_fans_news_UI(SpecialFansNewsData data)
    {
        string type = data.special_fans_type.ToString();
        string n = data.girl_stage_name;
        string w = (data.fans_money_used / 10000f).ToString("0.##");
        string m = Globals.self.date.Month.ToString();
        string d = Globals.self.date.Day.ToString();
        string p = Globals.self.platform_signed != null ? Globals.self.platform_signed.name : "";
        string[] args;
        switch (data.special_fans_type)
        {
            case FansLetter.FansType.用父母钱刷礼物的少年: args = new string[] { m, w, p, n }; break;
            case FansLetter.FansType.挪用公款: args = new string[] { n, m, n, w }; break;
            case FansLetter.FansType.偷盗打赏: args = new string[] { w, n }; break;
            case FansLetter.FansType.偷朋友钱为听主播谢谢: args = new string[] { w, n }; break;
            case FansLetter.FansType.小学生装土豪: args = new string[] { w, w }; break;
            case FansLetter.FansType.暴躁欲望男: args = new string[] { m, d, p, w, p, w, p }; break;
            case FansLetter.FansType.老人打赏: args = new string[] { p, w }; break;
            case FansLetter.FansType.IT备胎男: args = new string[] { p }; break;
            case FansLetter.FansType.后悔打赏: args = new string[0]; break;
            case FansLetter.FansType.卖女父亲:
            default: args = new string[] { w }; break;
        }
        TipDialogUI ui = create_tip_dialog(type + "_title", MultiLanguageTable.GetText(type + "_news", args));
        // The news pictures are in the order of the special fan types.
        Sprite[] pictures = Globals.special_fans_news_sprites;
        if (pictures != null && (int)data.special_fans_type < pictures.Length)
        {
            ui.icon.sprite = pictures[(int)data.special_fans_type];
        }
        ui.main_words.alignment = TextAnchor.UpperLeft;
        show_tip_button(ui.confirm_btn, ui.confirm_btn_text, "ok", () => ui.small_common_wnd.Close());
        UnityAction tip_close = ui.small_common_wnd.close_function;
        ui.small_common_wnd.close_function = () =>
        {
            tip_close();
            if (Globals.self.current_special_fans_news_data == data)
            {
                Globals.self.current_special_fans_news_data = null;
            }
        };
    }
}
