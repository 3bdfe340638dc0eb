using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A piece in the furniture list of the edit mode. Its tooltip shows the piece's name, price,
/// stock, effects and description.
/// </summary>
public class FurnitureItemOnUI : MonoBehaviour
{
    public FurnitureSubType sub_type;
    public FurPopTextData fur_pop_text_data = new FurPopTextData();

    public void Awake()
    {
        fur_pop_text_data.sub_type = sub_type;
        // A click on the entry picks its piece, out of stock or bought.
        GetComponent<Button>().onClick.AddListener(() => Globals.office_scene.edit_window.controller.pick_furniture(sub_type));
    }

    public class FurPopTextData : TooltipData
    {
        public FurnitureSubType sub_type;

        public override void create_data_text()
        {
            FurData data = RoomData.create_new_furniture(sub_type, 0, Vector3.zero, Vector3.zero, true);
            string text = data.provide_name_string() + "\n";
            text += MultiLanguageTable.GetText("Price", new string[] { data.Price.ToString() }) + "\n";
            text += MultiLanguageTable.GetText("PresentStock", new string[] { Globals.self.refresh_furniture_in_stock_count(sub_type).ToString() }) + "\n";
            text += data.provide_effect_string();
            text += data.provide_desc_string();
            left_texts = Regex.Split(text, "\n");
            right_texts = new string[0];
        }
    }
}
