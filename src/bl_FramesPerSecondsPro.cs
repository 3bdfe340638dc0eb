/*
 * Shows smoothed frame time and FPS in an optional Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class bl_FramesPerSecondsPro : MonoBehaviour
{
    [SerializeField] Text FPSText;

    float deltaTime = 0.0f;

    void Update()
    {
        if(FPSText == null)
        {
            return;
        }

        // Moves the average 10% toward this frame's time, so 0.016 with a 0.02 frame gives 0.0164.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} FPS)", msec, fps);
        FPSText.text = text.ToUpper();
    }
}
