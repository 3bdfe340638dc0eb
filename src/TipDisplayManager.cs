/*
 * Builds each tip as a new GameObject with Text and Outline, places it at the centre of its parent
 * and schedules its destruction. The key overloads look up the text and use white text with a
 * black outline.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pop-up tips (Globals.tipDisplay): a text over the given transform, or over the main canvas,
/// that goes away by itself after delay + show_time seconds.
/// </summary>
public class TipDisplayManager
{
    public float show_time = 1.5f;

    public void Msg(string key)
    {
        Msg(key, 0f, null);
    }

    public void Msg(string key, float delay, Transform tip_parent)
    {
        Msg(MultiLanguageTable.GetText(key), Color.white, Color.black, delay, tip_parent);
    }

    public GameObject Msg(string text, Color color, Color outline_color, float delay, Transform tip_parent)
    {
        GameObject go = new GameObject("tip");
        Tip tip = go.AddComponent<Tip>();
        tip.uiText = go.AddComponent<Text>();
        tip.uiText.text = text;
        tip.uiText.color = color;
        go.AddComponent<Outline>().effectColor = outline_color;

        // With no parent given and no main canvas, the tip stays unparented but is still destroyed
        // on time.
        if (tip_parent == null && Globals.LevelController != null && Globals.LevelController.mainCanvas != null)
        {
            tip_parent = Globals.LevelController.mainCanvas.transform;
        }
        if (tip_parent != null)
        {
            go.transform.SetParent(tip_parent, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.SetAsLastSibling();
        }

        // With the defaults, a delay of 0 plus show_time 1.5 removes the tip after 1.5 s.
        Object.Destroy(go, delay + show_time);
        return go;
    }
}
