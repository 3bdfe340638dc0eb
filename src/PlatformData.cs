/*
 * Platform generation and audience traffic. PlatformLevelData holds per-level tables and hands out
 * unique names, and TrafficData stores traffic per persona type. PlatformData combines them: it
 * picks personas with traffic shares, seeds TrafficData from the boosted original total, decays it
 * over time, and reports how much traffic reaches each program or girl. Costs and traffic totals
 * pass through the boss's business_talk multipliers, so they change as that ability levels up.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Per-level settings for levels 1 to 5; any other level leaves every value at 0. PlatformData
/// looks these up at index level - 1 in Globals.self.platform_level_data_list.
/// </summary>
public class PlatformLevelData
{
    public int girl_need_count;
    /// <summary>
    /// Names already handed out at this level; get_platform_name adds to it and
    /// recover_platform_names empties it.
    /// </summary>
    public List<string> platform_names = new List<string>();
    public int level;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt refresh_girl_cost;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt refresh_platform_cost;

    public PlatformLevelData(int level)
    {
        this.level = level;
        set_need_girl_count(level);
        set_refresh_girl_cost(level);
        set_refresh_platform_cost(level);
    }

    /// <summary>
    /// Girls required: 3, 5, 8, 11 and 15 for levels 1 to 5.
    /// </summary>
    public void set_need_girl_count(int level)
    {
        int count = 0;
        if (level == 1)
        {
            count = 3;
        }
        else if (level == 2)
        {
            count = 5;
        }
        else if (level == 3)
        {
            count = 8;
        }
        else if (level == 4)
        {
            count = 11;
        }
        else if (level == 5)
        {
            count = 15;
        }
        this.girl_need_count = count;
    }

    /// <summary>
    /// Costs are 200, 500, 2000, 4000 and 8000 for levels 1 to 5; the platform refresh cost below
    /// uses the same table.
    /// </summary>
    public void set_refresh_girl_cost(int level)
    {
        int cost = 0;
        if (level == 1)
        {
            cost = 200;
        }
        else if (level == 2)
        {
            cost = 500;
        }
        else if (level == 3)
        {
            cost = 2000;
        }
        else if (level == 4)
        {
            cost = 4000;
        }
        else if (level == 5)
        {
            cost = 8000;
        }
        this.refresh_girl_cost = cost;
    }

    public void set_refresh_platform_cost(int level)
    {
        int cost = 0;
        if (level == 1)
        {
            cost = 200;
        }
        else if (level == 2)
        {
            cost = 500;
        }
        else if (level == 3)
        {
            cost = 2000;
        }
        else if (level == 4)
        {
            cost = 4000;
        }
        else if (level == 5)
        {
            cost = 8000;
        }
        this.refresh_platform_cost = cost;
    }

    public string get_platform_name()
    {
        string name = "";
        // Draws again until the name is neither used at this level nor in
        // Globals.self.over_platform_names; the loop only ends once such a name comes up.
        do
        {
            name = Globals.random_platform_name();
        } while (platform_names.Contains(name) || Globals.self.over_platform_names.Contains(name));
        platform_names.Add(name);
        return name;
    }

    public void recover_platform_names()
    {
        // Lets names already given out at this level be drawn again.
        platform_names.Clear();
    }
}

/// <summary>
/// Traffic per persona type. The constructor adds all six types at 0, so lookups for those types
/// never miss.
/// </summary>
public class TrafficData
{
    public Dictionary<PersonaType, float> persona_traffic_table = new Dictionary<PersonaType, float>();

    public TrafficData()
    {
        persona_traffic_table.Add(PersonaType.pupils, 0);
        persona_traffic_table.Add(PersonaType.juniors, 0);
        persona_traffic_table.Add(PersonaType.seniors, 0);
        persona_traffic_table.Add(PersonaType.college_students, 0);
        persona_traffic_table.Add(PersonaType.young_staff, 0);
        persona_traffic_table.Add(PersonaType.mid_ages, 0);
    }

    public float get_persona_traffic(PersonaType type)
    {
        return persona_traffic_table[type];
    }

    /// <summary>
    /// Adds delta and snaps any result below Mathf.Epsilon to 0, so traffic never goes negative:
    /// 100 plus -150 gives 0.
    /// </summary>
    public void change_persona_traffic_delta(PersonaType type, float delta)
    {
        persona_traffic_table[type] += delta;
        if (persona_traffic_table[type] < Mathf.Epsilon)
        {
            persona_traffic_table[type] = 0;
        }
    }

    /// <summary>
    /// Same floor as the delta version: setting -5 stores 0.
    /// </summary>
    public void change_persona_traffic_to(PersonaType type, float to)
    {
        persona_traffic_table[type] = to;
        if (persona_traffic_table[type] < Mathf.Epsilon)
        {
            persona_traffic_table[type] = 0;
        }
    }

    public void change_all_persona_traffic_delta(TrafficData traffic_delta)
    {
        // Iterates a snapshot of the keys so writing values does not disturb enumeration of the
        // dictionary. traffic_delta must contain every key in this table.
        foreach (PersonaType type in persona_traffic_table.Keys.ToList())
        {
            this.change_persona_traffic_delta(type, traffic_delta.get_persona_traffic(type));
        }
    }

    public void change_all_persona_traffic_to(float num)
    {
        foreach (PersonaType type in persona_traffic_table.Keys.ToList())
        {
            this.change_persona_traffic_to(type, num);
        }
    }

    /// <summary>
    /// Min and Max order the bounds so a negative num works: 10 gives a range of 5 to 20, and -10
    /// gives -20 to -5. Each type gets its own draw.
    /// </summary>
    public void random_change_traffic_delta(float num)
    {
        float min_ratio = Mathf.Min(num / 2f, num * 2f);
        float max_ratio = Mathf.Max(num / 2f, num * 2f);
        foreach (PersonaType type in persona_traffic_table.Keys.ToList())
        {
            this.change_persona_traffic_delta(type, UnityEngine.Random.Range(min_ratio, max_ratio));
        }
    }

    public float get_total_traffic()
    {
        float sum = 0;
        foreach (float value in persona_traffic_table.Values)
        {
            sum += value;
        }
        return sum;
    }

    public void reset_to_zero()
    {
        foreach (PersonaType type in persona_traffic_table.Keys.ToList())
        {
            persona_traffic_table[type] = 0;
        }
    }
}

/// <summary>
/// A single platform with a persona list and traffic shares, live traffic, a sign cost and an
/// over_days value. The fields keep raw traffic_origin and sign_contract_cost, and the getters
/// apply the boss's business_talk multipliers.
/// </summary>
public class PlatformData : ActorData
{
    public TrafficData traffic;
    public PlatformLevelData platform_level_data_ref;
    public int girl_need_count;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt traffic_origin;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt sign_contract_cost;
    public List<Persona> personas = new List<Persona>();
    public DateTime signed_date;
    public string desc;
    public Sprite choosed_icon;
    public Sprite unchoosed_icon;
    /// <summary>
    /// Set by set_over_days, with -1 when the roll fails; UpdateUI treats 0 as unsignable.
    /// </summary>
    public int over_days;

    /// <summary>
    /// Explicit-value constructor. personas is still empty when set_traffic runs here, so traffic
    /// stays all zero until personas are added (e.g. with set_platform_persona) and set_traffic is
    /// called. level must be 1 or more to index the level list.
    /// </summary>
    public PlatformData(int traffic_origin, string n, int sign_cost, int level, int over_days)
    {
        traffic = new TrafficData();
        platform_level_data_ref = Globals.self.platform_level_data_list[level - 1];
        name = n;
        this.traffic_origin = traffic_origin;
        desc = name + "_desc";
        sign_contract_cost = sign_cost;
        girl_need_count = platform_level_data_ref.girl_need_count;
        choosed_icon = Resources.Load<Sprite>("UI/icon_platform_" + name);
        unchoosed_icon = Resources.Load<Sprite>("UI/icon_platform_" + name + "_0");
        set_traffic();
        this.over_days = over_days;
    }

    /// <summary>
    /// Random constructor, where order matters: the level entry must exist before naming and the
    /// girl count, traffic_origin before the sign cost, and personas before set_traffic.
    /// </summary>
    public PlatformData(int level)
    {
        traffic = new TrafficData();
        platform_level_data_ref = Globals.self.platform_level_data_list[level - 1];
        name = platform_level_data_ref.get_platform_name();
        traffic_origin = set_random_platform_traffic(level);
        desc = name + "_desc";
        sign_contract_cost = set_random_platform_sign_cost(level, traffic_origin);
        girl_need_count = platform_level_data_ref.girl_need_count;
        choosed_icon = Resources.Load<Sprite>("UI/icon_platform_" + name);
        unchoosed_icon = Resources.Load<Sprite>("UI/icon_platform_" + name + "_0");
        set_random_platform_persona(level);
        set_traffic();
        set_over_days();
    }

    public int set_random_platform_traffic(int level)
    {
        // The integer Range excludes 41, so the base is 10 to 40. Level 2 gives 50 to 80 times
        // 10000, i.e. 500000 to 800000.
        return (UnityEngine.Random.Range(10, 41) + (level - 1) * 40) * 10000;
    }

    public int set_random_platform_sign_cost(int level, int traffic)
    {
        // A level base fee plus one hundredth of traffic, by integer division: level 2 with 600000
        // traffic costs 5000 + 6000 = 11000. Levels outside 1 to 5 cost 0.
        if (level == 1)
        {
            return 1500 + traffic / 100;
        }
        else if (level == 2)
        {
            return 5000 + traffic / 100;
        }
        else if (level == 3)
        {
            return 20000 + traffic / 100;
        }
        else if (level == 4)
        {
            return 50000 + traffic / 100;
        }
        else if (level == 5)
        {
            return 100000 + traffic / 100;
        }
        return 0;
    }

    /// <summary>
    /// Parallel to return_each_persona_traffic_ratio_list; together the two arrays match the
    /// arguments set_platform_persona takes.
    /// </summary>
    public string[] return_current_persona_name_list()
    {
        string[] list = new string[this.personas.Count];
        for (int i = 0; i < this.personas.Count; i++)
        {
            list[i] = this.personas[i].type.ToString();
        }
        return list;
    }

    public float[] return_each_persona_traffic_ratio_list()
    {
        float[] list = new float[this.personas.Count];
        for (int i = 0; i < this.personas.Count; i++)
        {
            list[i] = this.personas[i].traffic_ratio;
        }
        return list;
    }

    /// <summary>
    /// Appends personas built from parallel name and ratio arrays. Each name must equal a
    /// PersonaType's ToString, or FindIndex gives -1 and the indexer throws, and the ratio array
    /// must be at least as long. Nothing is removed from the candidate list, so a repeated name
    /// yields a repeated persona.
    /// </summary>
    public void set_platform_persona(string[] current_persona_name_list, float[] each_persona_traffic_ratio_list)
    {
        List<PersonaType> persona_type_list = new List<PersonaType>();
        persona_type_list.Add(PersonaType.pupils);
        persona_type_list.Add(PersonaType.juniors);
        persona_type_list.Add(PersonaType.seniors);
        persona_type_list.Add(PersonaType.college_students);
        persona_type_list.Add(PersonaType.young_staff);
        persona_type_list.Add(PersonaType.mid_ages);
        for (int i = 0; i < current_persona_name_list.Length; i++)
        {
            int remove_index = persona_type_list.FindIndex((PersonaType persona_type) => (persona_type.ToString() == current_persona_name_list[i]));
            Persona new_persona = new Persona(persona_type_list[remove_index]);
            new_persona.traffic_ratio = each_persona_traffic_ratio_list[i];
            this.personas.Add(new_persona);
        }
    }

    public void set_random_platform_persona(int level)
    {
        List<PersonaType> persona_type_list = new List<PersonaType>();
        persona_type_list.Add(PersonaType.pupils);
        persona_type_list.Add(PersonaType.juniors);
        persona_type_list.Add(PersonaType.seniors);
        persona_type_list.Add(PersonaType.college_students);
        persona_type_list.Add(PersonaType.young_staff);
        persona_type_list.Add(PersonaType.mid_ages);

        // The upper bound is exclusive, so the count is level or level + 1, raised to 2 if it
        // comes out as 1. Level 1 always gets 2 types and level 5 gets 5 or 6; with six candidates
        // the count must not exceed 6.
        int persona_type_count = UnityEngine.Random.Range(level, level + 2);
        if (persona_type_count == 1)
        {
            persona_type_count++;
        }
        float[] each_persona_traffic_ratio_list = Globals.get_random_persona_traffic_ratio_list_by_persona_count(persona_type_count);
        for (int i = 0; i < persona_type_count; i++)
        {
            // Drawing and then removing each pick keeps the types distinct; ratio i from the
            // Globals helper goes to the i-th pick.
            int remove_index = UnityEngine.Random.Range(0, persona_type_list.Count);
            Persona new_persona = new Persona(persona_type_list[remove_index]);
            persona_type_list.RemoveAt(remove_index);
            new_persona.traffic_ratio = each_persona_traffic_ratio_list[i];
            personas.Add(new_persona);
        }
    }

    public void set_traffic()
    {
        foreach (Persona per in this.personas)
        {
            // Traffic for each type is the boosted original total times its share, e.g. 500000 *
            // 0.3 = 150000.
            float traffic = this.get_original_total_traffic() * per.traffic_ratio;
            this.traffic.change_persona_traffic_to(per.type, traffic);
        }
    }

    public void set_over_days()
    {
        // Range(0, 100) gives 0 to 99, so the roll succeeds 76% of the time at level 1, 61% at 2,
        // 46% at 3, 31% at 4 and 16% at 5. Day ranges exclude their upper bound, e.g. 75 to 119 at
        // level 1; a failed roll gives -1.
        int random_num = UnityEngine.Random.Range(0, 100);
        if (platform_level_data_ref.level == 1 && random_num <= 75)
        {
            over_days = UnityEngine.Random.Range(75, 120);
            return;
        }
        else if (platform_level_data_ref.level == 2 && random_num <= 60)
        {
            over_days = UnityEngine.Random.Range(90, 150);
            return;
        }
        else if (platform_level_data_ref.level == 3 && random_num <= 45)
        {
            over_days = UnityEngine.Random.Range(120, 150);
            return;
        }
        else if (platform_level_data_ref.level == 4 && random_num <= 30)
        {
            over_days = UnityEngine.Random.Range(120, 150);
            return;
        }
        else if (platform_level_data_ref.level == 5 && random_num <= 15)
        {
            over_days = UnityEngine.Random.Range(120, 150);
            return;
        }
        else
        {
            over_days = -1;
        }
    }

    public void traffic_decrease_per_second()
    {
        // Keys are copied first because the loop writes back into the same dictionary.
        List<PersonaType> persona_type_list = new List<PersonaType>();
        foreach (PersonaType persona_type in this.traffic.persona_traffic_table.Keys)
        {
            persona_type_list.Add(persona_type);
        }
        foreach (PersonaType persona_type in persona_type_list)
        {
            Persona persona = this.get_persona_by_type(persona_type);
            if (persona != null)
            {
                // The baseline uses raw traffic_origin, not the business_talk-adjusted total that
                // set_traffic uses.
                float origin_traffic = (int)this.traffic_origin * persona.traffic_ratio;
                float current_traffic_ratio = this.traffic.get_persona_traffic(persona_type) / origin_traffic;
                // Origin times ratio equals the current traffic, so each call removes 0.13% to
                // 0.15% of what remains: 400000 loses about 560.
                float delta = -origin_traffic * current_traffic_ratio * UnityEngine.Random.Range(0.0013f, 0.0015f);
                this.traffic.change_persona_traffic_delta(persona_type, delta);
                // Traffic has a floor at 10% of the baseline: with a 500000 baseline, traffic
                // under 50000 is reset to a random value from 47500 to 52500.
                if (this.traffic.get_persona_traffic(persona_type) < origin_traffic * 0.1f)
                {
                    this.traffic.change_persona_traffic_to(persona_type, origin_traffic * 0.1f * UnityEngine.Random.Range(0.95f, 1.05f));
                }
            }
        }
    }

    public int get_original_total_traffic()
    {
        // traffic_origin times the business_talk traffic multiplier, truncated to int.
        return (int)((int)this.traffic_origin * Globals.self.boss_data.business_talk.get_current_effect_by_type(BossAbilityData.EffectType.increase_traffic_from_platform));
    }

    public float get_current_traffic()
    {
        return this.traffic.get_total_traffic();
    }

    /// <summary>
    /// Starts at 1 right after set_traffic and falls as traffic decays.
    /// </summary>
    public float get_traffic_last_ratio()
    {
        float current_traffic = this.get_current_traffic();
        float original_traffic = this.get_original_total_traffic();
        return (current_traffic / original_traffic);
    }

    /// <summary>
    /// Counts hired girls whose current program attracts the type.
    /// </summary>
    public int get_num_of_programs_that_attract_persona(PersonaType persona_type)
    {
        int num = 0;
        foreach (GirlData gir in Globals.self.GetHiredGirlList())
        {
            if (gir.get_current_program().attractive_persona_types.Contains(persona_type))
            {
                num += 1;
            }
        }
        return num;
    }

    public float get_persona_traffic_distribution_to_each_girl(PersonaType persona_type)
    {
        // Splits the type's current traffic evenly over the attracting girls, e.g. 30000 over 3
        // gives 10000; with none it returns 0 instead of dividing by zero.
        if (this.get_num_of_programs_that_attract_persona(persona_type) > 0)
        {
            return this.traffic.get_persona_traffic(persona_type) / this.get_num_of_programs_that_attract_persona(persona_type);
        }
        return 0;
    }

    /// <summary>
    /// Sums the boosted original share of each attracted type this platform has, so decay does not
    /// reduce the result; types the platform lacks add nothing.
    /// </summary>
    public int get_traffic_to_program(LiveProgramData live_program_data)
    {
        float traffic_to_program = 0;
        foreach (PersonaType persona_type in live_program_data.attractive_persona_types)
        {
            if (this.get_persona_types().Contains(persona_type))
            {
                traffic_to_program += this.get_original_total_traffic() * this.get_persona_by_type(persona_type).traffic_ratio;
            }
        }
        return (int)traffic_to_program;
    }

    /// <summary>
    /// The type must be on this platform: get_persona_by_type returns null otherwise, and the ratio
    /// read throws.
    /// </summary>
    public int get_traffic_to_persona_by_persona_type(PersonaType persona_type)
    {
        int traffic_to_persona = 0;
        traffic_to_persona += (int)(this.get_original_total_traffic() * this.get_persona_by_type(persona_type).traffic_ratio);
        return traffic_to_persona;
    }

    public int get_girl_count_by_persona(Persona persona)
    {
        int num = 0;
        foreach (GirlData girl in Globals.self.girl_datas)
        {
            // Gives the same count as get_num_of_programs_that_attract_persona, but filters for
            // hired girls in girl_datas itself.
            if (girl.hired && girl.get_current_program().attractive_persona_types.Contains(persona.type))
            {
                num += 1;
            }
        }
        return num;
    }

    /// <summary>
    /// True when at least one persona here is attracted by the program.
    /// </summary>
    public bool is_platform_need_program(LiveProgramData program_data)
    {
        foreach (Persona per in this.personas)
        {
            if (program_data.attractive_persona_types.Contains(per.type))
            {
                return true;
            }
        }
        return false;
    }

    public List<Persona> get_personas_attractive_to(LiveProgramData program_data)
    {
        List<Persona> persona_list = new List<Persona>();
        foreach (Persona per in this.personas)
        {
            if (program_data.attractive_persona_types.Contains(per.type))
            {
                persona_list.Add(per);
            }
        }
        return persona_list;
    }

    public List<Persona> get_personas_refuse_to(LiveProgramData program_data)
    {
        List<Persona> persona_list = new List<Persona>();
        foreach (Persona per in this.personas)
        {
            if (program_data.refuse_persona_types.Contains(per.type))
            {
                persona_list.Add(per);
            }
        }
        return persona_list;
    }

    /// <summary>
    /// Programs are compared by their ToString names; unhired girls are skipped.
    /// </summary>
    public int get_different_program_count(LiveProgramData program_data)
    {
        int num = 0;
        foreach (GirlData gir in Globals.self.girl_datas)
        {
            if (gir.hired && gir.get_current_program().program.ToString() != program_data.program.ToString())
            {
                num += 1;
            }
        }
        return num;
    }

    /// <summary>
    /// A girl counts once per matching type: if two of the program's types are on this platform and
    /// her program attracts both, she adds 2.
    /// </summary>
    public int get_same_persona_attractive_program_count(LiveProgramData program_data)
    {
        int num = 0;
        foreach (PersonaType persona_type in program_data.attractive_persona_types)
        {
            if (this.get_persona_types().Contains(persona_type))
            {
                foreach (GirlData gir in Globals.self.girl_datas)
                {
                    if (gir.hired && gir.get_current_program().attractive_persona_types.Contains(persona_type))
                    {
                        num += 1;
                    }
                }
            }
        }
        return num;
    }

    public List<PersonaType> get_persona_types()
    {
        List<PersonaType> persona_type_list = new List<PersonaType>();
        foreach (Persona per in this.personas)
        {
            persona_type_list.Add(per.type);
        }
        return persona_type_list;
    }

    /// <summary>
    /// Linear search that returns null when the type is absent.
    /// </summary>
    public Persona get_persona_by_type(PersonaType persona_type)
    {
        foreach (Persona per in this.personas)
        {
            if (per.type == persona_type)
            {
                return per;
            }
        }
        return null;
    }

    /// <summary>
    /// Raw sign cost times the business_talk sign-cost multiplier, kept as a float; Platform shows
    /// it with F0 and pays it through ChangeCash.
    /// </summary>
    public float get_sign_cost()
    {
        return (int)sign_contract_cost * Globals.self.boss_data.business_talk.get_current_effect_by_type(BossAbilityData.EffectType.decrease_expend_by_sign_platform);
    }

}
