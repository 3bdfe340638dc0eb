/*
 * Builds a clickable list of option rows from a generic option list, with one row for each enum
 * value whose option level is above zero. UpdateList destroys the old rows and clones the hidden
 * prefab for each option it keeps. It fills each clone through update_option_ui and places it
 * under the layout. Clicking a row calls Choose, which records the selected data and switches the
 * rows' background states. show_choosed_option_in_scroll_view then scrolls to that recorded
 * selection.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;



   
public class ChooseList : Actor
{
    public GirlLiveOptionUI option_prefab;

    public Girl girl_ref;
    public List<int> datas_ref;

    public GirlLiveOptionData current_choose_option_data;
    public Image current_choose_option_icon;
    public MultiLanguageUIText current_choose_option_name;

    public List<GirlLiveOptionUI> option_UIs = new List<GirlLiveOptionUI>();

    public LayoutGroup layout;
    public ScrollRect scroll_rect;

    override public void Awake()
    {
        base.Awake();


        // The prefab stays hidden and serves as a template; UpdateList activates each clone on its
        // own.
        option_prefab.gameObject.SetActive(false);
    }

    //新版的update方法
    public void UpdateList<Style, Data>(Girl girl, GirlData.GirlLiveOptionList<Style, Data> option_list)
    {
        //清除上一次的option_UIs
        foreach (GirlLiveOptionUI each_option in option_UIs)
        {
            DestroyObject(each_option.gameObject);
        }
        option_UIs.Clear();
        //生成新的option_UIs
        this.girl_ref = girl;
        // Rows follow the declaration order of the Style enum, because every enum value is visited
        // in turn.
        foreach (Style item in System.Enum.GetValues(typeof(Style)))
        {
            GirlLiveOptionData temp_struct_var = option_list.get_option_data_by_style(item) as GirlLiveOptionData;

            //只取等级不为0的加入list
            if (temp_struct_var.level > 0)
            {




                //实例化新的option_UI
                GameObject temp_option_obj = Instantiate(option_prefab.gameObject);
                temp_option_obj.SetActive(true);
                // The row is filled before it is reparented, and its click handler captures this
                // option_list and enum value.
                GirlLiveOptionUI temp_option = update_option_ui(temp_option_obj, temp_struct_var, option_list, item);
                temp_option.transform.SetParent(layout.transform);
                temp_option.transform.localScale = Vector3.one;
                temp_option.transform.localRotation = Quaternion.identity;
                // After reparenting, the local transform is reset so the layout group sees each
                // row at unit scale with no offset or rotation.
                temp_option.transform.localPosition = Vector3.zero;
                option_UIs.Add(temp_option);

            }
        }

        // Forces a layout pass so that row sizes and scroll bounds reflect the new rows right
        // away.
        Canvas.ForceUpdateCanvases();
    }

    public virtual GirlLiveOptionUI update_option_ui<Style, Data>(GameObject option_obj, GirlLiveOptionData data, GirlData.GirlLiveOptionList<Style, Data> option_list, Style option)
    {

        GirlLiveOptionUI option_ui = option_obj.GetComponent<GirlLiveOptionUI>();

        option_ui.icon.sprite = data.icon;

        //ChooseList反向索引选项UI
        data.option_ref = option_ui;

        //GirlLiveOptionUI之间的索引
        option_ui.data_ref = data;

        // The enum value's name is used as the localization key for the row label.
        Globals.languageTable.SetText(option_ui.name_label, option.ToString());

        //如果没有穿这条衣服、道具
        if (girl_ref.girl_data.clothes.is_data_contained(data as ClothStyleData) == false)
        {
            // When the girl's clothes list does not hold this data, the level is appended in
            // full-width parentheses; for example, level 2 adds （2） after the name.
            option_ui.name_label.text = option_ui.name_label.text + "（" + data.level + "）";
        }


        //清除可能的原有事件
        option_ui.GetComponent<Button>().onClick.RemoveAllListeners();
        // The lambda closes over this option and this row, so a click selects exactly the option
        // the row was built for.
        option_ui.GetComponent<Button>().onClick.AddListener(() => { Choose(option_list, option, option_ui); });

        return option_ui;
    }

    public virtual void Choose<Style, Data>(GirlData.GirlLiveOptionList<Style, Data> option_list, Style option, GirlLiveOptionUI choose_option_ui)
    {
        // The selected data is looked up again from the list rather than taken from the row.
        current_choose_option_data = option_list.get_option_data_by_style(option) as GirlLiveOptionData;

        // Every row is first reset to the unselected look, and then only the clicked row gets the
        // selected background and its result description.
        foreach (GirlLiveOptionUI option_ui in option_UIs)
        {
            option_ui.option_bg.gameObject.SetActive(true);
            option_ui.option_choosed_bg.SetActive(false);
            option_ui.result_desc.gameObject.SetActive(false);
        }
        choose_option_ui.option_bg.gameObject.SetActive(false);
        choose_option_ui.option_choosed_bg.SetActive(true);
        choose_option_ui.result_desc.gameObject.SetActive(true);
    }


    //仅限在衣服上使用！
    public void show_choosed_option_in_scroll_view()
    {
        // The selected row is found by comparing label text, so if two labels match, the first one
        // wins.
        int option_ui_index = option_UIs.FindIndex((GirlLiveOptionUI option_ui) => { return option_ui.name_label.text == current_choose_option_data.option_ref.name_label.text; });
        // Maps the row index to a normalized scroll position with 1 at the top. With 5 rows, index
        // 0 gives 1, index 2 gives 0.5 and index 4 gives 0.
        scroll_rect.verticalNormalizedPosition = 1 - (float)option_ui_index / (float)(option_UIs.Count - 1);
    }
}
