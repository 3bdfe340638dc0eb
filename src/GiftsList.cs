/*
 * Shows a feed of gift messages for the office scene's chosen girl, reusing tagged child objects
 * from a pool instead of instantiating them. Awake fills the pool. update_gifts_list first returns
 * every shown message to the pool with ClearAll, then replays the girl's gift gains as randomly
 * ordered batches through add_gifts, which fills a pooled message and recycles the oldest once
 * forty are active.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class GiftsList : Actor
{
    public UnityEngine.UI.VerticalLayoutGroup gift_send_msgs_group;
    public GameObject gift_send_msg_prefab;
    public GameObject fan_increase_msg_prefab;

    /// <summary>
    /// Messages currently shown, oldest first; msgs_pool holds the hidden ones ready for reuse.
    /// </summary>
    List<GameObject> active_msgs = new List<GameObject>();
    List<GameObject> msgs_pool = new List<GameObject>();
    public override void Awake()
    {
        base.Awake();

        gift_send_msg_prefab.SetActive(false);
        if (fan_increase_msg_prefab != null) fan_increase_msg_prefab.SetActive(false);

        // The pool is made of existing children found by tag, so the scene fixes its size;
        // add_gifts only ever takes the "msg"-tagged ones.
        msgs_pool.AddRange(Globals.FindObjectsWithTag(transform, "fan_msg"));
        for (int i = 0; i < msgs_pool.Count; i++)
            msgs_pool[i].SetActive(false);
        msgs_pool.AddRange(Globals.FindObjectsWithTag(transform, "msg"));
        for (int i = 0; i < msgs_pool.Count; i++)
            msgs_pool[i].SetActive(false);
    }

    public void update_gifts_list()
    {
        ClearAll();

        var girl = Globals.office_scene.choosen_girl;
        // Works on new GiftGain copies so the batch countdown below leaves the girl's own counts
        // untouched; gains with a zero count are dropped here.
        var list_copy_ref = new List<GiftGain>();
        foreach (GiftGain it in girl.girl_data.gift_gain_list)
        {
            if (it.count > 0)
            {
                var temp = new GiftGain(it.data_ref);
                temp.count = it.count;
                list_copy_ref.Add(temp);
            }
        }

        int i = 0;
        // The counter caps the feed at 21 batches even if gains remain. Each batch size comes from
        // arrange_result, clamped to 1..remaining: a gain of 5 with a result of 2 goes out as 2,
        // 2, 1; with a result of 0 every batch is 1.
        while (list_copy_ref.Count != 0 && i <= 20)
        {
            i++;

            int rand_list_idx = UnityEngine.Random.Range(0, list_copy_ref.Count);
            GiftGain rand_data = list_copy_ref[rand_list_idx];

            int redraw_left_count = girl.girl_data.arrange_result.get_gift_gain_count(rand_data.data_ref);
            if (redraw_left_count <= 0)
                redraw_left_count = 1;
            if (redraw_left_count > rand_data.count)
                redraw_left_count = rand_data.count;
            this.add_gifts(rand_data.data_ref, redraw_left_count);

            rand_data.count -= redraw_left_count;
            if (rand_data.count <= 0)
            {
                list_copy_ref.RemoveAt(rand_list_idx);
            }
        }
    }

    public void add_gifts(GiftData gift_data, int gift_delta)
    {
        GameObject go = this.GetFirstWithTag("msg");
        msgs_pool.Remove(go);

        go.SetActive(true);
        go.transform.localScale = gift_send_msg_prefab.transform.localScale;
        go.transform.rotation = gift_send_msg_prefab.transform.rotation;
        // Moving it to last sibling puts the newest message at the end of the layout order.
        go.transform.SetAsLastSibling();

        MultiLanguageUIText name = Globals.getChildGameObject<MultiLanguageUIText>(go, "name");
        Globals.languageTable.SetText(name, "send_msg", new string[] { "white", Globals.random_fans_name() });
        Globals.getChildGameObject<Image>(go, "gift_icon").sprite = gift_data.icon;
        Globals.getChildGameObject<MultiLanguageUIText>(go, "gift_count").text = "x" + gift_delta.ToString();

        active_msgs.Add(go);
        // Reaching 40 recycles the oldest message, so at most 39 stay active after each call.
        if (active_msgs.Count == 40)
        {
            active_msgs[0].SetActive(false);
            msgs_pool.Add(active_msgs[0]);
            active_msgs.RemoveAt(0);
        }
    }

    private GameObject GetFirstWithTag(string tag)
    {
        for (int i = 0; i < msgs_pool.Count; i++)
        {
            if (msgs_pool[i].tag == tag)
                return msgs_pool[i];
        }
        // When no pooled object has this tag, Globals.Assert is called and null is returned.
        Globals.Assert(false, "GetFirstWithTag");
        return null;
    }

    public void ClearAll()
    {
        for (int i = 0; i < active_msgs.Count; i++)
        {
            active_msgs[i].SetActive(false);
            msgs_pool.Add(active_msgs[i]);
        }
        active_msgs.Clear();
    }


}
