// Stand-in for bl_KeyboardOptionsUI (settings-menu asset, global namespace): the keyboard options panel, held by bl_AllSettingsPro.
using UnityEngine;

public class bl_KeyboardOptionsUI : MonoBehaviour
{
}
