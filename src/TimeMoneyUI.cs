/*
 * Rewrites the date, hour and cash labels every frame from Globals.self through the language
 * table.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeMoneyUI : Actor
{
    public MultiLanguageUIText date_text;
    public MultiLanguageUIText hour_text;
    public MultiLanguageUIText money_text;
    public override void FrameFunc()
    {
        base.FrameFunc();
        Globals.languageTable.SetText(
            date_text, 
            "date-no-hour", 
            new string[] {
            Globals.self.date.Year.ToString(), 
            Globals.self.date.Month.ToString(), 
            Globals.self.date.Day.ToString() });
        Globals.languageTable.SetText(
            hour_text,
            "date_hour", 
            new string[] { Globals.self.date.Hour.ToString() });
        // Cash is truncated toward zero, so 1234.9 shows as 1234 and −0.5 shows as 0.
        Globals.languageTable.SetText(
            money_text,
                ((int)(float)Globals.self.cash_amount).ToString()
            );
    }
}
