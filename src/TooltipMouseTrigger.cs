using UnityEngine;
using UnityEngine.EventSystems;

public class TooltipMouseTrigger : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{
    public bool is_enabled = true;

    [HideInInspector]
    public TooltipController controller;

    [HideInInspector]
    public MouseOnObject mouse_on_object;

    public bool Str_textNeedsUpdate = false;    //动态标记，每次显示之前更新一次语言库数据





    public void Awake()
    {
        controller = this.GetComponent<TooltipController>();
        mouse_on_object = this.GetComponent<MouseOnObject>();
    }
       
    public void OnPointerEnter(PointerEventData eventData)
    {
        if(is_enabled)
        {
            Globals.tooltip_mouse_on_object = mouse_on_object;
            mouse_on_object.mouseOnObject = true;

            // Only Str tooltips are re-translated; this replaces the stored strings with their
            // translation, so the next hover translates the already translated text.
            if(Str_textNeedsUpdate && controller.pop_data_type == TooltipController.PopDataType.Str)
            {
                controller.left_str = MultiLanguageTable.GetText(controller.left_str);
                controller.right_str = MultiLanguageTable.GetText(controller.right_str);
            }
            
            controller.update_tool_tip();
        }
    }

    /// <summary>
    /// Exit clears the global hover reference only when enabled, mirroring enter.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        if(is_enabled)
        {
            Globals.tooltip_mouse_on_object = null;
            mouse_on_object.mouseOnObject = false;
        }
    }
}
