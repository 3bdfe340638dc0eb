/*
 * Lets the player step through graphics settings with "<<" and ">>" buttons or the A and D keys.
 * The settings are quality level, anisotropic filtering, anti-aliasing, vsync, texture limit,
 * shadow cascades, shadows on/off, shadow projection, screen resolution, full screen and an FPS
 * display. Every step handler reads one shared direction flag, nextOptionPressed, and wraps its
 * index at both ends. Most handlers also write the new value to Unity's QualitySettings and then
 * update a label. LoadAndApply reads the saved indices from PlayerPrefs and pushes them to
 * QualitySettings and the labels. SaveOptions writes the same indices back under matching keys.
 */
using UnityEngine;

using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VisualOptionsUI : OptionsUI
{
    public int StartWindow;
    [Header("Settings")]
    public bool AutoApplyResolution = true;
    public bool AnimateHidePanel = true;
    /// <summary>
    /// Fallback indices that LoadAndApply uses when PlayerPrefs has no saved key. Each one indexes
    /// the same list that its setting cycles through. The Range attributes limit only what the
    /// inspector accepts.
    /// </summary>
    [SerializeField, Range(0, 8)] int DefaultQuality= 3;
    [SerializeField, Range(0, 15)] int DefaultResolution = 7;
    [SerializeField, Range(0, 3)] int DefaultAntiAliasing = 1;
    [SerializeField, Range(0, 2)] int DefaultAnisoTropic = 1;
    [SerializeField, Range(0, 2)] int DefaultVSync = 1;

    public Text QualityText;                            //GameQuality
    int CurrentQuality;
    public Text AnisotropicText;                        // AF
    /// <summary>
    /// Index from 0 to 2, compared against the integer values of AnisotropicFiltering in
    /// AntiStropic and LoadAndApply.
    /// </summary>
    int CurrentAS = 0;
    public Text AntiAliasingText;                       //AA
    /// <summary>
    /// Index from 0 to 3 into AntiAliasingNames, mapped to a sample count of 0, 2, 4 or 8.
    /// </summary>
    int CurrentAA;
    public Text vSyncText;                              //VSC
    int CurrentVSC;
    public Text ResolutionText;                         //RS
    int CurrentRS;
    [SerializeField]
    Text FullScreenOnText;                              // FullScreen ON/OFF
    bool useFullScreen;
    [SerializeField]
    Text TextureLimitText;                              //Texture Quality
    int CurrentTL=0;
    
    [SerializeField]
    Text ShadowCascadeText;                             //Shadow Cascade   
    /// <summary>
    /// Cascade counts indexed by CurrentSC, with ShadowCascadeNames as the parallel labels. Both
    /// must keep three entries, because ShadowCascades wraps modulo 3.
    /// </summary>
    int[] ShadowCascadeOptions = {0, 2, 4};
    [SerializeField]
    string[] ShadowCascadeNames = { "NO CASCADES", "TWO CASCADES", "FOUR CASCADES"};
    /// <summary>
    /// Starts at 2 (four cascades), but LoadAndApply overwrites it and falls back to 0 when nothing
    /// is saved.
    /// </summary>
    int CurrentSC=2;

    [SerializeField]
    Text ShowFPSText;
    bool _showFPS;
    [SerializeField]
    GameObject[] FPSObject;


    [Header("Options Name")]                            // Name of Options
    [SerializeField]
    string[] AntiAliasingNames = new string[] { "X0", "X2", "X4", "X8"};
    [SerializeField]
    string[] VSyncNames = new string[] { "Don't Sync", "Every V Blank", "Every Second V Blank" };
    [SerializeField]
    string[] TextureQualityNames = new string[] { "FULL RES", "HALF RES", "QUARTER RES", "EIGHTH RES"};



    [SerializeField]
    Text ShadowProjectionText;
    /// <summary>
    /// Position in the array returned by Enum.GetValues(typeof(ShadowProjection)), not the enum's
    /// integer value.
    /// </summary>
    int current_shadowProjection = 0;

    [SerializeField]
    Text ShadowEnebleText;
    bool _shadowEnable;
    /// <summary>
    /// The distance restored when shadows are switched on. Switching them off sets shadowDistance
    /// to 0, so this value is what brings the shadows back.
    /// </summary>
    float cacheShadowDistance = 20f;

    /// <summary>
    /// Direction shared by every step handler: true steps forward and false steps back. For on/off
    /// options the flag itself becomes the new value. It is set by _CheckPressedBtn, by the A/D key
    /// check or by LoadAndApply before it calls a handler.
    /// </summary>
    public bool nextOptionPressed;

    /// <summary>
    /// Runs the base frame work first, then the key shortcuts, so current_option_idx reflects the
    /// base class's navigation this frame.
    /// </summary>
    public override void UIFrameFunc()
    {
        base.UIFrameFunc();
        NextVisualOptionKeyUpCheck();
    }

    public void NextVisualOptionKeyUpCheck()
    {
        // A simulates a pointer click on the selected option after clearing the flag. The flag
        // must be set before Execute, because the handler that the click triggers reads it.
        if (UnityEngine.Input.GetKeyUp(KeyCode.A))
        {
            Selectable pButton = options[current_option_idx];
            UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            nextOptionPressed = false;
            ExecuteEvents.Execute(pButton.gameObject, pointer, ExecuteEvents.pointerClickHandler);
        }

        // D does the same as A but sets the flag first, so the option steps forward.
        if (UnityEngine.Input.GetKeyUp(KeyCode.D))
        {
            Selectable pButton = options[current_option_idx];
            UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            nextOptionPressed = true;
            ExecuteEvents.Execute(pButton.gameObject, pointer, ExecuteEvents.pointerClickHandler);
        }
    }

    /// <summary>
    /// Steps the quality level, applies it and shows its name.
    /// </summary>
    public void GameQuality(Selectable btn)
    {
        _CheckPressedBtn(btn);
        // With 6 quality names, stepping forward from 5 gives (5+1)%6 = 0, and stepping back from
        // 0 jumps to 5. In the else branch the index is at least 1, so the modulo there leaves it
        // unchanged.
        if(nextOptionPressed)
            CurrentQuality = (CurrentQuality + 1) % QualitySettings.names.Length;
        else
        {
            if (CurrentQuality == 0)
                CurrentQuality = QualitySettings.names.Length - 1;
            else
                CurrentQuality = (CurrentQuality - 1) % QualitySettings.names.Length;
        }
        QualityText.text = QualitySettings.names[CurrentQuality];
        QualitySettings.SetQualityLevel(CurrentQuality);
    }

    /// <summary>
    /// Cycles 0..2 in both directions and matches the index against the enum's integer values. An
    /// index that matches no case leaves both the setting and the label unchanged. The label is
    /// looked up with the upper-cased enum name as the key.
    /// </summary>
    public void AntiStropic(Selectable btn)
    {
        _CheckPressedBtn(btn);
        if (nextOptionPressed)
            CurrentAS = (CurrentAS + 1) % 3;
        else
        {
            if (CurrentAS == 0)
                CurrentAS = 2;
            else
                CurrentAS = (CurrentAS - 1) % 3;
        }

        switch (CurrentAS)
        {
            default:
                break;

            case (int)AnisotropicFiltering.Disable:
                QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
                AnisotropicText.text = MultiLanguageTable.GetText(AnisotropicFiltering.Disable.ToString().ToUpper());
                break;

            case (int)AnisotropicFiltering.Enable:
                QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
                AnisotropicText.text = MultiLanguageTable.GetText(AnisotropicFiltering.Enable.ToString().ToUpper());
                break;

            case (int)AnisotropicFiltering.ForceEnable:
                QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
                AnisotropicText.text = MultiLanguageTable.GetText(AnisotropicFiltering.ForceEnable.ToString().ToUpper());
                break;
            
        }
    }

    /// <summary>
    /// "&lt;&lt;" stores off and "&gt;&gt;" stores on. Only the flag and the label change here.
    /// SaveOptions persists the flag under the ResolutionMode key.
    /// </summary>
    public void FullScreenMode(Selectable btn)
    {
        _CheckPressedBtn(btn);
        useFullScreen = nextOptionPressed;
        FullScreenOnText.text = (useFullScreen)?MultiLanguageTable.GetText("ON"):MultiLanguageTable.GetText("OFF");
    }

    /// <summary>
    /// Example: stepping forward from 2 gives 3, which shows "X8" and sets antiAliasing to 8.
    /// Stepping back from 0 wraps to 3.
    /// </summary>
    public void AntiAliasing(Selectable btn)
    {
        _CheckPressedBtn(btn);
        if (nextOptionPressed)
            CurrentAA = (CurrentAA + 1) % 4;
        else
        {
            if (CurrentAA == 0)
                CurrentAA = 3;
            else
                CurrentAA = (CurrentAA - 1) % 4;
        }

        AntiAliasingText.text = MultiLanguageTable.GetText(AntiAliasingNames[CurrentAA]);

        switch (CurrentAA)
        {
            default:
                break;
            case 0:
                QualitySettings.antiAliasing = 0;
                break;
            case 1:
                QualitySettings.antiAliasing = 2;
                break;
            case 2:
                QualitySettings.antiAliasing = 4;
                break;
            case 3:
                QualitySettings.antiAliasing = 8;
                break;
        }
    }

    /// <summary>
    /// Reads the direction from the button's name. A null button, or any name other than "&lt;&lt;"
    /// or "&gt;&gt;", keeps the previous flag, which lets the key path and LoadAndApply preset it.
    /// </summary>
    void  _CheckPressedBtn(Selectable btn)
    {
        if(btn != null)
        {
            if (btn.name == "<<")
                nextOptionPressed = false;
            else if (btn.name == ">>")
                nextOptionPressed = true;
        }
    }

    /// <summary>
    /// Shows or hides every object in FPSObject together. A null array is skipped.
    /// </summary>
    public void ShowFPS(Selectable btn)
    {
        _CheckPressedBtn(btn);
        _showFPS = nextOptionPressed;
        Globals.languageTable.SetText(ShowFPSText, _showFPS?"ON":"OFF");
        if(FPSObject!= null)
        {
            for(int i=0;i<FPSObject.Length;i++)
            {
                FPSObject[i].SetActive(_showFPS);
            }
        }
    }

    /// <summary>
    /// The index is the vSyncCount value itself: 0 means no sync, 1 every blank, 2 every second
    /// blank.
    /// </summary>
    public void VSyncCount(Selectable btn)
    {
        _CheckPressedBtn(btn);
        if (nextOptionPressed)
            CurrentVSC = (CurrentVSC + 1) % 3;
        else
        {
            if (CurrentVSC == 0)
                CurrentVSC = 2;
            else
                CurrentVSC = (CurrentVSC - 1) % 3;
        }

        vSyncText.text = MultiLanguageTable.GetText(VSyncNames[CurrentVSC]);

        switch (CurrentVSC)
        {
            default:
                break;
            case 0:
                QualitySettings.vSyncCount = 0;
                break;
            case 1:
                QualitySettings.vSyncCount = 1;
                break;
            case 2:
                QualitySettings.vSyncCount = 2;
                break;
        }
    }

    /// <summary>
    /// Wraps 0..3 and writes the index straight to masterTextureLimit. The label comes from the
    /// parallel TextureQualityNames entry.
    /// </summary>
    public void TextureQuality(Selectable btn)
    {
        _CheckPressedBtn(btn);
        if (nextOptionPressed)
            CurrentTL = (CurrentTL + 1) % 4;
        else
        {
            if (CurrentTL == 0)
                CurrentTL = 3;
            else
                CurrentTL = (CurrentTL - 1) % 4;
        }
        
        QualitySettings.masterTextureLimit = CurrentTL;
        TextureLimitText.text = MultiLanguageTable.GetText(TextureQualityNames[CurrentTL]);
    }

    /// <summary>
    /// Example: index 1 sets two cascades and shows "TWO CASCADES". Stepping forward from 2 wraps
    /// to 0, which is no cascades.
    /// </summary>
    public void ShadowCascades(Selectable btn)
    {
        _CheckPressedBtn(btn);
        if (nextOptionPressed)
            CurrentSC = (CurrentSC + 1) % 3;
        else
        {
            if (CurrentSC == 0)
                CurrentSC = 2;
            else
                CurrentSC = (CurrentSC - 1) % 3;
        }

        QualitySettings.shadowCascades = ShadowCascadeOptions[CurrentSC];

        ShadowCascadeText.text = MultiLanguageTable.GetText(ShadowCascadeNames[CurrentSC]);
    }

    /// <summary>
    /// With a null button, the preset flag decides the state. Turning shadows on restores
    /// cacheShadowDistance (20 by default), not whatever distance was set before.
    /// </summary>
    public void SetShadowEnable(Selectable btn)
    {
        _CheckPressedBtn(btn);
        QualitySettings.shadowDistance = (nextOptionPressed) ? cacheShadowDistance : 0f;
        _shadowEnable = nextOptionPressed;
        Globals.languageTable.SetText(ShadowEnebleText, (nextOptionPressed) ? "ENABLE" : "DISABLE");
    }

    /// <summary>
    /// Moves the index through Screen.resolutions and shows the width and height there. Only the
    /// index and the label change.
    /// </summary>
    public void Resolution(Selectable btn)
    {
        _CheckPressedBtn(btn);
        if (nextOptionPressed)
            CurrentRS = (CurrentRS + 1) % Screen.resolutions.Length;
        else
        {
            if (CurrentRS == 0)
                CurrentRS = Screen.resolutions.Length - 1;
            else
                CurrentRS = (CurrentRS - 1) % Screen.resolutions.Length;
        }

        ResolutionText.text = Screen.resolutions[CurrentRS].width + " X " + Screen.resolutions[CurrentRS].height;
    }

    /// <summary>
    /// Wraps through all ShadowProjection values and shows the upper-cased enum name as a
    /// translation key. Only the index and the label change.
    /// </summary>
    public void ShadowProjectionType(Selectable btn)
    {
        _CheckPressedBtn(btn);
        System.Array types = System.Enum.GetValues(typeof(ShadowProjection));
        if (nextOptionPressed)
            current_shadowProjection = (current_shadowProjection + 1) % types.Length;
        else
        {
            if (current_shadowProjection == 0)
                current_shadowProjection = types.Length - 1;
            else
                current_shadowProjection = (current_shadowProjection - 1) % types.Length;
        }

        Globals.languageTable.SetText(ShadowProjectionText, types.GetValue(current_shadowProjection).ToString().ToUpper());
    }
    
    public void ApplyResolution()
    {
    }

    /// <summary>
    /// Reads every saved index first and then applies them. Stored values are used as read, so each
    /// must lie inside the list it indexes, or the array access throws.
    /// </summary>
    public void LoadAndApply()
    {
        CurrentAA = PlayerPrefs.GetInt("GameName.AntiAliasing", DefaultAntiAliasing);
        CurrentAS = PlayerPrefs.GetInt("GameName.AnisoTropic", DefaultAnisoTropic);
        CurrentRS = PlayerPrefs.GetInt("GameName.ResolutionScreen", DefaultResolution);
        CurrentVSC = PlayerPrefs.GetInt("GameName.VSyncCount", DefaultVSync);
        CurrentQuality = PlayerPrefs.GetInt("GameName.QualityLevel", DefaultQuality);
        CurrentTL = PlayerPrefs.GetInt("GameName.TextureLimit",0);
        CurrentSC = PlayerPrefs.GetInt("GameName.ShadowCascade", 0);
        _showFPS = (PlayerPrefs.GetInt("GameName.ShowFPS", 0) == 1) ? true : false;
        current_shadowProjection = PlayerPrefs.GetInt("GameName.ShadowProjection", 0);
        useFullScreen = (PlayerPrefs.GetInt("GameName.ResolutionMode", 0) == 1) ? true : false;
        // No fallback is passed here, so a missing key reads as 0 before the conversion.
        _shadowEnable = AllOptionsKey.IntToBool(PlayerPrefs.GetInt("GameName.ShadowEnable"));



        System.Array types = System.Enum.GetValues(typeof(ShadowProjection));
        ShadowProjectionText.text = types.GetValue(current_shadowProjection).ToString().ToUpper();

        // The quality level goes first, as setting it resets the shadow settings applied below.
        QualitySettings.SetQualityLevel(CurrentQuality);
        // Presets the flag and passes null, so SetShadowEnable applies the loaded state instead of
        // reading a button name.
        nextOptionPressed = _shadowEnable;
        SetShadowEnable(null);
        ApplyResolution();
        QualitySettings.shadowCascades = ShadowCascadeOptions[CurrentSC];
        // This label, like the others LoadAndApply sets directly, shows the upper-cased raw name
        // instead of a translated one.
        ShadowCascadeText.text = ShadowCascadeNames[CurrentSC].ToUpper();
        //Visuals settings
        Debug.Log("CurrentQuality:" + CurrentQuality);
        Debug.Log(QualitySettings.names[CurrentQuality]);
        QualityText.text = QualitySettings.names[CurrentQuality];

        Globals.languageTable.SetText(FullScreenOnText, (useFullScreen)?"ON":"OFF");

        Globals.languageTable.SetText(ShowFPSText, _showFPS ? "ON" : "OFF");
        if (FPSObject != null)
        {
            for (int i = 0; i < FPSObject.Length; i++)
            {
                FPSObject[i].SetActive(_showFPS);
            }
        }
        {
            // Same index-to-enum mapping as AntiStropic, but with untranslated labels.
            switch (CurrentAS)
            {
                default:
                    break;

                case (int)AnisotropicFiltering.Disable:
                    QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
                    AnisotropicText.text = AnisotropicFiltering.Disable.ToString().ToUpper();
                    break;

                case (int)AnisotropicFiltering.Enable:
                    QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
                    AnisotropicText.text = AnisotropicFiltering.Enable.ToString().ToUpper();
                    break;

                case (int)AnisotropicFiltering.ForceEnable:
                    QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
                    AnisotropicText.text = AnisotropicFiltering.ForceEnable.ToString().ToUpper();
                    break;
            }
            // Same index-to-sample-count mapping as AntiAliasing: 0, 2, 4 or 8.
            switch (CurrentAA)
            {
                default:
                    break;
                case 0:
                    QualitySettings.antiAliasing = 0;
                    break;
                case 1:
                    QualitySettings.antiAliasing = 2;
                    break;
                case 2:
                    QualitySettings.antiAliasing = 4;
                    break;
                case 3:
                    QualitySettings.antiAliasing = 8;
                    break;
            }
            AntiAliasingText.text = AntiAliasingNames[CurrentAA].ToUpper();
            switch (CurrentVSC)
            {
                default:
                    break;

                case 0:
                    QualitySettings.vSyncCount = 0;
                    break;
                case 1:
                    QualitySettings.vSyncCount = 1;
                    break;
                case 2:
                    QualitySettings.vSyncCount = 2;
                    break;
            }
            Globals.languageTable.SetText(vSyncText, VSyncNames[CurrentVSC]);

            QualitySettings.masterTextureLimit = CurrentTL;
            TextureLimitText.text = TextureQualityNames[CurrentTL];
            ResolutionText.text = Screen.resolutions[0].width + " X " + Screen.resolutions[0].height;
        }
    }

    /// <summary>
    /// These keys must match the ones LoadAndApply reads. The shadow-enable flag is converted with
    /// BoolToInt, the counterpart of the IntToBool used when loading.
    /// </summary>
    public void SaveOptions()
    {
        PlayerPrefs.SetInt("GameName.AnisoTropic",CurrentAS);
        PlayerPrefs.SetInt("GameName.AntiAliasing", CurrentAA);
        PlayerPrefs.SetInt("GameName.QualityLevel", CurrentQuality);
        PlayerPrefs.SetInt("GameName.ResolutionScreen", CurrentRS);
        PlayerPrefs.SetInt("GameName.VSyncCount", CurrentVSC);
        PlayerPrefs.SetInt("GameName.AnisoTropic", CurrentAS);
        PlayerPrefs.SetInt("GameName.TextureLimit", CurrentTL);
        PlayerPrefs.SetInt("GameName.ShadowCascade",CurrentSC);
        PlayerPrefs.SetFloat("GameName.ShadowDistance", cacheShadowDistance);
        PlayerPrefs.SetInt("GameName.ShadowProjection", current_shadowProjection);
        PlayerPrefs.SetInt("GameName.ShowFPS", (_showFPS)?1:0);
        PlayerPrefs.SetInt("GameName.ResolutionMode", (useFullScreen) ? 1 : 0);
        PlayerPrefs.SetInt("GameName.ShadowEnable", AllOptionsKey.BoolToInt(_shadowEnable));
    }

    
}
