/*
 * Window for moving the office up one level. Awake fills four-entry tables of requirements and
 * costs, and each OfficeModels copies the entry for its own level. Open pauses game time and shows
 * either the upgrade panel or the max panel. The upgrade panel's texts come from the next office,
 * and the button is disabled when the hire count or the monthly cash increase falls short.
 * level_up pays, grants experience and upgrades; Close resumes time and hides both panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class OfficeLevelUp : Window {
    public GameObject up_UI;
    public GameObject max_UI;
    public MultiLanguageUIText girl_count_need_text;
    public MultiLanguageUIText cash_increase_during_month_need_text;
    public MultiLanguageUIText cash_amount_need_text;
    public MultiLanguageUIText next_office_room_count_text;
    public MultiLanguageUIText next_office_coffee_recover_text;
    public Button level_up_btn;

    [HideInInspector]
    public int[] girl_count_need;
    [HideInInspector]
    public float[] cash_amount_need;
    [HideInInspector]
    public float[] cash_increase_during_month_need;
    [HideInInspector]
    public float[] rent_price;
    [HideInInspector]
    public float[] cleaning_fee;
    [HideInInspector]
    public float[] coffee_recover_ratio;

    /// <summary>
    /// Set in the inspector; it needs an entry for every level an OfficeModels uses.
    /// </summary>
    public Vector3[] camera_restriction;

    OfficeModels next_office;

    /// <summary>
    /// This may run more than once, because OfficeModels calls it directly before reading the
    /// tables; each run rebuilds the same arrays.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        // The index is the office level, 0 to 3; for example, level 2 needs 6 hires, 100000 cash
        // and a 200000 monthly cash increase.
        girl_count_need = new int[] { 0, 3, 6, 10 };
        cash_amount_need = new float[] { 0, 20000, 100000, 200000 };
        cash_increase_during_month_need = new float[] { 0, 50000, 200000, 400000 };
        rent_price = new float[] { 1000, 25000, 100000, 200000 };
        cleaning_fee = new float[] { 500, 2000, 5000, 10000 };
        coffee_recover_ratio = new float[] { 0.05f, 0.08f, 0.12f, 0.15f };
    }

    public override void Open()
    {
        base.Open();
        Globals.office_scene.PauseTime(true);

        level_up_btn.interactable = true;

        // Level 3 is the top, matching the four table entries, so there is no next office to show.
        if (Globals.self.office_level < 3)
        {
            up_UI.SetActive(true);
            max_UI.SetActive(false);

            next_office = Globals.office_scene.office_list[Globals.self.office_level + 1];

            // Cash on hand is not checked here; ChangeCash decides that when level_up runs.
            if (Globals.self.GetHiredCount() < next_office.girl_count_need || Globals.self.cash_increase_during_month_max < next_office.cash_increase_during_month_need)
                level_up_btn.interactable = false;

            Globals.languageTable.SetText(girl_count_need_text, "girl_count_need_when_level_up_office", new string[] { Globals.self.GetHiredCount().ToString(), next_office.girl_count_need.ToString() });
            Globals.languageTable.SetText(cash_increase_during_month_need_text, "cash_increase_during_month_need_when_level_up_office", new string[] { Globals.self.cash_increase_during_month_max.ToString("F0"), next_office.cash_increase_during_month_need.ToString() });
            Globals.languageTable.SetText(cash_amount_need_text, "cash_amount_need_when_level_up_office", new string[] { next_office.cash_amount_need.ToString() });
            Globals.languageTable.SetText(next_office_room_count_text, "next_office_room_count", new string[] { next_office.rooms.Count.ToString() });
            // A ratio of 0.08 displays as "8".
            Globals.languageTable.SetText(next_office_coffee_recover_text, "next_office_coffee_recover_ratio", new string[] { (next_office.coffee_recover_ratio * 100f).ToString("F0") });
        }
        else
        {
            up_UI.SetActive(false);
            max_UI.SetActive(true);
        }
    }

    /// <summary>
    /// Relies on next_office from the last Open; it passes the negated cost and upgrades and closes
    /// only if ChangeCash reports success.
    /// </summary>
    public void level_up()
    {
        if (Globals.office_scene.ChangeCash(-next_office.cash_amount_need, level_up_btn))
        {
            Globals.office_scene.ChangeEX(BossExIncreaseDatas.office_level_up, level_up_btn.transform.position + new Vector3(0, 60, 0));
            Globals.office_scene.office_level_up();
            Close();
        }
    }

    public override void Close()
    {
        base.Close();

        Globals.office_scene.PauseTime(false);

        up_UI.SetActive(false);
        max_UI.SetActive(false);
    }
}
