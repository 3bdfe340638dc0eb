/*
 * Describes one voice-style option, loading its normal and dark icons by enum name. A second
 * constructor builds a voice from an existing one.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class VoiceData : GirlLiveOptionData
{
    public enum VoiceStyle
    {
        none_voice,
        wordless,
        friendly,
        feminine,
        childish,
        sweet,
        dirty,
        funny,
        cool,
        spicy,
        moan,
        clear,
        falsetto,
        nasal,
        hoarse,
        magnetic,
        rounded,
        bright
    }

    public VoiceStyle style;
    public float bad_public_opinion_increase;

    public VoiceData(VoiceStyle s)
    {
        style = s;
        name = s.ToString();
        icon = GirlData.GetTrainSpriteByName(name, "_icon");
        level_0_icon = GirlData.GetTrainSpriteByName(name, "_dark");
    }

    /// <summary>
    /// The copy takes only the style and the icon. Level, costs and the dark icon keep their
    /// defaults.
    /// </summary>
    public VoiceData(VoiceData other)
    {
        style = other.style;
        name = style.ToString();
        icon = other.icon;
    }
}
