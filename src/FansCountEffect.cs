using System.Collections.Generic;

/// <summary>
/// Changes the girl's fans at once by a ratio: -0.05 loses 5% of every audience group.
/// </summary>
public class FansCountEffect : Effect
{
    public FansCountEffect(float effect) : base(effect, "fans_count_effect")
    {
    }

    protected override string desc_value()
    {
        return percent_value();
    }

    public override void effect_begin(GirlData girl)
    {
        GirlData.FansData fans = girl.fans_data;
        fans.fans_count = 0f;
        foreach (PersonaType type in new List<PersonaType>(fans.fans_list.Keys))
        {
            fans.fans_list[type] *= 1f + effect;
            fans.fans_count += fans.fans_list[type];
        }
    }
}
