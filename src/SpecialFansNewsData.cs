/// <summary>
/// News about an ignored special fan, waiting to come out. OfficeScene counts time_counter down
/// once a tick (a game hour) and opens the news at 0; PlayerInfo saves and restores it.
/// </summary>
public class SpecialFansNewsData
{
    public FansLetter.FansType special_fans_type;
    public int fans_money_used;
    public string girl_stage_name;
    public int time_counter;

    public SpecialFansNewsData()
    {
    }

    public SpecialFansNewsData(GirlData girl, FansLetter letter)
    {
        special_fans_type = letter.fans_type;
        fans_money_used = letter.fans_money_used;
        girl_stage_name = girl.stage_name;
        // Three days later.
        time_counter = 72;
    }
}
