/// <summary>
/// Raises the bad-opinion index at once (1 shows as 100%); with add false the index is set to the
/// value instead.
/// </summary>
public class BadPublicOpinionIndexEffect : Effect
{
    public bool add;

    public BadPublicOpinionIndexEffect(float effect, bool add) : base(effect, "bad_public_opinion_index_effect")
    {
        this.add = add;
    }

    protected override string desc_value()
    {
        return percent_value();
    }

    public override void effect_begin(GirlData girl)
    {
        if (add)
        {
            girl.bad_public_opinion_data.index += effect;
        }
        else
        {
            girl.bad_public_opinion_data.index = effect;
        }
        if (girl.bad_public_opinion_data.index < 0f)
        {
            girl.bad_public_opinion_data.index = 0f;
        }
    }
}
