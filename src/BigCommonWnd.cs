using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The big host window: a title, a portrait, a confirm and a close button. Its own content is the
/// thank-boss dialog (thank_boss_UI); the other open_* hide it and add a fresh CommonWindowUI body.
/// The confirm button runs Confirm and the close button Close until a body rebinds them; confirming
/// runs confirm_function, closing runs close_function, and either destroys the window.
/// </summary>
public class BigCommonWnd : Window
{
    public MultiLanguageUIText title;
    public Image portrait_static;
    public Button confirm_btn;
    public MultiLanguageUIText confirm_text;
    public Button close_btn;
    public ThankBossUI thank_boss_UI;
    [HideInInspector]
    public WaitGiftDevelop wait_gift_develop_UI;
    public bool need_change_BG_render_mode = true;
    public UnityAction confirm_function;
    public UnityAction close_function;

    public void Confirm()
    {
        // Only one of the two callbacks runs, however the window is left.
        close_function = null;
        confirm_function?.Invoke();
        Close();
    }

    public override void Close()
    {
        base.Close();
        close_function?.Invoke();
        Destroy(gameObject);
    }

    /// <summary>
    /// A new open window showing the thank-boss dialog, to be filled by the caller.
    /// </summary>
    public static BigCommonWnd CreateWnd()
    {
        BigCommonWnd wnd = create_ui("BigCommonWnd", Globals.LevelController.mainCanvas.transform).GetComponent<BigCommonWnd>();
        wnd.thank_boss_UI.big_common_wnd = wnd;
        wnd.confirm_btn.onClick.AddListener(wnd.Confirm);
        wnd.close_btn.onClick.AddListener(wnd.Close);
        wnd.Open();
        return wnd;
    }

    static T create_body<T>(BigCommonWnd wnd) where T : CommonWindowUI
    {
        wnd.thank_boss_UI.gameObject.SetActive(false);
        return create_ui(typeof(T).Name, wnd.transform).GetComponent<T>();
    }

    /// <summary>
    /// title, thank_words and boss_respond (the confirm label) are text keys; data_text is a key or
    /// a ready text. A null icon hides the icon frame.
    /// </summary>
    public static void open_thank_boss_UI(string title, string thank_words, string boss_respond, string data_text, Sprite icon, Sprite portrait, UnityAction confirm_function = null, UnityAction close_function = null)
    {
        BigCommonWnd wnd = CreateWnd();
        ThankBossUI ui = wnd.thank_boss_UI;
        Globals.languageTable.SetText(ui.title, title);
        Globals.languageTable.SetText(ui.thank_words, thank_words);
        Globals.languageTable.SetText(ui.boss_respond, boss_respond);
        Globals.languageTable.SetText(ui.data_text, data_text);
        ui.icon.sprite = icon;
        wnd.portrait_static.sprite = portrait;
        ui.confirm_function = confirm_function;
        ui.close_function = close_function;
        ui.init_UI();
    }

    public static void open_ability_up_UI(LiveProgramData live_program_data, Girl girl)
    {
        BigCommonWnd wnd = CreateWnd();
        AbilityUpUI ui = create_body<AbilityUpUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.live_program_data = live_program_data;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_girl_reported_UI(Girl girl)
    {
        BigCommonWnd wnd = CreateWnd();
        GirlReportedUI ui = create_body<GirlReportedUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    /// <summary>
    /// She resigns to marry a client: the dialogue, then the news of it. The window's own buttons
    /// are hidden, so the body's buttons lead on; leaving it sends her out of the office.
    /// </summary>
    public static void open_lost_girl_dialogue_UI(Girl girl)
    {
        BigCommonWnd wnd = CreateWnd();
        LostGirlDialogueUI ui = create_body<LostGirlDialogueUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.girl_ref = girl;
        wnd.confirm_btn.gameObject.SetActive(false);
        wnd.close_btn.gameObject.SetActive(false);
        wnd.confirm_function = ui.Close;
        wnd.close_function = ui.Close;
        ui.init_UI();
    }

    static void open_target_UI(string target, bool new_target)
    {
        BigCommonWnd wnd = CreateWnd();
        TargetFeedbackUI ui = create_body<TargetFeedbackUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.target_str = target;
        ui.new_target = new_target;
        ui.init_UI();
    }

    public static void open_new_target_UI(string target)
    {
        open_target_UI(target, true);
    }

    public static void open_target_feedback_UI(string target)
    {
        open_target_UI(target, false);
    }

    public static void open_wait_for_change_bg_board(BackgroundBoard background_board, Girl girl)
    {
        BigCommonWnd wnd = CreateWnd();
        WaitForChangeBGBoard ui = create_body<WaitForChangeBGBoard>(wnd);
        ui.big_common_wnd = wnd;
        ui.background_board = background_board;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_wait_for_shoes_UI(ShoesData shoes_data, Girl girl)
    {
        BigCommonWnd wnd = CreateWnd();
        WaitForShoes ui = create_body<WaitForShoes>(wnd);
        ui.big_common_wnd = wnd;
        ui.shoes_data = shoes_data;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_girl_predict_arrange_result_UI(ArrangeLiveProgram arrange_live_program_wnd)
    {
        BigCommonWnd wnd = CreateWnd();
        GirlPredictArrangeResultUI ui = create_body<GirlPredictArrangeResultUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.arrange_live_program_wnd = arrange_live_program_wnd;
        ui.init_UI();
    }

    public static void open_wait_for_fitness_UI(Fitness fitness, Girl girl)
    {
        BigCommonWnd wnd = CreateWnd();
        WaitForFitness ui = create_body<WaitForFitness>(wnd);
        ui.big_common_wnd = wnd;
        ui.fitness = fitness;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_wait_for_news_UI(MakeNewsUI make_news_ui, Girl girl, int news_text_number)
    {
        BigCommonWnd wnd = CreateWnd();
        WaitForNewsUI ui = create_body<WaitForNewsUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.make_news_ui = make_news_ui;
        ui.girl_ref = girl;
        ui.news_text_number = news_text_number;
        ui.init_UI();
    }

    public static void open_wait_for_snack_UI(Snack snack, Girl girl)
    {
        BigCommonWnd wnd = CreateWnd();
        WaitForSnack ui = create_body<WaitForSnack>(wnd);
        ui.big_common_wnd = wnd;
        ui.snack = snack;
        ui.girl_ref = girl;
        ui.init_UI();
    }

    public static void open_wait_for_training_UI(Girl girl, GirlLiveOptionData training_data)
    {
        BigCommonWnd wnd = CreateWnd();
        WaitForTrainingUI ui = create_body<WaitForTrainingUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.girl_ref = girl;
        ui.training_data = training_data;
        ui.arrange_live_program_wnd = Globals.office_scene.arrange_live_program_wnd;
        ui.train_wnd = Globals.office_scene.train;
        ui.init_UI();
    }

    public static void open_wait_gift_develop_UI(GiftData gift)
    {
        BigCommonWnd wnd = CreateWnd();
        WaitGiftDevelop ui = create_body<WaitGiftDevelop>(wnd);
        ui.big_common_wnd = wnd;
        wnd.wait_gift_develop_UI = ui;
        ui.gift_ref = gift;
        // The gifts window that asked for the development is the open one.
        ui.gifts_wnd = FindObjectOfType<GiftsUI>();
        ui.init_UI();
    }

    public static void open_wait_hire_live_room_mgr(LiveRoomMgrUIItem item)
    {
        BigCommonWnd wnd = CreateWnd();
        WaitHireLiveRoomMgr ui = create_body<WaitHireLiveRoomMgr>(wnd);
        ui.big_common_wnd = wnd;
        ui.room_mgr_item = item;
        ui.init_UI();
    }

    public static void open_wait_refresh_platform_UI()
    {
        BigCommonWnd wnd = CreateWnd();
        WaitRefreshPlatformUI ui = create_body<WaitRefreshPlatformUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.platform_ui_panel = Globals.office_scene.platforms_ui_panel;
        ui.init_UI();
    }

    public static void open_wait_refresh_resumes_UI()
    {
        BigCommonWnd wnd = CreateWnd();
        WaitRefreshResumesUI ui = create_body<WaitRefreshResumesUI>(wnd);
        ui.big_common_wnd = wnd;
        ui.init_UI();
    }
}
