/*
 * Describes one live program option: its trend toward the girl, its tiredness and public-opinion
 * effects, the persona types it attracts or is refused by, and its ability and score bonuses. The
 * constructor loads icons by the enum name and starts the trend at accept. get_lv_fan_inc_ratio
 * turns level and trend into a fan-growth ratio.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class LiveProgramData : GirlLiveOptionData
{
    public enum LiveProgram
    {
        talk,
        sing,
        dance,
        pubg,
        homework,
        dota,
        game_3dm,
        wang_zhe_rong_yao,
        game_steam_4399,
        yoga,
        lol,
        mi_ni_block,
        fate_go,
        tan_wan_lan_yue,
        guang_bo_ti_cao,
        zhai_dance,
        cam_girls,
        sleep,
        eat,
        taobao,
        kpop_dance,
        FPS_game,
        MOBA,
        puzzle_game,
        makeup,
        s_makeup,
        asmr,
        game_show,
        toy,
        cosplay,
        chat,
        outside,
        guide_download,
        channel_change,
        exam,
    }

    public LiveProgram program;
    /// <summary>
    /// GirlReportedUI sets this once the girl's report for this program has been shown.
    /// </summary>
    public bool is_tried;

    public float tired_increase_coef;
    public float bad_public_opinion_increase;

    public GirlLiveOptionData.Trend trend;

    public List<PersonaType> attractive_persona_types = new List<PersonaType>();
    public List<PersonaType> refuse_persona_types = new List<PersonaType>();
    public int game_base_ability_add;
    public int art_base_ability_add;
    public int talk_base_ability_add;
    public float base_live_score_add;

    public LiveProgramData(LiveProgram p)
    {
        program = p;
        name = p.ToString();
        icon = GirlData.GetTrainSpriteByName(name, "_icon");
        level_0_icon = GirlData.GetTrainSpriteByName(name, "_dark");
        trend = GirlLiveOptionData.Trend.accept;
    }

    public float get_lv_fan_inc_ratio()
    {
        // Refuse makes the ratio negative, e.g. level 2 gives -0.4.
        if (trend == GirlLiveOptionData.Trend.refuse)
        {
            return -level / 5f;
        }
        else if (trend == GirlLiveOptionData.Trend.accept)
        {
            // Level 2 gives 0.4.
            return level / 5f;
        }
        else
        {
            // Any other trend, which here means talented, doubles the rate, e.g. level 2 gives
            // 0.8.
            return level / 2.5f;
        }
    }
}
