using UnityEngine;

/// <summary>
/// Changes weight at once, kept within the 80..140 that the look data allows.
/// </summary>
public class WeightEffect : Effect
{
    public WeightEffect(float effect) : base(effect, "weight_effect")
    {
    }

    public override void effect_begin(GirlData girl)
    {
        var look = girl.attractive_ability_data.look_data;
        look.weight = Mathf.Clamp(look.weight + effect, 80f, 140f);
    }
}
