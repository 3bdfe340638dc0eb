/*
 * Settings window that, on Start, loads and applies the saved audio options and makes the audio
 * panel the current panel if none is set. While the window is active, each frame hands key input
 * to the current panel. Opening the window pauses office time when Globals.self exists and
 * reselects the first option. Closing it resumes time. Audio options are saved on disable and on
 * quit.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Rewired;

public class bl_AllSettingsPro : Window
{
    [Header("Panels")]
    public VisualOptionsUI visual_options;
    public bl_KeyboardOptionsUI keyboard_options;
    public AudioOptionsUI audio_options;
    public OptionsUI current_options_panel;

    bool Show = false;


    public bool isShown()
    {
        return Show;
    }

    public override void Awake()
    {
        base.Awake();

        audioSource = GetComponent<AudioSource>();
    }

    public override void Start()
    {
        base.Start();

        LoadAndApply();
        InitOptionsPanel();
    }

    void InitOptionsPanel()
    {
        if (current_options_panel == null)
        {
            // The audio panel is the fallback because FrameFunc and Open both dereference
            // current_options_panel.
            current_options_panel = audio_options;
            current_options_panel.UpdateOptionSelection(0);
        }
    }

    public override void FrameFunc()
    {
        base.FrameFunc();
        // The open window's current panel reads the navigation keys.
        if (gameObject.activeInHierarchy)
        {
            current_options_panel.UIFrameFunc();
        }
    }

    void OnDisable()
    {
        SaveOptions();
    }

    void OnApplicationQuit()
    {
        SaveOptions();
    }

    public override void Open()
    {
        base.Open();
        Show = true;
        InitOptionsPanel();
        // Close uses the same check, so time is paused and resumed only when Globals.self is
        // non-null.
        if (Globals.self != null)
        {
            Globals.office_scene.PauseTime(true);
        }
        current_options_panel.UpdateOptionSelection(0);
    }
    public override void Close()
    {
        base.Close();
        Show = false;
        if (Globals.self != null)
        {
            Globals.office_scene.PauseTime(false);
        }
    }

    /// <summary>
    /// Load Options
    /// </summary>
    public void LoadAndApply()
    {
        audio_options.LoadAndApply();
    }
    /// <summary>
    /// Save Options
    /// </summary>
    public void SaveOptions()
    {
        audio_options.SaveOptions();
    }
}
