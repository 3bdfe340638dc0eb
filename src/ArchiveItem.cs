/*
 * Holds the UI text and button references for one archive entry. Awake finds this object's Button
 * and clears any listeners on the delete button.
 */
using UnityEngine;
using UnityEngine.UI;


public class ArchiveItem : MonoBehaviour
{
    public MultiLanguageUIText archive_item_idx;
    public MultiLanguageUIText difficulty;
    public MultiLanguageUIText company_name;
    public MultiLanguageUIText cashAmount;
    public MultiLanguageUIText game_time;
    public Button btn;
    public Button delete_button;

    public void Awake()
    {
        btn = GetComponent<Button>();
        delete_button.onClick.RemoveAllListeners();
    }
}
