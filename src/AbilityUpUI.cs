/*
 * Shows a result window after a live program, listing which base abilities of the girl changed and
 * by how much, with her current value beside each. init_UI pauses office time and fills the window
 * from live_program_data and girl_ref, so both must be set before it runs. close_function is wired
 * to both the confirm and close callbacks; it resumes time and can advance the tutorial.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AbilityUpUI : CommonWindowUI
{
    public Girl girl_ref;

    public BigCommonWnd big_common_wnd;
    public MultiLanguageUIText confirm_text;
    public MultiLanguageUIText ability_add_text;
    public Image icon;

    public LiveProgramData live_program_data;

    /// <summary>
    /// Both buttons route to close_function, so the PauseTime(true) made here is matched by
    /// PauseTime(false) whichever one the player presses.
    /// </summary>
    public override void init_UI()
    {
        Globals.office_scene.PauseTime(true);

        big_common_wnd.confirm_function = () =>
        {
            close_function();
        };
        big_common_wnd.close_function = () =>
        {
            close_function();
        };
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.portrait_static.sprite = girl_ref.girl_data.portrait_static;

        icon.sprite = live_program_data.icon;

        Globals.languageTable.SetText(big_common_wnd.title, "ability_add");

        ability_add_text.text = "";

        // The format "+#;-#;0" puts a sign on both positive and negative values, and zero adds are
        // skipped. A talented trend shows double the stored add, e.g. an art_base_ability_add of 3
        // appears as +6, while accept shows the stored value, +3.
        if (live_program_data.trend == GirlLiveOptionData.Trend.talented)
        {
            if (live_program_data.art_base_ability_add != 0)
            {
                ability_add_text.text += MultiLanguageTable.GetText("art_base_ability") + (live_program_data.art_base_ability_add * 2).ToString("+#;-#;0");
                // The girl's current base value in this stat follows in full-width parentheses,
                // and each entry ends with a blank line to separate it from the next.
                ability_add_text.text += "（" + girl_ref.girl_data.attractive_ability_data.ability_base_data.art.ToString() + "）\n\n";
            }
            if (live_program_data.game_base_ability_add != 0)
            {
                ability_add_text.text += MultiLanguageTable.GetText("game_base_ability") + (live_program_data.game_base_ability_add * 2).ToString("+#;-#;0");
                ability_add_text.text += "（" + girl_ref.girl_data.attractive_ability_data.ability_base_data.game.ToString() + "）\n\n";
            }
            if (live_program_data.talk_base_ability_add != 0)
            {
                ability_add_text.text += MultiLanguageTable.GetText("talk_base_ability") + (live_program_data.talk_base_ability_add * 2).ToString("+#;-#;0");
                ability_add_text.text += "（" + girl_ref.girl_data.attractive_ability_data.ability_base_data.talk.ToString() + "）\n\n";
            }
            // Drops the last "\n\n".
            ability_add_text.text = ability_add_text.text.TrimEnd();

            Globals.languageTable.SetText(confirm_text, "very_good");
        }
        else if (live_program_data.trend == GirlLiveOptionData.Trend.accept)
        {
            if (live_program_data.art_base_ability_add != 0)
            {
                ability_add_text.text += MultiLanguageTable.GetText("art_base_ability") + live_program_data.art_base_ability_add.ToString("+#;-#;0");
                ability_add_text.text += "（" + girl_ref.girl_data.attractive_ability_data.ability_base_data.art.ToString() + "）\n\n";
            }
            if (live_program_data.game_base_ability_add != 0)
            {
                ability_add_text.text += MultiLanguageTable.GetText("game_base_ability") + live_program_data.game_base_ability_add.ToString("+#;-#;0");
                ability_add_text.text += "（" + girl_ref.girl_data.attractive_ability_data.ability_base_data.game.ToString() + "）\n\n";
            }
            if (live_program_data.talk_base_ability_add != 0)
            {
                ability_add_text.text += MultiLanguageTable.GetText("talk_base_ability") + live_program_data.talk_base_ability_add.ToString("+#;-#;0");
                ability_add_text.text += "（" + girl_ref.girl_data.attractive_ability_data.ability_base_data.talk.ToString() + "）\n\n";
            }
            ability_add_text.text = ability_add_text.text.TrimEnd();

            Globals.languageTable.SetText(confirm_text, "good");
        }
        else
        {
            // Any other trend means the girl refused, so no numbers are shown, only a refusal
            // message and a matching confirm label.
            Globals.languageTable.SetText(ability_add_text, "girl_refuse_program_so_no_add");
            Globals.languageTable.SetText(confirm_text, "so_ok");
        }
    }

    public void close_function()
    {
        Globals.office_scene.PauseTime(false);
        // Moves the tutorial forward one step only when it is waiting at the
        // train_girl_program_player_move step; at any other step, closing just resumes time.
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.train_girl_program_player_move)
        {
            Globals.self.assist_idx++;
            Globals.office_scene.NextAssist();
        }
    }
}
