/*
 * Serializable record of one fan letter: the fan's type, name, amount given and the lines of the
 * letter. The type constructor generates random content for normal and rich fans, and the copy
 * constructor duplicates a prepared letter. The parameterless one leaves every field at its
 * default.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class FansLetter
{
    /// <summary>
    /// normal and rich are negative; the other types count up from 0 and are the ones FansLetterUI
    /// treats as special.
    /// </summary>
    public enum FansType
    {
        normal = -2,
        rich = -1,
        用父母钱刷礼物的少年 = 0,
        卖女父亲 = 1,
        挪用公款 = 2,
        偷盗打赏 = 3,
        后悔打赏 = 4,
        偷朋友钱为听主播谢谢 = 5,
        小学生装土豪 = 6,
        暴躁欲望男 = 7,
        老人打赏 = 8,
        IT备胎男 = 9,
    };

    public FansType fans_type;

    public string fans_name;

    /// <summary>
    /// Amount the fan gave; FansLetterUI charges this back when the gift is returned.
    /// </summary>
    public int fans_money_used;
    public List<string> letter_words = new List<string>();

    public FansLetter() { }

    public FansLetter(FansType type)
    {
        fans_type = type;
        init_fans_letter();
    }

    public FansLetter(FansLetter special_fans_letter)
    {
        fans_type = special_fans_letter.fans_type;
        fans_name = special_fans_letter.fans_name;
        fans_money_used = special_fans_letter.fans_money_used;
        // The list is copied, so later edits to this letter leave the source's lines unchanged.
        letter_words = new List<string>(special_fans_letter.letter_words);
    }

    /// <summary>
    /// Only normal and rich produce content; any other type leaves name, amount and lines as they
    /// were, so a special letter built from its type alone has no lines. Each call clears and
    /// refills the lines.
    /// </summary>
    public void init_fans_letter()
    {
        if (fans_type == FansType.normal)
        {
            fans_name = Globals.random_fans_name();
            // Integer Range excludes its upper bound, so this gives 3 to 15 thousand: 3000 to
            // 15000 in steps of 1000.
            fans_money_used = UnityEngine.Random.Range(3, 16) * 1000;

            letter_words.Clear();

            // Five lines in fixed order (hi, try_talk, show_love, top, end), each a language-table
            // key with a random suffix below its bound, so greetings use suffixes 0 to 7.
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_normal_hi_" + UnityEngine.Random.Range(0, 8)));
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_normal_try_talk_" + UnityEngine.Random.Range(0, 14)));
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_normal_show_love_" + UnityEngine.Random.Range(0, 16)));
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_normal_top_" + UnityEngine.Random.Range(0, 11)));
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_normal_end_" + UnityEngine.Random.Range(0, 17)));
        }
        else if (fans_type == FansType.rich)
        {
            fans_name = Globals.random_fans_name();
            // 30 to 200 thousand, that is 30000 to 200000.
            fans_money_used = UnityEngine.Random.Range(30, 201) * 1000;

            letter_words.Clear();

            letter_words.Add(MultiLanguageTable.GetText("fans_letter_rich_hi_" + UnityEngine.Random.Range(0, 9)));
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_rich_try_talk_" + UnityEngine.Random.Range(0, 10)));
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_rich_ask_" + UnityEngine.Random.Range(0, 13)));
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_rich_show_money_" + UnityEngine.Random.Range(0, 11)));
            letter_words.Add(MultiLanguageTable.GetText("fans_letter_rich_end_" + UnityEngine.Random.Range(0, 10)));
        }
    }
}
