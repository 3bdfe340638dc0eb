/*
 * Highlights menu entries. Entering a Selectable calls OnEnter on every child bl_SelectableText,
 * shows the entry's child named Image and plays a menu sound. Exiting calls OnExit on them and
 * hides that Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class bl_SelectableTextManager : MonoBehaviour
{
    bl_SelectableText[] AllSelectables;

    void Awake()
    {
        AllSelectables = GetComponentsInChildren<bl_SelectableText>();
    }

    public void OnEnter(Selectable btn)
    {
        // If Awake found no child selectables, both handlers do nothing, including the sound.
        if (AllSelectables.Length > 0)
        {
            foreach (bl_SelectableText t in AllSelectables)
            {
                t.OnEnter();
            }
            GameObject r = Globals.getChildGameObject(btn.gameObject, "Image");
            if (r != null) { r.SetActive(true); }
            Globals.LevelController.audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/menu-option"));
        }
    }

    public void OnExit(Selectable btn)
    {
        if (AllSelectables.Length > 0)
        {
            foreach (bl_SelectableText t in AllSelectables)
            {
                t.OnExit();
            }
            GameObject r = Globals.getChildGameObject(btn.gameObject, "Image");
            if(r != null) { r.SetActive(false); }
        }
    }
}
