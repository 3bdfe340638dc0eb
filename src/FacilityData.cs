/*
 * Describes an office facility option whose name and icons depend on its level once it can be
 * upgraded. The constructor sets highest_level to 1 before calling update_name_desc_icon, so that
 * call takes the single-level branch. The face-score bonus grows linearly with level.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class FacilityData : GirlLiveOptionData
{
    public Facility type;
    public Size size;

    public float face_score_add;
    public float live_score_add;
    public float sing_live_score_add;

    public int office_level_need;
    public Sprite next_level_icon;
    public string next_name;

    public enum Facility
    {
        circle_light,
        desk,
        background_board,
        falsies,
        camera,
        MIC,
        LED,
        all_others,
        coffee_machine,
    }

    public enum Size
    {
        small,
        mid,
        big,
    }

    public FacilityData(Facility t)
    {
        type = t;
        name = t.ToString();

        highest_level = 1;

        update_name_desc_icon();
        // The dark icon uses the plain enum name, because the single-level branch above leaves
        // name unchanged.
        level_0_icon = GirlData.GetTrainSpriteByName(name, "_dark");
    }

    public void update_name_desc_icon()
    {
        // Only multi-level facilities get level-suffixed names and icons for this level and the
        // next, e.g. desk_2 and desk_3 at level 2.
        if (highest_level > 1)
        {
            name = type.ToString() + "_" + level;
            next_name = type.ToString() + "_" + (level + 1);
            icon = GirlData.GetTrainSpriteByName(type.ToString(), "_icon", level);
            next_level_icon = GirlData.GetTrainSpriteByName(type.ToString(), "_icon", level+1);
        }
        else
        {
            icon = GirlData.GetTrainSpriteByName(name, "_icon");
        }
    }

    public float get_lv_face_score_inc()
    {
        // Level 0 gives no bonus; e.g. level 3 with face_score_add 0.5 gives 1.5.
        return level * face_score_add;
    }
}
