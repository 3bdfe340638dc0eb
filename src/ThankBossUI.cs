/*
 * Sets up a thank-you dialog. The icon's container is hidden when no sprite is assigned, the close
 * button and Esc closing are enabled, and office time is paused until either button's callback
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ThankBossUI : CommonWindowUI
{
    public Girl girl_ref;
    public BigCommonWnd big_common_wnd;
    public MultiLanguageUIText title;
    public MultiLanguageUIText thank_words;
    public MultiLanguageUIText boss_respond;
    public MultiLanguageUIText data_text;
    public Button close_btn;
    public Image icon;
    public UnityAction confirm_function;
    public UnityAction close_function;

    public override void init_UI()
    {
        bool is_com = icon.sprite == null;
        icon.transform.parent.gameObject.SetActive(is_com == false);
        big_common_wnd.allow_esc_close = true;

        big_common_wnd.close_btn.gameObject.SetActive(true);

        Globals.office_scene.PauseTime(true);
        // The caller's optional close_function or confirm_function runs first, then time resumes;
        // null callbacks are skipped.
        big_common_wnd.close_function = () => { close_function?.Invoke(); Globals.office_scene.PauseTime(false); };
        big_common_wnd.confirm_function = () => { confirm_function?.Invoke(); Globals.office_scene.PauseTime(false); };
    }
}
