using UnityEngine;

/// <summary>
/// The furniture edit mode. Its object being active is what "editing" means to the rest of the
/// office (girl clicks, hover, the room data panel); set_window_visible only hides its panel, as
/// FurOperatePanel does while it shows one piece.
/// </summary>
public class FurEditWindow : MonoBehaviour
{
    public FurEditController controller;
    public FurEditPivot pivot;
    public GameObject window_panel;

    /// <summary>
    /// furniture_btn: enters the edit mode, or leaves it.
    /// </summary>
    public void switch_edit_mode()
    {
        gameObject.SetActive(!gameObject.activeSelf);
    }

    public void set_window_visible(bool visible)
    {
        window_panel.SetActive(visible);
    }
}
