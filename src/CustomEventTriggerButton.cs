using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A button that takes the pointer events itself and tells the window it sits in when the pointer
/// enters or leaves it (WeChat shows a skill's description on hover).
/// </summary>
public class CustomEventTriggerButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler
{
    [System.NonSerialized]
    public RectTransform rectTransform;

    public virtual void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
    }

    public virtual void Start()
    {
    }

    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        Window wnd = GetComponentInParent<Window>();
        if (wnd != null)
        {
            wnd.OnPointerEnter(this);
        }
    }

    public virtual void OnPointerExit(PointerEventData eventData)
    {
        Window wnd = GetComponentInParent<Window>();
        if (wnd != null)
        {
            wnd.OnPointerExit(this);
        }
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
    }
}
