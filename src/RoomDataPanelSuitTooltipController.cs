/*
 * Shows a localized suit-effect tooltip while the pointer is over this UI element. Awake builds
 * the text key from the suit type's name plus "_suit_eff_tooltip" and sets up the
 * TooltipController on the same object. Pointer enter publishes this object as the global tooltip
 * target and refreshes the tooltip, and pointer exit clears it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RoomDataPanelSuitTooltipController : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public SuitType type;

    [HideInInspector]
    public TooltipController controller;

    [HideInInspector]
    public MouseOnObject mouse_on_object;

    void Awake()
    {
        string text_str = type.ToString() + "_suit_eff_tooltip";
        controller = GetComponent<TooltipController>();
        mouse_on_object = GetComponent<MouseOnObject>();
        controller.left_str = MultiLanguageTable.GetText(text_str);
        controller.init_tool_tip();
    }

	#region IPointerEnterHandler implementation
	public void OnPointerEnter (PointerEventData eventData)
	{
        Globals.tooltip_mouse_on_object = mouse_on_object;
        mouse_on_object.mouseOnObject = true;
        controller.update_tool_tip();
	}
	#endregion

	#region IPointerExitHandler implementation

	public void OnPointerExit (PointerEventData eventData)
	{
        Globals.tooltip_mouse_on_object = null;
        mouse_on_object.mouseOnObject = false;
	}

	#endregion

}
