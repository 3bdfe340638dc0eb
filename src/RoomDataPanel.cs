/*
 * Shows one room's statistics in a UI panel. It shows a title naming the room's girl or nobody,
 * number readouts and gauge bars for brightness, comfort and beauty, and fitness and face-score
 * bonuses that hide when they are zero. It also lists the room's owned suits and fills in hover
 * tooltips that explain each effect. A caller sets current_room_ref, calls init_panel once to find
 * the tooltip components, then calls Open or refresh_panel; that method adds animated number and
 * gauge actions through the Actor base, toggles the suit entries, rewrites the tooltip strings and
 * forces a layout pass. refresh_num and refresh_gauge set the same values at once, with no
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Experimental.Rendering;

public class RoomDataPanel : Actor
{
    /// <summary>
    /// While this window is active, refresh_panel hides close_button; otherwise the button is
    /// shown.
    /// </summary>
    public FurEditWindow edit_window;

    [HideInInspector]
    public Room current_room_ref;
    [HideInInspector]
    public RoomDataPanelMouseController controller_ref;
    public Text whos_room;
    public Text brightness_num;
    public Text comfort_num;
    public Text beauty_num;
    public Text fit_num;
    public Text facescore_num;
    public GameObject fit_texts;
    public GameObject facescore_texts;
    public RectTransform brightness_gauge;
    public RectTransform comfort_gauge;
    public RectTransform beauty_gauge;
    [HideInInspector]
    public int gauge_length_max = 400;
    public GameObject owned_suits;
    public GameObject owned_suit_list;

    public ContentSizeFitter panel_size_fitter;
    public ContentSizeFitter panel_white_size_fitter;
    public ContentSizeFitter data_layout_size_fitter;

    /// <summary>
    /// These stay null until init_panel fills them, so refresh_tooltips, and with it refresh_panel
    /// and Open, needs init_panel to have run first.
    /// </summary>
    private TooltipController brightness_tooltip;
    private TooltipController comfort_tooltip;
    private TooltipController beauty_tooltip;
    private TooltipController fit_tooltip;
    private TooltipController face_score_tooltip;
    public Button close_button;

    public void init_panel() {
        // The first three tooltips sit on the parent of their number text; fit and face score sit
        // on the group objects themselves.
        brightness_tooltip = brightness_num.gameObject.transform.parent.gameObject.GetComponent<TooltipController>();
        comfort_tooltip = comfort_num.gameObject.transform.parent.gameObject.GetComponent<TooltipController>();
        beauty_tooltip = beauty_num.gameObject.transform.parent.gameObject.GetComponent<TooltipController>();
        fit_tooltip = fit_texts.GetComponent<TooltipController>();
        face_score_tooltip = facescore_texts.GetComponent<TooltipController>();
    }

    public void refresh_panel()
    {
        if (edit_window.gameObject.activeSelf)
        {
            close_button.gameObject.SetActive(false);
        }
        else {
            close_button.gameObject.SetActive(true);
        }
        // Both groups are switched back on first because refresh_num_action can only hide them.
        // Without this, a group hidden for a zero value would stay hidden after the value became
        // nonzero.
        fit_texts.SetActive(true);
        facescore_texts.SetActive(true);
        // With no girl assigned, the title uses the localized "Nobody" text in the same WhosRoom
        // template.
        if (current_room_ref.room_data_ref.girl_data_ref != null)
        {
            string girl_name = MultiLanguageTable.GetText(current_room_ref.room_data_ref.girl_data_ref.stage_name);
            Globals.languageTable.SetText(whos_room,"WhosRoom", new[] { girl_name });
        }
        else{
            string girl_name = MultiLanguageTable.GetText("Nobody");
            Globals.languageTable.SetText(whos_room,"WhosRoom",new []{girl_name});
        }
        refresh_display_action();
        refresh_suit();
        refresh_tooltips();
        // The size fitters and ForceUpdateCanvases run last, so the panel's size reflects the
        // groups and suits shown or hidden above.
        panel_size_fitter.SetLayoutVertical();
        panel_white_size_fitter.SetLayoutVertical();
        data_layout_size_fitter.SetLayoutVertical();
        Canvas.ForceUpdateCanvases();
    }
    /// <summary>
    /// Writes the final values straight into the texts. Face score uses the format "+#;-#;0", so 5
    /// shows "+5", -3 shows "-3" and 0 shows "0". Unlike refresh_panel, this method never
    /// reactivates a group it hides.
    /// </summary>
    public void refresh_num()
    {
        brightness_num.text = current_room_ref.room_data_ref.brightness.ToString();
        comfort_num.text = current_room_ref.room_data_ref.comfort.ToString();
        beauty_num.text = current_room_ref.room_data_ref.beauty.ToString();
        fit_num.text = current_room_ref.room_data_ref.room_fitness.ToString() + "%";
        facescore_num.text = current_room_ref.room_data_ref.room_face_score_add.ToString("+#;-#;0");
        if (current_room_ref.room_data_ref.room_fitness == 0)
        {
            fit_texts.SetActive(false);
        }
        if (current_room_ref.room_data_ref.room_face_score_add == 0)
        {
            facescore_texts.SetActive(false);
        }
    }

    public void refresh_display_action()
    {
        // Clearing first drops any animation still running, so it cannot overwrite the new
        // targets.
        ClearAllActions();
        refresh_num_action();
        refresh_gauge_action();
    }

    public void refresh_num_action()
    {
        AddAction(new DynamicNumberAction(brightness_num,
            current_room_ref.room_data_ref.brightness,
            0.2f,
            true,
            false));
        AddAction(new DynamicNumberAction(comfort_num,
            current_room_ref.room_data_ref.comfort,
            0.2f,
            true,
            false));
        AddAction(new DynamicNumberAction(beauty_num,
            current_room_ref.room_data_ref.beauty,
            0.2f,
            true,
            false));
        // A zero fitness hides the group and adds no action, so fit_num keeps whatever text it had
        // before.
        if (current_room_ref.room_data_ref.room_fitness == 0)
        {
            fit_texts.SetActive(false);
        }
        else
        {
            AddAction(new DynamicNumberAction(fit_num,
                current_room_ref.room_data_ref.room_fitness,
                0.2f,
                true,
                true));
        }

        if (current_room_ref.room_data_ref.room_face_score_add == 0)
        {
            facescore_texts.SetActive(false);
        }
        else
        {
            AddAction(new DynamicNumberAction(facescore_num,
                current_room_ref.room_data_ref.room_face_score_add,
                0.2f,
                true,
                true));
        }
    }

    public void refresh_gauge_action()
    {
        // The target width is value * 3 / 4, with an integer multiply before the float divide:
        // brightness 201 gives 603 / 4.0 = 150.75. This scale maps gauge_length_max 400 to 300,
        // the value passed as the last argument.
        AddAction(new DynamicGaugeAction(brightness_gauge,
            current_room_ref.room_data_ref.brightness * 3 / 4.0f,
            0.2f,true, 300.0f));
        AddAction(new DynamicGaugeAction(comfort_gauge,
            current_room_ref.room_data_ref.comfort * 3 / 4.0f,
            0.2f,true, 300.0f));
        AddAction(new DynamicGaugeAction(beauty_gauge,
            current_room_ref.room_data_ref.beauty * 3 / 4.0f,
            0.2f,true, 300.0f));
    }

    public void refresh_gauge()
    {
        // When all three values fit within gauge_length_max, each bar's width equals its raw
        // value.
        if (current_room_ref.room_data_ref.brightness <= gauge_length_max
            && current_room_ref.room_data_ref.comfort <= gauge_length_max
            && current_room_ref.room_data_ref.beauty <= gauge_length_max
        )
        {
            // Every bar keeps brightness_gauge's current height; only the width changes.
            brightness_gauge.sizeDelta = new Vector2(current_room_ref.room_data_ref.brightness,
                brightness_gauge.sizeDelta.y);
            comfort_gauge.sizeDelta = new Vector2(current_room_ref.room_data_ref.comfort,
                brightness_gauge.sizeDelta.y);
            beauty_gauge.sizeDelta = new Vector2(current_room_ref.room_data_ref.beauty,
                brightness_gauge.sizeDelta.y);
        }
        else
        {
            // Otherwise the largest value is drawn at gauge_length_max and the others are scaled
            // to it. For brightness 800, comfort 400 and beauty 200, the widths become 400, 200
            // and 100. Here max_num exceeds gauge_length_max, so the division is not by zero while
            // the maximum stays positive.
            int max_num = Mathf.Max(current_room_ref.room_data_ref.brightness,
                current_room_ref.room_data_ref.comfort,
                current_room_ref.room_data_ref.beauty
            );

            // On a tie, the first match in the order brightness, comfort, beauty takes the full
            // width; the other tied bar computes to the same width anyway.
            if (max_num == current_room_ref.room_data_ref.brightness)
            {
                brightness_gauge.sizeDelta = new Vector2(gauge_length_max,
                    brightness_gauge.sizeDelta.y);

                comfort_gauge.sizeDelta = new Vector2((float)gauge_length_max / (float)max_num * current_room_ref.room_data_ref.comfort,
                    brightness_gauge.sizeDelta.y);
                beauty_gauge.sizeDelta = new Vector2((float)gauge_length_max / (float)max_num * current_room_ref.room_data_ref.beauty,
                    brightness_gauge.sizeDelta.y);
            }
            else if (max_num == current_room_ref.room_data_ref.comfort)
            {
                brightness_gauge.sizeDelta = new Vector2((float)gauge_length_max / (float)max_num * current_room_ref.room_data_ref.brightness,
                    brightness_gauge.sizeDelta.y);

                comfort_gauge.sizeDelta = new Vector2(gauge_length_max,
                    brightness_gauge.sizeDelta.y);

                beauty_gauge.sizeDelta = new Vector2((float)gauge_length_max / (float)max_num * current_room_ref.room_data_ref.beauty,
                    brightness_gauge.sizeDelta.y);
            }
            else if (max_num == current_room_ref.room_data_ref.beauty)
            {
                brightness_gauge.sizeDelta = new Vector2((float)gauge_length_max / (float)max_num * current_room_ref.room_data_ref.brightness,
                    brightness_gauge.sizeDelta.y);

                comfort_gauge.sizeDelta = new Vector2((float)gauge_length_max / (float)max_num * current_room_ref.room_data_ref.comfort,
                    brightness_gauge.sizeDelta.y);

                beauty_gauge.sizeDelta = new Vector2(gauge_length_max,
                    brightness_gauge.sizeDelta.y);
            }
        }
    }

    public void refresh_suit()
    {
        owned_suits.SetActive(true);
        owned_suit_list.SetActive(true);

        // Set to true as soon as any suit is found owned.
        bool flag = false;

        bool[] owned = current_room_ref.room_data_ref.owned_suits;

        for (int i = 0; i < owned.Length; i++)
        {
            // Child i stands for suit i, so owned_suit_list needs at least owned.Length children.
            // Children past that count keep their previous state.
            GameObject suit = owned_suit_list.transform.GetChild(i).gameObject;
            suit.SetActive(false);
            if (owned[i])
            {
                flag = true;
                suit.gameObject.SetActive(true);
            }
        }

        // When no suit is owned, including an empty array, both the heading and the list are
        // hidden.
        if (!flag)
        {
            owned_suits.SetActive(false);
            owned_suit_list.SetActive(false);
        }
    }

    public void refresh_tooltips()
    {
        brightness_tooltip.left_str =
            MultiLanguageTable.GetText("face_score_brought_by_brightness");
        // F0 rounds to a whole number with no sign prefix.
        brightness_tooltip.right_str =
            current_room_ref.room_data_ref.get_face_score_add_from_brightness().ToString("F0");
        
        comfort_tooltip.left_str =
            MultiLanguageTable.GetText("tired_decrease_brought_by_comfort") + "\n" +
            MultiLanguageTable.GetText("tired_increase_brought_by_comfort");
        // The effects are multipliers shown as percent change: 1.15 becomes "15.0%" and 0.9
        // becomes "-10.0%", each on its own tooltip line.
        comfort_tooltip.right_str =
            (current_room_ref.room_data_ref.get_room_tired_decrease_effect() * 100 - 100).ToString("F1")
            + "%\n"
            + (current_room_ref.room_data_ref.get_room_tired_recover_effect() * 100 - 100).ToString("F1")
            + "%";

        beauty_tooltip.left_str =
            MultiLanguageTable.GetText("fan_increase_brought_by_beauty");
        beauty_tooltip.right_str =
            (current_room_ref.room_data_ref.get_room_fans_increase_effect() * 100 - 100).ToString("F1")
            + "%";

        fit_tooltip.left_str =
            MultiLanguageTable.GetText("fitness_effectd_by_furniture");
        fit_tooltip.right_str =
            (current_room_ref.room_data_ref.get_fitness_from_room() * 100 - 100).ToString("+#;-#;0") + "%";

        face_score_tooltip.left_str =
            MultiLanguageTable.GetText("face_score_added_by_furniture_and_suits");
        face_score_tooltip.right_str =
            current_room_ref.room_data_ref.get_face_score_add_from_FaceScoreFurniture().ToString("+#;-#;0");
    }

    public void Open() {
        // The panel refreshes before it is activated, so it first appears with current data and
        // layout.
        refresh_panel();
        gameObject.SetActive(true);
    }

    public void Close() {
        // Only deactivates the panel; the room reference and the tooltip fields stay set for the
        // next Open.
        gameObject.SetActive(false);
    }
}
