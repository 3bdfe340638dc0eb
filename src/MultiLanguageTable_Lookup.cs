/*
 * Turns a text key into the string for the current language, with Globals.current_language used as
 * the index into each key's per-language array. SetText writes the result of GetText into a UI
 * Text. GetText fills in any arguments and then, unless steam_launch is set and the test flag is
 * off, passes the result through get_harmonized_text. For the Chinese language,
 * get_harmonized_text rewrites or masks terms. GetKey does the reverse lookup from text to key. A
 * missing key falls back to the key itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Resources;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class MultiLanguageTable
{
    public void SetText(Text uiText, string key, params string[] strings)
    {
        if(uiText == null) {
            // A null target trips the assert and the method returns without writing anything.
            global::Globals.Assert(false, "");
            return;
        }

        var ml_ui = uiText as MultiLanguageUIText;
        // The first key is cached only while the cache is empty, so later calls with other keys
        // never overwrite it.
        if(ml_ui != null && ml_ui.key_cache == "") {
            ml_ui.key_cache = key;
        }

        if(table.ContainsKey(key)) {
            uiText.text = GetText(key, strings);
        }
        else {
            uiText.text = key;
        }
    }

    public static string GetText(string key, params string[] strings)
	{
        if (!UnityEngine.Application.isPlaying)
        {
            if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Title"))
            {
                return key;
            }
        }

        string str = "";
		if(table.ContainsKey(key)) {
			// With no arguments the table string is returned as is, so literal braces stay
			// untouched. With arguments, string.Format fills the placeholders; for example, "{0}
			// fans" with "12" gives "12 fans".
			if(strings == null || strings.Length == 0) {
				str = table[key][(int)global::Globals.current_language];
			}
			else {
				str = table[key][(int)global::Globals.current_language];
				str = string.Format(str, strings);
			}
		}
		else {
			return key;
		}

        // Harmonizing runs when steam_launch is false, or whenever test_harmonized_erotic_news
        // forces it.
        if(!global::Globals.steam_launch || global::Globals.test_harmonized_erotic_news)
        {
            str = get_harmonized_text(str);
        }
       

        return str;
	}

    public static string GetKey(string text, int language)
    {
        // This is a linear scan that returns the first entry whose text in the given language
        // matches. The language must be a valid index into every entry's array; when nothing
        // matches, the text itself is returned.
        foreach(var i in table)
        {
            if(i.Value[language] == text)
            {
                return i.Key;
            }
        }
        return text;
    }

    static string get_harmonized_text(string original)
    {
        // Only the Chinese language is rewritten; every other language gets its text back
        // unchanged.
        if(global::Globals.current_language != global::Globals.Languages.china)
        {
            return original;
        }

        if(original.Contains("中小学生"))
        {
            original = original.Replace("中小学生", "益智健身");
        }
        // These equality checks only fire when the whole string is exactly the term, so longer
        // text containing it keeps its wording.
        if(original == "小学生")
        {
            original = original.Replace("小学生", "大一学生");
        }
        if (original == "初中生")
        {
            original = original.Replace("初中生", "大二学生");
        }
        if (original == "高中生")
        {
            original = original.Replace("高中生", "大三学生");
        }
        if (original == "大学生")
        {
            original = original.Replace("大学生", "大四学生");
        }
        if(original.Contains("前职业：\n高中生"))
        {
            original = original.Replace("前职业：\n高中生", "前职业：\n无");
        }
        if(original.Contains("她们中间有没有你想签约的姑娘呢"))
        {
            original = original.Replace("她们中间有没有你想签约的姑娘呢", "她们中间有没有你想签约的主播呢");
        }
        if(original.Contains("许多男性粉丝最喜欢的活动就是撸啊撸啊撸啊撸..."))
        {
            original = original.Replace("许多男性粉丝最喜欢的活动就是撸啊撸啊撸啊撸...", "野生的提莫从草丛里跳出来了！");
        }

        if (original.Contains("主播柔软的身体吸引着不少车"))
        {
            original = original.Replace("主播柔软的身体吸引着不少车友。", "加速新陈代谢，去除体内废物，形体修复、调理养颜从内及外。");
        }

        if (original == "撸啊撸")
        {
            original = original.Replace("撸啊撸", "德玛联萌");
        }

        if(original.Contains("风情性感"))
        {
            original = original.Replace("风情性感", "风情万种");
        }
        if (original.Contains("大尺度"))
        {
            original = original.Replace("大尺度", "风情万种");
        }
        if(original.Contains("义乳"))
        {
            original = original.Replace("义乳", "填充物");
        }
        if (original.Contains("提升2个罩杯"))
        {
            original = original.Replace("提升2个罩杯", "大幅提升胸围");
        }
        if(original.Contains("罩杯"))
        {
            original = original.Replace("罩杯", "胸围");
        }
        if (original.Contains("瘦狐"))
        {
            original = original.Replace("瘦狐", "胡搜");
        }
        if(original.Contains("摆渡"))
        {
            original = original.Replace("摆渡", "度娘");
        }
        // Text containing this term returns here and skips all later rewrites, including the
        // masking loop.
        if(original.Contains("拘留"))
        {
            return original;
        }

        //两个else if不能随意改变顺序，气泡小怪由“软色情”替换成“色情”，放在前面会变成“软”+“”
        if (original.Contains("软色情"))
        {
            original = original.Replace("软色情", "“不雅”");
        }
        else if (original.Contains("色情"))
        {
            original = original.Replace("色情", "“不雅”");
        }

        if(original.Contains("年纪稍大的观众就好这一口"))
        {
            original = original.Replace("年纪稍大的观众就好这一口", "年纪稍大的观众喜欢");
        }

        // Entries are applied in collection order and each is replaced with four asterisks, so an
        // earlier entry can mask part of a later one before it is checked.
        foreach (var i in string_needs_harmonize)
        {
            if(original.Contains(i))
            {
                original = original.Replace(i, "****");
            }
        }
        return original;
    }
}
