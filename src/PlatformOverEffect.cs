/// <summary>
/// The signed platform goes bankrupt: the contract ends, its name is kept among the closed ones
/// (RandomEventUI shows over_platform_name) and the girls lose its traffic. The value is not used.
/// </summary>
public class PlatformOverEffect : Effect
{
    public PlatformOverEffect(float effect) : base(effect, "platform_over_effect")
    {
    }

    public override string get_desc_text()
    {
        return MultiLanguageTable.GetText(desc_key);
    }

    public override void effect_begin(GirlData girl)
    {
        PlayerInfo self = Globals.self;
        if (self.platform_signed == null)
        {
            return;
        }
        self.over_platform_name = self.platform_signed.name;
        self.over_platform_names.Add(self.platform_signed.name);
        self.platform_over_times++;
        self.platform_signed = null;
        foreach (GirlData data in self.girl_datas)
        {
            data.traffic_data.external_traffic_by_platform.reset_to_zero();
        }
        // Making news needs a signed platform.
        Globals.office_scene.girl_info.make_news_btn.interactable = false;
    }
}
