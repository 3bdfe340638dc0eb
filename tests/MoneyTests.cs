/*
 * Checks the money rules: the month-end bill and its breakdown, an investment or a loan when cash
 * runs short, refused over-spending, repaying and collecting debt, bankruptcy, fines and jail. Top
 * finds the newest window of a type in the level controller's wnd_list, and Body reads a component
 * inside the newest SmallCommonWnd, so each step relies on the expected dialog being on top.
 * MonthEnd moves the date to 23:00 on the month's last day and confirms the assistant's notice to
 * open the bill. Borrow forces a spend that fails and accepts the offer that follows.
 */
using System;
using System.Linq;
using Assets.Scripts.Main.Development;
using UnityEngine;
using Xunit;
using static CeremonyTests;
using Object = UnityEngine.Object;

public class MoneyTests
{
    static T Top<T>() where T : Window
    {
        // Last is the most recently opened window of that type. It throws when none is open.
        return Globals.LevelController.wnd_list.OfType<T>().Last();
    }

    static T Body<T>() where T : Component
    {
        return Top<SmallCommonWnd>().GetComponentInChildren<T>();
    }

    // The clock passes the month's end: the assistant's notice, then the bill that cannot be closed.
    static Finance MonthEnd(OfficeScene office)
    {
        DateTime d = Globals.self.date;
        // The date is set to 23:00 on the last day, such as 31 January or 28 February 2018.
        // Running two seconds then crosses midnight into the next month.
        Globals.self.date = new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month), 23, 0, 0);
        EngineHost.RunSeconds(2f);
        // The assistant's notice must be the newest small window, or Body finds the wrong
        // component.
        Body<GoCheckUI>().confirm_btn.onClick.Invoke();
        Assert.True(office.finance_note.IsOpen());
        return office.finance_note;
    }

    // A spend the cash can't cover; the boss asks what to do and takes the offer.
    static void Borrow(OfficeScene office, float spend)
    {
        // ChangeCash refuses a spend larger than the cash, returns false, leaves the cash as it
        // was and raises the offer.
        Assert.False(office.ChangeCash(-spend));
        TakeOffer();
    }

    static void TakeOffer()
    {
        ReceiveDebtUI offer = Body<ReceiveDebtUI>();
        // The offer's confirm button is pressed twice to get through it.
        offer.confirm_btn.onClick.Invoke();
        offer.confirm_btn.onClick.Invoke();
        // Only a loan leaves debt_cash above zero, and only then does a further big window need
        // confirming. An investment leaves the debt at zero.
        if (Globals.self.debt_cash > 0)
        {
            Top<BigCommonWnd>().Confirm();
        }
    }

    [Fact]
    public void Paying_the_monthly_bill_charges_rent_salaries_utilities_and_cleaning()
    {
        OfficeScene office = Boot.PastTutorial("BillCo");
        GirlData girl = Boot.Hire(office);
        Finance bill = MonthEnd(office);
        // The bill cannot be closed without paying, so its close button is hidden.
        Assert.False(bill.close_btn.gameObject.activeSelf);
        Assert.Equal("￥500", bill.cleaning_number.text);
        int fee = int.Parse(bill.out_cash.text);
        // Rent of 1000, cleaning of 500, her salary and four fees make up the total. For example,
        // a salary of 3000 and fees of 200, 100, 50 and 80 give 4930.
        Assert.Equal(1000 + 500 + girl.salary + Globals.self.GetWaterGasPowerFee() + Globals.self.GetNetFee()
            + Globals.self.GetOfficeStuffFee() + Globals.self.GetSnacksFee(), fee);
        float cash = Globals.self.cash_amount;

        bill.PayThisMonth();
        Assert.Equal(cash - fee, (float)Globals.self.cash_amount);
        Assert.False(bill.IsOpen());
        // Paying records each girl's salary as last month's salary.
        Assert.Equal(girl.salary, girl.last_month_salary);

        // A bill the cash can't cover is paid again after the offer: the month is closed once.
        Assert.True(office.ChangeCash(3000));
        // Adding 3000 and then spending all but 100 leaves too little for the next bill.
        Assert.True(office.ChangeCash(-(Globals.self.cash_amount - 100)));
        float girls_income = GameEndingData.total_girl_income;
        bill = MonthEnd(office);
        // The first PayThisMonth fails and brings the offer. After the offer is taken, the second
        // PayThisMonth pays, and the income and salaries are counted only once.
        bill.PayThisMonth();
        TakeOffer();
        bill.PayThisMonth();
        Assert.False(bill.IsOpen());
        // cash_increase_previous_month holds only the 3000 added, since borrowed money is not
        // counted as income.
        Assert.Equal(3000f, (float)Globals.self.cash_increase_previous_month);
        Assert.Equal(girls_income + Globals.self.girl_datas.Sum(g => g.salary), GameEndingData.total_girl_income);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void The_finances_show_each_cost_and_break_the_salaries_down_by_girl()
    {
        OfficeScene office = Boot.PastTutorial("BooksCo");
        GirlData girl = Boot.Hire(office);
        Finance finance = office.finance_note;
        finance.Open();
        // Opened by hand, not at the month end, the note can be closed.
        Assert.True(finance.close_btn.gameObject.activeSelf);

        // CostDetail reads which cost to show from the passed object's name, so a bare GameObject
        // named salary selects the salary rows.
        finance.CostDetail(new GameObject("salary"));
        Assert.True(finance.detail_panel.activeSelf);
        // Row 0 is the salary-sum heading and row 1 the only hired girl. Row 2 stays hidden
        // because there are no more girls.
        Assert.Equal("live_room_mgrs_salary_sum", finance.girl_salary_name_records[0].text);
        Assert.Equal(girl.stage_name, finance.girl_salary_name_records[1].text);
        Assert.Equal("￥" + girl.salary, finance.girl_salary_number_records[1].text);
        Assert.False(finance.girl_salary_name_records[2].gameObject.activeSelf);
        finance.CostDetail(new GameObject("cleaning"));
        Assert.Equal("￥500", finance.detail_cost_number.text);
        finance.CloseDetail();
        Assert.True(finance.brief_panel.activeSelf);
        Assert.False(finance.detail_panel.activeSelf);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Running_short_of_cash_brings_an_investment_in_easy_mode_and_a_loan_otherwise()
    {
        OfficeScene office = Boot.PastTutorial("EasyCo");
        float cash = Globals.self.cash_amount;
        // In easy mode, the default of PastTutorial, the shortfall brings an investment of 50000.
        // It creates no debt and leaves 4 investments remaining.
        Borrow(office, 100000);
        Assert.Equal(cash + 50000, (float)Globals.self.cash_amount);
        Assert.Equal(4, Globals.self.investment_rest_times);
        Assert.Equal(0f, Globals.self.debt_cash);

        // Outside easy mode the same shortfall brings a loan of 50000. The loan adds the
        // clear_debt target and records a receive_debt analytics event.
        office = Boot.PastTutorial("LoanCo", false);
        cash = Globals.self.cash_amount;
        Borrow(office, 100000);
        Assert.Equal(cash + 50000, (float)Globals.self.cash_amount);
        Assert.Equal(50000f, Globals.self.debt_cash);
        Assert.Contains("clear_debt", Globals.self.targets);
        // A loan is not income.
        Assert.Equal(0f, (float)Globals.self.cash_increase_during_month);
        Assert.Contains(Countly.Events, e => e.Key == "receive_debt");
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Spending_past_the_cash_while_in_debt_is_refused_with_a_warning()
    {
        OfficeScene office = Boot.PastTutorial("OverCo", false);
        Borrow(office, 100000);
        float cash = Globals.self.cash_amount;

        // While a debt is outstanding no new offer comes. A spend past the cash instead brings a
        // warning that has no close button and spends nothing.
        Assert.False(office.ChangeCash(-1000000));
        OverCostUI warning = Body<OverCostUI>();
        Assert.False(warning.small_common_wnd.close_btn.gameObject.activeSelf);
        warning.confirm();
        Assert.Equal(cash, (float)Globals.self.cash_amount);
        // Confirming the warning closes it, leaving no small window open.
        Assert.Empty(Globals.LevelController.wnd_list.OfType<SmallCommonWnd>());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Repaying_the_debt_clears_it_by_choice_or_at_the_fourth_bill()
    {
        OfficeScene office = Boot.PastTutorial("RepayCo", false);
        Borrow(office, 100000);
        float cash = Globals.self.cash_amount;
        // The repay window is found by name under the main canvas.
        PayDebt pay = office.mainCanvas.transform.Find("PayDebt").GetComponent<PayDebt>();
        pay.Open();
        Assert.True(pay.pay_debt_btn.interactable);
        // Repaying takes the whole 50000 at once, removes the clear_debt target and closes the
        // window. A big window then follows and must be confirmed.
        pay.PayConfirm();
        Assert.Equal(cash - 50000, (float)Globals.self.cash_amount);
        Assert.Equal(0f, Globals.self.debt_cash);
        Assert.DoesNotContain("clear_debt", Globals.self.targets);
        Assert.False(pay.IsOpen());
        Top<BigCommonWnd>().Confirm();

        // Borrowed again, the debt is collected once three months have passed.
        Borrow(office, 100000);
        // debt_month counts the bills paid while in debt. After debt_month_have_to_pay + 1 bills,
        // the collect window is on top and takes the debt.
        for (int month = 1; month <= Globals.debt_month_have_to_pay + 1; month++)
        {
            MonthEnd(office).PayThisMonth();
            Assert.Equal(month, Globals.self.debt_month);
        }
        Body<CollectDebtUI>().pay_debt();
        Assert.Equal(0f, Globals.self.debt_cash);
        Assert.Equal(0, Globals.self.debt_month);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_debt_that_cannot_be_collected_ends_the_company()
    {
        OfficeScene office = Boot.PastTutorial("BrokeCo", false);
        // A fresh achievements object is installed so that the first_broke unlock can be read from
        // it.
        Globals.achievements = new SteamStatsAndAchievements();
        Borrow(office, 100000);
        for (int month = 1; month <= Globals.debt_month_have_to_pay; month++)
        {
            MonthEnd(office).PayThisMonth();
        }
        // Spending 80000 leaves too little for the debt to be collected at the next bill.
        Assert.True(office.ChangeCash(-80000));
        MonthEnd(office).PayThisMonth();

        TipDialogUI notice = Body<TipDialogUI>();
        Assert.False(notice.small_common_wnd.allow_esc_close);
        // The game-over flag is written to the company ini, so the archive stays closed to play.
        Assert.True(new IniFile("BrokeCo/ini").get("is_game_over", false));
        Assert.Equal(1, GameEndingData.loser_times);
        Assert.True(Globals.achievements.m_Achievements[(int)SteamStatsAndAchievements.Achievement.first_broke].m_bAchieved);
        notice.confirm_btn.onClick.Invoke();
        // Confirming the notice returns to the title after a few seconds.
        EngineHost.RunSeconds(3f);

        Assert.Equal("Title", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Globals.title_scene_controller.load_game_menu_btn();
        MenuArchives archives = Object.FindObjectOfType<MenuArchives>();
        archives.archive_items[0].btn.onClick.Invoke();
        // Choosing the ended company's archive shows the game-over dialog instead of loading it.
        Assert.True(archives.company_game_over_dialog.activeSelf);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_punishment_costs_the_base_fine_and_two_salaries_and_resets_her_exposure()
    {
        OfficeScene office = Boot.PastTutorial("FineCo");
        GirlData girl = Boot.Hire(office);
        float cash = Globals.self.cash_amount;
        office.Punish(girl);
        Punish punish = office.punish;
        // The punishment window cannot be closed with Esc.
        Assert.False(punish.allow_esc_close);

        punish.accept_btn.onClick.Invoke();
        // The cost is the base fine plus two of her salaries. For example, a fine of 10000 and a
        // salary of 3000 cost 16000.
        Assert.Equal(cash - Globals.punish_fee - 2 * girl.salary, (float)Globals.self.cash_amount);
        Assert.Equal(0f, girl.exposure);
        Assert.True(punish.after_punish_root.activeSelf);
        punish.after_punish_btn.onClick.Invoke();
        Assert.False(punish.IsOpen());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_jail_sentence_fines_the_boss_skips_days_and_welcomes_him_back_to_a_new_month()
    {
        OfficeScene office = Boot.PastTutorial("JailCo");
        GirlData girl = Boot.Hire(office);
        // The chained assignment gives both the young_staff fans and the total fan count 20000.
        girl.fans_data.fans_list[PersonaType.young_staff] = girl.fans_data.fans_count = 20000;
        // New Year's Eve: a first sentence of one day ends in January, with the girls' pay due.
        Globals.self.date = new DateTime(2018, 12, 31, 10, 0, 0);
        EngineHost.Frame();
        float cash = Globals.self.cash_amount;
        // The jail is started through the office's test entry point.
        office.test_boss_jail();
        BossJailUI jail = Body<BossJailUI>();

        jail.jail_UI_confirm_btn.onClick.Invoke();
        EngineHost.RunSeconds(7f);
        // The range allows for the fine and the girls' pay together, whose exact sum is not fixed
        // here.
        Assert.InRange(cash - Globals.self.cash_amount, 17900f, 22000f);
        Assert.Equal(new DateTime(2019, 1, 1), Globals.self.date.Date);
        // The text shows the raw key because the language table has no entry for it here. The key
        // itself shows that pay is due.
        Assert.Equal("girls_wait_for_money", jail.assist_welcome_words.text);
        jail.assist_welcome_confirm();
        Assert.Equal(1, Globals.self.boss_data.jail_times);
        Assert.Null(EngineHost.LastException);
    }
}
