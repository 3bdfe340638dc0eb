/*
 * Fills the shared static lookup table with the chat lines an audience posts. The first group is
 * hostile or mocking lines under bad_msg_N, followed by two named placeholders for filtered text.
 * The last group is compliments under good_msg_N. Each key maps to a five-slot array of
 * per-language strings. The one method writes straight into the table with Dictionary.Add, so it
 * must run only once per table. A repeated key throws there and leaves every entry added before it
 * in place. Some compliments are composite-format templates that must get one argument through
 * string.Format before display.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;


public partial class MultiLanguageTable
{
    /// <summary>
    /// Adds the audience chat lines: bad_msg_0 to bad_msg_117, the two filtered-message
    /// placeholders, and good_msg_0 to good_msg_53. Dictionary.Add throws ArgumentException on a
    /// key that already exists. A second call on the same table therefore stops at bad_msg_0, and
    /// so does any other filler that used one of these keys first.
    /// </summary>
    public static void add_shooter_lines()
    {
        // Slot order for every entry: 0 is simplified Chinese, 1 is English, 2 is traditional
        // Chinese, and 3 and 4 are left empty. Every array here keeps exactly five elements, so a
        // new entry should too. An index past the end of a shorter array throws
        // IndexOutOfRangeException.
        table.Add("bad_msg_0",new string[]{
            "这丫声音吓哭我了",
            "This voice scared me to cry ",
            "這丫聲音嚇哭我了",
						"",
						""
        });

        // Each Add stores a reference to a newly allocated array, and nothing in this method
        // copies it. Code that writes into an array it reads back from the table therefore changes
        // the stored entry for every later reader.
        table.Add("bad_msg_1", new string[] {
            "鳖装了，一看就是整过",
            "When the turtle is loaded, it looks like a whole turtle.",
            "别裝了，一看就是整過",
						"",
						""
        });

        // The English slot is one word while the Chinese slots repeat a character three times.
        // Slots are independent strings, and nothing requires their length or word count to match.
        table.Add("bad_msg_2", new string[] {
            "丑丑丑",
            "Ugly",
            "醜醜醜",
						"",
						""
        });

        // Punctuation is stored exactly as typed. The English slot here uses a full-width question
        // mark, and nothing in this method normalises characters, so it is read back unchanged.
        table.Add("bad_msg_3", new string[] {
            "妹子，约不",
            "Girl,date？",
            "妹子，約不",
						"",
						""
        });

        // The digits 200 are plain characters, not a format item. Only a brace pair such as {0} is
        // special to string.Format, so this line formats to itself even when an argument is
        // passed.
        table.Add("bad_msg_4", new string[] {
            "200一晚怎么样",
            "How about 200 a night?",
            "200一晚怎麽樣",
						"",
						""
        });

        // With the default string comparer, lookups are exact and case-sensitive. Bad_msg_5 or
        // bad_msg_05 would miss this entry, because numeric suffixes are written without leading
        // zeros.
        table.Add("bad_msg_5", new string[] {
            "这也敢直播",
            "This also dare to live",
            "這也敢直播",
						"",
						""
        });

        // A duplicate key aborts the rest of the fill. For example, if bad_msg_6 were added a
        // second time in place of bad_msg_60, that Add would throw. bad_msg_0 to bad_msg_59 would
        // stay in the table, and nothing after them would be inserted.
        table.Add("bad_msg_6", new string[] {
            "来封你爷爷我啊",
            "Come and ban me, your grandfather",
            "來封你爺爺我啊",
						"",
						""
        });

        // Slots 0 and 2 hold identical text here because the simplified and traditional forms
        // coincide. The same string in several slots is allowed; only duplicate keys are rejected.
        table.Add("bad_msg_7", new string[] {
            "看的我都硬了",
            "Look at me hard",
            "看的我都硬了",
						"",
						""
        });

        // The height is written as 1米5 in Chinese and 1.5 in English. The period is a literal
        // character with no braces around it, so string.Format leaves it as it is.
        table.Add("bad_msg_8", new string[] {
            "讲个笑话，这主播有1米5",
            "Tell a joke, this streamer is 1.5 meter tall",
            "講個笑話，這主播有1米5",
						"",
						""
        });

        table.Add("bad_msg_9", new string[] {
            "孤儿主播",
            "Orphan streamer",
            "孤兒主播",
						"",
						""
        });

        table.Add("bad_msg_10", new string[] {
            "给爷来个洗澡直播",
            "Give ye a bath live",
            "給爺來個洗澡直播",
						"",
						""
        });

        // The apostrophe sits inside a double-quoted C# literal, so it needs no escaping. Only a
        // double quote or a backslash would.
        table.Add("bad_msg_11", new string[] {
            "大妈，吃晚饭了吗",
            "Ma 'am, have you had dinner?",
            "大媽，吃晚飯了嗎",
						"",
						""
        });

        table.Add("bad_msg_12", new string[] {
            "小龊逼",
            "Little dirty pussy",
            "小齪逼",
						"",
						""
        });

        // Slot 2 uses a different second-person character from slot 0. Each slot is its own
        // literal and is not converted from slot 0, so editing one slot never updates the others.
        table.Add("bad_msg_13", new string[] {
            "凉凉送给你",
            "Cool cool for you",
            "涼涼送給妳",
						"",
						""
        });

        table.Add("bad_msg_14", new string[] {
            "神烦这个比主播",
            "God hates this streamer.",
            "神煩這個比主播",
						"",
						""
        });

        table.Add("bad_msg_15", new string[] {
            "胖够了吗？",
            "Fat enough?",
            "胖夠了嗎？",
						"",
						""
        });

        table.Add("bad_msg_16", new string[] {
            "别扣鼻屎，谢谢",
            "No boogers, thank you.",
            "別扣鼻屎，謝謝",
						"",
						""
        });

        // Latin capitals stored in the Chinese slots are kept verbatim. Mixing scripts inside one
        // string has no effect on how the array is indexed.
        table.Add("bad_msg_17", new string[] {
            "真NM恶心的声音",
            "Damn!disgusting sound.",
            "真NM惡心的聲音",
						"",
						""
        });

        table.Add("bad_msg_18", new string[] {
            "真是做的一比",
            "It's really a big trouble",
            "真是做的一比",
						"",
						""
        });

        // The English slot has no space after its comma. Spacing is part of the stored value and
        // comes back exactly as written.
        table.Add("bad_msg_19", new string[] {
            "滚，贼难听",
            "Get out of here,so unpleasant",
            "滾，賊難聽",
						"",
						""
        });

        table.Add("bad_msg_20", new string[] {
            "我也算是服气了，这也算美？",
            "I'm convinced. Is that beautiful?",
            "我也算是服氣了，這也算美？",
						"",
						""
        });

        table.Add("bad_msg_21", new string[] {
            "真有钱，这主播竟然有个飞机场",
            "How rich! This streamer has an airport.",
            "真有錢，這主播竟然有個飛機場",
						"",
						""
        });

        table.Add("bad_msg_22", new string[] {
            "你就是个胎神",
            "You are a womb god.",
            "你就是個胎神",
						"",
						""
        });

        table.Add("bad_msg_23", new string[] {
            "一瓶卸妆水，照亮你的美",
            "A bottle of makeup remover to brighten your beauty",
            "一瓶卸妝水，照亮妳的美",
						"",
						""
        });

        // The prices and pack counts are display text only. Nothing here parses them, so changing
        // them alters only what is shown.
        table.Add("bad_msg_24", new string[] {
            "卖纸巾啦，3元一包，10元三包",
            "Sell paper towels, 3 yuan a pack, 10 yuan three packs.",
            "賣紙巾啦，3元一包，10元三包",
						"",
						""
        });

        table.Add("bad_msg_25", new string[] {
            "谢谢你治好了我多年的阳痿",
            "Thank you for curing my impotence.",
            "謝謝你治好了我多年的陽痿",
						"",
						""
        });

        table.Add("bad_msg_26", new string[] {
            "求表演鞭炮炸屌",
            "Perform blast with firecrackers",
            "求表演鞭炮炸屌",
						"",
						""
        });

        table.Add("bad_msg_27", new string[] {
            "真是废物一样",
            "What a piece of crap!",
            "真是廢物一樣",
						"",
						""
        });

        table.Add("bad_msg_28", new string[] {
            "爷来给你上个香",
            "Let me give you some incense.",
            "爺來給你上個香",
						"",
						""
        });

        table.Add("bad_msg_29", new string[] {
            "发型真丑真想打",
            "Hair is so ugly, I want to fight it.",
            "發型真醜真想打",
						"",
						""
        });

        // The digits 10 and 0 are plain text. A composite-format item needs braces, so this line
        // contains a 0 but no placeholder.
        table.Add("bad_msg_30", new string[] {
            "给草10分，不给0分",
            "Ten for fuck, zero for none",
            "給草10分，不給0分",
						"",
						""
        });

        // XXX is literal text, not a substitution marker. string.Format replaces only brace items,
        // so the three letters are always shown as they are.
        table.Add("bad_msg_31", new string[] {
            "主播肯定被XXX干过",
            "The streamer must have been fucked by XXX.",
            "主播肯定被XXX幹過",
						"",
						""
        });

        table.Add("bad_msg_32", new string[] {
            "尽搞些花里胡哨的没用玩意儿",
            "All this frippery",
            "盡搞些花裏胡哨的沒用玩意兒",
						"",
						""
        });

        table.Add("bad_msg_33", new string[] {
            "把脸盖住，效果一样",
            "Cover your face, the same effect",
            "把臉蓋住，效果一樣",
						"",
						""
        });

        table.Add("bad_msg_34", new string[] {
            "哎，抬走吧，下一位可好",
            "Oh, take it away. How's the next one?",
            "哎，擡走吧，下一位可好",
						"",
						""
        });

        // Slot 1 is a free adaptation that names someone different from slots 0 and 2. Slots need
        // not be word-for-word equivalents of each other.
        table.Add("bad_msg_35", new string[] {
            "我宁愿喜欢贾玲",
            "I would rather like Susan Boyle",
            "我寧願喜歡賈玲",
						"",
						""
        });

        table.Add("bad_msg_36", new string[] {
            "真的和肥婆差不多",
            "It's really like a fat woman.",
            "真的和肥婆差不多",
						"",
						""
        });

        table.Add("bad_msg_37", new string[] {
            "好无聊的舞蹈，好无聊的妹子",
            "What a boring dance, what a boring girl",
            "好無聊的舞蹈，好無聊的妹子",
						"",
						""
        });

        // Latin letters inside the Chinese slots are stored unchanged. The dictionary value is an
        // array of arbitrary strings, with no check on script.
        table.Add("bad_msg_38", new string[] {
            "GUN远点可好",
            "Go out plz",
            "GUN遠點可好",
						"",
						""
        });

        table.Add("bad_msg_39", new string[] {
            "有胸吗？你还捂？",
            "Do you have breasts? You're still holding it?",
            "有胸嗎？你還捂？",
						"",
						""
        });

        table.Add("bad_msg_40", new string[] {
            "只有我一个人觉得很假吗",
            "Am I the only one who thinks it's fake?",
            "只有我一個人覺得很假嗎",
						"",
						""
        });

        table.Add("bad_msg_41", new string[] {
            "劫后余生的感觉，求放过",
            "The feeling of surviving, please forgive me",
            "劫後余生的感覺，求放過",
						"",
						""
        });


        table.Add("bad_msg_42", new string[] {
            "这主播只适合唱大悲咒",
            "This streamer is only fit to sing the great mercy mantra",
            "這主播只適合唱大悲咒",
						"",
						""
        });

        table.Add("bad_msg_43", new string[] {
            "你在床上肯定叫的很好听",
            "You must sound good in bed.",
            "你在床上肯定叫的很好聽",
						"",
						""
        });

        table.Add("bad_msg_44", new string[] {
            "快点给爷来一段波动拳",
            "Come on, give ye a wave punch.",
            "快點給爺來一段波動拳",
						"",
						""
        });

        table.Add("bad_msg_45", new string[] {
            "太不敬业了",
            "Too disengaged.",
            "太不敬業了",
						"",
						""
        });

        table.Add("bad_msg_46", new string[] {
            "老阿姨，不可以",
            "No, auntie",
            "老阿姨，不可以",
						"",
						""
        });

        table.Add("bad_msg_47", new string[] {
            "卸妆秒变鬼",
            "Take off your makeup and turn into a ghost",
            "卸妝秒變鬼",
						"",
						""
        });

        // The two text lines below are indented further than their neighbours. The compiler
        // ignores whitespace outside the quotes, so only the characters between the quotes reach
        // the table.
        table.Add("bad_msg_48", new string[] {
            "要这主播的私密视频找我，你懂的",
             "This streamer's private video. If you want, call me",
             "要這主播的私密視頻找我",
						"",
						""
        });

        table.Add("bad_msg_49", new string[] {
            "妹子想喝营养快线吗",
            "Do you want some cum",
            "妹子想喝營養快線嗎",
						"",
						""
        });

        table.Add("bad_msg_50", new string[] {
            "对A",
            "Small tits",
            "对A",
						"",
						""
        });

        // From here through bad_msg_117, slot 1 holds the simplified Chinese text rather than an
        // English line. Anything that reads slot 1 gets Chinese text for these keys.
        table.Add("bad_msg_51", new string[] {
           "这傻帽笑死老子了",
            "这傻帽笑死老子了",
            "這傻帽笑死老子了",
						"",
						""
        });

        // In this range slots 0 and 1 are the same literal. C# interns equal string literals, so
        // both array elements may refer to one string instance, but each is still a separate
        // element.
        table.Add("bad_msg_52", new string[] {
            "你是便秘了么",
            "你是便秘了么",
            "你是便秘了麼",
						"",
						""
        });

        table.Add("bad_msg_53", new string[] {
            "蛇蝎毒妇母老虎",
            "蛇蝎毒妇母老虎",
            "蛇蠍毒婦母老虎",
						"",
						""
        });

        table.Add("bad_msg_54", new string[] {
            "来让哥哥给你好好安排一记",
            "来让哥哥给你好好安排一记",
            "來讓哥哥給你好好安排一記",
						"",
						""
        });

        table.Add("bad_msg_55", new string[] {
            "整个人就是个二百五",
            "整个人就是个二百五",
            "整個人就是個二百五",
						"",
						""
        });

        table.Add("bad_msg_56", new string[] {
            "真大嘴鲶鱼",
            "真大嘴鲶鱼",
            "真大嘴鯰魚",
						"",
						""
        });

        table.Add("bad_msg_57", new string[] {
            "来让哥哥白嫖一下",
            "来让哥哥白嫖一下",
            "來讓哥哥白嫖一下",
						"",
						""
        });

        table.Add("bad_msg_58", new string[] {
            "人穷屁话多，想骗哥哥钱",
            "人穷屁话多，想骗哥哥钱",
            "人窮屁話多，想騙哥哥錢",
						"",
						""
        });

        table.Add("bad_msg_59", new string[] {
            "下垂萎缩啦大娘",
            "下垂萎缩啦大娘",
            "下垂萎縮啦大娘",
						"",
						""
        });

        table.Add("bad_msg_60", new string[] {
            "看到你我学会了入腹",
            "看到你我学会了入腹",
            "看到你我學會了入腹",
						"",
						""
        });

        table.Add("bad_msg_61", new string[] {
            "我宁愿喜欢大口九",
            "我宁愿喜欢大口九",
            "我寧願喜歡大口九",
						"",
						""
        });

        // All three filled slots are identical here, so selecting slot 0, 1 or 2 shows the same
        // line.
        table.Add("bad_msg_62", new string[] {
            "吔屎啦你",
            "吔屎啦你",
            "吔屎啦你",
						"",
						""
        });

        table.Add("bad_msg_63", new string[] {
            "你怎么跟沙皮一样",
            "你怎么跟沙皮一样",
            "你怎麼跟沙皮一樣",
						"",
						""
        });

        table.Add("bad_msg_64", new string[] {
            "就这还想当一姐",
            "就这还想当一姐",
            "就這還想當一姐",
						"",
						""
        });

        table.Add("bad_msg_65", new string[] {
            "这主播吓老子一跳",
            "这主播吓老子一跳",
            "這主播嚇老子一跳",
						"",
						""
        });

        // One long repeated phrase is stored as a single string. Nothing here limits length, so
        // any wrapping or truncation is left to whatever displays the text.
        table.Add("bad_msg_66", new string[] {
            "猪食伺候猪食伺候猪食伺候猪食伺候",
            "猪食伺候猪食伺候猪食伺候猪食伺候",
            "豬食伺候豬食伺候豬食伺候豬食伺候",
						"",
						""
        });

        table.Add("bad_msg_67", new string[] {
            "我有一只水箭龟你怕不怕",
            "我有一只水箭龟你怕不怕",
            "我有一隻水箭龜你怕不怕",
						"",
						""
        });

        table.Add("bad_msg_68", new string[] {
            "大凶之兆啊兄弟们",
            "大凶之兆啊兄弟们",
            "大凶之兆啊兄弟們",
						"",
						""
        });

        table.Add("bad_msg_69", new string[] {
            "老衲法号乱来，见不惯你这妖精",
            "老衲法号乱来，见不惯你这妖精",
            "老衲法號亂來，見不慣你這妖精",
						"",
						""
        });

        table.Add("bad_msg_70", new string[] {
            "小样，使劲嘚瑟吧",
            "小样，使劲嘚瑟吧",
            "小樣，使勁嘚瑟吧",
						"",
						""
        });

        table.Add("bad_msg_71", new string[] {
            "你若不堕落，我咋跟你过",
            "你若不堕落，我咋跟你过",
            "你若不墮落，我咋跟你過",
						"",
						""
        });

        table.Add("bad_msg_72", new string[] {
            "报告龟田君，这有个花姑娘",
            "报告龟田君，这有个花姑娘",
            "報告龜田君，這有個花姑娘",
						"",
						""
        });

        table.Add("bad_msg_73", new string[] {
            "请开始自爆卡车表演",
            "请开始自爆卡车表演",
            "請開始自爆卡車錶演",
						"",
						""
        });

        // The separator here is an ASCII comma, not the full-width comma used elsewhere.
        // string.Format reads a comma as alignment only inside braces, so this one is plain text.
        table.Add("bad_msg_74", new string[] {
            "这么大尺度,你咋不直播割腕",
            "这么大尺度,你咋不直播割腕",
            "這麼大尺度,你咋不直播割腕",
						"",
						""
        });

        table.Add("bad_msg_75", new string[] {
            "挺适合当中美合拍的女主角",
            "挺适合当中美合拍的女主角",
            "挺適合當中美合拍的女主角",
						"",
						""
        });

        table.Add("bad_msg_76", new string[] {
            "我还是喜欢看喝牛奶",
            "我还是喜欢看喝牛奶",
            "我還是喜歡看喝牛奶",
						"",
						""
        });

        table.Add("bad_msg_77", new string[] {
            "这个咱们摸一摸就过去了",
            "这个咱们摸一摸就过去了",
            "這個咱們摸一摸就過去了",
						"",
						""
        });

        table.Add("bad_msg_78", new string[] {
            "别封孤，孤好梦中骂人",
            "别封孤，孤好梦中骂人",
            "別封孤，孤好夢中罵人",
						"",
						""
        });

        table.Add("bad_msg_79", new string[] {
            "你咋不上天呢",
            "你咋不上天呢",
            "你咋不上天呢",
						"",
						""
        });

        table.Add("bad_msg_80", new string[] {
            "糟婆娘坏的很",
            "糟婆娘坏的很",
            "糟婆娘壞的很",
						"",
						""
        });

        table.Add("bad_msg_81", new string[] {
            "哥泥媒啊，我是泥大爷",
            "哥泥媒啊，我是泥大爷",
            "哥泥媒啊，我是泥大爺",
						"",
						""
        });

        table.Add("bad_msg_82", new string[] {
            "脑子进水了吧",
            "脑子进水了吧",
            "腦子進水了吧",
						"",
						""
        });

        table.Add("bad_msg_83", new string[] {
            "姑娘以后肯定嫁不出去了",
            "姑娘以后肯定嫁不出去了",
            "姑娘以後肯定嫁不出去了",
						"",
						""
        });

        table.Add("bad_msg_84", new string[] {
            "小妹需要陪伴不",
            "小妹需要陪伴不",
            "小妹需要陪伴不",
						"",
						""
        });

        table.Add("bad_msg_85", new string[] {
            "吓的我尿了一裤衩",
            "吓的我尿了一裤衩",
            "嚇的我尿了一褲衩",
						"",
						""
        });

        table.Add("bad_msg_86", new string[] {
            "你长得像火锅",
            "你长得像火锅",
            "你長得像火鍋",
						"",
						""
        });


        table.Add("bad_msg_87", new string[] {
            "是湿妹么？我是尼湿兄",
            "是湿妹么？我是尼湿兄",
            "是濕妹麼？我是尼濕兄",
						"",
						""
        });

        table.Add("bad_msg_88", new string[] {
            "别漏鼻毛，漏点其他的",
            "别漏鼻毛，漏点其他的",
            "別漏鼻毛，漏點其他的",
						"",
						""
        });

        table.Add("bad_msg_89", new string[] {
            "智商堪忧的才会喜欢你",
            "智商堪忧的才会喜欢你",
            "智商堪憂的才會喜歡你",
						"",
						""
        });

        // This is among the longest heckles. Because slot 1 repeats slot 0 in this range, the
        // English slot is just as long.
        table.Add("bad_msg_90", new string[] {
            "我不是针对你，我是说看直播的各位都是乐色",
            "我不是针对你，我是说看直播的各位都是乐色",
            "我不是針對你，我是說看直播的各位都是樂色",
						"",
						""
        });

        table.Add("bad_msg_91", new string[] {
            "垃圾还不让人说了",
            "垃圾还不让人说了",
            "垃圾還不讓人說了",
						"",
						""
        });

        table.Add("bad_msg_92", new string[] {
            "继续胡扯吧你",
            "继续胡扯吧你",
            "繼續胡扯吧你",
						"",
						""
        });

        table.Add("bad_msg_93", new string[] {
            "你是不是不把我奔雷手文泰来放在眼里",
            "你是不是不把我奔雷手文泰来放在眼里",
            "你是不是不把我奔雷手文泰來放在眼裡",
						"",
						""
        });

        table.Add("bad_msg_94", new string[] {
            "看的我心态血崩头皮发麻",
            "看的我心态血崩头皮发麻",
            "看的我心態血崩頭皮發麻",
						"",
						""
        });

        table.Add("bad_msg_95", new string[] {
            "强人锁男，男上加男",
            "强人锁男，男上加男",
            "強人鎖男，男上加男",
						"",
						""
        });

        table.Add("bad_msg_96", new string[] {
            "天王盖地虎，主播一米五",
            "天王盖地虎，主播一米五",
            "天王蓋地虎，主播一米五",
						"",
						""
        });

        table.Add("bad_msg_97", new string[] {
            "有人知道A股现在能赚钱吗",
            "有人知道A股现在能赚钱吗",
            "有人知道A股現在能賺錢嗎",
						"",
						""
        });

        table.Add("bad_msg_98", new string[] {
            "表情动作这么浮夸",
            "表情动作这么浮夸",
            "表情動作這麼浮誇",
						"",
						""
        });

        // bad_msg_99 is the last two-digit key, and the next one has three digits. Keys are whole
        // strings compared exactly, so the change in digit count needs no padding.
        table.Add("bad_msg_99", new string[] {
            "她在耍我们啊，兄弟们",
            "她在耍我们啊，兄弟们",
            "她在耍我們啊，兄弟們",
						"",
						""
        });

        // Heckle keys run from bad_msg_0 to bad_msg_117 with no gap. A new heckle should take the
        // next free number, bad_msg_118, because Add rejects a key that is already present.
        table.Add("bad_msg_100", new string[] {
            "好嗨哦，感觉人生已经达到了高潮",
            "好嗨哦，感觉人生已经达到了高潮",
            "好嗨哦，感覺人生已經達到了高潮",
						"",
						""
        });


        table.Add("bad_msg_101", new string[] {
            "兄弟们，盘它",
            "兄弟们，盘它",
            "兄弟們，盤它",
						"",
						""
        });

        table.Add("bad_msg_102", new string[] {
            "这逼装的我给满分",
            "这逼装的我给满分",
            "這逼裝的我給滿分",
						"",
						""
        });

        table.Add("bad_msg_103", new string[] {
            "裤子都脱了一半，给个机会嘛",
            "裤子都脱了一半，给个机会嘛",
            "褲子都脫了一半，給個機會嘛",
						"",
						""
        });

        table.Add("bad_msg_104", new string[] {
            "你奶奶个熊",
            "你奶奶个熊",
            "你奶奶個熊",
						"",
						""
        });

        table.Add("bad_msg_105", new string[] {
            "口合口合口合，哭丧大队么",
            "口合口合口合，哭丧大队么",
            "口合口合口合，哭喪大隊麼",
						"",
						""
        });

        table.Add("bad_msg_106", new string[] {
            "正义之师前来围观沙雕",
            "正义之师前来围观沙雕",
            "正義之師前來圍觀沙雕",
						"",
						""
        });

        table.Add("bad_msg_107", new string[] {
            "你莫跟老子闹眼子",
            "你莫跟老子闹眼子",
            "你莫跟老子鬧眼子",
						"",
						""
        });

        table.Add("bad_msg_108", new string[] {
            "我顶你个肺，废柴",
            "我顶你个肺，废柴",
            "我頂你個肺，廢柴",
						"",
						""
        });

        table.Add("bad_msg_109", new string[] {
            "滚犊子啊你",
            "滚犊子啊你",
            "滾犢子啊你",
						"",
						""
        });

        table.Add("bad_msg_110", new string[] {
            "请问有基佬群么",
            "请问有基佬群么",
            "請問有基佬群麼",
						"",
						""
        });

        table.Add("bad_msg_111", new string[] {
            "别侮辱我，我受过高等教育的，会讲英文",
            "别侮辱我，我受过高等教育的，会讲英文",
            "別侮辱我，我受過高等教育的，會講英文",
						"",
						""
        });

        table.Add("bad_msg_112", new string[] {
            "大家给我面子，我给大家金子，别调戏我妻子",
            "大家给我面子，我给大家金子，别调戏我妻子",
            "大家給我面子，我給大家金子，別調戲我妻子",
						"",
						""
        });

        table.Add("bad_msg_113", new string[] {
            "主播不能乱播，戏说不能胡说",
            "主播不能乱播，戏说不能胡说",
            "主播不能亂播，戲說不能胡說",
						"",
						""
        });

        table.Add("bad_msg_114", new string[] {
            "别播了，回家卖肉松饼我还能买几个",
            "别播了，回家卖肉松饼我还能买几个",
            "別播了，回家賣肉鬆餅我還能買幾個",
						"",
						""
        });

        table.Add("bad_msg_115", new string[] {
            "别嘲笑一个有梦想的主播，除非忍不住",
            "别嘲笑一个有梦想的主播，除非忍不住",
            "別嘲笑一個有夢想的主播，除非忍不住",
						"",
						""
        });

        table.Add("bad_msg_116", new string[] {
            "能不能把你嘴里的东西吐了",
            "能不能把你嘴里的东西吐了",
            "能不能把你嘴裡的東西吐了",
						"",
						""
        });

        // bad_msg_117 ends the numbered heckles: 118 keys, 0 to 117 inclusive. The two named
        // placeholder keys that follow are not part of that count.
        table.Add("bad_msg_117", new string[] {
            "兄弟们好无聊，有网站吗",
            "兄弟们好无聊，有网站吗",
            "兄弟們好無聊，有網站嗎",
						"",
						""
        });

        // Placeholder text shown in place of a filtered heckle. It is keyed by name, not by
        // number, so it is not part of the bad_msg_N sequence.
        table.Add("bad_msg_harmonized", new string[] {
            "（太脏，不予显示）",
            "(too dirty to show)",
            "（太髒，不予顯示）"
            ,""
            ,""
        });

        // Second filter-related key, also outside the numbered sequence. Its English slot reuses
        // the same text as bad_msg_harmonized.
        table.Add("harmony_needed", new string[] {
            "包含敏感词",
            "(too dirty to show)",
            "包含敏感词"
            , ""
            , ""
        });

        // Compliment keys start again at 0 and run from good_msg_0 to good_msg_53 with no gap. A
        // new compliment should take good_msg_54.
        table.Add("good_msg_0", new string[] {
            "长得漂亮说什么都是对的",
            "It's all right to be beautiful.",
            "長得漂亮說什麼都是對的"
            , ""
            , ""
        });


        // Compliment entries put each separating comma at the start of the next line. The layout
        // still yields exactly five elements: three texts and two empty strings.
        table.Add("good_msg_1", new string[] {
            "挺好看的",
            "It looks good.",
            "挺好看的"
            , ""
            , ""
        });

        table.Add("good_msg_2", new string[] {
            "头发真漂亮",
            "What beautiful hair!",
            "頭髮真漂亮"
            , ""
            , ""
        });

        table.Add("good_msg_3", new string[] {
            "美美哒",
            "Beautiful",
            "美美噠"
            , ""
            , ""
        });

        table.Add("good_msg_4", new string[] {
            "好美的阳光小公主",
            "Pretty little sunshine princess",
            "好美的陽光小公主"
            , ""
            , ""
        });

        table.Add("good_msg_5", new string[] {
            "小姐姐你真好看",
            "Yound lady, you are so beautiful",
            "小姐姐你真好看"
            , ""
            , ""
        });

        table.Add("good_msg_6", new string[] {
            "超凡脱俗，真的仙女本人了",
            "Otherworldly, really the fairy herself",
            "超凡脫俗，真的仙女本人了"
            , ""
            , ""
        });

        table.Add("good_msg_7", new string[] {
            "这么好看怎么办",
            "What if it looks so good?",
            "這麼好看怎麼辦"
            , ""
            , ""
        });

        table.Add("good_msg_8", new string[] {
            "主播你真好看",
            "Streamer, you look great.",
            "主播你真好看"
            , ""
            , ""
        });

        table.Add("good_msg_9", new string[] {
            "真可爱",
            "So cute!",
            "真可愛"
            , ""
            , ""
        });

        table.Add("good_msg_10", new string[] {
            "好美",
            "Beautiful!",
            "好美"
            , ""
            , ""
        });

        table.Add("good_msg_11", new string[] {
            "这身材这么好",
            "This body is so good",
            "這身材這麼好"
            , ""
            , ""
        });

        table.Add("good_msg_12", new string[] {
            "看你都瘦成啥样了",
            "Look how thin you've become",
            "看你都瘦成啥樣了"
            , ""
            , ""
        });

        table.Add("good_msg_13", new string[] {
            "这小腰围很是羡慕",
            "This small waist is very envy.",
            "這小腰圍很是羨慕"
            , ""
            , ""
        });

        // The English text ends with a space inside the quotes. That space is part of the stored
        // string and is displayed or measured with the rest.
        table.Add("good_msg_14", new string[] {
            "哇，厉害了",
            "Wow, that's awesome. ",
            "哇，厲害了"
            , ""
            , ""
        });

        table.Add("good_msg_15", new string[] {
            "一开口我就知道是你了，我是不是真爱粉呢",
            "I'll know it's you the minute you open mouth. Am I a true fan?",
            "一開口我就知道是你了，我是不是真愛粉呢"
            , ""
            , ""
        });

        table.Add("good_msg_16", new string[] {
            "早早就起来了，一边看直播一边加班",
            "I got up early and worked overtime while watching the live broadcast.",
            "早早就起來了，一邊看直播一邊加班"
            , ""
            , ""
        });

        table.Add("good_msg_17", new string[] {
            "声音里满满的都是惊喜",
            "The voice is full of surprises.",
            "聲音裡滿滿的都是驚喜"
            , ""
            , ""
        });

        table.Add("good_msg_18", new string[] {
            "我喜欢，很好听",
            "I like it. It's nice.",
            "我喜歡，很好聽"
            , ""
            , ""
        });

        // The emoticon uses parentheses and symbols but no braces, so string.Format copies it
        // through unchanged.
        table.Add("good_msg_19", new string[] {
            "期待你越来越多的音乐作品，冲鸭(ง •_•)ง",
            "Looking forward to you more and more music works, go! ( ? ? _ ?)?",
            "期待你越來越多的音樂作品，衝鴨(ง •_•)ง"
            , ""
            , ""
        });

        table.Add("good_msg_20", new string[] {
            "每天看一眼。觉得今天的日子真甜",
            "Take a look every day. Think today's day is so sweet.",
            "每天看一眼。覺得今天的日子真甜"
            , ""
            , ""
        });

        table.Add("good_msg_21", new string[] {
            "你的笑容比糖还甜",
            "Your smile is sweeter than sugar.",
            "你的笑容比糖還甜"
            , ""
            , ""
        });

        table.Add("good_msg_22", new string[] {
            "喜欢甜甜的你",
            "Like sweet you",
            "喜歡甜甜的你"
            , ""
            , ""
        });

        table.Add("good_msg_23", new string[] {
            "喜欢爱笑的你",
            "Like you who love to laugh",
            "喜歡愛笑的你"
            , ""
            , ""
        });

        table.Add("good_msg_24", new string[] {
            "要一直一直开开心心的哦",
            "Be happy all the time.",
            "要一直一直開開心心的哦"
            , ""
            , ""
        });

        table.Add("good_msg_25", new string[] {
            "爱你爱你爱你啾啾啾啾",
            "Love you love you love you tweet tweet tweet",
            "愛你愛你愛你啾啾啾啾"
            , ""
            , ""
        });

        // good_msg_26 is the last compliment before the first template. Every plain entry up to
        // here contains no braces, so formatting it with or without an argument returns the same
        // text.
        table.Add("good_msg_26", new string[] {
            "永远散发着阳光的味道",
            "Always smells of the sun",
            "永遠散發著陽光的味道"
            , ""
            , ""
        });

        // Lines containing {0} are composite-format templates, meant to be filled with
        // string.Format. The same {0} marker appears in the Chinese, English and traditional
        // Chinese slots here, so one argument fills every language. A literal brace added to any
        // template would have to be doubled as {{ or }}, otherwise string.Format throws
        // FormatException.
        table.Add("good_msg_27", new string[] {
            "吱吱吱吱吱～请{0}酱一直出现吧！不要跑",
            "Cheep cheep cheep please {0} always appear! Don't run,",
            "吱吱吱吱吱～請{0}醬一直出現吧！不要跑"
            , ""
            , ""
        });

        // Formatting puts the argument where {0} stands. With the argument A, slot 1 becomes "A
        // early in the morning to see…". The template's trailing space also stays in the result.
        table.Add("good_msg_28", new string[] {
            "一早就能看到{0}的明媚笑容，注定这是一个元气满满的周末",
            "{0} early in the morning to see the bright smile, destined to be a full of vigour on the weekend ",
            "一早就能看到{0}的明媚笑容，注定這是一個元氣滿滿的周末"
            , ""
            , ""
        });

        // Calling string.Format on this template with no arguments throws FormatException, because
        // {0} refers to an argument the call does not supply. Showing the template without
        // formatting displays the marker {0} literally.
        table.Add("good_msg_29", new string[] {
            "每天起床第一件事，先给{0}打call",
            "First thing in the morning, call {0}",
            "每天起床第一件事，先給{0}打call"
            , ""
            , ""
        });

        // The Chinese slots of this entry contain {0} and the English slot does not. string.Format
        // ignores arguments that a template never references, so formatting the English slot with
        // one argument still succeeds and simply drops it.
        table.Add("good_msg_30", new string[] {
            "来啦来啦~早起的{0}元气满满一起加油吧",
            "Come on, come on, come on!",
            "來啦來啦~早起的{0}元氣滿滿一起加油吧"
            , ""
            , ""
        });

        // Plain entries resume here, and templates are mixed in among them. The key number does
        // not tell whether an argument is needed; only the {0} in the string does.
        table.Add("good_msg_31", new string[] {
            "听着你的歌上班",
            "Listen to your song at work",
            "聽著妳的歌上班"
            , ""
            , ""
        });

        table.Add("good_msg_32", new string[] {
            "加油，我用机械键盘为你打CALL~",
            "Come on, I'll use the mechanical keyboard to cheer you up.",
            "加油，我用機械鍵盤為你打CALL~"
            , ""
            , ""
        });

        // The tildes in every slot are full-width characters. string.Format and the dictionary
        // treat them as ordinary text.
        table.Add("good_msg_33", new string[] {
            "加油鸭～～～",
            "Fighting! ～～～",
            "加油鴨～～～"
            , ""
            , ""
        });

        // The parentheses and half-width symbols in this emoticon are literal. Only braces would
        // affect formatting.
        table.Add("good_msg_34", new string[] {
            "哇(σﾟ∀ﾟ)σ哇 大长腿，裤子都短了",
            "Wow (σ???)σ wow big long legs, pants are short",
            "哇(σﾟ∀ﾟ)σ哇 大長腿，褲子都短了"
            , ""
            , ""
        });

        // {0} appears in all three filled slots. The same single argument is inserted into
        // whichever language slot is chosen.
        table.Add("good_msg_35", new string[] {
            "最近真的锦鲤附身，想听哪个{0}就翻唱哪个，超仙儿的",
            "Recently really koi possession, want to listen to which {0} will cover which, super fairy",
            "最近真的錦鯉附身，想听哪個{0}就翻唱哪個，超仙兒的"
            , ""
            , ""
        });

        table.Add("good_msg_36", new string[] {
            "最饱满的热情来为你呐喊，加油",
            "The most full of enthusiasm for you to shout, refueling",
            "最飽滿的熱情來為你吶喊，加油"
            , ""
            , ""
        });

        table.Add("good_msg_37", new string[] {
            "和你一起努力！一起进步！",
            "Work with you! Progress together!",
            "和你一起努力！一起進步！"
            , ""
            , ""
        });

        table.Add("good_msg_38", new string[] {
            "会一直追随着你哦~",
            "Will always be with you oh",
            "會一直追隨著你哦~"
            , ""
            , ""
        });

        table.Add("good_msg_39", new string[] {
            "对这个善良得女孩好一些……",
            "Better for this kind girl",
            "對這個善良得女孩好一些……"
            , ""
            , ""
        });

        // Traced: string.Format on slot 0 with the argument B gives 收到祝福，B也要照顾好自己, with B
        // replacing {0} and the rest untouched.
        table.Add("good_msg_40", new string[] {
            "收到祝福，{0}也要照顾好自己",
            "Receive blessings, {0} also take care of yourself",
            "收到祝福，{0}也要照顧好自己"
            , ""
            , ""
        });

        table.Add("good_msg_41", new string[] {
            "开心九分，如果有你就是十分",
            "Nine for happiness, ten for you",
            "開心九分，如果有你就是十分"
            , ""
            , ""
        });

        // The single quotes around 1 in the English slot mean nothing to string.Format, which
        // treats only braces specially. They appear in the output as typed.
        table.Add("good_msg_42", new string[] {
            "有多少把{0}设为特别关注的打个1",
            "How many sets {0} to a '1' for special attention",
            "有多少把{0}設為特別關注的打個1"
            , ""
            , ""
        });

        table.Add("good_msg_43", new string[] {
            "我是你的游戏粉",
            "I am your game fan",
            "我是你的遊戲粉"
            , ""
            , ""
        });

        // {0} is the first character of every filled slot, so the argument starts the displayed
        // line. With the argument C, slot 1 gives "C yesterday was a great performance".
        table.Add("good_msg_44", new string[] {
            "{0}昨天演出可太棒了",
            "{0} yesterday was a great performance",
            "{0}昨天演出可太棒了"
            , ""
            , ""
        });

        table.Add("good_msg_45", new string[] {
            "这是哪家的仙女啊，为什么出现在我手机里",
            "This is which fairy, why appear in my cellular phone",
            "這是哪家的仙女啊，為什麼出現在我手機裡"
            , ""
            , ""
        });

        // The argument lands directly before 哥 in the Chinese slots and before "elder brother" in
        // English. Inserted text is not trimmed or padded, so any spacing depends on the argument
        // itself.
        table.Add("good_msg_46", new string[] {
            "你谁啊？嗯？这么漂亮的？还我{0}哥",
            "Who are you? Huh? So pretty? Give me back {0} elder brother",
            "你誰啊？嗯？這麼漂亮的？還我{0}哥"
            , ""
            , ""
        });

        // Here {0} sits in the middle of the sentence in every slot. Whatever text is passed in is
        // inserted at that point unchanged.
        table.Add("good_msg_47", new string[] {
            "我{0}敲美！",
            "I {0} fkin' beautiful!",
            "我{0}敲美！"
            , ""
            , ""
        });

        // Slot 1 here is an empty string, not null, so reading the English slot returns text of
        // length zero without throwing. The comma placement still gives five elements: slot 0, the
        // empty slot 1, slot 2, and the two trailing empty slots.
        table.Add("good_msg_48", new string[] {
            "你好美，我想做你一辈子的舔狗",
            ""
            , "你好美，我想做你一輩子的舔狗"
            , ""
            , ""
        });

        table.Add("good_msg_49", new string[] {
            "如果不是真得喜欢，谁又想做舔狗呢",
            "Who wants to be flatterer if they don't really like it?",
            "如果不是真得喜歡，誰又想做舔狗呢"
            , ""
            , ""
        });

        // As in good_msg_44, {0} opens each slot. The characters after it, 哥 and the comma in
        // Chinese or " brother," in English, follow the inserted argument directly.
        table.Add("good_msg_50", new string[] {
            "{0}哥，么么哒，抱抱，早点休息！",
            "{0} brother, mua, hug, go to bed early!",
            "{0}哥，麼麼噠，抱抱，早點休息！"
            , ""
            , ""
        });

        table.Add("good_msg_51", new string[] {
            "好听～无限循环上了",
            "Listen ~ infinite loop on",
            "好聽～無限循環上了"
            , ""
            , ""
        });

        // This entry and the next carry the same digit string in all three filled slots, so they
        // read the same whichever of those languages is selected.
        table.Add("good_msg_52", new string[] {
            "666666666666666",
            "666666666666666",
            "666666666666666"
            , ""
            , ""
        });

        // This is the final Add. When it returns without throwing, the table holds all 174 keys
        // from this method: 118 numbered heckles, 2 named placeholders and 54 compliments.
        table.Add("good_msg_53", new string[] {
            "111111",
            "111111",
            "111111"
            , ""
            , ""
        });

    }
}
