using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Types lines[line_idx] into the Text on this object a few characters at a time. A click
/// (click_continue_btn, or clicked_when_lines_end hooked to the mouse) first shows the rest of the
/// line, then the next line; a click after the last line runs lines_over_action. Lines are text
/// keys of the language table.
/// </summary>
public class TypeWriterText : MonoBehaviour
{
    public List<string> lines = new List<string>();
    public UnityAction lines_over_action;
    public int line_idx = 0;
    public Button click_continue_btn;

    const float chars_per_second = 30f;
    Text text_cache;
    string current_line = "";
    float typed_chars = 0f;
    bool typing = false;

    // Taken when first needed: reset may be called before this object was ever active.
    Text text
    {
        get
        {
            if (text_cache == null)
            {
                text_cache = GetComponent<Text>();
            }
            return text_cache;
        }
    }

    void Awake()
    {
        if (click_continue_btn != null)
        {
            click_continue_btn.onClick.AddListener(clicked_when_lines_end);
        }
    }

    /// <summary>
    /// Starts at line_idx, or at the first line again once every line has been shown.
    /// </summary>
    public void Begin()
    {
        if (line_idx >= lines.Count)
        {
            line_idx = 0;
        }
        typing = true;
        show_line();
    }

    public void reset()
    {
        typing = false;
        line_idx = 0;
        current_line = "";
        typed_chars = 0f;
        text.text = "";
    }

    public void clicked_when_lines_end()
    {
        // Every typewriter of the ceremony hears each mouse click; only a running, visible one acts.
        if (!typing || !gameObject.activeInHierarchy)
        {
            return;
        }
        if (typed_chars < current_line.Length)
        {
            typed_chars = current_line.Length;
            text.text = current_line;
            return;
        }
        line_idx++;
        if (line_idx < lines.Count)
        {
            show_line();
        }
        else
        {
            typing = false;
            lines_over_action?.Invoke();
        }
    }

    void show_line()
    {
        current_line = line_idx < lines.Count ? MultiLanguageTable.GetText(lines[line_idx]) : "";
        typed_chars = 0f;
        text.text = "";
    }

    void Update()
    {
        if (typing && typed_chars < current_line.Length)
        {
            // Real time, so the text types on while the game is paused.
            typed_chars += Time.unscaledDeltaTime * chars_per_second;
            text.text = current_line.Substring(0, Mathf.Min((int)typed_chars, current_line.Length));
        }
    }
}
