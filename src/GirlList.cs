/*
 * A window listing the hired girls. Opening it creates one item per hired GirlData under the
 * layout, each fixed-frame tick refreshes every item, and closing destroys the items and empties
 * the list. When no girl is hired, only the empty-list tip is shown.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GirlList : Window
{
    public LayoutGroup girl_list_item_layout;
    public GameObject girl_list_item_prefab;
    public GameObject no_girl_tip;

    List<GirlListItem> girl_list_items = new List<GirlListItem>();

    public override void Open()
    {
        base.Open();
        initUI();
    }

    public void initUI()
    {
        // GetHiredCount decides whether the tip is shown; the loop below still checks hired on
        // each girl itself.
        if (Globals.self.GetHiredCount() == 0)
        {
            no_girl_tip.SetActive(true);
        }
        else
        {
            no_girl_tip.SetActive(false);

            foreach (GirlData girl_data in Globals.self.girl_datas)
            {
                if (girl_data.hired)
                {
                    GameObject new_girl_list_item = GameObject.Instantiate(girl_list_item_prefab);
                    // After parenting, the transform is reset so the item keeps unit scale and no
                    // rotation and sits at the layout's origin.
                    new_girl_list_item.transform.SetParent(girl_list_item_layout.transform);
                    new_girl_list_item.transform.localScale = Vector3.one;
                    new_girl_list_item.transform.localRotation = Quaternion.identity;
                    new_girl_list_item.transform.localPosition = Vector3.zero;
                    new_girl_list_item.SetActive(true);

                    GirlListItem new_girl_list_item_script = new_girl_list_item.GetComponent<GirlListItem>();
                    new_girl_list_item_script.girl_data_ref = girl_data;
                    new_girl_list_item_script.initUI();

                    // Items are tracked so FixedFrameFunc can refresh them and Close can destroy
                    // them.
                    girl_list_items.Add(new_girl_list_item_script);
                    new_girl_list_item_script.UpdateUI();
                }
            }
        }
    }

    public override void FixedFrameFunc()
    {
        base.FixedFrameFunc();

        foreach(GirlListItem item in girl_list_items)
        {
            item.UpdateUI();
        }
    }

    public override void Close()
    {
        base.Close();
        foreach(GirlListItem item in girl_list_items)
        {
            GameObject.Destroy(item.gameObject);
        }
        // Clearing the list after destroying the items keeps the next Open from updating or
        // destroying objects that are already gone.
        girl_list_items.Clear();
    }
}
