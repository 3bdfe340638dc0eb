/*
 * Base class for news exposure items. It holds the target girl and the news strength, and maps
 * exposure on a 0 to 10 scale through a saturating curve, so each story adds less as exposure
 * nears 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExposureData : ActorData
{
    public int news_count;
    public float increase;
    public bool accept;
    public GirlData girl_ref;

    public ExposureData (GirlData girl, float i, bool e)
    {
        this.increase = i;
        this.accept = e;
        this.girl_ref = girl;
    }

    public virtual int GetPrice ()
    {
        return 0;
    }

    public float get_exposure (float current_exposure)
    {
        // Exposure outside [0, 10) is treated as near zero, which also keeps 10 - c from reaching
        // zero.
        if (current_exposure < 0 || current_exposure >= 10)
        {
            current_exposure = Mathf.Epsilon;
        }
        // Inverse of the curve below: turns exposure c into a score x where 10 - 10 / (1 + 0.25x)
        // = c. For c = 5, x = 4; a boosted increase of 1 then gives 10 - 10 / 2.25 ≈ 5.56.
        float increase_to = 40 / (-current_exposure + 10) - 4;
        float news_created_effect = increase * Globals.self.boss_data.public_relations.get_current_effect_by_type (BossAbilityData.EffectType.increase_exposure_by_make_news);
        float result = -10 / (1 + 0.25f * (increase_to + news_created_effect)) + 10;
        if (result < current_exposure)
        {
            return current_exposure;
        }
        return result;
    }
}
