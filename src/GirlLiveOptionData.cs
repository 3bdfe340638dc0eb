/*
 * The base for trainable live options. It adds a training cost and time, a level with a cap that
 * defaults to 5, and the icon shown at level 0. The cost grows with level times 3 and is scaled by
 * the boss's training-cost effect.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;
using UnityEngine.UI;

public class GirlLiveOptionData : ActorData
{
    public enum Trend
    {
        refuse = 1,
        accept = 2,
        talented = 3
    }

    public int train_cost;
    public float train_time;
    public GirlLiveOptionUI option_ref;

    public int level;
    public int highest_level = 5;

    public Sprite level_0_icon;

    public float get_train_or_learn_cost()
    {
        // Max keeps level 0 at a multiplier of 1. For example, train_cost 100 at level 2 with an
        // effect of 0.9 gives 100 * 6 * 0.9 = 540.
        return (float)train_cost * Math.Max(1, level * 3) * Globals.self.boss_data.cooperation.get_current_effect_by_type(BossAbilityData.EffectType.decrease_train_expend);
    }

    public float get_train_or_learn_cost_by_level(int lv)
    {
        // This uses the same formula, with lv in place of the current level.
        return (float)train_cost * Math.Max(1, lv * 3) * Globals.self.boss_data.cooperation.get_current_effect_by_type(BossAbilityData.EffectType.decrease_train_expend);
    }
}
