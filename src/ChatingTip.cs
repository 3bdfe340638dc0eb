/*
 * Shows a chatting status whose row of dots is redrawn every 0.3 seconds, so the dots animate. The
 * redraw keeps going until one of the outcome methods stops it and puts a fixed localized message
 * in its place. The pending redraw is kept in chating_comma_action so that whichever method runs
 * next can remove it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatingTip : Actor
{
    int comma_counter = 0;
    public MultiLanguageUIText tip;

    Cocos2dAction chating_comma_action = null;

    public void Chating()
    {
        tip.text = MultiLanguageTable.GetText("chating");
        tip.text += "\n";
        // The dot count runs 0, 1, 2, 3 and then starts over. For example, a counter of 3 draws
        // three dots, rises to 4, and is reset to 0 for the next tick.
        for (int i = 0; i < comma_counter; i++)
        {
            tip.text += (".");
        }
        tip.text += ("\n" + MultiLanguageTable.GetText("no-need-instructions-for-now"));
        comma_counter++;
        if (comma_counter > 3)
        {
            comma_counter = 0;
        }
        // Each call schedules the next one, so the text keeps refreshing itself. The returned
        // action is stored so that the outcome methods can cancel the loop.
        chating_comma_action = SleepThenCallFunction(0.3f, delegate ()
        {
            Chating();
        }, true);
    }

    public void Chated()
    {
        // The dot loop is stopped before the final text is written, because otherwise the next
        // tick would overwrite it.
        if (chating_comma_action != null)
        {
            RemoveAction(ref chating_comma_action);
        }
        Globals.languageTable.SetText(tip, "chated");
    }

    public void long_term_client_succeed()
    {
        if (chating_comma_action != null)
        {
            RemoveAction(ref chating_comma_action);
        }
        Globals.languageTable.SetText(tip, "long_term_client_succeed");
    }

    public void lost_a_rich_client()
    {
        if (chating_comma_action != null)
        {
            RemoveAction(ref chating_comma_action);
        }
        Globals.languageTable.SetText(tip, "lost_a_rich_client");
    }

    public void need_more_social_train()
    {
        if (chating_comma_action != null)
        {
            RemoveAction(ref chating_comma_action);
        }
        Globals.languageTable.SetText(tip, "new_more_social_lesson");
    }
    public void escort_client()
    {
        if (chating_comma_action != null)
        {
            RemoveAction(ref chating_comma_action);
        }
        Globals.languageTable.SetText(tip, "she_going_to_escort_client");
    }

}
