/*
 * Opening the window pauses office time, binds the player's boss data and fills the panel; closing
 * it resumes time. init_UI sets the name, company, level and experience bar, gives each of the six
 * option arrays its matching ability record, and finishes with update_UI, which redraws the point
 * count and every option. update_level_up_btn and up_current_ability_level both act on
 * current_choosed_option, so an option must be chosen before either is called.
 */
using UnityEngine;

using UnityEngine.UI;

public class BossAbilityWnd : Window {
    public BossData boss_data_ref;
    public MultiLanguageUIText company_name;
    public MultiLanguageUIText boss_level;
    public MultiLanguageUIText boss_ability_point;
    public MultiLanguageUIText boss_EX_ratio;
    public Image Ex_slider_slip;
    public Image Ex_slider_frame;

    /// <summary>
    /// Static, so only the first Open in the whole run takes the delayed-show path, not the first
    /// Open of each window instance.
    /// </summary>
    private static bool first_open = true;

    public MultiLanguageUIText boss_name;
    public MultiLanguageUIText current_choose_ability_name;
    public MultiLanguageUIText current_choose_ability_effect;
    public BossAbilityOptionUI[] cooperation_ability_options;
    public BossAbilityOptionUI[] public_relations_options;
    public BossAbilityOptionUI[] finance_options;
    public BossAbilityOptionUI[] manage_options;
    public BossAbilityOptionUI[] business_talk_options;
    public BossAbilityOptionUI[] PUA_options;
    public Button ability_level_up_btn;


    [HideInInspector]
    public BossAbilityOptionUI current_choosed_option;

    public override void Open() {
        base.Open();

        Globals.office_scene.PauseTime(true);
        boss_data_ref = Globals.self.boss_data;
        init_UI();


        // On first open the window is hidden, shown again 0.1 s later, and its first cooperation
        // option is selected at 0.15 s, once it is visible again.
        if (first_open) {
            first_open = false;
            gameObject.SetActive(false);
            Globals.office_scene.SleepThenCallFunction(0.1f, delegate {
                gameObject.SetActive(true);
            }, true);

            Globals.office_scene.SleepThenCallFunction(0.15f, delegate {
                cooperation_ability_options[0].Choosed();
            }, true);


        }
    }

    public void init_UI() {


        // The boss name comes from a fixed placeholder in the editor, from the Steam persona name
        // of the app owner when launched through Steam, and from a fixed default otherwise.
        if (Application.isEditor) {
            Globals.languageTable.SetText(boss_name, "boss_name", "啊啊啊啊");
        } else if (Globals.steam_launch) {
            var sueramen = Steamworks.SteamApps.GetAppOwner();
            Globals.languageTable.SetText(boss_name, "boss_name", Steamworks.SteamFriends.GetFriendPersonaName(sueramen));
        } else {
            Globals.languageTable.SetText(boss_name, "boss_name", "咸鱼");
        }


        Globals.languageTable.SetText(company_name,"company_name",Globals.self.company_name);
        Globals.languageTable.SetText(boss_level, "boss_level", boss_data_ref.boss_level.ToString());
        
        // Below max level the bar width is the experience ratio times the frame width: a ratio of
        // 0.25 on a 400-wide frame gives 100 and the text "25.0%". At max level the bar fills the
        // frame and reads MAX.
        if (boss_data_ref.boss_level < boss_data_ref.boss_max_level) {
            Ex_slider_slip.rectTransform.sizeDelta = new Vector2(boss_data_ref.get_EXP_ratio() * Ex_slider_frame.rectTransform.sizeDelta.x, Ex_slider_slip.rectTransform.sizeDelta.y);
            boss_EX_ratio.text = (boss_data_ref.get_EXP_ratio() * 100).ToString("F1") + "%";
        } else {
            Ex_slider_slip.rectTransform.sizeDelta = new Vector2(Ex_slider_frame.rectTransform.sizeDelta.x, Ex_slider_slip.rectTransform.sizeDelta.y);
            boss_EX_ratio.text = "MAX";
        }


        // Each array is bound to a single ability record, so every option in a row reads the same
        // level data.
        foreach (var ability_option in cooperation_ability_options) {
            ability_option.data_ref = boss_data_ref.cooperation;
            ability_option.init_UI();
        }
        foreach (var ability_option  in public_relations_options) {
            ability_option.data_ref = boss_data_ref.public_relations;
            ability_option.init_UI();
        }
        foreach (var ability_option  in finance_options) {
            ability_option.data_ref = boss_data_ref.finance;
            ability_option.init_UI();
        }
        foreach (var ability_option  in manage_options) {
            ability_option.data_ref = boss_data_ref.manage;
            ability_option.init_UI();
        }
        foreach (var ability_option  in business_talk_options) {
            ability_option.data_ref = boss_data_ref.business_talk;
            ability_option.init_UI();
        }
        foreach (var ability_option  in PUA_options) {
            ability_option.data_ref = boss_data_ref.PUA;
            ability_option.init_UI();
        }

        update_UI();
    }

    public void update_UI() {

        Globals.languageTable.SetText(boss_ability_point,"boss_ability_point",boss_data_ref.ability_point.ToString());
        // The point count gets one colour while unspent points remain and another at zero or
        // below.
        if (boss_data_ref.ability_point > 0) {
            boss_ability_point.color = new Color(1, 0.5019608f, 0, 1);
        } else {
            boss_ability_point.color = new Color(0.59607846f, 0.4627451f, 1, 1);
        }

        foreach (var ability_option in cooperation_ability_options) {
            ability_option.UpdateUI();
        }
        foreach (var ability_option in public_relations_options) {
            ability_option.UpdateUI();
        }

        foreach (var ability_option in finance_options) {
            ability_option.UpdateUI();
        }

        foreach (var ability_option in manage_options) {
            ability_option.UpdateUI();
        }

        foreach (var ability_option in business_talk_options) {
            ability_option.UpdateUI();
        }

        foreach (var ability_option in PUA_options) {
            ability_option.UpdateUI();
        }
    }

    public void update_level_up_btn() {
        // The button is enabled only when the chosen option is exactly the next level: ability
        // level 2 enables a level-3 option but not a level-2 or level-4 one. The button is reached
        // through Globals.office_scene.boss_ability_wnd, not through this instance.
        if (current_choosed_option.data_ref.ability_level+1 == current_choosed_option.level) {
            Globals.office_scene.boss_ability_wnd.ability_level_up_btn.interactable = true;
        } else {
            Globals.office_scene.boss_ability_wnd.ability_level_up_btn.interactable = false;
        }
    }

    public void up_current_ability_level() {
        current_choosed_option.level_up();
    }

    public override void Close() {
        base.Close();
        Globals.office_scene.PauseTime(false);

    }
}
