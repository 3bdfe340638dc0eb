/*
 * Window that lists a girl's background board options, one prefab clone per option, while office
 * time is paused. init_UI pauses time, strips the shared small window down to its assist text,
 * points the window's close hook and the close button at closing, then builds the list through
 * update_UIs. close_function resumes time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ExchangeBackgroundBoard : CommonWindowUI
{
    public SmallCommonWnd small_common_wnd;
    public Girl girl_ref;
    public Button close_btn;
    
    public GameObject background_board_prefab;
    public LayoutGroup layout;
    List<GameObject> background_board_list = new List<GameObject>();

    public override void init_UI()
    {
        Globals.office_scene.PauseTime(true);
        small_common_wnd.allow_esc_close = true;
        small_common_wnd.panel_base.GetComponent<Image>().enabled = false;
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);
        // The prefab is kept as a hidden template; each clone is switched on after it is placed.
        background_board_prefab.gameObject.SetActive(false);

        Globals.languageTable.SetText(small_common_wnd.assist_words, "exchange_background_board_intro");
        small_common_wnd.assist_words.alignment = TextAnchor.MiddleLeft;

        // The hook set here resumes office time, matching the pause at the top of init_UI.
        small_common_wnd.close_function = () =>
        {
            close_function();
        };

        close_btn.onClick.AddListener(() =>
        {
            small_common_wnd.Close();
        });

        update_UIs();
    }

    public void update_UIs()
    {
        // Options with style none_bg_board get no entry. Entries are appended without clearing the
        // layout, so each call adds another full set.
        foreach(var v in girl_ref.girl_data.room_data_ref.bg_board_datas.options)
        {
            if(v.style != BackgroundBoard.BackgroundBoardStyle.none_bg_board)
            {
                GameObject go_item = GameObject.Instantiate(background_board_prefab);
                // SetParent keeps the world transform by default, so scale, rotation and position
                // are reset to place the clone at the layout's local origin.
                go_item.transform.SetParent(layout.transform);
                go_item.transform.localScale = Vector3.one;
                go_item.transform.localRotation = Quaternion.identity;
                go_item.transform.localPosition = Vector3.zero;
                go_item.SetActive(true);
                // Each option UI gets its option, the girl's data and this window.
                go_item.GetComponent<BackgroundBoardOptionUI>().UpdateUI(v, girl_ref.girl_data, this);
            }
        }
    }

    public void close_function()
    {
        Globals.office_scene.PauseTime(false);
    }
}
