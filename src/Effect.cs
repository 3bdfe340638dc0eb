/// <summary>
/// One effect of a random event. The prefab events hold one copy each; every event that happens
/// to a girl gets its own copies (copy_for), which point back to it through evt.
/// </summary>
public class Effect
{
    public float effect;
    public RandomEvent evt;
    // Text key of the line shown in RandomEventUI; {0} is the value.
    protected string desc_key;

    public Effect(float effect, string desc_key)
    {
        this.effect = effect;
        this.desc_key = desc_key;
    }

    public virtual string get_desc_text()
    {
        return MultiLanguageTable.GetText(desc_key, new string[] { desc_value() });
    }

    protected virtual string desc_value()
    {
        return effect.ToString("+#0.##;-#0.##;0");
    }

    // Shown as a percent: -0.05 gives "-5%".
    protected string percent_value()
    {
        return (effect * 100f).ToString("+#0;-#0;0") + "%";
    }

    public Effect copy_for(RandomEvent owner)
    {
        Effect copy = (Effect)MemberwiseClone();
        copy.evt = owner;
        return copy;
    }

    /// <summary>
    /// Once, when the event happens to the girl.
    /// </summary>
    public virtual void effect_begin(GirlData girl)
    {
    }

    /// <summary>
    /// When a running event is rebuilt from a save. Only what lasts and is not saved elsewhere is
    /// set up again; the one-off changes are already in the girl's saved state.
    /// </summary>
    public virtual void effect_resume(GirlData girl)
    {
    }

    /// <summary>
    /// Once, when the event's time is over.
    /// </summary>
    public virtual void effect_end(GirlData girl)
    {
    }
}
