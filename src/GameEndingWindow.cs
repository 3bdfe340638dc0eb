/*
 * Plays the end-of-game sequence. Open pauses time, rebuilds GameEndingData.items and branches on
 * has_seen_game_ending. On a first viewing, the assistant's typewriter text runs, and its
 * completion calls begin_ending, which schedules on one timeline the panel fade, the middle-text
 * lines, each data row, the scroll and finally the buttons. Later viewings show everything at
 * once. Each scheduled delay is the sum of the durations counted so far, so the order of calls
 * sets the timing. Every shown line is also added to clipboard_string for click_to_copy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class GameEndingWindow : Window
{
    public TypeWriterText assist_word_text;
    public GameObject assist_word_obj;

    public GameObject dark_panel;
    public MultiLanguageUIText middle_text;
    public MultiLanguageUIText top_text;
    public Scrollbar scorll_bar;
    public GameObject item_layout;
    public GameObject game_ending_data_item_prefab;
    public GameObject blank_prefab;
    public Button close_btn;
    public Button copy_btn;
    public GameObject btn_group;

    /// <summary>
    /// Holds every row and blank instantiated here, so Close can destroy them all.
    /// </summary>
    List<GameObject> temp_obj_list = new List<GameObject>();
    /// <summary>
    /// Collects each displayed line; Open resets it, and click_to_copy copies it.
    /// </summary>
    private string clipboard_string = "";

    /// <summary>
    /// Step lengths in the units SleepThenCallFunction takes; Open sets them to 1, 1.5 and 1.5.
    /// </summary>
    private float fade_duration;
    private float show_mid_duration;
    private float show_item_duration;

    /// <summary>
    /// Count how many fades, middle lines and item slots have been scheduled. Every delay is
    /// duration × count summed over the three kinds.
    /// </summary>
    private int fade_times;
    private int show_mid_times;
    private int show_item_times;

    public override void Open()
    {
        base.Open();
        clipboard_string = "";
        fade_duration = 1;
        show_mid_duration = 1.5f;
        show_item_duration = 1.5f;

        fade_times = 0;
        show_mid_times = 0;
        show_item_times = 0;
        // Time is reset to its initial speed and paused while the window is open; Close unpauses
        // it.
        Globals.office_scene.TimeSpeedRecoverToInit();
        Globals.office_scene.PauseTime(true);
        Globals.languageTable.SetText(top_text, "during_hard_work", new string[] { Globals.get_game_days().ToString()});
        // Must run before show_ending_datas or begin_scroll_change, which read the rebuilt items
        // list.
        GameEndingData.update_items();
        if(!Globals.self.has_seen_game_ending)
        {
            // On a first viewing the scroll is held at the top and Esc close is off.
            // add_close_btn's delayed callback enables scrolling again, and allow_esc_close is set
            // to true only on the later-viewing branch.
            scorll_bar.value = 1f;
            scorll_bar.transform.parent.GetComponent<ScrollRect>().enabled = false;
            allow_esc_close = false;
            show_assist_word();

            // Records a "win" analytics event with the loss count and the in-game date.
            var event_name = "win";
            var event_data = new Dictionary<string, object>();
            event_data.Add("lose_times", GameEndingData.loser_times);
            event_data.Add("game_date", Globals.self.date.ToString("yyyy-MM-dd"));
            CountlyMethods.RecordEvent(event_name, event_data);
    }
        else
        {
            Globals.office_scene.top_label.SetActive(false);
            Globals.office_scene.mainCanvas.gameObject.SetActive(false);
            allow_esc_close = true;
            scorll_bar.transform.parent.GetComponent<ScrollRect>().enabled = true;
            scorll_bar.value = 1f;
            // Zero-duration fades make the window, backdrop and title appear instantly on repeat
            // viewings.
            GetComponent<AlphaFadeUI>().FadeFromZeroToOne(0);
            dark_panel.GetComponent<AlphaFadeUI>().FadeFromZeroTo(150f / 255f, 0);
            top_text.GetComponent<AlphaFadeUI>().FadeFromZeroToOne(0);
            show_ending_datas();
            add_close_btn();
        }
    }

    public void show_assist_word()
    {
        assist_word_obj.SetActive(true);
        assist_word_text.Begin();
        assist_word_text.lines_over_action = delegate ()
        {
            begin_ending();
        };
    }

    /// <summary>
    /// The order of these calls matters, because each call adds to the counters that set later
    /// delays. Example with loser_times 0: the first middle line fades in at 1 and out at 3.5, the
    /// second fades in at 4.5 and out at 7, and top_text starts fading in at 8.
    /// </summary>
    public void begin_ending()
    {
        assist_word_obj.SetActive(false);

        Globals.office_scene.top_label.SetActive(false);
        Globals.office_scene.mainCanvas.gameObject.SetActive(false);
        show_panel();
        if(GameEndingData.loser_times>0)
        {
            show_middle_word("lose_times_to_win", new string[] { GameEndingData.loser_times.ToString() });
        }
        else
        {
            show_middle_word("no_lose_to_win", new string[] { });
        }
        show_middle_word("company_get_three_awards", new string[] { Globals.self.company_name }); 
        fade_word(top_text.gameObject, true);
        clipboard_string += (top_text.text + "\n");
        // Reserves one item slot after top_text, so the first data row fades in at 10.5 in the
        // example above.
        show_item_times++;
        // Runs before show_ending_datas, so it reads the counters as they stand before any row has
        // been scheduled.
        begin_scroll_change();
        show_ending_datas();
        add_close_btn();
    }

    /// <summary>
    /// Counts as one fade, so whatever is scheduled next waits for the panel to finish fading in.
    /// </summary>
    private void show_panel()
    {
        GetComponent<AlphaFadeUI>().FadeFromZeroToOne(fade_duration);
        dark_panel.GetComponent<AlphaFadeUI>().FadeFromZeroTo(150f / 255f, fade_duration);
        fade_times++;
    }
    private void show_ending_datas()
    {
        foreach (var item in GameEndingData.items)
        {
            show_ending_data(item);
        }
    }

    /// <summary>
    /// Schedules the fade at the current total time, then counts one fade, so the next step starts
    /// after it.
    /// </summary>
    private void fade_word(GameObject word, bool is_from_zero)
    {
        var time = show_mid_duration * show_mid_times + fade_duration * fade_times + show_item_duration * show_item_times;
        if(is_from_zero)
        {
            SleepThenCallFunction(time, delegate () {
                word.GetComponent<AlphaFadeUI>().FadeFromZeroToOne(fade_duration);
            }, true);
        }
        else
        {
            SleepThenCallFunction(time, delegate () {
                word.GetComponent<AlphaFadeUI>().FadeFromOneToZero(fade_duration);
            }, true);
        }

        fade_times++;
    }

    /// <summary>
    /// Sets the text and fades it in at the same moment, keeps it visible for one
    /// show_mid_duration, then fades it out. With the defaults the next step begins 3.5 after this
    /// one started.
    /// </summary>
    private void show_middle_word(string middle_word_key, string[] variable)
    {
        var time = show_mid_duration * show_mid_times + fade_duration * fade_times + show_item_duration * show_item_times;
        clipboard_string += (MultiLanguageTable.GetText(middle_word_key, variable) + "\n");
        SleepThenCallFunction(time, delegate () {
            Globals.languageTable.SetText(middle_text, middle_word_key, variable);
        }, true);
        fade_word(middle_text.gameObject, true);
        show_mid_times++;
        fade_word(middle_text.gameObject, false);
    }
    /// <summary>
    /// Each row gets its local transform reset after SetParent. On a first viewing, each row fades
    /// in 2.5 after the previous one (one fade plus one item slot); otherwise it appears at once.
    /// </summary>
    private void show_ending_data(GameEndingData.GameEndingDataItem item)
    {
        GameObject obj = GameObject.Instantiate(game_ending_data_item_prefab.gameObject);
        obj.transform.SetParent(item_layout.transform);
        obj.transform.localScale = Vector3.one;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localPosition = Vector3.zero;
        obj.SetActive(true);
        temp_obj_list.Add(obj);
        Globals.languageTable.SetText(obj.GetComponent<MultiLanguageUIText>(), item.mult_language_key, item.data);
        var text_ = MultiLanguageTable.GetText(item.mult_language_key, item.data);
        clipboard_string += (text_ + "\n");
        if(!Globals.self.has_seen_game_ending)
        {
            fade_word(obj, true);
            show_item_times++;
        }
        else
        {
            obj.GetComponent<AlphaFadeUI>().FadeFromZeroToOne(0);
        }
    }

    /// <summary>
    /// Waits until four more rows would have been scheduled, then sets the bar to the top and moves
    /// it to the bottom over scroll_duration. scroll_duration adds 2.5 for each item beyond 13.
    /// Example with loser_times 0 and 23 items: the wait is 3 + 10 + 7.5 = 20.5, and the slide
    /// lasts 20.5 + 10 × 2.5 = 45.5.
    /// </summary>
    private void begin_scroll_change()
    {
        var have_fade_item_count = 4;
        var show_item_scroll_duration = show_mid_duration * show_mid_times + fade_duration * (fade_times + have_fade_item_count) + show_item_duration * (show_item_times + have_fade_item_count);
        var scroll_duration = show_item_scroll_duration + fade_duration * (GameEndingData.items.Count - 9 - have_fade_item_count) + show_item_duration * (GameEndingData.items.Count - 9 - have_fade_item_count);
        AddAction(new Sequence(new Cocos2dAction[] {
            new SleepFor(show_item_scroll_duration,true),
            new ScrollBarValueChangeTo(scorll_bar,1,0,true),
            new ScrollBarValueChangeTo(scorll_bar,0,scroll_duration,true)
        }));
    }

    private void add_blank()
    {
        GameObject obj = GameObject.Instantiate(blank_prefab.gameObject);
        obj.transform.SetParent(item_layout.transform);
        obj.transform.localScale = Vector3.one;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localPosition = Vector3.zero;
        obj.SetActive(true);
        temp_obj_list.Add(obj);
    }

    /// <summary>
    /// Two blanks go before the button group and two after it; SetAsLastSibling places the group
    /// after every row and the first two blanks. On a first viewing, the buttons appear, scrolling
    /// is enabled and has_seen_game_ending is set only once the last scheduled row has had its
    /// turn. Setting that flag sends any later Open down the instant branch.
    /// </summary>
    private void add_close_btn()
    {
        add_blank();
        add_blank();
        btn_group.transform.SetAsLastSibling();
        if(!Globals.self.has_seen_game_ending)
        {
            var time = show_mid_duration * show_mid_times + fade_duration * fade_times + show_item_duration * show_item_times;
            SleepThenCallFunction(time, delegate () {
                Globals.self.has_seen_game_ending = true;
                scorll_bar.transform.parent.GetComponent<ScrollRect>().enabled = true;
                btn_group.SetActive(true);
                btn_group.GetComponent<AlphaFadeUI>().FadeFromZeroToOne(fade_duration);
            }, true);
        }
        else
        {
            btn_group.SetActive(true);
            btn_group.GetComponent<AlphaFadeUI>().FadeFromZeroToOne(0);
        }
        add_blank();
        add_blank();
    }

    private void destroy_items()
    {
        foreach (var item in temp_obj_list)
        {
            GameObject.Destroy(item);
        }
        temp_obj_list.Clear();
    }

    /// <summary>
    /// Restores the top label and main canvas that Open or begin_ending hid, and unpauses time.
    /// </summary>
    public override void Close()
    {
        base.Close();
        destroy_items();
        Globals.office_scene.PauseTime(false);
        Globals.office_scene.top_label.SetActive(true);
        Globals.office_scene.mainCanvas.gameObject.SetActive(true);
    }

    public void click_to_copy()
    {
        copy_to_clipboard(clipboard_string);
    }

    /// <summary>
    /// Adds a localized suffix to the copied text, then shows a short success tip.
    /// </summary>
    public void copy_to_clipboard(string input)
    {
        GUIUtility.systemCopyBuffer = input + MultiLanguageTable.GetText("camgirl_title_in_game_ending_clipboard_string", null);
        Globals.tipDisplay.Msg("copy_success", 0.25f, null);
    }
}

/// <summary>
/// Represents one gift's UI entry. InitHandles binds its child elements by name, and DevlopComplete
/// shows the developed state by changing the button label, hiding develop_last and disabling the
/// button.
/// </summary>
public class GiftDevelop : MonoBehaviour
{
    public MultiLanguageUIText name_text;
    public GiftData data_ref;
    public Image icon;
    public MultiLanguageUIText effect;
    public ButtonControllChildrenGraphics btn_dev;
    public MultiLanguageUIText btn_text;
    public MultiLanguageUIText develop_last;

    public void InitHandles()
    {
        // icon serves as the bound marker: once it is set, later calls skip the lookups and keep
        // the existing references.
        if(icon == null)
        {
            name_text = Globals. getChildGameObject<MultiLanguageUIText>(gameObject, "name");
            icon = Globals.getChildGameObject<Image>(gameObject, "icon");
            effect = Globals.getChildGameObject<MultiLanguageUIText>(gameObject, "effect");
            btn_dev = Globals.getChildGameObject<ButtonControllChildrenGraphics>(gameObject, "btn_dev");
            btn_text = Globals.getChildGameObject<MultiLanguageUIText>(gameObject, "btn_text");
            develop_last = Globals.getChildGameObject<MultiLanguageUIText>(gameObject, "develop_last");
        }
    }

    public void DevlopComplete()
    {
        Globals.languageTable.SetText(btn_text, "developed");
        develop_last.gameObject.SetActive(false);
        btn_dev.interactable = false;
    }
}
