using UnityEngine;

/// <summary>
/// A text shown in the 3D scene (the company's name on the office wall). In the scene it marks
/// where the text goes.
/// </summary>
public class FlyingText : MonoBehaviour
{
    public string text;

    public static GameObject GetObject(string text)
    {
        GameObject go = new GameObject(text);
        go.AddComponent<FlyingText>().text = text;
        return go;
    }
}
