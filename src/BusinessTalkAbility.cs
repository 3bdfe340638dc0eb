/*
 * Builds the business-talk skill's table of effects as dictionaries added to effect_list in order.
 * Each entry after the first raises platform traffic by another 0.1 and lowers the sign fee by
 * another 0.15, and the fee change is stored as a negative fraction.
 */
using System.Collections.Generic;

/// <summary>
/// Each level adds 10% to the traffic a platform brings and cuts the sign fee by 15%.
/// </summary>
public class BusinessTalkAbility : BossAbilityData
{
    public BusinessTalkAbility () : base()
    {
        this.name = "business_talk";
        // Both effects at zero, so this first entry changes nothing.
        Dictionary<EffectType, float> effect1 = new Dictionary<EffectType, float>()
        {
            {EffectType.increase_traffic_from_platform, 0},
            {EffectType.decrease_expend_by_sign_platform, 0},
        };
        this.effect_list.Add(effect1);
        Dictionary<EffectType, float> effect2 = new Dictionary<EffectType, float>()
        {
            {EffectType.increase_traffic_from_platform, 0.1f},
            {EffectType.decrease_expend_by_sign_platform, -0.15f},
        };
        this.effect_list.Add(effect2);
        Dictionary<EffectType, float> effect3 = new Dictionary<EffectType, float>()
        {
            {EffectType.increase_traffic_from_platform, 0.2f},
            {EffectType.decrease_expend_by_sign_platform, -0.3f},
        };
        this.effect_list.Add(effect3);
        Dictionary<EffectType, float> effect4 = new Dictionary<EffectType, float>()
        {
            {EffectType.increase_traffic_from_platform, 0.3f},
            {EffectType.decrease_expend_by_sign_platform, -0.45f},
        };
        // Last entry, three steps above zero: 3 × 0.1 = 0.3 traffic and 3 × -0.15 = -0.45 on the
        // fee.
        this.effect_list.Add(effect4);
    }
}
