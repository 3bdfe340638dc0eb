/*
 * Paints every Graphic found under the button, the button included, with the colour for its
 * current state, and hides its own Image frame while disabled.
 */
using UnityEngine;

using UnityEngine.UI;

using UnityEngine.EventSystems;



public class ButtonControllChildrenGraphics : Button
{
    public Graphic[] graphics;
    public Image outer_frame;

    protected override void Awake()
    {
        base.Awake();
        // Collected once in Awake, so graphics added later, or inactive at that moment, are not
        // tinted.
        graphics = GetComponentsInChildren<Graphic>();
        outer_frame = GetComponent<Image>();
    }

    protected override void DoStateTransition(SelectionState state, bool instant)
    {
        base.DoStateTransition(state, instant);
        // States other than the four handled here leave the colours and the frame as they were.
        foreach (Graphic graphic in graphics) {
            if (state == SelectionState.Disabled) // 不可点状态
            {
                graphic.color = colors.disabledColor;
                if (outer_frame != null) {
                    outer_frame.enabled = false;
                }
            } else if (state == SelectionState.Highlighted) {
                graphic.color = colors.highlightedColor;
                if (outer_frame != null) {
                    outer_frame.enabled = true;
                }
            } else if (state == SelectionState.Normal) {
                graphic.color = colors.normalColor;
                if (outer_frame != null) {
                    outer_frame.enabled = true;
                }
            } else if (state == SelectionState.Pressed) {
                graphic.color = colors.pressedColor;
                if (outer_frame != null) {
                    outer_frame.enabled = true;
                }
            }
        }
    }
}
