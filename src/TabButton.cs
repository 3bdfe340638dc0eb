/*
 * A side tab button that shifts left and swaps sprites through four states (normal, hover,
 * pressed, selected). On release it becomes the selected tab and resets its sibling tabs.
 * Positions are derived in Start from the laid-out anchoredPosition. interactable doubles as the
 * not-selected flag: the hover, exit and press handlers act only while it is true.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// 标签栏按钮
/// </summary>
public class TabButton : CustomEventTriggerButton
{
    public TabButton[] tab_btns;
    public MultiLanguageUIText tab_btn_name;
    public Button self_btn;
    public Sprite normal_sprite;
    public Sprite pointer_enter_sprite;
    public Sprite pointer_down_sprite;
    public Sprite after_pointer_down_sprite;

    public Image self_image;
    Vector3 nomal_position;
    Vector3 pointer_enter_posion;
    Vector3 pointer_down_posion;
    Vector3 after_pointer_down_posion;
    public bool is_clicked;
    /// <summary>
    /// 是否是初始标签栏
    /// </summary>
    public bool is_default_btn = false;
    public override void Awake()
    {
        base.Awake();
    }

    public override void Start()
    {
        base.Start();
        // The resting position is captured in Start, and each state is a fixed leftward offset
        // from it. For example, a rest x of 100 gives 76 on hover, 48 when pressed and 36 when
        // selected.
        nomal_position = rectTransform.anchoredPosition;
        pointer_enter_posion = nomal_position + new Vector3(-24f, 0, 0);
        pointer_down_posion = nomal_position + new Vector3(-52f, 0, 0);
        after_pointer_down_posion = nomal_position + new Vector3(-64f, 0, 0);
        is_clicked = false;
        // The default tab starts selected and non-interactable, so pointer events leave it in
        // place until another tab is chosen.
        if (is_default_btn == true)
        {
            rectTransform.anchoredPosition = after_pointer_down_posion;
            self_image.sprite = after_pointer_down_sprite;
            self_btn.interactable = false;
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        base.OnPointerEnter(eventData);
        if (self_btn.interactable)
        {
            rectTransform.anchoredPosition = pointer_enter_posion;
            self_image.sprite = pointer_enter_sprite;
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        base.OnPointerExit(eventData);
        if (self_btn.interactable)
        {
            // Leaving the button cancels a press, so releasing outside it does not select the tab.
            is_clicked = false;
            rectTransform.anchoredPosition = nomal_position;
            self_image.sprite = normal_sprite;
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        if (self_btn.interactable)
        {
            rectTransform.anchoredPosition = pointer_down_posion;
            self_image.sprite = pointer_down_sprite;
            is_clicked = true;
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
            // is_clicked is set only by a press on an interactable tab that is not followed by an
            // exit. Sibling tabs whose is_clicked is false are put back to rest and made
            // interactable again.
            if (is_clicked == true)
            {
                rectTransform.anchoredPosition = after_pointer_down_posion;
                self_image.sprite = after_pointer_down_sprite;
                foreach (var tab_btn in tab_btns)
                {
                    if (tab_btn.is_clicked == false)
                    {
                        tab_btn.rectTransform.anchoredPosition = tab_btn.nomal_position;
                        tab_btn.self_image.sprite = normal_sprite;
                        tab_btn.self_btn.interactable = true;
                    }
                }
                is_clicked = false;
                self_btn.interactable = false;
            }
    }
}
