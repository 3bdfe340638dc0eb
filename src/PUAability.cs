using System.Collections.Generic;

/// <summary>
/// Each level lowers bad opinion by 1 more point per tick (a raw value, not a multiplier) and
/// makes gifts come 10% faster. At the top level special fans start writing letters.
/// </summary>
public class PUAability : BossAbilityData
{
    public PUAability () : base()
    {
        this.name = "PUA";
        Dictionary<EffectType, float> effect1 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_bad_public_opinion_increase, 0},
            {EffectType.increase_gifts_income_speed, 0},
        };
        this.effect_list.Add(effect1);
        Dictionary<EffectType, float> effect2 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_bad_public_opinion_increase, 1},
            {EffectType.increase_gifts_income_speed, 0.1f},
        };
        this.effect_list.Add(effect2);
        Dictionary<EffectType, float> effect3 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_bad_public_opinion_increase, 2},
            {EffectType.increase_gifts_income_speed, 0.2f},
        };
        this.effect_list.Add(effect3);
        Dictionary<EffectType, float> effect4 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_bad_public_opinion_increase, 3},
            {EffectType.increase_gifts_income_speed, 0.3f},
        };
        this.effect_list.Add(effect4);
    }

    public bool can_get_special_fans_letter()
    {
        return this.ability_level == this.effect_list.Count - 1;
    }
}
