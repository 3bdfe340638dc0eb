/*
 * Holds the whole state of one company save and moves it between memory and the IniFile files kept
 * under the company name folder. read_file first builds fixed catalogues in code (girls, program
 * tuning, snacks, gifts, random events, fan letters, rooms) and then lays saved values over them,
 * so each step must run after the data it patches exists. FrameFunc runs each frame: it counts
 * down the rest, training, report and gift-development timers, fires each finished entry's
 * callback, and advances the in-game date. The Get helpers total monthly costs and look up girls
 * and gifts, and save_to_file writes everything back under the same keys the readers use.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
/// <summary>
/// 玩家信息
/// </summary>
public partial class PlayerInfo
{
    public string separator = "|";
    /// <summary>
    /// ObscuredFloat from the anti-cheat library keeps the value obscured in memory; reads and
    /// writes pass through float, as the casts in read_file and save_to_file show.
    /// </summary>
    public ObscuredFloat cash_amount = 0;
    public ObscuredFloat cash_increase_during_quarter = 0; //本季度的现金流入
    public ObscuredFloat cash_increase_during_month = 0; //本月的现金流入
    public ObscuredFloat cash_increase_during_month_max = 0;
    public ObscuredFloat cash_increase_previous_month = 0; //上月的现金流入

    public bool magician_voice = true;  //魔术音效
    public bool restrict_camera_when_using_key_to_move = true; //使用快捷键时限制摄像机转动
    public int resolution_idx_value = 3; // resolution
    public string sneaking_key = "Ctrl"; //Key of enter sneak mode
    public KeyCode sneaking_keycode = KeyCode.LeftControl; //KeyCode of sneak key

    public float sound_effect_volume = 1; //音效音量
    public float bgm_volume = 1; //音乐音量

    /// <summary>
    /// Goal identifiers. read_file drops duplicates from the save and adds "clear_debt" while
    /// debt_cash is positive; save_to_file stores the list as targets_count plus target_0, target_1
    /// and so on.
    /// </summary>
    public List<string> targets = new List<string>();
    /// <summary>
    /// Every gift, with the ten small ones first and the five big ones after, so index 0 is the
    /// first small gift; read_gift_datas relies on this when it unlocks gifts_list[0].
    /// </summary>
    public List<GiftData> gifts_list = new List<GiftData>();
    public List<GiftData> small_gifts_list = new List<GiftData>();
    public List<GiftData> big_gifts_list = new List<GiftData>();
    public List<Snack> snack_list = new List<Snack>();
    /// <summary>
    /// Fifteen rooms made by init_room_datas, with ids 0 to 14 that match their list positions.
    /// </summary>
    public List<RoomData> room_data_list = new List<RoomData>();
    /// <summary>
    /// Furniture that is in stock; it is saved as a count plus one FurnitureSubType name per entry
    /// in the ini_Furniture_In_Stock file.
    /// </summary>
    public List<FurData> in_stock_fur_data_list = new List<FurData>();

    public List<MeetingSessionData> meeting_session_datas = new List<MeetingSessionData>();
    /// <summary>
    /// Event templates built once per load; each carries a condition, a probability value, an
    /// optional duration and a list of effects.
    /// </summary>
    public List<RandomEvent> random_event_prefab_list = new List<RandomEvent>();
    /// <summary>
    /// Names of FansLetter.FansType values whose special letter has already appeared; on load,
    /// their templates are taken out of fans_special_letter_prefab_list.
    /// </summary>
    public List<string> special_fans_type_was_happened_list = new List<string>();
    public List<FansLetter> fans_special_letter_prefab_list = new List<FansLetter>();
    /// <summary>
    /// The four portrait lists are filled from Resources in read_file, and GetNextClientPortrait
    /// cycles through each one with the matching *_client_idx counter.
    /// </summary>
    public List<Sprite> rich_client_portraits = new List<Sprite>();
    public List<Sprite> normal_client_portraits = new List<Sprite>();
    public List<Sprite> pathetic_client_portraits = new List<Sprite>();
    public List<Sprite> dad_client_portraits = new List<Sprite>();
    public List<FurnitureSuit> furniture_suit_list = new List<FurnitureSuit>();

    /// <summary>
    /// Created lazily by save_record_to_file or freshly by read_record_from_file, always at
    /// company_name + "/ini_award_record".
    /// </summary>
    public IniFile award_records_ini_file;
    public IniFile fur_in_stock_ini_file;
    public bool mouse_operate = true;

    //***平台相关***
    public int platform_level = 1; //平台的等级
    public int platform_highest_level = 5;
    /// <summary>
    /// Four thresholds, one fewer than platform_highest_level, so there is one entry for each step
    /// between the five levels.
    /// </summary>
    public int[] platform_level_up_need_fans_count = new int[] {
        10000,
        50000,
        120000,
        250000
    }; //升级需要的粉丝数
    /// <summary>
    /// Written and read with platform_over_times as the count, one over_platform_name_i key per
    /// entry; the count must not exceed this list's length when saving.
    /// </summary>
    public List<string> over_platform_names = new List<string>(); //倒闭掉的平台名
    public int ceremony_times = 2; //颁奖礼次数***
    
    /// <summary>
    /// Every candidate girl, hired or not. init_girl_datas adds them in index_id order, so a girl's
    /// id equals her position here, and GetOneOfBeautifulGirls and RefreshResume index this list on
    /// that basis.
    /// </summary>
    public List<GirlData> girl_datas = new List<GirlData>();
    public List<PlatformLevelData> platform_level_data_list = new List<PlatformLevelData>();
    /// <summary>
    /// read_platform_datas regenerates all three if fewer than three are restored, and
    /// update_two_platforms keeps the signed platform in slot 0.
    /// </summary>
    public List<PlatformData> current_available_platforms = new List<PlatformData>(); //当前的3个可选择平台
    /// <summary>
    /// A HashSet that compares ArrangeHistory entries by value, so a repeated program, voice and
    /// cloth combination is stored once.
    /// </summary>
    public ArrangeHistoryList arrange_history = new ArrangeHistoryList(); //节目、声线、服装的排班测试历史

    /// <summary>
    /// Rebuilt from the award record file on each read_file; save_record_to_file rewrites that file
    /// from this list.
    /// </summary>
    public List<AwardRecord.Record> award_record_list = new List<AwardRecord.Record>();

    //***简历相关***
    public string name;
    public string company_name;

    //***流程触发相关***
    public AssistTutorial assist_idx;

    public ulong steamID;
    public bool is_game_over;
    public bool mute;
    public bool fullscreen;
    /// <summary>
    /// Saved as its integer value, so the order of the Difficulty members decides what a saved
    /// number means.
    /// </summary>
    public Difficulty difficulty = Difficulty.Normal;
    public int investment_rest_times = 5; //剩余投资次数
    public bool win_highest_quarterly_income_company_award;
    public bool win_most_attractive_girl_award;
    public bool win_best_girl_award;
    public bool has_seen_game_ending = false;
    public bool first_erotic_news_warning = false; //激烈娱乐新闻开启前

    //***粉丝来信相关***
    public string note;
    public SpecialFansNewsData current_special_fans_news_data;
    /// <summary>
    /// Fans needed per letter. init_special_fans_letter_prefab_list sets it to 50000, and it is
    /// used to derive fans_send_letter_times when the save lacks that key.
    /// </summary>
    public float fans_send_letter_need_girl_fans_count_base;
    public int fans_send_letter_times = 0;
    /// <summary>
    /// Counters for the four portrait lists. GetNextClientPortrait advances them, and they are
    /// saved so the rotation resumes where it stopped after loading.
    /// </summary>
    public int rich_client_idx = 0;
    public int pathetic_client_idx = 0;
    public int normal_client_idx = 0;
    public int dad_client_idx = 0;
    public BossData boss_data;
    public IniFile suit_unlock_file;

    public float exposure = 0f;
    public float exposure_decrease = 0f;

    //公司政策变量
    public int cleaning_fee_per_square = 10; //清洁费用/平米
    public int net_fee_per_girl = 80; //网费/每人
    public int water_gas_power_per_girl = 140; //水电燃气费用/人
    public int office_stuff_fee_per_girl = 30; //办公用品费/人
    public int snacks_fee_per_girl = 100; //伙食费/人

    /// <summary>
    /// Both are read from the save only once the tutorial is past its first step; a positive
    /// debt_cash makes read_file add the clear_debt target.
    /// </summary>
    public int debt_month = 0;
    public int debt_cash = 0;

    /// <summary>
    /// Timer queues ticked by FrameFunc. The add_* methods ignore a girl already queued, and
    /// entries leave their queue when the timer runs out.
    /// </summary>
    public List<GirlData> rest_girls = new List<GirlData>();
    public List<GirlData> wait_for_report_girls = new List<GirlData>();
    public List<GirlData> training_girls = new List<GirlData>();
    /// <summary>
    /// Gifts whose development timer is running; read_gift_datas fills it from saved remaining
    /// times, and FrameFunc removes each gift after its completion callback.
    /// </summary>
    public List<GiftData> gifts_in_develop = new List<GiftData>();
    /// <summary>
    /// news_storage holds pending news keys. NewsHappened moves a key into news_happened, which is
    /// saved as a count plus numbered keys.
    /// </summary>
    public List<string> news_storage = new List<string>();
    public List<string> news_happened = new List<string>();

    /// <summary>
    /// null while nothing is signed; save_to_file then writes an empty platform_signed_name, which
    /// read_platform_datas treats as no signing.
    /// </summary>
    public PlatformData platform_signed = null;
    public int platform_over_times;
    public string over_platform_name = null; //倒闭的那个平台的名字

    //时间
    public System.DateTime date;
    /// <summary>
    /// Index into Globals.office_scene.office_list, used for both rent and the cleaning fee.
    /// </summary>
    public int office_level;

    /// <summary>
    /// The main save at company_name + "/ini". read_file creates it, so save_to_file needs
    /// read_file to have run on this object first.
    /// </summary>
    public IniFile ini_file;


    /// <summary>
    /// Loads or starts the company named archive_name. The steps are ordered by dependency:
    /// catalogues built in code come first, saved values are laid over them next, and data that
    /// needs both (per-girl files, fan counts, portraits, clients) comes last.
    /// </summary>
    public void read_file(string archive_name)
    {
        // Must be set first, because every file path below is built from company_name.
        company_name = archive_name;
        // Set before init_girl_option_datas, which divides by it. At 3600, one real second is one
        // in-game hour: FrameFunc adds deltaTime × 3600 seconds to date at normal speed.
        Globals.game_reality_time_rate = 3600;
        // init_girl_option_datas loops over girl_datas, so the girls must exist before it runs.
        init_girl_datas();
        init_girl_option_datas();
        init_snack_datas();
        init_random_event_datas();
        // The templates are built here, before read_special_fans_letters_was_happen_list removes
        // those already seen.
        init_special_fans_letter_prefab_list();
        init_meeting_session_datas();
        // Every get below reads this file, and the second argument of each call serves as the
        // default for a key not present.
        ini_file = new IniFile(company_name + "/ini");

        // Stored by name. A new save defaults to the first tutorial step, and that step later
        // chooses the starting date over a saved one.
        assist_idx = (AssistTutorial)System.Enum.Parse(typeof(AssistTutorial), ini_file.get("assist_idx", AssistTutorial.welcome_and_need_help_or_not.ToString()));
        difficulty = (Difficulty)ini_file.get("difficulty", (int)Difficulty.Normal);
        investment_rest_times = ini_file.get("rest_investment_times", 5);
        is_game_over = ini_file.get("is_game_over", false);
        // Cash is stored as double and narrowed to float before going into the obscured field; a
        // new game starts with Globals.initial_cash_by_sys.
        cash_amount = (float)ini_file.get("cashAmount", (double)Globals.initial_cash_by_sys);
        cash_increase_during_quarter = (float)ini_file.get("cash_increase_during_quarter", 0d);
        cash_increase_during_month = (float)ini_file.get("cash_increase_during_month", 0d);
        cash_increase_during_month_max = (float)ini_file.get("cash_increase_during_month_max", 0d);
        cash_increase_previous_month = (float)ini_file.get("cash_increase_previous_month", 0d);
        win_highest_quarterly_income_company_award = ini_file.get("win_highest_quarterly_income_company_award", false);
        win_most_attractive_girl_award = ini_file.get("win_most_attractive_girl_award", false);
        win_best_girl_award = ini_file.get("win_best_girl_award", false);
        has_seen_game_ending = ini_file.get("has_seen_game_ending", false);
        first_erotic_news_warning = ini_file.get("first_erotic_news_warning", false);
        office_level = ini_file.get("office_level", 0);

        // init_room_datas also creates the seven furniture suits that read_suit_unlocked fills in
        // further down.
        init_room_datas();
        // Gifts are built, then their saved development state is applied, and only then are the
        // per-girl gift gain lists made from the complete gifts_list.
        init_gift_datas();
        read_gift_datas();
        init_girl_gift_gain_list();
        read_boss_data();
        read_platform_datas();
        // Starts the in-game clock from the current Unity time; FrameFunc then adds scaled frame
        // time to it.
        Globals.in_game_time_since_start = Time.time;
        // A save still on the first tutorial step counts as new: it gets the starting date, and no
        // debt is loaded.
        if (assist_idx == AssistTutorial.welcome_and_need_help_or_not)
        {
            date = Globals.date_at_first;
        }
        else
        {
            // Parses the string that save_to_file wrote with DateTime.ToString; both use the
            // current culture's date format.
            date = System.Convert.ToDateTime(ini_file.get("date"));
            debt_cash = ini_file.get("debt_cash", 0);
            debt_month = ini_file.get("debt_month", 0);
        }

        // Test switches replace the loaded date with fixed dates so that month-end and ceremony
        // timing can be reached quickly. They run after loading, so they win over the save.
        if (Globals.test_ceremony) date = new System.DateTime(2018, 4, 15); //测试颁奖礼***
        if (Globals.test_pay_in_month_end) date = new System.DateTime(2018, 3, 31);
        Globals.last_day = date.Day;
        // Appends to the history that init_girl_option_datas seeded; the HashSet drops any
        // combination already present.
        read_arrange_history_datas();
        // furniture_suit_list already has its seven suits at this point, created by
        // init_room_datas through init_suits.
        read_suit_unlocked();
        read_furniture_stocks_from_file();
        // Per-girl saved data is applied only now, after programs, gifts, rooms and the arrange
        // history exist.
        foreach (var data in girl_datas)
        {
            data.read_file(this); //从文件读入声线、节目、服装的init变量
            // Evaluates each girl against the baseline arrangement: the talk program with no voice
            // and no cloth style.
            data.evaluate_arrange(null, VoiceData.VoiceStyle.none_voice, LiveProgramData.LiveProgram.talk, ClothStyleData.ClothStyleType.none_cloth_style);
            data.install_self_facility();
        }
        // Needs the girls loaded, because its default letter count comes from GetFansCount over
        // hired girls.
        read_special_fans_letters_was_happen_list();
        read_special_fans_news_data();

        {
            // Only targets not yet in the list are added, so a repeated entry in the file is
            // loaded once.
            int target_count = ini_file.get("targets_count", 0);
            for (int i = 0; i < target_count; i++)
            {
                var get = ini_file.get("target_" + i.ToString());
                if (!targets.Contains(get))
                    targets.Add(get);
            }
        }
        {
            // The news_happened key holds the count, and each entry sits under news_happened_i.
            int counter2 = ini_file.get("news_happened", 0);
            for (int i = 0; i < counter2; i++)
            {
                news_happened.Add(ini_file.get("news_happened_" + i));
            }
        }
        // A restored debt keeps its clear_debt goal even when the saved target list lacks it.
        if (debt_cash > 0 && !targets.Contains("clear_debt"))
            targets.Add("clear_debt");

        // Each counter defaults to its current field value, which is 0 on a fresh object.
        rich_client_idx = ini_file.get("rich_client_idx", rich_client_idx);
        pathetic_client_idx = ini_file.get("pathetic_client_idx", pathetic_client_idx);
        normal_client_idx = ini_file.get("normal_client_idx", normal_client_idx);
        dad_client_idx = ini_file.get("dad_client_idx", dad_client_idx);

        // Portrait counts are three normal, two pathetic, five rich and two dad images;
        // GetNextClientPortrait wraps each counter by its own list's count.
        normal_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_normal_0", typeof(Sprite)));
        normal_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_normal_1", typeof(Sprite)));
        normal_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_normal_2", typeof(Sprite)));
        pathetic_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_pathetic_0", typeof(Sprite)));
        pathetic_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_pathetic_1", typeof(Sprite)));
        rich_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_rich_0", typeof(Sprite)));
        rich_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_rich_1", typeof(Sprite)));
        rich_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_rich_2", typeof(Sprite)));
        rich_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_rich_3", typeof(Sprite)));
        rich_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_rich_4", typeof(Sprite)));
        dad_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_dad_0", typeof(Sprite)));
        dad_client_portraits.Add((Sprite)Resources.Load("UI/icon_wechat_head_dad_1", typeof(Sprite)));

        Globals.no_more_tip_in_arrange = ini_file.get("no_more_tip_in_arrange", false);

        // The fee rates are not loaded from the save: every load resets them to these values,
        // which match the field initializers.
        water_gas_power_per_girl = 140;
        office_stuff_fee_per_girl = 30;
        snacks_fee_per_girl = 100;
        cleaning_fee_per_square = 10;
        net_fee_per_girl = 80;

        // Cleared before reading so that repeated loads on the same object do not append the saved
        // awards twice; read_record_from_file adds to the list of Globals.self.
        award_record_list.Clear();
        read_record_from_file();
        // GameEndingData keeps its own global and per-save files; they are loaded here and written
        // back at the end of save_to_file.
        GameEndingData.read_globals_file();
        GameEndingData.read_file();
        // Restored clients draw their portraits now that the lists are filled (this saves).
        foreach (var data in girl_datas)
        {
            if (data.client != null) data.client.InitPortrait();
        }
    }



    /// <summary>
    /// Builds the fixed roster in code: fifteen girls with ids 0 to 14, plus a sixteenth with id 15
    /// only when Globals.steam_launch is false. Saved progress is applied later by each girl's
    /// read_file, so these values are only the starting profile.
    /// </summary>
    void init_girl_datas()
    {

        // The second argument runs 0, 1, 2 and so on in the order the girls are added, so it
        // matches each girl's position in girl_datas.
        GirlData temp = new GirlData("luo_sha", 0);
        temp.age = 32;
        temp.salary = 6000;
        // lowest_salary is 1000 below salary for every girl in this roster except id 13, whose gap
        // is 500.
        temp.lowest_salary = 5000;
        temp.attractive_ability_data.look_data.face_score = 78.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.C;
        temp.attractive_ability_data.look_data.waist = 65.0f;
        temp.attractive_ability_data.look_data.weight = 105.0f;
        temp.attractive_ability_data.look_data.height = 165.0f;
        temp.EQ = 128;
        // Picks the starting shoes. The height and training cost of each shoe type are set for
        // every girl in init_girl_option_datas.
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.high_heels);
        temp.attractive_ability_data.ability_base_data.art = 10;
        temp.attractive_ability_data.ability_base_data.game = 2;
        temp.attractive_ability_data.ability_base_data.talk = 20;
        temp.birthday = new int[2] { 7, 7 };
        // Marks live program options by position as talented or refuse; options not listed keep
        // whatever trend GirlLiveOptionData starts with.
        temp.live_programs.options[0].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[4].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[10].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[5].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[14].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[3].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[7].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[11].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[12].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        // Starting levels for particular cloth and voice options, by index; other options keep the
        // levels from init_girl_option_datas or their defaults.
        temp.clothes.options[5].level = 1;
        temp.voices.options[2].level = 2;
        temp.voices.options[3].level = 2;
        // Added before the exposure data is attached. The list holds the GirlData reference
        // (GirlData is a reference type, since it can be null), so later writes to temp still
        // reach the stored girl.
        girl_datas.Add(temp);

        // Three exposure records per girl, with values 4, 1 and 16. In this roster the final flag
        // of the erotic record is true only for id 1.
        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));


        // temp now points to a new object, and the previous girl stays in girl_datas unchanged.
        temp = new GirlData("7_ge", 1);
        temp.age = 27;
        temp.salary = 6000;
        temp.lowest_salary = 5000;
        temp.attractive_ability_data.look_data.face_score = 82.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.D;
        temp.attractive_ability_data.look_data.waist = 64.0f;
        temp.attractive_ability_data.look_data.weight = 108.0f;
        temp.attractive_ability_data.look_data.height = 168.0f;
        temp.EQ = 116;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.high_heels);
        temp.attractive_ability_data.ability_base_data.art = 12;
        temp.attractive_ability_data.ability_base_data.game = 2;
        temp.attractive_ability_data.ability_base_data.talk = 18;
        // Ids 1 and 8 are the only girls here that set escort_incoming and erotic_news_accept, and
        // also the only ones with option 13 as talented rather than refused or unset.
        temp.escort_incoming = 50000;
        temp.erotic_news_accept = true;
        temp.birthday = new int[2] { 3, 8 };
        temp.live_programs.options[0].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[4].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[3].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[11].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[14].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.talented;
        temp.clothes.options[4].level = 1;
        temp.voices.options[6].level = 1;
        temp.voices.options[3].level = 1;
        girl_datas.Add(temp);

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, true));


        temp = new GirlData("shan_ni", 2);
        temp.age = 22;
        temp.salary = 4000;
        temp.lowest_salary = 3000;
        temp.attractive_ability_data.look_data.face_score = 86.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.A;
        temp.attractive_ability_data.look_data.waist = 59.0f;
        temp.attractive_ability_data.look_data.weight = 96.0f;
        temp.attractive_ability_data.look_data.height = 160.0f;
        temp.EQ = 124;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.sneakers);
        temp.attractive_ability_data.ability_base_data.art = 6;
        temp.attractive_ability_data.ability_base_data.game = 14;
        temp.attractive_ability_data.ability_base_data.talk = 10;
        // This girl is added before her trends and levels are set; that works for the same
        // reference reason given for the first girl.
        girl_datas.Add(temp);
        temp.birthday = new int[2] { 3, 20 };
        temp.live_programs.options[19].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[7].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.voices.options[2].level = 1;
        // Self facility options 0 and 4 start at level 1; read_file later calls
        // install_self_facility for every girl.
        temp.self_facilities.options[0].level = 1;
        temp.self_facilities.options[4].level = 1;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));

        temp = new GirlData("jing_jing", 3);
        temp.age = 22;
        temp.salary = 3000;
        temp.lowest_salary = 2000;
        temp.attractive_ability_data.look_data.face_score = 79.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.B;
        temp.attractive_ability_data.look_data.waist = 60.0f;
        temp.attractive_ability_data.look_data.weight = 101.0f;
        temp.attractive_ability_data.look_data.height = 164.0f;
        temp.EQ = 116;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.sport_shoes);
        temp.attractive_ability_data.ability_base_data.art = 12;
        temp.attractive_ability_data.ability_base_data.game = 11;
        temp.attractive_ability_data.ability_base_data.talk = 6;

        girl_datas.Add(temp);
        temp.birthday = new int[2] { 1, 17 };
        // Besides the talented trend, option 1 starts at level 1 for this girl.
        temp.live_programs.options[1].level = 1;
        temp.live_programs.options[1].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[10].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.voices.options[2].level = 1;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));

        temp = new GirlData("qian_qiao", 4);
        temp.age = 25;
        temp.salary = 5000;
        temp.lowest_salary = 4000;
        temp.attractive_ability_data.look_data.face_score = 82.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.B;
        temp.attractive_ability_data.look_data.waist = 57.0f;
        temp.attractive_ability_data.look_data.weight = 97.0f;
        temp.attractive_ability_data.look_data.height = 162.0f;
        temp.EQ = 104;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.high_heels);
        temp.attractive_ability_data.ability_base_data.art = 14;
        temp.attractive_ability_data.ability_base_data.game = 4;
        temp.attractive_ability_data.ability_base_data.talk = 12;
        girl_datas.Add(temp);
        temp.birthday = new int[2] { 9, 22 };
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[4].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[3].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[5].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[14].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[11].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[12].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.clothes.options[3].level = 1;
        temp.clothes.options[4].level = 1;
        temp.voices.options[3].level = 1;
        temp.voices.options[8].level = 1;
        // Self facility option 0 starts at level 2 here, against level 1 for id 2.
        temp.self_facilities.options[0].level = 2;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));

        temp = new GirlData("yi_lin", 5);
        temp.age = 24;
        temp.salary = 4000;
        temp.lowest_salary = 3000;
        temp.attractive_ability_data.look_data.face_score = 71.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.B;
        temp.attractive_ability_data.look_data.waist = 58.0f;
        temp.attractive_ability_data.look_data.weight = 89.0f;
        temp.attractive_ability_data.look_data.height = 158.0f;
        temp.EQ = 108;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.high_heels);
        temp.attractive_ability_data.ability_base_data.art = 10;
        temp.attractive_ability_data.ability_base_data.game = 8;
        temp.attractive_ability_data.ability_base_data.talk = 12;
        temp.birthday = new int[2] { 11, 18 };
        // Several girls have their birthday set before or after girl_datas.Add; the position
        // inside a block does not matter because every write goes to the same object.
        girl_datas.Add(temp);
        temp.live_programs.options[18].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[0].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[19].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[17].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[7].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[5].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[3].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.voices.options[2].level = 1;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));

        temp = new GirlData("mi_ni", 6);
        temp.age = 21;
        temp.salary = 5000;
        temp.lowest_salary = 4000;
        temp.attractive_ability_data.look_data.face_score = 82.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.B;
        temp.attractive_ability_data.look_data.waist = 58.0f;
        temp.attractive_ability_data.look_data.weight = 91.0f;
        temp.attractive_ability_data.look_data.height = 156.0f;
        temp.EQ = 121;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.sneakers);
        temp.attractive_ability_data.ability_base_data.art = 13;
        temp.attractive_ability_data.ability_base_data.game = 3;
        temp.attractive_ability_data.ability_base_data.talk = 14;
        temp.birthday = new int[2] { 6, 18 };
        temp.live_programs.options[0].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[1].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[4].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.clothes.options[5].level = 1;
        temp.voices.options[2].level = 2;
        // Self facility options 5 and 6 start at level 1 for id 6.
        temp.self_facilities.options[5].level = 1;
        temp.self_facilities.options[6].level = 1;
        girl_datas.Add(temp);

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));

        temp = new GirlData("an_ran", 7);
        temp.age = 21;
        temp.salary = 3000;
        temp.lowest_salary = 2000;
        temp.attractive_ability_data.look_data.face_score = 73.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.A;
        temp.attractive_ability_data.look_data.waist = 59.0f;
        temp.attractive_ability_data.look_data.weight = 91.0f;
        temp.attractive_ability_data.look_data.height = 162.0f;
        temp.EQ = 98;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.dance_shoes);
        temp.attractive_ability_data.ability_base_data.art = 18;
        temp.attractive_ability_data.ability_base_data.game = 2;
        temp.attractive_ability_data.ability_base_data.talk = 8;
        temp.birthday = new int[2] { 2, 12 };
        temp.live_programs.options[2].trend = GirlLiveOptionData.Trend.talented;
        // Option 2 gets a starting level on top of its talented trend.
        temp.live_programs.options[2].level = 1;
        temp.live_programs.options[9].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[0].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[5].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[10].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[11].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.clothes.options[2].level = 1;
        girl_datas.Add(temp);

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));

        temp = new GirlData("lei_ya", 8);
        temp.age = 25;
        temp.salary = 3000;
        temp.lowest_salary = 2000;
        temp.attractive_ability_data.look_data.face_score = 76.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.C;
        temp.attractive_ability_data.look_data.waist = 59.0f;
        temp.attractive_ability_data.look_data.weight = 98.0f;
        temp.attractive_ability_data.look_data.height = 165.0f;
        temp.EQ = 124;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.high_heels);
        temp.attractive_ability_data.ability_base_data.art = 15;
        temp.attractive_ability_data.ability_base_data.game = 8;
        temp.attractive_ability_data.ability_base_data.talk = 8;
        temp.escort_incoming = 30000;
        temp.erotic_news_accept = true;
        girl_datas.Add(temp);
        // Option 9 starts at level 1 for id 8, in addition to being talented.
        temp.live_programs.options[9].level = 1;
        temp.live_programs.options[9].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[18].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[5].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[10].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[11].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.clothes.options[2].level = 1;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));
        // The birthday is set after the exposure data here; as with the other blocks, the order
        // inside a block has no effect.
        temp.birthday = new int[2] { 12, 28 };

        temp = new GirlData("ai_lin", 9);
        temp.age = 19;
        temp.salary = 3000;
        temp.lowest_salary = 2000;
        temp.attractive_ability_data.look_data.face_score = 69.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.A;
        temp.attractive_ability_data.look_data.waist = 64.0f;
        temp.attractive_ability_data.look_data.weight = 102.0f;
        temp.attractive_ability_data.look_data.height = 166.0f;
        temp.EQ = 94;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.sport_shoes);
        temp.attractive_ability_data.ability_base_data.art = 10;
        temp.attractive_ability_data.ability_base_data.game = 10;
        temp.attractive_ability_data.ability_base_data.talk = 8;
        girl_datas.Add(temp);
        temp.live_programs.options[17].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[18].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[14].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));
        temp.birthday = new int[2] { 7, 26 };

        temp = new GirlData("dai_xi", 10);
        temp.age = 28;
        temp.salary = 6000;
        temp.lowest_salary = 5000;
        temp.attractive_ability_data.look_data.face_score = 71.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.B;
        temp.attractive_ability_data.look_data.waist = 63.0f;
        temp.attractive_ability_data.look_data.weight = 101.0f;
        temp.attractive_ability_data.look_data.height = 165.0f;
        temp.EQ = 97;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.sport_shoes);
        temp.attractive_ability_data.ability_base_data.art = 16;
        temp.attractive_ability_data.ability_base_data.game = 2;
        temp.attractive_ability_data.ability_base_data.talk = 10;
        girl_datas.Add(temp);
        temp.live_programs.options[17].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[9].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[19].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[12].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[15].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[7].trend = GirlLiveOptionData.Trend.refuse;
        // Id 10 refuses nine options, more than any other girl in this roster.
        temp.live_programs.options[10].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[11].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[14].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[4].level = 1;
        temp.voices.options[3].level = 2;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));
        temp.birthday = new int[2] { 4, 21 };

        temp = new GirlData("qiu_yu_shen_mu", 11);
        temp.age = 18;
        temp.salary = 3000;
        temp.lowest_salary = 2000;
        temp.attractive_ability_data.look_data.face_score = 67.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.A;
        temp.attractive_ability_data.look_data.waist = 62.0f;
        temp.attractive_ability_data.look_data.weight = 97.0f;
        temp.attractive_ability_data.look_data.height = 163.0f;
        temp.EQ = 105;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.sneakers);
        temp.attractive_ability_data.ability_base_data.art = 8;
        temp.attractive_ability_data.ability_base_data.game = 12;
        temp.attractive_ability_data.ability_base_data.talk = 10;
        girl_datas.Add(temp);
        temp.live_programs.options[19].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[18].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[17].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[12].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[15].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[14].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[7].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[3].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[4].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[9].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.voices.options[4].level = 2;
        temp.voices.options[5].level = 2;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));
        temp.birthday = new int[2] { 10, 11 };

        temp = new GirlData("xiao_lin", 12);
        temp.age = 21;
        temp.salary = 4000;
        temp.lowest_salary = 3000;
        temp.attractive_ability_data.look_data.face_score = 73.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.A;
        temp.attractive_ability_data.look_data.waist = 66.0f;
        temp.attractive_ability_data.look_data.weight = 104.0f;
        temp.attractive_ability_data.look_data.height = 167.0f;
        temp.EQ = 117;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.sneakers);
        temp.attractive_ability_data.ability_base_data.art = 2;
        temp.attractive_ability_data.ability_base_data.game = 16;
        temp.attractive_ability_data.ability_base_data.talk = 10;
        girl_datas.Add(temp);
        temp.live_programs.options[12].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[15].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[14].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[7].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[3].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[5].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[4].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[9].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[1].level = 1;
        temp.clothes.options[3].level = 1;
        temp.voices.options[5].level = 2;
        temp.voices.options[9].level = 1;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));
        temp.birthday = new int[2] { 5, 12 };

        temp = new GirlData("lolo", 13);
        temp.age = 20;
        temp.salary = 2000;
        temp.lowest_salary = 1500;
        temp.attractive_ability_data.look_data.face_score = 75.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.A;
        temp.attractive_ability_data.look_data.waist = 60.0f;
        temp.attractive_ability_data.look_data.weight = 99.0f;
        temp.attractive_ability_data.look_data.height = 164.0f;
        temp.EQ = 92;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.slippers);
        temp.attractive_ability_data.ability_base_data.art = 8;
        temp.attractive_ability_data.ability_base_data.game = 8;
        temp.attractive_ability_data.ability_base_data.talk = 10;
        girl_datas.Add(temp);
        temp.birthday = new int[2] { 8, 17 };
        temp.live_programs.options[17].trend = GirlLiveOptionData.Trend.talented;
        // Option 17 starts at level 2, the only starting program level above 1 in this roster.
        temp.live_programs.options[17].level = 2;
        temp.live_programs.options[18].trend = GirlLiveOptionData.Trend.talented;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));

        temp = new GirlData("jojo", 14);
        temp.age = 20;
        temp.salary = 5000;
        temp.lowest_salary = 4000;
        temp.attractive_ability_data.look_data.face_score = 70.0f;
        temp.attractive_ability_data.look_data.cup = GirlData.Cup.A;
        temp.attractive_ability_data.look_data.waist = 58.0f;
        temp.attractive_ability_data.look_data.weight = 96.0f;
        temp.attractive_ability_data.look_data.height = 158.0f;
        temp.EQ = 121;
        temp.shoes_datas.set_current(ShoesData.ShoesStyle.sneakers);
        temp.attractive_ability_data.ability_base_data.art = 2;
        temp.attractive_ability_data.ability_base_data.game = 20;
        temp.attractive_ability_data.ability_base_data.talk = 8;
        girl_datas.Add(temp);
        temp.live_programs.options[12].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[10].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[11].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[15].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[14].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[7].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[3].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[5].trend = GirlLiveOptionData.Trend.talented;
        temp.live_programs.options[4].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[13].trend = GirlLiveOptionData.Trend.refuse;
        temp.live_programs.options[9].trend = GirlLiveOptionData.Trend.refuse;
        temp.clothes.options[2].level = 1;
        temp.voices.options[8].level = 2;
        temp.voices.options[9].level = 1;

        temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
        temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
        temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));
        temp.birthday = new int[2] { 12, 2 };

        // This girl exists only when the game was not launched through Steam, so girl_datas holds
        // 16 entries in that case and 15 otherwise; code that assumes a count must handle both.
        if (!Globals.steam_launch)
        {
            temp = new GirlData("wegame", 15);
            temp.age = 20;
            temp.salary = 2500;
            temp.lowest_salary = 1500;
            temp.attractive_ability_data.look_data.face_score = 80.0f;
            temp.attractive_ability_data.look_data.cup = GirlData.Cup.B;
            temp.attractive_ability_data.look_data.waist = 55.0f;
            temp.attractive_ability_data.look_data.weight = 95.0f;
            temp.attractive_ability_data.look_data.height = 164.0f;
            temp.EQ = 118;
            temp.shoes_datas.set_current(ShoesData.ShoesStyle.sport_shoes);
            temp.attractive_ability_data.ability_base_data.art = 4;
            temp.attractive_ability_data.ability_base_data.game = 16;
            temp.attractive_ability_data.ability_base_data.talk = 12;
            girl_datas.Add(temp);
            temp.live_programs.options[8].trend = GirlLiveOptionData.Trend.refuse;
            temp.live_programs.options[6].trend = GirlLiveOptionData.Trend.refuse;
            temp.live_programs.options[5].trend = GirlLiveOptionData.Trend.refuse;
            temp.live_programs.options[7].trend = GirlLiveOptionData.Trend.talented;
            temp.live_programs.options[10].trend = GirlLiveOptionData.Trend.talented;
            temp.live_programs.options[11].trend = GirlLiveOptionData.Trend.talented;
            temp.live_programs.options[16].trend = GirlLiveOptionData.Trend.talented;
            temp.live_programs.options[0].trend = GirlLiveOptionData.Trend.talented;
            temp.clothes.options[1].level = 1;
            temp.voices.options[8].level = 1;
            temp.voices.options[2].level = 2;

            temp.exposure_datas.Add(new EntertainmentNewsExposureData(temp, 4f, true));
            temp.exposure_datas.Add(new WealthNewsExposureData(temp, 1f, true));
            temp.exposure_datas.Add(new EroticNewsExposureData(temp, 16f, false));
            temp.birthday = new int[2] { 9, 1 };
        }

    }

    /// <summary>
    /// Creates a fresh BossData and replaces each field with its saved value, using the new
    /// object's own values as defaults so a new game keeps BossData's starting stats. The keys
    /// match those in save_to_file; EXP is stored under "EX".
    /// </summary>
    void read_boss_data()
    {
        Globals.boss_ability_option_sprites = Resources.LoadAll<Sprite>("UI/button_boss_ability_skill");
        boss_data = new BossData();
        boss_data.boss_level = ini_file.get("boss_level", boss_data.boss_level);
        boss_data.ability_point = ini_file.get("ability_point", boss_data.ability_point);
        boss_data.EXP = ini_file.get("EX", boss_data.EXP);
        boss_data.cooperation.ability_level = ini_file.get("cooperation_level", boss_data.cooperation.ability_level);
        boss_data.public_relations.ability_level = ini_file.get("public_relations_level", boss_data.public_relations.ability_level);
        boss_data.finance.ability_level = ini_file.get("finance_level", boss_data.finance.ability_level);
        boss_data.manage.ability_level = ini_file.get("manage_level", boss_data.manage.ability_level);
        boss_data.business_talk.ability_level = ini_file.get("business_talk_level", boss_data.business_talk.ability_level);
        boss_data.PUA.ability_level = ini_file.get("PUA_level", boss_data.PUA.ability_level);
        boss_data.jail_times = ini_file.get("jail_times", boss_data.jail_times);
    }

    /// <summary>
    /// Applies the tuning shared by every girl: rest and gift timing, default unlocked options,
    /// shoe heights and costs, and the cost and effects of each program, voice and cloth option. It
    /// then seeds arrange_history with each girl's current arrangement. The Add calls append to
    /// persona lists, so this is meant to run once per set of girls.
    /// </summary>
    void init_girl_option_datas()
    {
        foreach (var data in girl_datas)
        {
            // A range in real seconds: 24×3600×1.5/3600 = 36 and 24×3600×4/3600 = 96 at the rate
            // read_file sets, which is one and a half to four in-game days.
            data.rest_time_gap_duration = new Vector2(24f * 3600 * 1.5f / Globals.game_reality_time_rate, 24f * 3600 * 4 / Globals.game_reality_time_rate);//休息时间随机
            data.gifts_increase = 0.0025f;//单次收礼增长值
            // 3600 / 3600 = 1 real second, which is one in-game hour at that rate.
            data.fans_icon_pop_duration = 1f * 3600f / Globals.game_reality_time_rate;
            data.tired_increase = 0.0015f;
            data.fan_decrease_ratio = 0.0001f;
            // Every girl starts with talk, sleep, eat and taobao, the none and wordless voices,
            // and no cloth style at level 1; read_file's baseline evaluation uses talk, none_voice
            // and none_cloth_style from this set.
            data.live_programs.get_option_data_by_style(LiveProgramData.LiveProgram.talk).level = 1;
            data.live_programs.get_option_data_by_style(LiveProgramData.LiveProgram.sleep).level = 1;
            data.live_programs.get_option_data_by_style(LiveProgramData.LiveProgram.eat).level = 1;
            data.live_programs.get_option_data_by_style(LiveProgramData.LiveProgram.taobao).level = 1;
            data.voices.get_option_data_by_style(VoiceData.VoiceStyle.none_voice).level = 1;
            data.voices.get_option_data_by_style(VoiceData.VoiceStyle.wordless).level = 1;
            data.clothes.get_option_data_by_style(ClothStyleData.ClothStyleType.none_cloth_style).level = 1;

            // Indexed by casting ShoesStyle to int, so the options array follows the enum order.
            // high_heels adds no height and costs nothing, while barefoot adds 10 for a cost of
            // 300.
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.high_heels].height_add = 0;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.high_heels].train_cost = 0;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.sport_shoes].height_add = 2;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.sport_shoes].train_cost = 200;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.sneakers].height_add = 1;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.sneakers].train_cost = 200;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.slippers].height_add = 2;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.slippers].train_cost = 200;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.dance_shoes].height_add = 1;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.dance_shoes].train_cost = 100;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.barefoot].height_add = 10;
            data.shoes_datas.options[(int)ShoesData.ShoesStyle.barefoot].train_cost = 300;
            //****直播节目***
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].train_cost = 400;
            // Every program block fills the same fields: train_cost, tired_increase_coef,
            // bad_public_opinion_increase, the attractive and refuse persona lists, the three
            // *_base_ability_add values and base_live_score_add.
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].tired_increase_coef = 1.5f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].bad_public_opinion_increase = 0.02f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].attractive_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].attractive_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].refuse_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].game_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].art_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].talk_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.kpop_dance].base_live_score_add = 10;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].train_cost = 600;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].tired_increase_coef = 1.2f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].bad_public_opinion_increase = 0.01f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].attractive_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].refuse_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].game_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].art_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].talk_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.FPS_game].base_live_score_add = 10;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].train_cost = 800;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].tired_increase_coef = 1.2f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].bad_public_opinion_increase = 0.006f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].attractive_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].game_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].art_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].talk_base_ability_add = 1;
            // MOBA gets a score bonus of 20, against 10 for FPS_game, at a higher training cost of
            // 800.
            data.live_programs.options[(int)LiveProgramData.LiveProgram.MOBA].base_live_score_add = 20;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].train_cost = 500;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].tired_increase_coef = 1f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].bad_public_opinion_increase = 0.006f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].attractive_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].attractive_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].game_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].art_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].talk_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.puzzle_game].base_live_score_add = 5;

            // talk, sleep and outside cost nothing to train and are capped at highest_level 1.
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].train_cost = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].highest_level = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].tired_increase_coef = 1f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].bad_public_opinion_increase = 0.006f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].attractive_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].refuse_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.talk].base_live_score_add = 0;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.sleep].train_cost = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.sleep].highest_level = 1;
            // A coefficient of 0 means sleep adds no tiredness, although it raises bad opinion by
            // 0.02.
            data.live_programs.options[(int)LiveProgramData.LiveProgram.sleep].tired_increase_coef = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.sleep].bad_public_opinion_increase = 0.02f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.sleep].attractive_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.sleep].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.sleep].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.sleep].base_live_score_add = 0;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].train_cost = 400;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].tired_increase_coef = 1f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].bad_public_opinion_increase = 0.01f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].attractive_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].attractive_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].refuse_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].game_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].art_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].talk_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.eat].base_live_score_add = 5;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].train_cost = 600;
            // makeup, cosplay and s_makeup share the top score bonus of 30 with exam; makeup and
            // cosplay double tiredness.
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].tired_increase_coef = 2f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].bad_public_opinion_increase = 0.03f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].attractive_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].attractive_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].game_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].art_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].talk_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.makeup].base_live_score_add = 30;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].train_cost = 800;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].tired_increase_coef = 1.8f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].bad_public_opinion_increase = 0.04f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].attractive_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].game_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].art_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].talk_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.s_makeup].base_live_score_add = 30;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].train_cost = 1000;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].tired_increase_coef = 1f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].bad_public_opinion_increase = 0.01f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].attractive_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].refuse_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].refuse_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].game_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].art_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].talk_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.asmr].base_live_score_add = 5;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].train_cost = 1000;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].tired_increase_coef = 1.2f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].bad_public_opinion_increase = 0.006f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].attractive_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].attractive_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].refuse_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].refuse_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].game_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].art_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].talk_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.game_show].base_live_score_add = 10;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].train_cost = 700;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].tired_increase_coef = 1.5f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].bad_public_opinion_increase = 0.008f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].attractive_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].attractive_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].game_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].art_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].talk_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.toy].base_live_score_add = 15;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].train_cost = 600;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].tired_increase_coef = 2f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].bad_public_opinion_increase = 0.03f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].attractive_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].attractive_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].game_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].art_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].talk_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.cosplay].base_live_score_add = 30;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].train_cost = 500;
            // chat has the highest tiredness coefficient here, 2.5, and no score or talk bonus.
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].tired_increase_coef = 2.5f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].bad_public_opinion_increase = 0.04f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].attractive_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].attractive_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].refuse_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].refuse_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].game_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].art_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].talk_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.chat].base_live_score_add = 0;

            // Options 12 and 14 are addressed by raw index rather than by enum name, so these
            // numbers have to stay in step with the LiveProgram order.
            data.live_programs.options[12].train_cost = 600;
            data.live_programs.options[12].tired_increase_coef = 1f;
            data.live_programs.options[12].bad_public_opinion_increase = 0.01f;
            data.live_programs.options[12].attractive_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[12].attractive_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[12].refuse_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[12].game_base_ability_add = 1;
            data.live_programs.options[12].art_base_ability_add = 0;
            data.live_programs.options[12].talk_base_ability_add = 1;
            data.live_programs.options[12].base_live_score_add = 10;

            data.live_programs.options[14].train_cost = 500;
            data.live_programs.options[14].tired_increase_coef = 2f;
            data.live_programs.options[14].bad_public_opinion_increase = 0.016f;
            data.live_programs.options[14].attractive_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[14].attractive_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[14].refuse_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[14].refuse_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[14].refuse_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[14].game_base_ability_add = 0;
            data.live_programs.options[14].art_base_ability_add = 2;
            data.live_programs.options[14].talk_base_ability_add = 0;
            data.live_programs.options[14].base_live_score_add = 25;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].train_cost = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].highest_level = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].tired_increase_coef = 0.5f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].bad_public_opinion_increase = 0.01f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].attractive_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].attractive_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].refuse_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].refuse_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.outside].refuse_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[14].base_live_score_add = 25;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].train_cost = 600;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].tired_increase_coef = 1.2f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].bad_public_opinion_increase = 0.01f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].attractive_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].attractive_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].attractive_persona_types.Add(PersonaType.seniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].refuse_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].game_base_ability_add = 2;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].art_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].talk_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.guide_download].base_live_score_add = 10;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].train_cost = 500;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].tired_increase_coef = 1.2f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].bad_public_opinion_increase = 0.006f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].attractive_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].attractive_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].refuse_persona_types.Add(PersonaType.college_students);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].refuse_persona_types.Add(PersonaType.young_staff);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].refuse_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].game_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].art_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].talk_base_ability_add = 0;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.channel_change].base_live_score_add = 5;

            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].train_cost = 1000;
            // exam costs 1000 but adds only half the usual tiredness and the lowest bad opinion
            // growth of the programs, 0.005.
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].tired_increase_coef = 0.5f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].bad_public_opinion_increase = 0.005f;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].attractive_persona_types.Add(PersonaType.pupils);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].attractive_persona_types.Add(PersonaType.juniors);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].refuse_persona_types.Add(PersonaType.mid_ages);
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].game_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].art_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].talk_base_ability_add = 1;
            data.live_programs.options[(int)LiveProgramData.LiveProgram.exam].base_live_score_add = 30;
            //****声线***
            data.voices.options[(int)VoiceData.VoiceStyle.moan].train_cost = 0;
            data.voices.options[(int)VoiceData.VoiceStyle.moan].highest_level = 1;
            data.voices.options[(int)VoiceData.VoiceStyle.moan].bad_public_opinion_increase = 0.016f;
            data.voices.options[(int)VoiceData.VoiceStyle.wordless].train_cost = 0;
            data.voices.options[(int)VoiceData.VoiceStyle.wordless].highest_level = 1;
            data.voices.options[(int)VoiceData.VoiceStyle.wordless].bad_public_opinion_increase = 0.012f;
            data.voices.options[(int)VoiceData.VoiceStyle.clear].train_cost = 500;
            data.voices.options[(int)VoiceData.VoiceStyle.clear].bad_public_opinion_increase = 0.006f;
            data.voices.options[(int)VoiceData.VoiceStyle.falsetto].train_cost = 500;
            data.voices.options[(int)VoiceData.VoiceStyle.falsetto].bad_public_opinion_increase = 0.012f;
            data.voices.options[(int)VoiceData.VoiceStyle.sweet].train_cost = 500;
            data.voices.options[(int)VoiceData.VoiceStyle.sweet].bad_public_opinion_increase = 0.02f;
            data.voices.options[(int)VoiceData.VoiceStyle.nasal].train_cost = 500;
            data.voices.options[(int)VoiceData.VoiceStyle.nasal].bad_public_opinion_increase = 0.012f;
            data.voices.options[(int)VoiceData.VoiceStyle.hoarse].train_cost = 500;
            data.voices.options[(int)VoiceData.VoiceStyle.hoarse].bad_public_opinion_increase = 0.04f;
            data.voices.options[(int)VoiceData.VoiceStyle.magnetic].train_cost = 500;
            data.voices.options[(int)VoiceData.VoiceStyle.magnetic].bad_public_opinion_increase = 0.01f;
            data.voices.options[(int)VoiceData.VoiceStyle.rounded].train_cost = 500;
            data.voices.options[(int)VoiceData.VoiceStyle.rounded].bad_public_opinion_increase = 0.01f;
            data.voices.options[(int)VoiceData.VoiceStyle.bright].train_cost = 500;
            data.voices.options[(int)VoiceData.VoiceStyle.bright].bad_public_opinion_increase = 0.02f;
            //***服装***
            data.clothes.options[(int)ClothStyleData.ClothStyleType.sexy_clothes].train_cost = 0;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.sexy_clothes].bad_public_opinion_increase = 0.016f;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.formal_wear].train_cost = 500;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.formal_wear].bad_public_opinion_increase = 0.01f;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.kimono].train_cost = 500;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.kimono].bad_public_opinion_increase = 0.006f;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.kindergarten_uniform].train_cost = 500;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.kindergarten_uniform].bad_public_opinion_increase = 0.01f;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.transparent_clothes].train_cost = 500;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.transparent_clothes].bad_public_opinion_increase = 0.04f;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.nue_body_clothes].train_cost = 500;
            data.clothes.options[(int)ClothStyleData.ClothStyleType.nue_body_clothes].bad_public_opinion_increase = 0.02f;

            // Records each girl's starting program, voice and cloth and marks that program option
            // as tried; girls with the same starting trio share one entry in the set.
            ArrangeHistory arrange_data = new ArrangeHistory();
            data.live_programs.get_current_option_data().is_tried = true;
            arrange_data.program = data.live_programs.current;
            arrange_data.voice = data.voices.current;
            arrange_data.cloth = data.clothes.current;
            arrange_history.Add(arrange_data);
        }
    }

    /// <summary>
    /// Builds the five level records, then restores the three offered platforms and the signed one
    /// from the main save. A slot is restored only when its stored ratio count matches its persona
    /// count. If fewer than three slots survive, all three are regenerated at the current level.
    /// </summary>
    void read_platform_datas()
    {
        PlatformLevelData temp;
        // Levels 1 to 5 sit at list positions 0 to 4; update_three_platforms and
        // update_two_platforms index this list with platform_level - 1.
        temp = new PlatformLevelData(1);
        platform_level_data_list.Add(temp);
        temp = new PlatformLevelData(2);
        platform_level_data_list.Add(temp);
        temp = new PlatformLevelData(3);
        platform_level_data_list.Add(temp);
        temp = new PlatformLevelData(4);
        platform_level_data_list.Add(temp);
        temp = new PlatformLevelData(5);
        platform_level_data_list.Add(temp);

        // The defaults here match the field initializers, so a new game gets the same values
        // either way.
        ceremony_times = ini_file.get("ceremony_times", 2);

        platform_level = ini_file.get("platform_level", 1);

        platform_over_times = ini_file.get("platform_over_times", 0);
        // One saved name per closed platform, keyed over_platform_name_0 upward.
        for (int i = 0; i < platform_over_times; i++)
        {
            string over_platform_name = ini_file.get("over_platform_name_" + i.ToString(), "");
            over_platform_names.Add(over_platform_name);

        }
        for (int i = 0; i < 3; i++)
        {
            // An empty name marks an unused slot; save_to_file writes "" for a null slot.
            string plat_form_name = ini_file.get("platform_" + i + "_name", "");
            if (plat_form_name == "") continue;
            int traffic_origin = ini_file.get("platform_" + i + "_traffic_origin", 0);
            int cost = ini_file.get("platform_" + i + "_sign_cost", 0);
            int persona_count = ini_file.get("platform_" + i + "_personas_count", 0);
            // -1 is used when the slot has no saved over_days.
            int over_days = ini_file.get("platform_" + i + "_over_days", -1);
            PlatformData platform_data = new PlatformData(traffic_origin, plat_form_name, cost, platform_level, over_days);
            // Persona names and ratios are lists joined with '#' by save_to_file. For example,
            // "0.5#0.3#0.2" gives three ratios, which must match a personas_count of 3; a missing
            // ratio key gives "0", which is one ratio.
            string[] get_names = ini_file.get("platform_" + i + "_current_persona_names", "").Split('#');
            string[] get_persona_name_ratios = ini_file.get("platform_" + i + "_each_persona_traffic_ratios", "0").Split('#');
            float[] each_persona_traffic_ratios = new float[get_persona_name_ratios.Length];
            for (int j = 0; j < each_persona_traffic_ratios.Length; j++)
            {
                // Convert.ToSingle throws FormatException on a piece that is not a number, which
                // stops the load.
                each_persona_traffic_ratios[j] = System.Convert.ToSingle(get_persona_name_ratios[j]);
            }
            if (each_persona_traffic_ratios.Length == persona_count)
            {
                platform_data.set_platform_persona(get_names, each_persona_traffic_ratios);

                // The keys are copied to a list first, so the loop below assigns into
                // persona_traffic_table without enumerating the dictionary it changes. Each value
                // defaults to what set_platform_persona computed.
                List<PersonaType> pers = new List<PersonaType>();
                foreach (var p in platform_data.traffic.persona_traffic_table.Keys)
                    pers.Add(p);
                foreach (var p in pers)
                    platform_data.traffic.persona_traffic_table[p] = (float)ini_file.get("platform_" + i + "_" + p.ToString() + "_traffic", (double)platform_data.traffic.get_persona_traffic(p));
                current_available_platforms.Add(platform_data);
            }
        }


        // Partial restores are not kept: anything other than exactly three platforms replaces the
        // whole set with three new ones at this level.
        if (current_available_platforms.Count != 3)
        {
            update_three_platforms(platform_level);
        }
        // Finds the signed platform by name among the offers so that both references point to one
        // object; the saved signed over_days then overrides the slot's value.
        foreach (var p in current_available_platforms)
        {
            if (p.name == ini_file.get("platform_signed_name", ""))
            {
                platform_signed = p;
                platform_signed.over_days = ini_file.get("platform_signed_over_days", -1);
            }
        }
        // The signed platform is not among the offers, so it is rebuilt from its own
        // platform_signed_* keys, with the same parsing and count check as the slots.
        if (platform_signed == null)
        {
            string plat_form_name = ini_file.get("platform_signed_name", "");
            if (plat_form_name != "")
            {
                int traffic_origin = ini_file.get("platform_signed_traffic_origin", 0);
                int cost = ini_file.get("platform_signed_sign_cost", 0);
                int persona_count = ini_file.get("platform_signed_personas_count", 0);
                int over_days = ini_file.get("platform_signed_over_days", -1);
                PlatformData platform_data = new PlatformData(traffic_origin, plat_form_name, cost, platform_level, over_days);
                string[] get_names = ini_file.get("platform_signed_current_persona_names", "").Split('#');
                string[] get_persona_name_ratios = ini_file.get("platform_signed_each_persona_traffic_ratios", "0").Split('#');
                float[] each_persona_traffic_ratios = new float[get_persona_name_ratios.Length];
                for (int j = 0; j < each_persona_traffic_ratios.Length; j++)
                {
                    each_persona_traffic_ratios[j] = System.Convert.ToSingle(get_persona_name_ratios[j]);
                }
                if (each_persona_traffic_ratios.Length == persona_count)
                {
                    platform_data.set_platform_persona(get_names, each_persona_traffic_ratios);
                    List<PersonaType> pers = new List<PersonaType>(platform_data.traffic.persona_traffic_table.Keys);
                    foreach (var p in pers)
                        platform_data.traffic.persona_traffic_table[p] = (float)ini_file.get("platform_signed_" + p.ToString() + "_traffic", (double)platform_data.traffic.get_persona_traffic(p));
                    platform_signed = platform_data;
                    platform_signed.over_days = ini_file.get("platform_signed_over_days", -1);
                }
            }
        }
    }

    /// <summary>
    /// Reads arrange_history_count entries of the form "program#voice#cloth", parses the three
    /// names with Enum.Parse and adds them to the set. Empty entries are skipped; a name that is
    /// not in its enum makes Enum.Parse throw ArgumentException and stops the load.
    /// </summary>
    void read_arrange_history_datas()
    {

        int count = ini_file.get("arrange_history_count", 0);
        for (int i = 0; i < count; i++)
        {
            ArrangeHistory arrange_data = new ArrangeHistory();
            string get = ini_file.get("arrange_history_" + i, "");
            if (get != "")
            {
                string[] arrange_strs = get.Split('#');
                if (arrange_strs[0] == "asmr") //海外版和国内版的兼容处理
                    arrange_strs[0] = "talk";
                arrange_data.program = (LiveProgramData.LiveProgram)(System.Enum.Parse(typeof(LiveProgramData.LiveProgram), arrange_strs[0]));
                arrange_data.voice = (VoiceData.VoiceStyle)(System.Enum.Parse(typeof(VoiceData.VoiceStyle), arrange_strs[1]));
                arrange_data.cloth = (ClothStyleData.ClothStyleType)(System.Enum.Parse(typeof(ClothStyleData.ClothStyleType), arrange_strs[2]));
                arrange_history.Add(arrange_data);
            }
        }
    }


    /// <summary>
    /// Defines the seven snacks in price order from 100 to 300. Higher-priced snacks give equal or
    /// larger satisfaction and tiredness effects, and also add equal or more weight.
    /// </summary>
    void init_snack_datas()
    {
        Globals.snack_icon_sprites = Resources.LoadAll<Sprite>("UI/icon_snacks");
        Snack snack = new Snack("la_tiao");
        snack.price = 100;
        snack.satisfaction_increase = 0.05f;
        snack.tired_decrease = 0.1f;
        snack.waist_add = 1f;
        snack.weight_add = 1.5f;
        snack_list.Add(snack);

        snack = new Snack("potato_chips");
        snack.price = 150;
        snack.satisfaction_increase = 0.05f;
        snack.tired_decrease = 0.15f;
        snack.waist_add = 1f;
        snack.weight_add = 2f;
        snack_list.Add(snack);

        // cola costs as much as potato_chips but adds the least waist and weight of all snacks.
        snack = new Snack("cola");
        snack.price = 150;
        snack.satisfaction_increase = 0.05f;
        snack.tired_decrease = 0.1f;
        snack.waist_add = 0.5f;
        snack.weight_add = 1f;
        snack_list.Add(snack);

        snack = new Snack("milk_tea");
        snack.price = 200;
        snack.satisfaction_increase = 0.1f;
        snack.tired_decrease = 0.15f;
        snack.waist_add = 1f;
        snack.weight_add = 1.5f;
        snack_list.Add(snack);

        snack = new Snack("hamburger");
        snack.price = 250;
        snack.satisfaction_increase = 0.15f;
        snack.tired_decrease = 0.2f;
        snack.waist_add = 1.5f;
        snack.weight_add = 2f;
        snack_list.Add(snack);

        snack = new Snack("hot_dog");
        snack.price = 250;
        snack.satisfaction_increase = 0.15f;
        snack.tired_decrease = 0.25f;
        snack.waist_add = 2f;
        snack.weight_add = 2f;
        snack_list.Add(snack);

        snack = new Snack("chocolate_food");
        snack.price = 300;
        snack.satisfaction_increase = 0.2f;
        snack.tired_decrease = 0.3f;
        snack.waist_add = 2f;
        snack.weight_add = 2.5f;
        snack_list.Add(snack);
    }

    /// <summary>
    /// Builds ten small gifts and five big ones and appends both groups to gifts_list, small first.
    /// The fourth constructor argument is false for every small gift and true for every big one,
    /// and the name is the last argument.
    /// </summary>
    void init_gift_datas()
    {
        Globals.gift_icon_sprites = Resources.LoadAll<Sprite>("UI/icon_gifts");
        GiftData gift = new GiftData(1000, 2, 1, false, "rose");
        small_gifts_list.Add(gift);
        gift = new GiftData(500, 3, 1, false, "rocket");
        small_gifts_list.Add(gift);
        gift = new GiftData(4000, 4, 2, false, "kiss");
        small_gifts_list.Add(gift);
        gift = new GiftData(6000, 5, 2, false, "666");
        small_gifts_list.Add(gift);
        gift = new GiftData(8000, 6, 3, false, "green_hat");
        small_gifts_list.Add(gift);
        gift = new GiftData(12000, 7, 3, false, "yellow_duck");
        small_gifts_list.Add(gift);
        gift = new GiftData(18000, 8, 4, false, "necklace");
        small_gifts_list.Add(gift);
        gift = new GiftData(22000, 9, 4, false, "ring");
        small_gifts_list.Add(gift);
        gift = new GiftData(30000, 10, 5, false, "crown");
        small_gifts_list.Add(gift);
        gift = new GiftData(50000, 11, 5, false, "gold_bar");
        small_gifts_list.Add(gift);

        // gifts_list shares the same objects as the size lists, so setting developed through
        // either list is seen through both.
        foreach (var data in small_gifts_list)
            gifts_list.Add(data);

        gift = new GiftData(10000, 200, 1, true, "sport_car");
        big_gifts_list.Add(gift);
        gift = new GiftData(30000, 400, 2, true, "yacht");
        big_gifts_list.Add(gift);
        gift = new GiftData(50000, 600, 3, true, "house");
        big_gifts_list.Add(gift);
        gift = new GiftData(100000, 800, 4, true, "airplane");
        big_gifts_list.Add(gift);
        gift = new GiftData(250000, 1000, 5, true, "propose");
        big_gifts_list.Add(gift);
        foreach (var data in big_gifts_list)
            gifts_list.Add(data);

    }

    /// <summary>
    /// Applies each gift's saved state, stored under the gift's name. "developed" unlocks it,
    /// "undeveloped" or an empty value leaves it locked, and any other value is read as the
    /// remaining development time. Example: "12.50" sets develop_time_last to 12.5 and queues the
    /// gift in gifts_in_develop for FrameFunc.
    /// </summary>
    void read_gift_datas()
    {
        List<GiftData> gifts = new List<GiftData>();
        gifts.AddRange(gifts_list);
        for (int i = 0; i < gifts.Count; i++)
        {
            string get = ini_file.get(gifts[i].name);
            if (get == "developed")
            {
                gifts[i].developed = true;
            }
            else if (get == "undeveloped" || get == "")
            {
                gifts[i].developed = false;
            }
            else
            {
                gifts[i].develop_time_last = float.Parse(get);
                AddDevlopingGift(gifts[i]);
                // Copied into a local so that the lambda captures this gift; capturing gifts[i]
                // would read i when the callback runs, after the loop has moved on.
                GiftData temp = gifts[i];
                temp.gift_develop_over_function = () => { temp.DevComplete(); };
            }
        }
        // The first small gift is unlocked on every load whatever the save says, so
        // GetRandomDevelopedLowGift has at least one developed gift to choose from.
        gifts_list[0].developed = true;
    }

    /// <summary>
    /// Creates one MeetingSessionData for each value 0 to 14 of MeetingSessions, cast from the loop
    /// index, so the first fifteen enum values are used in order.
    /// </summary>
    void init_meeting_session_datas()
    {
        for (int i = 0; i < 15; i++)
        {
            MeetingSessionData data = new MeetingSessionData((MeetingSessions)i);
            meeting_session_datas.Add(data);
        }
    }

    /// <summary>
    /// Builds the random event templates. Each gets a name string, an optional duration, a list of
    /// effects, a trigger condition, a probability value and the effect_by_bad_public_opinion flag.
    /// Steam builds add ten more events, and the test flag scales every probability.
    /// </summary>
    void init_random_event_datas()
    {
        RandomEvent random_event = new RandomEvent();
        random_event.name = "直播时抠脚";
        random_event.effects.Add(new FansCountEffect(-0.05f));
        // Events with condition none use probabilities from 2 to 5; every event with a probability
        // of 20 or more has a specific condition.
        random_event.condition = EventCondition.none;
        random_event.probability = 5;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "忘关摄像头_被看到素颜";
        random_event.duration = 48;
        random_event.effects.Add(new FansCountEffect(-0.05f));
        random_event.effects.Add(new FansIncreaseEffect(-50f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(1f, true));
        random_event.effects.Add(new ExternalTrafficEffect(1f));
        random_event.condition = EventCondition.none;
        random_event.probability = 3;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "摄像头美颜意外关闭";
        random_event.duration = 96;
        random_event.effects.Add(new FansCountEffect(-0.05f));
        random_event.effects.Add(new FansIncreaseEffect(-40f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(0.5f, true));
        random_event.effects.Add(new SatisfactionEffect(-0.15f));
        random_event.effects.Add(new ExternalTrafficEffect(0.5f));
        random_event.condition = EventCondition.none;
        random_event.probability = 3;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "被曝光整容";
        random_event.duration = 96;
        random_event.effects.Add(new FansCountEffect(-0.05f));
        random_event.effects.Add(new FansIncreaseEffect(-50f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(0.75f, true));
        random_event.effects.Add(new ExternalTrafficEffect(0.75f));
        random_event.condition = EventCondition.none;
        random_event.probability = 2;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "直播时爆粗口";
        random_event.duration = 96;
        random_event.effects.Add(new FansIncreaseEffect(-20f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(0.5f, true));
        random_event.effects.Add(new ExternalTrafficEffect(0.5f));
        random_event.condition = EventCondition.none;
        random_event.probability = 5;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "被其他主播diss后互相撕起来";
        random_event.duration = 96;
        random_event.effects.Add(new FansCountEffect(-0.05f));
        random_event.effects.Add(new FansIncreaseEffect(-30f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(2f, true));
        random_event.effects.Add(new SatisfactionEffect(-0.3f));
        random_event.effects.Add(new ExternalTrafficEffect(0.75f));
        random_event.condition = EventCondition.none;
        random_event.probability = 3;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "被请客吃饭";
        random_event.effects.Add(new TiredEffect(1f));
        random_event.effects.Add(new SatisfactionEffect(1f));
        random_event.effects.Add(new WeightEffect(25f));
        random_event.effects.Add(new WaistEffect(20f));
        random_event.condition = EventCondition.none;
        random_event.probability = 2;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "房管离职";
        random_event.effects.Add(new RoomManagerLeaveEffect(1));
        // This event only applies when the girl has a room manager, and its single effect removes
        // one.
        random_event.condition = EventCondition.has_room_mgr;
        random_event.probability = 3;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "遭遇水军";
        random_event.effects.Add(new BadPublicOpinionIndexEffect(2f, true));
        random_event.effects.Add(new SatisfactionEffect(-0.5f));
        random_event.effects.Add(new ExternalTrafficEffect(1f));
        random_event.condition = EventCondition.none;
        random_event.probability = 3;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "穿高跟鞋跳舞意外崴了脚";
        random_event.effects.Add(new SatisfactionEffect(-0.3f));
        random_event.effects.Add(new HolidayEffect(3));
        random_event.condition = EventCondition.use_high_heels_to_dance;
        random_event.probability = 20;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "玩盗版游戏被正版侠喷";
        random_event.duration = 48;
        random_event.effects.Add(new FansIncreaseEffect(-50f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(1.5f, true));
        random_event.effects.Add(new SatisfactionEffect(-0.3f));
        random_event.effects.Add(new ExternalTrafficEffect(0.75f));
        random_event.condition = EventCondition.play_3dm;
        random_event.probability = 20;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "主播被曝代打";
        random_event.duration = 96;
        random_event.effects.Add(new FansCountEffect(-0.05f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(2.5f, true));
        random_event.effects.Add(new BadPublicOpinionDecreaseEffect(-50f));
        random_event.effects.Add(new ExternalTrafficEffect(0.75f));
        random_event.condition = EventCondition.play_pvp_game;
        random_event.probability = 6;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "主播玩游戏开挂被实锤";
        random_event.duration = 120;
        random_event.effects.Add(new FansCountEffect(-0.05f));
        random_event.effects.Add(new FansIncreaseEffect(-50f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(1f, true));
        random_event.effects.Add(new BadPublicOpinionDecreaseEffect(-15f));
        random_event.effects.Add(new ExternalTrafficEffect(1f));
        random_event.condition = EventCondition.play_pvp_game;
        random_event.probability = 10;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "被曝光主播已婚";
        random_event.duration = 96;
        random_event.effects.Add(new BadPublicOpinionIndexEffect(2f, true));
        random_event.effects.Add(new BadPublicOpinionDecreaseEffect(-30f));
        random_event.effects.Add(new ExternalTrafficEffect(2f));
        random_event.condition = EventCondition.not_woman_dresses;
        random_event.probability = 3;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "被假冒土豪的粉丝骗财骗色";
        random_event.effects.Add(new BadPublicOpinionIndexEffect(1f, true));
        random_event.effects.Add(new SatisfactionEffect(-0.3f));
        random_event.effects.Add(new ExternalTrafficEffect(1f));
        random_event.condition = EventCondition.none;
        random_event.probability = 3;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "劳累过度晕倒";
        random_event.effects.Add(new HolidayEffect(7));
        random_event.condition = EventCondition.too_tired;
        random_event.probability = 30;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "主播意外暴露自己超大额存款余额";
        random_event.effects.Add(new BadPublicOpinionIndexEffect(1f, true));
        random_event.effects.Add(new ExternalTrafficEffect(1f));
        random_event.condition = EventCondition.high_salary;
        random_event.probability = 5;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "主播意外暴露自己的存款余额只有100块";
        random_event.effects.Add(new ExposureEffect(2f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(0.5f, true));
        random_event.effects.Add(new ExternalTrafficEffect(0.5f));
        random_event.condition = EventCondition.low_salary;
        random_event.probability = 5;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "主播被曝工作环境邋遢";
        random_event.effects.Add(new ExposureEffect(1.5f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(2f, true));
        random_event.effects.Add(new ExternalTrafficEffect(2f));
        random_event.condition = EventCondition.bad_work_environment;
        random_event.probability = 5;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "突然断网导致无法直播";
        random_event.effects.Add(new HolidayEffect(1));
        random_event.condition = EventCondition.none;
        random_event.probability = 3;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "痛经";
        random_event.effects.Add(new HolidayEffect(2));
        random_event.effects.Add(new MenstruationDateEffect(0));
        random_event.condition = EventCondition.menstruation;
        // Probability 100 on a specific condition; its second effect sets the menstruation date
        // effect with argument 0.
        random_event.probability = 100;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "主播代言某垃圾游戏被狂喷";
        random_event.effects.Add(new BadPublicOpinionIndexEffect(3f, true));
        random_event.effects.Add(new ExternalTrafficEffect(1.5f));
        random_event.condition = EventCondition.none;
        random_event.probability = 5;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.duration = 50;
        random_event.name = "主播弘扬社会正能量得到赞扬";
        random_event.effects.Add(new FansIncreaseEffect(40f));
        random_event.effects.Add(new SatisfactionEffect(0.5f));
        // The only event here with a cash effect, 5000, combined with RemoveAllBadEffect.
        random_event.effects.Add(new CashAmountEffect(5000));
        random_event.effects.Add(new RemoveAllBadEffect(0));
        random_event.condition = EventCondition.try_to_be_good_girl;
        random_event.probability = 30;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "消化不良拉肚子";
        random_event.effects.Add(new TiredEffect(-0.7f));
        random_event.condition = EventCondition.eat_program;
        random_event.probability = 20;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "写作业被家长举报答案是错的";
        random_event.effects.Add(new BadPublicOpinionIndexEffect(2f, true));
        random_event.effects.Add(new ExternalTrafficEffect(0.5f));
        random_event.condition = EventCondition.homework_program;
        random_event.probability = 20;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.duration = 30;
        random_event.name = "说话尺度过大被举报";
        random_event.effects.Add(new BadPublicOpinionIndexEffect(3f, true));
        random_event.effects.Add(new BadPublicOpinionDecreaseEffect(-30f));
        random_event.effects.Add(new ExternalTrafficEffect(1.5f));
        random_event.condition = EventCondition.dirty_voice;
        random_event.probability = 10;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "直播女主播经纪公司时游戏崩溃，粉丝强烈要求献祭程序员";
        random_event.effects.Add(new FansCountEffect(-0.05f));
        random_event.condition = EventCondition.cam_girl_program;
        random_event.probability = 15;
        random_event.effect_by_bad_public_opinion = false;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "主播疑似交往了男朋友";
        random_event.effects.Add(new FansCountEffect(0.02f));
        random_event.effects.Add(new BadPublicOpinionIndexEffect(1f, true));
        random_event.effects.Add(new ExternalTrafficEffect(0.25f));
        random_event.condition = EventCondition.not_woman_dresses;
        random_event.probability = 4;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        random_event = new RandomEvent();
        random_event.name = "平台倒闭";
        // Closes the signed platform through PlatformOverEffect; its condition limits it to
        // platforms that can end.
        random_event.effects.Add(new PlatformOverEffect(0f));
        random_event.condition = EventCondition.platform_can_be_over;
        random_event.probability = 20;
        random_event.effect_by_bad_public_opinion = true;
        random_event_prefab_list.Add(random_event);

        // The Steam-only events are appended after the shared ones, so list positions of the
        // shared events do not depend on the launch type.
        if (Globals.steam_launch)
        {
            random_event = new RandomEvent();
            random_event.name = "忘关摄像头_走光";
            random_event.duration = 48;
            random_event.effects.Add(new FansIncreaseEffect(50f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(5f, true));
            random_event.effects.Add(new ExternalTrafficEffect(5f));
            random_event.condition = EventCondition.none;
            random_event.probability = 2;
            random_event.effect_by_bad_public_opinion = false;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.name = "忘关摄像头_脱下义乳";
            random_event.effects.Add(new FansCountEffect(-0.05f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(2.5f, true));
            random_event.effects.Add(new ExternalTrafficEffect(1.25f));
            random_event.condition = EventCondition.has_falsies;
            random_event.probability = 3;
            random_event.effect_by_bad_public_opinion = true;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.name = "直播中义乳脱落";
            random_event.duration = 120;
            random_event.effects.Add(new FansCountEffect(-0.05f));
            random_event.effects.Add(new FansIncreaseEffect(-50f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(1.25f, true));
            random_event.effects.Add(new SatisfactionEffect(-0.2f));
            random_event.effects.Add(new ExternalTrafficEffect(1.25f));
            random_event.condition = EventCondition.has_falsies;
            random_event.probability = 5;
            random_event.effect_by_bad_public_opinion = true;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.name = "直播睡觉时走光";
            random_event.duration = 96;
            random_event.effects.Add(new FansIncreaseEffect(30f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(3f, true));
            random_event.effects.Add(new ExternalTrafficEffect(2f));
            random_event.condition = EventCondition.sleeping;
            random_event.probability = 15;
            random_event.effect_by_bad_public_opinion = false;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.duration = 48;
            random_event.name = "摄像头意外掉落_裙底走光";
            random_event.effects.Add(new FansIncreaseEffect(20f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(3f, true));
            random_event.effects.Add(new ExternalTrafficEffect(3f));
            random_event.condition = EventCondition.none;
            random_event.probability = 3;
            random_event.effect_by_bad_public_opinion = false;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.duration = 30;
            random_event.name = "上衣意外滑落";
            random_event.effects.Add(new FansIncreaseEffect(20f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(5f, true));
            random_event.effects.Add(new BadPublicOpinionDecreaseEffect(-30f));
            random_event.effects.Add(new ExternalTrafficEffect(5f));
            random_event.condition = EventCondition.sexy_cloth;
            random_event.probability = 8;
            random_event.effect_by_bad_public_opinion = false;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.name = "女装主播女装直播被老妈发现";
            random_event.effects.Add(new FansCountEffect(0.05f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(0.5f, true));
            random_event.effects.Add(new ExternalTrafficEffect(0.5f));
            random_event.condition = EventCondition.woman_dresses;
            random_event.probability = 10;
            random_event.effect_by_bad_public_opinion = false;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.name = "女装主播疑似交往了男朋友";
            random_event.effects.Add(new FansCountEffect(0.07f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(2f, true));
            random_event.effects.Add(new ExternalTrafficEffect(0.75f));
            random_event.condition = EventCondition.woman_dresses;
            random_event.probability = 7;
            random_event.effect_by_bad_public_opinion = true;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.name = "女装主播疑似交往了女朋友";
            random_event.effects.Add(new FansCountEffect(0.03f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(1f, true));
            random_event.effects.Add(new ExternalTrafficEffect(0.15f));
            random_event.condition = EventCondition.woman_dresses;
            random_event.probability = 7;
            random_event.effect_by_bad_public_opinion = true;
            random_event_prefab_list.Add(random_event);

            random_event = new RandomEvent();
            random_event.name = "主播疑似交往了女朋友";
            random_event.effects.Add(new FansCountEffect(0.05f));
            random_event.effects.Add(new BadPublicOpinionIndexEffect(2f, true));
            random_event.effects.Add(new ExternalTrafficEffect(0.5f));
            random_event.condition = EventCondition.not_woman_dresses;
            random_event.probability = 3;
            random_event.effect_by_bad_public_opinion = true;
            random_event_prefab_list.Add(random_event);
        }

        // Test mode multiplies every probability by 30, including the Steam-only events added
        // above: 5 becomes 150.
        if (Globals.test_random_event)
        {
            foreach (var e in random_event_prefab_list)
                e.probability *= 30;
        }
    }

    /// <summary>
    /// Gives each girl one GiftGain per gift in gifts_list in each of two lists, gift_gain_list and
    /// gift_gain_list_in_live_with. Separate objects are made so the two lists keep separate
    /// tallies, and entries follow gifts_list order, so that list must be complete first.
    /// </summary>
    public void init_girl_gift_gain_list()
    {
        foreach (var data in girl_datas)
        {
            foreach (var gift_data in gifts_list)
            {
                GiftGain gift_gain = new GiftGain(gift_data);
                data.gift_gain_list.Add(gift_gain);
                gift_gain = new GiftGain(gift_data);
                data.gift_gain_list_in_live_with.Add(gift_gain);
            }
        }
    }
    /// <summary>
    /// Rewrites the award record file from award_record_list. Record i writes its texts as
    /// award_record_i_str_0, _str_1 and so on, then its year and month, and the total goes under
    /// award_record_count last.
    /// </summary>
    public void save_record_to_file()
    {
        // Opened here when save runs before read_record_from_file has created the file object.
        if (award_records_ini_file == null)
            award_records_ini_file = new IniFile(Globals.self.company_name + "/ini_award_record");
        // Cleared first so that records removed from the list do not linger in the file.
        award_records_ini_file.clear();
        int count = 0;
        foreach (var avr in award_record_list)
        {
            int counter = 0;
            foreach (var str in avr.texts)
            {
                award_records_ini_file.set("award_record_" + count + "_str_" + counter, str);
                counter++;
            }
            award_records_ini_file.set("award_record_" + count + "_year", avr.year);
            award_records_ini_file.set("award_record_" + count + "_month", avr.month.ToString());

            count++;
        }


        award_records_ini_file.set("award_record_count", count);

        award_records_ini_file.save(Globals.self.company_name + "/ini_award_record", false);
    }
    /// <summary>
    /// Reads award_record_count records. Exactly three text lines are read for each, with "" for
    /// any line that is missing, and year and month default to 0.
    /// </summary>
    public void read_record_from_file()
    {
        award_records_ini_file = new IniFile(Globals.self.company_name + "/ini_award_record");
        int count = award_records_ini_file.get("award_record_count", 0);
        for (int i = 0; i < count; i++)
        {
            AwardRecord.Record avr = new AwardRecord.Record();
            for (int j = 0; j < 3; j++)
                avr.texts.Add(award_records_ini_file.get("award_record_" + i + "_str_" + j, ""));
            avr.year = award_records_ini_file.get("award_record_" + i + "_year", 0);
            avr.month = award_records_ini_file.get("award_record_" + i + "_month", 0);
            Globals.self.award_record_list.Add(avr);
        }
    }

    /// <summary>
    /// Creates fifteen rooms with ids 0 to 14 and sets the default cost, size, required office
    /// level and bonuses of each function room option. RoomData.ReadFile then lays the saved state
    /// over them. Suits are created here too, and the furniture stock file is opened.
    /// </summary>
    void init_room_datas()
    {

        int max_room = 15;
        for (int i = 0; i < max_room; i++)
        {
            var temp = new RoomData(i);
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_masterbate_room].train_cost = 1500;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_masterbate_room].size = FacilityData.Size.small;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_masterbate_room].office_level_need = 0;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_masterbate_room].face_score_add = 3;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_study_room].train_cost = 1000;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_study_room].size = FacilityData.Size.big;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_study_room].office_level_need = 0;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_religious_room].train_cost = 2000;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_religious_room].size = FacilityData.Size.big;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_religious_room].office_level_need = 0;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_religious_room].face_score_add = 5;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_kitchen].train_cost = 4000;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_kitchen].size = FacilityData.Size.small;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_kitchen].office_level_need = 0;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_bedroom].train_cost = 1000;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_bedroom].size = FacilityData.Size.small;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_bedroom].highest_level = 3;
            // update_name_desc_icon is called right after highest_level changes, on each of the
            // three options capped at 3.
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_bedroom].update_name_desc_icon();
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_bedroom].face_score_add = 5;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_live_home].train_cost = 1000;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_live_home].sing_live_score_add = 10;
            // fc_live_home and fc_living_room_big need office level 2; the other options listed
            // here need level 0.
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_live_home].office_level_need = 2;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_live_home].highest_level = 3;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_live_home].update_name_desc_icon();
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_living_room].train_cost = 1000;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_living_room].highest_level = 3;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_living_room].update_name_desc_icon();
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_living_room].face_score_add = 5;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_living_room_big].train_cost = 10000;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_living_room_big].size = FacilityData.Size.mid;
            temp.facilities.options[(int)FunctionRoom.FunctionRoomOption.fc_living_room_big].office_level_need = 2;
            // Read after the defaults are set, so saved values win.
            temp.ReadFile(i);
            room_data_list.Add(temp);
        }
        init_suits();
        fur_in_stock_ini_file = new IniFile(Globals.self.company_name + "/ini_Furniture_In_Stock");
    }

    /// <summary>
    /// Builds the special fan letter templates: each has a FansType, a localized sender name, a
    /// random money amount and localized lines of text. Steam builds add two more. Letters already
    /// seen are removed afterwards by read_special_fans_letters_was_happen_list.
    /// </summary>
    void init_special_fans_letter_prefab_list()
    {
        fans_send_letter_need_girl_fans_count_base = 50000;
        //***卖父亲***
        FansLetter temp = new FansLetter();
        temp.fans_type = FansLetter.FansType.卖女父亲;
        temp.fans_name = MultiLanguageTable.GetText("忧郁华仔");
        // Random.Range with int arguments excludes the upper bound, so Range(30, 36) gives 30 to
        // 35 and the amount is 30000 to 35000 in steps of 1000; RoundToInt leaves an int
        // unchanged.
        temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(30, 36)) * 1000;
        temp.letter_words.Add(MultiLanguageTable.GetText("忧郁华仔_0"));
        temp.letter_words.Add(MultiLanguageTable.GetText("忧郁华仔_1"));
        temp.letter_words.Add(MultiLanguageTable.GetText("忧郁华仔_2"));
        temp.letter_words.Add(MultiLanguageTable.GetText("忧郁华仔_3"));
        temp.letter_words.Add(MultiLanguageTable.GetText("忧郁华仔_4"));
        temp.letter_words.Add(MultiLanguageTable.GetText("忧郁华仔_5"));
        fans_special_letter_prefab_list.Add(temp);
        //***挪用公款***
        temp = new FansLetter();
        temp.fans_type = FansLetter.FansType.挪用公款;
        temp.fans_name = MultiLanguageTable.GetText("颜十三哥");
        // 100 to 200, giving 100000 to 200000.
        temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(100, 201)) * 1000;
        temp.letter_words.Add(MultiLanguageTable.GetText("颜十三哥_0"));
        temp.letter_words.Add(MultiLanguageTable.GetText("颜十三哥_1"));
        temp.letter_words.Add(MultiLanguageTable.GetText("颜十三哥_2"));
        temp.letter_words.Add(MultiLanguageTable.GetText("颜十三哥_3"));
        fans_special_letter_prefab_list.Add(temp);
        //***偷盗打赏***
        temp = new FansLetter();
        temp.fans_type = FansLetter.FansType.偷盗打赏;
        temp.fans_name = MultiLanguageTable.GetText("侠客亮");
        // 10 to 30, giving 10000 to 30000.
        temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(10, 31)) * 1000;
        temp.letter_words.Add(MultiLanguageTable.GetText("侠客亮_0"));
        temp.letter_words.Add(MultiLanguageTable.GetText("侠客亮_1"));
        temp.letter_words.Add(MultiLanguageTable.GetText("侠客亮_2"));
        temp.letter_words.Add(MultiLanguageTable.GetText("侠客亮_3"));
        fans_special_letter_prefab_list.Add(temp);
        //***后悔打赏***
        temp = new FansLetter();
        temp.fans_type = FansLetter.FansType.后悔打赏;
        temp.fans_name = MultiLanguageTable.GetText("梦里桃花开");
        temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(100, 201)) * 1000;
        temp.letter_words.Add(MultiLanguageTable.GetText("梦里桃花开_0"));
        temp.letter_words.Add(MultiLanguageTable.GetText("梦里桃花开_1"));
        // The line takes the amount in units of 10000 with integer division: 150000 gives "15",
        // and 155000 also gives "15".
        temp.letter_words.Add(MultiLanguageTable.GetText("梦里桃花开_2", (temp.fans_money_used / 10000).ToString()));
        temp.letter_words.Add(MultiLanguageTable.GetText("梦里桃花开_3"));
        temp.letter_words.Add(MultiLanguageTable.GetText("梦里桃花开_4"));
        temp.letter_words.Add(MultiLanguageTable.GetText("梦里桃花开_5"));
        temp.letter_words.Add(MultiLanguageTable.GetText("梦里桃花开_6"));
        fans_special_letter_prefab_list.Add(temp);
        //***偷朋友钱为听主播谢谢***
        temp = new FansLetter();
        temp.fans_type = FansLetter.FansType.偷朋友钱为听主播谢谢;
        temp.fans_name = MultiLanguageTable.GetText("独宠红颜");
        temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(10, 31)) * 1000;
        temp.letter_words.Add(MultiLanguageTable.GetText("独宠红颜_0"));
        temp.letter_words.Add(MultiLanguageTable.GetText("独宠红颜_1"));
        temp.letter_words.Add(MultiLanguageTable.GetText("独宠红颜_2"));
        temp.letter_words.Add(MultiLanguageTable.GetText("独宠红颜_3"));
        fans_special_letter_prefab_list.Add(temp);
        //***暴躁欲望男***
        temp = new FansLetter();
        temp.fans_type = FansLetter.FansType.暴躁欲望男;
        temp.fans_name = MultiLanguageTable.GetText("温顺的黑山羊");
        temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(60, 101)) * 1000;
        temp.letter_words.Add(MultiLanguageTable.GetText("温顺的黑山羊_0"));
        temp.letter_words.Add(MultiLanguageTable.GetText("温顺的黑山羊_1"));
        temp.letter_words.Add(MultiLanguageTable.GetText("温顺的黑山羊_2"));
        temp.letter_words.Add(MultiLanguageTable.GetText("温顺的黑山羊_3"));
        // Same 10000-unit argument as the earlier letter; the amount here is 60000 to 100000, so
        // the text shows 6 to 10.
        temp.letter_words.Add(MultiLanguageTable.GetText("温顺的黑山羊_4", (temp.fans_money_used / 10000).ToString()));
        temp.letter_words.Add(MultiLanguageTable.GetText("温顺的黑山羊_5"));
        temp.letter_words.Add(MultiLanguageTable.GetText("温顺的黑山羊_6"));
        temp.letter_words.Add(MultiLanguageTable.GetText("温顺的黑山羊_7"));
        fans_special_letter_prefab_list.Add(temp);
        //***老人打赏***
        temp = new FansLetter();
        temp.fans_type = FansLetter.FansType.老人打赏;
        temp.fans_name = MultiLanguageTable.GetText("云淡风清");
        temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(60, 101)) * 1000;
        temp.letter_words.Add(MultiLanguageTable.GetText("云淡风清_0"));
        temp.letter_words.Add(MultiLanguageTable.GetText("云淡风清_1"));
        temp.letter_words.Add(MultiLanguageTable.GetText("云淡风清_2"));
        temp.letter_words.Add(MultiLanguageTable.GetText("云淡风清_3"));
        fans_special_letter_prefab_list.Add(temp);
        //***IT备胎男***
        temp = new FansLetter();
        temp.fans_type = FansLetter.FansType.IT备胎男;
        temp.fans_name = MultiLanguageTable.GetText("蹦跳的哈巴狗");
        // The narrowest range besides the first letter: 100 to 120, giving 100000 to 120000.
        temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(100, 121)) * 1000;
        temp.letter_words.Add(MultiLanguageTable.GetText("蹦跳的哈巴狗_0"));
        temp.letter_words.Add(MultiLanguageTable.GetText("蹦跳的哈巴狗_1"));
        temp.letter_words.Add(MultiLanguageTable.GetText("蹦跳的哈巴狗_2"));
        temp.letter_words.Add(MultiLanguageTable.GetText("蹦跳的哈巴狗_3"));
        temp.letter_words.Add(MultiLanguageTable.GetText("蹦跳的哈巴狗_4"));
        temp.letter_words.Add(MultiLanguageTable.GetText("蹦跳的哈巴狗_5"));
        temp.letter_words.Add(MultiLanguageTable.GetText("蹦跳的哈巴狗_6"));
        fans_special_letter_prefab_list.Add(temp);
        // The two Steam-only letters come last, so the shared letters keep the same positions in
        // both builds.
        if (Globals.steam_launch)
        {
            //***父母钱刷礼物的熊孩子***
            temp = new FansLetter();
            temp.fans_type = FansLetter.FansType.用父母钱刷礼物的少年;
            temp.fans_name = MultiLanguageTable.GetText("Air泪陨");
            temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(100, 171)) * 1000;
            temp.letter_words.Add(MultiLanguageTable.GetText("Air泪陨_0"));
            temp.letter_words.Add(MultiLanguageTable.GetText("Air泪陨_1"));
            temp.letter_words.Add(MultiLanguageTable.GetText("Air泪陨_2"));
            temp.letter_words.Add(MultiLanguageTable.GetText("Air泪陨_3"));
            fans_special_letter_prefab_list.Add(temp);
            //***假装土豪喷子***
            temp = new FansLetter();
            temp.fans_type = FansLetter.FansType.小学生装土豪;
            temp.fans_name = MultiLanguageTable.GetText("嗜血龙战");
            temp.fans_money_used = (int)Mathf.RoundToInt(Random.Range(100, 201)) * 1000;
            temp.letter_words.Add(MultiLanguageTable.GetText("嗜血龙战_0"));
            temp.letter_words.Add(MultiLanguageTable.GetText("嗜血龙战_1"));
            temp.letter_words.Add(MultiLanguageTable.GetText("嗜血龙战_2"));
            fans_special_letter_prefab_list.Add(temp);
        }
    }

    /// <summary>
    /// Restores how many letters have been sent and which special letter types have appeared, and
    /// removes those types from the template list so they are not offered again.
    /// </summary>
    void read_special_fans_letters_was_happen_list()
    {
        // Default when the key is missing: ceil(total hired fans / 50000). For example, 120000
        // fans gives ceil(2.4) = 3.
        fans_send_letter_times = ini_file.get("fans_send_letter_times", Mathf.CeilToInt(GetFansCount() / fans_send_letter_need_girl_fans_count_base));
        // -1 when the key is absent, so the loop does not run.
        int type_count = ini_file.get("special_fans_letters_was_happen_count", -1);
        for (int i = 0; i < type_count; i++)
        {
            string special_fans_type = ini_file.get("special_fans_type_" + i.ToString(), "");
            if (special_fans_type != "")
            {
                special_fans_type_was_happened_list.Add(special_fans_type);
                // Matched by enum name; if no template has that type, Find returns null and
                // Remove(null) changes nothing.
                FansLetter to_be_removed = fans_special_letter_prefab_list.Find((FansLetter letter) => { return letter.fans_type.ToString() == special_fans_type; });
                fans_special_letter_prefab_list.Remove(to_be_removed);
            }
        }
    }

    /// <summary>
    /// Restores the pending special fan news only when a type is stored and its counter is
    /// positive; save_to_file writes "" and 0 when there is none. The restored data is set on
    /// Globals.self.
    /// </summary>
    void read_special_fans_news_data()
    {
        Globals.special_fans_news_sprites = Resources.LoadAll<Sprite>("UI/插图_粉丝来信新闻");
        string fans_type = ini_file.get("special_fans_news_data_fans_type", "");
        int fans_money_used = ini_file.get("special_fans_news_data_fans_money_used", 0);
        string girl_name = ini_file.get("special_fans_news_data_girl_stage_name", "");
        int time_counter = ini_file.get("special_fans_news_data_time_counter", 0);
        if (fans_type != "" && time_counter > 0)
        {

            Globals.self.current_special_fans_news_data = new SpecialFansNewsData();
            // Enum.Parse throws ArgumentException if the stored name is not a FansType.
            Globals.self.current_special_fans_news_data.special_fans_type = (FansLetter.FansType)System.Enum.Parse(typeof(FansLetter.FansType), fans_type);
            Globals.self.current_special_fans_news_data.fans_money_used = fans_money_used;
            Globals.self.current_special_fans_news_data.girl_stage_name = girl_name;
            Globals.self.current_special_fans_news_data.time_counter = time_counter;
        }
    }

    /// <summary>
    /// Rebuilds in_stock_fur_data_list from the stock file, where a count of -1 means no stock was
    /// ever saved. Each entry is recreated from its FurnitureSubType name with zero position and
    /// rotation.
    /// </summary>
    public void read_furniture_stocks_from_file()
    {
        fur_in_stock_ini_file = new IniFile(Globals.self.company_name + "/ini_Furniture_In_Stock");
        int fur_count = fur_in_stock_ini_file.get("in_stock_fur_count", -1);
        string rt_str = "";
        if (fur_count == -1) return;
        for (int i = 0; i < fur_count; i++)
        {
            rt_str = fur_in_stock_ini_file.get(i + "_in_stock_fur_sub_type");
            in_stock_fur_data_list.Add(RoomData.create_new_furniture((FurnitureSubType)System.Enum.Parse(typeof(FurnitureSubType), rt_str), 0, Vector3.zero, Vector3.zero, true));
        }
    }

    /// <summary>
    /// Writes the count and each piece's sub type name under i_in_stock_fur_sub_type, the layout
    /// read_furniture_stocks_from_file expects.
    /// </summary>
    public void save_furniture_stocks_to_file()
    {
        fur_in_stock_ini_file = new IniFile(Globals.self.company_name + "/ini_Furniture_In_Stock");
        fur_in_stock_ini_file.set("in_stock_fur_count", in_stock_fur_data_list.Count);
        for (int i = 0; i < in_stock_fur_data_list.Count; i++)
        {
            fur_in_stock_ini_file.set(i + "_in_stock_fur_sub_type", in_stock_fur_data_list[i].sub_type.ToString());
        }
        fur_in_stock_ini_file.save(Globals.self.company_name + "/ini_Furniture_In_Stock", false);
    }

    /// <summary>
    /// Counts stock pieces of the given sub type; returns 0 when there are none.
    /// </summary>
    public int refresh_furniture_in_stock_count(FurnitureSubType type)
    {
        int count = 0;
        foreach (FurData data in in_stock_fur_data_list)
        {
            if (data.sub_type == type)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Returns the first stock piece of the given type with rotation and positions reset to zero,
    /// or null if there is none. The piece stays in in_stock_fur_data_list, because this method
    /// does not remove it.
    /// </summary>
    public FurData get_furniture_in_stock(FurnitureSubType type)
    {
        foreach (FurData data in in_stock_fur_data_list)
        {
            if (data.sub_type == type)
            {
                data.rotate_state = 0;
                data.StartPoint = Vector3.zero;
                data.pos = Vector3.zero;
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns a new list holding the developed gifts of the list passed in; the parameter hides
    /// the field of the same name.
    /// </summary>
    public List<GiftData> get_developed_gifts(List<GiftData> gifts_list)
    {
        List<GiftData> temp = new List<GiftData>();
        foreach (var data in gifts_list)
        {
            if (data.developed)
            {
                temp.Add(data);
            }
        }
        return temp;
    }

    /// <summary>
    /// Creates one suit per SuitType value 0 to 6; read_suit_unlocked indexes exactly these seven.
    /// </summary>
    public void init_suits()
    {
        for (int j = 0; j < 7; j++)
        {
            furniture_suit_list.Add(new FurnitureSuit((SuitType)j));
        }
    }

    /// <summary>
    /// Writes the unlocked and checked flags of each suit, keyed by the number of its suit type.
    /// </summary>
    public void save_suit_unlocked()
    {
        suit_unlock_file = new IniFile(Globals.self.company_name + "/ini_suits");
        foreach (FurnitureSuit suit in furniture_suit_list)
        {
            suit_unlock_file.set("suit_" + ((int)suit.type).ToString() + "_unlocked", suit.unlocked);
            suit_unlock_file.set("suit_" + ((int)suit.type).ToString() + "_checked", suit.player_has_checked);
        }
        suit_unlock_file.save(Globals.self.company_name + "/ini_suits", false);
    }

    /// <summary>
    /// Restores both flags for the seven suits, false when absent; init_suits must have run first.
    /// </summary>
    public void read_suit_unlocked()
    {
        suit_unlock_file = new IniFile(Globals.self.company_name + "/ini_suits");
        int count = 7;
        for (int i = 0; i < count; i++)
        {
            furniture_suit_list[i].unlocked = suit_unlock_file.get("suit_" + ((int)furniture_suit_list[i].type).ToString() + "_unlocked", false);
            furniture_suit_list[i].player_has_checked = suit_unlock_file.get("suit_" + ((int)furniture_suit_list[i].type).ToString() + "_checked", false);
        }
    }

    /// <summary>
    /// Returns the portrait at the wrapped counter and advances the counter. Example: a counter of
    /// 5 with five rich portraits wraps to 0, returns the first portrait and leaves the counter at
    /// 1. The counter is passed by ref so the caller's field is updated.
    /// </summary>
    public Sprite GetNextClientPortrait(ref int client_idx, ref List<Sprite> client_portraits)
    {
        client_idx = client_idx % client_portraits.Count;
        return client_portraits[client_idx++];
    }

    /// <summary>
    /// Signs platform_data: re-enables the news button, records the signing date from the in-game
    /// date, sets the platform's traffic, then refreshes each girl's traffic so the new numbers
    /// take effect.
    /// </summary>
    public void sign_new_platform(PlatformData platform_data)
    {
        if (!Globals.office_scene.girl_info.make_news_btn.interactable)
            Globals.office_scene.girl_info.make_news_btn.interactable = true;
        platform_signed = platform_data;
        platform_data.signed_date = Globals.self.date;
        platform_data.set_traffic();
        foreach (var data in girl_datas)
        {
            data.traffic_data.update_data_per_second();
        }
    }

    /// <summary>
    /// Linear search of gifts_list by name; if no gift matches, it asserts and returns null.
    /// </summary>
    public GiftData GetGiftByName(string name)
    {
        List<GiftData> gifts = new List<GiftData>();
        gifts.AddRange(gifts_list);
        for (int i = 0; i < gifts.Count; i++)
        {
            if (gifts[i].name == name)
                return gifts[i];
        }
        Globals.Assert(false, "No gift named : " + name);
        return null;
    }

    /// <summary>
    /// Rent of the current office level times the finance ability multiplier, truncated to int. For
    /// example, rent 10000 with a multiplier of 0.9 gives 9000.
    /// </summary>
    public int GetOfficeRent()
    {
        return (int)(Globals.office_scene.office_list[office_level].rent_price * Globals.self.boss_data.finance.get_current_effect_by_type(BossAbilityData.EffectType.decrease_other_expend));
    }

    /// <summary>
    /// Adds the salaries of hired girls and then the salaries of their live room managers.
    /// </summary>
    public int GetSalarySum()
    {
        int sum = 0;
        foreach (var data in girl_datas)
        {
            if (data.hired)
                sum += data.salary;
        }
        sum += get_live_room_mgr_salary_sum();
        return sum;
    }

    /// <summary>
    /// Only managers belonging to hired girls are counted.
    /// </summary>
    public int get_live_room_mgr_salary_sum()
    {
        int sum = 0;
        foreach (var data in girl_datas)
        {
            if (data.hired)
            {
                foreach (GirlData.LiveRoomMgrData mgr in data.live_room_mgrs)
                    sum += mgr.salary;
            }
        }
        return sum;
    }

    /// <summary>
    /// The per-girl rate times the number of hired girls, then the finance multiplier, truncated.
    /// For example, 4 hired × 140 = 560, and × 0.9 = 504.
    /// </summary>
    public int GetWaterGasPowerFee()
    {
        int sum = 0;
        foreach (var data in girl_datas)
        {
            if (data.hired)
                sum += water_gas_power_per_girl;
        }
        return (int)(sum * Globals.self.boss_data.finance.get_current_effect_by_type(BossAbilityData.EffectType.decrease_other_expend));
    }

    /// <summary>
    /// Same pattern as GetWaterGasPowerFee, using net_fee_per_girl.
    /// </summary>
    public int GetNetFee()
    {
        int sum = 0;
        foreach (var data in girl_datas)
        {
            if (data.hired)
                sum += net_fee_per_girl;
        }
        return (int)(sum * Globals.self.boss_data.finance.get_current_effect_by_type(BossAbilityData.EffectType.decrease_other_expend));
    }

    /// <summary>
    /// Same pattern, using office_stuff_fee_per_girl.
    /// </summary>
    public int GetOfficeStuffFee()
    {
        int sum = 0;
        foreach (var data in girl_datas)
        {
            if (data.hired)
                sum += office_stuff_fee_per_girl;
        }
        return (int)(sum * Globals.self.boss_data.finance.get_current_effect_by_type(BossAbilityData.EffectType.decrease_other_expend));
    }

    /// <summary>
    /// Total fans of hired girls only, as a float.
    /// </summary>
    public float GetFansCount()
    {
        float sum = 0f;
        foreach (var data in girl_datas)
        {
            if (data.hired)
                sum += data.fans_data.fans_count;
        }
        return sum;
    }

    /// <summary>
    /// Same pattern, using snacks_fee_per_girl.
    /// </summary>
    public int GetSnacksFee()
    {
        int sum = 0;
        foreach (var data in girl_datas)
        {
            if (data.hired)
                sum += snacks_fee_per_girl;
        }
        return (int)(sum * Globals.self.boss_data.finance.get_current_effect_by_type(BossAbilityData.EffectType.decrease_other_expend));
    }

    /// <summary>
    /// Takes the cleaning fee from the current office entry and applies the finance multiplier.
    /// </summary>
    public int GetCleaningFee()
    {
        return (int)(Globals.office_scene.office_list[office_level].cleaning_fee * Globals.self.boss_data.finance.get_current_effect_by_type(BossAbilityData.EffectType.decrease_other_expend));
    }

    /// <summary>
    /// Sum of the seven monthly costs. Every part except salaries already has the finance
    /// multiplier applied.
    /// </summary>
    public int GetAllFeeMonthly()
    {
        return GetOfficeRent() + GetSalarySum() + GetWaterGasPowerFee() + GetOfficeStuffFee() + GetSnacksFee() + GetCleaningFee() + GetNetFee();
    }

    /// <summary>
    /// Unwraps the obscured value to float, then truncates toward zero: 1234.9 becomes 1234.
    /// </summary>
    public int GetInComingThisMonth()
    {
        return (int)(float)cash_increase_during_month;
    }

    public int GetHiredCount()
    {
        int count = 0;
        for (int i = 0; i < girl_datas.Count; i++)
        {
            if (girl_datas[i].hired)
                count++;
        }
        return count;
    }

    /// <summary>
    /// Returns 0 when no girl is hired.
    /// </summary>
    public float GetHighestSalary()
    {
        float highest = 0f;
        foreach (var data in GetHiredGirlList())
        {
            if (data.salary > highest)
                highest = data.salary;
        }
        return highest;
    }

    /// <summary>
    /// Counts girls flagged with a resume, whether hired or not.
    /// </summary>
    public int GetResumeCount()
    {
        int count = 0;
        foreach (var data in girl_datas)
        {
            if (data.resume)
                count++;
        }
        return count;
    }

    /// <summary>
    /// Returns the hired girl with the most fans, or null when none is hired; on a tie the earlier
    /// girl in girl_datas wins because the comparison is strict.
    /// </summary>
    public GirlData GetHiredGirl()
    {
        GirlData result = null;
        float most_fans = float.NegativeInfinity;
        foreach (var data in girl_datas)
        {
            if (data.hired && data.fans_data.fans_count > most_fans)
            {
                result = data;
                most_fans = data.fans_data.fans_count;
            }
        }
        return result;
    }

    /// <summary>
    /// Picks at random among the hired girls with the top three look_score values. It maps index_id
    /// to score, removes the best id up to three times, then indexes girl_datas by the chosen id,
    /// which works because ids equal list positions. With no hired girls, the first pass adds id 0
    /// and the result is girl_datas[0].
    /// </summary>
    public GirlData GetOneOfBeautifulGirls()
    {
        Dictionary<int, float> look_scores = new Dictionary<int, float>();
        foreach (var data in Globals.self.GetHiredGirlList())
        {
            look_scores.Add(data.index_id, data.attractive_ability_data.look_data.look_score);
        }
        List<int> top_ids = new List<int>();
        for (int i = 0; i < 3; i++)
        {
            int best_id = 0;
            float best_score = float.NegativeInfinity;
            foreach (int id in look_scores.Keys)
            {
                if (look_scores[id] > best_score)
                {
                    best_score = look_scores[id];
                    best_id = id;
                }
            }
            look_scores.Remove(best_id);
            top_ids.Add(best_id);
            // Stops early when fewer than three girls are hired; with two, top_ids holds two ids.
            if (look_scores.Count == 0)
                break;
        }
        // Random.Range with int arguments excludes the upper bound, so each collected id can be
        // picked.
        int chosen = top_ids[Random.Range(0, top_ids.Count)];
        return girl_datas[chosen];
    }

    public List<GirlData> GetHiredGirlList()
    {
        List<GirlData> temp = new List<GirlData>();
        foreach (var data in girl_datas)
        {
            if (data.hired)
                temp.Add(data);
        }
        return temp;
    }

    /// <summary>
    /// Advances the game clock, ticks the rest, training, report and gift timers by scaled frame
    /// time, runs each finished entry's callback, and moves date forward. Finished entries are
    /// gathered into a side list and removed after each loop, because removing from a List during
    /// foreach throws.
    /// </summary>
    public void FrameFunc()
    {
        // get_time_speed_up_rate scales the clock and all the timers by the same factor.
        Globals.in_game_time_since_start += Time.deltaTime * Globals.office_scene.get_time_speed_up_rate();
        List<GirlData> finished_girls = new List<GirlData>();
        foreach (var data in rest_girls)
        {
            data.rest_time.time_need -= Time.deltaTime * Globals.office_scene.get_time_speed_up_rate();
            if (data.rest_time.time_need < 0f)
            {
                // Clamped to zero before the callback, so the callback sees a finished timer.
                data.rest_time.time_need = 0f;
                data.rest_time.leaving_over_function.Invoke();
                finished_girls.Add(data);
            }
        }
        foreach (var data in finished_girls)
            rest_girls.Remove(data);
        finished_girls.Clear();

        foreach (var data in training_girls)
        {
            data.training_last_time -= Time.deltaTime * Globals.office_scene.get_time_speed_up_rate();
            if (data.training_last_time < 0f)
            {
                data.training_last_time = 0f;
                data.wait_train_function.Invoke();
                finished_girls.Add(data);
            }
        }
        foreach (var data in finished_girls)
            training_girls.Remove(data);
        finished_girls.Clear();

        foreach (var data in wait_for_report_girls)
        {
            // The report countdown pauses while the girl is also resting.
            if (!rest_girls.Contains(data))
            {
                data.wait_for_report_last_time -= Time.deltaTime * Globals.office_scene.get_time_speed_up_rate();
                if (data.wait_for_report_last_time < 0f)
                {
                    data.wait_for_report_last_time = 0f;
                    finished_girls.Add(data);
                }
            }
        }
        foreach (var data in finished_girls)
        {
            // Here the girl is removed before her callback runs, unlike the rest and training
            // queues, so a callback that queues her again keeps her queued.
            wait_for_report_girls.Remove(data);
            data.data_reported_function.Invoke();
        }
        finished_girls.Clear();

        List<GiftData> finished_gifts = new List<GiftData>();
        foreach (var gift in gifts_in_develop)
        {
            gift.develop_time_last -= Time.deltaTime * Globals.office_scene.get_time_speed_up_rate();
            if (gift.develop_time_last < 0f)
            {
                gift.develop_time_last = 0f;
                gift.gift_develop_over_function.Invoke();
                finished_gifts.Add(gift);
            }
        }
        foreach (var gift in finished_gifts)
            gifts_in_develop.Remove(gift);
        finished_gifts.Clear();

        // Game time moves at game_reality_time_rate times real time. At 3600 and speed 1, a 0.5 s
        // frame adds 1800 s, which is half an in-game hour.
        System.TimeSpan span = System.TimeSpan.FromSeconds(Time.deltaTime * Globals.game_reality_time_rate * Globals.office_scene.get_time_speed_up_rate());
        date += span;
    }

    /// <summary>
    /// Passes the elapsed interval to each girl object in the office scene, and does nothing when
    /// there is no office scene.
    /// </summary>
    public void FunctionsCallOnceInAWhile(float delta_time)
    {
        if (Globals.office_scene != null)
        {
            foreach (Girl girl in Globals.office_scene.girls)
                girl.data_increase_once_in_a_while(delta_time);
        }
    }

    /// <summary>
    /// A girl already queued is ignored, so she is not ticked twice per frame.
    /// </summary>
    public void add_rest_girl(GirlData data)
    {
        if (!rest_girls.Contains(data))
            rest_girls.Add(data);
    }

    /// <summary>
    /// List.Remove does nothing if the girl is not queued.
    /// </summary>
    public void remove_rest_girl(GirlData data)
    {
        rest_girls.Remove(data);
    }

    /// <summary>
    /// A girl already waiting is ignored.
    /// </summary>
    public void add_girl_wait_for_report(GirlData data)
    {
        if (!wait_for_report_girls.Contains(data))
            wait_for_report_girls.Add(data);
    }

    public void remove_girl_wait_for_report(GirlData data)
    {
        wait_for_report_girls.Remove(data);
    }

    /// <summary>
    /// A girl already training is ignored.
    /// </summary>
    public void add_training_girl(GirlData data)
    {
        if (!training_girls.Contains(data))
            training_girls.Add(data);
    }

    public void remove_training_girl(GirlData data)
    {
        training_girls.Remove(data);
    }

    /// <summary>
    /// Unlike the girl queues, this adds with no duplicate check.
    /// </summary>
    public void AddDevlopingGift(GiftData data)
    {
        gifts_in_develop.Add(data);
    }

    public void RemoveDevlopingGift(GiftData data)
    {
        gifts_in_develop.Remove(data);
    }

    /// <summary>
    /// Draws only from the small gifts.
    /// </summary>
    public GiftData GetRandomDevelopedLowGift()
    {
        return GetRandomGift(small_gifts_list);
    }

    /// <summary>
    /// Picks uniformly among the developed gifts of the given list; Random.Range's int upper bound
    /// is exclusive, so every developed gift can be picked.
    /// </summary>
    public GiftData GetRandomGift(List<GiftData> gifts)
    {
        List<GiftData> developed = new List<GiftData>();
        for (int i = 0; i < gifts.Count; i++)
        {
            if (gifts[i].developed)
                developed.Add(gifts[i]);
        }
        return developed[Random.Range(0, developed.Count)];
    }

    /// <summary>
    /// Counts the developed gifts of the given list.
    /// </summary>
    public int GetDevelopedGiftCount(List<GiftData> gifts)
    {
        List<GiftData> developed = new List<GiftData>();
        for (int i = 0; i < gifts.Count; i++)
        {
            if (gifts[i].developed)
                developed.Add(gifts[i]);
        }
        return developed.Count;
    }

    /// <summary>
    /// Counts hired girls whose makeup program level is above zero.
    /// </summary>
    public int GetMakeUpTrainedGirlCount()
    {
        int count = 0;
        for (int i = 0; i < girl_datas.Count; i++)
        {
            if (girl_datas[i].hired && girl_datas[i].live_programs.options[(int)LiveProgramData.LiveProgram.makeup].level > 0)
                count++;
        }
        return count;
    }

    /// <summary>
    /// Finds a girl by index_id; returns null if there is none.
    /// </summary>
    public GirlData GetGirlData(int index_id)
    {
        foreach (var data in girl_datas)
        {
            if (data.index_id == index_id)
                return data;
        }
        return null;
    }

    /// <summary>
    /// Chooses up to three girls to receive a resume and saves each chosen girl's file right away.
    /// </summary>
    public void RefreshResume()
    {
        List<GirlData> candidates = new List<GirlData>();
        List<GirlData> resumed_girls = new List<GirlData>();
        foreach (var data in girl_datas)
        {
            if (data.resume && !data.hired)
                resumed_girls.Add(data);
        }
        // While the tutorial is at recruit_player_move or earlier, the candidates are fixed at
        // list positions 2, 3 and 7.
        if (Globals.self.assist_idx <= AssistTutorial.recruit_player_move)
        {
            candidates.Add(girl_datas[2]);
            candidates.Add(girl_datas[3]);
            candidates.Add(girl_datas[7]);
        }
        else
        {
            // Otherwise every unhired girl is a candidate and her resume flag is cleared, so only
            // the girls picked below keep one.
            foreach (var data in girl_datas)
            {
                if (!data.hired)
                {
                    candidates.Add(data);
                    data.resume = false;
                }
            }
        }
        int count = candidates.Count;
        if (count > 3)
            count = 3;
        while (count > 0)
        {
            GirlData girl = candidates[Random.Range(0, candidates.Count)];
            // While six or more candidates remain, girls who already had a resume before this call
            // are skipped; with fewer than six, anyone can be picked. Example: with eight
            // candidates of whom three held resumes, all three picks come from the other five.
            if (!resumed_girls.Contains(girl) || candidates.Count < 6)
            {
                girl.resume = true;
                // Saved at once, so the resume flag is on disk without waiting for a full save.
                girl.save_to_file();
                candidates.Remove(girl);
                count--;
            }
        }
    }

    /// <summary>
    /// Replaces the offers with three new platforms for the level, after clearing that level's
    /// platform_names list. platform_level must be 1 to 5, because it indexes
    /// platform_level_data_list at level - 1.
    /// </summary>
    public void update_three_platforms(int platform_level)
    {
        current_available_platforms.Clear();
        platform_level_data_list[platform_level - 1].platform_names.Clear();
        current_available_platforms.Add(new PlatformData(platform_level));
        current_available_platforms.Add(new PlatformData(platform_level));
        current_available_platforms.Add(new PlatformData(platform_level));
    }

    /// <summary>
    /// Same as update_three_platforms, but keeps platform_signed in slot 0 and adds two new ones.
    /// </summary>
    public void update_two_platforms(int platform_level)
    {
        current_available_platforms.Clear();
        platform_level_data_list[platform_level - 1].platform_names.Clear();
        current_available_platforms.Add(platform_signed);
        current_available_platforms.Add(new PlatformData(platform_level));
        current_available_platforms.Add(new PlatformData(platform_level));
    }

    /// <summary>
    /// Writes the whole company: rooms and girls to their own files, furniture stock and suits
    /// unless the game is over, the award file, then every field under the keys the read methods
    /// use, and finally the main ini and GameEndingData. Changing a key name here needs the same
    /// change in its reader.
    /// </summary>
    public void save_to_file()
    {
        for (int i = 0; i < room_data_list.Count; i++)
        {
            room_data_list[i].SaveFile();
        }
        foreach (var data in girl_datas)
        {
            data.save_to_file();
        }
        // Once the game is over, the furniture stock and suit files are left as they are.
        if (!is_game_over)
        {
            save_furniture_stocks_to_file();
            save_suit_unlocked();
        }
        save_record_to_file();
        ini_file.set("difficulty", (int)difficulty);
        ini_file.set("rest_investment_times", investment_rest_times);
        ini_file.set("is_game_over", is_game_over);
        ini_file.set("assist_idx", assist_idx.ToString());
        // Obscured values are unwrapped to float and widened to double for the ini, the reverse of
        // the narrowing in read_file.
        ini_file.set("cashAmount", (double)(float)cash_amount);
        ini_file.set("cash_increase_during_quarter", (double)(float)cash_increase_during_quarter);
        ini_file.set("cash_increase_during_month", (double)(float)cash_increase_during_month);
        ini_file.set("cash_increase_during_month_max", (double)(float)cash_increase_during_month_max);
        ini_file.set("cash_increase_previous_month", (double)(float)cash_increase_previous_month);
        ini_file.set("debt_cash", debt_cash);
        ini_file.set("debt_month", debt_month);
        // DateTime.ToString uses the current culture, and read_file parses the string back with
        // Convert.ToDateTime.
        ini_file.set("date", date.ToString());
        ini_file.set("office_level", office_level);
        ini_file.set("win_highest_quarterly_income_company_award", win_highest_quarterly_income_company_award);
        ini_file.set("win_most_attractive_girl_award", win_most_attractive_girl_award);
        ini_file.set("win_best_girl_award", win_best_girl_award);
        ini_file.set("has_seen_game_ending", has_seen_game_ending);
        ini_file.set("first_erotic_news_warning", first_erotic_news_warning);
        ini_file.set("boss_level", boss_data.boss_level);
        ini_file.set("ability_point", boss_data.ability_point);
        ini_file.set("EX", boss_data.EXP);
        ini_file.set("cooperation_level", boss_data.cooperation.ability_level);
        ini_file.set("public_relations_level", boss_data.public_relations.ability_level);
        ini_file.set("finance_level", boss_data.finance.ability_level);
        ini_file.set("manage_level", boss_data.manage.ability_level);
        ini_file.set("business_talk_level", boss_data.business_talk.ability_level);
        ini_file.set("PUA_level", boss_data.PUA.ability_level);
        ini_file.set("jail_times", boss_data.jail_times);
        // Keys for slot i start with platform_i_; a null slot writes an empty name, which the
        // reader skips.
        for (int i = 0; i < current_available_platforms.Count; i++)
        {
            PlatformData platform = current_available_platforms[i];
            if (platform != null)
            {
                ini_file.set("platform_" + i + "_name", platform.name);
                ini_file.set("platform_" + i + "_traffic_origin", (int)platform.traffic_origin);
                ini_file.set("platform_" + i + "_sign_cost", (int)platform.sign_contract_cost);
                ini_file.set("platform_" + i + "_personas_count", platform.personas.Count);
                ini_file.set("platform_" + i + "_over_days", platform.over_days);
                string names = "";
                foreach (string persona_name in platform.return_current_persona_name_list())
                    names = names + persona_name + "#";
                // Drops the trailing '#': names A and B build "A#B#", which is saved as "A#B".
                names = names.Substring(0, names.Length - 1);
                ini_file.set("platform_" + i + "_current_persona_names", names);
                string ratios = "";
                foreach (float ratio in platform.return_each_persona_traffic_ratio_list())
                    ratios = ratios + ratio.ToString() + "#";
                ratios = ratios.Substring(0, ratios.Length - 1);
                ini_file.set("platform_" + i + "_each_persona_traffic_ratios", ratios);
                foreach (PersonaType p in platform.traffic.persona_traffic_table.Keys)
                    ini_file.set("platform_" + i + "_" + p.ToString() + "_traffic", (double)platform.traffic.get_persona_traffic(p));
            }
            else
            {
                ini_file.set("platform_" + i + "_name", "");
            }
        }
        // The signed platform is saved on its own, so it can be rebuilt even when it is no longer
        // among the offers.
        if (platform_signed != null)
        {
            ini_file.set("platform_signed_name", platform_signed.name);
            ini_file.set("platform_signed_traffic_origin", (int)platform_signed.traffic_origin);
            ini_file.set("platform_signed_sign_cost", (int)platform_signed.sign_contract_cost);
            ini_file.set("platform_signed_personas_count", platform_signed.personas.Count);
            string names = "";
            foreach (string persona_name in platform_signed.return_current_persona_name_list())
                names = names + persona_name + "#";
            names = names.Substring(0, names.Length - 1);
            ini_file.set("platform_signed_current_persona_names", names);
            string ratios = "";
            foreach (float ratio in platform_signed.return_each_persona_traffic_ratio_list())
                ratios = ratios + ratio.ToString() + "#";
            ratios = ratios.Substring(0, ratios.Length - 1);
            ini_file.set("platform_signed_each_persona_traffic_ratios", ratios);
            foreach (PersonaType p in platform_signed.traffic.persona_traffic_table.Keys)
                ini_file.set("platform_signed_" + p.ToString() + "_traffic", (double)platform_signed.traffic.get_persona_traffic(p));
            ini_file.set("platform_signed_over_days", platform_signed.over_days);
        }
        else
        {
            // An empty name tells read_platform_datas that nothing is signed.
            ini_file.set("platform_signed_name", "");
        }
        ini_file.set("targets_count", targets.Count);
        for (int i = 0; i < targets.Count; i++)
        {
            ini_file.set("target_" + i, targets[i]);
        }
        ini_file.set("news_happened", news_happened.Count);
        for (int i = 0; i < Globals.self.news_happened.Count; i++)
        {
            ini_file.set("news_happened_" + i, news_happened[i]);
        }
        // Gift state by name: "developed", the remaining time with two decimals such as "12.50",
        // or "undeveloped"; read_gift_datas decodes the same three forms.
        List<GiftData> gifts = new List<GiftData>();
        gifts.AddRange(Globals.self.gifts_list);
        for (int i = 0; i < gifts.Count; i++)
        {
            GiftData gift = gifts[i];
            if (gift.developed)
                ini_file.set(gift.name, "developed");
            else if (gift.develop_time_last > 0f)
                ini_file.set(gift.name, gift.develop_time_last.ToString("f2"));
            else
                ini_file.set(gift.name, "undeveloped");
        }
        ini_file.set("rich_client_idx", rich_client_idx);
        ini_file.set("pathetic_client_idx", pathetic_client_idx);
        ini_file.set("normal_client_idx", normal_client_idx);
        ini_file.set("dad_client_idx", dad_client_idx);
        // Entries are written in the set's enumeration order with the count last; reading does not
        // rely on order, because entries go back into a set.
        int arrange_count = 0;
        foreach (ArrangeHistory h in arrange_history)
        {
            ini_file.set("arrange_history_" + arrange_count, h.program.ToString() + "#" + h.voice.ToString() + "#" + h.cloth.ToString());
            arrange_count++;
        }
        ini_file.set("arrange_history_count", arrange_count);
        ini_file.set("platform_level", Globals.self.platform_level);
        ini_file.set("ceremony_times", Globals.self.ceremony_times);
        ini_file.set("platform_over_times", Globals.self.platform_over_times);
        // One name per closed platform, up to platform_over_times.
        for (int i = 0; i < Globals.self.platform_over_times; i++)
        {
            ini_file.set("over_platform_name_" + i.ToString(), Globals.self.over_platform_names[i]);
        }
        ini_file.set("no_more_tip_in_arrange", Globals.no_more_tip_in_arrange);
        ini_file.set("fans_send_letter_times", Globals.self.fans_send_letter_times);
        ini_file.set("special_fans_letters_was_happen_count", Globals.self.special_fans_type_was_happened_list.Count);
        for (int i = 0; i < Globals.self.special_fans_type_was_happened_list.Count; i++)
        {
            ini_file.set("special_fans_type_" + i.ToString(), Globals.self.special_fans_type_was_happened_list[i]);
        }
        // When no special news is pending, blank values are written so read_special_fans_news_data
        // skips it.
        if (Globals.self.current_special_fans_news_data != null)
        {
            ini_file.set("special_fans_news_data_fans_type", Globals.self.current_special_fans_news_data.special_fans_type.ToString());
            ini_file.set("special_fans_news_data_fans_money_used", Globals.self.current_special_fans_news_data.fans_money_used.ToString());
            ini_file.set("special_fans_news_data_girl_stage_name", Globals.self.current_special_fans_news_data.girl_stage_name);
            ini_file.set("special_fans_news_data_time_counter", Globals.self.current_special_fans_news_data.time_counter);
        }
        else
        {
            ini_file.set("special_fans_news_data_fans_type", "");
            ini_file.set("special_fans_news_data_fans_money_used", 0);
            ini_file.set("special_fans_news_data_girl_stage_name", "");
            ini_file.set("special_fans_news_data_time_counter", 0);
        }
        // Written to the same company_name + "/ini" path that read_file opens.
        ini_file.save(company_name + "/ini", false);
        GameEndingData.save_globals_file();
        GameEndingData.save_file();
    }

    /// <summary>
    /// Returns the oldest pending key from news_storage, or "" when there is none; it reads
    /// news_storage, not news_happened.
    /// </summary>
    public string GetFirstNewsHappened()
    {
        if (news_storage.Count == 0)
            return "";
        return news_storage[0];
    }

    /// <summary>
    /// Moves a news key from the pending list to news_happened without duplicates, then saves the
    /// whole game, so each call writes every save file.
    /// </summary>
    public void NewsHappened(string str)
    {
        news_storage.Remove(str);
        if (!news_happened.Contains(str))
            news_happened.Add(str);
        save_to_file();
    }

    public bool IsNewsHappened(string str)
    {
        return news_happened.Contains(str);
    }

    /// <summary>
    /// Returns "program##voice" strings for the history. The array has at least 100 slots, and
    /// slots past the history's count stay null; the order follows the HashSet's enumeration.
    /// </summary>
    public static string[] show_arrange_history()
    {
        string[] result = new string[Mathf.Max(100, Globals.self.arrange_history.Count)];
        int i = 0;
        foreach (ArrangeHistory h in Globals.self.arrange_history)
        {
            result[i] = h.program.ToString() + "##" + h.voice.ToString();
            i++;
        }
        return result;
    }


}
