/*
 * Simulates one GirlData's live-program economy and saves it to disk. Nested calculator classes
 * each hold girl_data_ref back to the owning GirlData and read one another through it. Most of
 * them pair an update_data that recomputes numbers with a text builder that emits two
 * newline-aligned tooltip columns. increase_per_seconds runs traffic, then live score, then fan
 * increase, then fan totals, so each step reads values the step before it has just written.
 * increase_per_seconds_ignore_holiday separately advances bad public opinion, random events and
 * the fans meeting countdown. Lookup tables rate voice, clothes, shoes and background board as
 * Match tiers that become score points, and read_file and save_to_file move every field through a
 * per-girl ini file.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Spine.Unity;
using Rewired;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using Transform = UnityEngine.Transform;
using Random = UnityEngine.Random;
using UnityEngine.EventSystems;

/// <summary>
/// Besides the nested calculators, GirlData keeps the shared values they read through
/// girl_data_ref, such as tired, satisfaction, exposure, EQ, room_data_ref and the option lists.
/// Several of these fields are declared further down the class.
/// </summary>
public class GirlData: ActorData {
    /// <summary>
    /// Keeps a girl's audience traffic per persona in three TrafficData layers. Base traffic is
    /// rebuilt from fans and attractiveness, platform traffic is distributed by the signed
    /// platform, and temporary boosts decay every tick. get_traffic_to_persona adds the three
    /// layers, and FansIncreaseData multiplies that sum by its fans-per-traffic rate.
    /// </summary>
    public class TrafficOfGirl : TooltipData {
        /// <summary>
        /// Incremented on every update_base_traffic call and never reset in this class. Base
        /// traffic is therefore left alone for the first five calls and rebuilt on every call from
        /// the sixth on.
        /// </summary>
        int base_traffic_update_counter = 0;

        public TrafficData base_traffic;
        public TrafficData external_traffic_by_platform;
        public TrafficData external_traffic_by_others; // 临时加成

        public TrafficOfGirl() {
            base_traffic = new TrafficData();
            external_traffic_by_platform = new TrafficData();
            external_traffic_by_others = new TrafficData();
        }

        /// <summary>
        /// Builds the traffic tooltip as two parallel strings: left holds labels and right holds
        /// values. Every row adds the same number of newlines to both strings, so the split arrays
        /// line up row by row. Figures are divided by 10000 and shown with two decimals, so 25000
        /// prints as 2.50, and per-persona rows append a W suffix.
        /// </summary>
        public override void create_data_text() {
            string left_text = "";
            string right_text = "";
            left_text += MultiLanguageTable.GetText("traffic_in_tooltip", new string[] { (get_total_traffic() / 10000f).ToString("F2") }) + "\n\n";
            right_text += "\n\n";

            left_text += MultiLanguageTable.GetText("base_traffic_in_tooltip", new string[] { (base_traffic.get_total_traffic() / 10000f).ToString("F2") }) + "\n";
            right_text += "\n";

            left_text += MultiLanguageTable.GetText("base_traffic_desc_in_tooltip", null) + "\n";
            right_text += "\n";

            foreach(PersonaType persona in base_traffic.persona_traffic_table.Keys) {
                // Personas at or below 100 traffic are left out of the list so near-empty
                // audiences add no rows. The headline total above still counts them.
                if(base_traffic.get_persona_traffic(persona) > 100f) {
                    left_text += MultiLanguageTable.GetText("persona_traffic_in_tooltip", new string[] { MultiLanguageTable.GetText(persona.ToString(), null) }) + "\n";
                    right_text += "+" + (base_traffic.get_persona_traffic(persona) / 10000f).ToString("F2") + "W\n";
                }
            }
            left_text += "\n";
            right_text += "\n";


            // External traffic is the platform layer plus the temporary layer, without the base
            // layer.
            left_text += MultiLanguageTable.GetText("external_traffic_in_tooltip", new string[] { (get_external_traffic() / 10000f).ToString("F2") }) + "\n";
            right_text += "\n";
            left_text += MultiLanguageTable.GetText("external_traffic_desc_in_tooltip", null) + "\n";
            right_text += "\n";

            // Without a signed platform, a fixed no-platform row replaces the platform total, so
            // both branches add the same number of rows.
            if(Globals.self.platform_signed != null) {
                float platform_persona_total_traffic = Globals.self.platform_signed.get_current_traffic();
                left_text += MultiLanguageTable.GetText("platform_traffic_transform_in_tooltip", new string[] { (platform_persona_total_traffic / 10000f).ToString("F2") }) + "\n";
                right_text += "\n";
            }
            else {
                left_text += MultiLanguageTable.GetText("no_platform_yet", null) + "\n";
                right_text += "\n";
            }

            // 平台带量 + 临时增加带量
            foreach(PersonaType persona in external_traffic_by_platform.persona_traffic_table.Keys) {
                // Platform and temporary traffic for one persona are merged into a single row. The
                // loop walks the platform table's keys and reads the temporary layer for each of
                // them.
                float traffic_persona_sum = external_traffic_by_platform.get_persona_traffic(persona) + external_traffic_by_others.get_persona_traffic(persona);
                if(traffic_persona_sum > 100f) {
                    left_text += MultiLanguageTable.GetText("persona_traffic_in_tooltip", new string[] { MultiLanguageTable.GetText(persona.ToString(), null) }) + "\n";
                    right_text += "+" + (traffic_persona_sum / 10000f).ToString("F2") + "W\n";
                }
            }

            // Dropping the final newline keeps Regex.Split from yielding an empty last row. Every
            // path above has appended at least one line, so the string is never empty here.
            left_text = left_text.Substring(0, left_text.Length - 1);
            right_text = right_text.Substring(0, right_text.Length - 1);

            left_texts = Regex.Split(left_text, "\n");
            right_texts = Regex.Split(right_text, "\n");
        }
        public override void update_data() {
        }
        /// <summary>
        /// Called once per tick from increase_per_seconds, and once from read_file for hired girls
        /// so traffic has values right after loading. Base traffic is refreshed before the external
        /// layers.
        /// </summary>
        public void update_data_per_second() {
            update_base_traffic();
            update_external_traffic();
        }

        /// <summary>
        /// Overwrites each persona's base traffic rather than adding to it. Worked example with 6
        /// personas in the base table: 5000 fans give 5, and attractive_ability 360 divided by 18
        /// gives 20. The sum, 25, is multiplied by a random 75 to 150, so the result lands between
        /// 1875 and 3750.
        /// </summary>
        public void update_base_traffic() {
            base_traffic_update_counter++;
            if(base_traffic_update_counter > 5) {
                foreach(PersonaType persona in girl_data_ref.fans_data.fans_list.Keys) {
                    // Both terms are truncated to int separately, so fewer than 1000 fans of a
                    // persona contribute nothing from the first term. The attractiveness share is
                    // the same for every persona.
                    int traffic_of_persona = (int)(girl_data_ref.fans_data.fans_list[persona] / 1000f)
                                           + (int)(girl_data_ref.attractive_ability_data.attractive_ability / (base_traffic.persona_traffic_table.Count * 3));
                    // Integer Random.Range excludes its upper bound, so the multiplier is 75 to
                    // 150 inclusive. It is redrawn on every rebuild, so base traffic varies from
                    // tick to tick.
                    traffic_of_persona *= UnityEngine.Random.Range(75, 151);
                    base_traffic.change_persona_traffic_to(persona, traffic_of_persona);
                }
            }
        }

        /// <summary>
        /// Refreshes the two external layers. Platform traffic is set, not added, for the current
        /// program's attractive personas. The temporary layer is decayed for every persona keyed in
        /// fans_increase_list.
        /// </summary>
        public void update_external_traffic() {
            // With no signed platform, the platform layer keeps whatever values it last held.
            if(Globals.self.platform_signed != null) {
                // Only personas the current program attracts are written here; platform values for
                // other personas are not touched by this loop.
                foreach(PersonaType persona_type in girl_data_ref.get_current_program().attractive_persona_types) {
                    external_traffic_by_platform.change_persona_traffic_to(persona_type, Globals.self.platform_signed.get_persona_traffic_distribution_to_each_girl(persona_type));
                }
            }

            foreach(PersonaType persona_type in girl_data_ref.fans_increase_data.fans_increase_list.Keys) {
                // Besides the proportional part, a flat 100 to 300 is subtracted each tick. So
                // 50000 temporary traffic loses about 500 plus about 200, roughly 700, in one
                // call.
                float out_dec_traffic = UnityEngine.Random.Range(0.009f, 0.011f) * external_traffic_by_others.get_persona_traffic(persona_type) + UnityEngine.Random.Range(100, 301);  // 人气越高，带量越多，手动增加的带量下降也越快，这里设计为约0.9%到1.1%的衰减
                external_traffic_by_others.change_persona_traffic_delta(persona_type, -out_dec_traffic);
            }
        }
        /// <summary>
        /// Adds a temporary boost proportional to each persona's base traffic and returns the total
        /// added. With num 0.1 and base traffic of 2000 and 3000 on two personas, the temporary
        /// layer gains 200 and 300 and the method returns 500.
        /// </summary>
        public float increase_external_traffic(float num) {
            float real_traffic_increased = 0;
            // The keys are copied into a list first, so the table can be written while the loop
            // walks them.
            List<PersonaType> temp_list = new List<PersonaType>();

            foreach(PersonaType persona in external_traffic_by_others.persona_traffic_table.Keys) {
                temp_list.Add(persona);
            }

            foreach(PersonaType persona in temp_list) {
                // Reads base_traffic's table by the temporary layer's keys, so every persona in
                // the temporary table needs a base entry as well.
                float persona_traffic_increase = num * base_traffic.persona_traffic_table[persona];
                real_traffic_increased += persona_traffic_increase;
                external_traffic_by_others.change_persona_traffic_delta(persona, persona_traffic_increase);
            }

            return real_traffic_increased;
        }

        /// <summary>
        /// Sum of all three layers; this is the headline figure at the top of the tooltip.
        /// </summary>
        public float get_total_traffic() {
            return base_traffic.get_total_traffic() + external_traffic_by_platform.get_total_traffic() + external_traffic_by_others.get_total_traffic();
        }
        public float get_external_traffic() {
            return external_traffic_by_platform.get_total_traffic() + external_traffic_by_others.get_total_traffic();
        }

        /// <summary>
        /// Per-persona sum of the three layers, read straight from their tables. The persona must
        /// be present in all three tables.
        /// </summary>
        public float get_traffic_to_persona(PersonaType persona_type) {
            float ret = 0;
            ret += base_traffic.persona_traffic_table[persona_type];
            ret += external_traffic_by_platform.persona_traffic_table[persona_type];
            ret += external_traffic_by_others.persona_traffic_table[persona_type];
            return ret;
        }
    }

    // ==================================================================================
    public class FansData : TooltipData {

        /// <summary>
        /// Total fans across personas. fans_data_increase rebuilds it as the sum of fans_list each
        /// tick, while read_file loads it from its own key.
        /// </summary>
        public float fans_count;
        /// <summary>
        /// Fan count per persona. The constructor seeds six personas, so the indexer reads in
        /// fans_data_increase and FansIncreaseData.update_data find each key.
        /// </summary>
        public Dictionary<PersonaType, float> fans_list = new Dictionary<PersonaType, float>();

        public FansData() {
            fans_list.Add(PersonaType.pupils, 0f);
            fans_list.Add(PersonaType.juniors, 0f);
            fans_list.Add(PersonaType.seniors, 0f);
            fans_list.Add(PersonaType.college_students, 0f);
            fans_list.Add(PersonaType.young_staff, 0f);
            fans_list.Add(PersonaType.mid_ages, 0f);
        }

        /// <summary>
        /// Lists every persona with a non-zero fan count, then appends the fan-increase breakdown
        /// from FansIncreaseData. That breakdown's two strings are built with the same newline
        /// alignment.
        /// </summary>
        public override void create_data_text() {
            string left_text = "";
            string right_text = "";
            foreach(PersonaType persona in fans_list.Keys) {
                if(!Mathf.Approximately(fans_list[persona], 0f)) {
                    left_text += MultiLanguageTable.GetText(persona.ToString(), null) + "：" + fans_list[persona].ToString("F0") + "人\n";
                    right_text += "\n";
                }
            }
            // The separator row is added only when at least one persona row was written, so a girl
            // with no fans starts straight at the increase breakdown.
            if(left_text != "") {
                left_text += "————————————————————————\n";
                right_text += "\n";
            }
            // get_data_text returns the left and right strings with their trailing newline already
            // removed.
            string[] a = girl_data_ref.fans_increase_data.get_data_text();
            left_text += a[0];
            right_text += a[1];

            left_texts = Regex.Split(left_text, "\n");
            right_texts = Regex.Split(right_text, "\n");
        }

        /// <summary>
        /// Applies one tick of fans_increase_list to fans_list, floors each persona at zero and
        /// recomputes fans_count as the sum. Both dictionaries are seeded with the same six
        /// personas, so every key exists. Example: 120 fans with an increase of -20.5 become 99.5.
        /// </summary>
        public void fans_data_increase() {
            fans_count = 0f;
            foreach(PersonaType persona in girl_data_ref.fans_increase_data.fans_increase_list.Keys) {
                fans_list[persona] += girl_data_ref.fans_increase_data.fans_increase_list[persona];
                // A persona losing more fans than it has is clamped to 0. For example, 10 fans
                // with a -20 increase end at 0, not -10, and the excess loss is not carried into
                // the next tick.
                if(fans_list[persona] <= 0f) {
                    fans_list[persona] = 0f;
                }

                fans_count += fans_list[persona];
            }
        }
        /// <summary>
        /// Shortens the count for display. Above 100000 it is shown in tens of thousands with a W
        /// suffix (123456 becomes 12.35W). Above 10000 it is shown in thousands with a K suffix
        /// (54321 becomes 54.32K). Otherwise it is a whole number.
        /// </summary>
        public string show_fans_count() {
            if(fans_count > 100000f) {
                return (fans_count / 10000f).ToString("F2") + "W";
            }
            if(fans_count > 10000f) {
                return (fans_count / 1000f).ToString("F2") + "K";
            }
            return fans_count.ToString("F0");
        }
    }

    /// <summary>
    /// Computes the per-persona fans gained per tick from live score, room beauty, exposure,
    /// traffic and timed effects, and renders that breakdown for FansData's tooltip. It is not a
    /// TooltipData itself; the GirlData constructor sets its girl_data_ref.
    /// </summary>
    public class FansIncreaseData {
        public GirlData girl_data_ref;
        /// <summary>
        /// Timed effects whose values update_data splits equally across the current program's
        /// attractive personas.
        /// </summary>
        public List<FansIncreaseEffect> fans_increase_effects = new List<FansIncreaseEffect>();
        /// <summary>
        /// Net change per tick across all personas, including the losses of refused personas. Its
        /// sign decides whether the headline row gets the &lt;红&gt; prefix.
        /// </summary>
        public float fans_increase_count_per_second;
        public Dictionary<PersonaType, float> fans_increase_list = new Dictionary<PersonaType, float>();
        /// <summary>
        /// Flat amount added to every attractive persona each tick, on top of the traffic-based
        /// gain.
        /// </summary>
        float attractive_persona_increase = 1f; // 基础加数
        /// <summary>
        /// Applied to each refused persona that still has fans, so such a persona loses 20 per
        /// tick.
        /// </summary>
        float refuse_persona_decrease = -20f;
        /// <summary>
        /// Live score shifted so that 100 maps to 0: (live_score - 100) / 25. A score of 250 gives
        /// 6 and a score of 50 gives -2.
        /// </summary>
        public float program_score_effect;
        /// <summary>
        /// Set during update_data when the room's fans-increase multiplier exceeds 1. get_data_text
        /// reads it to decide whether to show the room-beauty row.
        /// </summary>
        bool has_furnitures_effect;

        public FansIncreaseData() {
            fans_increase_list.Add(PersonaType.pupils, 0f);
            fans_increase_list.Add(PersonaType.juniors, 0f);
            fans_increase_list.Add(PersonaType.seniors, 0f);
            fans_increase_list.Add(PersonaType.college_students, 0f);
            fans_increase_list.Add(PersonaType.young_staff, 0f);
            fans_increase_list.Add(PersonaType.mid_ages, 0f);
        }

        /// <summary>
        /// Returns left and right strings for FansData's tooltip. Rows are added in pairs, so both
        /// strings keep the same line count.
        /// </summary>
        public string[] get_data_text() {
            string left_text = "";
            string right_text = "";
            // A zero or negative net change gets the <红> prefix. The custom format shows 12.34 as
            // +12.3, -0.5 as -0.5 and 0 as 0.
            if(fans_increase_count_per_second > Mathf.Epsilon) {
                left_text += MultiLanguageTable.GetText("fans_increase_in_tooltip", new string[] { fans_increase_count_per_second.ToString("+#0.#;-#0.#;0") }) + "\n";
                right_text += "\n";
            }
            else {
                left_text += "<红>" + MultiLanguageTable.GetText("fans_increase_in_tooltip", new string[] { fans_increase_count_per_second.ToString("+#0.#;-#0.#;0") }) + "\n";
                right_text += "\n";
            }

            if(has_furnitures_effect) {
                left_text += MultiLanguageTable.GetText("room_beauty_effect_fans_increase", new string[] { girl_data_ref.room_data_ref.beauty.ToString(), 
                                                                                                          (girl_data_ref.room_data_ref.get_room_fans_increase_effect() * 100 - 100).ToString("+#;-#;1") }) + "\n";
                right_text += "\n";
            }
            
            // The row appears only while exposure is positive. With exposure 0.6, the first value
            // prints +60 and the second, (1 + 0.3) × 100, prints +130; that factor is the one
            // update_data multiplies by.
            if(girl_data_ref.exposure > Mathf.Epsilon) {
                left_text += MultiLanguageTable.GetText("exposure_effect_fans_increase", new string[] { (girl_data_ref.exposure * 100f).ToString("+#;-#;0"),
                                                                                                        ((1+ girl_data_ref.exposure / 2f) * 100f).ToString("+#;-#;0")}) + "\n";
                right_text += "\n";
            }

            left_text += "\n" + MultiLanguageTable.GetText("live_score_and_traffic_effect_fans_increase_in_tooltip", null) + "\n";
            right_text += "\n\n";

            left_text += "\n";
            right_text += "\n";
            string str_temp = "";
            // Names are joined with a full-width comma and the trailing separator is cut off. The
            // trim expects at least one attractive persona.
            foreach(PersonaType persona in girl_data_ref.get_current_program().attractive_persona_types) {
                str_temp += MultiLanguageTable.GetText(persona.ToString(), null);
                str_temp += "，";
            }
            str_temp = str_temp.Substring(0, str_temp.Length - 1);
            left_text += MultiLanguageTable.GetText("live_attractive_in_tooltip", new string[] { str_temp }) + "\n";
            right_text += "\n";

            string str_temp2 = "";
            foreach(PersonaType persona in girl_data_ref.get_current_program().refuse_persona_types) {
                str_temp2 += MultiLanguageTable.GetText(persona.ToString(), null);
                str_temp2 += "，";
            }
            // A program may refuse nobody. In that case the refuse row shows an empty list and no
            // trim is done.
            if(str_temp2 != "") {
                str_temp2 = str_temp2.Substring(0, str_temp2.Length - 1);
            }
            left_text += MultiLanguageTable.GetText("live_refuse_in_tooltip", new string[] { str_temp2 }) + "\n";
            right_text += "\n";

            // Personas with an effectively zero change produce no row. Gains print plainly and
            // losses get the <红> prefix.
            foreach(PersonaType type3 in fans_increase_list.Keys) {
                if(fans_increase_list[type3] > Mathf.Epsilon) {
                    left_text += MultiLanguageTable.GetText("fans_count_change", new string[] { MultiLanguageTable.GetText(type3.ToString(), null), fans_increase_list[type3].ToString("+#0.#;-#0.#;0") }) + "\n";
                    right_text += "\n";
                }
                else if(fans_increase_list[type3] < -Mathf.Epsilon) {
                    left_text += "<红>" + MultiLanguageTable.GetText("fans_count_change", new string[] { MultiLanguageTable.GetText(type3.ToString(), null), fans_increase_list[type3].ToString("+#0.#;-#0.#;0") }) + "\n";
                    right_text += "\n";
                }
            }
            left_text += "\n";
            right_text += "\n";

            // 好感、带量等增加的效果
            foreach(FansIncreaseEffect fans_increase_effect in fans_increase_effects) {
                if(fans_increase_effect.effect > Mathf.Epsilon) {
                    left_text += MultiLanguageTable.GetText(fans_increase_effect.evt.name, null) + "　";
                    left_text += MultiLanguageTable.GetText("during_time", new string[] { (fans_increase_effect.evt.duration - fans_increase_effect.evt.counter).ToString() }) + "\n";
                    right_text += fans_increase_effect.effect.ToString("+#0.#;-#0.#;0") + "\n";
                }
                else {
                    left_text += "<红>" + MultiLanguageTable.GetText(fans_increase_effect.evt.name, null) + "　";
                    left_text += MultiLanguageTable.GetText("during_time", new string[] { (fans_increase_effect.evt.duration - fans_increase_effect.evt.counter).ToString() }) + "\n";
                    right_text += fans_increase_effect.effect.ToString("+#0.#;-#0.#;0") + "\n";
                }
            }

            // Cuts the final newline from both strings so FansData can append them without a blank
            // row.
            left_text = left_text.Substring(0, left_text.Length - 1);
            right_text = right_text.Substring(0, right_text.Length - 1);

            return new string[2] { left_text, right_text };
        }

        /// <summary>
        /// Recomputes fans_increase_list for this tick from live_data.live_score and from traffic.
        /// It must therefore run after LiveData.update_data and
        /// traffic_data.update_data_per_second, and fans_data_increase must run after it to apply
        /// the result. increase_per_seconds keeps that order.
        /// </summary>
        public void update_data() {
            float temp = 0f;

            program_score_effect = (girl_data_ref.live_data.live_score - 100f) / 25f;

            // 清零fans增加人数
            foreach(PersonaType persona in new List<PersonaType>(fans_increase_list.Keys)) {
                fans_increase_list[persona] = 0f;
            }

            // Reset before the loop so the flag only reflects this tick's room state.
            has_furnitures_effect = false;

            // Number of attractive personas. Timed effects are divided by it so that their total
            // across personas equals the effect's value.
            int persona_num = girl_data_ref.get_current_program().attractive_persona_types.Count;
            foreach(PersonaType persona in girl_data_ref.get_current_program().attractive_persona_types) {
                float increase_effect = 0f;
                increase_effect += program_score_effect;

                // Room multipliers of 1 or less are ignored, so the room can only scale the effect
                // up, never down.
                if(girl_data_ref.room_data_ref.get_room_fans_increase_effect() > 1f) {
                    has_furnitures_effect = true;
                    increase_effect *= girl_data_ref.room_data_ref.get_room_fans_increase_effect();
                }

                // Exposure scales the effect by 1 + exposure/2; exposure 0.4 gives ×1.2. The room
                // and exposure factors are both multiplications, so their order does not change
                // the product.
                increase_effect *= (1 + girl_data_ref.exposure / 2f);
                // The list was cleared above, so on a persona's first visit the first test holds.
                // The effect therefore drops to zero whenever the persona has no fans yet.
                if(fans_increase_list[persona] < Mathf.Epsilon && girl_data_ref.fans_data.fans_list[persona] < Mathf.Epsilon) {
                    increase_effect = 0f;
                }

                // -0.7f/(1f+x)+0.7f 最大增加fans算法
                float fans_per_traffic = (-0.7f / (1f + 0.015f * increase_effect) + 0.7f) / 1000f;

                // The gain is the curve's rate times this persona's total traffic. Worked example:
                // an effect of 6 gives 1 + 0.09 = 1.09, 0.7/1.09 = 0.642 and 0.7 - 0.642 = 0.058,
                // a rate of 0.0000578. With 100000 traffic that is about 5.8 fans before the flat
                // +1. The rate approaches 0.0007 for large effects and turns negative for negative
                // effects (-2 gives about -0.0000216).
                fans_increase_list[persona] = fans_per_traffic * girl_data_ref.traffic_data.get_traffic_to_persona(persona);
                fans_increase_list[persona] += attractive_persona_increase;
                foreach(FansIncreaseEffect evt in fans_increase_effects) {
                    // Each timed effect is divided across the attractive personas, so an effect of
                    // 30 with 3 attractive personas adds 10 to each.
                    fans_increase_list[persona] += evt.effect / persona_num;
                }

                // The Globals.test_fans_letter flag adds a fixed 1000 per attractive persona per
                // tick.
                if(Globals.test_fans_letter) {
                    fans_increase_list[persona] += 1000f;
                }

                temp += fans_increase_list[persona];
            }
            // Refused personas lose fans only while they have some; otherwise their entry is
            // pinned to 0. A persona that is both attracted and refused keeps its attractive gain
            // and has 20 subtracted from it.
            foreach(PersonaType persona in girl_data_ref.get_current_program().refuse_persona_types) {
                if(girl_data_ref.fans_data.fans_list[persona] > Mathf.Epsilon) {
                    fans_increase_list[persona] += refuse_persona_decrease;
                }
                else {
                    fans_increase_list[persona] = 0;
                }
                temp += fans_increase_list[persona];
            }

            // Net change for the tick, shown in the tooltip headline.
            fans_increase_count_per_second = temp;
        }
    }

    /// <summary>
    /// Computes the live score from program, voice, clothes, shoes, looks, facilities, furniture
    /// and abilities, then scales it by tiredness, satisfaction and bad public opinion. Each effect
    /// is kept in its own field so create_data_text can itemize what update_data summed.
    /// </summary>
    public class LiveData : TooltipData {
        public float live_score;
        public float program_effect;
        public float voice_effect;
        public float cloth_effect;
        public float shoes_effect;
        public float bad_public_opinion_effect;
        public float look_effect;
        public float facilities_effect_by_mic;
        public float facilities_effect_by_bg_board;
        public float tired_effect;
        public float satisfaction_effect;
        public float sexy_live_effect;

        /// <summary>
        /// Itemizes the components of live_score, one label and one signed value per row. Optional
        /// effects appear only when they apply, and both columns receive the same newlines.
        /// </summary>
        public override void create_data_text() {
            string left_text = "";
            string right_text = "";

            left_text += MultiLanguageTable.GetText("live_score_in_tooltip", new string[] { live_score.ToString("F0") }) + "\n\n";
            right_text += "\n\n";

            // The program's base score comes first, then the trend row. The trend label key is the
            // trend name plus _desc, and its value is program_effect including the level factor.
            left_text += MultiLanguageTable.GetText("live_program_base_live_score_add", new string[] { MultiLanguageTable.GetText(girl_data_ref.get_current_program().program.ToString(), null) }) + "\n";
            right_text += girl_data_ref.get_current_program().base_live_score_add.ToString("+#;-#;0") + "\n";
            left_text += MultiLanguageTable.GetText(girl_data_ref.get_current_program().trend + "_desc", null) + "\n";
            right_text += program_effect.ToString("+#;-#;0") + "\n";
            // The program level bonus is shown as (level - 1)/4 in percent: level 3 prints +50%
            // and level 5 prints +100%. This matches the multiplier update_data applies to
            // program_effect.
            left_text += "\u3000\u3000" + MultiLanguageTable.GetText("program_level", new string[] { girl_data_ref.get_current_program().level.ToString() }) + "　";
            left_text += "+" + (((girl_data_ref.get_current_program().level - 1) / 4f) * 100f).ToString("F0") + "%\n";
            right_text += "\n";

            // The sexy-live row appears only while is_doing_sexy_live holds, mirroring the flat 50
            // that update_data adds.
            if(girl_data_ref.is_doing_sexy_live()) {
                left_text += MultiLanguageTable.GetText("sexy_live_in_tooltip", null) + "\n";
                right_text += sexy_live_effect.ToString("+#;-#;0") + "\n";
            }
            // Ability rows appear only when the ability contribution is at least 1. The branches
            // below print the same per-program weights that score_add_by_ability applies, followed
            // by three rows of +/- markers with a blank right column.
            if(score_add_by_ability(girl_data_ref.get_current_program().program) >= 1f) {
                if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.talk) {
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + girl_data_ref.attractive_ability_data.live_score_effect_talk().ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "++\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.taobao) {
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.7f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.eat) {
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.sing) {
                    left_text += MultiLanguageTable.GetText("art_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_art() * 0.8f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.2f).ToString("F0") + "\n";



                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "-\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "++\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.dance) {
                    left_text += MultiLanguageTable.GetText("art_score", null) + "\n";
                    right_text += "+" + girl_data_ref.attractive_ability_data.live_score_effect_art().ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.2f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "-\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "+++\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.yoga) {
                    left_text += MultiLanguageTable.GetText("art_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_art() * 1f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "++\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.zhai_dance) {
                    left_text += MultiLanguageTable.GetText("art_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_art() * 0.6f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.5f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "++\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.guang_bo_ti_cao) {
                    left_text += MultiLanguageTable.GetText("art_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_art() * 0.6f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "-\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "++\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.pubg) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.7f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.5f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "++\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.dota) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.9f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "++\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.game_3dm) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.5f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.8f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.game_steam_4399) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.6f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.7f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.wang_zhe_rong_yao) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.8f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.2f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.tan_wan_lan_yue) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.6f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.7f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.mi_ni_block) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.5f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.lol) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.6f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "++\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.fate_go) {
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.2f).ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + (girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.8f).ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "++\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "+\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.cam_girls) {
                    left_text += MultiLanguageTable.GetText("talk_score", null) + "\n";
                    right_text += "+" + girl_data_ref.attractive_ability_data.live_score_effect_talk().ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("game_score", null) + "\n";
                    right_text += "+" + girl_data_ref.attractive_ability_data.live_score_effect_game().ToString("F0") + "\n";
                    left_text += MultiLanguageTable.GetText("art_score", null) + "\n";
                    right_text += "+" + girl_data_ref.attractive_ability_data.live_score_effect_art().ToString("F0") + "\n";

                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "++\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "++\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "++\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.sleep) {
                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
                else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.homework) {
                    left_text += MultiLanguageTable.GetText("talk_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("game_skilled_inc_dec", null) + "--\n";
                    left_text += MultiLanguageTable.GetText("art_skilled_inc_dec", null) + "--\n";
                    right_text += "\n\n\n";
                }
            }

            // The voice match label comes from arrange_result, so evaluate_arrange must have run
            // for the current choices. The level line shows (level - 1)/5 in percent, so level 3
            // prints +40%.
            left_text += MultiLanguageTable.GetText(girl_data_ref.get_current_voice_match_result_str(), null) + "\n";
            right_text += voice_effect.ToString("+#;-#;0") + "\n";
            left_text += "\u3000\u3000" + MultiLanguageTable.GetText("voice_level", new string[] { girl_data_ref.get_current_voice().level.ToString() }) + "　";
            left_text += "+" + (((girl_data_ref.get_current_voice().level - 1) / 5f) * 100f).ToString("F0") + "%\n";
            right_text += "\n";
            left_text += MultiLanguageTable.GetText(girl_data_ref.get_current_cloth_match_result_str(), null) + "\n";
            right_text += cloth_effect.ToString("+#;-#;0") + "\n";
            left_text += MultiLanguageTable.GetText(girl_data_ref.get_current_shoes_match_result_str(), null) + "\n";
            right_text += shoes_effect.ToString("+#;-#;0") + "\n";

            // The look row is always shown; a non-positive look effect gets the <红> prefix.
            if(look_effect > Mathf.Epsilon) {
                left_text += MultiLanguageTable.GetText("girl_look_effect_in_tooltip", null) + "\n";
                right_text += look_effect.ToString("+#;-#;0") + "\n";
            }
            else {
                left_text += "<红>" + MultiLanguageTable.GetText("girl_look_effect_in_tooltip", null) + "\n";
                right_text += look_effect.ToString("+#;-#;0") + "\n";
            }
            // The mic and background board rows are hidden when their bonus is approximately zero.
            if(!Mathf.Approximately(facilities_effect_by_mic, 0f)) {
                left_text += MultiLanguageTable.GetText("mic_effect_in_tooltip", null) + "\n";
                right_text += facilities_effect_by_mic.ToString("+#;-#;0") + "\n";
            }
            if(!Mathf.Approximately(facilities_effect_by_bg_board, 0f)) {
                left_text += MultiLanguageTable.GetText("bg_board_effect_in_tooltip", null) + "\n";
                right_text += facilities_effect_by_bg_board.ToString("+#;-#;0") + "\n";
            }
            // The furniture row mirrors update_data: it appears only with the table/desk suit
            // unlocked and a homework or eat program.
            if(girl_data_ref.room_data_ref.table_desk_suit_unlocked_with_livetable) {
                if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.homework || girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.eat) {
                    left_text += MultiLanguageTable.GetText("furnitures_effect_in_tooltip", null) + "\n";
                    right_text += girl_data_ref.room_data_ref.room_live_score_for_desk_program.ToString("+#;-#;0") + "\n";
                }
            }
            left_text += MultiLanguageTable.GetText(girl_data_ref.get_tired_effect_str(), null) + "\n";
            // Percent format multiplies by 100, so -0.3 prints -30% and 0.1 prints +10%. The third
            // section prints an empty string for zero, which leaves that value cell blank.
            right_text += tired_effect.ToString("+#%;-#%;''") + "\n";
            left_text += MultiLanguageTable.GetText(girl_data_ref.get_satisfaction_effect_str_in_live_data(), null) + "\n";
            right_text += satisfaction_effect.ToString("+#%;-#%;''") + "\n";

            // bad_public_opinion_effect lowers the score, so it is shown negated: 0.2 prints -20%.
            if(!Mathf.Approximately(bad_public_opinion_effect, 0f)) {
                left_text += MultiLanguageTable.GetText("bad_public_opinion_effect_in_tooltip", null) + "\n";
                right_text += (-bad_public_opinion_effect).ToString("+#%;-#%;''") + "\n";
            }

            left_text = left_text.Substring(0, left_text.Length - 1);
            right_text = right_text.Substring(0, right_text.Length - 1);

            left_texts = Regex.Split(left_text, "\n");
            right_texts = Regex.Split(right_text, "\n");
        }

        /// <summary>
        /// Recomputes live_score. The additive parts are summed, multiplied by the tiredness and
        /// satisfaction factors and clamped at zero, then multiplied by the bad-opinion factor and
        /// clamped again. Example: a sum of 200 with tired_effect -0.3 and satisfaction_effect 0.1
        /// gives 200 × 0.7 × 1.1 = 154; a bad-opinion index of 2 then gives 154 × 0.8 = 123.2.
        /// </summary>
        public override void update_data() {
            float temp = 0f;

            temp += girl_data_ref.get_current_program().base_live_score_add;
            // Trend points are scaled by program level. (level - 1)/4 is a float division, so a
            // talented trend (30) at level 5 gives 30 × 2 = 60, and at level 1 it stays 30.
            program_effect = girl_data_ref.get_trend_effect() * (1f + (girl_data_ref.get_current_program().level - 1) / 4f);
            temp += program_effect;

            // Match tiers run from -1 to 2, so the voice effect is -10, 0, 10 or 20 before the
            // level factor 1 + (level - 1)/5. A perfect match at level 3 gives 20 × 1.4 = 28. The
            // tier is read from arrange_result, so evaluate_arrange must have run for the current
            // voice and program.
            voice_effect = ((int)girl_data_ref.arrange_result.voice_x_program )* 10 * (1f + (girl_data_ref.get_current_voice().level - 1) / 5f);
            temp += voice_effect;

            // Clothes and shoes give 10 points per Match tier with no level factor, ranging from
            // -10 to +20.
            cloth_effect = ((int)girl_data_ref.arrange_result.clothes_x_program) * 10;
            temp += cloth_effect;

            // Shoes are matched against the current cloth style, not the program. The tier is
            // recomputed here rather than stored in arrange_result.
            GirlData.Match shoes_match = girl_data_ref.evaluate_shoes_x_cloth(girl_data_ref.shoes_datas.get_current_option_data().style,
                                                                              girl_data_ref.get_current_cloth().style);
            shoes_effect = ((int)shoes_match) * 10;
            temp += shoes_effect;

            // A third of look_score: a look score of 45 adds 15, and a negative look score
            // subtracts.
            look_effect = girl_data_ref.attractive_ability_data.look_data.look_score / 3;
            temp += look_effect;


            // The mic and background board bonuses are read from facilities_tooltip_data, so its
            // update_data must run first to make them current. read_file refreshes it before this.
            facilities_effect_by_mic = girl_data_ref.facilities_tooltip_data.mic_live_score_add;
            temp += facilities_effect_by_mic;

            facilities_effect_by_bg_board = girl_data_ref.facilities_tooltip_data.bg_board_live_score_add;
            temp += facilities_effect_by_bg_board;

            // The desk furniture bonus counts only for the homework and eat programs.
            if(girl_data_ref.room_data_ref.table_desk_suit_unlocked_with_livetable) {
                if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.homework || girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.eat) {
                    temp += girl_data_ref.room_data_ref.room_live_score_for_desk_program;
                }
            }

            // ability add
            temp += score_add_by_ability(girl_data_ref.get_current_program().program);

            // Reset on each call so the tooltip reads 0 once the current cloth and program no
            // longer qualify.
            sexy_live_effect = 0;
            if(girl_data_ref.is_doing_sexy_live()) {
                sexy_live_effect = 50;
                temp += sexy_live_effect;
            }


            // tired_effect ranges from -0.6 to 0.1, so this multiplies the sum by 0.4 to 1.1.
            tired_effect = girl_data_ref.get_tired_effect();
            temp *= 1f + tired_effect;

            satisfaction_effect = girl_data_ref.get_satisfaction_effect();
            temp *= 1f + satisfaction_effect;

            // A negative sum is clamped to zero before the bad-opinion factor, so a negative score
            // is never scaled further.
            if(temp < Mathf.Epsilon) {
                temp = 0f;
            }

            // index is a float, so this is float division. An index of 2 becomes 0.2, which
            // removes 20% of the score.
            bad_public_opinion_effect = girl_data_ref.bad_public_opinion_data.index / 10;

            // An index of 10 or more makes the factor zero or negative, and the clamp below then
            // leaves the score at 0.
            temp *= 1f - bad_public_opinion_effect;
            if(temp < Mathf.Epsilon) {
                temp = 0f;
            }

            // Written once at the end, so the field holds either the previous result or the
            // complete new one.
            live_score = temp;
        }

        /// <summary>
        /// Ability contribution to live score, as weighted sums of the three quarter-scaled ability
        /// effects. The branch follows get_current_program(). Example: a talk total of 120 gives 30
        /// under the talk program, and 21 where talk is weighted 0.7.
        /// </summary>
        public float score_add_by_ability(LiveProgramData.LiveProgram program) {
            if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.talk) {
                return girl_data_ref.attractive_ability_data.live_score_effect_talk();
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.taobao) {
                return girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.7f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.eat) {
                return girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.sing) {
                return girl_data_ref.attractive_ability_data.live_score_effect_art() * 0.8f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.2f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.dance) {
                return girl_data_ref.attractive_ability_data.live_score_effect_art() + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.2f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.yoga) {
                return girl_data_ref.attractive_ability_data.live_score_effect_art() + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.zhai_dance) {
                return girl_data_ref.attractive_ability_data.live_score_effect_art() * 0.6f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.5f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.guang_bo_ti_cao) {
                return girl_data_ref.attractive_ability_data.live_score_effect_art() * 0.6f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.pubg) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.7f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.5f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.dota) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.9f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.game_3dm) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.5f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.8f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.game_steam_4399) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.6f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.7f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.wang_zhe_rong_yao) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.8f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.2f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.tan_wan_lan_yue) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.6f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.7f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.mi_ni_block) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.5f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.lol) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.6f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.3f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.fate_go) {
                return girl_data_ref.attractive_ability_data.live_score_effect_game() * 0.2f + girl_data_ref.attractive_ability_data.live_score_effect_talk() * 0.8f;
            }
            else if(girl_data_ref.get_current_program().program == LiveProgramData.LiveProgram.cam_girls) {
                // This program adds all three ability effects unweighted: totals of 100, 80 and
                // 120 give 25 + 20 + 30 = 75.
                return girl_data_ref.attractive_ability_data.live_score_effect_game() 
                    + girl_data_ref.attractive_ability_data.live_score_effect_talk()
                    + girl_data_ref.attractive_ability_data.live_score_effect_art();
            }
            else {
                // Programs not listed add no ability score, which also hides the ability rows in
                // the tooltip.
                return 0;
            }
        }

        /// <summary>
        /// Maps live_score to a Match tier using strict lower bounds: 301 is perfect, 300 is good,
        /// and 100 or below is bad.
        /// </summary>
        public Match get_live_level() {
            if(live_score > 300f) return Match.perfect;
            if(live_score > 200f) return Match.good;
            if(live_score > 100f) return Match.normal;
            return Match.bad;
        }
    }

    /// <summary>
    /// Combines the look score and the three abilities (base plus skill bonus) into
    /// attractive_ability. update_base_traffic spreads that value over the personas as base
    /// traffic.
    /// </summary>
    public class AttractiveAbilityData : TooltipData {
        public float attractive_ability;
        public LookData look_data;
        public AbilityBaseData ability_base_data;
        public AbilitySkilledData ability_skilled_data;

        /// <summary>
        /// LookData and AbilityBaseData need a back-reference to reach the owning GirlData through
        /// this object; AbilitySkilledData reads only its own durations.
        /// </summary>
        public AttractiveAbilityData() {
            look_data = new LookData();
            look_data.attractive_ability_data = this;
            ability_base_data = new AbilityBaseData();
            ability_base_data.attractive_ref = this;
            ability_skilled_data = new AbilitySkilledData();
        }

        public override void create_data_text() {
            string left_text = "";
            string right_text = "";

            left_text += MultiLanguageTable.GetText("attractive_ability_in_tooltip", new string[] { attractive_ability.ToString("F0") }) + "\n\n";
            // The right column of the header lists the four parts that sum to attractive_ability:
            // the art, game and talk totals, then the look score.
            right_text += MultiLanguageTable.GetText("attractive_ability_part", new string[] { calculate_art_total().ToString(), 
                                                                                               calculate_game_total().ToString(), 
                                                                                               calculate_talk_total().ToString(),
                                                                                               look_data.look_score.ToString("F0") }) + "\n\n";

            // Both sub-builders return strings that end in a newline, so the combined strings are
            // trimmed once below.
            string[] a1 = ability_base_data.get_data_text();
            left_text += a1[0];
            right_text += a1[1];

            string[] a2 = look_data.get_data_text();
            left_text += a2[0];
            right_text += a2[1];

            left_text = left_text.Substring(0, left_text.Length - 1);
            right_text = right_text.Substring(0, right_text.Length - 1);
            left_texts = Regex.Split(left_text, "\n");
            right_texts = Regex.Split(right_text, "\n");
        }

        /// <summary>
        /// Each total is the stored base ability plus the skill bonus derived from practice time in
        /// AbilitySkilledData.
        /// </summary>
        public int calculate_art_total() {
            return ability_base_data.art + ability_skilled_data.calculate_art_skilled_add();
        }
        public int calculate_game_total() {
            return ability_base_data.game + ability_skilled_data.calculate_game_skilled_add();
        }
        public int calculate_talk_total() {
            return ability_base_data.talk + ability_skilled_data.calculate_talk_skilled_add();
        }

        /// <summary>
        /// The look data is refreshed first because its score is part of the sum; the ability
        /// totals are computed on the fly.
        /// </summary>
        public override void update_data() {
            look_data.update_data();

            attractive_ability = look_data.look_score
                                    + calculate_art_total()
                                    + calculate_game_total()
                                    + calculate_talk_total();
        }

        /// <summary>
        /// Each ability contributes a quarter of its total to live score before the per-program
        /// weight, so a game total of 80 gives 20.
        /// </summary>
        public float live_score_effect_game() {
            return calculate_game_total() * 0.25f;
        }

        public float live_score_effect_art() {
            return calculate_art_total() * 0.25f;
        }

        public float live_score_effect_talk() {
            return calculate_talk_total() * 0.25f;
        }

        /// <summary>
        /// Derives look_score from face, cup, waist, weight and height, and checks proposed body
        /// changes against fixed ranges.
        /// </summary>
        public class LookData {
            public AttractiveAbilityData attractive_ability_data;

            public float look_score;
            public float face_score;
            public Cup cup;
            public float waist;
            public float weight;
            public float height;

            /// <summary>
            /// Per-part effects cached by update_data so get_data_text can show them without
            /// recomputing.
            /// </summary>
            float face_score_effect;
            float cup_effect;
            float waist_effect;
            float weight_effect;
            float height_effcet;

            /// <summary>
            /// Renders the look section. Effects are truncated to int for display, so 12.75 shows
            /// as +12.
            /// </summary>
            public string[] get_data_text() {
                string left_text = "";
                string right_text = "";
                left_text += "———————————————————\n";
                right_text += "\n";
                left_text += MultiLanguageTable.GetText("look_score_in_tooltip", new string[] { look_score.ToString("F0") }) + "\n\n";
                right_text += "\n\n";

                right_text += ((int)face_score_effect).ToString("+#;-#;0") + "\n";
                // The face total is the raw face score plus the facility bonus and the room
                // furniture bonus, the same sum update_data divides by 4.
                left_text += MultiLanguageTable.GetText("face_score_total_in_tooltip",
                    new string[] {
                        (face_score 
                            + attractive_ability_data.girl_data_ref.facilities_tooltip_data.face_score_add 
                            + attractive_ability_data.girl_data_ref.room_data_ref.get_face_score_add_furniture_total()).ToString("F0")
                    }) + "\n";

                // Each bonus row is shown only when its value is non-zero, indented under the face
                // total.
                if(attractive_ability_data.girl_data_ref.facilities_tooltip_data.face_score_add != 0f) {
                    right_text += "\n";
                    left_text += "     ";
                    left_text += MultiLanguageTable.GetText("face_score_add_by_facility", new string[] { attractive_ability_data.girl_data_ref.facilities_tooltip_data.face_score_add.ToString("+#;-#;0") }) +"\n";
                }

                if(attractive_ability_data.girl_data_ref.room_data_ref.get_face_score_add_furniture_total() != 0f) {
                    right_text+= "\n";
                    left_text += "     ";
                    left_text += MultiLanguageTable.GetText("face_score_add_by_room_furniture", new string[] { attractive_ability_data.girl_data_ref.room_data_ref.get_face_score_add_furniture_total().ToString("+#;-#;0") }) + "\n";
                }

                // The cup rows exist only when Globals.steam_launch is set. The shown cup comes
                // from get_cup, which includes the falsies facility. It is compared with the raw
                // cup to choose between the has-up and has-not-up labels.
                if(Globals.steam_launch) {
                    if(attractive_ability_data.girl_data_ref.get_cup() != cup) {
                        left_text += MultiLanguageTable.GetText("cup_has_up_in_tooltip", new string[] { attractive_ability_data.girl_data_ref.get_cup().ToString(), cup.ToString() }) + "\n";
                        right_text += ((int)cup_effect).ToString("+#;-#;0") + "\n";
                    }
                    else {
                        left_text += MultiLanguageTable.GetText("cup_has_not_up_in_tooltip", new string[] { cup.ToString() }) + "\n";
                        right_text += ((int)cup_effect).ToString("+#;-#;0") + "\n";
                    }
                    string the_cup_str = MultiLanguageTable.GetText(attractive_ability_data.girl_data_ref.get_cup() + "_cup_effect_desc", null);
                    left_text += "\u3000\u3000\u3000" + the_cup_str + "\n";
                    string the_cup_str_remove_return = the_cup_str.Replace("\n", "");
                    // The localized cup description may span several lines. The right column gets
                    // one newline for each newline in the description, plus one more, so the
                    // columns stay aligned. A description with one embedded newline adds two
                    // newlines on each side.
                    for(int i = 0; i < (the_cup_str.Length - the_cup_str_remove_return.Length); i++) {
                        right_text += "\n";
                    }
                    right_text += "\n";
                }

                left_text += MultiLanguageTable.GetText("waist_in_tooltip", new string[] {
                    waist.ToString("F0")
                }) + "\n";
                right_text += ((int)waist_effect).ToString("+#;-#;0") + "\n";

                left_text += MultiLanguageTable.GetText("weight_in_tooltip", new string[] {
                    weight.ToString("F0")
                }) + "\n";
                right_text += ((int)weight_effect).ToString("+#;-#;0") + "\n";

                // Shoes with a height bonus switch to a row showing the raised height, the base
                // height and the bonus. Either way, the right column shows the height effect.
                if(attractive_ability_data.girl_data_ref.shoes_datas.get_current_option_data().height_add != 0) {
                    left_text += MultiLanguageTable.GetText("height_has_up_in_tooltip", new string[] {
                        (height + attractive_ability_data.girl_data_ref.shoes_datas.get_current_option_data().height_add).ToString("F0"),
                        height.ToString("F0"),
                        attractive_ability_data.girl_data_ref.shoes_datas.get_current_option_data().height_add.ToString("F0")
                    }) + "\n";
                    right_text += ((int)height_effcet).ToString("+#;-#;0") + "\n";
                }
                else {
                    left_text += MultiLanguageTable.GetText("height_has_not_up_in_tooltip", new string[] {
                        height.ToString("F0")
                    }) + "\n";
                    right_text += ((int)height_effcet).ToString("+#;-#;0") + "\n";
                }
                return new string[2] { left_text, right_text };
            }

            /// <summary>
            /// Recomputes look_score. Example: a face total of 80 gives 20, cup C gives 10, waist
            /// 60 gives 5, weight 100 gives 10, and height 160 plus 5 from shoes gives 0, for a
            /// total of 45.
            /// </summary>
            public void update_data() {
                float look_temp = 0;

                // The facility and furniture bonuses add to the face score before the division by
                // 4.
                face_score_effect = (face_score + attractive_ability_data.girl_data_ref.facilities_tooltip_data.face_score_add + attractive_ability_data.girl_data_ref.room_data_ref.get_face_score_add_furniture_total()) / 4f;
                look_temp += face_score_effect;

                // Uses get_cup, so the falsies facility's two-size step counts. Cup A gives -10, B
                // gives 0, and each size above B adds 10.
                cup_effect = ((int)attractive_ability_data.girl_data_ref.get_cup() - 1) * 10;
                look_temp += cup_effect;
                // Waist and weight pay off below their pivots and cost above them. Waist 55 gives
                // +10 and 75 gives -10; weight 80 gives +30 and 140 gives -30.
                waist_effect = (65 - waist);
                look_temp += waist_effect;

                weight_effect = (110 - weight);
                look_temp += weight_effect;

                // Height includes the current shoes' height_add, and each unit away from 165
                // counts 2, so 170 gives +10.
                height_effcet = ((height + attractive_ability_data.girl_data_ref.shoes_datas.get_current_option_data().height_add - 165) * 2);
                look_temp += height_effcet;

                look_score = look_temp;
            }

            /// <summary>
            /// Checks a proposed waist change against the 55 to 75 range and shows a short tip when
            /// it fails; it does not apply the change. An increase is checked only against the
            /// upper bound, a decrease only against the lower one, and zero always passes.
            /// </summary>
            public bool try_change_waist(float waist_add) {
                if(waist_add > 0 && (waist + waist_add > 75f)) {
                    Globals.tipDisplay.Msg("waist_too_big", 0.25f, null);
                    return false;
                }
                if(waist_add < 0 && (waist + waist_add < 55f)) {
                    Globals.tipDisplay.Msg("waist_too_small", 0.25f, null);
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Same check for weight, with the range 80 to 140.
            /// </summary>
            public bool try_change_weight(float weight_add) {
                if(weight_add > 0 && (weight + weight_add > 140f)) {
                    Globals.tipDisplay.Msg("weight_too_big", 0.25f, null);
                    return false;
                }
                if(weight_add < 0 && (weight + weight_add < 80f)) {
                    Globals.tipDisplay.Msg("weight_too_small", 0.25f, null);
                    return false;
                }
                return true;
            }

            /// <summary>
            /// This overload reports a rejection in a large window showing the passed icon and the
            /// girl's static portrait, instead of a tip. Growing and shrinking use different
            /// dialogue keys.
            /// </summary>
            public bool try_change_waist(float waist_add, Sprite icon) {
                if(waist_add > 0 && (waist + waist_add > 75f)) {
                    string left_text = "";
                    string btn_text = "so_ok";
                    string title = "waist_too_big";
                    Sprite left_icon = attractive_ability_data.girl_data_ref.portrait_static;
                    BigCommonWnd.open_thank_boss_UI("refuse_snack", left_text, btn_text, title, icon, left_icon);
                    return false;
                }
                if(waist_add < 0 && (waist + waist_add < 55f)) {
                    string left_text = "";
                    string btn_text = "so_ok";
                    string title = "waist_too_small";
                    Sprite left_icon = attractive_ability_data.girl_data_ref.portrait_static;
                    BigCommonWnd.open_thank_boss_UI("refuse_fitness", left_text, btn_text, title, icon, left_icon);
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Window-reporting variant of the weight check, with the same 80 to 140 range.
            /// </summary>
            public bool try_change_weight(float weight_add, Sprite icon) {
                if(weight_add > 0 && (weight + weight_add > 140f)) {
                    string left_text = "";
                    string btn_text = "so_ok";
                    string title = "weight_too_big";
                    Sprite left_icon = attractive_ability_data.girl_data_ref.portrait_static;
                    BigCommonWnd.open_thank_boss_UI("refuse_snack", left_text, btn_text, title, icon, left_icon);
                    return false;
                }
                if(weight_add < 0 && (weight + weight_add < 80f)) {
                    string left_text = "";
                    string btn_text = "so_ok";
                    string title = "weight_too_small";
                    Sprite left_icon = attractive_ability_data.girl_data_ref.portrait_static;
                    BigCommonWnd.open_thank_boss_UI("refuse_fitness", left_text, btn_text, title, icon, left_icon);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Stores the base talk, game and art abilities and builds their tooltip rows, splitting
        /// each total into its base and skill parts.
        /// </summary>
        public class AbilityBaseData {
            public AttractiveAbilityData attractive_ref;

            public int talk;
            public int game;
            public int art;
            /// <summary>
            /// Grants a program's ability gains according to the program's trend. Talented doubles
            /// them, accept grants them once, and any other trend grants nothing. A program adding
            /// 3 talk gives +6 when talented.
            /// </summary>
            public void add_base_ability(LiveProgramData option_data) {
                if(option_data.trend == GirlLiveOptionData.Trend.talented) {
                    talk += option_data.talk_base_ability_add * 2;
                    game += option_data.game_base_ability_add * 2;
                    art += option_data.art_base_ability_add * 2;
                }
                else if(option_data.trend == GirlLiveOptionData.Trend.accept) {
                    talk += option_data.talk_base_ability_add;
                    game += option_data.game_base_ability_add;
                    art += option_data.art_base_ability_add;
                }
            }

            /// <summary>
            /// Emits three rows (art, game, talk), each showing the total followed by its base and
            /// skill parts; the right column stays blank.
            /// </summary>
            public string[] get_data_text() {
                string left_text = "";
                string right_text = "";

                string[] a = new string[2] { attractive_ref.ability_base_data.art.ToString(),
                                             attractive_ref.ability_skilled_data.calculate_art_skilled_add().ToString() };
                left_text += MultiLanguageTable.GetText("art_ability_in_tooltip", new string[] { attractive_ref.calculate_art_total().ToString() })
                              + MultiLanguageTable.GetText("attractive_ability_devided",
                                                           new string[] { attractive_ref.ability_base_data.art.ToString(),
                                                                          attractive_ref.ability_skilled_data.calculate_art_skilled_add().ToString() }) + "\n";
                right_text += "\n";
                left_text += MultiLanguageTable.GetText("game_ability_in_tooltip", new string[] { attractive_ref.calculate_game_total().ToString() })
                              + MultiLanguageTable.GetText("attractive_ability_devided",
                                                           new string[] { attractive_ref.ability_base_data.game.ToString(),
                                                                          attractive_ref.ability_skilled_data.calculate_game_skilled_add().ToString() }) + "\n";
                right_text += "\n";
                left_text += MultiLanguageTable.GetText("talk_ability_in_tooltip", new string[] { attractive_ref.calculate_talk_total().ToString() })
                              + MultiLanguageTable.GetText("attractive_ability_devided",
                                                           new string[] { attractive_ref.ability_base_data.talk.ToString(),
                                                                          attractive_ref.ability_skilled_data.calculate_talk_skilled_add().ToString() }) + "\n";
                right_text += "\n";
                return new string[2] { left_text, right_text };
            }
        }
    }

    /// <summary>
    /// Converts accumulated practice durations into skill bonuses for the three abilities.
    /// </summary>
    public class AbilitySkilledData {
        public float valid_duration_talk;
        public float valid_duration_game;
        public float valid_duration_art;

        public int calculate_talk_skilled_add() {
            // Saturating curve 300 × (0.6667 - 1/(0.0007d + 1.5)). Duration 0 gives 0, and
            // duration 1000 gives 300 × (0.6667 - 0.4545), about 63. The bonus rises toward 200
            // but stays under it, and the cast truncates.
            return (int)(300.0 * (-1.0 * (1.0 / ((0.0007 * valid_duration_talk) + 1.5)) + 0.6666666865348816));
        }
        public int calculate_game_skilled_add() {
            return (int)(300.0 * (-1.0 * (1.0 / ((0.0007 * valid_duration_game) + 1.5)) + 0.6666666865348816));
        }
        public int calculate_art_skilled_add() {
            return (int)(300.0 * (-1.0 * (1.0 / ((0.0007 * valid_duration_art) + 1.5)) + 0.6666666865348816));
        }
    }

    /// <summary>
    /// Tracks a bad public opinion index. Each tick it rises with the program, voice and clothes,
    /// amplified by fan count. It falls by a decrease that update_data builds from time, EQ, room
    /// managers, the boss PUA ability, timed effects and a fans meeting.
    /// </summary>
    public class BadPublicOpinionData : TooltipData {
        /// <summary>
        /// The index. The tooltip shows it ×100, LiveData removes index/10 of the live score, and
        /// random_event_happen raises event odds with it. It is kept at or above 0.
        /// </summary>
        public float index;
        /// <summary>
        /// Decrease per tick: the percentage-point sum from update_data divided by 100.
        /// </summary>
        public float decrease;
        public float decrease_by_time;
        public float decrease_by_EQ;
        public int management_count;
        public float management_effect;
        public float boss_PUA_ability_effect;
        /// <summary>
        /// Fan-count amplifier for the per-tick increase, refreshed by
        /// bad_public_opinion_decrease_per_second. The tooltip reads whatever value the last tick
        /// left.
        /// </summary>
        public float increase_ratio_by_fans_count = 0;
        public List<BadPublicOpinionDecreaseEffect> bad_public_opinion_Decrease_effects = new List<BadPublicOpinionDecreaseEffect>();

        public override void create_data_text() {
            string left_text = "";
            string right_text = "";

            left_text += MultiLanguageTable.GetText("bad_public_opinion_index_in_tooltip", new string[] { (index * 100f).ToString("F0") }) + "\n";
            right_text += "\n";

            // Net change per tick: the decrease minus the three amplified increases. A positive
            // value means the index is falling.
            float bad_public_opinion_decrease = 0f;
            bad_public_opinion_decrease += decrease;

            bad_public_opinion_decrease -= girl_data_ref.get_current_program().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count);
            bad_public_opinion_decrease -= girl_data_ref.get_current_voice().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count);
            bad_public_opinion_decrease -= girl_data_ref.get_current_cloth().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count);


            // A net rise gets the <红> prefix. The format swaps signs so a falling index prints
            // with a minus: a net 0.015 becomes -1.5.
            if(bad_public_opinion_decrease > -Mathf.Epsilon) {
                left_text += MultiLanguageTable.GetText("bad_public_opinion_decrease_in_tooltip", new string[] { (bad_public_opinion_decrease * 100f).ToString("-#0.#;+#0.#;0") }) + "\n";
                right_text += "\n";
            }
            else {
                left_text += "<红>" + MultiLanguageTable.GetText("bad_public_opinion_decrease_in_tooltip", new string[] { (bad_public_opinion_decrease * 100f).ToString("-#0.#;+#0.#;0") }) + "\n";
                right_text += "\n";
            }

            left_text += MultiLanguageTable.GetText("bad_public_opinion_decrease_by_time_in_tooltip", null) + "\n";
            // The per-source decreases are already in percentage points per tick and use the same
            // sign-swapped format, so a decrease of 1 prints -1.
            right_text += decrease_by_time.ToString("-#0.#;+#0.#;0") + "%/秒\n";

            left_text += MultiLanguageTable.GetText("EQ_in_tooltip", new string[] { girl_data_ref.EQ.ToString() }) + "\n";
            right_text += decrease_by_EQ.ToString("-#0.#;+#0.#;0") + "%/秒\n";

            left_text += MultiLanguageTable.GetText("management_count_in_tooltip", new string[] { management_count.ToString() }) + "\n";
            right_text += management_effect.ToString("-#0.#;+#0.#;0") + "%/秒\n";

            left_text += MultiLanguageTable.GetText("PUA_decrease_bad_public_opinion_index_in_tooltip", new string[] { Globals.self.boss_data.PUA.get_current_ability_name() }) + "\n";
            right_text += boss_PUA_ability_effect.ToString("-#0.#;+#0.#;0") + "%/秒\n";

            // Without an active fans meeting, a blank row keeps the following rows in the same
            // place in both columns.
            if(girl_data_ref.fans_meeting_effect != null) {
                left_text += MultiLanguageTable.GetText("recent_fans_meeting_in_tooltip", new string[] { girl_data_ref.fans_meeting_effect.get_rest_time() }) + "\n";
                right_text += MultiLanguageTable.GetText("fans_meeting_dec_ratio", new string[] { (girl_data_ref.fans_meeting_effect.bad_public_opinion_dec_ratio*100f).ToString("F0") }) + "\n";
            }
            else {
                left_text += "\n";
                right_text += "\n";
            }

            left_text += "\n";
            right_text += "\n";

            left_text += "<红>" + MultiLanguageTable.GetText("girl_fans_count", new string[] { girl_data_ref.fans_data.show_fans_count() })  + "\n";
            right_text += "\n";
            left_text += "<红>" + MultiLanguageTable.GetText("LivePrograms_in_bad_opinion_tooltip",
                                                             new string[] { MultiLanguageTable.GetText(girl_data_ref.get_current_program().program.ToString(), null) })
                              + "\n";
            // Each source's increase is shown amplified by the fan-count ratio and ×100: 0.002
            // with a ratio of 5 prints +1.2.
            right_text += (girl_data_ref.get_current_program().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count) * 100f).ToString("+#0.#;-#0.#;0") + "%/秒\n";
            left_text += "<红>" + MultiLanguageTable.GetText("Voices_in_bad_opinion_tooltip",
                                                             new string[] { MultiLanguageTable.GetText(girl_data_ref.get_current_voice().style.ToString(), null) })
                              + "\n";
            right_text += (girl_data_ref.get_current_voice().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count) * 100f).ToString("+#0.#;-#0.#;0") + "%/秒\n";
            left_text += "<红>" + MultiLanguageTable.GetText("Clothes_in_bad_opinion_tooltip",
                                                             new string[] { MultiLanguageTable.GetText(girl_data_ref.get_current_cloth().style.ToString(), null) })
                              + "\n";
            right_text += (girl_data_ref.get_current_cloth().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count) * 100f).ToString("+#0.#;-#0.#;0") + "%/秒\n";

            // Timed decrease effects show the absolute value of their effect next to their
            // remaining time.
            foreach(BadPublicOpinionDecreaseEffect effect in bad_public_opinion_Decrease_effects) {
                left_text += "<红>" + MultiLanguageTable.GetText(effect.evt.name, null) + "　";
                left_text += MultiLanguageTable.GetText("during_time", new string[] { (effect.evt.duration - effect.evt.counter).ToString() }) + "\n";
                right_text += Mathf.Abs(effect.effect).ToString("+#0.#;-#0.#;0") + "\n";
            }

            left_text = left_text.Substring(0, left_text.Length - 1);
            right_text = right_text.Substring(0, right_text.Length - 1);
            left_texts = Regex.Split(left_text, "\n");
            right_texts = Regex.Split(right_text, "\n");
        }

        /// <summary>
        /// Sums the sources of decrease in percentage points, clamps a negative total to zero and
        /// stores it divided by 100. With EQ 95, two managers and a PUA effect of 0, the sum is 1 +
        /// 1 + 11.97 = 13.97, so decrease becomes 0.1397.
        /// </summary>
        public override void update_data() {
            float decrease_sum = 0f;

            // A fixed 1 point per tick from time alone.
            decrease_by_time = 1f;
            decrease_sum += decrease_by_time;

            // EQ is an int, so this is integer division truncating toward zero. EQ 95 gives 1, EQ
            // 85 and EQ 75 both give 0, and only EQ 70 or lower subtracts.
            decrease_by_EQ = (girl_data_ref.EQ - 80) / 10;     //EQ大于80有正获益
            decrease_sum += decrease_by_EQ;

            management_count = girl_data_ref.live_room_mgrs.Count;
            // The manager helper returns a negative fraction, so negating and scaling gives
            // points: two managers give -(0.880 - 1) × 100, about 12.
            management_effect = -1 * girl_data_ref.get_bad_public_opinion_index_decrease_by_live_room_mgrs() * 100;
            decrease_sum += management_effect;

            // The PUA ability effect is added as points exactly as BossAbilityData returns it.
            boss_PUA_ability_effect = Globals.self.boss_data.PUA.get_current_effect_by_type(BossAbilityData.EffectType.decrease_bad_public_opinion_increase);
            decrease_sum += boss_PUA_ability_effect;

            foreach(BadPublicOpinionDecreaseEffect evt in bad_public_opinion_Decrease_effects) {
                decrease_sum += evt.effect;
            }
            if(girl_data_ref.fans_meeting_effect != null) {
                // A fans meeting ratio of 0.05 adds 5 points.
                decrease_sum += girl_data_ref.fans_meeting_effect.bad_public_opinion_dec_ratio * 100f;
            }

            // Clamped so a low EQ cannot turn the decrease into an increase.
            if(decrease_sum < Mathf.Epsilon) {
                decrease_sum = 0f;
            }

            decrease = decrease_sum / 100;
        }

        /// <summary>
        /// Applies one tick to the index. It computes the fan-count amplifier, adds the three
        /// amplified increases, subtracts decrease and clamps the result. decrease is whatever
        /// update_data last computed.
        /// </summary>
        public void bad_public_opinion_decrease_per_second() {
            // Below 100000 fans the amplifier grows linearly, so 50000 fans give 5. From 100000 on
            // it follows -100/(fans/10000 + 5) + 16.7, which starts near 10 and approaches 16.7;
            // 200000 fans give -100/25 + 16.7 = 12.7.
            if(girl_data_ref.fans_data.fans_count < 100000) {
                increase_ratio_by_fans_count = girl_data_ref.fans_data.fans_count / 10000;
            }
            else
            {
                increase_ratio_by_fans_count = -100f / ((girl_data_ref.fans_data.fans_count / 10000) + 5) + 16.7f;
            }
            // The boss public-relations effect scales the amplifier by the value BossAbilityData
            // returns.
            increase_ratio_by_fans_count *= Globals.self.boss_data.public_relations.get_current_effect_by_type(BossAbilityData.EffectType.decrease_bad_public_opinion_increase_by_fans_count);

            // Each source is multiplied by 1 + amplifier. With increases summing to 0.003 and an
            // amplifier of 5, the index gains 0.018 per tick before the decrease.
            float bad_opinion_increase = girl_data_ref.get_current_program().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count)
                                       + girl_data_ref.get_current_voice().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count)
                                       + girl_data_ref.get_current_cloth().bad_public_opinion_increase * (1f + increase_ratio_by_fans_count);

            index += bad_opinion_increase;
            index -= decrease;
            // The index is also held at 0 until the assist tutorial passes after_arrange_program.
            if(index < Mathf.Epsilon || Globals.self.assist_idx <= PlayerInfo.AssistTutorial.after_arrange_program) {
                index = 0f;
            }
        }
    }

    /// <summary>
    /// Rebuilds the facility bonuses (face score, mic live score, background board live score) from
    /// the room's facilities, and lists each facility's effects for the tooltip.
    /// </summary>
    public class FacilitiesTooltipData : TooltipData {
        public float face_score_add;
        public float mic_live_score_add;
        public float bg_board_live_score_add;
        public RoomData room_ref;

        /// <summary>
        /// create_data_text recomputes the bonuses as a side effect. face_score_add is zeroed here
        /// and re-accumulated by get_facility_effect_str for each installed facility.
        /// </summary>
        public override void create_data_text() {
            string left_text = "";
            string right_text = "";
            face_score_add = 0f;

            foreach(FacilityData facility in girl_data_ref.room_data_ref.facilities.options) {
                // Facilities at level 0 are not installed and add neither rows nor bonuses.
                if(facility.level >= 1) {
                    // The background board is labelled by its current style instead of by the
                    // facility name.
                    if(facility.type == FacilityData.Facility.background_board) {
                        left_text += MultiLanguageTable.GetText(girl_data_ref.room_data_ref.bg_board_datas.get_current_option_data().style.ToString(), null) + "\n";
                        right_text += "\n";
                    }
                    else {
                        left_text += MultiLanguageTable.GetText(facility.name.ToString(), null) + "\n";
                        right_text += "\n";
                    }

                    List<string> str_list = get_facility_effect_str(facility, /*is_train_wnd=*/true);

                    foreach(string str in str_list) {
                        left_text += "\u3000\u3000" + str + "\n";
                        right_text += "\n";
                    }
                }
            }
            // The shoes row and its height bonus always come last. The final row has no newline,
            // so no trim is needed before splitting.
            left_text += MultiLanguageTable.GetText(girl_data_ref.shoes_datas.get_current_option_data().style.ToString(), null) + "\n";
            right_text += "\n";
            left_text += "\u3000\u3000" + MultiLanguageTable. GetText("height_add_in_tooltip", new string[] { girl_data_ref.shoes_datas.get_current_option_data().height_add.ToString() });
            right_text += "";
            
            left_texts = Regex.Split(left_text, "\n");
            right_texts = Regex.Split(right_text, "\n");
        }

        /// <summary>
        /// Returns the tooltip lines for one facility and updates the bonus fields as it goes.
        /// face_score_add is added to rather than assigned, so callers zero it before looping over
        /// the facilities, as create_data_text and update_data do.
        /// </summary>
        public List<string> get_facility_effect_str(FacilityData facility, bool is_train_wnd = false) {
            List<string> ret = new List<string>();

            // display face add
            if(!Mathf.Approximately(facility.face_score_add, 0f)) {
                // The face bonus scales with level, so 4 per level at level 3 adds 12.
                face_score_add += facility.face_score_add * facility.level;
                string temp_str = MultiLanguageTable.GetText("face_score_add_in_tooltip", new string[] { (facility.face_score_add * facility.level).ToString("+#;-#;0") });
                ret.Add(temp_str);
            }

            // live score change with program
            if(facility.type == FacilityData.Facility.MIC) {
                // The mic bonus is reset and granted only while the current program is sing:
                // sing_live_score_add plus 5 per level above 1. A base of 20 at level 3 gives 30.
                mic_live_score_add = 0;
                if(girl_data_ref.live_programs.get_current_option_data().program == LiveProgramData.LiveProgram.sing) {
                    ret.Add(MultiLanguageTable.GetText("MIC_effect_in_sing_in_tooltip", new string[] { facility.sing_live_score_add.ToString() }));
                    mic_live_score_add += facility.sing_live_score_add + (facility.level - 1) * 5;
                }
                else {
                    ret.Add(MultiLanguageTable.GetText("MIC_effect_can_sing_better_in_tooltip", null));
                }
            }
            else if(facility.type == FacilityData.Facility.falsies) {
                ret.Add(MultiLanguageTable.GetText("falsies_effect_in_tooltip", null));
            } 
            else if(facility.type == FacilityData.Facility.desk) {
                ret.Add(MultiLanguageTable.GetText("desc_effect_in_tooltip", null));
            }

            // background board live score
            else if(facility.type == FacilityData.Facility.background_board) {
                // The background board gives 10 points when its style is a good match for the
                // current program and 0 otherwise, since evaluate_bg_board_x_program returns only
                // good or normal.
                bg_board_live_score_add = 0;
                GirlData.Match bg_level = girl_data_ref.evaluate_bg_board_x_program(girl_data_ref.room_data_ref.bg_board_datas.get_current_option_data().style,
                                                                                    girl_data_ref.get_current_program().program);
                bg_board_live_score_add = ((int)bg_level) * 10;
                string temp_str = MultiLanguageTable.GetText(girl_data_ref.get_current_bg_board_match_result_str(bg_level), new string[] { bg_board_live_score_add.ToString() });
                ret.Add(temp_str);
            }

            return ret;
        }

        /// <summary>
        /// Refreshes the bonus fields without building text. It must run before LiveData and
        /// LookData read those fields.
        /// </summary>
        public override void update_data() {
            face_score_add = 0f;
            foreach(FacilityData facility in girl_data_ref.room_data_ref.facilities.options) {
                if(facility.level >= 1) {
                    get_facility_effect_str(facility, false);
                }
            }
        }
    }

    // 整体训练预测相关
    public class EvaluatedResult {
        /// <summary>
        /// Tiers for the arrangement; they are cast to int and summed with the trend into score.
        /// </summary>
        public Match voice_x_program;
        public Match clothes_x_program;
        public GirlLiveOptionData.Trend trend;
        /// <summary>
        /// Sum of the voice tier, clothes tier and trend as ints. Exactly 7 maps to perfect, other
        /// values of 4 or more to good, 2 or 3 to normal, and anything lower to bad.
        /// </summary>
        public int score;
        public GirlData girl;

        /// <summary>
        /// Same thresholds as get_result_match, returning localization keys instead.
        /// </summary>
        public string get_result_str() {
            if(score == 7) return "perfect_arrange";
            if(score >= 4) return "good_arrange";
            if(score >= 2) return "normal_arrange";
            return "bad_arrange";
        }

        /// <summary>
        /// Draws how many of a gift the girl gains. Alone, the chance and the count grow with
        /// live_score. When another girl is live with her, they depend on her talk program's level
        /// and trend instead. Integer Random.Range excludes its upper bound, so Range(0, 100) rolls
        /// 0 to 99.
        /// </summary>
        public int get_gift_gain_count(GiftData gift_data) {
            int buff = 0;

            if(girl.girl_ref.another_girl_live_with == null) {
                float live_score = girl.live_data.live_score;
                if(gift_data.is_big_gift) {
                    // Above 300 the roll must be under 70 + score/10, which is always met there,
                    // and the gain is 1 or 2. From 200 the bar is 65 + score/10, and from 100 it
                    // is 25 + score/10: a score of 150 succeeds on rolls 0 to 39, a 40% chance of
                    // one gift.
                    if(live_score > 300 && Random.Range(0, 100) < 70f + live_score / 10f) {
                        buff = Random.Range(1, 3);
                    }
                    else if(live_score >= 200 && Random.Range(0, 100) < 65f + live_score / 10f) {
                        buff = 1;
                    }
                    else if(live_score >= 100 && Random.Range(0, 100) < 25f + live_score / 10f) {
                        buff = 1;
                    }
                    else {
                        buff = 0;
                    }
                }
                else { // 普通花！
                    // Ordinary gifts above 300 always pay out, between 1 and 3 + score/25.
                    // (int)live_score is cast before the division, so the division is integer. A
                    // score of 325 gives 4 + 13 = 17 as the exclusive bound, so 1 to 16 gifts.
                    if(live_score > 300) {
                        buff = Random.Range(1, 4 + (int)live_score / 25);
                    }
                    else if(live_score >= 200 && Random.Range(0, 100) < 80f + live_score / 10f) {
                        buff = Random.Range(1, 2 + (int)live_score / 25);
                    }
                    else if(live_score >= 100 && Random.Range(0, 100) < 60f + live_score / 10f) {
                        // Between 100 and 199 the count is Range(1, score/25): a score of 100
                        // gives 1 to 3, and 199 gives 1 to 6.
                        buff = Random.Range(1, (int)live_score / 25);
                    }
                    else if(live_score >= 50 && Random.Range(0, 100) < 40f + live_score / 10f) {
                        // From 50 the lower bound is 0, so a successful roll may still give
                        // nothing; a score of 50 gives 0 or 1.
                        buff = Random.Range(0, (int)live_score / 25);
                    }
                    else if(Random.Range(0, 100) < 20f + live_score / 10f) {
                        // Any lower score still has a 20 + score/10 percent chance of a single
                        // gift.
                        buff = 1;
                    }
                    else {
                        buff = 0;
                    }
                }
            }
            else {
                // In joint lives the talk program's level and trend drive the draw, whatever
                // program is current.
                int temp_level = girl.live_programs.get_option_data_by_style(LiveProgramData.LiveProgram.talk).level;
                GirlLiveOptionData.Trend temp_trend = girl.live_programs.get_option_data_by_style(LiveProgramData.LiveProgram.talk).trend;
                if(gift_data.is_big_gift) {
                    if(temp_level == 5) {
                        buff = Random.Range(15, 20);
                    }
                    else if(temp_level == 4) {
                        buff = Random.Range(10, 15);
                    }
                    else if(temp_level == 3) {
                        buff = Random.Range(5, 15);
                    }
                    else if(temp_level == 2) {
                        buff = Random.Range(5, 10);
                    }
                    else {
                        buff = Random.Range(1, 10);
                    }
                    // The trend adds (int)trend - 1 times a random 0 to 2 for big gifts (0 to 9
                    // for ordinary ones). A trend whose int value is 1 therefore adds nothing.
                    buff += ((int)temp_trend - 1) * Random.Range(0, 3);
                }
                else { // 普通花！
                    if(temp_level == 5) {
                        buff = Random.Range(10, 100);
                    }
                    else if(temp_level == 4) {
                        buff = Random.Range(10, 90);
                    }
                    else if(temp_level == 3) {
                        buff = Random.Range(10, 80);
                    }
                    else if(temp_level == 2) {
                        buff = Random.Range(10, 70);
                    }
                    else {
                        buff = Random.Range(10, 60);
                    }
                    buff += ((int)temp_trend - 1) * Random.Range(0, 10);
                }
            }
            return buff;
        }

        public string get_result_report_str() {
            if(score == 7) return "perfect_report_arrange";
            if(score >= 4) return "good_report_arrange";
            if(score >= 2) return "normal_report_arrange";
            return "bad_report_arrange";
        }

        /// <summary>
        /// Match tier on the same thresholds; 7 is perfect only on an exact hit.
        /// </summary>
        public Match get_result_match() {
            if(score == 7) return Match.perfect;
            if(score >= 4) return Match.good;
            if(score >= 2) return Match.normal;
            return Match.bad;
        }

        public string get_result_predict() {
            if(score == 7) return "perfect_arrange_predict";
            if(score >= 4) return "good_arrange_predict";
            if(score >= 2) return "normal_arrange_predict";
            return "bad_arrange_predict";
        }
    }

    public string stage_name;
    public string description;

    /// <summary>
    /// Identifies the girl in resource and save paths: ini_&lt;id&gt; under the company folder,
    /// Animation/&lt;id&gt;/ for portraits, and icon_wechat_head_girl_&lt;id&gt;.
    /// </summary>
    public int index_id;
    public SkeletonDataAsset portrait_skeleton;
    public Sprite portrait_static;
    public Sprite portrait_wechat;
    public RestTimeData rest_time;
    public Vector2 rest_time_gap_duration;
    public float train_duration;
    /// <summary>
    /// Reset to 0 by read_file, which also sets train_duration from 10800 divided by
    /// Globals.game_reality_time_rate.
    /// </summary>
    public float training_last_time;
    public UnityAction wait_train_function;

    public Girl girl_ref;
    public int age;
    public int[] birthday;
    public int menstruation_days; // 月经期
    public int try_to_be_good_girl_days;
    public bool hired;
    public bool resign;
    public bool resume;
    /// <summary>
    /// Created on demand by read_file or save_to_file under company_name/ini_&lt;index_id&gt;.
    /// </summary>
    public IniFile ini_file;
    public List<GiftGain> gift_gain_list = new List<GiftGain>();

    // ===========================
    public TrafficOfGirl traffic_data;
    public FansData fans_data;
    public FansIncreaseData fans_increase_data;
    public LiveData live_data;
    public AttractiveAbilityData attractive_ability_data;
    public BadPublicOpinionData bad_public_opinion_data;
    public FacilitiesTooltipData facilities_tooltip_data;
    public List<GiftGain> gift_gain_list_in_live_with = new List<GiftGain>();  // 有些花只有和其他妹妹同时直播才能送出

    /// <summary>
    /// Ticks since the last fired event check, compared against next_random_event_eta. An eta of 0
    /// means a new wait must be drawn.
    /// </summary>
    public int next_random_event_time_counter;
    public int next_random_event_eta;
    public List<RandomEvent> random_events = new List<RandomEvent>();
    /// <summary>
    /// Saved events restored by read_file as name, duration and counter records only.
    /// </summary>
    public List<RandomEventFromSave> random_event_names_will_effect = new List<RandomEventFromSave>();

    public int EQ;
    public float supreme_vips_delta_accumulate;
    public float supreme_vips;
    public float gifts_increase;
    public float fans_icon_pop_duration;

    // ===========================
    public List<LiveRoomMgrData> live_room_mgrs = new List<LiveRoomMgrData>();
    /// <summary>
    /// Tiredness, kept within 0 to 1 by TiredRecoverByRatio. Bands at 0.3, 0.5, 0.7 and 0.8 select
    /// work coefficients and live-score effects.
    /// </summary>
    public float tired;
    public float tired_increase;
    public int rest_days;
    public float rest_last_time_save;
    public List<ExposureData> exposure_datas = new List<ExposureData>();

    // ===========================
    public GirlLiveOptionList<ClothStyleData.ClothStyleType,
                                ClothStyleData> clothes = new GirlLiveOptionList<ClothStyleData.ClothStyleType,
                                                                                 ClothStyleData>();
    public GirlLiveOptionList<VoiceData.VoiceStyle,
                                VoiceData> voices = new GirlLiveOptionList<VoiceData.VoiceStyle,
                                                                           VoiceData>();
    public GirlLiveOptionList<LiveProgramData.LiveProgram,
                                LiveProgramData> live_programs = new GirlLiveOptionList<LiveProgramData.LiveProgram,
                                                                                         LiveProgramData>();
    public GirlLiveOptionList<ShoesData.ShoesStyle,
                                ShoesData> shoes_datas = new GirlLiveOptionList<ShoesData.ShoesStyle,
                                                                                ShoesData>();
    public GirlLiveOptionList<FacilityData.Facility,
                                FacilityData> self_facilities = new GirlLiveOptionList<FacilityData.Facility,
                                                                                       FacilityData>();

    /// <summary>
    /// Points every calculator's girl_data_ref at this instance, which they all need before any
    /// update runs. Satisfaction starts at 1, the top band, giving +10% live score. stage_name is
    /// the localized name until read_file loads a saved one.
    /// </summary>
    public GirlData(string n, int id) {
        hired = false;
        resign = false;
        resume = false;
        satisfaction = 1f;
        index_id = id;
        name = n;
        stage_name = MultiLanguageTable.GetText(name, null);
        description = name + "_desc";
        erotic_news_accept = false;
        // Deferred callback that records the arrangement and opens the report window when invoked.
        data_reported_function = new UnityAction(() => {
            arranged_options_data_reported();
        });
        traffic_data = new TrafficOfGirl();
        traffic_data.girl_data_ref = this;
        fans_data = new FansData();
        fans_data.girl_data_ref = this;
        fans_increase_data = new FansIncreaseData();
        fans_increase_data.girl_data_ref = this;
        live_data = new LiveData();
        live_data.girl_data_ref = this;
        attractive_ability_data = new AttractiveAbilityData();
        attractive_ability_data.girl_data_ref = this;
        bad_public_opinion_data = new BadPublicOpinionData();
        bad_public_opinion_data.girl_data_ref = this;
        facilities_tooltip_data = new FacilitiesTooltipData();
        facilities_tooltip_data.girl_data_ref = this;
        next_random_event_time_counter = 0;
    }

    /// <summary>
    /// Raises each room facility to at least the girl's own facility level. Both lists are
    /// GirlLiveOptionLists built from the same FacilityData.Facility enum, so index i names the
    /// same facility in each. A room facility that is already higher is left alone, and a girl
    /// without a room changes nothing.
    /// </summary>
    public void install_self_facility() {
        if(room_data_ref != null) {
            for(int i = 0; i < self_facilities.get_count(); i++) {
                if(room_data_ref.facilities.get_option_data_by_idx(i).level < self_facilities.get_option_data_by_idx(i).level) {
                    room_data_ref.facilities.get_option_data_by_idx(i).level = self_facilities.get_option_data_by_idx(i).level;
                    room_data_ref.facilities.get_option_data_by_idx(i).update_name_desc_icon();
                }
            }
        }
    }

    /// <summary>
    /// Total value of the listed gifts: each entry's unit value times its count. Three gifts of
    /// value 10 and two of value 50 give 130.
    /// </summary>
    public float get_gifts_gain_total_value(List<GiftGain> gift_gain_list) {
        float ret = 0f;
        foreach(GiftGain gift_gain in gift_gain_list) {
            ret += gift_gain.data_ref.value * gift_gain.count;
        }
        return ret;
    }

    /// <summary>
    /// True only for the dance, guang_bo_ti_cao and zhai_dance programs.
    /// </summary>
    public bool live_program_has_bgm() {
        return live_programs.current == LiveProgramData.LiveProgram.dance
            || live_programs.current == LiveProgramData.LiveProgram.guang_bo_ti_cao
            || live_programs.current == LiveProgramData.LiveProgram.zhai_dance;
    }

    /// <summary>
    /// Tiredness added per tick while live: base tired_increase scaled by the program's
    /// coefficient, the boss manage ability and the room's tired-decrease effect. It needs
    /// room_data_ref to be set.
    /// </summary>
    public float get_tired_decrease_when_live_programe() {
        return tired_increase * get_current_program().tired_increase_coef
            * Globals.self.boss_data.manage.get_current_effect_by_type(BossAbilityData.EffectType.decrease_girls_tired_increase)
            * room_data_ref.get_room_tired_decrease_effect();
    }

    /// <summary>
    /// Coffee recovery ratio of the player's current office level, scaled by the room's recover
    /// effect.
    /// </summary>
    public float get_coffee_tired_recover() {
        return Globals.office_scene.office_list[Globals.self.office_level].coffee_recover_ratio * room_data_ref.get_room_tired_recover_effect();
    }

    /// <summary>
    /// Satisfaction lost when over-tired: twice tired_increase, scaled by the room's satisfaction
    /// effect.
    /// </summary>
    public float get_satisfaction_decrease_when_too_tired() {
        return tired_increase * 2f * room_data_ref.get_room_satisfaction_increase_effect();
    }

    public class TiredData : ActorData {
        public float work_coef;
        public string tired_tip;
        public string recover_tip;

        public TiredData(float coef, string tired, string recover) {
            work_coef = coef;
            tired_tip = tired;
            recover_tip = recover;
        }
    }

    /// <summary>
    /// Maps tiredness to a work coefficient and tip keys, with inclusive upper bounds. Above 0.8
    /// gives 0.1, above 0.7 gives 0.3, above 0.5 gives 0.5, above 0.3 gives 0.8, above 0.1 gives 1,
    /// and 0.1 or less gives 1.2.
    /// </summary>
    public TiredData GetTiredWorkCoef() {
        if(tired > 0.8f) {
            return new TiredData(0.1f, "girl_very_tired", "girl_still_tired");
        }
        if(tired <= 0.8f && tired > 0.7f) {
            return new TiredData(0.3f, "girl_very_tired", "girl_still_tired");
        }
        if(tired <= 0.7f && tired > 0.5f) {
            return new TiredData(0.5f, "girl_tired", "girl_still_tired");
        }
        if(tired <= 0.5f && tired > 0.3f) {
            return new TiredData(0.8f, "girl_normal", "girl_feel_better");
        }
        if(tired <= 0.3f && tired > 0.1f) {
            return new TiredData(1f, "girl_not_tired", "girl_feel_good");
        }
        return new TiredData(1.2f, "girl_not_tired", "girl_feel_great");
    }

    /// <summary>
    /// Fraction of tiredness recovered by resting, at a per-day rate chosen by the current band and
    /// clamped to 1. Tiredness 0.75 recovers 0.125 a day, so 3 days return 0.375; tiredness 0.9
    /// recovers 0.1 a day and needs 10 days to reach 1.
    /// </summary>
    public float RestDaysRecover(int days) {
        float ret = 0;
        if(tired > 0.8f) {
            ret = Mathf.Clamp01(days * 0.1f);
        }
        else if(tired <= 0.8f && tired > 0.7f) {
            ret = Mathf.Clamp01(days * 0.125f);
        }
        else if(tired <= 0.7f && tired > 0.5f) {
            ret = Mathf.Clamp01(days * 0.15f);
        }
        else if(tired <= 0.5f && tired > 0.3f) {
            ret = Mathf.Clamp01(days * 0.2f);
        }
        else if(tired <= 0.3f) {
            ret = Mathf.Clamp01(days * 0.25f);
        }
        return ret;
    }

    /// <summary>
    /// Replaces exposure with the value the exposure data computes from the current one. It then
    /// sets the full duration to exposure / exposure_decrease, so 0.6 at the default 0.05 gives 12.
    /// </summary>
    public void ExposureBegin(ExposureData exposure_data) {
        exposure = exposure_data.get_exposure(exposure);
        total_exposure_duration = exposure / exposure_decrease;
    }

    /// <summary>
    /// Exposure as a fraction of exposure_limit.
    /// </summary>
    public float GetRedExposureRatio() {
        return exposure / exposure_limit;
    }

    /// <summary>
    /// Remaining exposure time over the full duration: 0.3 left of a 12-unit run gives 6/12 = 0.5.
    /// A zero or negative total is returned as is, which avoids dividing by it.
    /// </summary>
    public float GetExposureDurationRatio() {
        if(total_exposure_duration <= 0f) {
            return total_exposure_duration;
        }

        return exposure / exposure_decrease / total_exposure_duration;
    }

    /// <summary>
    /// Time left at the current decrease rate, exposure / exposure_decrease.
    /// </summary>
    public float GetExposureTimeLast() {
        return exposure / exposure_decrease;
    }

    /// <summary>
    /// Exposure multiplies fan gains by 1 + exposure/2 in FansIncreaseData. read_file restores it
    /// only when the girl has a room.
    /// </summary>
    public float exposure;
    public float exposure_limit;
    public float exposure_decrease = 0.05f;
    public float total_exposure_duration;
    /// <summary>
    /// Clears exposure and, when the office scene exists and a room is assigned, stops that room's
    /// news effect. total_exposure_duration is left unchanged.
    /// </summary>
    public void ResetExposure() {
        exposure = 0;
        if(Globals.office_scene != null && room_idx >= 0) {
            Globals.office_scene.GetRoom(room_idx).StopNewsEffect();
        }
    }

    // ==========================
    public RoomData room_data_ref;

    // dialogue
    public ClientData client;

    // fans meeting
    public FansMeetingEffect fans_meeting_effect;

    // report logic
    public float wait_for_report_last_time;
    /// <summary>
    /// Set in the constructor to call arranged_options_data_reported.
    /// </summary>
    public UnityAction data_reported_function;
    /// <summary>
    /// Lowers tiredness by a fraction and keeps it within 0 to 1: 0.4 recovering 0.5 ends at 0.
    /// </summary>
    public void TiredRecoverByRatio(float recover_ratio) {
        tired = Mathf.Clamp01(tired - recover_ratio);
    }

    /// <summary>
    /// Appends the current program, voice and cloth to the player's arrangement history, then opens
    /// the report window for this girl.
    /// </summary>
    public void arranged_options_data_reported() {
        Globals.self.arrange_history.Add(girl_ref.girl_data.generate_history());
        BigCommonWnd.open_girl_reported_UI(girl_ref);
    }

    public float fan_decrease_ratio;

    public float escort_incoming;

    public float wait_for_report_last_time_save;
    public float money_earned_total;

    /// <summary>
    /// Snapshot of the current program, voice and cloth.
    /// </summary>
    public PlayerInfo.ArrangeHistory generate_history() {
        return new PlayerInfo.ArrangeHistory() {
            program = this.live_programs.current,
            voice = this.voices.current,
            cloth = this.clothes.current,
        };
    }

    /// <summary>
    /// Builds the same record for arbitrary choices.
    /// </summary>
    public PlayerInfo.ArrangeHistory get_arrange(LiveProgramData.LiveProgram program, VoiceData.VoiceStyle voice, ClothStyleData.ClothStyleType cloth) {

        return new PlayerInfo.ArrangeHistory() {
            program = program,
            voice = voice,
            cloth = cloth,
        };
    }

    /// <summary>
    /// Result for the current arrangement. LiveData reads its voice and clothes tiers, and so do
    /// the tooltip match labels, so it reflects the choices as of the last no-argument
    /// evaluate_arrange call.
    /// </summary>
    public EvaluatedResult arrange_result = new EvaluatedResult();

    /// <summary>
    /// With no result argument, rates the current program, voice and clothes into arrange_result.
    /// With one, rates the given choices into that result and leaves arrange_result alone. The
    /// score adds both Match tiers and the trend as ints: a perfect voice (2) and good clothes (1)
    /// give 3 plus the trend's int value.
    /// </summary>
    public void evaluate_arrange(EvaluatedResult result = null, VoiceData.VoiceStyle voice_style = VoiceData.VoiceStyle.none_voice, 
                                                                LiveProgramData.LiveProgram program = LiveProgramData.LiveProgram.talk, 
                                                                ClothStyleData.ClothStyleType cloth = ClothStyleData.ClothStyleType.none_cloth_style) {
        if(result == null) {
            arrange_result.girl = this;

            arrange_result.trend = live_programs.get_current_option_data().trend;
            arrange_result.voice_x_program = evaluate_voice_x_program(voices.current, live_programs.current);
            arrange_result.clothes_x_program = evaluate_clothes_x_program(clothes.current, live_programs.current);

            arrange_result.score = (int)arrange_result.voice_x_program + (int)arrange_result.clothes_x_program + (int)arrange_result.trend;
        }
        else {
            result.girl = this;

            result.trend = arrange_result.girl.live_programs.get_option_data_by_style(program).trend;
            result.voice_x_program = evaluate_voice_x_program(voice_style, program);
            result.clothes_x_program = evaluate_clothes_x_program( cloth, program);

            result.score = (int)result.voice_x_program + (int)result.clothes_x_program + (int)result.trend;
        }
    }

    /// <summary>
    /// Only a good match names the good board; everything else reads as normal.
    /// </summary>
    public string get_current_bg_board_match_result_str(Match match) {
        if(match == Match.good) {
            return "good_bg_board";
        }
        return "normal_bg_board";
    }

    /// <summary>
    /// Reads the stored voice tier, so it reflects the last evaluate_arrange call.
    /// </summary>
    public string get_current_voice_match_result_str() {
        if(arrange_result.voice_x_program == Match.perfect) {
             return "perfect_voice_x_program_in_tooltip";
        }
        if(arrange_result.voice_x_program == Match.good) {
            return "good_voice_x_program_in_tooltip";
        }
        if(arrange_result.voice_x_program == Match.normal) {
            return "normal_voice_x_program_in_tooltip";
        }
        return "bad_voice_x_program_in_tooltip";
    }

    public string get_current_cloth_match_result_str() {
        if(arrange_result.clothes_x_program == Match.perfect) {
            return "perfect_clothes_x_program_in_tooltip";
        }
        if(arrange_result.clothes_x_program == Match.good) {
            return "good_clothes_x_program_in_tooltip";
        }
        if(arrange_result.clothes_x_program == Match.normal) {
            return "normal_clothes_x_program_in_tooltip";
        }
        return "bad_clothes_x_program_in_tooltip";
    }

    /// <summary>
    /// Unlike the voice and cloth labels, the shoes tier is recomputed from the current shoes and
    /// cloth on every call.
    /// </summary>
    public string get_current_shoes_match_result_str() {
        GirlData.Match shoes_match = evaluate_shoes_x_cloth(shoes_datas.get_current_option_data().style,
                                                            get_current_cloth().style);
        if(shoes_match == Match.perfect) {
            return "perfect_shoes_x_cloth";
        }
        if(shoes_match == Match.good) {
            return "good_shoes_x_cloth";
        }
        if(shoes_match == Match.normal) {
            return "normal_shoes_x_cloth";
        }
        return "bad_shoes_x_cloth";
    }

    /// <summary>
    /// Trend points before the program-level multiplier: talented gives 30, accept gives 10, and
    /// any other trend gives -20.
    /// </summary>
    public float get_trend_effect() {
        GirlLiveOptionData.Trend trend_desc = get_current_program().trend;
        if(trend_desc == GirlLiveOptionData.Trend.talented) {
            return 30f;
        }
        if(trend_desc == GirlLiveOptionData.Trend.accept) {
            return 10f;
        }
        return -20f;
    }

    /// <summary>
    /// Live-score factor offset from tiredness. Above 0.7 gives -0.6, above 0.5 gives -0.3, above
    /// 0.3 gives 0, and 0.3 or less gives 0.1. The final return is reached only when no comparison
    /// holds, as with NaN.
    /// </summary>
    public float get_tired_effect() { // -0.6 到 0.1
        if(tired > 0.7f) {
            return -0.6f;
        }
        if(tired <= 0.7f && tired > 0.5f) {
            return -0.3f;
        }
        if(tired <= 0.5f && tired > 0.3f) {
            return 0f;
        }
        if(tired <= 0.3f) {
            return 0.1f;
        }
        return 0f;
    }

    /// <summary>
    /// Label keys on the same tiredness bands as get_tired_effect.
    /// </summary>
    public string get_tired_effect_str() {
        if(tired > 0.7f) {
            return "girl_very_tired_in_effect";
        }
        if(tired <= 0.7f && tired > 0.5f) {
            return "girl_tired_in_effect";
        }
        if(tired <= 0.5f && tired > 0.3f) {
            return "girl_normal_in_effect";
        }
        if(tired <= 0.3f) {
            return "girl_not_tired_in_effect";
        }
        return "girl_normal_in_effect";
    }

    /// <summary>
    /// Live-score factor offset from satisfaction, with the bands mirrored. Above 0.7 gives 0.1,
    /// above 0.5 gives 0, above 0.3 gives -0.3, and 0.3 or less gives -0.6.
    /// </summary>
    public float get_satisfaction_effect() { // -0.6 到 0.1
        if(satisfaction > 0.7f) {
            return 0.1f;
        }
        if(satisfaction <= 0.7f && satisfaction > 0.5f) {
            return 0f;
        }
        if(satisfaction <= 0.5f && satisfaction > 0.3f) {
            return -0.3f;
        }
        if(satisfaction <= 0.3f) {
            return -0.6f;
        }
        return 0f;
    }

    public string get_satisfaction_effect_str() {
        if(satisfaction > 0.7f) {
            return "satisfaction_high_in_effect";
        }
        if(satisfaction <= 0.7f && satisfaction > 0.5f) {
            return "satisfaction_normal_in_effect";
        }
        if(satisfaction <= 0.5f && satisfaction > 0.3f) {
            return "satisfaction_low_in_effect";
        }
        if(satisfaction <= 0.3f) {
            return "satisfaction_very_low_in_effect";
        }
        return "satisfaction_normal_in_effect";
    }

    /// <summary>
    /// The same satisfaction bands, mapped to farewell keys.
    /// </summary>
    public string get_fire_words_by_satisfaction() {
        if(satisfaction > 0.7f) {
            return "perfect_job";
        }
        if(satisfaction <= 0.7f && satisfaction > 0.5f) {
            return "good_job";
        }
        if(satisfaction <= 0.5f && satisfaction > 0.3f) {
            return "normal_job";
        }
        if(satisfaction <= 0.3f) {
            return "bad_job";
        }
        return "normal_job";
    }

    /// <summary>
    /// Salary multiplier when firing, higher the less satisfied the girl is: 1.5 above 0.7, 1.8
    /// above 0.5, 2.2 above 0.3 and 3 at 0.3 or below.
    /// </summary>
    public float get_fire_salary_increase_by_satisfaction() {
        if(satisfaction > 0.7f) {
            return 1.5f;
        }
        if(satisfaction <= 0.7f && satisfaction > 0.5f) {
            return 1.8f;
        }
        if(satisfaction <= 0.5f && satisfaction > 0.3f) {
            return 2.2f;
        }
        if(satisfaction <= 0.3f) {
            return 3;
        }
        return 2.2f;
    }

    /// <summary>
    /// Label keys for the live-data tooltip on the same bands.
    /// </summary>
    public string get_satisfaction_effect_str_in_live_data() {
        if(satisfaction > 0.7f) {
            return "satisfaction_high_in_effect_in_live_data";
        }
        if(satisfaction <= 0.7f && satisfaction > 0.5f) {
            return "satisfaction_normal_in_effect_in_live_data";
        }
        if(satisfaction <= 0.5f && satisfaction > 0.3f) {
            return "satisfaction_low_in_effect_in_live_data";
        }
        if(satisfaction <= 0.3f) {
            return "satisfaction_very_low_in_effect_in_live_data";
        }
        return "satisfaction_normal_in_effect_in_live_data";
    }

    /// <summary>
    /// Rates a voice against a program using three tables checked in order: perfect, good, bad. A
    /// pair listed in none of them is normal. Because the tables are checked in order, a pair that
    /// appears in more than one takes the earlier, higher tier.
    /// </summary>
    public Match evaluate_voice_x_program(VoiceData.VoiceStyle voice_style, LiveProgramData.LiveProgram program) {
        if(voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.mi_ni_block == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.mi_ni_block == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.eat == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.game_3dm == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.fate_go == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.fate_go == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.lol == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.lol == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.homework == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.homework == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.homework == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.pubg == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.pubg == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.dota == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.dota == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.taobao == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.taobao == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.sleep == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.talk == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.talk == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.talk == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.talk == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.yoga == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.yoga == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.zhai_dance == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.dance == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.dance == program ||
           voice_style == VoiceData.VoiceStyle.none_voice && LiveProgramData.LiveProgram.cam_girls == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.cam_girls == program) {
            return Match.perfect;
        }
        if(voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.mi_ni_block == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.mi_ni_block == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.eat == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.eat == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.eat == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.eat == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.game_3dm == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.game_3dm == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.fate_go == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.fate_go == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.fate_go == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.lol == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.lol == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.lol == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.homework == program ||
           voice_style == VoiceData.VoiceStyle.none_voice && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.pubg == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.pubg == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           voice_style == VoiceData.VoiceStyle.none_voice && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.dota == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.dota == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.dota == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.taobao == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.taobao == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.taobao == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.talk == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.talk == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.yoga == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.yoga == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.zhai_dance == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.zhai_dance == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.zhai_dance == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.zhai_dance == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.dance == program ||
           voice_style == VoiceData.VoiceStyle.sweet && LiveProgramData.LiveProgram.dance == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.cam_girls == program ||
           voice_style == VoiceData.VoiceStyle.friendly && LiveProgramData.LiveProgram.cam_girls == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.cam_girls == program) {
            return Match.good;
        }
        // The bad table also has two != clauses. They make every voice on those two programs bad
        // except the pairs already caught above, and the excluded voice itself falls through to
        // normal. On sleep, wordless is perfect and every other voice is bad.
        if(voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.mi_ni_block == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.eat == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.eat == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.homework == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.homework == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.homework == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.none_voice && LiveProgramData.LiveProgram.sing == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.dota == program ||
           voice_style == VoiceData.VoiceStyle.none_voice && LiveProgramData.LiveProgram.dota == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.dota == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.dota == program ||
           voice_style != VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.sleep == program ||
           voice_style != VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.taobao == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.funny && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.feminine && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.talk == program ||
           voice_style == VoiceData.VoiceStyle.none_voice && LiveProgramData.LiveProgram.talk == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.dance == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.dance == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.dance == program ||
           voice_style == VoiceData.VoiceStyle.none_voice && LiveProgramData.LiveProgram.zhai_dance == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.zhai_dance == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.yoga == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.yoga == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.yoga == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.yoga == program ||
           voice_style == VoiceData.VoiceStyle.wordless && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           voice_style == VoiceData.VoiceStyle.spicy && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           voice_style == VoiceData.VoiceStyle.cool && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           voice_style == VoiceData.VoiceStyle.childish && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           voice_style == VoiceData.VoiceStyle.dirty && LiveProgramData.LiveProgram.cam_girls == program) {
            return Match.bad;
        }
        return Match.normal;
    }

    /// <summary>
    /// Rates clothing against a program with the same ordered perfect, good and bad tables,
    /// defaulting to normal. The first table that contains a pair wins.
    /// </summary>
    public Match evaluate_clothes_x_program(ClothStyleData.ClothStyleType cloth_style, LiveProgramData.LiveProgram program) {
        if(cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.game_3dm == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.sing == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.sleep == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.talk == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.yoga == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.zhai_dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.mi_ni_block == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.zhai_dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.sleep == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.sleep == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.taobao == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.eat == program ||
           cloth_style == ClothStyleData.ClothStyleType.sport_cloth_style && LiveProgramData.LiveProgram.homework == program ||
           cloth_style == ClothStyleData.ClothStyleType.sport_cloth_style && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           cloth_style == ClothStyleData.ClothStyleType.sport_cloth_style && LiveProgramData.LiveProgram.yoga == program ||
           cloth_style == ClothStyleData.ClothStyleType.sport_cloth_style && LiveProgramData.LiveProgram.zhai_dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.talk == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.sing == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.dota == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.lol == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.fate_go == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.eat == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.pubg == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.cam_girls == program) {
            return Match.perfect;
        }
        if(cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.eat == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.eat == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.mi_ni_block == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.mi_ni_block == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.game_3dm == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.game_3dm == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.fate_go == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.fate_go == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.lol == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.lol == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.homework == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.homework == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.sing == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.dota == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.dota == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.pubg == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.pubg == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.pubg == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.sleep == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.taobao == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.taobao == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.talk == program ||
           cloth_style == ClothStyleData.ClothStyleType.sport_cloth_style && LiveProgramData.LiveProgram.dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.yoga == program ||
           cloth_style == ClothStyleData.ClothStyleType.sport_cloth_style && LiveProgramData.LiveProgram.zhai_dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.cam_girls == program ||
           cloth_style == ClothStyleData.ClothStyleType.casual_cloth_style && LiveProgramData.LiveProgram.cam_girls == program) {
            return Match.good;
        }
        if(cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.mi_ni_block == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.mi_ni_block == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.homework == program ||
           cloth_style == ClothStyleData.ClothStyleType.elegant_cloth_style && LiveProgramData.LiveProgram.homework == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.homework == program ||
           cloth_style == ClothStyleData.ClothStyleType.sport_cloth_style && LiveProgramData.LiveProgram.sing == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.talk == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.sport_cloth_style && LiveProgramData.LiveProgram.taobao == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.zhai_dance == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.yoga == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.yoga == program ||
           cloth_style == ClothStyleData.ClothStyleType.none_cloth_style && LiveProgramData.LiveProgram.eat == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.cam_girls == program ||
           cloth_style == ClothStyleData.ClothStyleType.funny_cloth_style && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           cloth_style == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.guang_bo_ti_cao == program) {
            return Match.bad;
        }
        return Match.normal;
    }

    /// <summary>
    /// Rates shoes against the clothing style with the same ordered tables. Only the shoes and the
    /// cloth count, not the program.
    /// </summary>
    public Match evaluate_shoes_x_cloth(ShoesData.ShoesStyle shoes_style, ClothStyleData.ClothStyleType cloth) {
        if(shoes_style == ShoesData.ShoesStyle.none_shoes && cloth == ClothStyleData.ClothStyleType.sexy_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sport_shoes && cloth == ClothStyleData.ClothStyleType.sport_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sneakers && cloth == ClothStyleData.ClothStyleType.casual_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.dance_shoes && cloth == ClothStyleData.ClothStyleType.elegant_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.dance_shoes && cloth == ClothStyleData.ClothStyleType.sexy_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.high_heels && cloth == ClothStyleData.ClothStyleType.sexy_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.high_heels && cloth == ClothStyleData.ClothStyleType.elegant_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.slippers && cloth == ClothStyleData.ClothStyleType.funny_cloth_style) {
            return Match.perfect;
        }
        if(shoes_style == ShoesData.ShoesStyle.none_shoes && cloth == ClothStyleData.ClothStyleType.funny_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sport_shoes && cloth == ClothStyleData.ClothStyleType.casual_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sport_shoes && cloth == ClothStyleData.ClothStyleType.none_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sport_shoes && cloth == ClothStyleData.ClothStyleType.funny_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sneakers && cloth == ClothStyleData.ClothStyleType.sport_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sneakers && cloth == ClothStyleData.ClothStyleType.none_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sneakers && cloth == ClothStyleData.ClothStyleType.funny_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.dance_shoes && cloth == ClothStyleData.ClothStyleType.sport_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.high_heels && cloth == ClothStyleData.ClothStyleType.casual_cloth_style) {
            return Match.good;
        }
        if(shoes_style == ShoesData.ShoesStyle.none_shoes && cloth == ClothStyleData.ClothStyleType.none_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.none_shoes && cloth == ClothStyleData.ClothStyleType.sexy_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.none_shoes && cloth == ClothStyleData.ClothStyleType.elegant_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sport_shoes && cloth == ClothStyleData.ClothStyleType.sexy_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sport_shoes && cloth == ClothStyleData.ClothStyleType.elegant_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sneakers && cloth == ClothStyleData.ClothStyleType.sexy_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.sneakers && cloth == ClothStyleData.ClothStyleType.elegant_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.dance_shoes && cloth == ClothStyleData.ClothStyleType.none_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.dance_shoes && cloth == ClothStyleData.ClothStyleType.casual_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.slippers && cloth == ClothStyleData.ClothStyleType.sexy_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.slippers && cloth == ClothStyleData.ClothStyleType.elegant_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.slippers && cloth == ClothStyleData.ClothStyleType.sport_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.high_heels && cloth == ClothStyleData.ClothStyleType.none_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.high_heels && cloth == ClothStyleData.ClothStyleType.sport_cloth_style ||
           shoes_style == ShoesData.ShoesStyle.high_heels && cloth == ClothStyleData.ClothStyleType.funny_cloth_style) {
            return Match.bad;
        }
        return Match.normal;
    }

    /// <summary>
    /// Background boards have only a good table; any other pair is normal, worth 0 points in
    /// FacilitiesTooltipData.
    /// </summary>
    public Match evaluate_bg_board_x_program(BackgroundBoard.BackgroundBoardStyle bg_board_style, LiveProgramData.LiveProgram program) {

        if(bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技 && LiveProgramData.LiveProgram.cam_girls == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技 && LiveProgramData.LiveProgram.dota == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技 && LiveProgramData.LiveProgram.game_3dm == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技 && LiveProgramData.LiveProgram.game_steam_4399 == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技 && LiveProgramData.LiveProgram.lol == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技 && LiveProgramData.LiveProgram.mi_ni_block == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技 && LiveProgramData.LiveProgram.pubg == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技 && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_风情夜店 && LiveProgramData.LiveProgram.dance == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_风情夜店 && LiveProgramData.LiveProgram.sing == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_甜心公主 && LiveProgramData.LiveProgram.yoga == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_甜心公主 && LiveProgramData.LiveProgram.talk == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_温馨家居 && LiveProgramData.LiveProgram.eat == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_温馨家居 && LiveProgramData.LiveProgram.sleep == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_温馨家居 && LiveProgramData.LiveProgram.homework == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_温馨家居 && LiveProgramData.LiveProgram.guang_bo_ti_cao == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_御宅文化 && LiveProgramData.LiveProgram.zhai_dance == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_御宅文化 && LiveProgramData.LiveProgram.fate_go == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_大气豪奢 && LiveProgramData.LiveProgram.taobao == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_大气豪奢 && LiveProgramData.LiveProgram.tan_wan_lan_yue == program ||
           bg_board_style == BackgroundBoard.BackgroundBoardStyle.背景布_大气豪奢 && LiveProgramData.LiveProgram.cam_girls == program) {
            return Match.good;
        }
        return Match.normal;
    }

    /// <summary>
    /// True when the sexy cloth style is worn with one of the listed programs; mi_ni_block and
    /// cam_girls are not among them. A true result adds a flat 50 to the live score.
    /// </summary>
    public bool is_doing_sexy_live() {
        LiveProgramData.LiveProgram program1 = get_current_program().program;
        ClothStyleData.ClothStyleType cloth = get_current_cloth().style;
        if(cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.wang_zhe_rong_yao == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.eat == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.game_3dm == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.fate_go == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.lol == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.homework == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.guang_bo_ti_cao == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.sing == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.pubg == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.game_steam_4399 == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.dota == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.taobao == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.sleep == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.talk == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.yoga == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.tan_wan_lan_yue == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.zhai_dance == program1 ||
           cloth == ClothStyleData.ClothStyleType.sexy_cloth_style && LiveProgramData.LiveProgram.dance == program1) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Effective cup: two sizes above the stored cup when the room has a falsies facility at level
    /// 1 or more, so B becomes D. Otherwise, including without a room, the stored cup is returned.
    /// </summary>
    public Cup get_cup() {
        if(room_data_ref != null) {
            if(room_data_ref.facilities.get_option_data_by_style(FacilityData.Facility.falsies).level > 0) {
                return (Cup)((int)(attractive_ability_data.look_data.cup + 2));
            }
            else {
                return attractive_ability_data.look_data.cup;
            }
        }
        else {
            return attractive_ability_data.look_data.cup;
        }
    }

    /// <summary>
    /// Fan-score modifier from the stored cup only, ignoring falsies. A gives -0.1, B gives 0, and
    /// from C on each enum step gives 0.05, so C (2) gives 0.1 and F (5) gives 0.25.
    /// </summary>
    public float get_origin_cup_fan_score_inc() {
        if(attractive_ability_data.look_data.cup == Cup.A) {
            return -0.1f;
        }
        else if(attractive_ability_data.look_data.cup == Cup.B) {
            return 0f;
        }
        else {
            return ((int)attractive_ability_data.look_data.cup) * 0.05f;
        }
    }

    // 正常的主播是否在wait for report列表
    public bool is_wait_for_report() {
        // True when this instance is in the player's wait-for-report list.
        if(Globals.self.wait_for_report_girls.Contains(this)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shortcut to the current program's option data, through which most calculators read the
    /// program.
    /// </summary>
    public LiveProgramData get_current_program() {
        return live_programs.get_current_option_data();
    }

    public VoiceData get_current_voice() {
        return voices.get_current_option_data();
    }

    public ClothStyleData get_current_cloth() {
        return clothes.get_current_option_data();
    }

    /// <summary>
    /// Finds this girl's gain entry by gift name rather than by reference, or returns null when
    /// none matches.
    /// </summary>
    public GiftGain get_gift_gain_ref_by_gift_data(GiftData gift_data) {
        foreach(GiftGain gift_gain in gift_gain_list) {
            if(gift_gain.data_ref.name == gift_data.name) {
                return gift_gain;
            }
        }
        return null;
    }

    /// <summary>
    /// Runs each event's per-second effect. Events whose call returns true are collected and
    /// removed after the loop, because removing from a List during foreach throws
    /// InvalidOperationException.
    /// </summary>
    public void do_events_effects_and_clear_no_useful_evts() {
        List<RandomEvent> del = new List<RandomEvent>();
        foreach(RandomEvent evt in random_events) {
            if(evt.EffectPerSecond()) {
                del.Add(evt);
            }
        }
        foreach(RandomEvent evt in del) {
            random_events.Remove(evt);
        }
        del.Clear();
    }

    /// <summary>
    /// Tick work kept apart from increase_per_seconds: the bad-opinion change, random event effects
    /// and the fans meeting countdown.
    /// </summary>
    public void increase_per_seconds_ignore_holiday() {
        bad_public_opinion_data.bad_public_opinion_decrease_per_second();
        do_events_effects_and_clear_no_useful_evts();
        if(fans_meeting_effect != null) {
            fans_meeting_effect.duration_count_down();
        }
    }
    /// <summary>
    /// Per-tick order matters. It runs traffic, then live score, then fan increase from both, then
    /// fan totals from that increase, then the random-event roll, which reads the new fan count.
    /// </summary>
    public void increase_per_seconds() {
        traffic_data.update_data_per_second();
        live_data.update_data();
        fans_increase_data.update_data();
        fans_data.fans_data_increase();
        random_event_happen();
    }

    /// <summary>
    /// Called once per tick. It waits a randomly drawn number of ticks, then rolls a small chance
    /// to pick one event among those whose judge_event_happen passes, weighted by probability plus
    /// a bad-opinion boost. When the chance roll succeeds, the wait resets whether or not an event
    /// is picked.
    /// </summary>
    public void random_event_happen() {
        // An eta of 0 means a new wait is drawn: 420 to 499 ticks on Easy and 320 to 479 on
        // Normal. The test flag shortens the wait to 5.
        if(next_random_event_eta == 0) {
            if(Globals.self.difficulty == PlayerInfo.Difficulty.Easy) {
                next_random_event_eta = Random.Range(420, 500);
            }
            else if(Globals.self.difficulty == PlayerInfo.Difficulty.Normal) {
                next_random_event_eta = Random.Range(320, 480);
            }
            if(Globals.test_random_event) {
                next_random_event_eta = 5;
            }
        }
        next_random_event_time_counter++;
        int random_event_rate = 0;
        // After the wait, and only above 30000 fans, the chance is 1% per tick plus 2 points per
        // whole unit of bad-opinion index. An index of 2.7 truncates to 2 and gives 5%.
        if(fans_data.fans_count > 30000f && next_random_event_time_counter > next_random_event_eta) {
            random_event_rate = 1;
            if(random_event_rate != 0 && bad_public_opinion_data.index > Mathf.Epsilon) {
                random_event_rate += (int)bad_public_opinion_data.index * 2; // 坏名声越大，event火越旺
            }
        }
        if(Random.Range(0, 100) < random_event_rate) {
            List<RandomEvent> temp_event_list = new List<RandomEvent>();
            int temp_probability_sum = 0;
            // Each event flagged as affected by bad opinion gets 3 extra weight per whole index
            // unit.
            int probability_boost_by_bad_public_opinion_index = (int)bad_public_opinion_data.index * 3;
            foreach(RandomEvent evt in Globals.self.random_event_prefab_list) {
                // The shared prefab is given this girl as girl_data_ref before judging, so the
                // judge reads this girl's state.
                evt.girl_data_ref = this;
                if(evt.judge_event_happen()) {
                    temp_event_list.Add(evt);
                    temp_probability_sum += evt.probability; // event probability sum
                    if(evt.effect_by_bad_public_opinion) {
                        temp_probability_sum += probability_boost_by_bad_public_opinion_index;
                    }
                }
            }
            // Weighted pick over cumulative ranges. With event A weighted 10 and event B weighted
            // 20 plus a boost of 3, the total is 33: rolls 0 to 9 pick A and 10 to 32 pick B. With
            // no eligible events the total is 0, Range(0, 0) returns 0 and the loop finds nothing.
            int the_event = Random.Range(0, temp_probability_sum);
            int test_i = 0;
            foreach(RandomEvent evt in temp_event_list) {
                int new_probability = evt.probability;
                if(evt.effect_by_bad_public_opinion) {
                    new_probability += probability_boost_by_bad_public_opinion_index;
                }
                if(the_event >= test_i && the_event < test_i + new_probability) {
                    // Certain event names also update GameEndingData counters. One name can unlock
                    // an achievement on its tenth occurrence when steam_launch is set.
                    if(evt.name == "劳累过度晕倒") {
                        GameEndingData.girl_faint_times++;
                    }
                    else if(evt.name == "主播弘扬社会正能量得到赞扬") {
                        GameEndingData.good_girl_times++;
                        if(GameEndingData.good_girl_times >= 10 && Globals.steam_launch) {
                            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.harmony_random_event_10);
                        }
                    }
                    else if(evt.name == "女装主播疑似交往了男朋友" || evt.name == "女装主播疑似交往了女朋友" ||
                            evt.name == "主播疑似交往了男朋友" || evt.name == "主播疑似交往了女朋友") {
                        GameEndingData.ambiguous_fans_count++;
                    }
                    // An active event with the same name has its counter reset to 0 instead of
                    // being added twice. A new event is added as a copy bound to this girl.
                    if(is_random_event_contained_by_name(evt)) {
                        get_random_event_by_name(evt.name).counter = 0; ;
                    }
                    else {
                        random_events.Add(new RandomEvent(evt, this));
                    }

                    // The popup shows the prefab event, not the copy added to random_events.
                    SmallCommonWnd.open_random_event_UI(evt);
                    break;
                }
                else {
                    test_i += new_probability;
                }
            }

            // Reset so the next call draws a new wait.
            next_random_event_time_counter = 0;
            next_random_event_eta = 0;
        }
    }

    /// <summary>
    /// Forces an event regardless of timers or chance, with the same name de-duplication. The popup
    /// shows the new copy even when an existing event was reset instead.
    /// </summary>
    public void purpose_random_event_happen(RandomEvent evt) {
        RandomEvent temp_evt = new RandomEvent(evt, this);
        if(is_random_event_contained_by_name(evt)) {
            get_random_event_by_name(evt.name).counter = 0; ;
        }
        else {
            random_events.Add(temp_evt);
        }
        SmallCommonWnd.open_random_event_UI(temp_evt);
    }

    /// <summary>
    /// Membership is checked by name, matching how events are stored and saved.
    /// </summary>
    public bool is_random_event_contained_by_name(RandomEvent evt) {
        foreach(RandomEvent evt2 in random_events) {
            if(evt2.name == evt.name) {
                return true;
            }
        }
        return false;
    }

    public RandomEvent get_random_event_by_name(string name) {
        foreach(RandomEvent evt2 in random_events) {
            if(evt2.name == name) {
                return evt2;
            }
        }
        return null;
    }

    public FansData get_fans_data() {
        return fans_data;
    }

    /// <summary>
    /// Restores this girl from the ini file, using current field values as defaults for missing
    /// keys. For hired girls it then recomputes derived data so tooltips and scores are valid
    /// before the first tick.
    /// </summary>
    public void read_file(PlayerInfo player) {
        if(ini_file == null) {
            // The path uses the player passed in, while save_to_file builds it from Globals.self.
            ini_file = new IniFile(player.company_name + "/ini_" + index_id);
        }
        stage_name = ini_file.get("stage_name", MultiLanguageTable.GetText(name, null));

        attractive_ability_data.look_data.waist = (float)ini_file.get("waist", (double)attractive_ability_data.look_data.waist);
        attractive_ability_data.look_data.weight = (float)ini_file.get("weight", (double)attractive_ability_data.look_data.weight);
        hired = ini_file.get("hired", false);
        resign = ini_file.get("resign", false);
        resume = ini_file.get("resume", false);
        // Not saved; it is set from 10800 divided by the time-rate constant on every load, so a
        // rate of 60 gives 180.
        train_duration = 10800f / Globals.game_reality_time_rate;
        training_last_time = 0;

        salary = ini_file.get("salary", salary);
        lowest_salary = ini_file.get("lowest_salary", lowest_salary);
        menstruation_days = ini_file.get("menstruation_days", menstruation_days);
        try_to_be_good_girl_days = ini_file.get("try_to_be_good_girl_days", try_to_be_good_girl_days);
        asked_raise = ini_file.get("asked_raise", false);
        money_earned_during_month = ini_file.get("money_earned_during_month", 0);
        money_earned_during_month_use_to_ask_salary = ini_file.get("money_earned_during_month_use_to_ask_salary", 0);
        money_earned_total = ini_file.get("money_earned_total", 0);

        // -1 means no room. A stored index links the room and the girl in both directions.
        room_idx = ini_file.get("room_idx", -1);
        if(room_idx >= 0) {
            room_data_ref = player.room_data_list[room_idx];
            room_data_ref.girl_data_ref = this;
        }

        menstruation_days = ini_file.get("menstruation_days", menstruation_days);
        try_to_be_good_girl_days = ini_file.get("try_to_be_good_girl_days", try_to_be_good_girl_days);
        days_to_leave = ini_file.get("days_to_leave", days_to_leave);
        days_to_get_suitable_salary = ini_file.get("days_to_get_suitable_salary", days_to_get_suitable_salary);
        company_name_girl_will_jump_to = ini_file.get("company_name_girl_will_jump_to", "");

        // fans_count and each persona's count are stored separately; the next fans_data_increase
        // rebuilds fans_count as their sum.
        fans_data.fans_count = (float)ini_file.get("fans", (double)fans_data.fans_count);
        // The keys are copied because the loop assigns into fans_list.
        foreach(PersonaType persona in new List<PersonaType>(fans_data.fans_list.Keys)) {
            fans_data.fans_list[persona] = (float)ini_file.get("fans_" + persona.ToString(), (double)fans_data.fans_list[persona]);
        }
        tired = (float)ini_file.get("tired", (double)tired);
        satisfaction = (float)ini_file.get("satisfaction", (double)satisfaction);
        total_exposure_duration = (float)ini_file.get("total_exposure_duration", (double)total_exposure_duration);
        rest_days = ini_file.get("rest_days", rest_days);
        rest_last_time_save = (float)ini_file.get("rest_last_time_save", (double)rest_last_time_save);
        escort_days = ini_file.get("escort_days", escort_days);
        escort_count = ini_file.get("escort_count", escort_count);
        // Exposure is restored only for a girl with a room; otherwise it starts at 0.
        if(room_data_ref != null) {
            exposure = (float)ini_file.get("exposure", (double)exposure);
        } else{
            exposure = 0;
        }

        // The client is rebuilt only when the stored type is not none. Enum.Parse throws on an
        // unknown name. Its portrait is drawn by PlayerInfo.read_file once all is read.
        ClientData.ClientType client_type = (ClientData.ClientType)System.Enum.Parse(typeof(ClientData.ClientType),
                                                     ini_file.get("client", ClientData.ClientType.none.ToString()));
        if(client_type != ClientData.ClientType.none) {
            client = new ClientData();
            client.girl_data = this;
            client.client_type = client_type;
            client.wechat_dialogue_idx = ini_file.get("wechat_dialogue_idx", -1);
            client.new_dialogue = ini_file.get("new_dialogue", false);
        }

        // Portrait assets are loaded by index_id. Index 16 reuses the skeleton of index 15, index
        // 1 always uses the _hx portrait, and indices 5 and 8 use it when steam_launch is false.
        portrait_skeleton = Resources.Load("Animation/" + index_id + "/Girl_" + index_id + "_SkeletonData") as SkeletonDataAsset;
        if(index_id == 16) {
            portrait_skeleton = Resources.Load("Animation/15/Girl_15_SkeletonData") as SkeletonDataAsset;
        }
        portrait_static = Resources.Load("Animation/" + index_id + "/Girl_" + index_id + "_portrait", typeof(Sprite)) as Sprite;
        if(index_id == 1) {
            portrait_static = Resources.Load("Animation/" + index_id + "/Girl_" + index_id + "_portrait_hx", typeof(Sprite)) as Sprite;
        }
        if(index_id == 5 || index_id == 8) {
            if(!Globals.steam_launch) {
                portrait_static = Resources.Load("Animation/" + index_id + "/Girl_" + index_id + "_portrait_hx", typeof(Sprite)) as Sprite;
            }
        }
        object obj = Resources.Load("UI/icon_wechat_head_girl_" + index_id, typeof(Sprite));
        portrait_wechat = obj as Sprite;
        // Per-option level and tried flags are keyed by the enum name plus a suffix, matching
        // save_to_file.
        foreach(LiveProgramData option_data in live_programs.options) {
            option_data.level = ini_file.get(option_data.program.ToString() + "_level", option_data.level);
            option_data.is_tried = ini_file.get(option_data.program.ToString() + "_is_tried", option_data.is_tried);
        }

        // An empty value or the stored name asmr falls back to talk. Any other name that is not an
        // enum member makes Enum.Parse throw ArgumentException.
        if(ini_file.get("live_programs_current", "") != "" && ini_file.get("live_programs_current", "") != "asmr") {
            live_programs.current = (LiveProgramData.LiveProgram)System.Enum.Parse(typeof(LiveProgramData.LiveProgram),
                                                                                   ini_file.get("live_programs_current", ""));
        } else {
            live_programs.current = LiveProgramData.LiveProgram.talk;
        }


        foreach(VoiceData option_data in voices.options) {
            option_data.level = ini_file.get(option_data.style.ToString() + "_level", option_data.level);
        }
        // Voices, clothes and shoes default to their none member when nothing is stored.
        if(ini_file.get("voices_current", "") != "") {
            voices.current = (VoiceData.VoiceStyle)System.Enum.Parse(typeof(VoiceData.VoiceStyle), ini_file.get("voices_current", ""));
        }
        else {
            voices.current = VoiceData.VoiceStyle.none_voice;
        }

        foreach(ClothStyleData option_data in clothes.options) {
            option_data.level = ini_file.get(option_data.style.ToString() + "_level", option_data.level);
        }
        if(ini_file.get("clothes_current", "") != "") {
            clothes.current = (ClothStyleData.ClothStyleType)System.Enum.Parse(typeof(ClothStyleData.ClothStyleType), ini_file.get("clothes_current", ""));
        }
        else {
            clothes.current = ClothStyleData.ClothStyleType.none_cloth_style;
        }

        // Gift counts default to 0 for gifts with no stored key.
        foreach(GiftGain gift_gain in gift_gain_list) {
            gift_gain.count = ini_file.get(gift_gain.data_ref.name + "_gain", 0);
        }

        if(ini_file.get("shoes_current", "") != "") {
            shoes_datas.current = (ShoesData.ShoesStyle)System.Enum.Parse(typeof(ShoesData.ShoesStyle), ini_file.get("shoes_current", ""));
        }
        else {
            shoes_datas.current = ShoesData.ShoesStyle.none_shoes;
        }

        // Managers are rebuilt from indexed keys up to the saved count and appended to
        // live_room_mgrs.
        int live_room_mgrs_count = ini_file.get("live_room_mgrs_count", 0);
        for(int i = 0; i < live_room_mgrs_count; i++) {
            LiveRoomMgrData temp = new LiveRoomMgrData();
            temp.name = ini_file.get("room_mgr_name_" + i);
            temp.salary = ini_file.get("room_mgr_salary_" + i, 0);
            live_room_mgrs.Add(temp);
        }

        // The fans meeting effect is rebuilt only when the saved flag is set. Its counter is
        // restored so the remaining time continues from where it was saved.
        fans_meeting_effect = null;
        bool recent_fans_meeting = ini_file.get("recent_fans_meeting", false);
        if(recent_fans_meeting) {
            float fans_meeting_bad_op_ratio = (float)ini_file.get("fans_meeting_effect", 0d);
            int fans_meeting_duration = ini_file.get("fans_meeting_effect_duration", 0);
            int fans_meeting_counter = ini_file.get("fans_meeting_effect_counter", 0);
            fans_meeting_effect = new FansMeetingEffect(fans_meeting_duration, fans_meeting_bad_op_ratio);
            fans_meeting_effect.counter = fans_meeting_counter;
            fans_meeting_effect.girl_data_ref = this;
        }

        // Random events are restored as name, duration and counter records in
        // random_event_names_will_effect, not as RandomEvent objects.
        next_random_event_time_counter = ini_file.get("random_event_counter", 0);
        next_random_event_eta = ini_file.get("random_event_counter_need", 0);
        int random_evt_count = ini_file.get("random_evt_count", 0);
        for(int i = 0; i < random_evt_count; i++) {
            string test_str = ini_file.get("random_evt_" + i, "");
            int test_num = ini_file.get("random_evt_" + i + "_duration", 0);
            int test_num2 = ini_file.get("random_evt_" + i + "_counter", 0);
            RandomEventFromSave ref_e = new RandomEventFromSave();
            ref_e.name = test_str;
            ref_e.duration = test_num;
            ref_e.counter = test_num2;
            random_event_names_will_effect.Add(ref_e);
        }

        // Base abilities and practice durations are restored before the refresh below, since
        // attractive_ability depends on them.
        attractive_ability_data.ability_base_data.art = ini_file.get("art_ability", attractive_ability_data.ability_base_data.art);
        attractive_ability_data.ability_base_data.game = ini_file.get("game_ability", attractive_ability_data.ability_base_data.game);
        attractive_ability_data.ability_base_data.talk = ini_file.get("talk_ability", attractive_ability_data.ability_base_data.talk);
        attractive_ability_data.ability_skilled_data.valid_duration_art = (float)ini_file.get("art_duration", (double)attractive_ability_data.ability_skilled_data.valid_duration_art);
        attractive_ability_data.ability_skilled_data.valid_duration_game = (float)ini_file.get("game_duration", (double)attractive_ability_data.ability_skilled_data.valid_duration_game);
        attractive_ability_data.ability_skilled_data.valid_duration_talk = (float)ini_file.get("talk_duration", (double)attractive_ability_data.ability_skilled_data.valid_duration_talk);

        wait_for_report_last_time_save = (float)ini_file.get("wait_for_report_last_time", 0d);
        bad_public_opinion_data.index = (float)ini_file.get("bad_public_opinion_index", 0d);

        // The refresh order follows the dependencies. Facility bonuses feed the look score, the
        // look and ability totals feed attractive_ability, both feed live_score, and
        // attractive_ability feeds base traffic.
        if(hired) {
            bad_public_opinion_data.update_data();
            facilities_tooltip_data.update_data();
            attractive_ability_data.update_data();
            live_data.update_data();
            traffic_data.update_data_per_second();
        }
        // Temporary traffic is restored after the refresh, so the decay inside
        // update_data_per_second does not alter the loaded values. The keys are copied first
        // because the loop writes into the table.
        List<PersonaType> type_list = new List<PersonaType>();
        foreach(PersonaType persona in traffic_data.external_traffic_by_others.persona_traffic_table.Keys) {
            type_list.Add(persona);
        }
        foreach(PersonaType persona in type_list) {
            traffic_data.external_traffic_by_others.persona_traffic_table[persona] = (float)ini_file.get("external_traffic_by_others_" + persona.ToString(),
                                                                                                (double)traffic_data.external_traffic_by_others.persona_traffic_table[persona]);
        }
    }

    /// <summary>
    /// Writes every saved field to the ini file under the keys read_file uses. It starts from a
    /// cleared file, so keys that are no longer written do not linger.
    /// </summary>
    public void save_to_file() {
        if(ini_file == null) {
            ini_file = new IniFile(Globals.self.company_name + "/ini_" + index_id);
        }
        ini_file.clear();

        ini_file.set("name", name);
        ini_file.set("stage_name", stage_name);
        ini_file.set("hired", hired);
        ini_file.set("resign", resign);
        ini_file.set("resume", resume);

        ini_file.set("waist", (double)attractive_ability_data.look_data.waist);
        ini_file.set("weight", (double)attractive_ability_data.look_data.weight);

        ini_file.set("salary", salary);
        ini_file.set("lowest_salary", lowest_salary);
        ini_file.set("menstruation_days", menstruation_days);
        ini_file.set("try_to_be_good_girl_days", try_to_be_good_girl_days);
        ini_file.set("asked_raise", asked_raise);
        ini_file.set("money_earned_during_month", (double)money_earned_during_month);
        ini_file.set("money_earned_during_month_use_to_ask_salary", (double)money_earned_during_month_use_to_ask_salary);
        ini_file.set("money_earned_total", (double)money_earned_total);
        ini_file.set("room_idx", room_idx);


        ini_file.set("menstruation_days", menstruation_days);
        ini_file.set("try_to_be_good_girl_days", try_to_be_good_girl_days);
        ini_file.set("days_to_leave", days_to_leave);
        ini_file.set("days_to_get_suitable_salary", days_to_get_suitable_salary);
        ini_file.set("company_name_girl_will_jump_to", company_name_girl_will_jump_to);
        // Without a client, the type none is stored, which read_file takes to mean no client.
        if(client != null) {
            ini_file.set("client", client.client_type.ToString());
            ini_file.set("wechat_dialogue_idx", client.wechat_dialogue_idx);
            ini_file.set("new_dialogue", client.new_dialogue);
        }
        else {
            ini_file.set("client", ClientData.ClientType.none.ToString());
        }

        ini_file.set("fans", (double)fans_data.fans_count);
        foreach(PersonaType persona in fans_data.fans_list.Keys) {
            ini_file.set("fans_" + persona, (double)fans_data.fans_list[persona]);
        }

        ini_file.set("total_exposure_duration", (double)total_exposure_duration);
        ini_file.set("tired", (double)tired);
        ini_file.set("satisfaction", (double)satisfaction);
        ini_file.set("exposure", (double)exposure);

        ini_file.set("rest_days", rest_days);
        ini_file.set("escort_days", escort_days);
        ini_file.set("escort_count", escort_count);
        ini_file.set("wait_for_report_last_time", (double)wait_for_report_last_time);

        // The rest timer's remaining time_need is saved as rest_last_time_save, or 0 when there is
        // no timer.
        if(rest_time != null) {
            ini_file.set("rest_last_time_save", (double)rest_time.time_need);
        }
        else {
            ini_file.set("rest_last_time_save", 0);
        }
        ini_file.set("rest_days", rest_days);
        foreach(LiveProgramData option_data in live_programs.options) {
            ini_file.set(option_data.program.ToString() + "_level", option_data.level);

            ini_file.set(option_data.program.ToString() + "_is_tried", option_data.is_tried);
        }
        ini_file.set("live_programs_current", live_programs.current.ToString());

        foreach(VoiceData option_data in voices.options) {
            ini_file.set(option_data.style.ToString() + "_level", option_data.level);
        }
        ini_file.set("voices_current", voices.current.ToString());

        foreach(ClothStyleData option_data in clothes.options) {
            ini_file.set(option_data.style.ToString() + "_level", option_data.level);
        }
        ini_file.set("clothes_current", clothes.current.ToString());

        foreach(GiftGain gift_gain in gift_gain_list) {
            ini_file.set(gift_gain.data_ref.name + "_gain", gift_gain.count.ToString());
        }

        // With no fans meeting, the related keys are written as zeros alongside the false flag.
        if(fans_meeting_effect == null) {
            ini_file.set("recent_fans_meeting", false);
            ini_file.set("fans_meeting_effect_counter", 0);
            ini_file.set("fans_meeting_effect_duration", 0);
            ini_file.set("fans_meeting_effect", 0d);
            ini_file.set("fans_meeting_effect", 0d);
            ini_file.set("last_fans_meeting_cost", 0d);
        }
        else {
            ini_file.set("recent_fans_meeting", true);
            ini_file.set("fans_meeting_effect_counter", fans_meeting_effect.counter);
            ini_file.set("fans_meeting_effect_duration", fans_meeting_effect.duration);
            ini_file.set("fans_meeting_effect", (double)fans_meeting_effect.bad_public_opinion_dec_ratio);
            ini_file.set("last_fans_meeting_cost", (double)fans_meeting_effect.cost);
        }

        ini_file.set("random_event_counter", next_random_event_time_counter);
        ini_file.set("random_event_counter_need", next_random_event_eta);
        // Active events are saved by index with their name, duration and counter; read_file reads
        // them back up to random_evt_count.
        ini_file.set("random_evt_count", random_events.Count);
        for(int i = 0; i < random_events.Count; i++) {
            ini_file.set("random_evt_" + i, random_events[i].name);
            ini_file.set("random_evt_" + i + "_duration", random_events[i].duration);
            ini_file.set("random_evt_" + i + "_counter", random_events[i].counter);
        }

        ini_file.set("art_ability", attractive_ability_data.ability_base_data.art);
        ini_file.set("game_ability", attractive_ability_data.ability_base_data.game);
        ini_file.set("talk_ability", attractive_ability_data.ability_base_data.talk);
        ini_file.set("art_duration", (double)attractive_ability_data.ability_skilled_data.valid_duration_art);
        ini_file.set("game_duration", (double)attractive_ability_data.ability_skilled_data.valid_duration_game);
        ini_file.set("talk_duration", (double)attractive_ability_data.ability_skilled_data.valid_duration_talk);

        // Shoes are saved as the style of the current option data, the same enum name read_file
        // parses.
        ini_file.set("shoes_current", shoes_datas.get_current_option_data().style.ToString());

        ini_file.set("bad_public_opinion_index", (double)bad_public_opinion_data.index);

        ini_file.set("live_room_mgrs_count", live_room_mgrs.Count);
        for(int i = 0; i < live_room_mgrs.Count; i++) {
            LiveRoomMgrData temp = live_room_mgrs[i];
            ini_file.set("room_mgr_name_" + i, temp.name);
            ini_file.set("room_mgr_salary_" + i, temp.salary);
        }
        // Only the temporary traffic layer is saved; base and platform traffic are recomputed
        // after loading.
        foreach(PersonaType persona in traffic_data.external_traffic_by_others.persona_traffic_table.Keys) {
            ini_file.set("external_traffic_by_others_" + persona.ToString(),
                         (double)traffic_data.external_traffic_by_others.get_persona_traffic(persona));
        }

        // Nothing reaches disk until this call.
        ini_file.save(Globals.self.company_name + "/ini_" + index_id);
    }

    // ==========================
    public float money_earned_during_month;
    /// <summary>
    /// Earnings counted toward the raise threshold in ask_salary_when_earn_money.
    /// </summary>
    public float money_earned_during_month_use_to_ask_salary;
    public int days_to_get_suitable_salary;
    public int days_to_leave;
    public string company_name_girl_will_jump_to;

    public int escort_days;
    public int escort_count;

    /// <summary>
    /// Monthly salary; the raise check compares earnings with a multiple of it.
    /// </summary>
    public int salary;
    public int lowest_salary;
    public int last_month_salary;
    /// <summary>
    /// Satisfaction on the same 0 to 1 scale as tired. Bands at 0.3, 0.5 and 0.7 drive the live
    /// score, labels and firing cost.
    /// </summary>
    public float satisfaction;
    public bool asked_raise;
    /// <summary>
    /// Index into the player's room list, or -1 without a room; saved and restored through the ini
    /// file.
    /// </summary>
    public int room_idx;
    public bool erotic_news_accept;

    /// <summary>
    /// Adds the earnings to the monthly, raise-check and lifetime totals. When the raise-check
    /// total reaches the threshold, it schedules AskSalary on the office scene after a delay of 2.
    /// </summary>
    public void ask_salary_when_earn_money(float money) {
        money_earned_during_month += money;
        money_earned_during_month_use_to_ask_salary += money;
        money_earned_total += money;

        int ask_salary_ratio = 5;
        if(Globals.self.difficulty == PlayerInfo.Difficulty.Easy) {
            ask_salary_ratio = 6;
        }
        else if(Globals.self.difficulty == PlayerInfo.Difficulty.Normal) {
            ask_salary_ratio = 5;
        }
        // A raise is requested once the month's earnings reach a multiple of the salary: 6× on
        // Easy, otherwise 5×. A salary of 3000 on Normal triggers at 15000.
        if(money_earned_during_month_use_to_ask_salary >= salary * ask_salary_ratio) {
            // The monthly total is captured in a local, so the delayed call receives the value at
            // this moment rather than a later one.
            float temp_money_thresh = money_earned_during_month;
            Globals.office_scene.SleepThenCallFunction(2, new UnityAction(() => {
                girl_ref.AskSalary(temp_money_thresh);
            }));
        }
    }

    /// <summary>
    /// A room manager with a salary; the number of managers drives the bad-opinion decrease.
    /// </summary>
    public class LiveRoomMgrData : ActorData {
        public int salary;
    }

    /// <summary>
    /// Diminishing effect of managers, 1/(0.068n + 1) - 1. No managers give 0, one gives -0.064,
    /// two give -0.120, and the value approaches -1 as n grows. The result is negative, and
    /// BadPublicOpinionData negates it.
    /// </summary>
    public float get_bad_public_opinion_index_decrease_by_live_room_mgrs() {
        int count = live_room_mgrs.Count;
        return 1 / (0.068f * count + 1) - 1;
    }

    /// <summary>
    /// Sum of all managers' salaries.
    /// </summary>
    public int get_live_room_mgrs_total_salary() {
        int ret = 0;
        foreach(LiveRoomMgrData live_room_mgr in live_room_mgrs) {
            ret += live_room_mgr.salary;
        }
        return ret;
    }

    // ==========================
    static List<Sprite> load_train_icon_sprites() {
        // Collects every train icon sprite from the listed sheets into one list. When steam_launch
        // is false, the facilities and program sheets come from the _hx variants.
        List<Sprite> ret = new List<Sprite>();

        foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_cloth_0")) {
            ret.Add(sp);
        }

        foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_cloth_1")) {
            ret.Add(sp);
        }

        if(Globals.steam_launch) {
            foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_facilities_0")) {
                ret.Add(sp);
            }

            foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_facilities_1")) {
                ret.Add(sp);
            }

            foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_LiveProgram_0")) {
                ret.Add(sp);
            }

            foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_LiveProgram_1")) {
                ret.Add(sp);
            }
        }
        else {
            foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_facilities_0_hx")) {
                ret.Add(sp);
            }

            foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_facilities_1_hx")) {
                ret.Add(sp);
            }

            foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_LiveProgram_0_hx")) {
                ret.Add(sp);
            }

            foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_LiveProgram_1_hx")) {
                ret.Add(sp);
            }
        }

        foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_voice_0")) {
            ret.Add(sp);
        }

        foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_voice_1")) {
            ret.Add(sp);
        }

        foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_snacks_1")) {
            ret.Add(sp);
        }

        foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_bg_1")) {
            ret.Add(sp);
        }

        foreach(Sprite sp in Resources.LoadAll<Sprite>("UI/icon_train_shoes_1")) {
            ret.Add(sp);
        }

        return ret;
    }

    /// <summary>
    /// Static initializer, so the sprites load once, when GirlData's statics are initialized. The
    /// steam_launch value at that moment decides which sheets are included.
    /// </summary>
    public static List<Sprite> train_icon_sprites = load_train_icon_sprites();

    /// <summary>
    /// Linear search by sprite name. With a level, the name is name, underscore, level, then
    /// suffix, so name a, level 2 and suffix _s give a_2_s. With level -1 it is name plus suffix.
    /// Returns the first match, or null.
    /// </summary>
    public static Sprite GetTrainSpriteByName(string name, string suffix, int lv = -1) {
        string icon_name_with_lv;
        if(lv == -1) {
            icon_name_with_lv = name + suffix;
        }
        else {
            icon_name_with_lv = name + "_" + lv + suffix;
        }

        for(int i = 0; i < train_icon_sprites.Count; i++) {
            if(train_icon_sprites[i].name == icon_name_with_lv) {
                return train_icon_sprites[i];
            }
        }
        return null;
    }

    // ==========================
    public class GirlLiveOptionList<Style, OptionDataType> {
        /// <summary>
        /// Currently selected style; get_current_option_data maps it to an option by its int value.
        /// </summary>
        public Style current;
        public List<OptionDataType> options = new List<OptionDataType>();

        /// <summary>
        /// Builds one option per non-negative enum member by reflection, calling the option type's
        /// constructor that takes the style. Option indices match enum values only when those
        /// values run 0, 1, 2 without gaps, and every lookup below relies on that.
        /// </summary>
        public GirlLiveOptionList() {
            Type[] _signature = new Type[] { typeof(OptionDataType) };

            foreach(Style s in Enum.GetValues(typeof(Style))) {
                // Negative enum members are skipped, so they have no option data.
                if(Convert.ToInt32(s) >= 0) {
                    object[] _args = new object[] { s };
                    OptionDataType obj = GetObject(_signature, _args);
                    options.Add(obj);
                }
            }
            // Enum.GetValues sorts by unsigned magnitude, so negative members come last and the
            // first element is the smallest non-negative value.
            current = (Style)Enum.GetValues(typeof(Style)).GetValue(0);
        }

        /// <summary>
        /// Option types must declare a public constructor that takes the style type; that
        /// constructor is looked up and invoked with the style.
        /// </summary>
        protected OptionDataType GetObject(Type[] signature, object[] args) {
            return (OptionDataType)typeof(OptionDataType).GetConstructor(new Type[] { typeof(Style) }).Invoke(args);
        }

        public void set_current(Style s) {
            current = s;
        }

        public int get_count() {
            return options.Count;
        }

        /// <summary>
        /// Indexes options by the style's int value, so current must name a non-negative member.
        /// </summary>
        public OptionDataType get_current_option_data() {
            return options[Convert.ToInt32(current)];
        }

        public OptionDataType get_option_data_by_style(Style s) {
            return options[Convert.ToInt32(s)];
        }

        public OptionDataType get_option_data_by_idx(int idx) {
            return options[idx];
        }

        /// <summary>
        /// Maps an index back to a style through GetValues order, which matches option order for
        /// the non-negative members.
        /// </summary>
        public Style get_option_style_by_idx(int idx) {
            return (Style)Enum.GetValues(typeof(Style)).GetValue(idx);
        }

        /// <summary>
        /// Returns the first option with level 0 in enum order, or null when every option has been
        /// trained.
        /// </summary>
        public GirlLiveOptionData get_next_untrained_option_data() {
            foreach(OptionDataType option in options) {
                GirlLiveOptionData o = option as GirlLiveOptionData;
                if(o.level == 0) {
                    return o;
                }
            }
            return null;
        }

        public bool is_data_contained(OptionDataType data) {
            return options.Contains(data);
        }
    }

    /// <summary>
    /// Cup sizes as ints 0 to 5; LookData and get_origin_cup_fan_score_inc do arithmetic on the int
    /// value.
    /// </summary>
    public enum Cup {
        A, B, C, D, E, F,
    }

    /// <summary>
    /// Tier values double as points. LiveData multiplies them by 10 and EvaluatedResult sums them,
    /// so bad costs 10 points and perfect earns 20.
    /// </summary>
    public enum Match {
        bad = -1, normal = 0, good = 1, perfect = 2, 
    }
} // end of class GirlData
