/// <summary>
/// Adds effect fans per tick while the event lasts (a negative value loses fans). It sits in the
/// girl's FansIncreaseData.fans_increase_effects, which the fans growth and its tooltip read.
/// </summary>
public class FansIncreaseEffect : Effect
{
    public FansIncreaseEffect(float effect) : base(effect, "fans_increase_effect")
    {
    }

    public override void effect_begin(GirlData girl)
    {
        girl.fans_increase_data.fans_increase_effects.Add(this);
    }

    public override void effect_resume(GirlData girl)
    {
        girl.fans_increase_data.fans_increase_effects.Add(this);
    }

    public override void effect_end(GirlData girl)
    {
        girl.fans_increase_data.fans_increase_effects.Remove(this);
    }
}
