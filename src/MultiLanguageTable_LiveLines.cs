/*
 * Fills the class's shared static table with fixed chat lines for simulated live streams, keyed by
 * a stream-type prefix and a running index. The single static method does one unconditional Add
 * per key, in source order. It reads no input and returns nothing, so its only effect is on table.
 * Nothing here checks whether a key is already present, so running it a second time against the
 * same table repeats every Add. Lookups of any of these keys find them only after this method has
 * run.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

public partial class MultiLanguageTable
{
    /// <summary>
    /// Registers every streamer line, grouped by stream type, in a single pass. Each entry pairs a
    /// text key with a five-element string array. Within an entry, every column holds the same line
    /// in one language. Columns 3 and 4 are left empty in every entry here.
    /// </summary>
    public static void add_girl_live_lines()
    {
        // The column order is fixed for every entry: simplified Chinese, then English, then
        // traditional Chinese, then two empty columns. Lookups that pick a language by array
        // position depend on this order, so any new entry must keep all five slots in the same
        // sequence. Within a group, keys are the group prefix plus a running index that starts at
        // 0, so the battle-arena group runs from moba_lines_0 to moba_lines_105, which is 106 keys
        // in all.
        table.Add("moba_lines_0", new string[] { "没有垃圾英雄哦，只有垃圾的操作哦，你说呢？", "There is no bad hero, only bad operation, you see?", "沒有垃圾英雄哦，只有垃圾的操作哦，你說呢？", "", "" });
        // Each entry gets its own array from new string[], so no two keys share an array instance,
        // even where the texts repeat. Changing a slot in one entry's array leaves every other
        // entry untouched. The ~ is literal text, and no string in this method holds a
        // composite-format placeholder such as {0}, so each stored line is complete as written.
        table.Add("moba_lines_1", new string[] { "哎呀，这个英雄不适合我啦~", "Gee, this hero is not for me.", "哎呀，這個英雄不適合我啦~", "", "" });
        table.Add("moba_lines_2", new string[] { "哎哟，你好凶啊，弄的我好疼", "Oh, you're so mean. It hurts so much", "哎喲，你好兇啊，弄的我好疼", "", "" });
        table.Add("moba_lines_3", new string[] { "这盘我坑了，我就给大家唱首歌，嘻嘻", "My bad, I sing a song for everybody,hee", "這盤我坑了，我就給大家唱首歌，嘻嘻", "", "" });
        table.Add("moba_lines_4", new string[] { "哼，气死啦，好气好气", "Hum, angry, very angry.", "哼，氣死啦，好氣好氣", "", "" });
        table.Add("moba_lines_5", new string[] { "可不可以保护一下啊~", "Can you protect me?", "可不可以保護一下啊~", "", "" });
        table.Add("moba_lines_6", new string[] { "这伤害也太假了吧，是对我太假~", "This damage is unbelievable, too unbelievable to me.", "這傷害也太假了吧，是對我太假~", "", "" });
        table.Add("moba_lines_7", new string[] { "你们说这盘我玩什么呢？", "What do you think I'm playing?", "你們說這盤我玩什麽呢？", "", "" });
        table.Add("moba_lines_8", new string[] { "我也很强的好吧？", "I am so good.", "我也很強的好吧？", "", "" });
        // Punctuation is stored exactly as typed, with no normalising of width or spacing in this
        // method. This Chinese line mixes an ASCII exclamation mark with a full-width question
        // mark, and both Chinese columns keep that mix.
        table.Add("moba_lines_9", new string[] { "我开房啦!你们来不来？", "I'm in! Are you coming or not?", "我開房啦!你們來不來？", "", "" });
        // Indexes are written without zero padding, so ordinal string order differs from numeric
        // order. Comparing moba_lines_10 with moba_lines_2, the first differing character is '1'
        // against '2', so moba_lines_10 sorts first. Code that walks these keys in sequence must
        // parse the index as a number to get 0, 1, 2 up to 105.
        table.Add("moba_lines_10", new string[] { "来来来，跟着姐姐一起蹲他", "Come on, wait for him with me", "來來來，跟著姐姐一起蹲他", "", "" });
        table.Add("moba_lines_11", new string[] { "不要上头，稳一波", "Don't go up there. Keep steady", "不要上頭，穩一波", "", "" });
        table.Add("moba_lines_12", new string[] { "呜~快来中路帮我抓一波", "Ooh, come on in the middle and help me", "嗚~快來中路幫我抓一波", "", "" });
        table.Add("moba_lines_13", new string[] { "呜~怎么下路又蹦啦，比姐姐还坑", "Oh ~ why the bottom is dead again!", "嗚~怎麽下路又蹦啦，比姐姐還坑", "", "" });
        table.Add("moba_lines_14", new string[] { "我要放两首有感觉的歌，不然没感觉", "I'm going to play two songs that have feelings.", "我要放兩首有感覺的歌，不然沒感覺", "", "" });
        table.Add("moba_lines_15", new string[] { "你们不要着急哦，看我慢慢表演", "You don't have to worry, watch me do it slowly.", "你們不要著急哦，看我慢慢表演", "", "" });
        table.Add("moba_lines_16", new string[] { "一定要把他打死给我报仇啊...", "ou must kill him to avenge me... ", "一定要把他打死給我報仇啊...", "", "" });
        table.Add("moba_lines_17", new string[] { "啊啊啊啊啊啊啊啊", "Ah ah ah ah ah ah ah", "啊啊啊啊啊啊啊啊", "", "" });
        table.Add("moba_lines_18", new string[] { "你还要单杀我，太过分了!", "You're going too far to kill me!", "你還要單殺我，太過分了!", "", "" });
        table.Add("moba_lines_19", new string[] { "我们已经可怜到这个地步了，对面推家我们都不敢上", "We are so poor that the enemies are destroying our turrests.", "我們已經可憐到這個地步了，對面推家我們都不敢上", "", "" });
        table.Add("moba_lines_20", new string[] { "我感觉我们打团不强势啊", "I feel like we're not a strong team", "我感覺我們打團不強勢啊", "", "" });
        table.Add("moba_lines_21", new string[] { "他大招给我了，别怕别怕，上啊~", "He released the ultimate. Don't be afraid. Go ahead.", "他大招給我了，別怕別怕，上啊~", "", "" });
        table.Add("moba_lines_22", new string[] { "哎呀，我大招忘记放了，跟个傻子一样", "Oh, I forgot to do it, like a fool.", "哎呀，我大招忘記放了，跟個傻子一樣", "", "" });
        // Column lengths are independent of each other. Here the Chinese line is 20 characters and
        // the English line is 86, more than four times as long. Nothing in an entry implies that
        // its columns are of equal or similar length.
        table.Add("moba_lines_23", new string[] { "我不相信会输，但凡有一丝希望，我都要坚持", "I don't believe in losing, but I will stick to it whenever there is a glimmer of hope.", "我不相信會輸，但凡有一絲希望，我都要堅持", "", "" });
        table.Add("moba_lines_24", new string[] { "我家的队友呢，人呢！", "Where are my teammates? Where are they?", "我家的隊友呢，人呢！", "", "" });
        table.Add("moba_lines_25", new string[] { "小心小心务必小心!", "Be careful! Be careful!", "小心小心務必小心!", "", "" });
        table.Add("moba_lines_26", new string[] { "这波很急很关键", "It's urgent and critical.", "這波很急很關鍵", "", "" });
        table.Add("moba_lines_27", new string[] { "我连胜被终结了...", "My streak is over...", "我連勝被終結了...", "", "" });
        table.Add("moba_lines_28", new string[] { "这个英雄真的好脏啊", "This hero is really dirty.", "這個英雄真的好臟啊", "", "" });
        table.Add("moba_lines_29", new string[] { "嘿嘿，看我把他们的野都给反了", "Hey hey, look at me to kill all their wildlife", "嘿嘿，看我把他們的野都給反了", "", "" });
        table.Add("moba_lines_30", new string[] { "我都觉得我好强，哈哈", "I think I'm strong, ha ha.", "我都覺得我好強，哈哈", "", "" });
        table.Add("moba_lines_31", new string[] { "我不怕他的，他打不过我", "I'm not afraid of him. He can't beat me.", "我不怕他的，他打不過我", "", "" });
        table.Add("moba_lines_32", new string[] { "哼，这个人专门选个克制我的英雄", "Well, this man chose a hero to counter mine.", "哼，這個人專門選個克制我的英雄", "", "" });
        table.Add("moba_lines_33", new string[] { "我只能去偷他们的野了", "I'll just have to steal their wildlife.", "我只能去偷他們的野了", "", "" });
        table.Add("moba_lines_34", new string[] { "上来啊！挂了吧！再见！", "Come up! Go to hell! Good bye!", "上來啊！掛了吧！再見！", "", "" });
        table.Add("moba_lines_35", new string[] { "哈哈，他们郁闷了吧", "Haha, they're depressed.", "哈哈，他們郁悶了吧", "", "" });
        table.Add("moba_lines_36", new string[] { "我疯起来我自己都害怕", "I'm afraid of myself when I'm going crazy.", "我瘋起來我自己都害怕", "", "" });
        table.Add("moba_lines_37", new string[] { "他怎么又有大招了", "Why did he have the ultimate again", "他怎麽又有大招了", "", "" });
        table.Add("moba_lines_38", new string[] { "对面蛮强的嘛", "The other side is pretty strong.", "對面蠻強的嘛", "", "" });
        table.Add("moba_lines_39", new string[] { "讲道理嘛，对面都针对我，我还能这么厉害", "Be reasonable, the opposite is against me, I am still so strong.", "講道理嘛，對面都針對我，我還能這麽厲害", "", "" });
        table.Add("moba_lines_40", new string[] { "跟着我一起出去闯一片天", "Come out with me", "跟著我一起出去闖一片天", "", "" });
        table.Add("moba_lines_41", new string[] { "我们家的C位还可以嘛", "Well, our teammate is carried.", "我們家的C位還可以嘛", "", "" });
        table.Add("moba_lines_42", new string[] { "偷塔偷塔，我去快乐的偷塔", "Destroy  the turrent secretly.", "偷塔偷塔，我去快樂的偷塔", "", "" });
        table.Add("moba_lines_43", new string[] { "哎呀，不要啦，求你们别搞我了，过分！", "Oh no, please don't do this to me, That's too much!", "哎呀，不要啦，求你們別搞我了，過分！", "", "" });
        table.Add("moba_lines_44", new string[] { "他们节奏太好了，我打的非常难受", "They played so well, I played so badly.", "他們節奏太好了，我打的非常難受", "", "" });
        table.Add("moba_lines_45", new string[] { "哼~输了不是很正常嘛，我连胜的时候你们也不夸我", "um ~ It's normal to lose the game. You guys do not praise me when I got a winning streak", "哼~輸了不是很正常嘛，我連勝的時候你們也不誇我", "", "" });
        table.Add("moba_lines_46", new string[] { "跟着我强杀一波", "Follow me and kill them all.", "跟著我強殺一波", "", "" });
        table.Add("moba_lines_47", new string[] { "我最喜欢追的就是你了", "I like to chase you the most.", "我最喜歡追的就是妳了", "", "" });
        table.Add("moba_lines_48", new string[] { "来啊，再来啊", "Come on, come on.", "來啊，再來啊", "", "" });
        table.Add("moba_lines_49", new string[] { "一发入魂，逆天改命", "One shot,one kill, change my life.", "一發入魂，逆天改命", "", "" });
        table.Add("moba_lines_50", new string[] { "都是你们奶的", "All your fault", "都是你們奶的", "", "" });
        table.Add("moba_lines_51", new string[] { "这都没死，欧皇啊", "Not dead yet? Jesus!", "這都沒死，歐皇啊", "", "" });
        table.Add("moba_lines_52", new string[] { "我犹豫了", "I hesitated.", "我猶豫了", "", "" });
        // Latin text inside a Chinese column, as with nice here and carry in moba_lines_62, is
        // copied unchanged into the traditional column. Only the Chinese characters differ between
        // columns 0 and 2.
        table.Add("moba_lines_53", new string[] { "打他！打他！nice！", "Beat him! Beat him!Nice!", "打他！打他！nice！", "", "" });
        table.Add("moba_lines_54", new string[] { "我被打成咸鱼了~", "I lose", "我被打成鹹魚了~", "", "" });
        table.Add("moba_lines_55", new string[] { "这英雄强的有点不讲道理耶！", "This hero is too strong and unreasonable!", "這英雄強的有點不講道理耶！", "", "" });
        table.Add("moba_lines_56", new string[] { "他来送了！他来送了！", "He's coming! He's coming!", "他來送了！他來送了！", "", "" });
        // The comma in both Chinese columns of this entry is the ASCII one, while most lines use
        // the full-width form. A text search for either comma form alone would miss some entries.
        table.Add("moba_lines_57", new string[] { "心疼这小火鸡,都超鬼了", "Poor Little Turkey", "心疼這小火雞,都超鬼了", "", "" });
        table.Add("moba_lines_58", new string[] { "看我把这打野安排的明明白白的", "Look at me to lay out the Jungle", "看我把這打野安排的明明白白的", "", "" });
        table.Add("moba_lines_59", new string[] { "这团战的感觉真像是神仙打架啊", "This feels like a fairy fight.", "這團戰的感覺真像是神仙打架啊", "", "" });
        table.Add("moba_lines_60", new string[] { "感觉就是菜鸡互啄", "It feels like weak players fight with each other.", "感覺就是菜雞互啄", "", "" });
        table.Add("moba_lines_61", new string[] { "上路被压刀了，我去帮帮", "Top is falling behind. I go to help.", "上路被壓刀了，我去幫幫", "", "" });
        table.Add("moba_lines_62", new string[] { "都稳住，我能carry", "Hold on, I can carry.", "都穩住，我能carry", "", "" });
        table.Add("moba_lines_63", new string[] { "我这个大招真是睿智啊", "What a brilliant ulitimate I released.", "我這個大招真是睿智啊", "", "" });
        // The 10 is part of the literal text in all three language columns, and nothing
        // substitutes a value into it. Changing the number means editing each column by hand, and
        // the same holds for every other number written into these lines.
        table.Add("moba_lines_64", new string[] { "坚持下，我还有10秒就复活了", "Hang in there, I'm coming back to life in 10 seconds.", "堅持下，我還有10秒就復活了", "", "" });
        table.Add("moba_lines_65", new string[] { "我被秒了，看队友操作了", "I've been killed, watch my teammates do it.", "我被秒了，看隊友操作了", "", "" });
        table.Add("moba_lines_66", new string[] { "这牛牛好莽啊", "This cow is so rough.", "這牛牛好莽啊", "", "" });
        // Here the digits appear only in the two Chinese columns. The English column words the
        // same line without any digit, so the three columns do not share their numbers.
        table.Add("moba_lines_67", new string[] { "我最6的就是喊666", "My favorite thing is saying nice.", "我最6的就是喊666", "", "" });
        table.Add("moba_lines_68", new string[] { "我感觉我还是比较适合唱歌", "I think I'm better at singing.", "我感覺我還是比較適合唱歌", "", "" });
        table.Add("moba_lines_69", new string[] { "对面中路被我打自闭了", "The enemy's middle is self-closing.", "對面中路被我打自閉了", "", "" });
        table.Add("moba_lines_70", new string[] { "对不起，我卖了你", "I'm sorry I didn't save you", "", "", "" });
        table.Add("moba_lines_71", new string[] { "厉害了，我这波反杀6的很嘛", "Wow, that's a good kill.", "厲害了，我這波反殺6的很嘛", "", "" });
        table.Add("moba_lines_72", new string[] { "下路打不过了，我去找中路玩了", "I can't fight against the Bottom. I'm going to play in the Middle.", "下路打不過了，我去找中路玩了", "", "" });
        table.Add("moba_lines_73", new string[] { "我去补刀去了", "I went to kill some soldiers.", "我去補刀去了", "", "" });
        table.Add("moba_lines_74", new string[] { "报警了！这猴子团战就只追我", "God! This monkey fight is all about me.", "報警了！這猴子團戰就只追我", "", "" });
        table.Add("moba_lines_75", new string[] { "什么鬼？我咋挂的？", "What the hell? How did I been killed?", "什麽鬼？我咋掛的？", "", "" });
        table.Add("moba_lines_76", new string[] { "这盘我只能做肉盾了", "I can only be a T for this game.", "這盤我只能做肉盾了", "", "" });
        table.Add("moba_lines_77", new string[] { "老司机起飞了", "The old driver took off", "老司機起飛了", "", "" });
        table.Add("moba_lines_78", new string[] { "哎呀，这个露娜秀的飞起", "Oh, this Luna played sooooo well.", "哎呀，這個露娜秀的飛起", "", "" });
        table.Add("moba_lines_79", new string[] { "我就擅长用奶妈打C位，C位打辅助位。", "I'm good at playing Support to carry and Carry to support", "我就擅長用奶媽打C位，C位打輔助位。", "", "" });
        table.Add("moba_lines_80", new string[] { "奶我啊，这奶妈奶水有毒", "Heal me. No! ", "奶我啊，這奶媽奶水有毒", "", "" });
        table.Add("moba_lines_81", new string[] { "我不跟你们玩了，我去打钱去了", "I'm not going to play with you, I'm going to make money.", "我不跟你們玩了，我去打錢去了", "", "" });
        table.Add("moba_lines_82", new string[] { "刚才为啥没上？对不起，我在TP~", "Why didn't you go? Sorry, I'm at TP~", "剛才為啥沒上？對不起，我在TP~", "", "" });
        table.Add("moba_lines_83", new string[] { "这个居然是幻象", "This is an illusion!", "這個居然是幻象", "", "" });
        table.Add("moba_lines_84", new string[] { "不要卡我位啊！哥哥！", "Don't get in my way! Dude!", "不要卡我位啊！哥哥！", "", "" });
        table.Add("moba_lines_85", new string[] { "我不能再死了，要超鬼了", " I can't die anymore. I'm going to be legendary", "我不能再死了，要超鬼了", "", "" });
        table.Add("moba_lines_86", new string[] { "我先开2局匹配，等会来组队排位噢", "I'm going to start with 2 matchups, then Duo later", "我先開2局匹配，等會來組隊排位噢", "", "" });
        table.Add("moba_lines_87", new string[] { "我不是技术流，我是躺赢流！", "I'm not a techie, I'd like to get carried!", "我不是技術流，我是躺贏流！", "", "" });
        table.Add("moba_lines_88", new string[] { "我们这是要翻盘了么", "Are we going to turn it over?", "我們這是要翻盤了麽", "", "" });
        table.Add("moba_lines_89", new string[] { "一波了一波了，来中路一波", "Come to the middle and go", "一波了一波了，來中路一波", "", "" });
        table.Add("moba_lines_90", new string[] { "这打野好可爱啊，肯定也是个妹子", "What a lovely Jungle player, it must be a girl", "這打野好可愛啊，肯定也是個妹子", "", "" });
        table.Add("moba_lines_91", new string[] { "这个伤害抵不住哦", "Well, I cannot afford this damage", "這個傷害抵不住哦", "", "" });
        table.Add("moba_lines_92", new string[] { "还好家还在，这波不亏", "It's a good thing the base is still here.", "還好家還在，這波不虧", "", "" });
        table.Add("moba_lines_93", new string[] { "对面可能在打", "The enemy may be fighting.", "對面可能在打", "", "" });
        // The Chinese columns write the count as the digit 2, while the English column spells it
        // as two. A search for the digit finds only two of the three columns, and a changed count
        // has to be edited as a digit in one place and as a word in another.
        table.Add("moba_lines_94", new string[] { "对面还有2秒复活，快闪", "here's two seconds left on the other side, go.", "對面還有2秒復活，快閃", "", "" });
        table.Add("moba_lines_95", new string[] { "别出去，对面地图上消失了", "Don't go out, the map across the street is gone.", "別出去，對面地圖上消失了", "", "" });
        table.Add("moba_lines_96", new string[] { "哎呀，我闪没用出来，反应慢了", "Gee, I didn't use my Flash. I was slow.", "哎呀，我閃沒用出來，反應慢了", "", "" });
        table.Add("moba_lines_97", new string[] { "这哪是抓人啊，这是送", "This is not to catch people, this is to send.", "這哪是抓人啊，這是送", "", "" });
        // The \" escapes put a literal double-quote character on each side of the C in the stored
        // English string, so that string holds two quote characters. The Chinese columns contain
        // none.
        table.Add("moba_lines_98", new string[] { "黏住！黏住！我就黏住对面的C位~", "Hold tight! Hold tight! I'll stick to the \"C\" on the other side.", "黏住！黏住！我就黏住對面的C位~", "", "" });
        table.Add("moba_lines_99", new string[] { "神级辅助的我已经25个助攻了", "I've had 25 assists with the divine assistance.", "神級輔助的我已經25個助攻了", "", "" });
        table.Add("moba_lines_100", new string[] { "委屈，我委屈，我被演了", "I feel wronged, I was played ", "委屈，我委屈，我被演了", "", "" });
        table.Add("moba_lines_101", new string[] { "浪浪浪，浪死了吧，哈哈", "Die!haha!", "浪浪浪，浪死了吧，哈哈", "", "" });
        table.Add("moba_lines_102", new string[] { "哇，射的好远，这射程太远了", "Wow, that's a long shot. That's a long shot.", "哇，射的好遠，這射程太遠了", "", "" });
        table.Add("moba_lines_103", new string[] { "不要这个样子啊，兄弟", "Don't do that,dude", "不要這個樣子啊，兄弟", "", "" });
        table.Add("moba_lines_104", new string[] { "这个套路好脏啊", "This skill is so dirty.", "這個套路好臟啊", "", "" });
        // This is moba_lines_105, the last key of the group. A new line goes after it as
        // moba_lines_106, because adding 105 again would repeat a key this method has already
        // added.
        table.Add("moba_lines_105", new string[] { "他们在打啥啊？打酱油吧", "What are they playing? Nothing!", "他們在打啥啊？打醬油吧", "", "" });
        // The battle-royale group begins here with its own index restarting at 0. Because the
        // prefix differs, pubg_lines_0 cannot collide with moba_lines_0. When adding a line to any
        // group, use the next unused index under that group's prefix rather than continuing a
        // count from an earlier group.
        table.Add("pubg_lines_0", new string[] { "快上车快上车，我开车了", "Get in the car. Get in the car. I'm driving", "快上車快上車，我開車了", "", "" });
        // Keys are the group prefix, an underscore, the word lines, another underscore and the
        // decimal index. For example, "pubg_lines_" followed by 1 gives pubg_lines_1, and leaving
        // out either underscore produces a key this method never adds.
        table.Add("pubg_lines_1", new string[] { "快跑，毒雾要来了", "Run, the poison is coming.", "快跑，毒霧要來了", "", "" });
        table.Add("pubg_lines_2", new string[] { "没打死，小心他跑了", "I didn't kill him, but he ran away. ", "沒打死，小心他跑了", "", "" });
        table.Add("pubg_lines_3", new string[] { "我是一个没有感情的杀手", "I am a heartless killer.", "我是一個沒有感情的殺手", "", "" });
        // The token 98K appears in all three columns, but the English column puts the letters Kar
        // directly before it. A weapon name change has to be made in each column separately.
        table.Add("pubg_lines_4", new string[] { "这有98K，你要吗", "There's Kar98K. Do you want it?", "這有98K，你要嗎", "", "" });
        table.Add("pubg_lines_5", new string[] { "给我一个瞄具，我还没有", "Give me a sight, I don't have one yet.", "給我一個瞄具，我還沒有", "", "" });
        table.Add("pubg_lines_6", new string[] { "等一下等一下，我还没上车", "Wait, wait, wait, I'm not in the car yet.", "等一下等一下，我還沒上車", "", "" });
        table.Add("pubg_lines_7", new string[] { "都是土豪，各个都是3级头盔3级甲98K", "They're all Rich men, they're all level 3 helmets, level 3 armour and kar98K.", "都是土豪，各個都是3級頭盔3級甲98K", "", "" });
        table.Add("pubg_lines_8", new string[] { "楼顶2个，蹲了2个", "Two on the roof, two on the floor.", "樓頂2個，蹲了2個", "", "" });
        table.Add("pubg_lines_9", new string[] { "被打死了，早点换位置就好了", "I'm dead. If only I had changed my position soone", "被打死了，早點換位置就好了", "", "" });
        table.Add("pubg_lines_10", new string[] { "有个在桥头，我去偷他屁股", "There's a guy at the bridge, and I'm going to steal his ass.", "有個在橋頭，我去偷他屁股", "", "" });
        table.Add("pubg_lines_11", new string[] { "药包挺多的，我把药全舔了", "There's a lot of Medical pack, I ate all medicine", "藥包挺多的，我把藥全舔了", "", "" });
        table.Add("pubg_lines_12", new string[] { "我可怜的3级甲被打掉了", "My poor level 3 armour is knocked out", "我可憐的3級甲被打掉了", "", "" });
        table.Add("pubg_lines_13", new string[] { "求包求包，我没有包", "I need Medical packs.I don' have any one of them.", "求包求包，我沒有包", "", "" });
        table.Add("pubg_lines_14", new string[] { "等我，我在跑在跑在跑", " Wait for me, I'm running, I'm running!", "等我，我在跑在跑在跑", "", "" });
        table.Add("pubg_lines_15", new string[] { "放弃小你，完成大我", "Give up the little you, complete the big me.", "放棄小妳，完成大我", "", "" });
        table.Add("pubg_lines_16", new string[] { "又想舔我的包！不许舔", "Trying to lick my bag again! Don't lick!", "又想舔我的包！不許舔", "", "" });
        table.Add("pubg_lines_17", new string[] { "后面有几个骑着摩托车追我，帮帮我", "I've got a couple of guys behind me on motorcycles, help me.", "後面有幾個騎著摩托車追我，幫幫我", "", "" });
        // The count of five is fixed text: a digit in the Chinese columns and the word five in
        // English. Nothing here derives it from any value, so the line always says five whatever
        // else happens.
        table.Add("pubg_lines_18", new string[] { "还剩5个人，我快吃鸡了", "There are five people left. I'm about to eat the chicken.", "還剩5個人，我快吃雞了", "", "" });
        table.Add("pubg_lines_19", new string[] { "有几个人在和我们抢同一个地方", "There are a few people who are competing with us for the same place.", "有幾個人在和我們搶同一個地方", "", "" });
        table.Add("pubg_lines_20", new string[] { "我感觉不止2个，我先闪了", "I feel like there are more than two. I go first", "我感覺不止2個，我先閃了", "", "" });
        table.Add("pubg_lines_21", new string[] { "我去捡把枪，掩护我一下", "I'll get a gun,cover me.", "我去撿把槍，掩護我一下", "", "" });
        table.Add("pubg_lines_22", new string[] { "小样，想阴我", "Rookie, want to sneaky kill me", "小樣，想陰我", "", "" });
        table.Add("pubg_lines_23", new string[] { "你先出去勾引一下，我来掩护", "You go out and seduce me, I'll cover for you.", "妳先出去勾引一下，我來掩護", "", "" });
        table.Add("pubg_lines_24", new string[] { "对面房间里有一个，先别下去", "There's one in the opposite room, don't go down yet.", "對面房間裏有一個，先別下去", "", "" });
        table.Add("pubg_lines_25", new string[] { "给你几个止痛药", "Here are some painkillers.", "給你幾個止痛藥", "", "" });
        table.Add("pubg_lines_26", new string[] { "请给我一把98k", "Give me a Kar98k, please.", "請給我一把98k", "", "" });
        table.Add("pubg_lines_27", new string[] { "让他们互相先打着，我们绕开他们", "Let them fight each other first, let's get around them.", "讓他們互相先打著，我們繞開他們", "", "" });
        table.Add("pubg_lines_28", new string[] { "你们可以保护我吗", "Can you protect me?", "你們可以保護我嗎", "", "" });
        table.Add("pubg_lines_29", new string[] { "你们自求多福啊，我先闪啦", "Take care of yourself.I;ll go first.", "你們自求多福啊，我先閃啦", "", "" });
        // The English column is far shorter than the Chinese one. Columns are separate
        // translations, and the method does no check that they match in length or in what they
        // say.
        table.Add("pubg_lines_30", new string[] { "吃我一记平底锅", "Eat this!", "吃我一記平底鍋", "", "" });
        table.Add("pubg_lines_31", new string[] { "看我对你多好，冒着生命危险来救你", "Look how good I've been to you, risking my life to save you.", "看我對你多好，冒著生命危險來救妳", "", "" });
        table.Add("pubg_lines_32", new string[] { "我在干嘛？我在瑟瑟发抖啊", "What am I doing? I'm shivering.", "我在幹嘛？我在瑟瑟發抖啊", "", "" });
        // The Chinese columns write 556 while the English column writes 5.56 with a decimal point.
        // The digits therefore do not form the same substring in every column, and an edit to this
        // figure must follow each column's own form.
        table.Add("pubg_lines_33", new string[] { "556子弹能分我点吗", "Can I count some 5.56 bullets?", "556子彈能分我點嗎", "", "" });
        table.Add("pubg_lines_34", new string[] { "快快快，舔完包就闪人", "Hurry! lick the bag and leave.", "快快快，舔完包就閃人", "", "" });
        table.Add("pubg_lines_35", new string[] { "等会破点的任务就交给我了", "I'll do the breaking point later.", "等會破點的任務就交給我了", "", "" });
        table.Add("pubg_lines_36", new string[] { "这也太阴了", "This is too sneaky!", "這也太陰了", "", "" });
        table.Add("pubg_lines_37", new string[] { "好枪法，是的，说的就是我~", "Good shot, yeah, that's me.", "好槍法，是的，說的就是我~", "", "" });
        table.Add("pubg_lines_38", new string[] { "留口肉吃啊", "Leave me some!", "留口肉吃啊", "", "" });
        table.Add("pubg_lines_39", new string[] { "哎呀，头晕了", "Oh, I feel dizzy.", "哎呀，頭暈了", "", "" });
        table.Add("pubg_lines_40", new string[] { "这个是挂吧，这么666", "This is a cheater, so unbelieveable", "這個是掛吧，這麽666", "", "" });
        table.Add("pubg_lines_41", new string[] { "好险，最后一点血逆袭", "That was close, i kill him with the last bit of blood .", "好險，最後一點血逆襲", "", "" });
        table.Add("pubg_lines_42", new string[] { "他的枪好快啊", "How fast his gun goes!", "他的槍好快啊", "", "" });
        // The three counts are digits 1, 2 and 3 in both Chinese columns and the words one, two
        // and three in English. A digit search finds this entry only in columns 0 and 2.
        table.Add("pubg_lines_43", new string[] { "来了1个！不，是2个！不，是3个！妈啊，人真多！", "Here comes one! No, two!No, three!Uh, there are so many people!", "來了1個！不，是2個！不，是3個！媽啊，人真多！", "", "" });
        table.Add("pubg_lines_44", new string[] { "我守不住那么久~", "I can't hold it that long.", "我守不住那麽久", "", "" });
        table.Add("pubg_lines_45", new string[] { "等我先丢个手雷!", "Wait till I throw a grenade! ", "等我先丟個手雷!", "", "" });
        table.Add("pubg_lines_46", new string[] { "发生了什么~我怎么挂了", "What happened? How did I die?", "發生了什麽~我怎麽掛了", "", "" });
        table.Add("pubg_lines_47", new string[] { "打出脾气来了", "Out of temper ", "打出脾氣來了", "", "" });
        table.Add("pubg_lines_48", new string[] { "哎呀，我卡了", "Oh, I'm stuck", "哎呀，我卡了", "", "" });
        table.Add("pubg_lines_49", new string[] { "楼梯有一个，包过来了", "There's a bag on the stairs.", "樓梯有一個，包過來了", "", "" });
        // pubg_lines_50 is the highest index in this group, so it holds 51 keys. The next new line
        // takes pubg_lines_51.
        table.Add("pubg_lines_50", new string[] { "我枪法太奔放了", "I shoot too fast.", "我槍法太奔放了", "", "" });
        // General chat lines go under their own prefix, general_lines_0 through general_lines_11,
        // which is 12 keys. These lines do not belong to any one stream type.
        table.Add("general_lines_0", new string[] { "么么哒~", "Kiss~", "麽麽噠~", "", "" });
        table.Add("general_lines_1", new string[] { "爱死你们啦", "I love you guys so much.", "愛死你們啦", "", "" });
        table.Add("general_lines_2", new string[] { "感谢点关注的小伙伴", "Thank you for your subscribe", "感謝點關註的小夥伴", "", "" });
        table.Add("general_lines_3", new string[] { "喜欢我的可以改我直播间的专属马甲哦~", "If you like me, you can change it to my own title in Live room.", "喜歡我的可以改我直播間的專屬馬甲哦~", "", "" });
        // The two levels, 3 and 6, are written as digits in all three columns. Unlike the lines
        // that spell numbers out in English, a digit search finds this entry in every language.
        table.Add("general_lines_4", new string[] { "3级粉丝可以加我QQ，6级粉丝可以加我微信哦", "Level 3 fans can add my QQ, level 6 fans can add my WeChat~", "3級粉絲可以加我QQ，6級粉絲可以加我微信哦", "", "" });
        table.Add("general_lines_5", new string[] { "哎呀，我好累，你们给我礼物就是给我充电啊", "Oh, I am so tired, you give me a gift is to recharge my batteries", "哎呀，我好累，你們給我禮物就是給我充電啊", "", "" });
        table.Add("general_lines_6", new string[] { "不要吝啬你们的礼物哦", "Don't be stingy with your gifts", "不要吝嗇你們的禮物哦", "", "" });
        table.Add("general_lines_7", new string[] { "感谢支持咯", "Thank you for your support.", "感謝支持咯", "", "" });
        table.Add("general_lines_8", new string[] { "比个心送给你", "I give you my heart ", "比個心送給妳", "", "" });
        table.Add("general_lines_9", new string[] { "好想我？我也想你们啊", "Miss me? I miss you too.", "好想我？我也想你們啊", "", "" });
        table.Add("general_lines_10", new string[] { "喜欢我麻烦右上角点个关注哦，谢谢", "Like me, please pay attention to the top right corner. Thank you.", "喜歡我麻煩右上角點個關註哦，謝謝", "", "" });
        // general_lines_11 is the last key added under this prefix. The valid indexes are 0 to 11,
        // and general_lines_12 is never added by this method.
        table.Add("general_lines_11", new string[] { "你们给我点个赞啊", "Give me a thumbs up", "你們給我點個贊啊", "", "" });
        // Yoga stream lines run from yoga_lines_0 to yoga_lines_25, which is 26 keys. They use the
        // same five-column layout as the other groups.
        table.Add("yoga_lines_0", new string[] { "各种姿势你们想看什么", "What do you want to see?", "各種姿勢你們想看什麽", "", "" });
        table.Add("yoga_lines_1", new string[] { "看到我的性感小腹肌了吗", "See my little sexy abs?", "看到我的性感小腹肌了嗎", "", "" });
        table.Add("yoga_lines_2", new string[] { "我也是大长腿", "I too have long legs.", "我也是大長腿", "", "" });
        table.Add("yoga_lines_3", new string[] { "好身材那当然", "Of course you're in great shape.", "好身材那當然", "", "" });
        table.Add("yoga_lines_4", new string[] { "身材很完美吧！", "Perfect figure!", "身材很完美吧！", "", "" });
        table.Add("yoga_lines_5", new string[] { "我会努力长肉，长肌肉！", "I will try to gain flesh and muscle!", "我會努力長肉，長肌肉！", "", "" });
        table.Add("yoga_lines_6", new string[] { "拉伸小腿，勾脚尖", "Stretch your legs, hook your toes ", "拉伸小腿，勾腳尖", "", "" });
        table.Add("yoga_lines_7", new string[] { "拉伸摆直我们的身体", "Stretch and straighten our bodies.", "拉伸擺直我們的身體", "", "" });
        table.Add("yoga_lines_8", new string[] { "丝袜？瑜伽不能穿丝袜噢", "Silk stockings? Yoga can't wear silk stockings.", "絲襪？瑜伽不能穿絲襪噢", "", "" });
        table.Add("yoga_lines_9", new string[] { "瑜伽有助我们气质的提高噢", "Yoga can improve our temperament.", "瑜伽有助我們氣質的提高噢", "", "" });
        table.Add("yoga_lines_10", new string[] { "我们每个姿势多拉伸一会儿", "Let's stretch each pose a little bit more.", "我們每個姿勢多拉伸一會兒", "", "" });
        table.Add("yoga_lines_11", new string[] { "瑜伽是需要坚持的，加油噢", "Yoga is about persistence. Come on.", "瑜伽是需要堅持的，加油噢", "", "" });
        // Yoga lines are separate sentences with no ordering role. Unlike the exercise script
        // further down, their indexes carry no position within a routine, so renumbering here
        // changes only which key finds which line.
        table.Add("yoga_lines_12", new string[] { "先做一些温和的动作把身体打开", "First do something gentle and open your body.", "先做一些溫和的動作把身體打開", "", "" });
        table.Add("yoga_lines_13", new string[] { "我没有小肚子啊，哼！你们黑我", "I don't have a stomach, huh! You blackmailed me", "我沒有小肚子啊，哼！妳們黑我", "", "" });
        table.Add("yoga_lines_14", new string[] { "我这个动作你们从侧面看的怎么样", "How does this look from the side?", "我這個動作你們從側面看的怎麽樣", "", "" });
        // yoga_lines_15 and yoga_lines_16 form a breathing pair at adjacent indexes: breathe in
        // with head up, then breathe out with head down. The tilde separators appear only in the
        // Chinese columns, while the English column uses plain sentences.
        table.Add("yoga_lines_15", new string[] { "吸气~抬头~", "Breathe in and look up.", "吸氣~擡頭~", "", "" });
        table.Add("yoga_lines_16", new string[] { "吐气~低头~", "Exhale, bow.", "吐氣~低頭~", "", "" });
        table.Add("yoga_lines_17", new string[] { "这个是需要平衡的一个体式", "This is a pose that needs to be balanced.", "這個是需要平衡的一個體式", "", "" });
        table.Add("yoga_lines_18", new string[] { "身体向前趴", "Lie forward", "身體向前趴", "", "" });
        table.Add("yoga_lines_19", new string[] { "我练了很久了！", "I've been practicing for a long time!", "我練了很久了！", "", "" });
        // The Chinese columns use the full-width question mark and the English column the ASCII
        // one, so punctuation width follows the script of each column rather than being shared.
        table.Add("yoga_lines_20", new string[] { "我脚大？因为我腿比较长啊", "I have big feet? Because my legs are longer.", "我腳大？因為我腿比較長啊", "", "" });
        table.Add("yoga_lines_21", new string[] { "跟着我锻炼我们的大腿内侧来改善腿型吧", "Follow me and exercise our inner thighs to improve the shape of our legs.", "跟著我鍛煉我們的大腿內側來改善腿型吧", "", "" });
        table.Add("yoga_lines_22", new string[] { "男的也可以练瑜伽的噢", "Men can do yoga, too.", "男的也可以練瑜伽的噢", "", "" });
        table.Add("yoga_lines_23", new string[] { "这个动作可以帮助减小肚子", "This action can help reduce the size of the stomach.", "這個動作可以幫助減小肚子", "", "" });
        table.Add("yoga_lines_24", new string[] { "双手放在我们的腰部，重心向下", "Hands at our waist, center of gravity down.", "雙手放在我們的腰部，重心向下", "", "" });
        table.Add("yoga_lines_25", new string[] { "右手放于左脚的右侧", "Put your right hand on the right side of your left foot. ", "右手放於左腳的右側", "", "" });
        // The shopping-stream group runs from taobao_lines_0 to taobao_lines_42, which is 43 keys.
        // Its third column is the empty string throughout, so only the first two columns carry
        // text in this group.
        table.Add("taobao_lines_0", new string[] { "让我们来开箱淘宝", "Let's unpack taobao.", "", "", "" });
        // As in the line above, column 2 is "" like columns 3 and 4. Reading the traditional
        // Chinese slot of any taobao_lines_ key therefore gives a zero-length string, never null,
        // and code that falls back to another language on missing text must test for "" to catch
        // these keys.
        table.Add("taobao_lines_1", new string[] { "让我们挑选下前5名的商品", "Let's pick the top five.", "", "", "" });
        table.Add("taobao_lines_2", new string[] { "淘宝分类真多啊", "There are so many categories on taobao", "", "", "" });
        table.Add("taobao_lines_3", new string[] { "衣服上的图案蛮特别嘛", "The pattern on the dress is quite special", "", "", "" });
        table.Add("taobao_lines_4", new string[] { "触感一般般，质量满普普", "Just about the same touch, just about the same mass.", "", "", "" });
        table.Add("taobao_lines_5", new string[] { "布料有点厚，价格挺亲民", "The fabric is a little thick, the price is very affordable.", "", "", "" });
        table.Add("taobao_lines_6", new string[] { "纽扣好复古，有点难扣哦", "The buttons are so retro, they're a little hard to button.", "", "", "" });
        table.Add("taobao_lines_7", new string[] { "穿白衬衫感觉蛮低调随和的", "It's kind of understated in a white shirt.", "", "", "" });
        // The letters GG are ASCII text kept unchanged in both filled columns, so the same two
        // letters can be found in either language.
        table.Add("taobao_lines_8", new string[] { "料质的部分GG啦", "Material part GG.", "", "", "" });
        table.Add("taobao_lines_9", new string[] { "这个袖口太适合我的气质啦", "This cuff fits me perfectly", "", "", "" });
        table.Add("taobao_lines_10", new string[] { "这么可爱的衣服就是给可爱的我定制的啦", "This cute dress is made for cute me.", "", "", "" });
        table.Add("taobao_lines_11", new string[] { "亲肤性还不错哦", "Not bad for the skin.", "", "", "" });
        table.Add("taobao_lines_12", new string[] { "这个衣服不容易起毛球哟", "This dress doesn't pille easily.", "", "", "" });
        table.Add("taobao_lines_13", new string[] { "摸起来好柔软哦", "t feels so soft", "", "", "" });
        table.Add("taobao_lines_14", new string[] { "这件真是太适合小姐姐们穿了", "This is a perfect dress for the ladies.", "", "", "" });
        table.Add("taobao_lines_15", new string[] { "腿长不够，腰线来凑", "Legs not long enough, waist line.", "", "", "" });
        table.Add("taobao_lines_16", new string[] { "穿着显得屁股好大啊", "Look at your ass in it.", "", "", "" });
        // The prices are written with Chinese numerals rather than digits in column 0, and the
        // English column uses the words Ten and three. No column of this entry contains a digit.
        table.Add("taobao_lines_17", new string[] { "这件衣服十几块包邮，还可以红包再减三块", "Ten pieces of this dress include postage, and you can deduct another three pieces from the red envelope.", "", "", "" });
        table.Add("taobao_lines_18", new string[] { "一分价格一分货", "You get what you pay for ", "", "", "" });
        table.Add("taobao_lines_19", new string[] { "灰色这个颜色怎么穿都不会错", "You can't go wrong with gray.", "", "", "" });
        table.Add("taobao_lines_20", new string[] { "它的版型特别修身", "It has a very slim shape.", "", "", "" });
        table.Add("taobao_lines_21", new string[] { "这真是一件一见钟情的款式", "It's really a love at first sight look.", "", "", "" });
        table.Add("taobao_lines_22", new string[] { "冬天的衣服一定要挂起来", "Winter clothes must be hung up.", "", "", "" });
        table.Add("taobao_lines_23", new string[] { "丝绒材质冬天穿起来超暖和的", "Velvet is super warm for winter.", "", "", "" });
        table.Add("taobao_lines_24", new string[] { "阔腿裤上衣选择要遵循上紧下松的原则！", "Choose wide-leg pants and tops that are tight and loose!", "", "", "" });
        table.Add("taobao_lines_25", new string[] { "感觉对大胸不太友好，还好我没有大胸", "I don't think big boobs are very nice, but I don't have big boobs", "", "", "" });
        table.Add("taobao_lines_26", new string[] { "清新脱俗的衣服，穿起来真是没烦恼", "Fresh and refined clothes, wear really no trouble", "", "", "" });
        table.Add("taobao_lines_27", new string[] { "和图片对比没有明显的色差哦", "There is no obvious color difference from the picture.", "", "", "" });
        table.Add("taobao_lines_28", new string[] { "不想费心思打扮就直接穿件卫衣牛仔裤", "I don't want to go to the trouble of putting on a sweater and jeans.", "", "", "" });
        table.Add("taobao_lines_29", new string[] { "不管价格贵还是便宜，我只在乎好看", "It doesn't matter if it's cheap or expensive, all I care about is looking good.", "", "", "" });
        table.Add("taobao_lines_30", new string[] { "起球的衣服是我绝对不能接受的啦", "Pilling clothes are absolutely unacceptable to me.", "", "", "" });
        table.Add("taobao_lines_31", new string[] { "衣服穿好穿不好,大部分原因在于搭配", "Clothes look good and look bad, mostly because of the matching.", "", "", "" });
        table.Add("taobao_lines_32", new string[] { "腰线决定一切", "The waist line is everything.", "", "", "" });
        table.Add("taobao_lines_33", new string[] { "裤子长度决定腿部长度", "The length of the trousers determines the length of the legs.", "", "", "" });
        table.Add("taobao_lines_34", new string[] { "哪里瘦就露哪里！", "Show me where you are!", "", "", "" });
        table.Add("taobao_lines_35", new string[] { "选对条纹瘦十斤", "Choose the right stripes", "", "", "" });
        table.Add("taobao_lines_36", new string[] { "阔腿裤的流行不是没有道理", "The popularity of wide-leg pants is not unreasonable.", "", "", "" });
        table.Add("taobao_lines_37", new string[] { "服饰搭配上要做到张弛有度", "Let there be relaxation in dress arrangements.", "", "", "" });
        table.Add("taobao_lines_38", new string[] { "这袖口不像是卷上去的，是撸上去的", "It's not like the cuffs are rolled up, they're rolled up.", "", "", "" });
        table.Add("taobao_lines_39", new string[] { "利用打结来打造俏皮感，同时拉长腿部的比例来显高", "Use knotting to create a playful look, while elongating the proportions of the legs to make them look taller.", "", "", "" });
        table.Add("taobao_lines_40", new string[] { "AB卷的牛仔裤，搭配高跟鞋会更有女人味", "A pair of jeans with an AB roll will look more feminine with high heels.", "", "", "" });
        table.Add("taobao_lines_41", new string[] { "所有网红店 拜托请狗带", "All web celebrity shop close please.", "", "", "" });
        // taobao_lines_42 is the highest index, giving 43 keys. Every entry in this group still
        // has all five slots even though only the first two hold text, so the array length stays 5
        // across every group in this method.
        table.Add("taobao_lines_42", new string[] { "道理我都懂，我怎么就管不住我这双手", "I know the truth, how can I not control my hands.", "", "", "" });
        // The school-exercise group is an ordered script rather than a pool of interchangeable
        // lines. Index 0 is the title, 1 is the opening call and 2 is the start cue. After that,
        // each section is one heading followed by four counting rows. Keep this ordering if lines
        // are inserted, because the index encodes the position within the routine.
        table.Add("guang_bo_ti_cao_lines_0", new string[] { "第二套全国中小学生广播体操", "The second set of National Primary and Middle School students Broadcasting Gymnastics", "第二套全國中小學生廣播體操", "", "" });
        // Index 1 is the opening call and index 2 the start cue, so reading the script in index
        // order gives title, call and cue before any count. Index 3 is the first counting row,
        // with no section heading in front of it.
        table.Add("guang_bo_ti_cao_lines_1", new string[] { "时代在召唤", "The time is calling", "時代在召喚", "", "" });
        // The start cue has to sit directly before the first counting row. Moving it to any other
        // index would put the cue somewhere other than just ahead of the first eight beats.
        table.Add("guang_bo_ti_cao_lines_2", new string[] { "预备、起", "Get ready, go", "預備、起", "", "" });
        // A counting row is eight beats. The first number names which of the four eight-beat rows
        // it is, and the rest count 2 through 8. The four rows give 4 × 8 = 32 beats per section.
        // Index 3 is row one, and indexes 4 to 6 repeat the pattern with a leading 2, 3 and 4.
        table.Add("guang_bo_ti_cao_lines_3", new string[] { "一、二、三、四、五、六、七、八", "1, 2, 3, 4, 5, 6, 7, 8", "一、二、三、四、五、六、七、八", "", "" });
        // This text is identical to guang_bo_ti_cao_lines_9 and guang_bo_ti_cao_lines_14, just as
        // rows 3, 8 and 13 match one another. Only the key index tells which section a row belongs
        // to. Each copy is its own array, so a wording change must be made in every copy.
        table.Add("guang_bo_ti_cao_lines_4", new string[] { "二、二、三、四、五、六、七、八", "2, 2, 3, 4, 5, 6, 7, 8", "二、二、三、四、五、六、七、八", "", "" });
        table.Add("guang_bo_ti_cao_lines_5", new string[] { "三、二、三、四、五、六、七、八", "3, 2, 3, 4, 5, 6, 7, 8", "三、二、三、四、五、六、七、八", "", "" });
        // This is the fourth and last row of the first section, giving 4 × 8 = 32 beats for
        // indexes 3 to 6. The next index, 7, is a heading rather than a count.
        table.Add("guang_bo_ti_cao_lines_6", new string[] { "四、二、三、四、五、六、七、八", "4, 2, 3, 4, 5, 6, 7, 8", "四、二、三、四、五、六、七、八", "", "" });
        // This is the second section heading, at index 7. Its four counting rows follow at indexes
        // 8 to 11 and repeat the same 1 to 4 leading-number pattern as the first section.
        table.Add("guang_bo_ti_cao_lines_7", new string[] { "伸展运动", "Stretches", "伸展運動", "", "" });
        // In every section after the first, a heading sits at index h and its rows at h + 1 to h +
        // 4, so the next heading falls at h + 5. Heading 7 gives rows 8 to 11 and the next heading
        // at 12.
        table.Add("guang_bo_ti_cao_lines_8", new string[] { "一、二、三、四、五、六、七、八", "1, 2, 3, 4, 5, 6, 7, 8", "一、二、三、四、五、六、七、八", "", "" });
        table.Add("guang_bo_ti_cao_lines_9", new string[] { "二、二、三、四、五、六、七、八", "2, 2, 3, 4, 5, 6, 7, 8", "二、二、三、四、五、六、七、八", "", "" });
        table.Add("guang_bo_ti_cao_lines_10", new string[] { "三、二、三、四、五、六、七、八", "3, 2, 3, 4, 5, 6, 7, 8", "三、二、三、四、五、六、七、八", "", "" });
        // Index 11 closes the second section's 32 beats. Index 12 must be the third heading for
        // the h + 5 spacing to hold.
        table.Add("guang_bo_ti_cao_lines_11", new string[] { "四、二、三、四、五、六、七、八", "4, 2, 3, 4, 5, 6, 7, 8", "四、二、三、四、五、六、七、八", "", "" });
        // This is the third section heading, at index 12. Its counting rows follow at indexes 13
        // to 16, so the group ends at guang_bo_ti_cao_lines_16, which is 17 keys in all.
        table.Add("guang_bo_ti_cao_lines_12", new string[] { "四肢运动", "", "四肢運動", "", "" });
        // The leading number of each row cycles from 1 to 4 and restarts after every heading. Row
        // k of a section, for k from 1 to 4, begins with k in both the Chinese numeral and the
        // digit form: index 13 starts with 一 and 1, and index 16 starts with 四 and 4.
        table.Add("guang_bo_ti_cao_lines_13", new string[] { "一、二、三、四、五、六、七、八", "1, 2, 3, 4, 5, 6, 7, 8", "一、二、三、四、五、六、七、八", "", "" });
        table.Add("guang_bo_ti_cao_lines_14", new string[] { "二、二、三、四、五、六、七、八", "2, 2, 3, 4, 5, 6, 7, 8", "二、二、三、四、五、六、七、八", "", "" });
        table.Add("guang_bo_ti_cao_lines_15", new string[] { "三、二、三、四、五、六、七、八", "3, 2, 3, 4, 5, 6, 7, 8", "三、二、三、四、五、六、七、八", "", "" });
        // Following the same pattern, a fourth section would put its heading at
        // guang_bo_ti_cao_lines_17 and its rows at 18 to 21, giving 22 keys. Adding lines anywhere
        // else in the group would shift the position that each index stands for.
        table.Add("guang_bo_ti_cao_lines_16", new string[] { "四、二、三、四、五、六、七、八", "4, 2, 3, 4, 5, 6, 7, 8", "四、二、三、四、五、六、七、八", "", "" });
    }
}
