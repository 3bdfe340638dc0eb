/*
 * Loads two fonts, rebuilds the shared static lookup and string lists through InitTable, and
 * ensures an Archives folder exists under the persistent data path.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public partial class MultiLanguageTable
{
    Font chn_simple_font;
    Font chn_traditional_font;

    public MultiLanguageTable() 
    { 
        // The as cast gives null, not an exception, when the resource is missing or isn't a Font.
        chn_simple_font = Resources.Load("UI/方正像素12") as Font;
        chn_traditional_font = Resources.Load("UI/FZCuYuan-M03T") as Font;
        // InitTable replaces the static collections, so each new instance discards whatever
        // earlier instances left in them.
        InitTable();

        if (!Directory.Exists(Application.persistentDataPath + "/Archives/"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/Archives/");
        }
    }

    // Builds the table from every add_* filler. The word lists stay empty: src holds no words for them.
    static void InitTable()
    {
        table = new Dictionary<string, string[]>();
        harmony_strings = new List<string>();
        string_needs_harmonize = new List<string>();
        add_girl_live_lines();
        add_fans_meeting_lines();
        add_camgirl_title_lines();
        add_ability_skilled_tooltip_lines();
        add_shooter_lines();
        add_fans_letter_words();
        add_furniture_lines();
        add_value_lines();
    }

    public static bool steam_init_error;

    public static Dictionary<string, string[]> table;

    public static List<string> harmony_strings;

    public static List<string> string_needs_harmonize;

    public static string harmony_string_stock;
}
