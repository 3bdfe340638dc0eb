/*
 * Prepares a small tip dialog with its background image, close button, title and assist object
 * turned off, and with Esc closing enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TipDialogUI : CommonWindowUI
{
    public SmallCommonWnd small_common_wnd;
    public MultiLanguageUIText main_words;
    public MultiLanguageUIText self_title;
    public Image icon;

    public Button confirm_btn;
    public Button refuse_btn;
    public MultiLanguageUIText confirm_btn_text;
    public MultiLanguageUIText refuse_btn_text;


    public override void init_UI()
    {
        small_common_wnd.allow_esc_close = true;
        (small_common_wnd.panel_base.GetComponent<Image>()).enabled = false;
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);
        small_common_wnd.assist.SetActive(false);
        // On close, both choice buttons are hidden and lose their listeners, and the text is
        // re-centred. This way the next caller that shows the dialog starts without handlers or
        // alignment left over from this use.
        small_common_wnd.close_function = () =>
        {
            confirm_btn.gameObject.SetActive(false);
            refuse_btn.gameObject.SetActive(false);
            confirm_btn.onClick.RemoveAllListeners();
            refuse_btn.onClick.RemoveAllListeners();
            main_words.alignment = TextAnchor.MiddleCenter;
        };
    }
}
