/*
 * Tracks the boss's experience, level and ability points, and owns one instance of each ability.
 * EX_increase turns experience into levels using the EXP_need table, which the constructor builds
 * only after it fixes boss_max_level.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BossData
{
    public int EXP;
    public int[] EXP_need;
    public int boss_level;
    public int boss_max_level;
    public int ability_point;
    public CooperationAbility cooperation;
    public PublicRelationsAbility public_relations;
    public FinanceAbility finance;
    public ManageAbility manage;
    public BusinessTalkAbility business_talk;
    public PUAability PUA;
    public int jail_times;

    public BossData ()
    {
        EXP = 0;
        boss_level = 1;
        ability_point = 0;
        cooperation = new CooperationAbility ();
        public_relations = new PublicRelationsAbility ();
        finance = new FinanceAbility ();
        manage = new ManageAbility ();
        business_talk = new BusinessTalkAbility ();
        PUA = new PUAability ();
        jail_times = 0;
        set_boss_max_level ();
        set_EXP_need ();
    }

    /// <summary>
    /// Experience carries over between levels. From level 1 with 0 EXP, adding 1000 spends 400 to
    /// reach level 2 with 600 left, then stops because level 2 needs 800. Each level gained grants
    /// one ability point; at boss_max_level EXP keeps growing with no level-ups.
    /// </summary>
    public void EX_increase (int increase)
    {
        EXP += increase;
        while (boss_level < boss_max_level && EXP_need [boss_level] <= EXP)
        {
            EXP -= EXP_need [boss_level];
            ability_point += 1;
            boss_level += 1;
        }
    }

    void set_boss_max_level ()
    {
        boss_max_level = 10;
    }

    void set_EXP_need ()
    {
        // The array has boss_max_level + 1 entries, so EXP_need[boss_level] is valid up to the
        // cap; entry i is 400 * i.
        EXP_need = new int[boss_max_level + 1];
        for (int i = 0; i < boss_max_level + 1; i++)
        {
            EXP_need [i] = 400 * i;
        }
    }

    public float get_EXP_ratio ()
    {
        // boss_level starts at 1 and this class only raises it, so the divisor is at least 400; at
        // the cap the ratio is forced to 1.
        float ratio = (float)EXP / EXP_need [boss_level];
        if (boss_level == boss_max_level)
        {
            ratio = 1;
        }
        return ratio;
    }
}
