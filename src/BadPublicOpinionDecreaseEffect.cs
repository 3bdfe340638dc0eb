/// <summary>
/// Changes the bad-opinion decrease (in %/tick) while the event lasts; a negative value slows the
/// decrease. It sits in BadPublicOpinionData.bad_public_opinion_Decrease_effects.
/// </summary>
public class BadPublicOpinionDecreaseEffect : Effect
{
    public BadPublicOpinionDecreaseEffect(float effect) : base(effect, "bad_public_opinion_decrease_effect")
    {
    }

    public override void effect_begin(GirlData girl)
    {
        girl.bad_public_opinion_data.bad_public_opinion_Decrease_effects.Add(this);
    }

    public override void effect_resume(GirlData girl)
    {
        girl.bad_public_opinion_data.bad_public_opinion_Decrease_effects.Add(this);
    }

    public override void effect_end(GirlData girl)
    {
        girl.bad_public_opinion_data.bad_public_opinion_Decrease_effects.Remove(this);
    }
}
