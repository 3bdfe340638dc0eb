/*
 * Fills the manage ability's table in effect_list, one dictionary per level, each with the same
 * two effect types.
 */
using System.Collections.Generic;

/// <summary>
/// Each level makes the girls tire 10% slower and raises the satisfaction they recover by 20%.
/// </summary>
public class ManageAbility : BossAbilityData
{
    public ManageAbility () : base()
    {
        this.name = "manage";
        // The first entry holds zeros, so that level changes nothing.
        Dictionary<EffectType, float> effect1 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_girls_tired_increase, 0},
            {EffectType.increase_girls_satisfaction_recover, 0},
        };
        this.effect_list.Add(effect1);
        // Entries step evenly: entry n (counting from 0) holds -0.1n for tiredness and 0.2n for
        // satisfaction recovery, so the fourth holds -0.3 and 0.6.
        Dictionary<EffectType, float> effect2 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_girls_tired_increase, -0.1f},
            {EffectType.increase_girls_satisfaction_recover, 0.2f},
        };
        this.effect_list.Add(effect2);
        Dictionary<EffectType, float> effect3 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_girls_tired_increase, -0.2f},
            {EffectType.increase_girls_satisfaction_recover, 0.4f},
        };
        this.effect_list.Add(effect3);
        Dictionary<EffectType, float> effect4 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_girls_tired_increase, -0.3f},
            {EffectType.increase_girls_satisfaction_recover, 0.6f},
        };
        this.effect_list.Add(effect4);
    }
}
