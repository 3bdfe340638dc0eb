/*
 * Holds the end-of-game statistics in static fields. The player-props counters are read from and
 * written to an ini file under the company's name by read_file and save_file. loser_times and
 * first_game live in a separate globals ini handled by read_globals_file and save_globals_file.
 * update_items first derives the calc-props values from the counters and from live Globals data.
 * It then rebuilds items as a list of localization keys with formatted arguments, which
 * GameEndingWindow renders, and unlocks Steam achievements along the way when launched through
 * Steam.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class GameEndingData
{
    /// <summary>
    /// One display line: a localization key plus the arguments placed into it; get_text resolves
    /// the pair through MultiLanguageTable.
    /// </summary>
    public class GameEndingDataItem
    {
        public string mult_language_key;
        public string[] data;
        public string get_text()
        {
            return MultiLanguageTable.GetText(mult_language_key, data);
        }
    }

    /// <summary>
    /// Set by read_globals_file and reused by save_globals_file, which creates it if no read has
    /// happened yet.
    /// </summary>
    private static IniFile ini_globals_file;
    /// <summary>
    /// The same pattern as ini_globals_file, but the path starts with Globals.self.company_name, so
    /// each company has its own file.
    /// </summary>
    private static IniFile ini_file;

    /// <summary>
    /// Stored in the globals ini, whose path does not include the company name, unlike the counters
    /// below.
    /// </summary>
    public static int loser_times;

    public static bool first_game;
    /// <summary>
    /// Used as a divisor in calculate_value, where Mathf.Max raises it to at least 1.
    /// </summary>
    public static int game_monthes;
    //player props
    public static float total_girl_income;
    public static float total_company_income;
    public static int girl_rest_days_count;
    public static int girl_faint_times;
    public static int good_girl_times;
    public static int girl_ask_salary_times;
    /// <summary>
    /// Persisted under the key raise_girl_salary_times_when_girl_ask_salary. read_file and
    /// save_file use that same key, so a value saved by one is read back by the other.
    /// </summary>
    public static int refuse_raise_girl_salary_times_when_girl_ask_salary;
    public static int girl_jump_over_times;
    public static float total_girl_fitness_weight_decrease;
    public static float total_girl_fitness_waist_decrease;
    public static int total_girl_fitness_times;
    public static int shoot_bad_msg_times;

    public static int total_sexy_program_time;

    public static int promotion_count;
    public static int erotic_news_promotion_count;

    public static int fans_letters_count;
    public static int super_fans_count;
    public static int rich_fans_count;
    public static int special_fans_count;
    public static int return_money_to_special_and_rich_fans_times;

    public static int boss_jail_times_count;
    public static int boss_jail_days_count;

    public static int sign_new_platform_times;

    public static int receive_debt_times;


    //clac props
    public static string game_days;
    /// <summary>
    /// The calc-props fields below are overwritten by calculate_value each time update_items runs.
    /// </summary>
    public static float total_fans_count;
    public static float girl_rest_days_per_month;
    public static float average_girl_income;
    public static float highest_girl_income;
    public static int average_fitness_times;
    public static float average_fitness_weight_decrease;
    public static float average_fitness_waist_decrease;
    public static float average_fans_count;
    /// <summary>
    /// Derived from the boss's PUA ability level and the fan count; see calculate_value.
    /// </summary>
    public static int ambiguous_fans_count;
    public static int love_fans_count;

    /// <summary>
    /// Rebuilt from scratch by each update_items call; its order is the order in which the ending
    /// window shows the lines.
    /// </summary>
    public static List<GameEndingDataItem> items = new List<GameEndingDataItem>();

    public static void update_items()
    {
        // The list is cleared and the values recalculated before any item is built, so every item
        // uses fresh numbers.
        items.Clear();
        calculate_value();
        GameEndingDataItem data = new GameEndingDataItem();
        data.mult_language_key = "total_company_income_end";
        // "F0" rounds a float to a whole number for display, and "F1" below keeps one decimal.
        data.data = new string[] { total_company_income.ToString("F0") };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "girl_income_end";
        data.data = new string[] { highest_girl_income.ToString("F0") };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "girl_ask_salary_times_end";
        data.data = new string[] { girl_ask_salary_times.ToString(), refuse_raise_girl_salary_times_when_girl_ask_salary.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "girl_rest_days_per_month_end";
        data.data = new string[] { girl_rest_days_per_month.ToString("F1") };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "girl_faint_times_end";
        data.data = new string[] { girl_faint_times.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "good_girl_times_end";
        data.data = new string[] { good_girl_times.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "girl_jump_over_times_end";
        data.data = new string[] { girl_jump_over_times.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "total_sexy_program_time_end";
        data.data = new string[] { total_sexy_program_time.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "total_fans_count_end";
        data.data = new string[] { total_fans_count.ToString("F0"), game_days };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "promotion_count_end";
        data.data = new string[] { promotion_count.ToString("F0"), erotic_news_promotion_count.ToString("F0") };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "shoot_bad_msg_times_end";
        data.data = new string[] { shoot_bad_msg_times.ToString() };
        items.Add(data);

        // This line appears only when there were jail times, so items.Count varies with it;
        // GameEndingWindow's scroll timing reads items.Count.
        if(boss_jail_times_count>0)
        {
            data = new GameEndingDataItem();
            data.mult_language_key = "boss_jail_days_count";
            data.data = new string[] { boss_jail_times_count.ToString(), boss_jail_days_count.ToString() };
            items.Add(data);
        }


        data = new GameEndingDataItem();
        data.mult_language_key = "average_fitness_times_end";
        data.data = new string[] { average_fitness_times.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "average_fitness_weight_and_waist_end";
        data.data = new string[] { average_fitness_weight_decrease.ToString("F1"), average_fitness_waist_decrease.ToString("F1") };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "still_not_compare_to_beauty_camera";
        data.data = new string[] { "" };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "average_fans_count_end";
        data.data = new string[] { average_fans_count.ToString("F1") };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "ambiguous_fans_count_end";
        data.data = new string[] { ambiguous_fans_count.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "love_fans_count_end";
        data.data = new string[] { love_fans_count.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "fans_letters_count_end";
        data.data = new string[] { fans_letters_count.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "super_fans_count_end";
        data.data = new string[] { super_fans_count.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "rich_fans_count_end";
        data.data = new string[] { rich_fans_count.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "special_fans_count_end";
        data.data = new string[] { special_fans_count.ToString() };
        items.Add(data);

        data = new GameEndingDataItem();
        data.mult_language_key = "return_money_to_special_fans_times_end";
        data.data = new string[] { return_money_to_special_and_rich_fans_times.ToString() };
        items.Add(data);
        // The achievements tied to has_seen_game_ending can only unlock before the ending has
        // first been shown; the no_vaccations and honest_business checks further down have no such
        // condition.
        if(fans_letters_count == 0 && !Globals.self.has_seen_game_ending && Globals.steam_launch)
        {
            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.no_special_fans_letter); 
        }
        // This is an equality test, so with zero returns and zero super fans it also holds, and
        // the line and the achievement are added in that case too.
        if(return_money_to_special_and_rich_fans_times == super_fans_count)
        {
            data = new GameEndingDataItem();
            data.mult_language_key = "all_special_fans_money_returned";
            data.data = new string[] {""};
            items.Add(data);

            if (!Globals.self.has_seen_game_ending && Globals.steam_launch)
            {
                Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.sympathy);
            }
        }
        data = new GameEndingDataItem();
        data.mult_language_key = "this_is_all_u_did";
        data.data = new string[] { Globals.get_game_days().ToString()};
        items.Add(data);


        if(girl_rest_days_count == 0 && Globals.steam_launch)
        {
            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.no_vaccations);
        }


        // Requires all three counters to be zero at once.
        if(refuse_raise_girl_salary_times_when_girl_ask_salary == 0 && total_sexy_program_time == 0 && erotic_news_promotion_count == 0 && Globals.steam_launch)
        {
            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.honest_business);
        }
    }

    /// <summary>
    /// Each get passes a default of the value's type, so loser_times is read as an int and
    /// first_game as a bool.
    /// </summary>
    public static void read_globals_file()
    {
        ini_globals_file = new IniFile("/ini_globals_data");
        loser_times = ini_globals_file.get("loser_times", 0);
        first_game = ini_globals_file.get("first_game", false);
    }

    /// <summary>
    /// The file is cleared before the two keys are set, so the saved file holds only these keys.
    /// </summary>
    public static void save_globals_file()
    {
        if(ini_globals_file == null)
        {
            ini_globals_file = new IniFile("/ini_globals_data");
        }
        ini_globals_file.clear();
        ini_globals_file.set("loser_times", loser_times);//统计游戏失败次数
        ini_globals_file.set("first_game", first_game);
        ini_globals_file.save("/ini_globals_data", false);
    }

    /// <summary>
    /// The path comes from Globals.self.company_name, so the company name must be set before this
    /// call. Floating values are read with a 0d default and narrowed to float.
    /// </summary>
    public static void read_file()
    {
        ini_file = new IniFile(Globals.self.company_name + "/ini_game_ending");
        girl_rest_days_count = ini_file.get("girl_rest_days_count", 0);
        game_monthes = ini_file.get("game_monthes", 0);
        girl_faint_times = ini_file.get("girl_faint_times", 0);
        good_girl_times = ini_file.get("good_girl_times", 0);
        girl_ask_salary_times = ini_file.get("girl_ask_salary_times", 0);
        refuse_raise_girl_salary_times_when_girl_ask_salary = ini_file.get("raise_girl_salary_times_when_girl_ask_salary", 0);
        total_girl_income = (float)ini_file.get("girl_total_income", 0d);
        total_company_income = (float)ini_file.get("company_total_income", 0d);
        shoot_bad_msg_times = ini_file.get("shoot_bad_msg_times", 0);
        girl_jump_over_times = ini_file.get("girl_jump_over_times", 0); 
        total_sexy_program_time = ini_file.get("sexy_program_total_time", 0);
        total_girl_fitness_times = ini_file.get("total_girl_fitness_times", 0);
        total_girl_fitness_weight_decrease = (float)ini_file.get("total_girl_fitness_weight_decrease", 0d);
        total_girl_fitness_waist_decrease = (float)ini_file.get("total_girl_fitness_waist_decrease", 0d);
        fans_letters_count = ini_file.get("fans_letters_count", 0);
        super_fans_count = ini_file.get("super_fans_count", 0);
        rich_fans_count = ini_file.get("rich_fans_count", 0);
        special_fans_count = ini_file.get("special_fans_count", 0);
        return_money_to_special_and_rich_fans_times = ini_file.get("return_money_to_special_fans_times", 0);

        boss_jail_days_count = ini_file.get("boss_jail_days_count", 0);
        boss_jail_times_count = ini_file.get("boss_jail_times_count", 0);
        sign_new_platform_times = ini_file.get("sign_new_platform_times", 0);
        receive_debt_times = ini_file.get("receive_debt_times", 0);
    }

    public static void save_file()
    {
        if (ini_file == null)
        {
            ini_file = new IniFile(Globals.self.company_name + "/ini_game_ending");
        }
        // Cleared first so that the saved file holds exactly the keys written below.
        ini_file.clear();
        ini_file.set("girl_rest_days_count", girl_rest_days_count);
        ini_file.set("game_monthes", game_monthes);
        ini_file.set("girl_faint_times", girl_faint_times);
        ini_file.set("good_girl_times", good_girl_times);
        ini_file.set("girl_ask_salary_times", girl_ask_salary_times);
        ini_file.set("raise_girl_salary_times_when_girl_ask_salary", refuse_raise_girl_salary_times_when_girl_ask_salary);
        ini_file.set("girl_total_income", total_girl_income);
        ini_file.set("company_total_income", total_company_income);
        ini_file.set("shoot_bad_msg_times", shoot_bad_msg_times);
        ini_file.set("girl_jump_over_times", girl_jump_over_times);
        ini_file.set("sexy_program_total_time", total_sexy_program_time);
        ini_file.set("total_girl_fitness_times", total_girl_fitness_times);
        ini_file.set("total_girl_fitness_weight_decrease", total_girl_fitness_weight_decrease);
        ini_file.set("total_girl_fitness_waist_decrease", total_girl_fitness_waist_decrease);
        ini_file.set("fans_letters_count", fans_letters_count);
        ini_file.set("super_fans_count", super_fans_count);
        ini_file.set("rich_fans_count", rich_fans_count);
        ini_file.set("special_fans_count", special_fans_count);
        ini_file.set("return_money_to_special_fans_times", return_money_to_special_and_rich_fans_times);
        ini_file.set("boss_jail_days_count", boss_jail_days_count);
        ini_file.set("boss_jail_times_count", boss_jail_times_count);
        ini_file.set("sign_new_platform_times", sign_new_platform_times); 
        ini_file.set("receive_debt_times", receive_debt_times);
        ini_file.save(Globals.self.company_name + "/ini_game_ending", false);
    }

    /// <summary>
    /// Most averages divide by GetHiredCount; only game_monthes is clamped. Example: 12 rest days,
    /// 3 months and 2 hires give 12 / (3 * 2) = 2.0 rest days per month.
    /// </summary>
    public static void calculate_value()
    {
        game_days = Globals.get_game_days();
        total_fans_count = Globals.self.GetFansCount();
        girl_rest_days_per_month = ((float)girl_rest_days_count / (float)((Mathf.Max(1, game_monthes) * Globals.self.GetHiredCount())));
        average_girl_income = total_girl_income / Globals.self.GetHiredCount();
        highest_girl_income = Globals.self.GetHighestSalary();
        // The float quotient is truncated: 7 fitness sessions over 2 hires is 3.5, stored as 3.
        average_fitness_times = (int)((float)total_girl_fitness_times / (float)Globals.self.GetHiredCount());
        average_fitness_weight_decrease = total_girl_fitness_weight_decrease / Globals.self.GetHiredCount();
        average_fitness_waist_decrease = total_girl_fitness_waist_decrease / Globals.self.GetHiredCount();
        average_fans_count = total_fans_count / Globals.self.GetHiredCount();
        // Example: ability_level 3 and 100000 fans give (3 + 1) * 100000 * 0.000125 = 50, cast to
        // int.
        ambiguous_fans_count = (int)((Globals.self.boss_data.PUA.ability_level +1) * total_fans_count * 0.000125f);
        love_fans_count = 0;
    }
}
