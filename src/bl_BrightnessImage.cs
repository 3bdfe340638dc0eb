/*
 * Dims the screen with a CanvasGroup overlay that is moved last among its siblings.
 */
using UnityEngine;

[RequireComponent(typeof(CanvasGroup))]
public class bl_BrightnessImage : MonoBehaviour 
{
    CanvasGroup _Alpha;
    float Value = 1;

    void Start()
    {
        transform.SetAsLastSibling();
    }

    public void SetValue(float val)
    {
        Value = val;
        // A brightness of 0.8 gives alpha 0.2, and 1 gives a fully transparent overlay.
        Alpha.alpha = 1 - Value;
    }

    CanvasGroup Alpha
    {
        get
        {
            if (_Alpha == null) { _Alpha = GetComponent<CanvasGroup>(); }
            return _Alpha;
        }
    }
}
