/// <summary>
/// She has to take the given days off, the same way as the rest-days window sends her. Nothing
/// happens if she is already away.
/// </summary>
public class HolidayEffect : Effect
{
    public HolidayEffect(int days) : base(days, "holiday_effect")
    {
    }

    protected override string desc_value()
    {
        return effect.ToString("F0");
    }

    public override void effect_begin(GirlData girl)
    {
        if (girl.girl_ref != null && girl.rest_time == null)
        {
            girl.girl_ref.RestDays((int)effect, true);
        }
    }
}
