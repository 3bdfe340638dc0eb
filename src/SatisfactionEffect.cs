/*
 * Adds the effect value to the girl's satisfaction as soon as the effect begins, clamped so that
 * 0.9 + 0.2 gives 1.
 */
using UnityEngine;

/// <summary>
/// Changes satisfaction at once, within 0..1.
/// </summary>
public class SatisfactionEffect : Effect
{
    public SatisfactionEffect(float effect) : base(effect, "satisfaction_effect")
    {
    }

    protected override string desc_value()
    {
        return percent_value();
    }

    public override void effect_begin(GirlData girl)
    {
        girl.satisfaction = Mathf.Clamp01(girl.satisfaction + effect);
    }
}
