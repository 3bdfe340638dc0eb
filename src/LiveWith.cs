/*
 * Runs a timed joint stream between a host girl and a second girl. When the host has no partner,
 * opening shows a list of hired girls to pick from; when one is already linked, it goes straight
 * to the live layout. BeginLiveWith links the two girls to each other, resumes office time, starts
 * a countdown whose length depends on how close their fan counts are, and starts a recurring Talk
 * loop for each girl. FrameFunc shows the remaining time. UpdateScore sizes the two halves of the
 * score bar from each side's gift value, and EndLive pauses time, shows the totals and offers
 * either gift collection through CollectAll or closing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

    // 连麦 multi line live
public class LiveWith : Window {

	public GameObject girl_prefab;
	public VerticalLayoutGroup girls_layout;

	public Girl host_girl_ref;

	public SkeletonGraphic host_girl_portrait;
	public SkeletonGraphic another_girl_portrait;

    public MultiLanguageUIText host_girl_talk;
    public MultiLanguageUIText another_girl_talk;

    public GameObject progress_bg;
    public Image progress;

    public GameObject Choose_another_Scroll_View;
    public GameObject choose_another_title;

    public MultiLanguageUIText team_name_1;
    public MultiLanguageUIText team_name_2;

    public MultiLanguageUIText team_score_1;
    public MultiLanguageUIText team_score_2;


    public Button collect_gifts_btn;
    public MultiLanguageUIText collect_gifts_text;

    public MultiLanguageUIText time_counter;

    public GiftsList host_gifts_list;

    public GiftsList another_gifts_list;

    List<GameObject> girl_list = new List<GameObject>();

    public RawImage progress_L;

    public RawImage progress_R;

    public Button close_btn;


    public GameObject cash_incoming_prefab;

    public MultiLanguageUIText host_girl_fans_count_label_text;

    public MultiLanguageUIText host_girl_fans_count;
    public MultiLanguageUIText host_girl_talk_level;

    public MultiLanguageUIText another_girl_fans_count;
    public MultiLanguageUIText another_girl_talk_level;


	/// <summary>
	/// Size of progress_L at load. UpdateScore treats this width as a 50% share and scales both
	/// bars from it.
	/// </summary>
	private Vector2 progress_size_cache;

	public override void Awake() {
        base.Awake();

		// Read in Awake, before any UpdateScore call has resized the bar.
		progress_size_cache = progress_L.GetComponent<RectTransform> ().sizeDelta;

    }

	public override void Open()
    {
        base.Open();

		Globals.office_scene.PauseTime (true);

        // Escape and the close button stay off until EndLive or CollectAll turns them back on, so
        // neither is available during selection or the stream.
        allow_esc_close = false;

        close_btn.gameObject.SetActive(false);
        Globals.languageTable.SetText(team_name_1, "team-name", host_girl_ref.girl_data.stage_name);

		host_girl_portrait.skeletonDataAsset = host_girl_ref.girl_data.portrait_skeleton;
		host_girl_portrait.Initialize (true);

        // With no partner linked, only the selection view is shown. An already linked partner
        // skips it and only rebuilds the live layout, without starting a new countdown or Talk
        // loops here.
        if (host_girl_ref.another_girl_live_with == null)
        {
            Globals.languageTable.SetText (team_score_1, "score", "0");
            team_name_2.gameObject.SetActive(false);
            team_score_2.gameObject.SetActive(false);
            collect_gifts_btn.gameObject.SetActive(false);

            choose_another_title.SetActive(true);
            Choose_another_Scroll_View.SetActive(true);

            another_girl_portrait.gameObject.SetActive(false);
            host_girl_talk.transform.parent.gameObject.SetActive(false);
            another_girl_talk.transform.parent.gameObject.SetActive(false);
            host_girl_fans_count.transform.parent.gameObject.SetActive(false);
            another_girl_fans_count.transform.parent.gameObject.SetActive(false);

            host_girl_fans_count_label_text.gameObject.SetActive(true);
            host_girl_fans_count_label_text.transform.parent.gameObject.SetActive(true);
            Globals.languageTable.SetText (host_girl_fans_count_label_text, "girl_fans_count", host_girl_ref.girl_data.fans_data.fans_count.ToString("F0"));

            progress_bg.SetActive(false);

            ChooseAnotherGirlList();
        }
        else
        {
            BeginLiveUI();
        }
    }

	/// <summary>
	/// Places progress_rect beside prev_rect, overlapping it by 2 units, and dir sets the side. For
	/// example, prev x 100, width 50 and dir 1 give x 52, while dir -1 gives x 148.
	/// </summary>
	void RestProgressBarPos(RectTransform progress_rect, RectTransform prev_rect, int dir){
		progress_rect.anchoredPosition = new Vector2 (prev_rect.anchoredPosition.x - dir * (prev_rect.sizeDelta.x - 2), 
			progress_rect.anchoredPosition.y);
	}

    public void ChooseAnotherGirlList()
    {
        // The template is kept inactive and only cloned; each clone is activated below.
        girl_prefab.SetActive(false);
        Globals.languageTable.SetText (assistant_text, "ChooseLiveWith-intro");

        // Entries from an earlier call are destroyed first, so the list is rebuilt from the
        // current roster.
        for (int i = 0; i < girl_list.Count; ++i)
        {
            DestroyObject(girl_list[i]);
        }
        girl_list.Clear();

        for (int i = 0; i < Globals.office_scene.girls.Count; ++i)
        {
            if (Globals.office_scene.girls[i].girl_data.hired && (Globals.office_scene.girls[i] != host_girl_ref))
            {
                GameObject go = GameObject.Instantiate(girl_prefab);
                go.SetActive(true);
                go.transform.SetParent(girls_layout.transform);
                go.transform.localScale = Vector3.one;
                go.transform.localRotation = Quaternion.identity;

                Globals.getChildGameObject<MultiLanguageUIText>(go, "name").text = Globals.self.girl_datas[i].stage_name;
                Globals.getChildGameObject<MultiLanguageUIText>(go, "girl_fans_count").text = MultiLanguageTable.GetText("girl_fans_count", Globals.self.girl_datas[i].fans_data.fans_count.ToString("F0"));
                Globals.getChildGameObject<UnityEngine.UI.Image>(go, "girl-portrait").sprite = Globals.self.girl_datas[i].portrait_static;

                var button = Globals.getChildGameObject<UnityEngine.UI.Button>(go, "choose-btn");
                button.onClick.RemoveAllListeners();
                var button_text = Globals.getChildGameObject<MultiLanguageUIText>(go, "choose-btn-text");

                // Rest is checked before training, so a girl with rest_days above 0 shows in-rest
                // even when rest_time is also set. Either state leaves the button disabled with no
                // listener.
                if (Globals.office_scene.girls[i].girl_data.rest_days > 0)
                {
                    button.interactable = false;
                    Globals.languageTable.SetText(button_text, "in-rest");
                }
                else if (Globals.office_scene.girls[i].girl_data.rest_time != null)
                {
                    button.interactable = false;
                    Globals.languageTable.SetText(button_text, "in-training");
                }
                else
                {
                    Globals.languageTable.SetText(button_text, "live-with");
                    button.interactable = true;
                    // temp copies the girl for this iteration, because the lambda would otherwise
                    // capture the shared loop variable i and see its final value.
                    var temp = Globals.office_scene.girls[i];
                    button.onClick.AddListener(() =>
                    {
                        BeginLiveWith(temp);
                    });
                }

                girl_list.Add(go);
            }
        }
    }

    public void BeginLiveWith(Girl girl)
    {
        // The office clock, paused by Open, runs again for the stream.
        Globals.office_scene.PauseTime (false);
        host_girl_ref.another_girl_live_with = girl;
        // The link is made both ways so that each girl's Talk and score code can reach the other
        // through another_girl_live_with.
        host_girl_ref.another_girl_live_with.another_girl_live_with = host_girl_ref;

        // BeginLiveUI reads the partner's data, so it must run after the link above is set.
        BeginLiveUI();

        host_girl_ref.BeginLiveWith(host_girl_talk);
        host_girl_ref.another_girl_live_with.BeginLiveWith(another_girl_talk);

        var play_sequence = host_girl_ref.SleepThenCallFunction(get_live_with_time(), () =>{
            EndLive();
        });
        // The first action of the returned sequence is taken as the countdown; FrameFunc reads its
        // duration and elapsed time.
        end_live_counter = play_sequence.actions[0] as SleepFor;

        // Each girl's Talk loop starts after a whole number of seconds from 3 to 6, because the
        // integer Range excludes its upper bound.
        this.SleepThenCallFunction(UnityEngine.Random.Range(3, 7), () =>{
            this.Talk(this.host_girl_ref);
        }, true);

        this.SleepThenCallFunction(UnityEngine.Random.Range(3, 7), () =>{
            this.Talk(this.host_girl_ref.another_girl_live_with);
        }, true);

        AddAction(new RawImageUVRect(progress_L, -0.1f));
        AddAction(new RawImageUVRect(progress_R, 0.1f));
    }

    private float get_live_with_time()
    {
        // The countdown shortens as the fan counts drift apart: it is 60 seconds times one minus
        // the relative gap, with a floor of 10.
        var l_score = (float)host_girl_ref.girl_data.fans_data.fans_count;
        var r_score = (float)host_girl_ref.another_girl_live_with.girl_data.fans_data.fans_count;
        // Dividing by at least 1 stops two zero fan counts from giving 0/0; they give a gap of 0
        // and the full 60 seconds. For example, 1000 and 600 fans give a gap of 0.4 and 36
        // seconds, and any gap above 5/6 hits the 10-second floor.
        var difference = System.Math.Abs(l_score - r_score) / System.Math.Max(System.Math.Max(l_score, r_score), 1);

        var base_time = 60f;
        var result = base_time * (1 - difference);
        if (result < 10)
        {
            result = 10;
        }
        return result;
    }

    /// <summary>
    /// Set by BeginLiveWith and cleared by EndLive; while it is null, FrameFunc leaves time_counter
    /// alone.
    /// </summary>
    private SleepFor end_live_counter = null;

	public override void FrameFunc () {
		base.FrameFunc ();

        if (end_live_counter != null)
        {
            // Remaining time rounded to whole seconds; for example, a 36-second countdown with
            // 12.4 elapsed shows 24.
            time_counter.text = (end_live_counter._duration - end_live_counter._time_elapse_cache).ToString("F0"); 
        }
	}

    void BeginLiveUI()
    {
        // Requires host_girl_ref.another_girl_live_with to be set. Switches from the selection
        // view to the live view: it shows both girls' fan counts and talk levels, the second team
        // at score 0 and the partner's portrait, and hides the list.
        progress_bg.SetActive(true);
        host_girl_fans_count.transform.parent.gameObject.SetActive(true);
        another_girl_fans_count.transform.parent.gameObject.SetActive(true);
        Globals.languageTable.SetText (host_girl_fans_count, "girl_fans_count", host_girl_ref.girl_data.fans_data.fans_count.ToString("F0"));
        Globals.languageTable.SetText (host_girl_talk_level, "girl_talk_level", host_girl_ref.girl_data.live_programs.get_option_data_by_style(LiveProgramData.LiveProgram.talk).level.ToString());
        Globals.languageTable.SetText (another_girl_fans_count, "girl_fans_count", host_girl_ref.another_girl_live_with.girl_data.fans_data.fans_count.ToString("F0"));
        Globals.languageTable.SetText (another_girl_talk_level, "girl_talk_level", host_girl_ref.another_girl_live_with.girl_data.live_programs.get_option_data_by_style(LiveProgramData.LiveProgram.talk).level.ToString());

        team_name_2.gameObject.SetActive(true);
        Globals.languageTable.SetText (team_name_2, "team-name", host_girl_ref.another_girl_live_with.girl_data.stage_name);

        team_score_2.gameObject.SetActive(true);
        Globals.languageTable.SetText (team_score_2, "score", "0");

        choose_another_title.SetActive(false);
        Choose_another_Scroll_View.SetActive(false);

        host_girl_fans_count_label_text.gameObject.SetActive(false);
        host_girl_fans_count_label_text.transform.parent.gameObject.SetActive(false);

        another_girl_portrait.gameObject.SetActive(true);
		another_girl_portrait.skeletonDataAsset = host_girl_ref.another_girl_live_with.girl_data.portrait_skeleton;
		another_girl_portrait.Initialize (true);

        Globals.languageTable.SetText (assistant_text, "LiveWith-ing");
	}

    public void Talk(Girl girl)
    {
        string[] ask_gifts_normal_sentence = { "ask-gifts-1", "ask-gifts-2", "ask-gifts-3" };
        string[] ask_gifts_losing_sentence = { "ask-gifts-4", "ask-gifts-5" };

        // The bubble shows for 2 or 3 whole seconds before it is hidden.
        girl.talk_in_live_with.transform.parent.gameObject.SetActive(true);
        this.SleepThenCallFunction(UnityEngine.Random.Range(2, 4), () =>{
            girl.talk_in_live_with.transform.parent.gameObject.SetActive(false);
        });
        // Only a gift value strictly higher than the partner's picks a normal line; a tie or a
        // lower value picks one of the two losing lines.
        if (girl.girl_data.get_gifts_gain_total_value(girl.girl_data.gift_gain_list_in_live_with) >
            girl.another_girl_live_with.girl_data.get_gifts_gain_total_value(girl.another_girl_live_with.girl_data.gift_gain_list_in_live_with))
        {
            Globals.languageTable.SetText(girl.talk_in_live_with, ask_gifts_normal_sentence[UnityEngine.Random.Range(0, ask_gifts_normal_sentence.Length)]);
        }
        else
        {
            Globals.languageTable.SetText(girl.talk_in_live_with, ask_gifts_losing_sentence[UnityEngine.Random.Range(0, ask_gifts_losing_sentence.Length)]);
        }
        // Talk reschedules itself every 5 to 9 seconds and has no stop condition of its own; the
        // loop runs through this window's scheduled actions.
        this.SleepThenCallFunction(UnityEngine.Random.Range(5, 10), () =>{
            this.Talk(girl);
        }, true);
    }

    public void UpdateScore(Girl girl)
    {
        var l_score = host_girl_ref.girl_data.get_gifts_gain_total_value(host_girl_ref.girl_data.gift_gain_list_in_live_with);
        var r_score = host_girl_ref.another_girl_live_with.girl_data.get_gifts_gain_total_value(host_girl_ref.another_girl_live_with.girl_data.gift_gain_list_in_live_with);
        Globals.languageTable.SetText (team_score_1, "score", l_score.ToString("0"));
        Globals.languageTable.SetText(team_score_2, "score", r_score.ToString("0"));

        // Each side's share of the combined gift value. When both totals are 0, the division is
        // 0/0, which gives NaN, so both shares fall back to 0.5.
        var l_progress = l_score / (r_score + l_score);
        var r_progress = r_score / (r_score + l_score);
        if (float.IsNaN (l_progress)) {
            l_progress = 0.5f;
        }
        if (float.IsNaN (r_progress)) {
            r_progress = 0.5f;
        }

		// Widths are twice the cached width times the share, so together they always equal twice
		// the cached width. For example, 300 against 100 gives 1.5 and 0.5 times the cached width.
		progress_L.GetComponent<RectTransform> ().sizeDelta = new Vector2 (2f * progress_size_cache.x * l_progress, progress_size_cache.y);
		progress_R.GetComponent<RectTransform> ().sizeDelta = new Vector2 (2f * progress_size_cache.x * r_progress, progress_size_cache.y);

		var uv_rect = progress_L.uvRect;
		// UV width is the share divided by 0.5, so an even split gives 1 and a 75% share gives
		// 1.5, matching how far the bar is stretched.
		uv_rect.width = l_progress / 0.5f;
		progress_L.uvRect = uv_rect;

		uv_rect = progress_R.uvRect;
		uv_rect.width = r_progress / 0.5f;
		progress_R.uvRect = uv_rect;
    }

    public void EndLive()
    {
		// Pauses office time and nulls the countdown so that FrameFunc stops overwriting the end
		// text set next.
		Globals.office_scene.PauseTime (true);
        end_live_counter = null;
        Globals.languageTable.SetText (time_counter, "LiveWith-counter-end");
        // Runs before talk_in_live_with is set to null below. The Talk loops and bubble timers
        // were scheduled through this window's SleepThenCallFunction.
        ClearAllActions();

		float l_total_gifts_value = host_girl_ref.girl_data.get_gifts_gain_total_value(host_girl_ref.girl_data.gift_gain_list_in_live_with);
		float r_total_gifts_value = host_girl_ref.another_girl_live_with.girl_data.get_gifts_gain_total_value(host_girl_ref.another_girl_live_with.girl_data.gift_gain_list_in_live_with);
        collect_gifts_btn.gameObject.SetActive(true);
        // With gifts on either side, the button leads to CollectAll and the girls stay linked
        // until then. With no gifts, the window becomes closable and the link is undone at the
        // end.
        if (l_total_gifts_value + r_total_gifts_value > 0)
        {
            collect_gifts_btn.onClick.RemoveAllListeners();
            collect_gifts_btn.onClick.AddListener(() =>
            {
                CollectAll();
            });
            Globals.languageTable.SetText (collect_gifts_text, "collect-live-gifts");

            // Strictly more gift value names the host as winner; a tie names the partner.
            if (l_total_gifts_value > r_total_gifts_value)
            {
                Globals.languageTable.SetText(assistant_text, "LiveWith-end", host_girl_ref.girl_data.stage_name);
            }
            else
            {
                Globals.languageTable.SetText(assistant_text, "LiveWith-end", host_girl_ref.another_girl_live_with.girl_data.stage_name);
            }
        }
        else
        {
            close_btn.gameObject.SetActive(true);
            allow_esc_close = true;

            collect_gifts_btn.onClick.RemoveAllListeners();
            collect_gifts_btn.onClick.AddListener(() =>
            {
                Close();
            });
            Globals.languageTable.SetText (collect_gifts_text, "LiveWith-counter-end");

            Globals.languageTable.SetText(assistant_text, "LiveWith-bad-end", host_girl_ref.girl_data.stage_name);
        }
        // Both scores are replaced by the raw gift totals, without the "0" format that UpdateScore
        // uses.
        Globals.languageTable.SetText(team_score_1, "total-gifts-value", l_total_gifts_value.ToString());
        Globals.languageTable.SetText(team_score_2, "total-gifts-value", r_total_gifts_value.ToString());
        
        host_girl_ref.talk_in_live_with.transform.parent.gameObject.SetActive(false);
        host_girl_ref.another_girl_live_with.talk_in_live_with.transform.parent.gameObject.SetActive(false);
        host_girl_ref.talk_in_live_with = null;
        host_girl_ref.another_girl_live_with.talk_in_live_with = null;

        // With no gifts there is nothing to collect, so the pairing ends here.
        if (l_total_gifts_value + r_total_gifts_value <= 0)
        {
            host_girl_ref.EndLiveWith();
            host_girl_ref.another_girl_live_with.EndLiveWith();
            // The partner's back-link is cleared first, because
            // host_girl_ref.another_girl_live_with is how the partner is reached.
            host_girl_ref.another_girl_live_with.another_girl_live_with = null;
            host_girl_ref.another_girl_live_with = null;
        }
    }

    public void CollectAll()
    {
        // After collecting, the window becomes closable and the button's listener is swapped from
        // CollectAll to Close, so pressing the button again cannot collect a second time.
        close_btn.gameObject.SetActive(true);
        allow_esc_close = true;

        collect_gifts_btn.onClick.RemoveAllListeners();
        collect_gifts_btn.onClick.AddListener(() =>
        {
            Close();
        });
        Globals.languageTable.SetText(collect_gifts_text, "LiveWith-counter-end");

        // The collect UI is opened for the host before either girl's EndLiveWith runs.
        SmallCommonWnd.open_collect_gifts_UI_in_live_with(host_girl_ref);
        host_girl_ref.EndLiveWith();
        host_girl_ref.another_girl_live_with.EndLiveWith();
    }

    public override void Close()
    {
        base.Close();
        // Clears scheduled actions and both gift lists, then resumes the office time paused in
        // EndLive.
        ClearAllActions();
        host_gifts_list.ClearAll();
        another_gifts_list.ClearAll();

		Globals.office_scene.PauseTime (false);
    }
}
