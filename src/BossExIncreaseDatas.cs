/*
 * Holds the experience amount awarded for each player action, plus a formula that scales
 * gift-collection experience to recent income.
 */
using UnityEngine;

public static class BossExIncreaseDatas
{
    public static int collect_gifts;

    public static int get_collect_gifts_EX (float gifts_total_values)
    {
        // The limit is a tenth of last month's cash increase, clamped to 10000..100000. With
        // 500000 the limit is 50000, and gifts worth 25000 give round(25000 * 100 / 50000) = 50.
        int income_limit = Mathf.Min (100000, (int)Mathf.Max (Globals.self.cash_increase_previous_month / 10f, 10000));
        return ((int)Mathf.Round (gifts_total_values * 100 / income_limit));
    }
    public static int refresh_girls = 2;
    public static int refresh_platforms = 2;
    public static int hire_girl = 10;
    public static int sign_platform = 6;
    public static int train = 3;
    public static int buy_facility = 3;
    public static int eat_snack = 1;
    public static int do_fitness = 2;
    public static int girl_report = 5;
    public static int girl_rest = 1;
    public static int make_entertainment_news = 3;
    public static int make_wealth_news = 2;
    public static int make_erotic_news = 4;
    public static int hire_room_mgr = 3;
    public static int ceremony_winner = 100;
    public static int ceremony_nomination = 30;
    public static int ceremony_loser = 10;
    public static int office_level_up = 100;
    public static int platform_level_up = 50;
    public static int gift_develop = 10;
}
