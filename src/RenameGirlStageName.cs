/*
 * Lets the player rename a girl's stage name in a pop-up that pauses time. Typing goes through
 * OnValidateInput, which filters characters and hides the prompt text. NameComplete rejects an
 * empty name, a name containing any harmony string, or one already used by another hired girl; on
 * success it closes the window, opens a confirmation dialog, writes the name and refreshes the
 * girl info window.
 */
using UnityEngine;
using UnityEngine.UI;

public class RenameGirlStageName : CommonWindowUI
{
    public SmallCommonWnd small_common_wnd;
    public GirlInfo girl_info_wnd;

    public Girl girl_ref;
    //Prefab方便添加组件
    public InputField msg;
    public MultiLanguageUIText enter_stage_name;
    public override void Awake()
    {
        base.Awake();
        // Set in Awake so the filter is in place before the field is ever edited.
        msg.onValidateInput = OnValidateInput;
    }
    public override void init_UI()
    {

        enter_stage_name.gameObject.SetActive(true);
        msg.text = girl_ref.girl_data.stage_name;
        Globals.office_scene.PauseTime(true);
        small_common_wnd.allow_esc_close = true;

        small_common_wnd.panel_base.GetComponent<Image>().enabled = false;
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);
        Globals.languageTable.SetText(small_common_wnd.assist_words, "rename_stage_name_intro");
        small_common_wnd.close_function = () =>
        {
            close_function();
        };
    }

    /// <summary>
    /// Returning '\0' makes the InputField drop the character. The five listed symbols are always
    /// rejected, and any character inserted at index 7 or later is rejected, so names stop at seven
    /// characters: after ABCDEFG, the next character is refused.
    /// </summary>
    public char OnValidateInput(string text, int charIndex, char addedChar)
    {
        enter_stage_name.gameObject.SetActive(false);
        switch (addedChar)
        {
            case '_':
            case '|':
            case '+':
            case ' ':
            case '&':
                return '\0';
            default:
                if (charIndex < 7)
                {
                    return addedChar;
                }
                else { return '\0'; }
        }
    }


    public void NameComplete()
    {
        if (msg.text == "")
        {
            Globals.tipDisplay.Msg("stage_name_cannot_be_null", 0.1f, msg.transform);
        }
        else if (true)
        {
            foreach (string str in MultiLanguageTable.harmony_strings)
            {
                if (msg.text.Contains(str))
                {
                    Globals.tipDisplay.Msg("harmony_needed", 0.1f, msg.transform);
                    return;
                }
            }
            // Only hired girls are compared, and the girl's own current name is allowed so it can
            // be confirmed unchanged.
            foreach (var i in Globals.self.girl_datas)
            {
                if (i.hired)
                {
                    if (msg.text == i.stage_name && i != girl_ref.girl_data)//当是姓名是当前照片所属女友本人也可
                    {
                        Globals.tipDisplay.Msg("rename_stage_name_wrong", 0.1f, msg.transform);
                        return;
                    }
                }
            }
            small_common_wnd.Close();
            BigCommonWnd.open_thank_boss_UI("rename_success", "thank-for-hiring", "good",
                MultiLanguageTable.GetText("rename_success_words", new string[] { msg.text }), Resources.Load<Sprite>("UI/icon_改名"),
                girl_ref.girl_data.portrait_static, () => { close_stage_name_wrong_dialog_function(); },
                 () => { close_stage_name_wrong_dialog_function(); }
                );//两个回调函数
            // The name is written to the office scene's chosen girl data, then girl_info_wnd is
            // refreshed.
            Globals.office_scene.choosen_girl.girl_data.stage_name = msg.text;
            girl_info_wnd.UpdateUI();
        }
    }

    public void close_function()
    {
        Globals.office_scene.PauseTime(false);
    }

    /// <summary>
    /// Called from both dialog callbacks; if the field is empty it is refilled with the chosen
    /// girl's stage name and the prompt shown again.
    /// </summary>
    public void close_stage_name_wrong_dialog_function()
    {
        if (msg.text == "")
        {
            msg.text = Globals.office_scene.choosen_girl.girl_data.stage_name;//空的时候防止报错
            enter_stage_name.gameObject.SetActive(true);
        }
    }
}
