/*
 * Lets the player toggle the 15 meeting sessions of a fans meeting, previews their combined
 * effects, and applies them on confirm. init_ui caches button images and texts once, rebuilds the
 * buttons and points data_ref at meeting_ui_ref.meeting_data. Each press toggles a session in
 * data_ref.sessions and refreshes the preview. Confirm adds tiredness, applies the opinion effect
 * and random-event counters, charges the cost, and on successful payment hands control back to
 * meeting_ui_ref.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;

public class MeetingSessionWindow : Window
{
    public FansMeetingUI meeting_ui_ref;
    public RectTransform content;
    public List<Button> session_buttons;
    /// <summary>
    /// Parallel to session_buttons by index and filled on the first init_ui call.
    /// </summary>
    List<Image> button_images;
    List<Text> button_texts;
    public Button confirm_btn;
    public Button cancel_btn;
    public List<Text> effect_expection_texts;
    public Color text_color_choosen;
    public Color text_color_not_choosen;
    public Color btn_color_choosen;
    public Color btn_color_not_choosen;
    Text confirm_button_text;

    FansMeetingData data_ref;
    public void init_ui()
    {
        // These lookups are cached once and reused on later openings.
        if (confirm_button_text == null)
        {
            confirm_button_text = confirm_btn.GetComponentInChildren<Text>(true);
        }
        if (button_images == null)
        {
            button_images = new List<Image>();
            button_texts = new List<Text>();
            foreach (Button btn in session_buttons)
            {
                Image b_img = (Image)btn.GetComponent<Image>();
                button_images.Add(b_img);
                Text b_text = (Text)btn.GetComponentInChildren<Text>();
                button_texts.Add(b_text);
            }
        }
        confirm_button_text.text = MultiLanguageTable.GetText("meeting_cannot_confirm");
        // Scrolls the session list back to the top.
        content.anchoredPosition = new Vector2(content.anchoredPosition.x, 0);
        create_sessions();
        data_ref = meeting_ui_ref.meeting_data;

        allow_esc_close = true;
        // While this window is open, ESC closes it rather than the meeting window underneath.
        meeting_ui_ref.allow_esc_close = false;

        // The confirm button starts disabled and is enabled only by update_expection_display.
        confirm_btn.interactable = false;

        foreach (Text txt in effect_expection_texts)
        {
            txt.gameObject.SetActive(false);
        }
    }

    public override void Open()
    {
        init_ui();
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        base.Close();
        // Closing also removes an entry from the level controller's popup window queue.
        Globals.LevelController.pop_wnds_queue.Out();
    }

    /// <summary>
    /// Fills effect_expection_texts from index 0 onward, only for effects that are non-zero, so a
    /// line has no fixed slot. When every effect applies, five lines are used, so the list needs at
    /// least five entries.
    /// </summary>
    public void update_expection_display()
    {
        int i = 0;
        confirm_btn.interactable = true;

        foreach (Text txt in effect_expection_texts)
        {
            txt.gameObject.SetActive(false);
        }

        float decreased_ratio = data_ref.calculate_bad_public_opinion_dec_ratio(data_ref.sessions);
        float index_decresed = data_ref.calculate_bad_public_index_dec(data_ref.sessions);
        float added_tired = data_ref.calculate_tired_inc(data_ref.sessions);
        int band_event_inc = data_ref.calculate_rand_evt_counter_inc(data_ref.sessions);

        if (index_decresed != 0)
        {
            Text txt = effect_expection_texts[i];
            txt.text = MultiLanguageTable.GetText("bad_public_dec", (get_index_dec_fact(index_decresed) * 100).ToString("F0"));
            txt.gameObject.SetActive(true);
            i++;
        }

        if (decreased_ratio != 0.0f)
        {
            Text txt = effect_expection_texts[i];
            txt.text = MultiLanguageTable.GetText("bad_public_inc_ratio_debuff", (decreased_ratio * 100).ToString("F0"));
            txt.gameObject.SetActive(true);
            i++;

            txt = effect_expection_texts[i];
            // The meeting effect duration is divided by 24 and shown with one decimal; for
            // example, 36 shows "1.5".
            txt.text = MultiLanguageTable.GetText("debuff_duration", (data_ref.calculate_meeting_effect_duration() / 24.0f).ToString("F1"));
            txt.gameObject.SetActive(true);
            i++;
        }

        if (band_event_inc > 0)
        {
            Text txt = effect_expection_texts[i];
            txt.text = MultiLanguageTable.GetText("rand_evt_nerf", band_event_inc.ToString());

            txt.gameObject.SetActive(true);
            i++;
        }

        // With no sessions chosen, the cost is not shown and confirming is impossible. With
        // sessions chosen, confirming is disabled only when cash is below the cost.
        if (data_ref.sessions.Count != 0)
        {
            Text txt = effect_expection_texts[i];
            txt.text = MultiLanguageTable.GetText("tired_cost", (added_tired * 100).ToString());
            txt.gameObject.SetActive(true);
            i++;

            confirm_button_text.text = MultiLanguageTable.GetText("meeting_confirm", calculate_meeting_cost().ToString("F0"));
            if (Globals.self.cash_amount < calculate_meeting_cost())
            {
                confirm_btn.interactable = false;
            }
        }
        else
        {
            confirm_button_text.text = MultiLanguageTable.GetText("meeting_cannot_confirm");
            confirm_btn.interactable = false;
        }
    }

    /// <summary>
    /// Clamps the expected decrease to the range 0 to the current index, so it never drives the
    /// index below zero. For example, an expected 0.3 against an index of 0.2 gives 0.2.
    /// </summary>
    public float get_index_dec_fact(float index_dec_exp)
    {
        return Mathf.Clamp(index_dec_exp, 0, meeting_ui_ref.girl_ref.girl_data.bad_public_opinion_data.index);
    }

    public float calculate_meeting_cost()
    {
        // The cost is fans times 0.125 times (1 + price index), with a floor of 2500. For example,
        // 10000 fans at index 0.6 gives 2000, so 2500 is charged, while 40000 fans at 0.5 gives
        // 7500.
        float cost = meeting_ui_ref.girl_ref.girl_data.fans_data.fans_count * 0.125f * (1 + data_ref.calculate_price_index(data_ref.sessions));
        if (cost <= 2500f)
        {
            return 2500f;
        }
        return cost;
    }

    public void Confirm()
    {
        // At least 0.05 is added. The line below caps the total at 0.95.
        float added_tired = Mathf.Clamp(data_ref.calculate_tired_inc(data_ref.sessions), 0.05f, 1f);

        meeting_ui_ref.girl_ref.girl_data.tired += added_tired;
        if (meeting_ui_ref.girl_ref.girl_data.tired >= 1)
        {
            meeting_ui_ref.girl_ref.girl_data.tired = 0.95f;
        }

        // The effect's duration and ratio come from the currently chosen sessions, and init_effect
        // attaches it to the girl's data.
        FansMeetingEffect effect = new FansMeetingEffect(
            data_ref.calculate_meeting_effect_duration(), 
            data_ref.calculate_bad_public_opinion_dec_ratio(data_ref.sessions)
            );
        effect.init_effect(meeting_ui_ref.girl_ref.girl_data);
        // Computed before the subtraction, so the display receives the amount actually removed.
        // The next line works it out again against the same pre-subtraction index.
        float index_dec = get_index_dec_fact(data_ref.calculate_bad_public_index_dec(data_ref.sessions));
        meeting_ui_ref.girl_ref.girl_data.bad_public_opinion_data.index -= get_index_dec_fact(data_ref.calculate_bad_public_index_dec(data_ref.sessions));

        set_rand_evt_effect();

        // Tiredness, the opinion index and the event counters have already changed by this point.
        // The result of ChangeCash decides only whether the display updates and the meeting
        // starts.
        if (Globals.office_scene.ChangeCash(-calculate_meeting_cost(), confirm_btn))
        {
            meeting_ui_ref.update_effect_display(
                index_dec,
                data_ref.calculate_bad_public_opinion_dec_ratio(data_ref.sessions),
                data_ref.calculate_meeting_effect_duration(),
                data_ref.calculate_tired_inc(data_ref.sessions)
                );

            Close();
            meeting_ui_ref.fans_meeting_start();
        }
    }

    /// <summary>
    /// Closes this window and the meeting window together.
    /// </summary>
    public void Cancel()
    {
        Close();
        meeting_ui_ref.Close();
    }

    /// <summary>
    /// Every random event's counter is advanced by the same amount and capped at that event's
    /// duration.
    /// </summary>
    public void set_rand_evt_effect()
    {
        foreach (RandomEvent evt in meeting_ui_ref.girl_ref.girl_data.random_events)
        {
            evt.counter += data_ref.calculate_rand_evt_counter_inc(data_ref.sessions);
            if (evt.counter >= evt.duration)
            {
                evt.counter = evt.duration;
            }
        }
    }

    #region SessionsButtons
    public void create_sessions()
    {
        // The count of 15 is fixed, and the Assert afterwards checks that session_buttons has
        // exactly 15. Each index is cast to MeetingSessions to form the label key "<name>_type".
        for (int i = 0; i < 15; i++)
        {
            // A per-iteration copy keeps each button's delegate on its own index.
            int temp = i;
            session_buttons[i].onClick.RemoveAllListeners();
            session_buttons[i].onClick.AddListener(
                delegate
                {
                    session_btn_pressed(temp);
                }
            );
            MeetingSessions j = (MeetingSessions)i;
            button_texts[i].text = MultiLanguageTable.GetText(j.ToString() + "_type");
            btn_display_update(i, false);
            session_buttons[i].gameObject.SetActive(true);
        }
        Globals.Assert(15 == session_buttons.Count);
    }

    //removes the session and returns false if it was already chosen,
    //otherwise adds the session and returns true
    public bool get_sessions(int k)
    {
        foreach (MeetingSessionData e in data_ref.sessions)
        {
            // Matches by casting the session type to int against the button index, so
            // meeting_session_datas[k] must be of type k. Removing inside the foreach is followed
            // straight away by return, so the enumeration does not continue.
            if ((int)e.get_type() == k)
            {
                data_ref.sessions.Remove(e);
                return false;
            }
        }
        data_ref.sessions.Add(Globals.self.meeting_session_datas[k]);
        return true;
    }

    public void session_btn_pressed(int j)
    {
        // The toggle result decides the button colours, and the preview is recomputed from the
        // updated session list.
        btn_display_update(j, get_sessions(j));
        update_expection_display();
    }

    public void btn_display_update(int button_index, bool btn_choosed)
    {
        if (btn_choosed)
        {
            button_images[button_index].color = btn_color_choosen;
            button_texts[button_index].color = text_color_choosen;
        }
        else

        {
            button_images[button_index].color = btn_color_not_choosen;
            button_texts[button_index].color = text_color_not_choosen;
        }
    }
    #endregion
}
