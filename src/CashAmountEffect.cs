/// <summary>
/// The company gets (or pays) this amount at once.
/// </summary>
public class CashAmountEffect : Effect
{
    public CashAmountEffect(int cash) : base(cash, "cash_amount_effect")
    {
    }

    protected override string desc_value()
    {
        return effect.ToString("+#0;-#0;0");
    }

    public override void effect_begin(GirlData girl)
    {
        Globals.office_scene.ChangeCash(effect, null);
    }
}
