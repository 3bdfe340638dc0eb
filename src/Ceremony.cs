/*
 * Runs a quarterly awards ceremony as a window that steps through five stages in the order of
 * ceremony_step: an opening speech, a company income award, two awards for the player's hired
 * girls, and a closing speech. Each stage is a CeremonyStep wrapping a type-writer. When its lines
 * finish or are skipped, its over_action calls that stage's handler. The static now indexes the
 * static steps_list throughout, so Open must rebuild and init the list before begin_step. An award
 * handler ranks the player against ten difficulty-scaled thresholds, then chains timed callbacks
 * through the nomination names, a slowing name roulette, the winner reveal and congratulations,
 * ending at the award panel, which grants cash, exposure and achievements. Closing that panel
 * advances to the next stage, and the closing stage calls Close, which restores the office scene,
 * stores the award records and saves.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.CinematicEffects;

/// <summary>
/// The Open and Close overrides hide and restore the office scene around the ceremony. Most public
/// fields are scene references that the step handlers below switch on and off.
/// </summary>
public class Ceremony : Window
{
    /// <summary>
    /// The values double as indices into steps_list through (int)now. The order here must match the
    /// order in which init_steps_list adds the steps, and do_next_step moves through them strictly
    /// one by one.
    /// </summary>
    public enum ceremony_step
    {
        ceremony_begin,
        highest_quarterly_income_company,
        most_attractive_girl,
        best_girl,
        ceremony_end
    };

    public GameObject mainCanvas;
    public Bloom camara_bloom;
    public TonemappingColorGrading camara_tonemapping_color_grading;
    public Canvas self_canvas;

    public GameObject furnituresystem;
    public GameObject worldspaceuicamera;

    public AwardRecord award_record_wnd;
    public MultiLanguageUIText award_name_title;
    public GameObject host_words_object;
    public GameObject nomination_object;
    public LayoutGroup nomination_layout;
    public GameObject award_winner_objcet;
    public MultiLanguageUIText award_winner_name_text;
    public MultiLanguageUIText congratulations_text;
    public TypeWriterText begin_lines;
    public TypeWriterText highest_quarterly_income_company_lines;
    public TypeWriterText most_attractive_girl_lines;
    public TypeWriterText best_girl_lines;
    public TypeWriterText end_lines;
    public GameObject nomination_prefab;
    public ParticleSystem TickerTape1;
    public ParticleSystem TickerTape2;
    /// <summary>
    /// Holds one entry for each award stage that reaches the award panel: a winner line, a
    /// nomination line or the literal "lose". It is cleared in Open and copied into a saved record
    /// in Close.
    /// </summary>
    List<string> award_record_list = new List<string>();
    /// <summary>
    /// Static, so all instances share it. Open rebuilds it each time, after unsubscribing the
    /// previous steps' click handlers.
    /// </summary>
    private static List<CeremonyStep> steps_list = new List<CeremonyStep>();
    /// <summary>
    /// Collects the rank rows that show_rank_list instantiates, so that award_ui_panel_close can
    /// destroy them before the next stage.
    /// </summary>
    List<GameObject> item_destory_list = new List<GameObject>();
    /// <summary>
    /// Per-stage state. The reward settings (award_name, ratios, cash_increase, over_action) are
    /// set once in init_steps_list, and the ranking results are cleared by init on each Open.
    /// </summary>
    class CeremonyStep
    {
        /// <summary>
        /// This is a 1-based position in the ten-name ranking, and 0 means the player is unranked.
        /// It picks the outcome in show_assist_words_and_set_award_data: 1 wins, 2 to
        /// nomination_count earn a nomination, and anything else loses.
        /// </summary>
        public int self_rank = 0;
        /// <summary>
        /// self_data includes the bribe multiplier and self_real_data does not. For example, a
        /// quarterly income of 100000 with bribe_ratio 0.2 gives self_data 120000 and
        /// self_real_data 100000.
        /// </summary>
        public float self_data = 0.0f;
        public float self_real_data = 0.0f;
        public string winner_name;
        public float winner_data;
        public string winner_data_type;
        /// <summary>
        /// The name list and data_on_rank_list are read in parallel by rank, with index 0 holding
        /// the winner, and show_rank_list reads both up to index 9.
        /// </summary>
        public List<string> names_on_rank_list;
        public List<float> data_on_rank_list;
        public string award_name;
        public TypeWriterText type_writer;
        /// <summary>
        /// Set only by jump_over. The nomination methods then skip every animation and go straight
        /// to the award panel.
        /// </summary>
        public bool is_jump_over;
        public float exposure_ratio;
        public float winner_exposure_ratio;
        public int cash_increase;
        /// <summary>
        /// It must be assigned before the lines end, because both lins_over and jump_over call it
        /// without a null check.
        /// </summary>
        public UnityAction over_action;
        /// <summary>
        /// Replaces the type-writer's completion callback, so finishing the lines runs lins_over
        /// and, through it, this step's over_action. Because Open builds new steps each time, the
        /// latest step object owns the callback.
        /// </summary>
        public CeremonyStep(TypeWriterText t)
        {
            type_writer = t;
            type_writer.lines_over_action = () =>
            {
                lins_over();
            };
        }
        public void lins_over()
        {
            type_writer.reset();
            type_writer.gameObject.SetActive(false);
            over_action();
        }
        /// <summary>
        /// Ends the stage the same way lins_over does, but sets is_jump_over first so the handler
        /// reached through over_action takes its short path.
        /// </summary>
        public void jump_over()
        {
            type_writer.reset();
            type_writer.gameObject.SetActive(false);
            is_jump_over = true;
            over_action();
        }
        /// <summary>
        /// Resets only the ranking results. winner_name is set to "", and the nomination methods
        /// build a ranking only while winner_name is empty, so a skip that re-enters a handler
        /// after the ranking exists reuses it.
        /// </summary>
        public void init()
        {
            type_writer.reset();
            self_rank = 0;
            self_data = 0.0f;
            self_real_data = 0.0f;
            winner_name = "";
            winner_data = 0.0f;
            winner_data_type = "";
            names_on_rank_list = new List<string>();
            data_on_rank_list = new List<float>();
            names_on_rank_list.Clear();
            data_on_rank_list.Clear();
            is_jump_over = false;
        }
    }

    /// <summary>
    /// This many top-ranked names are shuffled and shown as nominees, and the roulette cycles
    /// through them with idx % nomination_count. The nomination methods index the first
    /// nomination_count ranking entries, so it must not exceed rank_count.
    /// </summary>
    public int nomination_count = 5;
    /// <summary>
    /// The number of ranking entries kept. company_nomination draws this many distinct names from a
    /// pool of 19, and girls_nomination trims its sorted list to this length.
    /// </summary>
    public int rank_count = 10;
    public float highest_quarterly_income_company_exposure_ratio = 2.0f;
    public float most_attractive_girl_exposure_ratio = 2.0f;
    public int most_attractive_girl_cash_increase = 20000;
    public float best_girl_exposure_ratio = 2.0f;
    public int best_girl_cash_increase = 20000;
    /// <summary>
    /// Scaled by rank in the nomination branch. With nomination_count 5, rank 3 earns 1000 * (5 - 3
    /// + 1) = 3000.
    /// </summary>
    public int nomination_cash_increase = 1000;
    public float need_cash_increase_ratio = 0.1f;
    public float need_fans_increase_ratio = 0.1f;
    /// <summary>
    /// Indexed by rank minus one for ranks 1 to 3 in show_rank_list, so it needs at least three
    /// colors.
    /// </summary>
    public UnityEngine.Color[] winner_colors;

    /// <summary>
    /// Fills each type-writer's lines once with localization keys, clearing them first so that only
    /// these keys play. assist_lines is hooked to mouse clicks only here, and when its lines end it
    /// reveals the reward texts.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        Globals.languageTable.SetText(award_name_title, "welcome_award_name");
        begin_lines.lines.Clear();
        highest_quarterly_income_company_lines.lines.Clear();
        most_attractive_girl_lines.lines.Clear();
        best_girl_lines.lines.Clear();
        end_lines.lines.Clear();
        add_begin_lines();
        add_highest_quarterly_income_company_lines();
        add_most_attractive_girl_lines();
        add_best_girl_lines();
        add_end_lines();
        Globals.input.Evt_MouseLeftDown += assist_lines.clicked_when_lines_end;
        assist_lines.lines_over_action = () =>
        {
            show_award_texts();
        };
    }

    /// <summary>
    /// Builds the five steps in enum order, each with its reward settings and a handler that runs
    /// when its lines end. Adding or reordering a step means changing ceremony_step to match.
    /// </summary>
    public void init_steps_list()
    {
        foreach (CeremonyStep s in steps_list)
        {
            Globals.input.Evt_MouseLeftDown -= s.type_writer.clicked_when_lines_end;
        }
        steps_list.Clear();
        // The opening stage grants nothing, and its over_action only advances to the first award.
        CeremonyStep begin = new CeremonyStep(begin_lines);
        begin.award_name = "ceremony_begin_award_name";
        begin.exposure_ratio = 0.0f;
        begin.winner_exposure_ratio = 0.0f;
        begin.cash_increase = 0;
        begin.over_action = () =>
        {
            begin_lines_over();
        };
        // A click handler is added for each step on every Open; the previous Open's handlers are removed first.
        Globals.input.Evt_MouseLeftDown += begin.type_writer.clicked_when_lines_end;
        steps_list.Add(begin);

        // The income award grants exposure to every hired girl when the player wins, with no cash
        // and no winner-only exposure.
        CeremonyStep highest_quarterly_income_company = new CeremonyStep(highest_quarterly_income_company_lines);
        highest_quarterly_income_company.award_name = "highest_quarterly_income_company_award_name";
        highest_quarterly_income_company.exposure_ratio = highest_quarterly_income_company_exposure_ratio;
        highest_quarterly_income_company.winner_exposure_ratio = 0.0f;
        highest_quarterly_income_company.cash_increase = 0;
        highest_quarterly_income_company.over_action = () =>
        {
            highest_quarterly_income_company_lines_over();
        };
        Globals.input.Evt_MouseLeftDown += highest_quarterly_income_company.type_writer.clicked_when_lines_end;
        steps_list.Add(highest_quarterly_income_company);

        // The two girl awards give cash plus exposure to the winning girl only, matched by
        // stage_name.
        CeremonyStep most_attractive_girl = new CeremonyStep(most_attractive_girl_lines);
        most_attractive_girl.award_name = "most_attractive_girl_award_name";
        most_attractive_girl.exposure_ratio = 0.0f;
        most_attractive_girl.winner_exposure_ratio = most_attractive_girl_exposure_ratio;
        most_attractive_girl.cash_increase = most_attractive_girl_cash_increase;
        most_attractive_girl.over_action = () =>
        {
            most_attractive_girl_lines_over();
        };
        Globals.input.Evt_MouseLeftDown += most_attractive_girl.type_writer.clicked_when_lines_end;
        steps_list.Add(most_attractive_girl);

        CeremonyStep best_girl = new CeremonyStep(best_girl_lines);
        best_girl.award_name = "best_girl_award_name";
        best_girl.exposure_ratio = 0.0f;
        best_girl.winner_exposure_ratio = best_girl_exposure_ratio;
        best_girl.cash_increase = best_girl_cash_increase;
        best_girl.over_action = () =>
        {
            best_girl_lines_over();
        };
        Globals.input.Evt_MouseLeftDown += best_girl.type_writer.clicked_when_lines_end;
        steps_list.Add(best_girl);

        // winner_exposure_ratio is left at its default of 0, so no award settings apply here. Its
        // over_action closes the window.
        CeremonyStep ceremony_end = new CeremonyStep(end_lines);
        ceremony_end.award_name = "ceremony_end_award_name";
        ceremony_end.exposure_ratio = 0.0f;
        ceremony_end.cash_increase = 0;
        ceremony_end.over_action = () =>
        {
            end_lines_over();
        };
        Globals.input.Evt_MouseLeftDown += ceremony_end.type_writer.clicked_when_lines_end;
        steps_list.Add(ceremony_end);
    }

    /// <summary>
    /// Hides the office UI, world-space camera and post effects, pauses time and blocks Esc, so the
    /// ceremony can end only through its own stages. Then it resets all state, starts the opening
    /// stage and switches the music.
    /// </summary>
    public override void Open()
    {
        Globals.LevelController.close_opened_wnds();
        furnituresystem.SetActive(false);
        worldspaceuicamera.SetActive(false);
        base.Open();
        Globals.office_scene.PauseTime(true);
        allow_esc_close = false;
        mainCanvas.SetActive(false);
        camara_bloom.enabled = false;
        camara_tonemapping_color_grading.enabled = false;
        host_words_object.SetActive(true);

        // Stops ticker tape left over from an earlier ceremony so the new one starts without
        // confetti.
        if (TickerTape1.isPlaying)
        {
            TickerTape1.Stop();
        }
        if (TickerTape2.isPlaying)
        {
            TickerTape2.Stop();
        }

        Globals.office_scene.top_label.SetActive(false);

        award_record_list.Clear();
        // Must run before now is reset and the steps are initialized, because init and begin_step
        // both read steps_list.
        init_steps_list();
        now = ceremony_step.ceremony_begin;
        foreach (CeremonyStep s in steps_list)
        {
            s.init();
        }
        begin_step();
        Globals.bgm_player.Stop();
        bgm_source.Stop();
        bgm_source.loop = true;
        // Mutes the hired girls before the ceremony music starts. Close passes false to undo this
        // for the cached girl.
        mute_floor_to_pos_nearest_girl(true);
        // The integer Random.Range excludes its upper bound, so any clip in BGM can be picked. BGM
        // must not be empty.
        bgm_source.clip = BGM[UnityEngine.Random.Range(0, BGM.Length)];
        bgm_source.Play();
    }

    /// <summary>
    /// With no cached girl, mutes every hired girl's audio and finds the one nearest the camera
    /// pivot. If her live program has music and the zoom-scaled distance is under 140, she is
    /// cached. For example, a distance of 200 at half the maximum orthographic size scales to 100,
    /// so she is cached. The cached girl's mute is then set to the argument, and false also clears
    /// the cache.
    /// </summary>
    void mute_floor_to_pos_nearest_girl(bool open_then_mute)
    {
        if(muted_girl_cache == null)
        {
            float dis_min = float.PositiveInfinity;
            Girl girl_to_play_bgm = null;
            for (int i = 0; i < Globals.office_scene.girls.Count; i++)
            {
                if (Globals.office_scene.girls[i].girl_data.hired)
                {
                    Globals.office_scene.girls[i].audioSource.mute = true;
                    float temp = Vector3.Distance(Globals.office_scene.campivot.transform.position, Globals.office_scene.girls[i].transform.position);
                    if (temp < dis_min)
                    {
                        dis_min = temp;
                        girl_to_play_bgm = Globals.office_scene.girls[i];
                    }
                }
            }
            if (girl_to_play_bgm != null && girl_to_play_bgm.girl_data.live_program_has_bgm())
            {
                // Multiplies the distance by the zoom fraction, so a camera zoomed further in
                // counts as closer.
                float dis = Vector3.Distance(Globals.office_scene.campivot.cam_component.transform.position, girl_to_play_bgm.transform.position)
                    * (Globals.office_scene.campivot.cam_component.orthographicSize / CameraPivotController.orthographicSize_max);
                if (dis < 140f)
                {
                    muted_girl_cache = girl_to_play_bgm;
                }
            }
        }

        if (muted_girl_cache != null)
        {
            muted_girl_cache.audioSource.mute = open_then_mute;
        }
        if(!open_then_mute)
        {
            muted_girl_cache = null;
        }
    }

    void add_begin_lines()
    {
        begin_lines.lines.Add("welcome_host_ceremony");
        begin_lines.lines.Add("three_award_host_ceremony");
        begin_lines.lines.Add("money_for_winner_host_ceremony");
    }
    void add_highest_quarterly_income_company_lines()
    {
        highest_quarterly_income_company_lines.lines.Add("richest_host_ceremony");
        highest_quarterly_income_company_lines.lines.Add("richest_nomination_host_ceremony");
    }
    void add_most_attractive_girl_lines()
    {
        most_attractive_girl_lines.lines.Add("most_attractive_girl_host_ceremony");
        most_attractive_girl_lines.lines.Add("most_attractive_girl_nomination_host_ceremony");
    }
    void add_best_girl_lines()
    {
        best_girl_lines.lines.Add("best_girl_host_ceremony");
        best_girl_lines.lines.Add("best_girl_nomination_host_ceremony");
    }
    void add_end_lines()
    {
        end_lines.lines.Add("time_end_host_ceremony");
        end_lines.lines.Add("end_host_ceremony");
    }
    /// <summary>
    /// Shows the current stage without advancing now. Open uses it for the first stage.
    /// </summary>
    void begin_step()
    {
        Globals.languageTable.SetText(award_name_title, steps_list[(int)now].award_name);
        steps_list[(int)now].type_writer.gameObject.SetActive(true);
        steps_list[(int)now].type_writer.Begin();
    }

    /// <summary>
    /// Advances to the next stage and starts its lines. It is called after the opening lines and
    /// after each award panel closes. After best_girl it reaches ceremony_end, whose handler closes
    /// the window.
    /// </summary>
    void do_next_step()
    {
        now++;
        host_words_object.SetActive(true);
        Globals.languageTable.SetText(award_name_title, steps_list[(int)now].award_name);
        steps_list[(int)now].type_writer.gameObject.SetActive(true);
        steps_list[(int)now].type_writer.Begin();
    }

    void begin_lines_over()
    {
        do_next_step();
    }

    /// <summary>
    /// Ranks the player's quarterly income against ten thresholds. On Hard they are cut to 85%, and
    /// then they are multiplied by log2 of ceremony_times. At ceremony_times 4 the factor is 2, so
    /// the top threshold on Normal is 1800000. An income of 1000000 first meets the fifth threshold
    /// in descending order (1000000), which gives rank 5, and an income below every threshold
    /// leaves rank 0.
    /// </summary>
    void highest_quarterly_income_company_lines_over()
    {
        float[] history_rank = { 50000.0f, 100000.0f, 200000.0f, 300000.0f, 400000.0f, 500000.0f, 600000.0f, 700000.0f, 800000.0f, 900000.0f };
        for (int i = 0; i < history_rank.Length; i++)
        {
            if (Globals.self.difficulty == PlayerInfo.Difficulty.Hard)
            {
                history_rank[i] *= 0.85f;
            }
            else if (Globals.self.difficulty == PlayerInfo.Difficulty.Normal)
            {

            }
        }
        steps_list[(int)now].data_on_rank_list.Clear();
        for (int i = 0; i < history_rank.Length; i++)
        {
            history_rank[i] *= (float)System.Math.Log(Globals.self.ceremony_times, 2);
            steps_list[(int)now].data_on_rank_list.Add(history_rank[i]);
        }
        // Sorting and then reversing gives descending order, so index i is the value needed for
        // rank i + 1.
        steps_list[(int)now].data_on_rank_list.Sort();
        steps_list[(int)now].data_on_rank_list.Reverse();
        int rank = 0;
        // The bribe raises only the value that is ranked. For example, 200000 at bribe_ratio 0.5
        // ranks as 300000, while real_data keeps 200000 for display.
        float income = Globals.self.cash_increase_during_quarter*(1.0f+bribe_ratio);
        float real_data = Globals.self.cash_increase_during_quarter;
        for (int i = 0; i < steps_list[(int)now].data_on_rank_list.Count; i++)
        {
            if (income >= steps_list[(int)now].data_on_rank_list[i])
            {
                rank = i + 1;
                break;
            }
        }
        // history_rank is still ascending after scaling by a positive factor, so its last element
        // is the largest threshold. A losing player therefore sees the top threshold as the
        // winner's figure.
        if (rank == 1)
        {
            steps_list[(int)now].winner_data = income;
        }
        else
        {
            steps_list[(int)now].winner_data = history_rank[history_rank.Length-1];
        }
        steps_list[(int)now].winner_data_type = "cash";
        steps_list[(int)now].self_rank = rank;
        steps_list[(int)now].self_data = income;
        steps_list[(int)now].self_real_data = real_data;
        // The self fields must be stored before this call, because company_nomination uses
        // self_rank to place the player's company name.
        company_nomination(Globals.self.company_name);
    }

    /// <summary>
    /// Rival attractiveness thresholds run from 210 to 480 in steps of 30. They are cut to 85% on
    /// Hard, and each gets an integer between 0 and 19 added at random, so rival scores differ
    /// between runs. The player's girls are ranked against them in girls_nomination.
    /// </summary>
    void most_attractive_girl_lines_over()
    {
        // These entries have empty names, which marks them as rivals for girls_nomination to name
        // from its pool.
        GirlNominationData[] most_attractive_girl_rank =
        {
            new GirlNominationData(210.0f),
            new GirlNominationData(240.0f),
            new GirlNominationData(270.0f),
            new GirlNominationData(300.0f),
            new GirlNominationData(330.0f),
            new GirlNominationData(360.0f),
            new GirlNominationData(390.0f),
            new GirlNominationData(420.0f),
            new GirlNominationData(450.0f),
            new GirlNominationData(480.0f)
        };
        for (int i = 0; i < most_attractive_girl_rank.Length; i++)
        {
            if (Globals.self.difficulty == PlayerInfo.Difficulty.Hard)
            {
                most_attractive_girl_rank[i].compare_num *= 0.85f;
            }
            else if (Globals.self.difficulty == PlayerInfo.Difficulty.Normal)
            {

            }
        }
        steps_list[(int)now].data_on_rank_list.Clear();
        for (int i = 0; i < most_attractive_girl_rank.Length; i++)
        {
            most_attractive_girl_rank[i].compare_num += UnityEngine.Random.Range(0, 20);
            steps_list[(int)now].data_on_rank_list.Add(most_attractive_girl_rank[i].compare_num);
        }
        steps_list[(int)now].data_on_rank_list.Sort();
        steps_list[(int)now].data_on_rank_list.Reverse();
        steps_list[(int)now].winner_data_type = "attractive_ability";
        girls_nomination(most_attractive_girl_rank);
    }

    /// <summary>
    /// Rival fan counts from 10000 to 85000 are scaled by the natural log of ceremony_times. At
    /// ceremony_times 3 the factor is about 1.0986, so the top rival has about 93381 fans.
    /// </summary>
    void best_girl_lines_over()
    {

        GirlNominationData[] fans_rank =
        {
            new GirlNominationData(10000),
            new GirlNominationData(17500),
            new GirlNominationData(25000),
            new GirlNominationData(32500),
            new GirlNominationData(40000),
            new GirlNominationData(47500),
            new GirlNominationData(55000),
            new GirlNominationData(65000),
            new GirlNominationData(75000),
            new GirlNominationData(85000)
        };
        for (int i = 0; i < fans_rank.Length; i++)
        {
            if (Globals.self.difficulty == PlayerInfo.Difficulty.Hard)
            {
                fans_rank[i].compare_num *= 0.85f;
            }
            else if (Globals.self.difficulty == PlayerInfo.Difficulty.Normal)
            {

            }
        }
        steps_list[(int)now].data_on_rank_list.Clear();
        for (int i = 0; i < fans_rank.Length; i++)
        {
            fans_rank[i].compare_num *= (float)System.Math.Log(Globals.self.ceremony_times);
            steps_list[(int)now].data_on_rank_list.Add(fans_rank[i].compare_num);
        }
        steps_list[(int)now].data_on_rank_list.Sort();
        steps_list[(int)now].data_on_rank_list.Reverse();
        steps_list[(int)now].winner_data_type = "fans";
        girls_nomination(fans_rank);
    }

    void end_lines_over()
    {
        Close();
    }

    /// <summary>
    /// Builds the income ranking on first entry: rank_count distinct rival names are drawn at
    /// random, and the player's company name replaces the slot at self_rank. The name in slot 0
    /// becomes the winner, so it is the player's company name when self_rank is 1. Then either the
    /// award panel opens at once (when skipping) or the nominees are shown and the roulette starts.
    /// </summary>
    void company_nomination(string self_name)
    {
        if (steps_list[(int)now].winner_name == "")
        {
            //随机抽取名字
            List<string> unselect_company_names = new List<string>();
            unselect_company_names.Add("hong_chuang_fang");
            unselect_company_names.Add("mai_bo");
            unselect_company_names.Add("shi_dai_xing_yuan");
            unselect_company_names.Add("tun_shou_tian_shuai");
            unselect_company_names.Add("ya_du_dong");
            unselect_company_names.Add("jie_yu_chu_meng");
            unselect_company_names.Add("qing_dao");
            unselect_company_names.Add("jun_mo");
            unselect_company_names.Add("kai_di");
            unselect_company_names.Add("qun_xing_shi_jue");
            unselect_company_names.Add("hui_teng");
            unselect_company_names.Add("qing_yu");
            unselect_company_names.Add("shang_bo");
            unselect_company_names.Add("yuan_qian");
            unselect_company_names.Add("you_xing_ku");
            unselect_company_names.Add("gao_yu");
            unselect_company_names.Add("xing_feng");
            unselect_company_names.Add("mi_lai_wu");
            unselect_company_names.Add("yi_ling");
            for (int i = 1; i <= rank_count; i++)
            {
                int idx = UnityEngine.Random.Range(0, unselect_company_names.Count);
                steps_list[(int)now].names_on_rank_list.Add(unselect_company_names[idx]);
                unselect_company_names.RemoveAt(idx);
            }
            // An unranked player (0) or a rank beyond the drawn list leaves all ten names as
            // rivals.
            if (steps_list[(int)now].self_rank != 0 && steps_list[(int)now].self_rank <= steps_list[(int)now].names_on_rank_list.Count)
            {
                steps_list[(int)now].names_on_rank_list[steps_list[(int)now].self_rank - 1] = self_name;
            }
            steps_list[(int)now].winner_name = steps_list[(int)now].names_on_rank_list[0];
        }

        if(steps_list[(int)now].is_jump_over)
        {
            show_assist_words_and_set_award_data(steps_list[(int)now].winner_name);
            return;
        }

        {
            //抽取X个显示给玩家
            List<string> nomination_list = new List<string>();
            List<string> nomination_candidates_list = new List<string>();
            // Only the top nomination_count ranks can be nominees. They are shuffled so the order
            // shown does not reveal the ranking.
            for (int i = 0; i < nomination_count; i++)
            {
                nomination_candidates_list.Add(steps_list[(int)now].names_on_rank_list[i]);
            }
            for (int i = 0; i < nomination_count; i++)
            {
                int idx = UnityEngine.Random.Range(0, nomination_candidates_list.Count);
                nomination_list.Add(nomination_candidates_list[idx]);
                nomination_candidates_list.RemoveAt(idx);
            }
            host_words_object.SetActive(false);
            nomination_object.SetActive(true);
            // The nominee rows are created blank, and each gets its text one second after the
            // previous one.
            List<GameObject> nomination_obj_list = new List<GameObject>();
            for (int i = 0; i < nomination_list.Count; i++)
            {
                GameObject multiText = (GameObject)Instantiate(nomination_prefab);
                multiText.transform.SetParent(nomination_layout.transform);
                multiText.transform.localScale = Vector3.one;
                multiText.transform.localRotation = Quaternion.identity;
                multiText.transform.localPosition = Vector3.zero;
                multiText.SetActive(true);
                multiText.GetComponent<MultiLanguageUIText>().text = "";
                nomination_obj_list.Add(multiText);
            }
            for (int i = 0; i < nomination_obj_list.Count; i++)
            {
                // Each callback must capture its own copy of the index; capturing the loop
                // variable would leave every callback with its final value.
                int temp = i;
                string nomination_name = nomination_list[temp];
                SleepThenCallFunction(1.0f * temp, () =>
                {
                    nomination_obj_list[temp].GetComponent<MultiLanguageUIText>().text = MultiLanguageTable.GetText(nomination_name);
                }, true);
            }
            // By six seconds all names have appeared (with five nominees the last appears at 4 s).
            // The rows are then destroyed and the roulette starts with a 1-second delay at index
            // 0.
            SleepThenCallFunction(6.0f, () =>
            {
                for (int i = 0; i < nomination_obj_list.Count; i++)
                {
                    Destroy(nomination_obj_list[i]);
                }
                wait_loop_nomination_names(nomination_list, steps_list[(int)now].winner_name, 1.0f, 0);
            }, true);
        }

    }

    /// <summary>
    /// Builds the girl ranking on first entry: the rival thresholds plus one entry for each hired
    /// girl, scored by fans or by attractiveness and multiplied by the bribe factor. The list is
    /// sorted largest first and trimmed to rank_count. For example, on Normal with no bribe, a girl
    /// with attractiveness 500 beats the highest possible rival score (480 + 19) and takes rank 1.
    /// </summary>
    void girls_nomination(GirlNominationData[] girl_rank)
    {
        List<GirlNominationData> fans_rank = new List<GirlNominationData>(girl_rank);
        if (steps_list[(int)now].winner_name == "")
        {
            //随机抽取名字
            List<string> unselect_girl_names = new List<string>();
            unselect_girl_names.Add("jia_yi");
            unselect_girl_names.Add("meng_duo");
            unselect_girl_names.Add("meng_xiao_mao");
            unselect_girl_names.Add("xiao_jiu_gu_niang");
            unselect_girl_names.Add("ling_ting_hua_lei");
            unselect_girl_names.Add("mai_mai");
            unselect_girl_names.Add("xiao_xiao_gu_niang");
            unselect_girl_names.Add("weng_chun_yi_miao");
            unselect_girl_names.Add("xin_yao");
            unselect_girl_names.Add("jing_er_jie_jie");
            unselect_girl_names.Add("chang_tui_chang_chang");
            unselect_girl_names.Add("qi_feng_tian");
            unselect_girl_names.Add("yang_shi_sha_gu_niang");
            unselect_girl_names.Add("lv_xi_zi");
            unselect_girl_names.Add("man_ni");
            unselect_girl_names.Add("tang_bao_xiao_xue_mei");
            unselect_girl_names.Add("bing_chun");
            unselect_girl_names.Add("you_you_ya_tou");
            unselect_girl_names.Add("wen_baby");
            unselect_girl_names.Add("yue_er");
            unselect_girl_names.Add("bi_ci_ruo_xiang_xi");
            unselect_girl_names.Add("ban_lan_gen_er");

            // The starting value of -1000 is below any real score, so the first hired girl always
            // replaces it. With no hired girls, self_data stays -1000 and self_rank stays 0.
            float self_rank_data = -1000;
            float self_rank_real_data = -1000;
            foreach (GirlData data in Globals.self.girl_datas)
            {
                if (data.hired)
                {
                    GirlNominationData d = new GirlNominationData();
                    d.name = data.stage_name;
                    if (now == ceremony_step.best_girl)
                    {
                        d.compare_num = data.fans_data.fans_count * (1.0f+bribe_ratio);
                    }
                    else if (now == ceremony_step.most_attractive_girl)
                    {
                        // Refreshes the ability value before it is read, so the ranking uses a
                        // current score.
                        data.attractive_ability_data.update_data();
                        d.compare_num = data.attractive_ability_data.attractive_ability * (1.0f + bribe_ratio);
                    }
                    if(d.compare_num > self_rank_data)
                    {
                        self_rank_data = d.compare_num;
                        self_rank_real_data = self_rank_data / (1.0f + bribe_ratio);
                    }
                    fans_rank.Add(d);
                }
            }
            // Sort uses GirlNominationData.CompareTo, which orders the entries from largest to
            // smallest compare_num.
            fans_rank.Sort();
            // The list always has at least the ten rival entries, so RemoveRange is valid as long
            // as rank_count is no more than that.
            fans_rank.RemoveRange(rank_count, fans_rank.Count - rank_count);
            int self_rank = 0;
            for (int i = 0; i < fans_rank.Count; i++)
            {
                // Rival entries get unique random names, because each drawn name is removed from
                // the pool. A named entry is one of the player's girls, and the first such entry
                // gives self_rank.
                if (fans_rank[i].name == "")
                {
                    int idx = UnityEngine.Random.Range(0, unselect_girl_names.Count);
                    fans_rank[i].name = unselect_girl_names[idx];
                    unselect_girl_names.RemoveAt(idx);
                }
                else
                {
                    if (self_rank == 0)
                    {
                        self_rank = i + 1;
                    }
                }
                steps_list[(int)now].names_on_rank_list.Add(fans_rank[i].name);
            }
            steps_list[(int)now].self_rank = self_rank;
            steps_list[(int)now].self_data = self_rank_data;
            steps_list[(int)now].self_real_data = self_rank_real_data;
            steps_list[(int)now].winner_data = fans_rank[0].compare_num;
            steps_list[(int)now].winner_name = fans_rank[0].name;
        }

        if (steps_list[(int)now].is_jump_over)
        {
            show_assist_words_and_set_award_data(steps_list[(int)now].winner_name);
            return;
        }

        {
            host_words_object.SetActive(false);
            nomination_object.SetActive(true);
            List<string> nomination_list = new List<string>();
            List<string> nomination_candidates_list = new List<string>();
            // The nominees are chosen and shuffled as in company_nomination, from the top
            // nomination_count entries of the trimmed ranking.
            for (int i = 0; i < nomination_count; i++)
            {
                nomination_candidates_list.Add(fans_rank[i].name);
            }
            for (int i = 0; i < nomination_count; i++)
            {
                int idx = UnityEngine.Random.Range(0, nomination_candidates_list.Count);
                nomination_list.Add(nomination_candidates_list[idx]);
                nomination_candidates_list.RemoveAt(idx);
            }
            List<GameObject> nomination_name_list = new List<GameObject>();
            for (int i = 0; i < nomination_list.Count; i++)
            {
                GameObject multiText = (GameObject)Instantiate(nomination_prefab);
                multiText.transform.SetParent(nomination_layout.transform);
                multiText.transform.localScale = Vector3.one;
                multiText.transform.localRotation = Quaternion.identity;
                multiText.transform.localPosition = Vector3.zero;
                multiText.SetActive(true);
                multiText.GetComponent<MultiLanguageUIText>().text = "";
                nomination_name_list.Add(multiText);
            }
            for (int i = 0; i < nomination_name_list.Count; i++)
            {
                int temp = i;
                string nomination_name = nomination_list[temp];
                SleepThenCallFunction(1.0f * temp, () =>
                {
                    nomination_name_list[temp].GetComponent<MultiLanguageUIText>().text = MultiLanguageTable.GetText(nomination_name);
                }, true);
            }
            SleepThenCallFunction(6.0f, () =>
            {
                for (int i = 0; i < nomination_name_list.Count; i++)
                {
                    Destroy(nomination_name_list[i]);
                }
                wait_loop_nomination_names(nomination_list, steps_list[(int)now].winner_name, 1.0f, 0);
            }, true);
        }
    }

    /// <summary>
    /// Runs the name roulette by calling itself through timed callbacks. Each call shows one
    /// nominee and shortens the delay: 1.0 drops by 0.15 down to 0.10, then by 0.02 to about 0.06,
    /// and stays there. Once idx passes 50, after 51 names in total, the winner is shown.
    /// </summary>
    void wait_loop_nomination_names(List<string> nominations, string winner, float wait_time, int idx)
    {
        nomination_object.SetActive(false);
        award_winner_objcet.SetActive(true);

        // On the first call the drum intro plays, and when it ends the drum loop starts.
        // show_winner stops the loop.
        if (idx == 0)
        {
            audioSource.PlayOneShot(drum_begin);
            SleepThenCallFunction(drum_begin.length, () =>
            {
                audioSource.clip = drum_loop;
                audioSource.loop = true;
                audioSource.Play();
            }, true);

        }

        // Cycling by nomination_count assumes the list holds exactly that many names.
        Globals.languageTable.SetText(award_winner_name_text, nominations[idx % nomination_count]);
        idx++;

        if (wait_time > 0.15f)
        {
            wait_time -= 0.15f;
            SleepThenCallFunction(wait_time, () =>
            {
                wait_loop_nomination_names(nominations, winner, wait_time, idx);
            }, true);
        }
        else if (wait_time > 0.06 && idx <= 50)
        {
            wait_time -= 0.02f;
            SleepThenCallFunction(wait_time, () =>
            {
                wait_loop_nomination_names(nominations, winner, wait_time, idx);
            }, true);
        }
        else if (idx <= 50)
        {
            SleepThenCallFunction(wait_time, () =>
            {
                wait_loop_nomination_names(nominations, winner, wait_time, idx);
            }, true);
        }
        else
        {
            SleepThenCallFunction(0.0f, () =>
            {
                show_winner(winner);
            }, true);
        }
    }

    /// <summary>
    /// Fires the ticker tape for five seconds and replaces the roulette name with the winner. The
    /// drum loop is stopped and the closing drum played, and congratulations follows after 2.5
    /// seconds.
    /// </summary>
    void show_winner(string winner)
    {
        if (!TickerTape1.isPlaying)
        {
            TickerTape1.Play();
        }
        if (!TickerTape2.isPlaying)
        {
            TickerTape2.Play();
        }
        SleepThenCallFunction(5.0f, () =>
        {
            TickerTape1.Stop();
            TickerTape2.Stop();
        }, true);
        Globals.languageTable.SetText(award_winner_name_text, winner);
        SleepThenCallFunction(2.5f, () =>
        {
            congratulations(winner);
        }, true);
        audioSource.Stop();
        audioSource.PlayOneShot(drum_end);
    }

    /// <summary>
    /// Fills the host's line with the winner's name, the winner's figure and the award name. The
    /// figure uses a key built from winner_data_type, such as "cash" + "_winner_data", and is
    /// rounded with F0. After four seconds it opens the award panel.
    /// </summary>
    void congratulations(string winner)
    {
        award_winner_objcet.SetActive(false);
        host_words_object.SetActive(true);
        congratulations_text.gameObject.SetActive(true);
        Globals.languageTable.SetText(congratulations_text, "congratulations_host_ceremony", MultiLanguageTable.GetText(winner),
            MultiLanguageTable.GetText(steps_list[(int)now].winner_data_type + "_winner_data", steps_list[(int)now].winner_data.ToString("F0")),
            MultiLanguageTable.GetText(steps_list[(int)now].award_name));
        SleepThenCallFunction(4.0f, () =>
        {
            show_assist_words_and_set_award_data(winner);
            congratulations_text.gameObject.SetActive(false);
        }, true);
    }

    /// <summary>
    /// Applies the stage result for the player and opens the award panel. Rewards and flags are
    /// applied here at once, and the end button only grants experience when it is clicked. The skip
    /// button stays disabled until award_ui_panel_close.
    /// </summary>
    void show_assist_words_and_set_award_data(string winner)
    {
        // Clears the previous stage's listener, so a single click grants only this stage's
        // experience.
        award_ui_end_btn.onClick.RemoveAllListeners();
        cash_increase_text.text = "";
        exposure_all_text.text = "";
        cash_increase_text.gameObject.SetActive(false);
        exposure_all_text.gameObject.SetActive(false);
        jump_over_btn.interactable = false;
        host_words_object.SetActive(false);
        award_ui_panel.SetActive(true);

        string aw = "";
        if (steps_list[(int)now].self_rank == 1)
        {
            award_ui_end_btn.onClick.AddListener
                (
                delegate ()
                {
                    Globals.office_scene.ChangeEX(BossExIncreaseDatas.ceremony_winner, award_ui_end_btn.transform.position);
                }
                );
            // Only the three award stages reach this branch with self_rank 1, so these checks
            // cover every winning case. The extra achievements apply only when bribe_ratio is
            // exactly zero.
            if (now == ceremony_step.highest_quarterly_income_company)
            {
                Globals.self.win_highest_quarterly_income_company_award = true;
                award_ui_picture.sprite = Resources.Load<Sprite>("UI/插图_公司得奖");
                if (Globals.steam_launch)
                {
                    Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.income_awards_1st);
                    if (bribe_ratio == 0.0f)
                        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.income_awards_1st_without_bribe);
                }
            }
            else if (now == ceremony_step.best_girl)
            {
                Globals.self.win_best_girl_award = true;
                award_ui_picture.sprite = Resources.Load<Sprite>("UI/插图_主播得奖");
                if (Globals.steam_launch)
                {
                    Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.popularity_awards_1st);
                    if(bribe_ratio == 0.0f)
                        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.popularity_awards_1st_without_bribe);
                }
            }
            else if (now == ceremony_step.most_attractive_girl)
            {
                Globals.self.win_most_attractive_girl_award = true;
                award_ui_picture.sprite = Resources.Load<Sprite>("UI/插图_主播得奖");
                if (Globals.steam_launch)
                {
                    Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.attractive_awards_1st);
                    if (bribe_ratio == 0.0f)
                        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.attractive_awards_1st_without_bribe);
                }
            }
            // The localization key is built from the enum name, which matches the award_name keys
            // set in init_steps_list for these three stages.
            award_record_list.Add(MultiLanguageTable.GetText("award_record_winner", MultiLanguageTable.GetText(now.ToString() + "_award_name")));
            aw = MultiLanguageTable.GetText("self_win", MultiLanguageTable.GetText(now.ToString() + "_award_name"));
            Globals.languageTable.SetText(award_ui_end_btn_text, "self_win_btn_text");
            if (steps_list[(int)now].cash_increase > 0)
            {
                Globals.languageTable.SetText(cash_increase_text, "cash_increase", steps_list[(int)now].cash_increase.ToString());
                Globals.office_scene.ChangeCash(steps_list[(int)now].cash_increase);
            }
            // exposure_ratio applies to every hired girl, and winner_exposure_ratio only to a girl
            // whose stage_name equals the winner. Both write exposure_all_text, but
            // init_steps_list gives each award a nonzero value for only one of them.
            if (steps_list[(int)now].exposure_ratio > 0.0f)
            {
                Globals.languageTable.SetText(exposure_all_text, "exposure_all");
                foreach (GirlData data in Globals.self.girl_datas)
                {
                    if (data.hired)
                    {
                        data.ExposureBegin(new ExposureData(data, steps_list[(int)now].exposure_ratio, true));
                    }
                }
            }
            if (steps_list[(int)now].winner_exposure_ratio > 0.0f)
            {
                Globals.languageTable.SetText(exposure_all_text, "exposure_winner");
                foreach (GirlData data in Globals.self.girl_datas)
                {
                    if (data.stage_name == winner)
                    {
                        data.ExposureBegin(new ExposureData(data, steps_list[(int)now].winner_exposure_ratio, true));
                    }
                }
            }
        }
        else
        {
            // Ranks from 2 to nomination_count get a nomination: a better rank earns more cash, as
            // the example on nomination_cash_increase shows.
            if (steps_list[(int)now].self_rank != 0 && steps_list[(int)now].self_rank <= nomination_count)
            {
                award_ui_end_btn.onClick.AddListener
                    (
                    delegate ()
                    {
                        Globals.office_scene.ChangeEX(BossExIncreaseDatas.ceremony_nomination, award_ui_end_btn.transform.position);
                    }
                    );
                award_ui_picture.sprite = Resources.Load<Sprite>("UI/插图_获得提名");
                award_record_list.Add(MultiLanguageTable.GetText("award_record_nomination", MultiLanguageTable.GetText(now.ToString() + "_award_name")));
                aw = MultiLanguageTable.GetText("self_nomination", steps_list[(int)now].self_rank.ToString());
                Globals.languageTable.SetText(award_ui_end_btn_text, "self_nomination_btn_text");
                Globals.languageTable.SetText(cash_increase_text, "cash_increase", (nomination_cash_increase * (nomination_count - steps_list[(int)now].self_rank + 1)).ToString());
                Globals.office_scene.ChangeCash(nomination_cash_increase * (nomination_count - steps_list[(int)now].self_rank + 1));
                if (Globals.steam_launch)
                {
                    switch (now)
                    {
                        case ceremony_step.best_girl:
                            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.popularity_awards_shortlized);
                            break;
                        case ceremony_step.highest_quarterly_income_company:
                            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.income_awards_shortlized);
                            break;
                        case ceremony_step.most_attractive_girl:
                            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.attractive_awards_shortlized);
                            break;
                    }
                }
            }
            else
            {
                award_ui_end_btn.onClick.AddListener
                    (
                    delegate ()
                    {
                        Globals.office_scene.ChangeEX(BossExIncreaseDatas.ceremony_loser, award_ui_end_btn.transform.position);
                    }
                    );
                award_ui_picture.sprite = Resources.Load<Sprite>("UI/插图_未得奖");
                award_record_list.Add("lose");
                aw = MultiLanguageTable.GetText("self_lose");
                Globals.languageTable.SetText(award_ui_end_btn_text, "self_lose_btn_text");
            }
        }

        // The rank rows are built before the host line starts. When assist_lines ends,
        // show_award_texts reveals the rewards and the end button.
        show_rank_list();
        assist_lines.lines.Clear();
        assist_lines.lines.Add(aw);
        assist_lines.Begin();
    }

    /// <summary>
    /// Reveals each non-empty reward text 0.3 seconds apart and then the end button. For example,
    /// with both texts set they appear at 0 s and 0.3 s and the button at 0.6 s; with neither set,
    /// the button appears at once.
    /// </summary>
    void show_award_texts()
    {
        List<MultiLanguageUIText> obj_list = new List<MultiLanguageUIText>();
        obj_list.Add(cash_increase_text);
        obj_list.Add(exposure_all_text);
        int count = 0;
        foreach (MultiLanguageUIText text in obj_list)
        {
            if (text.text != "")
            {
                SleepThenCallFunction(count * 0.3f, () =>
                {
                    text.gameObject.SetActive(true);
                }, true);
                ++count;
            }
        }
        SleepThenCallFunction(count * 0.3f, () =>
        {
            award_ui_end_btn.gameObject.SetActive(true);
        }, true);
        count = 0;
    }

    /// <summary>
    /// Fills the ten-row ranking table. At the player's row it inserts self_data into the value
    /// list and sorts it again, so the player's value sits at index self_rank - 1 and the rows
    /// below move down by one.
    /// </summary>
    void show_rank_list()
    {
        // Ranks outside 1 to 10, including 0, show the unranked text.
        if (steps_list[(int)now].self_rank > 0 && steps_list[(int)now].self_rank <= 10)
        {
            Globals.languageTable.SetText(self_rank_text, "self_rank", steps_list[(int)now].self_rank.ToString());
        }
        else
        {
            Globals.languageTable.SetText(self_rank_text, "self_rank_no");
        }
        // Without a bribe only the ranked value is shown. With one, the bribed value and the real
        // value are shown together.
        if (Mathf.Approximately(bribe_ratio, 0.0f))
        {
            Globals.languageTable.SetText(self_data_text, steps_list[(int)now].winner_data_type + "_self_data",
            steps_list[(int)now].self_data.ToString("F0"));
        }
        else
        {
            Globals.languageTable.SetText(self_data_text, steps_list[(int)now].winner_data_type + "_self_data_have_bribe",
            steps_list[(int)now].self_data.ToString("F0"), steps_list[(int)now].self_real_data.ToString("F0"));
        }
        for (int i = 1; i <= 10; ++i)
        {
            GameObject rank_item_obj = null;
            if (i == steps_list[(int)now].self_rank)
            {
                steps_list[(int)now].data_on_rank_list.Add(steps_list[(int)now].self_data);
                steps_list[(int)now].data_on_rank_list.Sort();
                steps_list[(int)now].data_on_rank_list.Reverse();
                rank_item_obj = (GameObject)Instantiate(self_rank_item);
                // The top three rows are colored with winner_colors. The player's row colors its
                // background, and other rows color their name and value text.
                if (i <= 3)
                {
                    rank_item_obj.GetComponent<RankItem>().item_bg.color = winner_colors[i - 1];
                }
            }
            else
            {
                rank_item_obj = (GameObject)Instantiate(noraml_rank_item);
                if (i <= 3)
                {
                    rank_item_obj.GetComponent<RankItem>().item_name.color = winner_colors[i - 1];
                    rank_item_obj.GetComponent<RankItem>().item_data.color = winner_colors[i - 1];
                }
            }
            item_destory_list.Add(rank_item_obj);
            rank_item_obj.SetActive(true);
            rank_item_obj.transform.SetParent(rank_item_layout.transform);
            rank_item_obj.transform.localScale = Vector3.one;
            rank_item_obj.transform.localRotation = Quaternion.identity;
            rank_item_obj.transform.localPosition = Vector3.zero;
            rank_item_obj.GetComponent<RankItem>().item_name.text = MultiLanguageTable.GetText("item_name", i.ToString(),
                MultiLanguageTable.GetText(steps_list[(int)now].names_on_rank_list[i-1]));
            rank_item_obj.GetComponent<RankItem>().item_data.text = MultiLanguageTable.GetText(steps_list[(int)now].winner_data_type + "_self_data",
                steps_list[(int)now].data_on_rank_list[i-1].ToString("F0"));

        }
    }

    /// <summary>
    /// Resets the award panel, destroys the rank rows and advances to the next stage. It re-enables
    /// the skip button that show_assist_words_and_set_award_data disabled.
    /// </summary>
    public void award_ui_panel_close()
    {
        assist_lines.reset();
        cash_increase_text.text = "";
        exposure_all_text.text = "";
        award_ui_end_btn.gameObject.SetActive(false);
        award_ui_panel.SetActive(false);
        jump_over_btn.interactable = true;
        for (int i = 0; i < item_destory_list.Count; ++i)
        {
            Destroy(item_destory_list[i]);
        }
        do_next_step();
    }

    /// <summary>
    /// Undoes everything Open changed and ends the ceremony period: the next ceremony's thresholds
    /// grow because ceremony_times rises, and quarterly income and the bribe start again from zero.
    /// The game ending opens when all three award flags are set and it has not been seen yet.
    /// </summary>
    public override void Close()
    {
        mainCanvas.SetActive(true);
        furnituresystem.SetActive(true);
        worldspaceuicamera.SetActive(true);
        camara_bloom.enabled = true;
        camara_tonemapping_color_grading.enabled = true;
        allow_esc_close = true;
        Globals.self.ceremony_times += 1;
        Globals.self.cash_increase_during_quarter = 0.0f;
        bribe_ratio = 0.0f;
        // The list is copied, so Open's later Clear does not empty the stored record.
        AwardRecord.Record r = new AwardRecord.Record(new List<string>(award_record_list));
        Globals.self.award_record_list.Add(r);
        Globals.self.save_to_file();
        Globals.office_scene.PauseTime(false);
        Globals.office_scene.top_label.SetActive(true);
        mute_floor_to_pos_nearest_girl(false);
        Globals.bgm_player.Play();
        bgm_source.Stop();
        base.Close();
        if (Globals.test_ceremony)
        {
            Globals.self.date = new System.DateTime(2018, 4, 15);
        }
        if (Globals.self.has_seen_game_ending == false && Globals.self.win_highest_quarterly_income_company_award
            && Globals.self.win_most_attractive_girl_award && Globals.self.win_best_girl_award)
        {
            Globals.office_scene.open_game_ending_wnd();
            if (Globals.steam_launch)
            {
                // Only Normal and Easy unlock a clear achievement here. Other difficulties reach
                // the ending without one.
                switch (Globals.self.difficulty)
                {
                    case PlayerInfo.Difficulty.Normal:
                        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.normal_mode_clear);
                        break;
                    case PlayerInfo.Difficulty.Easy:
                        Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.easy_mode_clear);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Skips the rest of the current stage. It hides the stage's panels, stops the drums and
    /// destroys any nominee rows still shown. It clears the pending actions before jump_over
    /// re-enters the stage handler with is_jump_over set. That handler uses the existing ranking if
    /// there is one, or builds it first and then goes straight to the award panel.
    /// </summary>
    public void jump_over_btn_clicked()
    {
        nomination_object.SetActive(false);
        award_winner_objcet.SetActive(false);
        host_words_object.SetActive(false);
        steps_list[(int)now].type_writer.gameObject.SetActive(false);
        audioSource.Stop();
        foreach (MultiLanguageUIText text in nomination_layout.GetComponentsInChildren<MultiLanguageUIText>())
        {
            Destroy(text.gameObject);
        }
        ClearAllActions();
        steps_list[(int)now].jump_over();
    }

    /// <summary>
    /// Static and shared with every instance. It is the index into steps_list used throughout,
    /// reset in Open and advanced only by do_next_step.
    /// </summary>
    public static ceremony_step now = ceremony_step.ceremony_begin;
    public UnityEngine.AudioSource bgm_source;
    public AudioClip[] BGM;
    public AudioClip drum_begin;
    public AudioClip drum_loop;
    public AudioClip drum_end;

    public GameObject award_ui_panel;
    public UnityEngine.UI.Image award_ui_picture;
    public TypeWriterText assist_lines;
    public Button award_ui_end_btn;
    public MultiLanguageUIText award_ui_end_btn_text;
    public MultiLanguageUIText cash_increase_text;
    public MultiLanguageUIText exposure_all_text;
    public MultiLanguageUIText self_rank_text;
    public MultiLanguageUIText self_data_text;
    public GameObject noraml_rank_item;
    public GameObject self_rank_item;
    public UnityEngine.UI.LayoutGroup rank_item_layout;
    public UnityEngine.UI.Button jump_over_btn;

    /// <summary>
    /// The girl whose audio the ceremony controls. It is set when the window opens and cleared by
    /// Close through mute_floor_to_pos_nearest_girl(false).
    /// </summary>
    private Girl muted_girl_cache = null;
    /// <summary>
    /// The player's bonus applied to ranked values as a factor of 1 + bribe_ratio. Close resets it
    /// to 0, and 0 selects the no-bribe data text and achievements.
    /// </summary>
    public float bribe_ratio = 0.0f;
    /// <summary>
    /// One ranking entry, either a rival threshold with an empty name or one of the player's girls
    /// with a stage name. CompareTo negates the float comparison, so List.Sort puts the largest
    /// compare_num first.
    /// </summary>
    class GirlNominationData : System.IComparable
    {
        public string name;
        public float compare_num;
        public int rank;

        public GirlNominationData()
        {
            name = "";
            compare_num = 0.0f;
            rank = 0;
        }

        public GirlNominationData(string name)
        {
            this.name = name;
            compare_num = 0.0f;
            rank = 0;
        }

        /// <summary>
        /// Rival constructor. The empty name tells girls_nomination to give the entry a random name
        /// from its pool.
        /// </summary>
        public GirlNominationData(float num)
        {
            name = "";
            compare_num = num;
            rank = 0;
        }

        /// <summary>
        /// The sign is reversed to get descending order. For example, 480 against 300 returns -1,
        /// so 480 sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return -1;

            GirlNominationData otherData = obj as GirlNominationData;
            if (otherData.compare_num != -1.0f)
                return -1 * compare_num.CompareTo(otherData.compare_num);
            else
                throw new System.ArgumentException("Object is not a Temperature");
        }
    }
} 
