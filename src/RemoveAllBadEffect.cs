/// <summary>
/// Ends every running event of the girl that slows her fans or her bad-opinion decrease; they are
/// removed on their next tick. The value is not used.
/// </summary>
public class RemoveAllBadEffect : Effect
{
    public RemoveAllBadEffect(int value) : base(value, "remove_all_bad_effect")
    {
    }

    public override string get_desc_text()
    {
        return MultiLanguageTable.GetText(desc_key);
    }

    public override void effect_begin(GirlData girl)
    {
        foreach (RandomEvent other in girl.random_events)
        {
            if (other == evt)
            {
                continue;
            }
            foreach (Effect e in other.effects)
            {
                if ((e is FansIncreaseEffect || e is BadPublicOpinionDecreaseEffect) && e.effect < 0f)
                {
                    other.counter = other.duration;
                    break;
                }
            }
        }
    }
}
