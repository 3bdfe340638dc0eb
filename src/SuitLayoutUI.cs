/*
 * Drives a panel that slides between two anchored positions, toggled by one switch button whose
 * click listener is swapped between Open and Close. Opening queues an action sequence that clears
 * the switch, eases the panel to destination_pos_pivot, flips the arrow icons, opens every suit
 * layout and then binds the switch to Close. Closing mirrors this, but closes the layouts before
 * the slide. The new-suit badge is recomputed from each layout's suit_ref flags on Awake and on
 * every Open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SuitLayoutUI : Actor
{
    public FurEditWindow edit_window;
    public bool has_unchecked_suits = false;
    public List<SuitLayout> suitlayout_list;
    public GameObject triangle;
    public GameObject triangle_inverse;

    public RectTransform destination_pos_pivot;
    public RectTransform origin_pos_pivot;

    public Button panel_switch;
    public Text has_new_suit;

    public override void Awake()
    {
        base.Awake();
        // Listeners are cleared before adding so the switch starts with exactly one handler, Open.
        panel_switch.onClick.RemoveAllListeners();
        panel_switch.onClick.AddListener(() => { Open(); });
        triangle_inverse.SetActive(false);
        triangle.SetActive(true);
        // Each layout is initialised here, before any Open or Close call reaches it.
        foreach (var suitlayout in suitlayout_list)
            suitlayout.init_layout();
        has_unchecked_suits_switch(false);
    }

    public override void FrameFunc()
    {
        base.FrameFunc();
    }

    /// <summary>
    /// 打开装备面板
    /// </summary>
    public void Open()
    {
        // Called with the default false, so the badge is only re-evaluated here, never forced on.
        has_unchecked_suits_switch();
        pop_up();
    }

    /// <summary>
    /// 关闭装备面板
    /// </summary>
    public void Close()
    {
        pop_down();
    }

    /// <summary>
    /// 重定位，防止其它窗口使用掉直接关掉的情况
    /// </summary>
    public void reset_ui()
    {
        (transform as RectTransform).anchoredPosition = origin_pos_pivot.anchoredPosition;
        // After snapping back to the closed position, this sets the same switch binding and arrow
        // state that pop_down leaves at its end, but instantly.
        panel_switch.onClick.RemoveAllListeners();
        panel_switch.onClick.AddListener(() => { Open(); });
        triangle_inverse.SetActive(false);
        triangle.SetActive(true);
    }

    /// <summary>
    /// 向上滑出
    /// </summary>
    public void pop_up()
    {
        // Pending actions are dropped first so a half-finished pop_down does not keep running
        // alongside this slide. The switch has no listener from the first step to the last, so
        // clicks during the 0.5 s ease do nothing. Close is bound only after the layouts are
        // opened.
        ClearAllActions();
        Sequence sequence = new Sequence(
            new FunctionCall(() => { panel_switch.onClick.RemoveAllListeners(); }),
            new EaseOut(transform, destination_pos_pivot.anchoredPosition, 0.5f, true, true),
            new FunctionCall(() => { inverse_triangle(true); }),
            new FunctionCall(() => { init_suitlayout_list(); }),
            new FunctionCall(() => { panel_switch.onClick.AddListener(() => { Close(); }); })
            );
        AddAction(sequence);
    }

    /// <summary>
    /// 向下滑入
    /// </summary>
    public void pop_down()
    {
        ClearAllActions();
        // Layouts are closed before the slide starts, whereas pop_up opens them after the panel
        // arrives.
        Sequence sequence = new Sequence(
            new FunctionCall(() => { panel_switch.onClick.RemoveAllListeners(); }),
            new FunctionCall(() => { suitlayout_list_close(); }),
            new EaseOut(transform, origin_pos_pivot.anchoredPosition, 0.5f, true, true),
            new FunctionCall(() => { inverse_triangle(false); }),
            new FunctionCall(() => { panel_switch.onClick.AddListener(() => { Open(); }); })
            );
        AddAction(sequence);
    }

    /// <summary>
    /// 反转面板开关尖标
    /// </summary>
    /// <param name="open"></param>
    public void inverse_triangle(bool open)
    {
        if (open)
        {
            triangle_inverse.SetActive(true);
            triangle.SetActive(false);
        }
        else
        {
            triangle_inverse.SetActive(false);
            triangle.SetActive(true);
        }
    }

    /// <summary>
    /// 执行套装Open事件
    /// </summary>
    public void init_suitlayout_list()
    {
        foreach (var suit_layout in suitlayout_list)
            suit_layout.Open();
    }

    /// <summary>
    /// 执行套装Close事件
    /// </summary>
    public void suitlayout_list_close()
    {
        foreach (var suitlayout in suitlayout_list)
            suitlayout.Close();
    }

    /// <summary>
    /// 开关检查新装备提示
    /// </summary>
    /// <param name="just_unlocked"></param>
    public void has_unchecked_suits_switch(bool just_unlocked = false)
    {
        // Passing true forces the badge on. Otherwise the loop returns at the first suit that is
        // unlocked but not yet checked, leaving the badge as it was. Only when no such suit exists
        // is the flag cleared and the badge hidden. Example: with suits (unlocked, unchecked) and
        // (locked, unchecked), the loop returns early; with every suit checked, the badge is
        // hidden.
        if (just_unlocked == true)
        {
            has_new_suit.gameObject.SetActive(true);
        }
        else
        {
            foreach (var suitlayout in suitlayout_list)
            {
                if (suitlayout.suit_ref.player_has_checked == false && suitlayout.suit_ref.unlocked == true)
                    return;
            }
            has_unchecked_suits = false;
            has_new_suit.gameObject.SetActive(has_unchecked_suits);
        }
    }

    public void cam_zoom_lock_event_trigger()
    {
        // Clears the zoom flag on the edit window's camera pivot; the unlock method below sets it
        // back.
        edit_window.pivot.able_to_zoom = false;
    }

    public void cam_zoom_unlock_event_trigger()
    {
        edit_window.pivot.able_to_zoom = true;
    }
}
