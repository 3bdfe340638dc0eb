using UnityEngine;

/// <summary>
/// Changes vitality at once: a positive value rests her (tiredness goes down), a negative one
/// wears her out. Tiredness stays within 0..1.
/// </summary>
public class TiredEffect : Effect
{
    public TiredEffect(float effect) : base(effect, "tired_effect")
    {
    }

    protected override string desc_value()
    {
        return percent_value();
    }

    public override void effect_begin(GirlData girl)
    {
        girl.tired = Mathf.Clamp01(girl.tired - effect);
    }
}
