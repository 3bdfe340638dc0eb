/*
 * Defines the arrangement history record and the set that holds it, plus the tutorial and
 * difficulty enums used by PlayerInfo. ArrangeHistory compares by program, voice and cloth, so the
 * HashSet keeps each combination once, and the static queries scan Globals.self.arrange_history to
 * say whether a pairing has been tried. AssistTutorial values are saved by name and compared by
 * order, while Difficulty is saved as its number.
 */
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class PlayerInfo
{
    public class ArrangeHistory
    {
        public LiveProgramData.LiveProgram program;
        public VoiceData.VoiceStyle voice;
        public ClothStyleData.ClothStyleType cloth;

        /// <summary>
        /// Two entries are equal when all three fields match; the cast uses as, so the argument is
        /// expected to be an ArrangeHistory.
        /// </summary>
        public override bool Equals(object obj)
        {
            ArrangeHistory tmp = obj as ArrangeHistory;
            return program == tmp.program && voice == tmp.voice && cloth == tmp.cloth;
        }


        /// <summary>
        /// Built from the hash codes of the three names, so equal entries hash alike, as HashSet
        /// requires; string hashes can differ between runtimes, so the value is not one to store.
        /// </summary>
        public override int GetHashCode()
        {
            return program.ToString().GetHashCode() + voice.ToString().GetHashCode() + cloth.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Every query here is static and reads Globals.self.arrange_history, whatever instance it
    /// might be reached through.
    /// </summary>
    public class ArrangeHistoryList : HashSet<ArrangeHistory>
    {
        /// <summary>
        /// True when any entry has the same program and voice, whatever its cloth.
        /// </summary>
        public static bool is_voice_option_tried(ArrangeHistory h)
        {
            foreach (PlayerInfo.ArrangeHistory i in Globals.self.arrange_history)
            {
                if (i.voice == h.voice && i.program == h.program)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// True when any entry has the same program and cloth, whatever its voice.
        /// </summary>
        public static bool is_cloth_option_tried(ArrangeHistory h)
        {
            foreach (PlayerInfo.ArrangeHistory i in Globals.self.arrange_history)
            {
                if (i.cloth == h.cloth && i.program == h.program)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A set lookup through the Equals and GetHashCode above, so all three fields must match.
        /// </summary>
        public static bool is_arrange_contained(ArrangeHistory h)
        {
            if (Globals.self.arrange_history.Contains(h))
                return true;
            return false;
        }

        /// <summary>
        /// The same check as is_voice_option_tried, taking the two values directly instead of an
        /// entry.
        /// </summary>
        public static bool is_program_x_voice_contained(LiveProgramData.LiveProgram program, VoiceData.VoiceStyle voice)
        {
            foreach (var h in Globals.self.arrange_history)
            {
                if (h.program == program && h.voice == voice)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The same check as is_cloth_option_tried, taking the two values directly.
        /// </summary>
        public static bool is_program_x_cloth_contained(LiveProgramData.LiveProgram program, ClothStyleData.ClothStyleType cloth)
        {
            foreach (var h in Globals.self.arrange_history)
            {
                if (h.program == program && h.cloth == cloth)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The steps run in order. RefreshResume compares them with &lt;= and saves store the name, so
    /// a new step must be inserted at its place in the sequence and existing names must stay.
    /// </summary>
    public enum AssistTutorial
    {
        welcome_and_need_help_or_not = 0,
        welcome,
        this_is_goal_ui,
        this_is_pause_btn,
        cancel_pause_move,
        recruit_tip,
        recruit_player_move,
        check_girl_info_tip,
        check_girl_info_player_move,
        this_is_girl_info,
        this_is_fans_number,
        try_arrange_program,
        arrange_program_player_move,
        try_choose_suitable_program,
        choose_suitable_program_player_move,
        try_choose_suitable_voice_and_cloth,
        decide_arrange_player_move,
        after_arrange_program,
        wait_for_report,
        try_collect_gift,
        collect_gift_player_move,
        after_collect_gift,
        try_train_girl_program,
        train_girl_program_player_move,
        also_can_train_voice_and_buy_cloth,
        buy_facility_tip,
        buy_facility_player_move,
        start_up_cash,
        try_platforms_tip,
        try_platforms_player_move,
        after_platforms,
        try_promote,
        try_promote_player_move,
        exposure_explain,
        bad_public_opinion_explain,
        room_manager_explain,
        bad_public_opinion_shooter_explain,
        boss_ability_explain,
        furniture_explain,
        first_kpi,
        first_kpi_player_move,
        rent_a_room_target,
        rent_a_room_player_move,
        over
    }

    /// <summary>
    /// Saved as an int, so reordering would change what older saves mean; Max sits between Normal
    /// and Hard in this order.
    /// </summary>
    public enum Difficulty
    {
        Easy,
        Normal,
        Max,
        Hard,
        Hell,
    }
}
