/*
 * Snack option whose constructor sets only name, icon and a two-hour duration, so the price and
 * effect fields stay 0 until assigned. The getters scale price by the cooperation ability, and
 * satisfaction by the manage ability and the room.
 */
using UnityEngine;
using UnityEngine.UI;

public class Snack
{
    public string name;
    public float price;
    public Sprite icon;
    public float need_time;
    public float tired_decrease;
    public float satisfaction_increase;
    public float weight_add;
    public float waist_add;

    public Snack (string n)
    {
        name = n;
        icon = GirlData.GetTrainSpriteByName (name, "_icon");
        need_time = 2 * 3600f / Globals.game_reality_time_rate;
    }

    public string get_desc ()
    {
        // Fractions become percentages, e.g. a tired_decrease of 0.25 shows as 25; waist and
        // weight keep one decimal.
        return MultiLanguageTable.GetText ("snack_desc",
            (100 * tired_decrease).ToString ("F0"),
            (100 * satisfaction_increase).ToString ("F0"),
            waist_add.ToString ("F1"),
            weight_add.ToString ("F1")
        );
    }

    public float get_price ()
    {
        return price * Globals.self.boss_data.cooperation.get_current_effect_by_type (BossAbilityData.EffectType.decrease_train_expend);
    }

    public float get_satisfaction_increase (GirlData girl_data)
    {
        return this.satisfaction_increase * Globals.self.boss_data.manage.get_current_effect_by_type (BossAbilityData.EffectType.increase_girls_satisfaction_recover) * girl_data.room_data_ref.get_room_satisfaction_increase_effect ();
    }

    public float get_tired_decrease (GirlData girl_data)
    {
        // Tired recovery uses only the room factor, with no boss ability.
        return this.tired_decrease * girl_data.room_data_ref.get_room_tired_recover_effect ();
    }
}
