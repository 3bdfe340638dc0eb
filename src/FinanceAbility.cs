using System.Collections.Generic;

/// <summary>
/// Level 0 has no effect; each level after cuts rent and other expenses by 10% more and collects
/// every girl's gifts on its own, more often at higher levels (every 60, 30, 10 ticks).
/// </summary>
public class FinanceAbility : BossAbilityData
{
    public FinanceAbility () : base()
    {
        this.name = "finance";
        Dictionary<EffectType, float> effect1 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_other_expend, 0},
            {EffectType.auto_collect_gifts, 0},
        };
        this.effect_list.Add(effect1);
        Dictionary<EffectType, float> effect2 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_other_expend, -0.1f},
            {EffectType.auto_collect_gifts, 60},
        };
        this.effect_list.Add(effect2);
        Dictionary<EffectType, float> effect3 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_other_expend, -0.2f},
            {EffectType.auto_collect_gifts, 30},
        };
        this.effect_list.Add(effect3);
        Dictionary<EffectType, float> effect4 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_other_expend, -0.3f},
            {EffectType.auto_collect_gifts, 10},
        };
        this.effect_list.Add(effect4);
    }
}
