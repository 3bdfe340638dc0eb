/*
 * Training option whose price and body reductions double with each step of idx. The reductions are
 * rolled once at construction and scaled by the girl's room each time they are applied.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fitness
{
    public string name;
    public float price;
    public Sprite icon;
    public float need_time;
    public float weight_decrease;
    public float waist_decrease;
    public int idx;

    public Fitness (int idx)
    {
        this.idx = idx;
        name = "fitness";
        // idx 0 costs 1000 and idx 2 costs 4000.
        price = 1000 * Mathf.Pow (2, idx);
        icon = GirlData.GetTrainSpriteByName (name, "_" + idx + "_icon");
        need_time = 3 * 3600f / Globals.game_reality_time_rate;
        random_weight_decrease (idx);
        random_waist_decrease (idx);
    }

    public void random_weight_decrease (int idx)
    {
        // Between 1 and 3 times 2^idx, e.g. 4 to 12 at idx 2.
        weight_decrease = UnityEngine.Random.Range (1f, 3f) * Mathf.Pow (2, idx);
    }

    public void random_waist_decrease (int idx)
    {
        waist_decrease = UnityEngine.Random.Range (1f, 2f) * Mathf.Pow (2, idx);
    }

    public float get_price ()
    {
        // Applies the cooperation multiplier: at ability level 3 it is 0.55, so a 4000 price
        // becomes 2200.
        return price * Globals.self.boss_data.cooperation.get_current_effect_by_type (BossAbilityData.EffectType.decrease_train_expend);
    }

    public float get_weight_decrease (GirlData girl_data)
    {
        return this.weight_decrease * girl_data.room_data_ref.get_fitness_from_room ();
    }

    public float get_waist_decrease (GirlData girl_data)
    {
        return this.waist_decrease * girl_data.room_data_ref.get_fitness_from_room ();
    }
}
