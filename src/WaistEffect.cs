using UnityEngine;

/// <summary>
/// Changes the waist at once, kept within the 55..75 that the look data allows.
/// </summary>
public class WaistEffect : Effect
{
    public WaistEffect(float effect) : base(effect, "waist_effect")
    {
    }

    public override void effect_begin(GirlData girl)
    {
        var look = girl.attractive_ability_data.look_data;
        look.waist = Mathf.Clamp(look.waist + effect, 55f, 75f);
    }
}
