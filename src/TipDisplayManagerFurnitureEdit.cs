/*
 * Spawns localized floating tips attached to given transforms and records them, so manager_init
 * can destroy those still alive.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TipDisplayManagerFurnitureEdit : MonoBehaviour
{
    public FurEditWindow edit_window;
    public GameObject tip_prefab;
    [HideInInspector]public List<RectTransform> msg_list = new List<RectTransform>();
    public void manager_init()
    {
        if (msg_list.Count != 0)
        {
            foreach (var msg in msg_list)
            {
                // The null check skips tips that were already destroyed elsewhere.
                if (msg != null)
                    Destroy(msg.gameObject);
            }
            msg_list.Clear();
        }
    }

    public void Msg(string msg, Transform tip_parent, Color color, Color outline_color)
    {
        var tip_script = Instantiate(tip_prefab, transform).GetComponentInChildren<Tip>();
        // The tip's parent object is moved under tip_parent and centred on it. It is then turned
        // to the main camera's rotation and placed last among its siblings.
        tip_script.transform.parent.SetParent(tip_parent);
        tip_script.transform.parent.localPosition = Vector3.zero;
        tip_script.transform.parent.rotation = Camera.main.transform.rotation;
        tip_script.transform.parent.SetAsLastSibling();

        // msg goes through the language table rather than being shown directly.
        Globals.languageTable.SetText(tip_script.uiText, msg);
        tip_script.uiText.color = color;
        tip_script.gameObject.GetComponent<Outline>().effectColor = outline_color;

        msg_list.Add(tip_script.transform as RectTransform);
    }
}
