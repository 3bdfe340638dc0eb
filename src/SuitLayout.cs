using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One suit's entry in the SuitLayoutUI panel: its name and bonuses, greyed out until the suit is
/// unlocked, with a "new" mark until the player has opened the panel once after the unlock.
/// </summary>
public class SuitLayout : MonoBehaviour
{
    public SuitType type;
    public FurnitureSuit suit_ref;
    public SuitLayoutUI layout_ui;
    public MultiLanguageUIText suit_name;
    public MultiLanguageUIText suit_desc;
    public GameObject locked_mask;
    public GameObject new_mark;

    public void init_layout()
    {
        suit_ref = Globals.self.furniture_suit_list[(int)type];
        suit_ref.layout_view = this;
        update_layout();
        gameObject.SetActive(false);
    }

    public void Open()
    {
        gameObject.SetActive(true);
        update_layout();
        // Seeing the entry once counts as checked.
        if (suit_ref.unlocked && !suit_ref.player_has_checked)
        {
            suit_ref.player_has_checked = true;
            Globals.self.save_suit_unlocked();
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void update_layout()
    {
        Globals.languageTable.SetText(suit_name, type.ToString());
        suit_desc.text = suit_ref.provide_desc_string();
        locked_mask.SetActive(!suit_ref.unlocked);
        new_mark.SetActive(suit_ref.unlocked && !suit_ref.player_has_checked);
        if (suit_ref.unlocked && !suit_ref.player_has_checked)
        {
            layout_ui.has_unchecked_suits_switch(true);
        }
    }
}
