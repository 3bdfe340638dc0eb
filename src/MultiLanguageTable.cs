using System.Collections.Generic;
using UnityEngine;
using System.IO;

public partial class MultiLanguageTable
{
    Font chn_simple_font;
    Font chn_traditional_font;

    public MultiLanguageTable() 
    { 
        // An "as Font" cast yields null when the resource is missing or not a Font.
        chn_simple_font = Resources.Load("UI/方正像素12") as Font;
        chn_traditional_font = Resources.Load("UI/FZCuYuan-M03T") as Font;
        InitTable();

        // CreateDirectory is skipped when the folder already exists; save code can assume
        // "Archives" is present once any table has been constructed.
        if (!Directory.Exists(Application.persistentDataPath + "/Archives/"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/Archives/");
        }
    }

    public static bool steam_init_error;

    public static Dictionary<string, string[]> table;

    public static List<string> harmony_strings;

    public static List<string> string_needs_harmonize;

    public static string harmony_string_stock;
}
