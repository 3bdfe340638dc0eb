/*
 * Girl live option for shoes, built from a style whose name keys its sprites. The copy constructor
 * copies only style, name and icon, so level_0_icon and height_add keep their defaults.
 */
using UnityEngine;

public class ShoesData : GirlLiveOptionData
{
    public enum ShoesStyle
    {
        none_shoes, sport_shoes, dance_shoes, sneakers, slippers, high_heels, barefoot
    }

    public ShoesStyle style;
    public int height_add;

    public ShoesData (ShoesStyle s)
    {
        style = s;
        name = s.ToString ();
        icon = GirlData.GetTrainSpriteByName (name, "_icon");
        level_0_icon = GirlData.GetTrainSpriteByName (name, "_dark");
    }

    public ShoesData (ShoesData other)
    {
        this.style = other.style;
        this.name = style.ToString ();
        this.icon = other.icon;
    }
}
