/// <summary>
/// Adds temporary traffic as a ratio of the girl's base traffic; it then drains by itself.
/// </summary>
public class ExternalTrafficEffect : Effect
{
    public ExternalTrafficEffect(float effect) : base(effect, "external_traffic_effect")
    {
    }

    protected override string desc_value()
    {
        return percent_value();
    }

    public override void effect_begin(GirlData girl)
    {
        girl.traffic_data.increase_external_traffic(effect);
    }
}
