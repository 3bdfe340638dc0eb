/*
 * Fades a Text in and out by its position inside a scrolling content area. The text is hidden at
 * Start. After that, each frame it is fully opaque in the middle of the viewport and fades
 * linearly near the top and bottom edges.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextFadeInOut : MonoBehaviour
{
    private RectTransform text_rect;
    public RectTransform content;
    public RectTransform viewport;
    private Text text;
    public float text_height;

    public bool in_group;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        // Grouped texts use their parent's position, so every text in a group fades by the same
        // position.
        if (!in_group)
            text_rect = GetComponent<RectTransform>();
        else
            text_rect = transform.parent.GetComponent<RectTransform>();
        var color = text.color;
        color.a = 0;
        text.color = color;
    }

    // Update is called once per frame
    void Update()
    {
        // Distance of the text below the content origin after scrolling; it grows as the text
        // moves down the viewport.
        var total_height = -(text_rect.anchoredPosition.y + content.anchoredPosition.y);
        if (total_height < text_height * 0.5f)
        {
            var color = text.color;
            // Top band example: with text_height 40, a total_height of 0 gives alpha 0.5, and −20
            // or less gives 0. The branch condition keeps the alpha below 1.
            color.a = (total_height + 0.5f * text_height) / text_height;
            if (color.a < 0) color.a = 0;
            text.color = color;
        }
        else if (total_height > viewport.sizeDelta.y - 1.5f * text_height)
        {
            var color = text.color;
            // Bottom band example: with a 400 viewport and text_height 40, the fade starts past
            // 340. A value of 360 gives 0.5, and 380 or more gives 0.
            color.a = 1 - Mathf.Clamp01((total_height - (viewport.sizeDelta.y - 1.5f * text_height)) / text_height);
            text.color = color;
        }
        else
        {
            var color = text.color;
            color.a = 1;
            text.color = color;
        }
    }
}
