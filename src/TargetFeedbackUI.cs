/*
 * Fills a large dialog announcing either a new or a completed target, with the secretary portrait
 * and the target text. Office time is paused when the dialog is set up and resumed by either the
 * close or the confirm callback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TargetFeedbackUI : CommonWindowUI
{
    public Girl girl_ref;
    public BigCommonWnd big_common_wnd;
    public MultiLanguageUIText main_words;

    public MultiLanguageUIText target_text;
    [HideInInspector] public bool new_target = false;
    public string target_str;

    public override void init_UI()
    {
        Globals.office_scene.PauseTime(true);
        big_common_wnd.close_function = () => { Globals.office_scene.PauseTime(false); };
        big_common_wnd.confirm_function = () => { Globals.office_scene.PauseTime(false); };
        big_common_wnd.allow_esc_close = true;

        big_common_wnd.portrait_static.sprite = Resources.Load<Sprite>("UI/Secretary");

        // new_target picks between the new and the complete title and message keys. It defaults to
        // false, so the completed variant is shown unless it is set.
        if (!new_target)
        {
            Globals.languageTable.SetText(big_common_wnd.title, "complete_target_title");
            Globals.languageTable.SetText(main_words, "complete_target");
        }
        else
        {
            Globals.languageTable.SetText(big_common_wnd.title, "new_target_title");
            Globals.languageTable.SetText(main_words, "new_target");
        }


        Globals.languageTable.SetText(big_common_wnd.confirm_text, "ok");

        // target_str is shown as given, not looked up in the language table.
        target_text.text = target_str;
    }
}
