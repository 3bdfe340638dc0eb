using UnityEngine;

/// <summary>
/// The camera pivot of the edit mode; zooming is locked while the pointer is over the suit panel.
/// </summary>
public class FurEditPivot : MonoBehaviour
{
    public bool able_to_zoom = true;
}
