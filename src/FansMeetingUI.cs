/*
 * Runs a fan-meeting window, keeps the per-session numbers that drive its effect, and holds
 * several other office windows and data types. The meeting flow goes Open (reset the UI, new
 * FansMeetingData, pause time, queue the session chooser), then fans_meeting_start, which writes
 * one description per chosen session and queues a scrolling Sequence that ends in show_effect;
 * skip jumps straight to that end. FansMeetingData sums the MeetingSessionData presets for
 * display, and FansMeetingEffect counts down a timed effect attached to a girl. Finance shows the
 * monthly bill, a per-item breakdown and a pay mode whose once-per-month resets are guarded by a
 * flag; FireGirl, FunctionCall and FurData are smaller helpers.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FansMeetingUI : Window
{
    /// <summary>
    /// Header shown only while a meeting is playing; init_ui hides it and fans_meeting_start shows
    /// it.
    /// </summary>
    public GameObject title;
    public FansMeetingData meeting_data;
    private GirlData girl_data_ref;
    public Window choose_meeting_session;
    /// <summary>
    /// Pool of description labels indexed in step with meeting_data.sessions, so it must hold at
    /// least as many entries as there can be sessions.
    /// </summary>
    public List<Text> desc_texts;
    public RectTransform desc_layout;
    public GameObject effect_texts_group;
    /// <summary>
    /// Cached RectTransform of the scroll view; looked up once in init_ui and resized there and in
    /// show_effect.
    /// </summary>
    private RectTransform desc_rect_transform;
    public ScrollRect desc_scrollrect;
    public GameObject effect_summation_display;
    public Scrollbar scrollbar;
    public Text text_dec;
    public Text text_ratio;
    public Text text_duration;
    public Text text_tired;
    public Button skip_button;
    /// <summary>
    /// The labels actually filled for the current meeting, rebuilt in set_texts; its count decides
    /// the scroll steps and whether scrolling stays on at the end.
    /// </summary>
    private List<Text> opened_texts;

    /// <summary>
    /// Height of one description line; the viewport is 2 of these while idle, and each scroll step
    /// moves by this plus text_padding.
    /// </summary>
    public float fixed_text_height;
    public float text_padding;
    /// <summary>
    /// Pause between scroll steps and before the effect summary appears.
    /// </summary>
    public float text_stop_duration;
    public float text_scroll_duration;
    
    public override void FrameFunc()
    {
        base.FrameFunc();
    }

    public override void Open()
    {
        // Resets the UI before new meeting data is created, so nothing from a previous meeting
        // stays visible.
        this.init_ui();
        this.meeting_data = new FansMeetingData();
        // girl_ref is not declared here, so it comes from the Window base; the girl chosen in the
        // office becomes the meeting's subject.
        this.girl_ref = Globals.office_scene.choosen_girl;
        this.girl_data_ref = this.girl_ref.girl_data;
        base.Open();
        // Game time stays paused for as long as this window is open; Close resumes it.
        Globals.office_scene.PauseTime(true);
        // Queues the session chooser as a pop-up; the meeting itself only starts when
        // fans_meeting_start is called later.
        Globals.LevelController.pop_wnds_queue.In(this.choose_meeting_session, 0f, true);
        Globals.office_scene.top_label.SetActive(false);
    }

    public override void Close()
    {
        base.Close();
        Globals.office_scene.PauseTime(false);
        Globals.office_scene.top_label.SetActive(true);
    }

    public void finish_fans_meeting()
    {
        // Closes first so time resumes before the target dialog opens; the achievement is only
        // unlocked when steam_launch is set.
        this.Close();
        Globals.office_scene.achieve_target_dialog("fans_meeting_target");
        if (Globals.steam_launch)
            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.first_fans_meeting);
    }

    public void init_ui()
    {
        this.title.SetActive(false);
        this.skip_button.gameObject.SetActive(false);
        this.effect_summation_display.SetActive(false);
        this.effect_texts_group.SetActive(true);
        this.set_scrollbar_image(false);
        if (this.desc_rect_transform == null)
            this.desc_rect_transform = this.desc_scrollrect.gameObject.GetComponent<RectTransform>();
        // Sets the idle viewport height to two lines, e.g. fixed_text_height 40 gives 80;
        // show_effect later enlarges it.
        this.desc_rect_transform.sizeDelta = new Vector2(this.desc_rect_transform.sizeDelta.x, this.fixed_text_height * 2f);
        this.desc_scrollrect.gameObject.SetActive(false);
    }

    public void fans_meeting_start()
    {
        this.title.SetActive(true);
        this.skip_button.gameObject.SetActive(true);
        // Texts must be filled before the action is built, because set_meeting_on_action counts
        // opened_texts to decide how many scroll steps to queue.
        this.set_texts();
        this.set_meeting_on_action();
    }

    public void set_texts()
    {
        // Starts a fresh list each meeting; every pooled label is first hidden, and its fade
        // component is turned back on in case adjust_text_alpha turned it off last time.
        this.opened_texts = new List<Text>();
        foreach (Component desc_text in this.desc_texts)
        {
            desc_text.gameObject.SetActive(false);
            desc_text.gameObject.GetComponent<TextFadeInOut>().enabled = true;
        }
        for (int index = 0; index < this.meeting_data.sessions.Count; ++index)
        {
            string key = "";
            // Only the first session names the girl by her localized stage name; later ones use
            // the "girl_name_instead" text as the subject.
            if (index == 0)
                key = MultiLanguageTable.GetText(this.girl_data_ref.stage_name);
            else
                key = MultiLanguageTable.GetText("girl_name_instead");
            string[] args = new string[1] {key};
            // An improvise description also takes the company name as a second format argument.
            if (this.meeting_data.sessions[index].get_type() == MeetingSessions.improvise)
            {
                args = new string[2] {key, Globals.self.company_name};
            }
            // The localization key is the session type name plus "_desc", e.g.
            // MeetingSessions.dream gives "dream_desc".
            this.desc_texts[index].text = MultiLanguageTable.GetText(this.meeting_data.sessions[index].get_type().ToString() + "_desc", args);
            this.desc_texts[index].rectTransform.sizeDelta = new Vector2(this.desc_texts[index].rectTransform.sizeDelta.x, this.fixed_text_height);
            this.desc_texts[index].gameObject.SetActive(true);
            this.opened_texts.Add(this.desc_texts[index]);
        }
        // Scrolling by the user stays off while the scripted scroll runs; show_effect turns it
        // back on.
        this.desc_scrollrect.enabled = false;
        this.desc_scrollrect.gameObject.SetActive(true);
    }

    public void set_meeting_on_action()
    {
        // Puts the first line half a line below the top; every MoveTo target below is computed
        // from this start value, since anchoredPosition is read when each action is built.
        this.desc_layout.anchoredPosition = new Vector2(0f, this.fixed_text_height * -0.5f);
        Sequence cocos2dAction = new Sequence();
        for (int index = 0; index < this.opened_texts.Count; ++index)
        {
            // The first step moves straight away; later steps wait text_stop_duration first. With
            // height 40 and padding 10 the targets are -20+50=30, -20+100=80, -20+150=130 and so
            // on, one line further each step.
            if (index == 0)
                cocos2dAction.actions.Add(new MoveTo(this.desc_layout.transform, this.desc_layout.anchoredPosition + new Vector2(0f, (this.fixed_text_height + this.text_padding) * (index + 1)), this.text_scroll_duration, true, 0.0f, true, true));
            else
            {
                cocos2dAction.actions.Add(new SleepFor(this.text_stop_duration, true));
                cocos2dAction.actions.Add(new MoveTo(this.desc_layout.transform, this.desc_layout.anchoredPosition + new Vector2(0f, (this.fixed_text_height + this.text_padding) * (index + 1)), this.text_scroll_duration, true, 0.0f, true, true));
            }
        }
        // After the last line there is one more pause, then show_effect runs through a
        // FunctionCall at the end of the sequence.
        cocos2dAction.actions.Add(new SleepFor(this.text_stop_duration, true));
        cocos2dAction.actions.Add(new FunctionCall(() => show_effect()));
        this.AddAction(cocos2dAction);
    }

    /// <summary>
    /// Ends the scripted part: shows the summary, hides skip, widens the viewport to four lines
    /// plus padding (e.g. (40+10)*4=200) and allows Escape to close.
    /// </summary>
    public void show_effect()
    {
        this.effect_summation_display.SetActive(true);
        this.skip_button.gameObject.SetActive(false);
        this.desc_rect_transform.sizeDelta = new Vector2(this.desc_rect_transform.sizeDelta.x, (this.fixed_text_height + this.text_padding) * 4f);
        this.desc_scrollrect.enabled = true;
        this.set_scrollbar_image(true);
        // Called after scrolling is enabled so that, when all lines fit, adjust_text_alpha can
        // turn scrolling back off.
        this.adjust_text_alpha();
        this.allow_esc_close = true;
    }

    public void adjust_text_alpha()
    {
        // With more than four lines the texts cannot all fit in the four-line viewport, so
        // scrolling and the scrollbar stay on and the fade components keep running.
        if (this.opened_texts.Count > 4)
            return;
        foreach (Graphic openedText in this.opened_texts)
        {
            // The fade component is turned off before alpha is forced to 1 so it cannot change the
            // colour again; set_texts turns it back on.
            openedText.gameObject.GetComponent<TextFadeInOut>().enabled = false;
            Color color = openedText.color;
            color.a = 1f;
            openedText.color = color;
        }
        this.set_scrollbar_image(false);
        this.desc_scrollrect.enabled = false;
        // Four or fewer lines fit in the viewport, so the layout returns to its origin and every
        // line is shown at once.
        this.desc_layout.anchoredPosition = new Vector2(0.0f, 0.0f);
    }

    public void set_scrollbar_image(bool visible)
    {
        this.scrollbar.gameObject.GetComponent<Image>().enabled = visible;
        // Assumes the scrollbar's first child has its own first child with an Image (the handle);
        // both it and the track image are toggled together.
        this.scrollbar.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = visible;
    }

    public void skip()
    {
        // Clearing the queued actions first stops the sequence from reaching its own FunctionCall
        // and running show_effect a second time.
        this.ClearAllActions();
        this.show_effect();
        this.skip_button.gameObject.SetActive(false);
    }

    public void update_effect_display(float dec, float ratio, int duration, float tired)
    {
        // Fractions are shown as whole percentages, e.g. dec 0.25 gives "25".
        this.text_dec.text = MultiLanguageTable.GetText("bad_public_dec", new string[] {(dec * 100f).ToString("F0")});
        this.text_ratio.text = MultiLanguageTable.GetText("bad_public_inc_ratio_debuff", new string[] {(ratio * 100f).ToString("F0")});
        // duration is divided by 24 and shown with one decimal, e.g. 96 gives "4.0".
        this.text_duration.text = MultiLanguageTable.GetText("debuff_duration", new string[] {((float) duration / 24f).ToString("F1")});
        this.text_tired.text = MultiLanguageTable.GetText("tired_cost", new string[] {(tired * 100f).ToString("F0")});
    }

    public void quit()
    {
        this.Close();
    }
}

public class FansMeetingData
{
    /// <summary>
    /// Sessions picked for the current meeting; only calculate_meeting_effect_duration reads this
    /// field, the other calculations take a list argument.
    /// </summary>
    public List<MeetingSessionData> sessions = new List<MeetingSessionData>();
    
    public float calculate_bad_public_index_dec(List<MeetingSessionData> sessions)
    {
        float num = 0.0f;
        foreach (MeetingSessionData session in sessions)
            num += session.bad_public_opinion_index_dec;
        return num;
    }

    public float calculate_bad_public_opinion_dec_ratio(List<MeetingSessionData> sessions)
    {
        float num = 0.0f;
        foreach (MeetingSessionData session in sessions)
            num += session.bad_public_opinion_dec_ratio;
        // The summed ratio is clamped to 0–1000; e.g. hard_childhood plus chatting_record gives
        // 0.15+0.25=0.4.
        return Mathf.Clamp(num, 0.0f, 1000f);
    }

    public int calculate_rand_evt_counter_inc(List<MeetingSessionData> sessions)
    {
        int num = 0;
        foreach (MeetingSessionData session in sessions)
            num += session.counter_inc;
        return num;
    }

    public float calculate_tired_inc(List<MeetingSessionData> sessions)
    {
        // Tiredness is 0.05 plus 0.05 per session, capped at 1: three sessions give 0.2, and 19 or
        // more sessions give 1.
        return Mathf.Clamp01(0.05f + (float) sessions.Count * 0.05f);
    }

    public float calculate_price_index(List<MeetingSessionData> sessions)
    {
        float num = 0.0f;
        foreach (MeetingSessionData session in sessions)
            num += session.price;
        return num;
    }

    public int calculate_meeting_effect_duration()
    {
        // 30 plus 22 per session, e.g. three sessions give 96, which update_effect_display shows
        // as 4.0.
        return 30 + 22 * this.sessions.Count;
    }

    public float calculate_meeting_duration()
    {
        return 0.0f;
    }
}

public class FansMeetingEffect
{
    /// <summary>
    /// Length of the effect in the same units as counter; the text helpers divide it by 24.
    /// </summary>
    public int duration;
    public int counter;
    public string name;
    public float bad_public_opinion_dec_ratio;
    public GirlData girl_data_ref;
    public float cost;

    public FansMeetingEffect(int _duration, float ratio)
    {
        this.duration = _duration;
        this.bad_public_opinion_dec_ratio = ratio;
    }

    /// <summary>
    /// Attaches this effect to the girl, replacing whatever fans_meeting_effect she had before.
    /// </summary>
    public void init_effect(GirlData girl)
    {
        this.girl_data_ref = girl;
        girl.fans_meeting_effect = this;
    }

    public void duration_count_down()
    {
        // The check runs before the increment, so with duration 96 the effect is detached on the
        // 97th call, when counter has reached 96.
        if (this.counter >= this.duration)
        {
            this.girl_data_ref.fans_meeting_effect = null;
        }
        ++this.counter;
    }

    public string get_rest_time()
    {
        // Remaining units divided by 24 with one decimal, e.g. duration 96 and counter 48 give
        // "2.0".
        return ((this.duration - this.counter) / 24f).ToString("F1");
    }
}

public class MeetingSessionData
{
    private MeetingSessions session;
    public float bad_public_opinion_index_dec;
    public float bad_public_opinion_dec_ratio;
    public int counter_inc;
    public float price;

    /// <summary>
    /// The session type is readable only here, since its field is private and set once in the
    /// constructor.
    /// </summary>
    public MeetingSessions get_type()
    {
        return this.session;
    }

    /// <summary>
    /// Each session type sets fixed presets; any field a case does not set keeps its default of 0,
    /// so e.g. prove_no_kids has no dec ratio and several types add no counter_inc, and a type
    /// missing from the switch leaves every value 0.
    /// </summary>
    public MeetingSessionData(MeetingSessions _session)
    {
        this.session = _session;
        switch (_session)
        {
            case MeetingSessions.hard_childhood:
                this.bad_public_opinion_index_dec = 1f;
                this.bad_public_opinion_dec_ratio = 0.15f;
                this.price = 0.3f;
                break;
            case MeetingSessions.hard_working:
                this.bad_public_opinion_index_dec = 0.4f;
                this.bad_public_opinion_dec_ratio = 0.12f;
                this.price = 0.2f;
                this.counter_inc = 3;
                break;
            case MeetingSessions.dream:
                this.bad_public_opinion_index_dec = 0.3f;
                this.bad_public_opinion_dec_ratio = 0.15f;
                this.price = 0.2f;
                break;
            case MeetingSessions.against_bad_rumors:
                this.bad_public_opinion_index_dec = 2f;
                this.bad_public_opinion_dec_ratio = 0.1f;
                this.price = 2f;
                this.counter_inc = 15;
                break;
            case MeetingSessions.chatting_record:
                this.bad_public_opinion_index_dec = 1f;
                this.bad_public_opinion_dec_ratio = 0.25f;
                this.price = 0.8f;
                this.counter_inc = 9;
                break;
            case MeetingSessions.prove_single:
                this.bad_public_opinion_index_dec = 4f;
                this.bad_public_opinion_dec_ratio = 0.13f;
                this.price = 1.5f;
                this.counter_inc = 12;
                break;
            case MeetingSessions.prove_no_kids:
                this.bad_public_opinion_index_dec = 1f;
                this.price = 1f;
                this.counter_inc = 9;
                break;
            case MeetingSessions.prove_real_woman:
                this.bad_public_opinion_index_dec = 3f;
                this.bad_public_opinion_dec_ratio = 0.05f;
                this.price = 2f;
                break;
            case MeetingSessions.prove_real_tits:
                this.bad_public_opinion_index_dec = 3f;
                this.bad_public_opinion_dec_ratio = 0.08f;
                this.price = 1f;
                this.counter_inc = 9;
                break;
            case MeetingSessions.prove_natural_face:
                this.bad_public_opinion_index_dec = 2f;
                this.bad_public_opinion_dec_ratio = 0.1f;
                this.price = 1f;
                this.counter_inc = 9;
                break;
            case MeetingSessions.invite_besties:
                this.bad_public_opinion_index_dec = 2.5f;
                this.bad_public_opinion_dec_ratio = 0.12f;
                this.price = 1f;
                break;
            case MeetingSessions.show_as_a_good_daughter:
                this.bad_public_opinion_index_dec = 3f;
                this.bad_public_opinion_dec_ratio = 0.22f;
                this.price = 3f;
                this.counter_inc = 21;
                break;
            case MeetingSessions.pair_photo_with_fans:
                this.bad_public_opinion_index_dec = 3f;
                this.bad_public_opinion_dec_ratio = 0.1f;
                this.price = 0.5f;
                break;
            case MeetingSessions.improvise:
                this.bad_public_opinion_index_dec = 1.5f;
                this.bad_public_opinion_dec_ratio = 0.18f;
                this.price = 1f;
                break;
            case MeetingSessions.tear_of_joy:
                this.bad_public_opinion_index_dec = 1.5f;
                this.bad_public_opinion_dec_ratio = 0.1f;
                this.price = 0.5f;
                this.counter_inc = 9;
                break;
        }
    }
}

/// <summary>
/// Holds two localized labels, one for a fan's name and one for that fan's words, with no logic of
/// its own.
/// </summary>
public class FansWordUI : MonoBehaviour
{
    public MultiLanguageUIText fans_name;
    public MultiLanguageUIText fans_words;
}

public class Finance : Window
{
    /// <summary>
    /// Paired row lists for the salary breakdown: index 0 is used for the live-room manager total
    /// and later indices for hired girls, so both lists need at least one more entry than the
    /// number of hired girls.
    /// </summary>
    public List<MultiLanguageUIText> girl_salary_name_records = new List<MultiLanguageUIText>();
    public List<MultiLanguageUIText> girl_salary_number_records = new List<MultiLanguageUIText>();

    public GameObject brief_panel;
    public MultiLanguageUIText date_year;
    public MultiLanguageUIText date_month;
    public MultiLanguageUIText out_title;
    public MultiLanguageUIText out_cash;
    public MultiLanguageUIText in_title;
    public MultiLanguageUIText in_cash;
    public MultiLanguageUIText rent;
    public MultiLanguageUIText rent_number;
    public MultiLanguageUIText salary;
    public MultiLanguageUIText salary_sum;
    public MultiLanguageUIText water_gas_power;
    public MultiLanguageUIText water_gas_power_number;
    public MultiLanguageUIText net;
    public MultiLanguageUIText net_number;
    public MultiLanguageUIText office_stuff;
    public MultiLanguageUIText office_stuff_number;
    public MultiLanguageUIText snacks;
    public MultiLanguageUIText snacks_number;
    public MultiLanguageUIText cleaning;
    public MultiLanguageUIText cleaning_number;
    public MultiLanguageUIText debt;
    public MultiLanguageUIText debt_number;
    public MultiLanguageUIText sum_cash;
    public MultiLanguageUIText sum_cash_number;
    public MultiLanguageUIText detail_item;
    public MultiLanguageUIText detail_info;
    public Image detail_cost_icon;
    public MultiLanguageUIText detail_cost_number;
    
    public GameObject detail_panel;
    public Button close_btn;
    public Button pay_btn;
    public MultiLanguageUIText pay_btn_text;
    public Color in_det;
    public Color no_det;
    public Image det_img;
    /// <summary>
    /// Every sprite loaded from UI/icon_bill_item in Awake, searched by name in
    /// GetIconSpriteByName.
    /// </summary>
    private Sprite[] icon_sprites;
    /// <summary>
    /// Month-end tip created by OpenToPay; Close destroys it and clears the reference.
    /// </summary>
    private GameObject tip;
    /// <summary>
    /// Set once the month-end resets in PayThisMonth have run and cleared only when a payment
    /// succeeds, so a failed payment and a retry do not repeat them.
    /// </summary>
    private bool month_reset_done;
    
    public override void Awake()
    {
        base.Awake();
        this.icon_sprites = Resources.LoadAll<Sprite>("UI/icon_bill_item");
    }

    /// <summary>
    /// Linear search by sprite name; returns null when no loaded sprite has that name.
    /// </summary>
    public Sprite GetIconSpriteByName(string name)
    {
        for (int index = 0; index < this.icon_sprites.Length; ++index)
        {
            if (this.icon_sprites[index].name == name)
                return this.icon_sprites[index];
        }
        return (Sprite) null;
    }

    public override void Open()
    {
        // Open always starts on the summary panel with the pay button hidden; OpenToPay then
        // switches to pay mode after calling this.
        base.Open();
        Globals.office_scene.PauseTime(true);
        this.brief_panel.SetActive(true);
        this.detail_panel.SetActive(false);
        this.pay_btn.gameObject.SetActive(false);
        this.CloseDetail();
        this.UpdateUI();
    }

    public void UpdateUI()
    {
        Globals.languageTable.SetText(this.date_year, "date_year", new string[] {Globals.self.date.Year.ToString()});
        Globals.languageTable.SetText(this.date_month, "date_month", new string[] {Globals.self.date.Month.ToString()});
        Globals.languageTable.SetText(this.out_title, "out_title");
        this.out_cash.text = Globals.self.GetAllFeeMonthly().ToString();
        Globals.languageTable.SetText(this.in_title, "in_title");
        this.in_cash.text = Globals.self.GetInComingThisMonth().ToString();
        Globals.languageTable.SetText(this.rent, "rent");
        // Amounts are shown with a "￥" prefix; salary uses the "0" format so it prints without
        // decimals.
        this.rent_number.text = "￥" + Globals.self.GetOfficeRent().ToString();
        Globals.languageTable.SetText(this.salary, "salary");
        this.salary_sum.text = "￥" + Globals.self.GetSalarySum().ToString("0");
        Globals.languageTable.SetText(this.water_gas_power, "water_gas_power");
        this.water_gas_power_number.text = "￥" + Globals.self.GetWaterGasPowerFee().ToString();
        Globals.languageTable.SetText(this.net, "net");
        this.net_number.text = "￥" + Globals.self.GetNetFee().ToString();
        Globals.languageTable.SetText(this.office_stuff, "office_stuff");
        this.office_stuff_number.text = "￥" + Globals.self.GetOfficeStuffFee().ToString();
        Globals.languageTable.SetText(this.snacks, "snacks");
        this.snacks_number.text = "￥" + Globals.self.GetSnacksFee().ToString();
        Globals.languageTable.SetText(this.cleaning, "cleaning");
        this.cleaning_number.text = "￥" + Globals.self.GetCleaningFee().ToString();
        Globals.languageTable.SetText(this.debt, "debt");
        this.debt_number.text = "￥" + Globals.self.debt_cash;
        Globals.languageTable.SetText(this.sum_cash, "sum_cash");
        this.sum_cash_number.text = Globals.self.cash_amount.ToString("0");
        Globals.languageTable.SetText(this.pay_btn_text, "out_btn_text", new string[] {Globals.self.GetAllFeeMonthly().ToString()});
        Globals.languageTable.SetText(this.assistant_text, "finance_intro");
        // The debt image takes the in_det colour while any debt remains and no_det otherwise.
        if (Globals.self.debt_cash > 0)
            this.det_img.color = this.in_det;
        else
            this.det_img.color = this.no_det;
    }

    public override void Close()
    {
        base.Close();
        Globals.office_scene.PauseTime(false);
        // Destroys the month-end tip if one was created, so reopening does not leave an old tip
        // behind.
        if ((UnityEngine.Object) this.tip != (UnityEngine.Object) null)
        {
            UnityEngine.Object.Destroy((UnityEngine.Object) this.tip);
            this.tip = (GameObject) null;
        }
    }

    public void CloseDetail()
    {
        this.brief_panel.SetActive(true);
        this.detail_panel.SetActive(false);
        // Escape-to-close is only enabled again when the close button is visible; in pay mode it
        // stays hidden, so Escape cannot dismiss an unpaid bill.
        if (!this.close_btn.gameObject.activeSelf)
            return;
        this.allow_esc_close = true;
    }

    /// <summary>
    /// The button's GameObject name acts both as the localization key for the item title and as the
    /// selector for which breakdown to show.
    /// </summary>
    public void CostDetail(GameObject btn)
    {
        this.allow_esc_close = false;
        this.brief_panel.SetActive(false);
        this.detail_panel.SetActive(true);
        Globals.languageTable.SetText(this.detail_item, btn.name);
        // Every salary row is hidden first, so rows from an earlier view with more hired girls do
        // not remain.
        for (int index = 0; index < this.girl_salary_name_records.Count; ++index)
        {
            this.girl_salary_name_records[index].gameObject.SetActive(false);
            this.girl_salary_number_records[index].gameObject.SetActive(false);
        }
        if (btn.name == "salary")
        {
            this.detail_info.gameObject.SetActive(false);
            this.detail_cost_number.text = "￥" + Globals.self.GetSalarySum().ToString();
            this.girl_salary_name_records[0].gameObject.SetActive(true);
            this.girl_salary_number_records[0].gameObject.SetActive(true);
            Globals.languageTable.SetText(this.girl_salary_name_records[0], "live_room_mgrs_salary_sum");
            this.girl_salary_number_records[0].text = "￥" + Globals.self.get_live_room_mgr_salary_sum();
            // Girl rows start at 1 because row 0 holds the live-room manager total; only hired
            // girls take a row, so the rows stay packed with no gaps.
            int row = 1;
            for (int i = 0; i < Globals.self.girl_datas.Count; ++i)
            {
                GirlData girlData = Globals.self.girl_datas[i];
                if (girlData.hired)
                {
                    this.girl_salary_name_records[row].gameObject.SetActive(true);
                    this.girl_salary_number_records[row].gameObject.SetActive(true);
                    this.girl_salary_name_records[row].text = girlData.stage_name;
                    this.girl_salary_number_records[row].text = "￥" + girlData.salary;
                    ++row;
                }
            }
            this.detail_cost_icon.sprite = this.GetIconSpriteByName("icon_bill_salary");
        }
        else
        {
            this.detail_info.gameObject.SetActive(true);
            if (btn.name == "rent")
            {
                string key = "";
                // Shows the office level plus one and the current office's rent, both from
                // office_list at the player's office_level.
                string str = key + MultiLanguageTable.GetText("rent_detail", new string[] {(Globals.self.office_level + 1).ToString(), Globals.office_scene.office_list[Globals.self.office_level].rent_price.ToString("F0")});
                this.detail_info.text = str;
                this.detail_cost_number.text = "￥" + Globals.office_scene.office_list[Globals.self.office_level].rent_price.ToString("F0");
                this.detail_cost_icon.sprite = this.GetIconSpriteByName("icon_bill_rent");
            }
            else if (btn.name == "net")
            {
                int hiredCount = Globals.self.GetHiredCount();
                Globals.languageTable.SetText(this.detail_info, "net_detail", new string[] {hiredCount.ToString()});
                this.detail_cost_number.text = "￥" + Globals.self.GetNetFee().ToString();
                this.detail_cost_icon.sprite = this.GetIconSpriteByName("icon_bill_broadband");
            }
            else if (btn.name == "snacks")
            {
                Globals.languageTable.SetText(this.detail_info, btn.name + "_detail");
                this.detail_cost_number.text = "￥" + Globals.self.GetSnacksFee().ToString();
                this.detail_cost_icon.sprite = this.GetIconSpriteByName("icon_bill_snacks");
            }
            else if (btn.name == "water_gas_power")
            {
                Globals.languageTable.SetText(this.detail_info, btn.name + "_detail");
                this.detail_cost_number.text = "￥" + Globals.self.GetWaterGasPowerFee().ToString();
                this.detail_cost_icon.sprite = this.GetIconSpriteByName("icon_bill_utilities");
            }
            else if (btn.name == "office_stuff")
            {
                Globals.languageTable.SetText(this.detail_info, btn.name + "_detail");
                this.detail_cost_number.text = "￥" + Globals.self.GetOfficeStuffFee().ToString();
                this.detail_cost_icon.sprite = this.GetIconSpriteByName("icon_bill_equipment");
            }
            else
            {
                // A name outside the known items returns here with the info label shown but its
                // text, cost and icon left from an earlier view.
                if (!(btn.name == "cleaning"))
                    return;
                Globals.languageTable.SetText(this.detail_info, btn.name + "_detail");
                this.detail_cost_number.text = "￥" + Globals.self.GetCleaningFee().ToString();
                this.detail_cost_icon.sprite = this.GetIconSpriteByName("icon_bill_cleaning");
            }
        }
    }

    public void OpenToPay()
    {
        // Gifts are collected before the window opens, and their count is shown in the month-end
        // tip.
        int num = Globals.office_scene.collect_all_gifts();
        this.Open();
        // Pay mode: closing and Escape are blocked, so the window can only be left through
        // PayThisMonth.
        this.close_btn.gameObject.SetActive(false);
        this.pay_btn.gameObject.SetActive(true);
        this.allow_esc_close = false;
        this.tip = Globals.tipDisplay.Msg(MultiLanguageTable.GetText("collect_all_gift_in_month_end", new string[] {num.ToString()}), Color.yellow, Color.gray, 0.1f, this.brief_panel.transform);
    }

    public void PayThisMonth()
    {
        int allFeeMonthly = Globals.self.GetAllFeeMonthly();
        // These monthly resets and salary records run once, before the first payment attempt of
        // the month; retries after a failed ChangeCash do not repeat them.
        if (!this.month_reset_done)
        {
            this.month_reset_done = true;
            // The month's cash growth is moved to the previous-month field and reset; each girl's
            // monthly earnings are cleared and her salary is added to the ending totals.
            Globals.self.cash_increase_previous_month = Globals.self.cash_increase_during_month;
            Globals.self.cash_increase_during_month = 0.0f;
            foreach (GirlData girlData in Globals.self.girl_datas)
            {
                girlData.money_earned_during_month = 0.0f;
                GameEndingData.total_girl_income += girlData.salary;
                girlData.last_month_salary = girlData.salary;
                // A girl paid below her lowest_salary gets a countdown from 2 to 6 inclusive,
                // since the int overload of Random.Range excludes its upper bound.
                if (girlData.last_month_salary < girlData.lowest_salary)
                    girlData.days_to_get_suitable_salary = UnityEngine.Random.Range(2, 7);
            }
        }
        // The fee is passed as a negative cash change; a true result means the payment went
        // through.
        if (Globals.office_scene.ChangeCash(-allFeeMonthly, this.pay_btn, true))
        {
            // Clearing the flag lets next month's payment run the resets again, and the normal
            // close button and Escape are restored.
            this.month_reset_done = false;
            this.Close();
            this.close_btn.gameObject.SetActive(true);
            this.pay_btn.gameObject.SetActive(false);
            this.allow_esc_close = true;
            if (Globals.self.debt_cash > 0)
            {
                // Months with debt are counted; once past Globals.debt_month_have_to_pay, cash
                // strictly greater than the debt opens the collect-debt window, otherwise the
                // cannot-pay window opens.
                ++Globals.self.debt_month;
                if (Globals.self.debt_month > Globals.debt_month_have_to_pay)
                {
                    if ((float) Globals.self.cash_amount > Globals.self.debt_cash)
                        SmallCommonWnd.open_collect_debt_UI();
                    else
                        SmallCommonWnd.open_cannot_pay_UI();
                }
            }
            // When test_pay_in_month_end is set, the game date is moved to a fixed day after
            // paying.
            if (!Globals.test_pay_in_month_end)
                return;
            Globals.self.date = new DateTime(2018, 3, 31);
        }
        else
        {
            // On failure the window is hidden and shown again 0.01 seconds later, and the
            // cannot-pay window appears only if debt remains.
            this.gameObject.SetActive(false);
            Globals.office_scene.SleepThenCallFunction(0.01f, () => this.gameObject.SetActive(true), true);
            if (Globals.self.debt_cash <= 0)
                return;
            SmallCommonWnd.open_cannot_pay_UI();
        }
    }

    public override void FrameFunc()
    {
        // Releasing Escape while the window is open on the detail panel returns it to the summary;
        // in every other case this does nothing.
        if (!Input.GetKeyUp(KeyCode.Escape) || !this.IsOpen() || !this.detail_panel.activeSelf)
            return;
        this.CloseDetail();
    }
}

public class FireGirl : Window
{
    public MultiLanguageUIText girl_salary;
    public Button fire_girl_btn;

    public override void Open()
    {
        base.Open();
        Globals.office_scene.PauseTime(true);
        // The portrait is rebuilt from the chosen girl's skeleton asset each time the window
        // opens.
        this.portrait_skeleton_graphic.skeletonDataAsset = Globals.office_scene.choosen_girl.girl_data.portrait_skeleton;
        this.portrait_skeleton_graphic.Initialize(true);
        // Only girls whose GameObject is named "1", "5" or "8" get slot changes, and that name is
        // parsed as the id passed to refresh_skin.
        if (Globals.office_scene.choosen_girl.gameObject.name == "1" || Globals.office_scene.choosen_girl.gameObject.name == "5" || Globals.office_scene.choosen_girl.gameObject.name == "8")
            this.refresh_skin(int.Parse(Globals.office_scene.choosen_girl.gameObject.name));
        Globals.languageTable.SetText(this.girl_salary, "girl_salary_in_fire_gire", new string[] {Globals.office_scene.choosen_girl.girl_data.salary.ToString()});
    }

    public override void Close()
    {
        base.Close();
        Globals.office_scene.PauseTime(false);
    }

    public void fire_girl()
    {
        this.Close();
        SmallCommonWnd.open_sure_to_fire_girl_UI(Globals.office_scene.choosen_girl);
    }

    /// <summary>
    /// Sets attachment names on the shared skeleton data, choosing one set when steam_launch is set
    /// and another when it is not, then applies them with SetSlotsToSetupPose.
    /// </summary>
    public void refresh_skin(int girl_id)
    {
        Spine.SkeletonData data = this.portrait_skeleton_graphic.Skeleton.data;
        if (!Globals.steam_launch)
        {
            if (girl_id == 1)
                data.FindSlot("11").AttachmentName = "11";
            else if (girl_id == 5)
                data.FindSlot("7").AttachmentName = "7_hx";
            else if (girl_id == 8)
            {
                data.FindSlot("8").AttachmentName = "8_hx";
                data.FindSlot("2").attachmentName = "2_hx";
            }
        }
        else if (girl_id == 1)
            data.FindSlot("11").AttachmentName = "11 - 副本";
        else if (girl_id == 5)
            data.FindSlot("7").AttachmentName = "7";
        else if (girl_id == 8)
        {
            data.FindSlot("8").AttachmentName = "8";
            data.FindSlot("2").attachmentName = "2";
        }
        this.portrait_skeleton_graphic.Skeleton.SetSlotsToSetupPose();
    }
}

public class FunctionCall : Cocos2dAction
{
    private UnityAction action;
    public MonoBehaviour callback;
    public string method;

    /// <summary>
    /// Wraps a delegate so it can run as one step inside an action Sequence, as
    /// set_meeting_on_action does.
    /// </summary>
    public FunctionCall(UnityAction a)
    {
        this.action = a;
    }

    /// <summary>
    /// Runs the delegate as soon as the action starts and ends the action at once, so the next step
    /// in the sequence follows with no delay.
    /// </summary>
    public override void Init()
    {
        this.initialized = true;
        if (this.action != null)
            this.action();
        this.EndAction();
    }
}
public class FurCategory : MonoBehaviour
{
    public List<FurnitureItemOnUI> Fur_Item;
}

public class FurData
{
    public string desc;
    public int BrightnessEffect;
    public int BeautyEffect;
    public int ComfortEffect;
    public int FitEffect;
    public int FaceScoreEffect;
    public int Price;
    public bool inStock;
    public FurnitureType type;
    public FurnitureSubType sub_type;
    [HideInInspector]
    public BackgroundBoard.BackgroundBoardStyle bg_board_style;
    public int unlock_level;
    public Vector3 StartPoint;
    public Vector3 pos;
    public int rotate_state;

    public FurData(FurnitureSubType t)
    {
        this.sub_type = t;
    }

    /// <summary>
    /// Builds one localized line for each non-zero effect, each ending in a newline, in the order
    /// brightness, beauty, comfort, face score, fit; if every effect is 0 the result is an empty
    /// string.
    /// </summary>
    public string provide_effect_string()
    {
        string str = "";
        if (this.BrightnessEffect != 0)
            str = str + MultiLanguageTable.GetText("BrightnessEff", new string[] {this.BrightnessEffect.ToString()}) + "\n";
        if (this.BeautyEffect != 0)
            str = str + MultiLanguageTable.GetText("BeautyEff", new string[] {this.BeautyEffect.ToString()}) + "\n";
        if (this.ComfortEffect != 0)
            str = str + MultiLanguageTable.GetText("ComfortEff", new string[] {this.ComfortEffect.ToString()}) + "\n";
        if (this.FaceScoreEffect != 0)
            str = str + MultiLanguageTable.GetText("FaceScoreEff", new string[] {this.FaceScoreEffect.ToString()}) + "\n";
        if (this.FitEffect != 0)
            str = str + MultiLanguageTable.GetText("FitEff", new string[] {this.FitEffect.ToString()}) + "\n";
        return str;
    }

    /// <summary>
    /// The name and description keys come from the sub_type enum name, with "_desc" added for the
    /// description.
    /// </summary>
    public string provide_name_string()
    {
        return "" + MultiLanguageTable.GetText(this.sub_type.ToString());
    }

    public string provide_desc_string()
    {
        return "" + MultiLanguageTable.GetText(this.sub_type.ToString() + "_desc");
    }
}
