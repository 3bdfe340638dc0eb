/*
 * Describes one clothing-style option. The constructor loads its normal and dark icons by the
 * style's enum name and limits it to level 1.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class ClothStyleData : GirlLiveOptionData
{
    public enum ClothStyleType
    {
        none_cloth_style,
        casual_cloth_style,
        sport_cloth_style,
        funny_cloth_style,
        sexy_cloth_style,
        elegant_cloth_style,
        sexy_clothes,
        formal_wear,
        kimono,
        kindergarten_uniform,
        transparent_clothes,
        nue_body_clothes,
    }

    public ClothStyleType style;
    public float bad_public_opinion_increase;

    public ClothStyleData(ClothStyleType s)
    {
        style = s;
        name = s.ToString();
        icon = GirlData.GetTrainSpriteByName(name, "_icon");
        level_0_icon = GirlData.GetTrainSpriteByName(name, "_dark");
        // A highest_level of 1 replaces the base default of 5, so clothing styles have no further
        // levels.
        highest_level = 1;
    }
}
