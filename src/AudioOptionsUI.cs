/*
 * Drives the audio page of the options menu. W/S or Up/Down move the selection. A/D or Left/Right
 * either click the first option or nudge the volume slider by 0.01. Volume, sound pause and the
 * voice toggle are kept in fields that LoadAndApply fills from PlayerPrefs and SaveOptions writes
 * back under the same three keys. Volume and pause take effect on the global AudioListener at
 * once, and each setter also refreshes its label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AudioOptionsUI : OptionsUI 
{

    [SerializeField]
    Text PauseSoundText;

    [SerializeField]
    Text GirlVoiceEnabledText;

    bool _isPauseSound;

    [HideInInspector]
    public bool _girl_voice_enabled;

    [SerializeField]
    Text VolumenText;

    [SerializeField]
    Slider VolumenSlider;

    public bool nextOptionPressed;
    float _volumen;

    public override void UIFrameFunc()
    {
        base.UIFrameFunc();

        NextVisualOptionKeyUpCheck();
    }
    /// <summary>
    /// Runs each frame from UIFrameFunc and fires on release. The 0.15-second polling in
    /// _keyDownCheck can miss a short tap that this catches.
    /// </summary>
    public void NextVisualOptionKeyUpCheck()
    {
        if (Input.GetKeyUp(KeyCode.A) || Globals.LevelController.player.GetButtonUp("Left"))
        {
            PressAD(0 - 0.01f);
        }
        if (Input.GetKeyUp(KeyCode.D) || Globals.LevelController.player.GetButtonUp("Right"))
        {
            PressAD(0.01f);
        }
    }
    /// <summary>
    /// Polls held keys and buttons every 0.15 s, so holding a direction repeats about six to seven
    /// steps per second. Up passes -1 and Down passes +1 to UpdateOptionSelection.
    /// </summary>
    public override System.Collections.IEnumerator _keyDownCheck()
    {
        while (true)
        {
            if (Input.GetKeyDown(KeyCode.W) || Input.GetKey(KeyCode.W) || Globals.LevelController.player.GetButton("Up") || Globals.LevelController.player.GetButtonUp("Up"))
            {
                    UpdateOptionSelection(-1);
            }
            if (Input.GetKeyDown(KeyCode.S) || Input.GetKey(KeyCode.S) || Globals.LevelController.player.GetButton("Down") || Globals.LevelController.player.GetButtonUp("Down"))
            {
                    UpdateOptionSelection(1);
            }
            if (Input.GetKeyDown(KeyCode.A) || Input.GetKey(KeyCode.A) || Globals.LevelController.player.GetButton("Left") || Globals.LevelController.player.GetButtonUp("Left"))
            {
                PressAD(0 - 0.01f);
            }
            if (Input.GetKeyDown(KeyCode.D) || Input.GetKey(KeyCode.D) || Globals.LevelController.player.GetButton("Right") || Globals.LevelController.player.GetButtonUp("Right"))
            {
                PressAD(0.01f);
            }

            yield return new WaitForSeconds(0.15f);
        }
    }

    /// <summary>
    /// On option index 0 the horizontal keys send a synthetic pointer click to that option instead
    /// of changing the volume. Any other index plays a tick, shifts the slider (which clamps to its
    /// own range), then applies the new value.
    /// </summary>
    void PressAD(float volumn)
    {
        if (current_option_idx == 0)
        {
            Selectable b = options[current_option_idx];
            PointerEventData a = new PointerEventData(EventSystem.current);

            nextOptionPressed = true;
            ExecuteEvents.Execute<IPointerClickHandler>(b.gameObject, a, ExecuteEvents.pointerClickHandler);
        }
        else
        {
            Globals.AllSettings.audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/menu-option"));
            VolumenSlider.value += volumn;
            Volumen();
        }
    }

    public void LoadAndApply()
    {
        // When nothing is saved the defaults are volume 0.5, pause off and voice on. The slider is
        // set before Volumen because Volumen reads the slider.
        _volumen = PlayerPrefs.GetFloat("GameName.Volumen", 0.5f);
        VolumenSlider.value = _volumen;
        Volumen();
        // Stored as an int; only the value 1 counts as on.
        float temp=PlayerPrefs.GetInt("GameName.PauseAudio", 0);
        PauseSound(temp == 1);
        float temp2 = PlayerPrefs.GetInt("GameName.EnableGirlVoice", 1);
        GirlVoiceEnable(temp2 == 1);
    }
    /// <summary>
    /// Just save, dont apply
    /// </summary>
    public void SaveOptions()
    {
        PlayerPrefs.SetInt("GameName.PauseAudio", _isPauseSound ? 1 : 0);
        PlayerPrefs.SetFloat("GameName.Volumen", _volumen);
        PlayerPrefs.SetInt("GameName.EnableGirlVoice", _girl_voice_enabled ? 1 : 0);
    }
    public void PauseSoundFlip()
    {
        PauseSound(!_isPauseSound);
        Globals.AllSettings.audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/ui_click_B"));

    }

    public void EnableGirlVoiceFlip()
    {
        GirlVoiceEnable(!_girl_voice_enabled);
        Globals.AllSettings.audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/ui_click_B"));

    }
    public void GirlVoiceEnable(bool b)
    {
        _girl_voice_enabled = b;
        Globals.languageTable.SetText(GirlVoiceEnabledText, _girl_voice_enabled ? "ON" : "OFF");
    }
    public void PauseSound(bool b)
    {
        // AudioListener.pause halts audio globally, and the flag and label follow the same value.
        _isPauseSound = b;
        Globals.languageTable.SetText(PauseSoundText, _isPauseSound ? "ON" : "OFF");
        AudioListener.pause = b;
    }
    /// <summary>
    /// The slider value feeds the listener, the saved field and the label. For example, 0.5 shows
    /// "50%" and 0.05 shows "05%" because of the two-digit format.
    /// </summary>
    public void Volumen()
    {
        AudioListener.volume = VolumenSlider.value;
        _volumen = VolumenSlider.value;
        VolumenText.text = (_volumen * 100).ToString("00") + "%";
    }
}
