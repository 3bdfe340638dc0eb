using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flashes the colour of this object's Image or Text for a moment, then puts the colour back.
/// </summary>
public class UIColorChanger : MonoBehaviour
{
    const float recover_delay = 0.3f;
    Graphic target;
    Color origin_color;
    float recover_time = -1f;

    public void ChangeImageColorThenRecover(Color color)
    {
        change(GetComponent<Image>(), color);
    }

    public void DarkBlinkText()
    {
        Text text = GetComponentInChildren<Text>();
        Color c = recover_time < 0f ? text.color : origin_color;
        change(text, new Color(c.r * 0.3f, c.g * 0.3f, c.b * 0.3f, c.a));
    }

    void change(Graphic graphic, Color color)
    {
        // While a flash shows, the colour to recover stays the one from before it.
        if (recover_time < 0f)
        {
            target = graphic;
            origin_color = graphic.color;
        }
        graphic.color = color;
        recover_time = Time.realtimeSinceStartup + recover_delay;
    }

    void Update()
    {
        if (recover_time >= 0f && Time.realtimeSinceStartup >= recover_time)
        {
            target.color = origin_color;
            recover_time = -1f;
        }
    }
}
