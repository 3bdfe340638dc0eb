/*
 * Defines boss abilities as tables of effect values, one table per level, and turns the current
 * level into gameplay multipliers and localized text. Each subclass fills effect_list in its
 * constructor, starting at level 0, and ability_level indexes that list directly, so it must stay
 * between 0 and effect_list.Count - 1. Fitness, Snack, ExposureData and PlatformData multiply
 * their costs and amounts by get_current_effect_by_type, while get_effect_desc_by_level builds the
 * text for any level.
 */
using System.Collections.Generic;
using UnityEngine;

public class BossAbilityData
{
    /// <summary>
    /// Prefix for localization keys: name_level gives the title and name_level_desc gives the
    /// description.
    /// </summary>
    public string name;
    public int ability_level;

    public enum EffectType
    {
        decrease_refresh_expend, decrease_train_expend,
        increase_exposure_by_make_news, decrease_bad_public_opinion_index_by_make_news,
        decrease_bad_public_opinion_increase_by_fans_count,
        auto_collect_gifts, decrease_other_expend, decrease_girls_tired_increase,
        increase_girls_satisfaction_recover, decrease_expend_by_sign_platform,
        increase_traffic_from_platform, increase_gifts_income_speed,
        decrease_bad_public_opinion_increase
    }

    /// <summary>
    /// One dictionary per ability level. Index 0 holds the zero row, so a fresh ability changes
    /// nothing. Values are signed fractions with negatives for reductions, e.g. -0.2 for 20% off.
    /// </summary>
    public List<Dictionary<EffectType, float>> effect_list = new List<Dictionary<EffectType, float>>();

    public string get_current_ability_name()
    {
        return MultiLanguageTable.GetText(name + "_" + this.ability_level);
    }

    /// <summary>
    /// Returns a multiplier of 1 plus the stored fraction. Cooperation at level 2 gives 1 + (-0.4)
    /// = 0.6 for decrease_refresh_expend, and level 0 gives 1. decrease_bad_public_opinion_increase
    /// is returned raw, without the added 1. Throws if the current level's dictionary lacks the
    /// type.
    /// </summary>
    public float get_current_effect_by_type(EffectType type)
    {
        if (type == EffectType.decrease_bad_public_opinion_increase)
        {
            return this.effect_list[this.ability_level][type];
        }
        return 1 + this.effect_list[this.ability_level][type];
    }

    /// <summary>
    /// Returns the stored value without the 1 offset, e.g. -0.15 for cooperation's train cost at
    /// level 1.
    /// </summary>
    public float get_current_effect_to_show_by_type(EffectType type)
    {
        return this.effect_list[this.ability_level][type];
    }

    public string get_effect_desc_by_level(int level)
    {
        string text = "";
        text += MultiLanguageTable.GetText(name + "_" + level + "_desc") + "\n";
        text += "———————————————————\n";
        // Level 0 holds only zero effects, so a single no-effect line replaces the per-effect
        // list.
        if (level == 0)
        {
            text += MultiLanguageTable.GetText("boss_ability_no_effect");
        }
        else
        {
            foreach (EffectType effect_type in this.effect_list[level].Keys)
            {
                switch (effect_type)
                {
                    // These two types are shown as whole raw numbers; every other type is a
                    // fraction shown as a percentage.
                    case EffectType.auto_collect_gifts:
                    case EffectType.decrease_bad_public_opinion_increase:
                        text += MultiLanguageTable.GetText(effect_type.ToString(), Mathf.Abs(this.effect_list[level][effect_type]).ToString("F0")) + "\n";
                        break;
                    default:
                        // Mathf.Abs drops the sign, so -0.45 becomes the text 45 in the effect's
                        // localized template.
                        text += MultiLanguageTable.GetText(effect_type.ToString(), Mathf.Abs(this.effect_list[level][effect_type] * 100).ToString("F0")) + "\n";
                        break;
                }
            }
            // Drops the newline appended after the last effect line.
            text = text.Substring(0, text.Length - 1);
        }
        return text;
    }
}

/// <summary>
/// Cooperation lowers refresh and train costs; at level 3 the multipliers are 0.4 and 0.55.
/// </summary>
public class CooperationAbility : BossAbilityData
{
    public CooperationAbility () : base()
    {
        this.name = "cooperation";
        Dictionary<EffectType, float> effect1 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_refresh_expend, 0},
            {EffectType.decrease_train_expend, 0},
        };
        this.effect_list.Add(effect1);
        Dictionary<EffectType, float> effect2 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_refresh_expend, -0.2f},
            {EffectType.decrease_train_expend, -0.15f},
        };
        this.effect_list.Add(effect2);
        Dictionary<EffectType, float> effect3 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_refresh_expend, -0.4f},
            {EffectType.decrease_train_expend, -0.3f},
        };
        this.effect_list.Add(effect3);
        Dictionary<EffectType, float> effect4 = new Dictionary<EffectType, float>()
        {
            {EffectType.decrease_refresh_expend, -0.6f},
            {EffectType.decrease_train_expend, -0.45f},
        };
        this.effect_list.Add(effect4);
    }
}

/// <summary>
/// Public relations stores positive fractions for news exposure and negative fractions for the
/// fan-count opinion effect.
/// </summary>
public class PublicRelationsAbility : BossAbilityData
{
    public PublicRelationsAbility () : base()
    {
        this.name = "public_relations";
        Dictionary<EffectType, float> effect1 = new Dictionary<EffectType, float>()
        {
            {EffectType.increase_exposure_by_make_news, 0},
            {EffectType.decrease_bad_public_opinion_increase_by_fans_count, 0},
        };
        this.effect_list.Add(effect1);
        Dictionary<EffectType, float> effect2 = new Dictionary<EffectType, float>()
        {
            {EffectType.increase_exposure_by_make_news, 0.1f},
            {EffectType.decrease_bad_public_opinion_increase_by_fans_count, -0.2f},
        };
        this.effect_list.Add(effect2);
        Dictionary<EffectType, float> effect3 = new Dictionary<EffectType, float>()
        {
            {EffectType.increase_exposure_by_make_news, 0.2f},
            {EffectType.decrease_bad_public_opinion_increase_by_fans_count, -0.4f},
        };
        this.effect_list.Add(effect3);
        Dictionary<EffectType, float> effect4 = new Dictionary<EffectType, float>()
        {
            {EffectType.increase_exposure_by_make_news, 0.3f},
            {EffectType.decrease_bad_public_opinion_increase_by_fans_count, -0.6f},
        };
        this.effect_list.Add(effect4);
    }
}
