using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Groups a canvas, raycaster, pointer event and results list; every field starts null.
/// </summary>
public class CanvasData
{
    public Canvas canvas;
    public GraphicRaycaster raycaster;
    public PointerEventData event_data;
    public List<RaycastResult> results;

}
