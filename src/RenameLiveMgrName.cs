/*
 * Lets the player rename a live room manager in a pop-up that pauses time. init_UI copies the
 * manager data from the list item and shows its current name; OnValidateInput filters typing.
 * NameComplete rejects an empty name or one containing a harmony string, otherwise closes the
 * window, stores the name in the manager data and refreshes the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class RenameLiveMgrName : CommonWindowUI
{
    public SmallCommonWnd small_common_wnd;

    public LiveRoomMgrUIItem live_room_mgr_item_ref;

    public GirlData.LiveRoomMgrData room_mgr_data;
    //Prefab方便添加组件
    public InputField msg;
    public MultiLanguageUIText enter_room_mgr_name;
    public override void Awake()
    {
        base.Awake();
        msg.onValidateInput = OnValidateInput;
    }
    public override void init_UI()
    {
        // room_mgr_data is taken from the item on every open, so NameComplete writes into the data
        // of the item that opened the window.
        room_mgr_data = live_room_mgr_item_ref.live_room_mgr_data;
        enter_room_mgr_name.gameObject.SetActive(true);
        msg.text = room_mgr_data.name;
        Globals.office_scene.PauseTime(true);
        small_common_wnd.allow_esc_close = true;

        small_common_wnd.panel_base.GetComponent<Image>().enabled = false;
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);
        Globals.languageTable.SetText(small_common_wnd.assist_words, "rename_room_mgr_name_intro");
        small_common_wnd.close_function = () =>
        {
            close_function();
        };
    }

    /// <summary>
    /// Returning '\0' drops the character: the five listed symbols always, and anything inserted at
    /// index 6 or later, so names hold at most six characters.
    /// </summary>
    public char OnValidateInput(string text, int charIndex, char addedChar)
    {
        enter_room_mgr_name.gameObject.SetActive(false);
        switch (addedChar)
        {
            case '_':
            case '|':
            case '+':
            case ' ':
            case '&':
                return '\0';
            default:
                if(charIndex < 6)
                {
                    return addedChar;
                }
                else { return '\0'; }
        }
    }


    /// <summary>
    /// Unlike the stage-name window, there is no check for duplicate names here.
    /// </summary>
    public void NameComplete()
    {
        if (msg.text == "")
        {
            Globals.tipDisplay.Msg("mgr_name_cannot_be_null", 0.1f, msg.transform);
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
            small_common_wnd.Close();
           room_mgr_data.name = msg.text;
            live_room_mgr_item_ref.update_ui();
        }
    }

    public void close_function()
    {
        Globals.office_scene.PauseTime(false);
    }

    public void close_stage_name_wrong_dialog_function()
    {
        if (msg.text == "")
        {
            msg.text = Globals.office_scene.choosen_girl.girl_data.stage_name;//空的时候防止报错
            enter_room_mgr_name.gameObject.SetActive(true);
        }
    }
}
