/*
 * Finds the settings window at Awake and polls the Pause input every frame.
 */
using UnityEngine;
using Rewired;

public class bl_ShowExample_ASP : MonoBehaviour
{

    bl_AllSettingsPro AllSettings;

    void Awake()
    {
        AllSettings = FindObjectOfType<bl_AllSettingsPro>();
    }

    void Update()
    {
        bl_Input.GetKeyDown("Pause");
    }
}
