/// <summary>
/// Raises her exposure as a news item of this strength would.
/// </summary>
public class ExposureEffect : Effect
{
    public ExposureEffect(float effect) : base(effect, "exposure_effect")
    {
    }

    public override void effect_begin(GirlData girl)
    {
        girl.ExposureBegin(new ExposureData(girl, effect, true));
    }
}
