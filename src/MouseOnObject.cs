using UnityEngine;

/// <summary>
/// Whether the pointer is over this object; the tooltip triggers set it on pointer enter and exit.
/// </summary>
public class MouseOnObject : MonoBehaviour
{
    public bool mouseOnObject = false;
}
