/*
 * Sets the alpha of collected Graphic components, either on this object alone or on it and its
 * children. Each fade method queues a FadeUI action on the inherited actions list, which lerps the
 * alpha between two values over a duration.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class AlphaFadeUI : Actor
{
    public Graphic[] graphics;
    public float alpha_cache;
    public override void Awake()
    {
        base.Awake();
        // When child_include is false, an Image must be on this object. Its starting alpha is
        // cached as the target for FadeFromZero and FadeToZero.
        if (child_include) graphics = GetComponentsInChildren<Graphic>();
        else
        {
            alpha_cache = GetComponent<Image>().color.a;
            graphics = GetComponents<Graphic>();
        }
        
    }
    public bool child_include = true;//ug友好
    /// <summary>
    /// FadeFromZero and FadeToZero call this first, so they always include children, whatever
    /// child_include is set to.
    /// </summary>
    public void getGraphics() { graphics = GetComponentsInChildren<Graphic>(); }
    public void UpdateAlpha(float a) {
        foreach (var graphic in graphics)
        {
            // Color is a struct, so it has to be copied, changed and assigned back.
            Color c = graphic.color;
            c.a = a;
            graphic.color = c;
        }
    }
    public void FadeToTransparent(float duration)
    {
        actions.Add(new FadeUI(this, 1, 0, duration, true));
    }
    public void RecoverFromTransparent(float duration)
    {
        actions.Add(new FadeUI(this, 0, 1, duration, true));
    }
    /// <summary>
    /// When child_include is true, Awake does not set alpha_cache, so it keeps its serialized
    /// value.
    /// </summary>
    public void FadeFromZero(float duration) { getGraphics(); actions.Add(new FadeUI(this, 0, alpha_cache, duration, true)); }
    public void FadeToZero(float duration) { getGraphics();actions.Add(new FadeUI(this, alpha_cache, 0, duration, true)); }
    public void FadeFromZeroToOne(float duration){ actions.Add(new FadeUI(this, 0, 1, duration, true)); }
    public void FadeFromOneToZero(float duration) { actions.Add(new FadeUI(this, 1, 0, duration, true)); }
    public void FadeFromZeroTo(float to,float duration) { actions.Add(new FadeUI(this, 0, to, duration, true)); }

}
