/*
 * Drives a panel for the piece of furniture currently selected in the edit window. init_panel
 * hides the edit window, shows this panel, turns it to face the main camera, moves it to the
 * piece's position and fills in the effect, name and description text. The two buttons each pass
 * the selected piece to the controller's remove_furniture and then call close_panel, which shows
 * the edit window again. pointer_check reports whether the topmost UI hit under the mouse belongs
 * to this panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class FurOperatePanel : Actor
{
    /// <summary>
    /// Supplies the controller and its current_furniture, and is the window hidden while this panel
    /// is open.
    /// </summary>
    public FurEditWindow edit_window;
    public MultiLanguageUIText Fur_Eff; // 家具效果
    public MultiLanguageUIText Fur_Desc; // 家具描述
    public MultiLanguageUIText Fur_Name; // 名字
    public Button remove_furniture_btn;
    public Button move_furniture_btn;

    public override void Awake()
    {
        base.Awake();
        // Remove puts the piece into stock; move takes it out of the room, held to be placed again.
        remove_furniture_btn.onClick.AddListener(() => { edit_window.controller.remove_furniture(edit_window.controller.current_furniture); close_panel(); });
        move_furniture_btn.onClick.AddListener(() => { edit_window.controller.remove_furniture(edit_window.controller.current_furniture, false); close_panel(); });
    }

    public override void FrameFunc()
    {
        base.FrameFunc();
    }

    public void init_panel()
    {
        // With no selection the panel stays hidden and the edit window is left as it was; the
        // Update methods below all dereference current_furniture, so they must not run in that
        // case.
        if (edit_window.controller.current_furniture == null)
        {
            Debug.LogWarning("当前没有选中的家具无法打开此界面");
            return;
        }
        edit_window.set_window_visible(false);
        gameObject.SetActive(true);
        // Rotation and position are copied once here, so the panel does not follow the piece or
        // the camera afterwards.
        UpdateRotation();
        UpdatePosition();
        UpdateTexts();
    }

    /// <summary>
    /// Both buttons call this after acting, which reverses the visibility swap made in init_panel.
    /// </summary>
    public void close_panel()
    {
        gameObject.SetActive(false);
        edit_window.set_window_visible(true);
    }

    void UpdateTexts()
    {
        Fur_Eff.text = edit_window.controller.current_furniture.fur_data_ref.provide_effect_string();
        Fur_Name.text = edit_window.controller.current_furniture.fur_data_ref.provide_name_string();
        Fur_Desc.text = edit_window.controller.current_furniture.fur_data_ref.provide_desc_string();
    }

    void UpdatePosition()
    {
        gameObject.transform.position = edit_window.controller.current_furniture.transform.position;
    }

    void UpdateRotation()
    {
        gameObject.transform.rotation = Camera.main.transform.rotation;
    }
    /// <summary>
    /// Returns true only when the first UI raycast result carries the furnitureoperatepanel tag; no
    /// hits, or a different object on top, give false.
    /// </summary>
    public bool pointer_check()
    {
        // 创建一个PointerEventData对象
        PointerEventData pointerEventData = new PointerEventData(EventSystem.current);

        // 将鼠标指针位置转换为屏幕坐标
        pointerEventData.position = Input.mousePosition;

        // 创建一个RaycastResult列表用于存储射线检测结果
        List<UnityEngine.EventSystems.RaycastResult> raycastResults = new List<UnityEngine.EventSystems.RaycastResult>();

        // 进行射线检测
        EventSystem.current.RaycastAll(pointerEventData, raycastResults);
        // RaycastAll sorts its results, so index 0 is the topmost UI hit.
        if (raycastResults.Count > 0)
        {
            if (raycastResults[0].gameObject.CompareTag("furnitureoperatepanel"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }
}
