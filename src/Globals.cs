/*
 * Holds the game's shared static state and helpers: scene and player references, tuning numbers,
 * test switches and sprite sheets that other code reads through Globals. Its static constructor
 * starts Steam on the class's first use. The save folders under persistentDataPath/Archives move
 * between folder form and zip form: create_zip packs the current company's folder,
 * create_zip_and_delete_directory packs and removes every folder, and extract_zip unpacks each zip
 * back into a folder of the same name. The rest are stateless utilities for time text, random
 * names and ratios, transform-tree lookups, raycasts and vector comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.Events;
using Steamworks;
using Random = UnityEngine.Random;

// 静态全局变量和函数（LevelController 那一份在 LevelController.cs）
public partial class Globals
{
    public enum Languages
    {
        china,
        english,
    }

    // This is the Steam release.
    public static bool steam_launch = true;
    /// <summary>
    /// Starts as china; random_fans_name, random_live_room_mgr_name and random_platform_name check
    /// it for english and use the Chinese lists otherwise.
    /// </summary>
    public static Languages current_language = Languages.china;

    public static PlayerInfo self;
    public static OfficeScene office_scene;
    public static TitleSceneController title_scene_controller;
    public static LoadingSceneLevelController loadingLevelController;
    public static bl_AllSettingsPro AllSettings;
    public static BGMPlayer bgm_player;
    public static AudioClip previous_safehouse_bgm;
    public static Rewired.InputManager input_mgr;
    public static SteamStatsAndAchievements achievements;
    public static MouseOnObject tooltip_mouse_on_object;

    // The table's constructor builds every text entry and the Archives folder.
    public static MultiLanguageTable languageTable = new MultiLanguageTable();
    public static InputController input = new InputController();
    public static TipDisplayManager tipDisplay = new TipDisplayManager();

    public static List<Actor> actors = new List<Actor>();
    public static List<Actor> to_add_actors = new List<Actor>();
    public static List<CanvasData> canvases_cache = new List<CanvasData>();

    public static bool has_seen_harmony_lines = false;
    public static int level_pass_count = 0;

    // One real second is this many game seconds; PlayerInfo.read_file sets it again.
    public static float game_reality_time_rate = 3600;
    public static float in_game_time_since_start = 0;
    // 公司开张的日子
    public static DateTime date_at_first = new DateTime(2018, 1, 1);
    public static int last_day = 1;
    public static bool no_more_tip_in_arrange = false;

    // 数值
    public static int initial_cash_by_sys = 10000;        // 新存档的现金
    public static int initial_cash_by_company = 50000;    // 公司给的启动资金
    public static int first_kpi_cash = 100000;            // 第一个KPI
    public static int basic_gifts_develop_target = 1;     // 研发礼物的目标个数
    public static int debt_month_have_to_pay = 3;         // 借款几个月内要还
    public static int receive_debt_cash = 50000;          // 每级平台能借到的钱
    public static int punish_fee = 1000;                  // 罚款基数
    public static int live_room_mgr_salary_base = 100;    // 房管工资基数
    public static int escort_days = 3;                    // 陪富豪客户出去几天
    public static string[] donator_list = new string[0];

    /// <summary>
    /// Static field initializers like this one run in textual order before the static constructor's
    /// body, so the material and the table objects above exist before Steam is started.
    /// </summary>
    public static Material body_dissolve_mat = Resources.Load<Material>("Materials/body_dissolve");
    public static Sprite[] boss_ability_option_sprites;
    public static Sprite[] snack_icon_sprites;
    public static Sprite[] gift_icon_sprites;
    public static Sprite[] special_fans_news_sprites;

    // 测试开关
    public static bool test_fans_letter = false;
    public static bool test_random_event = false;
    public static bool test_ceremony = false;
    public static bool test_pay_in_month_end = false;
    public static bool test_wechat = false;
    public static bool test_fans_meeting = false;
    public static bool test_scroll_text = false;
    public static bool test_use_eight_time_speed = false;
    public static bool test_birthday_live = false;
    public static bool test_cannot_pay = false;
    public static bool test_harmonized_erotic_news = false;

    /// <summary>
    /// In C# this runs once, on the first access to any Globals static member. The achievements
    /// object is created even when SteamAPI.Init fails; the error is only recorded in
    /// MultiLanguageTable.steam_init_error.
    /// </summary>
    static Globals()
    {
        // Steam must start for the Steam release; the title screen shows the failure and quits.
        if (steam_launch)
        {
            if (!SteamAPI.Init())
            {
                MultiLanguageTable.steam_init_error = true;
            }
            achievements = new SteamStatsAndAchievements();
        }
    }

    static string archives_path
    {
        // Ends with a slash, so callers append a company name directly, as create_zip does.
        get { return Application.persistentDataPath + "/Archives/"; }
    }

    public static void create_self_archive(string company, PlayerInfo.Difficulty difficulty)
    {
        // self is set first: loading reads Globals.self. A new company has no files yet, so every
        // value falls back to its default.
        self = new PlayerInfo();
        self.read_file(company);
        self.difficulty = difficulty;
    }

    public static void extract_zip()
    {
        // Each "Name.zip" is unpacked into a folder "Name" beside it; the overwrite flag lets
        // files already in that folder be replaced. This is the inverse of zip_directory's naming.
        foreach (string zip in Directory.GetFiles(archives_path, "*.zip"))
        {
            // Strips the four characters of ".zip" to get the folder path.
            string dir = zip.Substring(0, zip.Length - 4);
            Directory.CreateDirectory(dir);
            ZipFile.ExtractToDirectory(zip, dir, true);
        }
    }

    public static void create_zip()
    {
        // Nothing to pack before a company is loaded or created.
        if (self == null) return;
        zip_directory(archives_path + self.company_name);
    }

    public static void create_zip_and_delete_directory()
    {
        // Every save folder is packed and then deleted, so afterwards only zips remain until
        // extract_zip runs again.
        foreach (string dir in Directory.GetDirectories(archives_path))
        {
            zip_directory(dir);
            Directory.Delete(dir, true);
        }
    }

    static void zip_directory(string dir)
    {
        // A company with no folder yet (never saved) is skipped rather than producing an empty
        // zip.
        if (!Directory.Exists(dir)) return;
        // Trailing separators are trimmed so "Archives/X/" gives "Archives/X.zip" beside the
        // folder, not a file inside it.
        string zip = dir.TrimEnd('/', '\\') + ".zip";
        // ZipFile.CreateFromDirectory throws when the destination exists, so the old zip is
        // removed first.
        if (File.Exists(zip)) File.Delete(zip);
        ZipFile.CreateFromDirectory(dir, zip);
    }

    public static void MessageBox(string msg, UnityAction on_ok, bool show_cancel)
    {
        MsgBox box = null;
        // Prefers the title scene's box, then any MsgBox in the loaded scene; with none, the
        // message only reaches the log and on_ok never runs.
        if (title_scene_controller != null) box = title_scene_controller.msg_box;
        if (box == null) box = UnityEngine.Object.FindObjectOfType<MsgBox>();
        if (box != null)
        {
            box.Show(msg, on_ok, show_cancel);
        }
        else
        {
            Debug.LogError(msg);
        }
    }

    public static void PiracyForceQuit()
    {
        Application.Quit();
    }

    public static void Assert(bool condition, string msg = "")
    {
        // Only logs; execution continues past a failed condition.
        if (!condition)
        {
            Debug.LogError("Assert failed: " + msg);
        }
    }

    /// <summary>
    /// seconds are real seconds and are shown as game time. With show_days the text is "2D5H"
    /// (or "5H" under a day), else "hh:mm:ss".
    /// </summary>
    public static string GetTimeLastStr(float seconds, bool show_days = false)
    {
        // Real seconds become game seconds, rounded up and never negative. With the default rate
        // of 3600, 30 seconds gives 108000, so 30 hours: "1D6H" with show_days, "30:00:00"
        // without; 10 seconds gives "10H" or "10:00:00".
        long total = (long)Mathf.Ceil(Mathf.Max(0f, seconds * game_reality_time_rate));
        long hours = total / 3600;
        if (show_days)
        {
            if (hours >= 24) return (hours / 24) + "D" + (hours % 24) + "H";
            return hours + "H";
        }
        return string.Format("{0:00}:{1:00}:{2:00}", hours, total % 3600 / 60, total % 60);
    }

    // A random int in [0, max) other than prev; prev becomes the result.
    public static int GetNoRepeatRandomNumber(ref int prev, int max)
    {
        int r = 0;
        // With max of 0 or 1 there is no other value to pick, so the result is 0 even if prev was
        // 0; otherwise the loop redraws until it differs from prev.
        if (max > 1)
        {
            do
            {
                r = Random.Range(0, max);
            } while (r == prev);
        }
        prev = r;
        return r;
    }

    public static GameObject getChildGameObject(GameObject from, string name)
    {
        // Transform.Find looks only at direct children unless name is a slash-separated path.
        Transform t = from.transform.Find(name);
        return t != null ? t.gameObject : null;
    }

    public static T getChildGameObject<T>(GameObject from, string name) where T : Component
    {
        GameObject go = getChildGameObject(from, name);
        return go != null ? go.GetComponent<T>() : null;
    }

    // Searches the whole tree below from, depth first.
    public static GameObject getDeepChildGameObject(GameObject from, string name)
    {
        // find_deep matches plain names at any depth; the fallback lets a path name such as "a/b"
        // still resolve through Transform.Find.
        GameObject found = find_deep(from.transform, name);
        return found != null ? found : getChildGameObject(from, name);
    }

    static GameObject find_deep(Transform parent, string name)
    {
        // Pre-order: a child is tested before its own children, and the first match in child order
        // wins. The starting object itself is never tested.
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name) return child.gameObject;
            GameObject found = find_deep(child, name);
            if (found != null) return found;
        }
        return null;
    }

    public static List<GameObject> FindObjectsWithTag(Transform parent, string tag)
    {
        List<GameObject> list = new List<GameObject>();
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            // The parent itself is not included; matches come in depth-first order, each child
            // before its descendants.
            if (child.gameObject.tag == tag) list.Add(child.gameObject);
            list.AddRange(FindObjectsWithTag(child, tag));
        }
        return list;
    }

    public static T FingerRayToObj<T>(Camera cam, int layer_mask, Vector2 screen_pos) where T : Component
    {
        if (cam == null) return null;
        RaycastHit hit;
        // The mask is a bit mask of layers, not a layer index, and the ray has no length limit.
        if (Physics.Raycast(cam.ScreenPointToRay(screen_pos), out hit, Mathf.Infinity, layer_mask) && hit.collider != null)
        {
            T t = hit.collider.GetComponent<T>();
            // Lets a hit on a child collider resolve to the component on an ancestor; null when
            // neither has it.
            if (t == null) t = hit.collider.GetComponentInParent<T>();
            return t;
        }
        return null;
    }

    public static bool Vector3AlmostEqual(Vector3 a, Vector3 b, float tolerance)
    {
        // Compares each axis separately, not the distance: (0,0,0) and (0.1,0.1,0.1) with
        // tolerance 0.1 count as equal although they are about 0.17 apart.
        return Mathf.Abs(a.x - b.x) <= tolerance && Mathf.Abs(a.y - b.y) <= tolerance && Mathf.Abs(a.z - b.z) <= tolerance;
    }

    public static bool Vector2AlmostEqual(Vector2 a, Vector2 b, float tolerance)
    {
        return Mathf.Abs(a.x - b.x) <= tolerance && Mathf.Abs(a.y - b.y) <= tolerance;
    }

    // The text table holds no name parts, so names are put together from these.
    static readonly string[] fans_name_heads = { "快乐", "孤独", "深夜", "追风", "可爱", "暴躁", "佛系", "无敌" };
    static readonly string[] fans_name_tails = { "的猫", "少年", "大叔", "土豆", "星星", "小鱼", "老王", "路人" };
    static readonly string[] fans_name_heads_en = { "Happy", "Lonely", "Midnight", "Lucky", "Silent", "Crazy", "Chill", "Mighty" };
    static readonly string[] fans_name_tails_en = { "Cat", "Boy", "Uncle", "Potato", "Star", "Fish", "Wang", "Walker" };
    static readonly string[] surnames = { "王", "李", "张", "刘", "陈", "杨", "赵", "黄", "周", "吴" };
    static readonly string[] given_names = { "伟", "强", "磊", "军", "洋", "勇", "杰", "涛", "明", "超" };
    static readonly string[] first_names_en = { "Alex", "Sam", "Chris", "Jamie", "Max", "Leo", "Ben", "Tom", "Jack", "Ryan" };
    static readonly string[] platform_name_heads = { "星光", "云朵", "橘子", "闪电", "萌兔", "海豚", "彩虹", "流星", "椰子", "蜜桃", "飞鱼", "火箭" };
    static readonly string[] platform_name_heads_en = { "Star", "Cloud", "Orange", "Flash", "Bunny", "Dolphin", "Rainbow", "Meteor", "Coconut", "Peach", "Flyfish", "Rocket" };
    static readonly string[] platform_name_tails = { "直播", "TV", "Live" };

    static string pick(string[] list)
    {
        // Integer Random.Range excludes the upper bound, so every index from 0 to Length - 1 is
        // possible.
        return list[Random.Range(0, list.Length)];
    }

    public static string random_fans_name()
    {
        if (current_language == Languages.english)
        {
            // The number is an int from 1 to 999, appended without a separator.
            return pick(fans_name_heads_en) + pick(fans_name_tails_en) + Random.Range(1, 1000);
        }
        return pick(fans_name_heads) + pick(fans_name_tails) + Random.Range(1, 1000);
    }

    public static string random_live_room_mgr_name()
    {
        if (current_language == Languages.english)
        {
            return pick(first_names_en);
        }
        return "小" + pick(surnames) + pick(given_names);
    }

    // 36 names; a platform name is also its text key and icon name.
    public static string random_platform_name()
    {
        if (current_language == Languages.english)
        {
            return pick(platform_name_heads_en) + " " + pick(platform_name_tails);
        }
        return pick(platform_name_heads) + pick(platform_name_tails);
    }

    // count ratios that add up to 1.
    public static float[] get_random_persona_traffic_ratio_list_by_persona_count(int count)
    {
        float[] ratios = new float[count];
        float sum = 0;
        for (int i = 0; i < count; i++)
        {
            // Each raw weight lies in [1, 3) before normalising, so no share is far below the
            // others. For count 2 with draws 1.5 and 2.5 the ratios are 0.375 and 0.625; a count
            // of 0 gives an empty array.
            ratios[i] = Random.Range(1f, 3f);
            sum += ratios[i];
        }
        for (int i = 0; i < count; i++)
        {
            ratios[i] /= sum;
        }
        return ratios;
    }

    // One of the special letters still left; the caller removes it from the list.
    public static FansLetter get_random_special_fans_letter()
    {
        List<FansLetter> list = self.fans_special_letter_prefab_list;
        // Picks uniformly from the whole list; the list must not be empty here.
        return list[Random.Range(0, list.Count)];
    }

    // A line break after every line_length characters of a line.
    public static string make_fans_letter_word_by_insert_line_break(string words, int line_length)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        int count = 0;
        foreach (char c in words)
        {
            // An existing newline restarts the count, so the limit applies within each line.
            if (c == '\n')
            {
                count = 0;
            }
            else
            {
                // The break goes in only before a further character, so text whose length is an
                // exact multiple gets no trailing break. With line_length 3, "abcdefg" becomes
                // "abc\ndef\ng".
                if (count == line_length)
                {
                    sb.Append('\n');
                    count = 0;
                }
                count++;
            }
            sb.Append(c);
        }
        return sb.ToString();
    }

    // Days from the company's first day to today's game date.
    public static string get_game_days()
    {
        // TimeSpan.Days keeps whole days only, so any part of a day is dropped.
        return (self.date - date_at_first).Days.ToString();
    }

    public static Sprite GetRandomEventPictureByName(string name)
    {
        // Resources.Load returns null when no sprite has that name.
        return Resources.Load<Sprite>("UI/插图_" + name);
    }

    // From the sheet UI/icon_gifts, which PlayerInfo loads before it makes the gifts.
    public static Sprite GetGiftSpriteByName(string name)
    {
        // Null until the sheet has been loaded; the first sprite whose name matches is returned,
        // else null.
        if (gift_icon_sprites != null)
        {
            foreach (Sprite s in gift_icon_sprites)
            {
                if (s != null && s.name == name) return s;
            }
        }
        return null;
    }
}
