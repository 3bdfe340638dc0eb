/*
 * Each test builds a company past the tutorial through OpenTrain, then drives one row of the Train
 * window: it clicks the row, confirms the dialog, runs engine time until the wait ends, and checks
 * cash, levels, texts and saved values. Dialogs stack on Globals.LevelController.wnd_list, and Top
 * reads the newest one, so a test confirms the result window still open before it clicks another
 * row. Cash, dates and counters live in shared globals, so each test reads them first and asserts
 * the change.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TrainTests
{
    // A new company past the tutorial, the first résumé hired and chosen, her Train window open.
    static Girl OpenTrain(out Train train)
    {
        // The company name also names the ini folder that the facility test reads back.
        OfficeScene office = Boot.PastTutorial("TrainCo");
        Girl girl = Boot.Hire(office).girl_ref;
        EngineHost.RunSeconds(30f);
        girl.Choosen();
        train = office.train;
        train.Open();
        EngineHost.RunSeconds(0.5f);
        // LastException holds any engine error, so a failure during setup is reported here and not
        // as a confusing assertion later.
        Assert.Null(EngineHost.LastException);
        return girl;
    }

    static T Top<T>() where T : Window
    {
        // The newest window is the last entry in wnd_list; if a different window type is on top,
        // the cast throws and the test fails at that call.
        return (T)Globals.LevelController.wnd_list.Last();
    }

    // Clicks the row showing that option, then the confirm of the dialog it opens; returns the dialog.
    static WaitForTrainingUI TrainRow(List<GirlLiveOptionDataTrain> rows, GirlLiveOptionData data)
    {
        // Hidden rows can carry the same data, so the match needs both the data and an active row;
        // First throws if none matches.
        rows.First(r => r.data_ref == data && r.gameObject.activeSelf).btn_dev.onClick.Invoke();
        BigCommonWnd wnd = Top<BigCommonWnd>();
        wnd.confirm_btn.onClick.Invoke();
        return wnd.GetComponentInChildren<WaitForTrainingUI>();
    }

    // Learns the program from its row: the gain line its ability window shows, read before that window's confirm lets the training run on.
    static string Learn(Train train, LiveProgramData program)
    {
        // The wait dialog TrainRow returns is not needed here; the gain is read from the ability
        // window that is on top once the row is confirmed.
        TrainRow(train.programs_options, program);
        AbilityUpUI up = Top<BigCommonWnd>().GetComponentInChildren<AbilityUpUI>();
        string gain = up.ability_add_text.text;
        up.big_common_wnd.Confirm();
        // Four engine seconds are what every training test allows for a wait to finish.
        EngineHost.RunSeconds(4f);
        return gain;
    }

    [Fact]
    public void Buying_a_facility_pays_waits_and_the_courier_brings_it_to_her_room()
    {
        Girl girl = OpenTrain(out Train train);
        FacilityData led = girl.room.room_data_ref.facilities.get_option_data_by_style(FacilityData.Facility.LED);
        float cash = Globals.self.cash_amount;

        WaitForTrainingUI ui = TrainRow(train.facilities_options, led);
        // Payment is taken at confirm: the LED costs 1000, so cash 5000 becomes 4000, while the
        // level stays 0 until the wait ends.
        Assert.Equal(cash - 1000f, (float)Globals.self.cash_amount);
        Assert.Equal(0, led.level);

        EngineHost.RunSeconds(4f);
        Assert.Equal(1, led.level);
        Assert.Equal("facility_arrived", ui.girl_words.text);
        // Once the facility is owned, its row's label switches from buying to upgrading.
        Assert.Equal("upgrade_cost", train.facilities_options.First(r => r.data_ref == led).btn_text.text);
        // The new level is saved to an ini named from the company and the room's sibling index;
        // the default of 0 would show up here if nothing had been written.
        Assert.Equal(1, new IniFile("TrainCo/Room_Data_" + girl.room.transform.GetSiblingIndex()).get("LED_level", 0));
        // The courier walks in once the result is confirmed and time runs again.
        Top<BigCommonWnd>().confirm_btn.onClick.Invoke();
        train.Close();
        EngineHost.RunSeconds(5f);
        // The LED model keyed by facility and level 1 appears only after the window is closed and
        // five more seconds run.
        Assert.True(girl.room.facility_objs["LED_1"].activeSelf);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Learning_a_program_raises_its_level_and_her_base_abilities()
    {
        Girl girl = OpenTrain(out Train train);
        var programs = girl.girl_data.live_programs;
        var ability = girl.girl_data.attractive_ability_data.ability_base_data;
        LiveProgramData exam = programs.get_option_data_by_style(LiveProgramData.LiveProgram.exam);
        // The +1 gain below holds only because exam is a program she accepts.
        Assert.Equal(GirlLiveOptionData.Trend.accept, exam.trend);
        int art = ability.art, game = ability.game, talk = ability.talk;

        Assert.Contains("+1", Learn(train, exam));
        Assert.Equal(1, exam.level);
        // Exam raises all three base abilities by exactly one each, for example art 4, game 2,
        // talk 3 becoming 5, 3, 4.
        Assert.Equal(new[] { art + 1, game + 1, talk + 1 }, new[] { ability.art, ability.game, ability.talk });
        // At level 1, the row's label shows the price of the next level.
        Assert.Equal("exercise_cost 3000", train.programs_options.First(r => r.data_ref == exam).btn_text.text);

        // A program she refuses is paid for and levelled, but adds nothing.
        LiveProgramData refused = programs.options.First(p => p.trend == GirlLiveOptionData.Trend.refuse && p.level == 0);
        // The exam's result window is still on top; confirming it first lets the next row open its
        // own dialog.
        Top<BigCommonWnd>().Confirm();
        // For a refused program, the gain line is replaced by the refusal message.
        Assert.Equal("girl_refuse_program_so_no_add", Learn(train, refused));
        Assert.Equal(1, refused.level);
        Assert.Equal(new[] { art + 1, game + 1, talk + 1 }, new[] { ability.art, ability.game, ability.talk });

        // "outside" adds no ability: the window shows no gain line, and its confirm lets time run again.
        LiveProgramData outside = programs.get_option_data_by_style(LiveProgramData.LiveProgram.outside);
        Top<BigCommonWnd>().Confirm();
        Assert.Equal("", Learn(train, outside));
        Top<BigCommonWnd>().Confirm();
        train.Close();
        // The date is read only after the windows are closed, so a later date shows that game time
        // advances again.
        System.DateTime from = Globals.self.date;
        EngineHost.RunSeconds(1f);
        Assert.True(Globals.self.date > from);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Learning_a_voice_style_says_it_is_learned_at_level_one()
    {
        Girl girl = OpenTrain(out Train train);
        VoiceData sweet = girl.girl_data.voices.get_option_data_by_style(VoiceData.VoiceStyle.sweet);

        WaitForTrainingUI ui = TrainRow(train.voices_options, sweet);
        // During the wait, the dialog shows the learning text; afterwards it shows the style and
        // its new level.
        Assert.Equal("in_learning", ui.training_text.text);
        EngineHost.RunSeconds(4f);
        Assert.Equal(1, sweet.level);
        Assert.Equal("learn_over", ui.girl_words.text);
        Assert.Equal("learn_over_lv_up sweet 1", ui.training_text.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Buying_clothes_delivers_the_outfit()
    {
        Girl girl = OpenTrain(out Train train);
        ClothStyleData kimono = girl.girl_data.clothes.get_option_data_by_style(ClothStyleData.ClothStyleType.kimono);
        float cash = Globals.self.cash_amount;

        WaitForTrainingUI ui = TrainRow(train.clothes_options, kimono);
        // Clothes are paid for when the purchase is confirmed: the kimono costs 500.
        Assert.Equal(cash - 500f, (float)Globals.self.cash_amount);
        Assert.Equal("wait_for_new_cloth", ui.training_text.text);
        EngineHost.RunSeconds(4f);
        Assert.Equal(1, kimono.level);
        Assert.Equal("cloth_arrived", ui.girl_words.text);
        // An owned outfit's row reads as already bought rather than offering another purchase.
        Assert.Equal("already_buy", train.clothes_options.First(r => r.data_ref == kimono).btn_text.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Feeding_her_snacks_pays_with_a_discount_and_adds_weight_and_waist()
    {
        Girl girl = OpenTrain(out Train train);
        var look = girl.girl_data.attractive_ability_data.look_data;
        float cash = Globals.self.cash_amount, weight = look.weight, waist = look.waist;
        Snack snack = Globals.self.snack_list[0];

        // The first snack row is taken to match snack_list[0], whose price and gains are used
        // below.
        train.snacks_options[0].btn_dev.onClick.Invoke();
        BigCommonWnd wnd = Top<BigCommonWnd>();
        WaitForSnack ui = wnd.GetComponentInChildren<WaitForSnack>();
        // The amount starts at 1, so five increases give 6.
        for (int i = 0; i < 5; i++)
        {
            ui.AmountIncrease();
        }
        Assert.Equal("6", ui.snack_amount.text);
        wnd.confirm_btn.onClick.Invoke();
        // Above five snacks, 20% off.
        Assert.Equal(cash - 6 * snack.price * 0.8f, (float)Globals.self.cash_amount, 2);
        EngineHost.RunSeconds(3f);
        Assert.Equal("snack_over", ui.girl_words.text);
        // Gains grow as amount^1.2 times each snack's add: 6^1.2 ≈ 8.59, so a weight_add of 0.5
        // adds about 4.3.
        Assert.Equal(weight + Mathf.Pow(6, 1.2f) * snack.weight_add, (float)look.weight, 2);
        Assert.Equal(waist + Mathf.Pow(6, 1.2f) * snack.waist_add, (float)look.waist, 2);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Snack_amounts_stop_at_the_waist_limit_and_never_go_below_one()
    {
        Girl girl = OpenTrain(out Train train);
        train.snacks_options[0].btn_dev.onClick.Invoke();
        WaitForSnack ui = Top<BigCommonWnd>().GetComponentInChildren<WaitForSnack>();
        // Decreasing at 1 keeps the amount at 1.
        ui.AmountDecrease();
        Assert.Equal("1", ui.snack_amount.text);
        for (int i = 0; i < 20; i++)
        {
            ui.AmountIncrease();
        }
        // Waist 59 + n^1.2 stays within 75 up to ten snacks.
        Assert.Equal(59f, (float)girl.girl_data.attractive_ability_data.look_data.waist);
        // Ten snacks give 59 + 15.85 = 74.85, within 75, but eleven would give 59 + 17.77 = 76.77,
        // so twenty increases stop at 10; changing the amount alone leaves the waist unchanged.
        Assert.Equal("10", ui.snack_amount.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void A_fitness_session_pays_and_takes_off_waist_and_weight()
    {
        Girl girl = OpenTrain(out Train train);
        var look = girl.girl_data.attractive_ability_data.look_data;
        float cash = Globals.self.cash_amount, weight = look.weight, waist = look.waist;
        // The session counter is static and shared across tests, so only its increase is checked.
        int sessions = GameEndingData.total_girl_fitness_times;

        // The hardest session would take her waist under 55: refused, nothing paid.
        train.snacks_options[Globals.self.snack_list.Count + 2].btn_dev.onClick.Invoke();
        Assert.Equal("refuse_fitness", Top<BigCommonWnd>().thank_boss_UI.title.text);
        Top<BigCommonWnd>().Confirm();
        // A refused session leaves cash unchanged.
        Assert.Equal(cash, (float)Globals.self.cash_amount);

        train.snacks_options[Globals.self.snack_list.Count].btn_dev.onClick.Invoke();
        BigCommonWnd wnd = Top<BigCommonWnd>();
        WaitForFitness ui = wnd.GetComponentInChildren<WaitForFitness>();
        wnd.confirm_btn.onClick.Invoke();
        // The first session costs 1000 when confirmed.
        Assert.Equal(cash - 1000f, (float)Globals.self.cash_amount);
        EngineHost.RunSeconds(4f);
        Assert.Equal("fitness_over", ui.girl_words.text);
        // Losses are checked as ranges, waist by 1 to 2 and weight by 1 to 3, not as exact
        // amounts.
        Assert.InRange((float)look.waist, waist - 2f, waist - 1f);
        Assert.InRange((float)look.weight, weight - 3f, weight - 1f);
        Assert.Equal(sessions + 1, GameEndingData.total_girl_fitness_times);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Changing_the_background_board_pays_and_the_courier_brings_the_new_one()
    {
        Girl girl = OpenTrain(out Train train);
        var boards = girl.girl_data.room_data_ref.bg_board_datas;
        float cash = Globals.self.cash_amount;

        train.exchange_background_board();
        // Only a row that holds a board can be bought, so rows whose background_board is null are
        // skipped.
        BackgroundBoardOptionUI row = Object.FindObjectsOfType<BackgroundBoardOptionUI>().First(r => r.background_board != null);
        row.buy_btn.onClick.Invoke();
        BigCommonWnd wnd = Top<BigCommonWnd>();
        WaitForChangeBGBoard ui = wnd.GetComponentInChildren<WaitForChangeBGBoard>();
        wnd.confirm_btn.onClick.Invoke();
        // The price comes from the chosen row and is paid at confirm.
        Assert.Equal(cash - row.background_board.price, (float)Globals.self.cash_amount);
        EngineHost.RunSeconds(4f);
        Assert.Equal(row.background_board.style, boards.current);
        // The new board becomes current and raises her background_board facility to level 1.
        Assert.Equal(1, girl.girl_data.self_facilities.get_option_data_by_style(FacilityData.Facility.background_board).level);
        Assert.Equal("new_bg_board_arrived", ui.training_text.text);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Changing_her_shoes_pays_waits_and_puts_them_on()
    {
        Girl girl = OpenTrain(out Train train);
        float cash = Globals.self.cash_amount;

        train.shoes_option.btn_dev.onClick.Invoke();
        // Barefoot is chosen from the shoe list that opens from the Shoes row.
        ShoesOptionUI row = Object.FindObjectsOfType<ShoesOptionUI>().First(r => r.shoes_data != null && r.shoes_data.style == ShoesData.ShoesStyle.barefoot);
        row.buy_btn.onClick.Invoke();
        BigCommonWnd wnd = Top<BigCommonWnd>();
        WaitForShoes ui = wnd.GetComponentInChildren<WaitForShoes>();
        wnd.confirm_btn.onClick.Invoke();
        // The shoes cost 300, paid at confirm.
        Assert.Equal(cash - 300f, (float)Globals.self.cash_amount);
        EngineHost.RunSeconds(4f);
        Assert.Equal(ShoesData.ShoesStyle.barefoot, girl.girl_data.shoes_datas.current);
        Assert.Equal("height_effect_by_shoes 10 160", ui.training_text.text);
        // After the wait, the Shoes row's name shows the shoes she now wears.
        Assert.Equal("barefoot", train.shoes_option.name_text.text);
        Assert.Null(EngineHost.LastException);
    }
}
