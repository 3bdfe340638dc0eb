/*
 * Describes one background-cloth option. The constructor sets its price to 200 and loads its icon
 * and material by the style's enum name.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class BackgroundBoard : GirlLiveOptionData
{
    public enum BackgroundBoardStyle
    {
        none_bg_board,
        背景布_甜心公主,
        背景布_温馨家居,
        背景布_御宅文化,
        背景布_大气豪奢,
        背景布_电子竞技,
        背景布_风情夜店,
    }

    public BackgroundBoardStyle style;
    public Material material;
    public float price;

    public BackgroundBoard(BackgroundBoardStyle s)
    {
        style = s;
        price = 200;
        icon = GirlData.GetTrainSpriteByName(style.ToString(), "_icon");
        // The material path is built from the enum member's name, so renaming a member needs a
        // matching asset under Resources.
        material = Resources.Load<Material>("Materials/背景布/装饰_背景布_" + style.ToString());
    }
}
