/*
 * News exposure item priced in steps by the target girl's fan count; each lower bound is
 * inclusive, so exactly 5000 fans costs 1000.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntertainmentNewsExposureData : ExposureData
{
    public EntertainmentNewsExposureData (GirlData girl, float i, bool e) : base (girl, i, e)
    {
        this.name = "entertainment-news";
    }

    /// <summary>
    /// At every tier this price sits between the wealth and erotic news prices; 100000 fans or more
    /// costs 75000.
    /// </summary>
    public override int GetPrice ()
    {
        float fans_count = this.girl_ref.fans_data.fans_count;
        if (fans_count < 5000)
        {
            return 500;
        }
        else if (fans_count < 10000)
        {
            return 1000;
        }
        else if (fans_count < 20000)
        {
            return 2000;
        }
        else if (fans_count < 40000)
        {
            return 4000;
        }
        else if (fans_count < 60000)
        {
            return 8000;
        }
        else if (fans_count < 80000)
        {
            return 15000;
        }
        else if (fans_count < 100000)
        {
            return 40000;
        }
        else
        {
            return 75000;
        }
    }
}
