/*
 * News exposure item priced in steps by the target girl's fan count; at every tier it is the
 * cheapest of the three news types.
 */
using UnityEngine;
using UnityEngine.UI;

public class WealthNewsExposureData : ExposureData
{
    public WealthNewsExposureData (GirlData girl, float i, bool e) : base (girl, i, e)
    {
        this.name = "wealth-news";
    }

    /// <summary>
    /// For example, 45000 fans fails the 40000 check and passes the 60000 check, giving 6000.
    /// </summary>
    public override int GetPrice ()
    {
        float fans_count = this.girl_ref.fans_data.fans_count;
        if (fans_count < 5000)
        {
            return 400;
        }
        else if (fans_count < 10000)
        {
            return 800;
        }
        else if (fans_count < 20000)
        {
            return 1500;
        }
        else if (fans_count < 40000)
        {
            return 3000;
        }
        else if (fans_count < 60000)
        {
            return 6000;
        }
        else if (fans_count < 80000)
        {
            return 12000;
        }
        else if (fans_count < 100000)
        {
            return 30000;
        }
        else
        {
            return 50000;
        }
    }
}
