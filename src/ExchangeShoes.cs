/*
 * Window that lists a girl's shoes options, one prefab clone per option, while office time is
 * paused. init_UI pauses time, hides the shared window's panel image, title and close button,
 * points the window's close hook and the close button at closing, and builds the list;
 * close_function resumes time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ExchangeShoes : CommonWindowUI
{
    public SmallCommonWnd small_common_wnd;
    public Girl girl_ref;
    public Button close_btn;

    public GameObject shoes_option_prefab;
    public LayoutGroup layout;
    List<GameObject> background_board_list = new List<GameObject>();

    public override void init_UI()
    {
        Globals.office_scene.PauseTime(true);
        small_common_wnd.allow_esc_close = true;
        small_common_wnd.panel_base.GetComponent<Image>().enabled = false;
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);
        // The prefab stays as a hidden template; clones are activated one by one.
        shoes_option_prefab.gameObject.SetActive(false);

        Globals.languageTable.SetText(small_common_wnd.assist_words, "exchange_shoes_intro");
        small_common_wnd.assist_words.alignment = TextAnchor.MiddleLeft;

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
        // Every shoes option gets an entry, with no style filter, and a repeated call appends
        // another full set.
        foreach (var v in girl_ref.girl_data.shoes_datas.options)
        {
            GameObject go_item = GameObject.Instantiate(shoes_option_prefab);
            // The local transform is reset after SetParent because SetParent keeps world values by
            // default.
            go_item.transform.SetParent(layout.transform);
            go_item.transform.localScale = Vector3.one;
            go_item.transform.localRotation = Quaternion.identity;
            go_item.transform.localPosition = Vector3.zero;
            go_item.SetActive(true);
            go_item.GetComponent<ShoesOptionUI>().UpdateUI(v, girl_ref.girl_data, this);
        }
    }

    public void close_function()
    {
        Globals.office_scene.PauseTime(false);
    }
    
}
