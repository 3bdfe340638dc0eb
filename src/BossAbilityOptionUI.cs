using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One level of one boss skill in BossAbilityWnd. level is set in the inspector (1 is the first
/// level above none); data_ref is the boss's ability object of the branch.
/// </summary>
public class BossAbilityOptionUI : MonoBehaviour
{
    public BossAbilityData data_ref;
    public int level;
    public Button btn;
    public Image icon;
    public MultiLanguageUIText name_text;
    public GameObject choosed_mark;

    public void init_UI()
    {
        Globals.languageTable.SetText(name_text, data_ref.name + "_" + level);
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() => { Choosed(); });
        choosed_mark.SetActive(Globals.office_scene.boss_ability_wnd.current_choosed_option == this);
    }

    /// <summary>
    /// Learned levels show white, the next one to learn grey, the others dark.
    /// </summary>
    public void UpdateUI()
    {
        if (data_ref.ability_level >= level)
        {
            icon.color = Color.white;
        }
        else if (data_ref.ability_level + 1 == level)
        {
            icon.color = new Color(0.6f, 0.6f, 0.6f, 1f);
        }
        else
        {
            icon.color = new Color(0.3f, 0.3f, 0.3f, 1f);
        }
    }

    public void Choosed()
    {
        BossAbilityWnd wnd = Globals.office_scene.boss_ability_wnd;
        if (wnd.current_choosed_option != null)
        {
            wnd.current_choosed_option.choosed_mark.SetActive(false);
        }
        wnd.current_choosed_option = this;
        choosed_mark.SetActive(true);
        Globals.languageTable.SetText(wnd.current_choose_ability_name, data_ref.name + "_" + level);
        wnd.current_choose_ability_effect.text = data_ref.get_effect_desc_by_level(level);
        wnd.update_level_up_btn();
    }

    /// <summary>
    /// Spends one ability point; only the level right above the learned one can be learned.
    /// </summary>
    public void level_up()
    {
        BossAbilityWnd wnd = Globals.office_scene.boss_ability_wnd;
        if (wnd.boss_data_ref.ability_point <= 0 || data_ref.ability_level + 1 != level)
        {
            return;
        }
        wnd.boss_data_ref.ability_point--;
        data_ref.ability_level = level;
        wnd.update_UI();
        Choosed();
        Globals.self.save_to_file();
    }
}
