/*
 * Connects pointer enter and exit events on a UI object to its TooltipController and
 * MouseOnObject, and publishes the hovered object through Globals.tooltip_mouse_on_object.
 * Entering rebuilds the tooltip text, and Str tooltips can be re-translated each time.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TooltipMouseTrigger : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{
    public bool is_enabled = true;

    [HideInInspector]
    public TooltipController controller;

    [HideInInspector]
    public MouseOnObject mouse_on_object;

    /// <summary>
    /// For a Str tooltip, left_str and right_str are translated again from their original keys on
    /// each hover.
    /// </summary>
    public bool Str_textNeedsUpdate = false;    //动态标记，每次显示之前更新一次语言库数据

    private string left_key, right_key, left_shown, right_shown;





    public void Awake()
    {
        // Both components must sit on this same GameObject. Awake caches them, and the pointer
        // handlers use them without checks.
        controller = this.GetComponent<TooltipController>();
        mouse_on_object = this.GetComponent<MouseOnObject>();
    }
       
    public void OnPointerEnter(PointerEventData eventData)
    {
        if(is_enabled)
        {
            Globals.tooltip_mouse_on_object = mouse_on_object;
            mouse_on_object.mouseOnObject = true;

            // Only Str tooltips are re-translated; the original keys are kept so every hover
            // translates from the key rather than from the already translated text.
            if(Str_textNeedsUpdate && controller.pop_data_type == TooltipController.PopDataType.Str)
            {
                // A key is replaced only when the controller's text differs from what was last
                // shown, meaning new text was assigned. Text translated earlier matches left_shown
                // and keeps the stored key.
                if(controller.left_str != left_shown) left_key = controller.left_str;
                if(controller.right_str != right_shown) right_key = controller.right_str;
                left_shown = controller.left_str = MultiLanguageTable.GetText(left_key);
                right_shown = controller.right_str = MultiLanguageTable.GetText(right_key);
            }
            
            controller.update_tool_tip();
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if(is_enabled)
        {
            // Exit clears the global and the flag whenever is_enabled is true, regardless of which
            // object set the global.
            Globals.tooltip_mouse_on_object = null;
            mouse_on_object.mouseOnObject = false;
        }
    }
}
