/// <summary>
/// Sets the day count of her cycle; 0 starts it over.
/// </summary>
public class MenstruationDateEffect : Effect
{
    public MenstruationDateEffect(int days) : base(days, "menstruation_date_effect")
    {
    }

    protected override string desc_value()
    {
        return effect.ToString("F0");
    }

    public override void effect_begin(GirlData girl)
    {
        girl.menstruation_days = (int)effect;
    }
}
