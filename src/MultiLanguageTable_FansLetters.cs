/*
 * Fills the shared static MultiLanguageTable.table with translated text for fan chat messages and
 * news stories, one Add call per key. Each value is a five-slot string array. The first three
 * slots hold Simplified Chinese, English and Traditional Chinese text, and the last two are
 * string.Empty in every entry here. The method keeps no state of its own and only writes into
 * table, so it has to run before anything looks up these keys. Keys fall into families: numbered
 * generic lines per fan type and message stage, a name key per named fan followed by that fan's
 * numbered lines, and title/body pairs for news, several of them carrying {n} format placeholders.
 */
using UnityEngine;

public partial class MultiLanguageTable : object
{
	/// <summary>
	/// Adds exactly 200 entries in a fixed order and returns nothing. It never reads or checks
	/// table before adding, so every key is added unconditionally, and a second call would try to
	/// add every key again. No key repeats within this method, so a single call does not collide
	/// with itself. The numbered families have no gaps, which lets code that builds keys from a
	/// prefix and an index rely on every index from 0 up to the family's last one being present.
	/// </summary>
	public static void add_fans_letter_words()
	{
		// Slot layout shared by every array below: index 0 is Simplified Chinese, 1 is English, 2
		// is Traditional Chinese, and 3 and 4 are empty. Reading slot 3 or 4 of any key in this
		// method yields an empty string, not null. Slots 0 and 2 match here because none of the
		// characters differ between the two scripts.
		MultiLanguageTable.table.Add("fans_letter_normal_hi_0", new string[]
		{
			"美女你好啊",
			"Hello beauty ",
			"美女你好啊",
			string.Empty,
			string.Empty
		});
		// The fans_letter_normal_hi_ family runs from _0 to _7, eight keys. Code that builds this
		// key from a random index must keep the index in 0..7. An _8 key exists only under the
		// rich prefix, so fans_letter_normal_hi_8 has no entry here.
		MultiLanguageTable.table.Add("fans_letter_normal_hi_1", new string[]
		{
			"主播在不",
			"Is there streamer?",
			"主播在不",
			string.Empty,
			string.Empty
		});
		// Slot 2 differs from slot 0 in this entry (寶 against 宝). Both Chinese slots are therefore
		// filled separately even though many pairs below are identical character for character;
		// copying slot 0 into slot 2 would lose these differences.
		MultiLanguageTable.table.Add("fans_letter_normal_hi_2", new string[]
		{
			"小宝贝",
			"Little baby",
			"小寶貝",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_hi_3", new string[]
		{
			"妹子在不",
			"Where is my sister?",
			"妹子在不",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_hi_4", new string[]
		{
			"老妹",
			"Sister",
			"老妹",
			string.Empty,
			string.Empty
		});
		// Full-width punctuation such as ？ is part of the Chinese text itself, while the English
		// slot uses ASCII punctuation. Nothing here converts between the two, so each slot is
		// shown exactly as written.
		MultiLanguageTable.table.Add("fans_letter_normal_hi_5", new string[]
		{
			"小姐姐在吗？",
			"Is the little sister there?",
			"小姐姐在嗎？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_hi_6", new string[]
		{
			"小姐姐",
			"Little sister",
			"小姐姐",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_hi_7", new string[]
		{
			"女神",
			"Goddess",
			"女神",
			string.Empty,
			string.Empty
		});
		// The normal try_talk family holds fourteen keys, _0 to _13. The texts are independent
		// lines with no placeholders, so any of them can be shown without formatting arguments.
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_0", new string[]
		{
			"你微博上的照片真好看",
			"What a beautiful picture you have on weibo",
			"你微博上的照片真好看",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_1", new string[]
		{
			"妹子的照片真好看",
			"What beautiful pictures of girls!",
			"妹子的照片真好看",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_2", new string[]
		{
			"看了你微博，感觉你生活好丰富啊",
			"After reading your microblog, I feel that your life is so rich.",
			"看了你微博，感覺你生活好豐富啊",
			string.Empty,
			string.Empty
		});
		// The Traditional slot replaces 铁 with 鐵 and leaves the rest unchanged, the usual pattern
		// throughout this method: same wording, script-specific characters.
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_3", new string[]
		{
			"我是你的铁粉呀！",
			"I am your iron fan!",
			"我是你的鐵粉呀！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_4", new string[]
		{
			"你是不是经常出国玩？",
			"Do you often go abroad?",
			"你是不是經常出國玩？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_5", new string[]
		{
			"我天天都看你直播",
			"I watch you live every day.",
			"我天天都看你直播",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_6", new string[]
		{
			"你今天直播真的好看",
			"You really looked good on the air today.",
			"你今天直播真的好看",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_7", new string[]
		{
			"小姐姐约吗",
			"Little sister",
			"小姐姐約嗎",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_8", new string[]
		{
			"我是你的舔狗",
			"I'm your flatterer",
			"我是你的舔狗",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_9", new string[]
		{
			"在吗",
			"There?",
			"在嗎",
			string.Empty,
			string.Empty
		});
		// Several lines differ between the two Chinese slots only in one character (干 against 幹
		// here). This is why editing slot 0 alone leaves the Traditional text on the old wording.
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_10", new string[]
		{
			"在干嘛呀",
			"What are you doing?",
			"在幹嘛呀",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_11", new string[]
		{
			"怎么不理我呀？",
			"Why ignore me?",
			"怎麼不理我呀？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_12", new string[]
		{
			"在洗澡吗？",
			"In the shower?",
			"在洗澡嗎？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_try_talk_13", new string[]
		{
			"睡了吗？我看你没有直播了",
			"Are you asleep? I don't see you live anymore.",
			"睡了嗎？我看你沒有直播了",
			string.Empty,
			string.Empty
		});
		// show_love holds sixteen keys, _0 to _15, and exists only under the normal prefix. No
		// fans_letter_rich_show_love_ key is added anywhere in this method.
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_0", new string[]
		{
			"你看今天给你送了那么多礼物，老哥我不错吧？",
			"You see today gave you so many gifts, I am not bad old brother?",
			"你看今天給你送了那麼多禮物，老哥我不錯吧？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_1", new string[]
		{
			"我现在满脑子都是你",
			"All I can think about now is you.",
			"我現在滿腦子都是你",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_2", new string[]
		{
			"我一直置顶着你的聊天框，嘿嘿",
			"I always keep your chat box at the top, heh heh",
			"我一直置頂著你的聊天框，嘿嘿",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_3", new string[]
		{
			"好想和你见个面啊",
			"I'd love to meet you.",
			"好想和你見個面啊",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_4", new string[]
		{
			"超级喜欢你！",
			"I love you!",
			"超級喜歡你！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_5", new string[]
		{
			"感觉你特别有气质",
			"I feel you have a special temperament",
			"感覺你特別有氣質",
			string.Empty,
			string.Empty
		});
		// The English text matches show_love_4 while the Chinese differs, so two keys can return
		// the same English string. Each lookup still depends only on its own key.
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_6", new string[]
		{
			"我好喜欢你！",
			"I love you!",
			"我好喜歡你！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_7", new string[]
		{
			"我好想你啊，闭上眼都是你的样子",
			"I miss you so much, just like you do when I close my eyes",
			"我好想你啊，閉上眼都是你的樣子",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_8", new string[]
		{
			"自从认识你，我天天都在舔屏",
			"I've been licking my screen every day since I've known you.",
			"自從認識你，我天天都在舔屏",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_9", new string[]
		{
			"你的身材真好",
			"You're in great shape.",
			"你的身材真好",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_10", new string[]
		{
			"你的腿好长我好喜欢",
			"Your legs are so long. I love them.",
			"你的腿好長我好喜歡",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_11", new string[]
		{
			"想要礼物吗？我给你刷爆！",
			"Do you want a present? I'm maxed out!",
			"想要禮物嗎？我給你刷爆！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_12", new string[]
		{
			"好想和你滚床单",
			"I want to have sex with you.",
			"好想和你滾床單",
			string.Empty,
			string.Empty
		});
		// The English here is the text the English slot holds, with no placeholder. Changing it
		// affects only slot 1 of this one key.
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_13", new string[]
		{
			"我这波刷的你还满意吧？",
			"My this wave brush of you return satisfaction?",
			"我這波刷的你還滿意吧？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_14", new string[]
		{
			"明天我再给你刷一波礼物",
			"Tomorrow I'll send you another wave of presents.",
			"明天我再給你刷一波禮物",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_show_love_15", new string[]
		{
			"你长的好清纯啊",
			"You look so pure",
			"你長的好清純啊",
			string.Empty,
			string.Empty
		});
		// top holds eleven keys, _0 to _10, and like show_love it has no rich counterpart. The
		// normal prefix therefore offers the stages hi, try_talk, show_love, top and end.
		MultiLanguageTable.table.Add("fans_letter_normal_top_0", new string[]
		{
			"想和你在一起",
			"I want to be with you.",
			"想和你在一起",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_1", new string[]
		{
			"虽然你不理我，但我不会放弃的",
			"Although you ignore me, I won't give up.",
			"雖然你不理我，但我不會放棄的",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_2", new string[]
		{
			"你是女神，我配不上你。我愿意做你一辈子的粉丝，默默支持你。",
			"You're a goddess. I don't deserve you. I would like to be your fan all my life and support you silently.",
			"你是女神，我配不上你。我願意做你一輩子的粉絲，默默支持你。",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_3", new string[]
		{
			"遇见你好幸运",
			"How lucky to meet you",
			"遇見你好幸運",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_4", new string[]
		{
			"想陪你一直走下去",
			"I want to walk with you forever",
			"想陪你一直走下去",
			string.Empty,
			string.Empty
		});
		// Slots 0 and 2 differ by one character (鸭 against 鴨). The English slot is a separate
		// string and is not derived from either.
		MultiLanguageTable.table.Add("fans_letter_normal_top_5", new string[]
		{
			"一定要加油鸭！",
			"You must oil the duck!",
			"一定要加油鴨！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_6", new string[]
		{
			"你是我幻想的对象",
			"You are the object of my imagination",
			"你是我幻想的對象",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_7", new string[]
		{
			"我不知道自己为什么这么喜欢你，只想对你好，陪你做想做的事",
			"I don't know why I like you so much. I just want to be good to you and do what I want to do with you.",
			"我不知道自己為什麼這麼喜歡你，只想對你好，陪你做想做的事",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_8", new string[]
		{
			"你想要什么礼物，我就刷什么礼物给你！",
			"I'll give you whatever you want!",
			"你想要什麼禮物，我就刷什麼禮物給你！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_9", new string[]
		{
			"我没什么能给你的，只能给你刷刷礼物",
			"I have nothing to give you but a gift to brush.",
			"我沒什麼能給你的，只能給你刷刷禮物",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_top_10", new string[]
		{
			"想成为你的守护",
			"I want to be your guardian",
			"想成為你的守護",
			string.Empty,
			string.Empty
		});
		// The normal end family has seventeen keys, _0 to _16, the longest numbered family in the
		// method. An index of 16 is valid here but not under the rich end prefix, which stops at
		// 9.
		MultiLanguageTable.table.Add("fans_letter_normal_end_0", new string[]
		{
			"我会一直支持你的！",
			"I'll always be there for you!",
			"我會一直支持你的！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_1", new string[]
		{
			"我会一直喜欢你的！",
			"I'll always like you!",
			"我會一直喜歡你的！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_2", new string[]
		{
			"我会一直当你的舔狗的！",
			"I'll keep being your flatterer!",
			"我會一直當你的舔狗的！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_3", new string[]
		{
			"我永远是你的粉丝！",
			"I'll always be your fan!",
			"我永遠是你的粉絲！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_4", new string[]
		{
			"我会等你的",
			"I'll wait for you.",
			"我會等你的",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_5", new string[]
		{
			"我不会放弃",
			"I'm not giving up.",
			"我不會放棄",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_6", new string[]
		{
			"不过，就现在这样我也挺满足了",
			"Well, I'm quite content with that now.",
			"不過，就現在這樣我也挺滿足了",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_7", new string[]
		{
			"即便只能看你直播我也满足了",
			"I'd be happy if I could only watch you live.",
			"即便只能看你直播我也滿足了",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_8", new string[]
		{
			"想和你面对面",
			"I want to see you face to face.",
			"想和你面對面",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_9", new string[]
		{
			"天气冷了，记得穿暖",
			"Keep warm when it's cold.",
			"天氣冷了，記得穿暖",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_10", new string[]
		{
			"天气冷了，记得多穿些",
			"Wear more clothes when it gets cold.",
			"天氣冷了，記得多穿些",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_11", new string[]
		{
			"你胃不好，不要吃凉",
			"You have a bad stomach, don't eat cold,",
			"你胃不好，不要吃涼",
			string.Empty,
			string.Empty
		});
		// The three-dot ellipsis is stored as three ASCII periods in every slot, not as a single
		// ellipsis character. Text measurement or trimming code therefore sees three separate
		// characters.
		MultiLanguageTable.table.Add("fans_letter_normal_end_12", new string[]
		{
			"看来是睡了呢...明天再见吧",
			"I think I'm asleep... See you tomorrow.",
			"看來是睡了呢...明天再見吧",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_13", new string[]
		{
			"晚安安~",
			"Nighty ~",
			"晚安安~",
			string.Empty,
			string.Empty
		});
		// The tilde after the Chinese text is an ordinary character inside the string, kept in all
		// three slots.
		MultiLanguageTable.table.Add("fans_letter_normal_end_14", new string[]
		{
			"么么哒~",
			"Kiss~",
			"麼麼噠~",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_15", new string[]
		{
			"晚安",
			"Good night",
			"晚安",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_normal_end_16", new string[]
		{
			"好想你",
			"I miss you so much",
			"好想你",
			string.Empty,
			string.Empty
		});
		// Rich fans get their own hi family of nine keys, _0 to _8, one more than the normal
		// family. Many of these texts repeat the normal lines but are stored under separate keys,
		// so editing one copy leaves the other unchanged.
		MultiLanguageTable.table.Add("fans_letter_rich_hi_0", new string[]
		{
			"嗨，小妞",
			"Hey, chick.",
			"嗨，小妞",
			string.Empty,
			string.Empty
		});
		// Slot 0 matches fans_letter_normal_hi_1 while slot 1 differs. The same Chinese line can
		// therefore show different English depending on which prefix was used to build the key.
		MultiLanguageTable.table.Add("fans_letter_rich_hi_1", new string[]
		{
			"主播在不",
			"The streamer is not",
			"主播在不",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_hi_2", new string[]
		{
			"小宝贝",
			"Little baby",
			"小寶貝",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_hi_3", new string[]
		{
			"妹子在不",
			"Where is my sister?",
			"妹子在不",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_hi_4", new string[]
		{
			"老妹",
			"Sister",
			"老妹",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_hi_5", new string[]
		{
			"小姐姐在吗？",
			"Is the little sister there?",
			"小姐姐在嗎？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_hi_6", new string[]
		{
			"小姐姐",
			"Little sister",
			"小姐姐",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_hi_7", new string[]
		{
			"女神",
			"Goddess",
			"女神",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_hi_8", new string[]
		{
			"宝贝在吗",
			"Is the baby there?",
			"寶貝在嗎",
			string.Empty,
			string.Empty
		});
		// Rich try_talk holds ten keys, _0 to _9, four fewer than the normal family. An index from
		// 10 to 13 exists only under fans_letter_normal_try_talk_.
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_0", new string[]
		{
			"你微博上的照片挺不错呀",
			"What a nice picture you've got on weibo.",
			"你微博上的照片挺不錯呀",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_1", new string[]
		{
			"妹子长得不错呀",
			"She looks good",
			"妹子長得不錯呀",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_2", new string[]
		{
			"看了你微博，感觉咱俩生活节奏差不多",
			"After reading your microblog, I feel we live at the same pace.",
			"看了你微博，感覺咱倆生活節奏差不多",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_3", new string[]
		{
			"我喜欢你这种女人",
			"I like women like you.",
			"我喜歡你這種女人",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_4", new string[]
		{
			"喜欢去国外玩？",
			"Like to go abroad?",
			"喜歡去國外玩？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_5", new string[]
		{
			"你的直播还不错，挺好看的",
			"Your live stream is pretty good. It's pretty good.",
			"你的直播還不錯，挺好看的",
			string.Empty,
			string.Empty
		});
		// This entry has the same three texts as fans_letter_normal_try_talk_6. It is nevertheless
		// a separate key, and both must be edited to change the line for both fan types.
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_6", new string[]
		{
			"你今天直播真的好看",
			"You really looked good on the air today.",
			"你今天直播真的好看",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_7", new string[]
		{
			"我就喜欢你这类型的",
			"I like your type,",
			"我就喜歡你這類型的",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_8", new string[]
		{
			"你知道我是谁吗",
			"Do you know who I am?",
			"你知道我是誰嗎",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_try_talk_9", new string[]
		{
			"今天拿零钱给你刷了波礼物，一不小心就霸榜了，还算满意吧？",
			"Today took the loose change to brush wave present for you, a not careful top power, return calculate satisfaction?",
			"今天拿零錢給你刷了波禮物，一不小心就霸榜了，還算滿意吧？",
			string.Empty,
			string.Empty
		});
		// ask exists only under the rich prefix, with thirteen keys from _0 to _12. None of them
		// carries a placeholder.
		MultiLanguageTable.table.Add("fans_letter_rich_ask_0", new string[]
		{
			"有没有兴趣单独出来约一波？",
			"Are you interested in going out on your own?",
			"有沒有興趣單獨出來約一波？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_1", new string[]
		{
			"有没有兴趣单独出来聊聊人生？",
			"Are you interested in being alone and talking about life?",
			"有沒有興趣單獨出來聊聊人生？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_2", new string[]
		{
			"有没有兴趣单独出来吃个饭？",
			"Are you interested in going out to dinner alone?",
			"有沒有興趣單獨出來吃個飯？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_3", new string[]
		{
			"有没有兴趣出来运动运动？嗯哼？",
			"Are you interested in playing sports? Uh huh?",
			"有沒有興趣出來運動運動？嗯哼？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_4", new string[]
		{
			"有空出来，约一波？",
			"Come out and make an appointment?",
			"有空出來，約一波？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_5", new string[]
		{
			"有空出来，聊聊人生？",
			"Get out there and talk about life?",
			"有空出來，聊聊人生？",
			string.Empty,
			string.Empty
		});
		// The Traditional slot uses 昇華 where slot 0 uses 升华. The two Chinese slots are not always
		// a character-for-character mapping, so neither can be generated from the other
		// mechanically.
		MultiLanguageTable.table.Add("fans_letter_rich_ask_6", new string[]
		{
			"有空出来升华一下我们的感情？",
			"Do you have time to sublimate our relationship?",
			"有空出來昇華一下我們的感情？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_7", new string[]
		{
			"别直播了，到我这边玩几天吧，我招待你",
			"Stop the broadcast, come over to my side for a few days, I'll treat you.",
			"別直播了，到我這邊玩幾天吧，我招待你",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_8", new string[]
		{
			"我花钱，你过来陪我玩几天？",
			"I spend money, you come to play with me a few days?",
			"我花錢，你過來陪我玩幾天？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_9", new string[]
		{
			"当我女朋友怎么样？",
			"What about being my girlfriend?",
			"當我女朋友怎麼樣？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_10", new string[]
		{
			"你过来，我给你安排行程",
			"Come here and I'll arrange the trip for you.",
			"你過來，我給你安排行程",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_11", new string[]
		{
			"我开跑车接你出去玩几天，怎么样呀？",
			"How about I take you out in my sports car for a few days?",
			"我開跑車接你出去玩幾天，怎麼樣呀？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_ask_12", new string[]
		{
			"什么时候有空了，我开私人飞机带你出国玩玩",
			"When you're free, I'll take you out of the country in a private jet.",
			"什麼時候有空了，我開私人飛機帶你出國玩玩",
			string.Empty,
			string.Empty
		});
		// show_money also exists only for rich fans, with eleven keys, _0 to _10. The rich prefix
		// therefore offers hi, try_talk, ask, show_money and end, and only hi, try_talk and end
		// are shared by name with the normal prefix.
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_0", new string[]
		{
			"你要是答应了，我天天给你把礼物榜单刷爆",
			"If you say yes, I'll blow your list every day.",
			"你要是答應了，我天天給你把禮物榜單刷爆",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_1", new string[]
		{
			"你要是答应了，我让你直播间每天礼物满天飞",
			"If you say yes, I'll let you fly gifts around the studio every day.",
			"你要是答應了，我讓你直播間每天禮物滿天飛",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_2", new string[]
		{
			"你先别着急拒绝，我先给你刷几波大礼物",
			"Before you say no, let me give you some big gifts.",
			"你先別著急拒絕，我先給你刷幾波大禮物",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_3", new string[]
		{
			"你要是跟了我，每个月给你几十万随便花",
			"If you follow me, I'll pay you hundreds of thousands of dollars a month.",
			"你要是跟了我，每個月給你幾十萬隨便花",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_4", new string[]
		{
			"答应了，平台一姐的位置就是你的了",
			"Yes, the first sister of the platform is yours.",
			"答應了，平台一姐的位置就是你的了",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_5", new string[]
		{
			"这可是个好机会，好好考虑下呗？",
			"This is a good opportunity. Think about it.",
			"這可是個好機會，好好考慮下唄？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_6", new string[]
		{
			"我可以让你体验你想都不敢不想的生活喔",
			"I can give you a life you can't even imagine.",
			"我可以讓你體驗你想都不敢不想的生活喔",
			string.Empty,
			string.Empty
		});
		// This is one of the longer lines in the numbered families. Its length matters only to
		// whatever lays out slot 0 or slot 1, since no placeholder or separator is involved.
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_7", new string[]
		{
			"付出几天换来十几二十年的衣食无忧，我觉得很划算嘛，你觉得呢",
			"I think it's a good deal to pay a few days for ten or twenty years of food and clothing, don't you?",
			"付出幾天換來十幾二十年的衣食無憂，我覺得很划算嘛，你覺得呢",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_8", new string[]
		{
			"我有钱，就是任性。",
			"I am rich, is willful.",
			"我有錢，就是任性。",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_9", new string[]
		{
			"礼物会被平台抽成，以后我直接给你微信转账",
			"The gift will be deducted by the platform, and I will directly transfer WeChat to you in the future.",
			"禮物會被平台抽成，以後我直接給你微信轉賬",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_show_money_10", new string[]
		{
			"我礼物刷的也不少了吧？如果不够我再刷十几万给你",
			"Have I brushed enough of my presents? If I don't pay you a hundred thousand dollars",
			"我禮物刷的也不少了吧？如果不夠我再刷十幾萬給你",
			string.Empty,
			string.Empty
		});
		// Rich end has ten keys, _0 to _9. An index that works for the normal end family (for
		// example 12) yields no key under this prefix.
		MultiLanguageTable.table.Add("fans_letter_rich_end_0", new string[]
		{
			"好好考虑考虑呗",
			"Think about it.",
			"好好考慮考慮唄",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_1", new string[]
		{
			"机不可失",
			"Now or never",
			"機不可失",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_2", new string[]
		{
			"别的主播我也联系了，先到先得喔",
			"I've contacted other streamers, first come, first served.",
			"別的主播我也聯繫了，先到先得喔",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_3", new string[]
		{
			"总之，你好好想想吧",
			"Well, think about it.",
			"總之，你好好想想吧",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_4", new string[]
		{
			"你也别有压力，答不答应都行",
			"Don't be pressured to say yes or no.",
			"你也別有壓力，答不答應都行",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_5", new string[]
		{
			"尽快回复我",
			"Get back to me soon",
			"盡快回复我",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_6", new string[]
		{
			"当然，也可以带上你的好姐妹们，来者不拒",
			"Of course, you can take all your sisters with you.",
			"當然，也可以帶上你的好姐妹們，來者不拒",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_7", new string[]
		{
			"这么爽的事，换我可就答应咯",
			"I would have said yes to that.",
			"這麼爽的事，換我可就答應咯",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_8", new string[]
		{
			"你考虑考虑",
			"You think about it.",
			"你考慮考慮",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("fans_letter_rich_end_9", new string[]
		{
			"你自己考虑一下",
			"Think for yourself.",
			"你自己考慮一下",
			string.Empty,
			string.Empty
		});
		// The named-fan entries start here. The bare key equals the Chinese text in slot 0, so
		// looking up a displayed Chinese name returns its English and Traditional forms. The keys
		// that follow share the name with a _0, _1, ... suffix; here they run from _0 to _3.
		MultiLanguageTable.table.Add("Air泪陨", new string[]
		{
			"Air泪陨",
			"Air meteorite tears",
			"Air淚隕",
			string.Empty,
			string.Empty
		});
		// A '#' sits between two sentences in the Chinese slots. Nothing in this method treats it
		// specially, so whoever reads the entry receives it as a plain character inside the
		// string.
		MultiLanguageTable.table.Add("Air泪陨_0", new string[]
		{
			"小姐姐在吗#今天这波礼物咋样？你喜欢的话我明天继续刷",
			"Is the little sister in? I'll continue tomorrow if you like.",
			"小姐姐在嗎#今天這波禮物咋樣？你喜歡的話我明天繼續刷",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("Air泪陨_1", new string[]
		{
			"以前没钱，只能看着。现在我有钱了，我要刷到榜单第一！",
			"I had no money before. I just watched. Now that I'm rich, I'm going to be number one!",
			"以前沒錢，只能看著。現在我有錢了，我要刷到榜單第一！",
			string.Empty,
			string.Empty
		});
		// Every slot holds the whole message as one string with no \n characters. Any '#' stays
		// inside it, and any wrapping is left to whatever displays it.
		MultiLanguageTable.table.Add("Air泪陨_2", new string[]
		{
			"听说你也是农村出身的，家里还有个弟弟。我家也是这样的情况，所以我支持你！#我不在乎钱。如果刷礼物能让你开心，那我就刷最多、最好的礼物给你！",
			"I heard you come from the countryside and you have a brother. My family is the same situation, so I support you!I don't care about money.If brushing presents makes you happy, then I will brush the most and the best gifts for you!",
			"聽說你也是農村出身的，家裡還有個弟弟。我家也是這樣的情況，所以我支持你！#我不在乎錢。如果刷禮物能讓你開心，那我就刷最多、最好的禮物給你！",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("Air泪陨_3", new string[]
		{
			"有你真好",
			"It's so good to have you.",
			"有你真好",
			string.Empty,
			string.Empty
		});
		// Named fan with six numbered lines, _0 to _5. Slot 2 of the name entry differs from slot
		// 0 (憂 against 忧), so only the exact Simplified name matches the key.
		MultiLanguageTable.table.Add("忧郁华仔", new string[]
		{
			"忧郁华仔",
			"Blue wah tsai",
			"憂郁華仔",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("忧郁华仔_0", new string[]
		{
			"在不？#前段时间资金周转不灵，我现在手里有钱了，终于可以多给你打赏了",
			"Without? #Some time ago, the capital was not working well, now I have money in hand, finally I can give you more reward.",
			"在不？#前段時間資金周轉不靈，我現在手裡有錢了，終於可以多給你打賞了",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("忧郁华仔_1", new string[]
		{
			"我虽然经历复杂了点，但我对你是真心的",
			"I'm going through a little complicated, but I really mean it to you.",
			"我雖然經歷複雜了點，但我對你是真心的",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("忧郁华仔_2", new string[]
		{
			"我对现在的一切都没有一点感情！我满脑袋装的都是你#如果能早一些认识你，我绝不会错过",
			"I have no feeling at all for what is going on! My head is full of you # if I could have known you earlier, I would never have missed you.",
			"我對現在的一切都沒有一點感情！我滿腦袋裝的都是你#如果能早一些認識你，我絕不會錯過",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("忧郁华仔_3", new string[]
		{
			"现在的话，我还是希望能和你见一面",
			"For now, I'd still like to meet you.",
			"現在的話，我還是希望能和你見一面",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("忧郁华仔_4", new string[]
		{
			"我真的好想好想见你一面",
			"I really want to see you.",
			"我真的好想好想見你一面",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("忧郁华仔_5", new string[]
		{
			"答应我，好吗",
			"Promise me, will you?",
			"答應我，好嗎",
			string.Empty,
			string.Empty
		});
		// Named fan with four numbered lines, _0 to _3. The name key again equals its slot 0 text.
		MultiLanguageTable.table.Add("颜十三哥", new string[]
		{
			"颜十三哥",
			"Brother yan shisan",
			"顏十三哥",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("颜十三哥_0", new string[]
		{
			"你听我句劝，别再理那个啥吊龙了#那就是个渣男",
			"Listen to me, don't pay any more attention to that whore, #that is a man who cheats and plays with women's feelings.",
			"你聽我句勸，別再理那個啥吊龍了#那就是個渣男",
			string.Empty,
			string.Empty
		});
		// The Chinese slots contain two '#' characters, splitting the text into three sentences. A
		// reader that splits on '#' would get three pieces from slot 0 or slot 2 of this entry.
		MultiLanguageTable.table.Add("颜十三哥_1", new string[]
		{
			"你甭管我咋知道的，我有渠道的#你既然叫我一声十三哥，这事我就不能不管#总之你别理他就行了",
			"You don't tube my zha know of, I have channel of # you since call me 1 1 13 elder brother, this matter I can't ignore # anyway you don't reason he line",
			"你甭管我咋知道的，我有渠道的#你既然叫我一聲十三哥，這事我就不能不管#總之你別理他就行了",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("颜十三哥_2", new string[]
		{
			"最近公司收益好，你要是差钱了，说一声，我马上给你刷几十个大跑车#你是个好女孩，我不想看到你因为钱牺牲了自己",
			"Recently the company's earnings are good, if you are short of money, say, I will immediately give you brush dozens of big sports car # you are a good girl, I don't want to see you sacrifice yourself because of money",
			"最近公司收益好，你要是差錢了，說一聲，我馬上給你刷幾十個大跑車#你是個好女孩，我不想看到你因為錢犧牲了自己",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("颜十三哥_3", new string[]
		{
			"一定要照顾好自己",
			"Be sure to take good care of yourself",
			"一定要照顧好自己",
			string.Empty,
			string.Empty
		});
		// Named fan with four numbered lines, _0 to _3. 侠 and 俠 differ between the Chinese slots,
		// so the Traditional name is not a valid key.
		MultiLanguageTable.table.Add("侠客亮", new string[]
		{
			"侠客亮",
			"Xiake liang",
			"俠客亮",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("侠客亮_0", new string[]
		{
			"在吗？#好几天没有来看你直播，想你了",
			"In? # I haven't seen you live for several days. I miss you so much.",
			"在嗎？#好幾天沒有來看你直播，想你了",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("侠客亮_1", new string[]
		{
			"在吗？",
			"In?",
			"在嗎？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("侠客亮_2", new string[]
		{
			"我能猜到你为什么不理我#本来说好昨天给你打赏的，我鸽了，是我的锅",
			"I can guess why you didn't pay attention to me. I promised to reward you yesterday.",
			"我能猜到你為什麼不理我#本來說好昨天給你打賞的，我鴿了，是我的鍋",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("侠客亮_3", new string[]
		{
			"最近收益的确不太好，不过最近有笔大生意，等钱到位了，我给你刷比之前承诺的多一倍的礼物！#这样也算说话算话了吧？",
			"The recent income is really not good, but there is a big deal recently, and when the money is in place, I will give you more than double the promised gift! # is that what you said?",
			"最近收益的確不太好，不過最近有筆大生意，等錢到位了，我給你刷比之前承諾的多一倍的禮物！#這樣也算說話算話了吧？",
			string.Empty,
			string.Empty
		});
		// Named fan with seven numbered lines, _0 to _6, the only named fan whose lines use a
		// format placeholder on a plain message (_2).
		MultiLanguageTable.table.Add("梦里桃花开", new string[]
		{
			"梦里桃花开",
			"Peach blossom in my dream",
			"夢裡桃花開",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("梦里桃花开_0", new string[]
		{
			"在吗？#我想和你聊个事",
			"In? I want to talk to you about something.",
			"在嗎？#我想和你聊個事",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("梦里桃花开_1", new string[]
		{
			"就是...",
			"Is... ",
			"就是...",
			string.Empty,
			string.Empty
		});
		// {0} is a composite format placeholder. If the text goes through string.Format, the first
		// argument is inserted there. In both Chinese slots the number is followed by 万 (ten
		// thousand), so an argument of 5 produces 打赏了5万块, meaning 50,000. Formatting with no
		// argument at all throws FormatException, since index 0 has nothing to refer to.
		MultiLanguageTable.table.Add("梦里桃花开_2", new string[]
		{
			"前几天我打赏了{0}万块的礼物，可不可以退给我？",
			"I awarded {0} ten thousand dollars in gifts the other day. Can I get a refund?",
			"前幾天我打賞了{0}萬塊的禮物，可不可以退給我？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("梦里桃花开_3", new string[]
		{
			"其实我不是个大款，也不是什么老总。我就是一普通职员#我也不知道怎么了，被那家伙一激，脑袋一热，就把存着用来买房的钱全刷成了礼物",
			"Actually I am not a big money, also not be what old total. I'm just an ordinary clerk. I don't know what happened. I was so excited by that guy that I turned all the money I saved for the house into gifts.",
			"其實我不是個大款，也不是什麼老總。我就是一普通職員#我也不知道怎麼了，被那傢伙一激，腦袋一熱，就把存著用來買房的錢全刷成了禮物",
			string.Empty,
			string.Empty
		});
		// The closing '...' is part of the stored text in the Chinese slots and in the English
		// slot, which also ends with a trailing space.
		MultiLanguageTable.table.Add("梦里桃花开_4", new string[]
		{
			"我知道我真的很不要脸，又穷又虚荣，但那是我五年的积蓄#我真的不能没有那笔钱...",
			"I know I'm really shameless, poor and vain, but that was my savings for five years... ",
			"我知道我真的很不要臉，又窮又虛榮，但那是我五年的積蓄#我真的不能沒有那筆錢...",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("梦里桃花开_5", new string[]
		{
			"求求你了，能不能把钱退给我...",
			"Please, can I have my money back...",
			"求求你了，能不能把錢退給我...",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("梦里桃花开_6", new string[]
		{
			"对不起...",
			"I'm sorry...",
			"對不起...",
			string.Empty,
			string.Empty
		});
		// Named fan with four numbered lines, _0 to _3. The name key differs from slot 2 in two
		// characters (独/獨, 红/紅).
		MultiLanguageTable.table.Add("独宠红颜", new string[]
		{
			"独宠红颜",
			"Beauty alone",
			"獨寵紅顏",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("独宠红颜_0", new string[]
		{
			"宝贝儿，在吗？",
			"Honey, are you there?",
			"寶貝兒，在嗎？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("独宠红颜_1", new string[]
		{
			"自古英雄爱红颜，第一眼看到你的时候，我就觉得自己恋爱了#钱什么的，就是纸，用了就用了，我一点都不在乎",
			"Since ancient times, heroes love females. When I first saw you, I thought I was in love with you. Money or something is paper",
			"自古英雄愛紅顏，第一眼看到你的時候，我就覺得自己戀愛了#錢什麼的，就是紙，用了就用了，我一點都不在乎",
			string.Empty,
			string.Empty
		});
		// The curly quotes “ ” in the Chinese slots are ordinary characters and need no escaping.
		// The English slot uses straight quotes written as \" so they stay inside the C# literal.
		MultiLanguageTable.table.Add("独宠红颜_2", new string[]
		{
			"今天你对我说“谢谢宝宝”的时候，我特开心#其实我给你刷这么多礼物，就算想听到这一句，嘿嘿",
			"I was so happy today when you said \"thank you baby\"to me. In fact, I gave you so many gifts, even if I want to hear the sentence \"hey hey\".",
			"今天你對我說“謝謝寶寶”的時候，我特開心#其實我給你刷這麼多禮物，就算想听到這一句，嘿嘿",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("独宠红颜_3", new string[]
		{
			"不介意的话，再对我说一次吧？",
			"Tell me again if you don't mind?",
			"不介意的話，再對我說一次吧？",
			string.Empty,
			string.Empty
		});
		// Named fan with three numbered lines, _0 to _2.
		MultiLanguageTable.table.Add("嗜血龙战", new string[]
		{
			"嗜血龙战",
			"Bloodthirsty dragon",
			"嗜血龍戰",
			string.Empty,
			string.Empty
		});
		// The Chinese slots hold three sentences separated by two '#' characters, the same count
		// as in slot 2.
		MultiLanguageTable.table.Add("嗜血龙战_0", new string[]
		{
			"老婆，在吗？#以后别直播了，我包养你#钱什么的，我多得是，每个月给你几十万，保证你不会后悔",
			"Wife, in? Don't live broadcast, I keep you # money what, I am much, every month to give you hundreds of thousands, I promise you will not regret",
			"老婆，在嗎？#以後別直播了，我包養你#錢什麼的，我多得是，每個月給你幾十萬，保證你不會後悔",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("嗜血龙战_1", new string[]
		{
			"我就是看不惯有其他人也看你表演，以后你就给我一个人单独直播就行了",
			"I just can't stand it when other people watch your performance, so you just broadcast it to me alone",
			"我就是看不慣有其他人也看你表演，以後你就給我一個人單獨直播就行了",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("嗜血龙战_2", new string[]
		{
			"好了，我先睡了，么么哒~",
			"Okay, I'm going to sleep, mua",
			"好了，我先睡了，麼麼噠~",
			string.Empty,
			string.Empty
		});
		// Named fan with eight numbered lines, _0 to _7, the most of any named fan in this method.
		MultiLanguageTable.table.Add("温顺的黑山羊", new string[]
		{
			"温顺的黑山羊",
			"The gentle black goat",
			"溫順的黑山羊",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("温顺的黑山羊_0", new string[]
		{
			"在？",
			"In?",
			"在？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("温顺的黑山羊_1", new string[]
		{
			"怎么不理我？",
			"Why ignore me?",
			"怎麼不理我？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("温顺的黑山羊_2", new string[]
		{
			"我知道你看得到",
			"I know you can see it.",
			"我知道你看得到",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("温顺的黑山羊_3", new string[]
		{
			"你是不是有别的男人了？#是他刷的礼物比我多还是怎么了？",
			"Are you seeing another man? Did he brush more gifts than me or what?",
			"你是不是有別的男人了？#是他刷的禮物比我多還是怎麼了？",
			string.Empty,
			string.Empty
		});
		// This is another {0} amount followed by 万 in the Chinese slots, so an argument of 12
		// reads as 120,000. As with every placeholder here, the argument has to be supplied when
		// this text is formatted.
		MultiLanguageTable.table.Add("温顺的黑山羊_4", new string[]
		{
			"前前后后我给你刷了{0}万吧，这样还不够？",
			"Front and back I gave you to brush {0} million, so not enough?",
			"前前後後我給你刷了{0}萬吧，這樣還不夠？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("温顺的黑山羊_5", new string[]
		{
			"连见我一面都不愿意？",
			"not even to see me?",
			"連見我一面都不願意？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("温顺的黑山羊_6", new string[]
		{
			"我的心意你还不懂吗？#这样吊着我，有意思吗？",
			"Don't you understand? # is it funny hanging on me like this?",
			"我的心意你還不懂嗎？#這樣吊著我，有意思嗎？",
			string.Empty,
			string.Empty
		});
		// The message is a single full-width question mark in both Chinese slots, while the
		// English slot holds the ASCII '?'. Code that trims or tests for empty text still sees a
		// one-character string.
		MultiLanguageTable.table.Add("温顺的黑山羊_7", new string[]
		{
			"？",
			"?",
			"？",
			string.Empty,
			string.Empty
		});
		// Named fan with four numbered lines, _0 to _3. The English name ends with a trailing
		// space that is part of the stored string.
		MultiLanguageTable.table.Add("云淡风清", new string[]
		{
			"云淡风清",
			"The clouds are light and the wind is clear ",
			"雲淡風清",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("云淡风清_0", new string[]
		{
			"干女儿呀#最近身体还好吧",
			"Fuck your daughter, how are you?",
			"幹女兒呀#最近身體還好吧",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("云淡风清_1", new string[]
		{
			"我这做了些腊肉，回头给你寄点",
			"I made some bacon here. I'll send you some later.",
			"我這做了些臘肉，回頭給你寄點",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("云淡风清_2", new string[]
		{
			"我也一大把年纪了，钱对我来说也没啥用处#之前你不是说想要那啥啥啥礼物吗，等会我给你刷点",
			"I'm getting old, and money doesn't do me any good. #Didn't you say you wanted a gift? I'll brush it up later.",
			"我也一大把年紀了，錢對我來說也沒啥用處#之前你不是說想要那啥啥啥禮物嗎，等會我給你刷點",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("云淡风清_3", new string[]
		{
			"我也没啥别的要求，有空陪我聊聊天就挺好，呵呵",
			"I don't have any other requirements, free to chat with me is good, ha ha.",
			"我也沒啥別的要求，有空陪我聊聊天就挺好，呵呵",
			string.Empty,
			string.Empty
		});
		// Last named fan, with seven numbered lines, _0 to _6. Slots 0 and 2 of the name entry are
		// identical.
		MultiLanguageTable.table.Add("蹦跳的哈巴狗", new string[]
		{
			"蹦跳的哈巴狗",
			"Bouncing pugs",
			"蹦跳的哈巴狗",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("蹦跳的哈巴狗_0", new string[]
		{
			"女神在吗？",
			"Is the goddess there?",
			"女神在嗎？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("蹦跳的哈巴狗_1", new string[]
		{
			"女神？",
			"Goddess?",
			"女神？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("蹦跳的哈巴狗_2", new string[]
		{
			"怎么不理我？",
			"Why ignore me?",
			"怎麼不理我？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("蹦跳的哈巴狗_3", new string[]
		{
			"是不是在洗澡啊？",
			"Are you taking a shower?",
			"是不是在洗澡啊？",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("蹦跳的哈巴狗_4", new string[]
		{
			"最近天气冷，记得多穿点，多喝点热水#你胃不好，别吃凉的",
			"Recently the weather is cold, remember to wear more, drink more hot water # your stomach is not good, don't eat cold",
			"最近天氣冷，記得多穿點，多喝點熱水#你胃不好，別吃涼的",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("蹦跳的哈巴狗_5", new string[]
		{
			"我好想你",
			"I miss you so much",
			"我好想你",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("蹦跳的哈巴狗_6", new string[]
		{
			"啊也不早了，还是早点睡觉吧，别熬夜啦~",
			"Oh, it's getting late, better go to bed early, don't stay up late",
			"啊也不早了，還是早點睡覺吧，別熬夜啦~",
			string.Empty,
			string.Empty
		});
		// The news entries start here as pairs: a _title key and a _news key sharing one prefix.
		// This title takes one amount in {0}, followed by 万元 in Chinese, so 8 reads as 80,000
		// yuan.
		MultiLanguageTable.table.Add("用父母钱刷礼物的少年_title", new string[]
		{
			"中学生偷家里{0}万元打赏主播",
			"Middle school student steals {0}w yuan to donate streamer",
			"中學生偷家裡{0}萬元打賞主播",
			string.Empty,
			string.Empty
		});
		MultiLanguageTable.table.Add("用父母钱刷礼物的少年_news", new string[]
		{
			"\u3000\u3000胡大哥今年42岁，是一名泥瓦匠，和妻子汪大姐一直在F市的一个工地上干活。\n\u3000\u3000今年{0}月回家后，胡大哥惊慌地发现存折上的{1}万元不翼而飞，立刻报警。通过调查后，警方惊讶的发现存折上的钱竟然是被颜先生的儿子乐乐取出。在警察的问询下，乐乐承认了取钱的事实。当询问到钱的下落后，乐乐表示，钱全部打赏给了{2}平台的主播{3}。\n\u3000\u3000据记者调查，存折上的钱是胡大哥家全部的积蓄，并且除了大儿子乐乐外，胡大哥家还有一名9岁的小儿子正在读小学。",
			"\u3000\u3000 Uncle Hu, a 42-year-old mason, and his wife Aunt Wang have been working on a construction site in F city. n\u3000\u3000 this year {0} month after returning home, hu eldest brother is alarmed to discover on the bankbook {1} ten thousand yuan missing, immediately calls the police.After the investigation, the police were surprised to find that the money on the passbook was actually taken out by Mr. Yan's son le le. Under questioning by the police, le le admitted taking the money. When asked about the amount of money, le le said that all the money was awarded to the streamer of {2} platform {3}.n\u3000\u3000 According to the reporter's investigation, the money on the passbook is all the savings of brother hu's family, and besides his eldest son, le le, there is a 9-year-old son in primary school.",
			"\u3000\u3000胡大哥今年42歲，是一名泥瓦匠，和妻子汪大姐一直在F市的一個工地上乾活。\n\u3000\u3000今年{0}月回家後，胡大哥驚慌地發現存摺上的{1}萬元不翼而飛，立刻報警。通過調查後，警方驚訝的發現存摺上的錢竟然是被顏先生的兒子樂樂取出。在警察的問詢下，樂樂承認了取錢的事實。當詢問到錢的下落後，樂樂表示，錢全部打賞給了{2}平台的主播{3}。\n\u3000\u3000據記者調查，存摺上的錢是胡大哥家全部的積蓄，並且除了大兒子樂樂外，胡大哥家還有一名9歲的小兒子正在讀小學。",
			string.Empty,
			string.Empty
		});
		// This title has no braces, so string.Format returns it unchanged and it can equally be
		// shown without formatting.
		MultiLanguageTable.table.Add("卖女父亲_title", new string[]
		{
			"震惊！父亲卖女仅为打赏主播",
			"Shocked! Father sold his daughter only to donate the streamer",
			"震驚！父親賣女僅為打賞主播",
			string.Empty,
			string.Empty
		});
		// The body has a single placeholder, {0}, followed by 万元 in Chinese. The other figures in
		// the text, such as ages and the monthly wage, are fixed in the string and do not change
		// with the arguments.
		MultiLanguageTable.table.Add("卖女父亲_news", new string[]
		{
			"\u3000\u300032岁的赵华独自带着4岁女儿妞妞离开老家，前往A市打工。因为痴迷于打赏网络主播，赵华找来买主，以4万元的价格商议卖女。\n\u3000\u3000妞妞已经4岁多了，懂得大人说的一些话。谈判时，孩子埋着头，不时拍打着父亲的膝盖。\n\u3000\u3000卖女儿之前，赵华每个月工资四千多元，但因为痴迷打赏主播，手头并没有什么钱。突然的“阔绰”，让赵华无论干什么都很硬气。一周内，就挥霍{0}万元给网络主播打赏。",
			"\u3000\u3000 32-year-old Zhao Hua left home alone with his 4-year-old daughter Niu Niu,to work in A city. Obsessed with online streamers, Zhao found buyers and negotiated to sell her for 40,000 yuan.\n\u3000\u3000 Niu Niu is already over 4 years old and understand adult words.During the negotiation, the child kept his head down and patted his father's knee from time to time.\n\u3000\u3000 Before he sold his daughter, Zhao earned more than 4,000 yuan a month, but he didn't have much money on hand because he was obsessed with watching TV streamers.Suddenly \"rich\", let Zhao Hua no matter what all very tough spirit. Within a week, they spent {0} yuan to reward network streamers.",
			"\u3000\u300032歲的趙華獨自帶著4歲女兒妞妞離開老家，前往A市打工。因為痴迷於打賞網絡主播，趙華找來買主，以4萬元的價格商議賣女。\n\u3000\u3000妞妞已經4歲多了，懂得大人說的一些話。談判時，孩子埋著頭，不時拍打著父親的膝蓋。\n\u3000\u3000賣女兒之前，趙華每個月工資四千多元，但因為痴迷打賞主播，手頭並沒有什麼錢。突然的“闊綽”，讓趙華無論幹什麼都很硬氣。一周內，就揮霍{0}萬元給網絡主播打賞。",
			string.Empty,
			string.Empty
		});
		// This title contains curly quotes in the Chinese slots but no placeholder.
		MultiLanguageTable.table.Add("挪用公款_title", new string[]
		{
			"白领为博“面子”挪用公款打赏主播",
			"White-collar workers use public funds to reward streamers for gaining\"eputation\"",
			"白領為博“面子”挪用公款打賞主播",
			string.Empty,
			string.Empty
		});
		// The highest index is {3}, so formatting needs four arguments. In the Chinese, {0} is a
		// streamer name, {1} a month, {2} the owner of a live room and {3} an amount in 万元. {0}
		// and {2} are separate indexes, so the same name has to be passed at both positions to
		// read as one person.
		MultiLanguageTable.table.Add("挪用公款_news", new string[]
		{
			"\u3000\u3000颜某是Z市一家房地产公司的会计，月薪3000元，痴迷于网络主播{0}，不时为主播打赏一些礼物。\n\u3000\u3000今年{1}月时，颜某在{2}的直播间与另一位会员发生了争执，两人为比个高下竞相打赏。眼看积蓄将空、就要落败，颜某恼怒之下，挪用公司公款，狂刷{3}万元的礼物，成功压过了对手。\n\u3000\u3000挪用公款后，颜某逃离Z市，但纸终究包不住火，公司报案后，颜某很快被警方抓捕。",
			"\u3000\u3000 Yan is an accountant of a real estate company in Z city, with a monthly salary of 3000 yuan. \n\u3000\u3000 In this year's {1} month, yan got into an argument with another member in {2} 's live broadcast room.Seeing the savings will be empty, will be defeated, yan angry, embezzlement of company funds, crazy brush {3} million yuan gift, successfully over the opponent. \n\u3000\u3000 After embezzling the public funds, yan fled Z city, but he was caught by the police soon after the company reported the case.",
			"\u3000\u3000顏某是Z市一家房地產公司的會計，月薪3000元，痴迷於網絡主播{0}，不時為主播打賞一些禮物。\n\u3000\u3000今年{1}月時，顏某在{2}的直播間與另一位會員發生了爭執，兩人為比個高下競相打賞。眼看積蓄將空、就要落敗，顏某惱怒之下，挪用公司公款，狂刷{3}萬元的禮物，成功壓過了對手。\n\u3000\u3000挪用公款後，顏某逃離Z市，但紙終究包不住火，公司報案後，顏某很快被警方抓捕。",
			string.Empty,
			string.Empty
		});
		// This title has no placeholder.
		MultiLanguageTable.table.Add("偷盗打赏_title", new string[]
		{
			"小伙为打赏网络主播盗窃首饰店",
			"A guy steals jewelry store for reward network streamer",
			"小伙為打賞網絡主播盜竊首飾店",
			string.Empty,
			string.Empty
		});
		// The body needs two arguments: {0} is the amount stolen, in 万元 in Chinese, and {1} is the
		// streamer name. A third argument, if passed, is simply not used.
		MultiLanguageTable.table.Add("偷盗打赏_news", new string[]
		{
			"\u3000\u3000近日J市发生了一起入室盗窃案件，位于人民街的一家首饰店报警称店中大量昂贵首饰失窃，涉案金额{0}万元。民警赶赴现场后，通过调查很快锁定了犯罪嫌疑人并将其抓获。\n\u3000\u3000据警方了解该男子在之前也有好几次盗窃经历，在2010年就开始一直以盗窃财物为生。通过审讯，犯罪嫌疑人交代了赃款的去向，他表示自己的钱全部打赏给网络女主播了。\n\u3000\u3000犯罪嫌疑人称自己平常喜欢看直播，很喜欢一个叫{1}女主播，将自己偷来的大部分钱财用来给主播刷礼物，只为博得主播一笑。\n\u3000\u3000令人感到不可思议的是，该男子的父亲身患肺癌还在医院住院治疗。",
			"\u3000\u3000 Recently there was a burglary case in J city, a jewelry store located in people's street reported to the police that a large amount of expensive jewelry was stolen, the amount involved {0} yuan. Police rushed to the scene, through the investigation quickly locked the suspect and captured him.\n\u3000\u3000 Police learned that the man had several previous burglaries and had been making a living from theft since 2010.After interrogation, the suspect confessed the whereabouts of the stolen money, he said all his money was awarded to the network hostess.Item n\u3000\u3000 criminal suspect say oneself usually like to see live broadcast, very like a call {1} female streamer, oneself steal of most of money use to give the streamer to brush gift, just see see a smile of streamer.\n\u3000\u3000 Incredibly, the man's father is still hospitalized with lung cancer.",
			"\u3000\u3000近日J市發生了一起入室盜竊案件，位於人民街的一家首飾店報警稱店中大量昂貴首飾失竊，涉案金額{0}萬元。民警趕赴現場後，通過調查很快鎖定了犯罪嫌疑人並將其抓獲。\n\u3000\u3000據警方了解該男子在之前也有好幾次盜竊經歷，在2010年就開始一直以盜竊財物為生。通過審訊，犯罪嫌疑人交代了贓款的去向，他表示自己的錢全部打賞給網絡女主播了。\n\u3000\u3000犯罪嫌疑人稱自己平常喜歡看直播，很喜歡一個叫{1}女主播，將自己偷來的大部分錢財用來給主播刷禮物，只為博得主播一笑。\n\u3000\u3000令人感到不可思議的是，該男子的父親身患肺癌還在醫院住院治療。",
			string.Empty,
			string.Empty
		});
		// This title has no placeholder.
		MultiLanguageTable.table.Add("后悔打赏_title", new string[]
		{
			"小伙打赏主播，婚房钱挥霍一空",
			"The guy donate the streamer, and the house was empty",
			"小伙打賞主播，婚房錢揮霍一空",
			string.Empty,
			string.Empty
		});
		// This body has no placeholders at all. Any arguments given to string.Format are ignored,
		// and the text comes back as stored.
		MultiLanguageTable.table.Add("后悔打赏_news", new string[]
		{
			"\u3000\u3000周先生和张小姐本来预计近期购买婚房用以结婚，但随着预定的日子接近，周先生的行为却是越来越古怪，不仅经常联系不上，甚至在张小姐上门敲门时也不予理会。\n\u3000\u3000出于担心，张小姐报了警。警方赶到后，强行打开了周先生的家门，发现周先生瑟缩在家中，房间里一片狼藉，到处都是吃过的泡面桶、卫生纸团。\n\u3000\u3000通过审讯，周先生交代了闭门不出的原委：原来周先生将二人计划用来买房首付的钱全部打赏给了一名网络主播，周先生于心不安，这才闭门不见。据周先生称，他“刚打赏完就后悔了”，曾请求主播退还礼物钱但被拒绝。",
			"\u3000\u3000 Mr. Zhou and Miss Zhang had expected to buy a wedding house for their marriage in the near future, but as the scheduled date approached, Mr. Zhou's behavior became more and more eccentric. \u3000\u3000 Worried, miss zhang called the police.When the police arrived, they forcibly opened the door of Mr. Zhou's home and found him huddled in a messy room full of used noodles and toilet paper rolls.\n\u3000\u3000 Through the trial, Mr. Zhou confessed the reason: the original two people plan to use the money to buy a house down payment all the reward to a network streamer, Mr. Zhou in the heart upset, this only closed door.According to zhou, he \"regretted it as soon as he finished the donation\" and asked the streamer to return the money, but she didn't.",
			"\u3000\u3000周先生和張小姐本來預計近期購買婚房用以結婚，但隨著預定的日子接近，周先生的行為卻是越來越古怪，不僅經常聯繫不上，甚至在張小姐上門敲門時也不予理會。\n\u3000\u3000出於擔心，張小姐報了警。警方趕到後，強行打開了周先生的家門，發現周先生瑟縮在家中，房間裡一片狼藉，到處都是吃過的泡麵桶、衛生紙團。\n\u3000\u3000通過審訊，周先生交代了閉門不出的原委：原來周先生將二人計劃用來買房首付的錢全部打賞給了一名網絡主播，周先生於心不安，這才閉門不見。據周先生稱，他“剛打賞完就後悔了”，曾請求主播退還禮物錢但被拒絕。",
			string.Empty,
			string.Empty
		});
		// This title has no placeholder.
		MultiLanguageTable.table.Add("偷朋友钱为听主播谢谢_title", new string[]
		{
			"小伙为打赏主播偷窃朋友",
			"Guy steals friend money to donate streamer",
			"小伙為打賞主播偷竊朋友",
			string.Empty,
			string.Empty
		});
		// {0} is an amount in 万元 and {1} is the streamer name, so two arguments are enough for the
		// Chinese slots.
		MultiLanguageTable.table.Add("偷朋友钱为听主播谢谢_news", new string[]
		{
			"\u3000\u3000杨某与秦某是朋友关系，二人在一间出租屋内合租生活。近日，杨某发现自己的原本存了有{0}万元的支付宝竟然只剩下了几毛钱，而杨某最近并没有大额消费，遂报警。\n\u3000\u3000在警方调查后，秦某成为了犯罪嫌疑人。在盘问后，警方得知,秦某很喜欢某直播平台里面的一个叫{1}的主播。看到有人打赏，主播就会说一句“谢谢宝宝”还可以私下里加好友聊天，他很羡慕，但自己的钱不够，于是就偷偷使用杨某的手机将钱转给了自己，然后打赏给了这位主播，他也如愿得到了主播的谢谢并拿到了她的联系方式。",
			"\u3000\u3000 Yang and Qin are friends and live together in a rented house. Recently, Yang mou discovered his originally put the pay treasure that has {0} ten thousand yuan to remain actually a few coins only, and Yang mou does not have big consumption recently, subsequently alarm.\u3000\u3000 After the police investigation, qin became a criminal suspect.After questioning, the police learned that qin liked a live broadcast platform inside a called {1} streamer.See someone reward, the streamer will say \"thank you baby\" can also privately add friends chat, he is very envious, but their money is not enough, so secretly used the phone to transfer the money to their own, and then the reward to the streamer, he also got the streamer's thanks and got her contact information.",
			"\u3000\u3000楊某與秦某是朋友關係，二人在一間出租屋內合租生活。近日，楊某發現自己的原本存了有{0}萬元的支付寶竟然只剩下了幾毛錢，而楊某最近並沒有大額消費，遂報警。\n\u3000\u3000在警方調查後，秦某成為了犯罪嫌疑人。在盤問後，警方得知,秦某很喜歡某直播平台裡面的一個叫{1}的主播。看到有人打賞，主播就會說一句“謝謝寶寶”還可以私下里加好友聊天，他很羨慕，但自己的錢不夠，於是就偷偷使用楊某的手機將錢轉給了自己，然後打賞給了這位主播，他也如願得到了主播的謝謝並拿到了她的聯繫方式。",
			string.Empty,
			string.Empty
		});
		// The title carries {0}, so an argument of 3 renders as 3万元 in the Chinese slots.
		MultiLanguageTable.table.Add("小学生装土豪_title", new string[]
		{
			"小学生装土豪，两个月打赏主播{0}万元",
			"The primary school outfit rich guy, two months to donate streamer {0}w yuan",
			"小學生裝土豪，兩個月打賞主播{0}萬元",
			string.Empty,
			string.Empty
		});
		// In the Chinese body, {0} is the total given over two months and {1} is the family's
		// savings, both in 万元. They are independent arguments, so the text shows whatever two
		// values are passed, equal or not.
		MultiLanguageTable.table.Add("小学生装土豪_news", new string[]
		{
			"\u3000\u3000江江是B市一名小学五年级的小学生。暑假时和同学进了一个游戏玩家群，群里有人拉他们去某直播平台。男孩认识了该平台主播后便一发不可收拾，在接下来的两个多月里打赏共计{0}万元。\n\u3000\u3000据江江父亲说，他们一家是N市人，十年夫妻俩前带着孩子到B市服装厂打工，这{1}万元是夫妻俩十年的所有积蓄，都放在余额宝里，而儿子知道支付密码。谁又能想到，这些钱竟这样没了。\n\u3000\u3000“进去直播间，刚开始有免费礼物，金币可以免费领取，打赏之后，主播会说谢谢，自己有种存在感。”江江说，“已经上瘾了，打赏得越多，信心越爆棚。”",
			"\u3000\u3000 Jiangjiang is a primary school student of grade 5 in B city. During the summer vacation, I joined a group of game players with my classmates. After the boy got to know the streamer of the platform, he was sent a total reward of {0} yuan in the following two months. \n\u3000\u3000 According to jiang jiang's father, his family is from n city. Ten years ago, the couple took their child to work in a garment factory in B city.Who would have thought that the money was gone.\n\u3000\u3000 If you go into the studio, you can get free gifts at the beginning, and you can get gold COINS for free.\"It's addictive,\" jiang said. \"the more you donate, the more confidence you have.\"",
			"\u3000\u3000江江是B市一名小學五年級的小學生。暑假時和同學進了一個遊戲玩家群，群裡有人拉他們去某直播平台。男孩認識了該平台主播後便一發不可收拾，在接下來的兩個多月裡打賞共計{0}萬元。\n\u3000\u3000據江江父親說，他們一家是N市人，十年夫妻倆前帶著孩子到B市服裝廠打工，這{1}萬元是夫妻倆十年的所有積蓄，都放在餘額寶裡，而兒子知道支付密碼。誰又能想到，這些錢竟這樣沒了。\n\u3000\u3000“進去直播間，剛開始有免費禮物，金幣可以免費領取，打賞之後，主播會說謝謝，自己有種存在感。”江江說，“已經上癮了，打賞得越多，信心越爆棚。”",
			string.Empty,
			string.Empty
		});
		// This title has no placeholder.
		MultiLanguageTable.table.Add("暴躁欲望男_title", new string[]
		{
			"男子为见主播持刀冲进直播公司",
			"The man rushed into the live broadcasting company with a knife",
			"男子為見主播持刀衝進直播公司",
			string.Empty,
			string.Empty
		});
		// The body uses {0} through {6}, which takes seven arguments for string.Format. In the
		// Chinese, {0} is a month, {1} a day, {3} the amount claimed and {5} the amount given,
		// both in 万元. {2}, {4} and {6} are each platform names, so the same name has to be passed
		// three times to read consistently.
		MultiLanguageTable.table.Add("暴躁欲望男_news", new string[]
		{
			"\u3000\u3000L市{0}月{1}日晚上9点，一男子愤怒地手持西瓜刀冲进{2}直播平台公司，在公司保安的牵制、拖延下，男子很快被赶来的警察制服。\n\u3000\u3000据记者调查，该男子姓罗，声称某主播骗了自己{3}万元，但苦于没有该主播的地址，只能找到直播平台上门追讨。\n\u3000\u3000据悉，该男子曾打赏{4}平台的某主播{5}万元，只为能与主播见面，但始终被主播拒绝，于是恼羞成怒，持刀“杀向”{6}直播平台公司。据悉，该男子打赏的钱财大部分来源于借贷。",
			"\u3000\u3000L City {0} {1} on the evening of 9 o 'clock, a man angrily holding a watermelon knife rushed into {2} live broadcast platform company, with the help of the company security guard, the man was quickly caught by the police.\n\u3000\u3000 According to a reporter's investigation, the man, surnamed luo, claimed that an streamer cheated him out of {3} yuan, but because he didn't have the streamer's address, he could only find a live streaming platform to go after him.\n\u3000\u3000 it is reported that the man once awarded {4} platform of some streamer {5} yuan, only to be able to meet the streamer, but was always refused by the streamer, so angry, with a knife to \"kill\" {6} live platform company.The man received most of the money from loans.",
			"\u3000\u3000L市{0}月{1}日晚上9點，一男子憤怒地手持西瓜刀衝進{2}直播平台公司，在公司保安的牽制、拖延下，男子很快被趕來的警察制服。\n\u3000\u3000據記者調查，該男子姓羅，聲稱某主播騙了自己{3}萬元，但苦於沒有該主播的地址，只能找到直播平台上門追討。\n\u3000\u3000據悉，該男子曾打賞{4}平台的某主播{5}萬元，只為能與主播見面，但始終被主播拒絕，於是惱羞成怒，持刀“殺向”{6}直播平台公司。據悉，該男子打賞的錢財大部分來源於借貸。",
			string.Empty,
			string.Empty
		});
		// The title takes one amount, {0}, followed by 万 in Chinese.
		MultiLanguageTable.table.Add("老人打赏_title", new string[]
		{
			"六旬老人打赏主播{0}万，花钱买爱令人痛心",
			"The 60-year old donates a streamer {0}w, spending money to buy love",
			"六旬老人打賞主播{0}萬，花錢買愛令人痛心",
			string.Empty,
			string.Empty
		});
		// {0} is a platform name and {1} an amount in 万元. Other figures in the body are fixed
		// text.
		MultiLanguageTable.table.Add("老人打赏_news", new string[]
		{
			"\u3000\u3000网络主播近些年越来越流行。但在大部分人的眼里，沉迷其中的可能都是青少年为主。近日，一位六旬大爷打破了世人的认知。\n\u3000\u3000这位沈大爷自述，他通过网络直播结识了{0}平台的一名女主播，通过赠与网络虚拟礼物等方式，前后花去了{1}万元。被其女儿得知后，要求沈大爷向主播追讨打赏的钱，否则就与沈大爷断绝父女关系。\n\u3000\u3000沈大爷女儿平时忙于工作，与他的交流很少。而该主播对他嘘寒问暖，关心倍至，主动叫他“干爹”，给予了老人精神和情感上的慰籍。",
			"\u3000\u3000 Network streamer becomes more and more popular in recent years. But in the eyes of most people, those addicted to it are probably teenagers. Recently, a man in his 60s broke the world's perception.\n\u3000\u3000 By himself, shen said he met a female streamer on {0} platform through network broadcast, and spent {1} RMB by giving virtual gifts to her.Be informed by its daughter hind, ask Uncle Shen to be chased after the money that hits reward to streamer, break off father daughter relation with him otherwise.\n\u3000\u3000 Shen's daughter is busy with her work, so she seldom communicates with him.And the streamer be attentive to him, care times to, take the initiative to call him \"godfather\", gave the elderly spirit and emotional comfort.",
			"\u3000\u3000網絡主播近些年越來越流行。但在大部分人的眼裡，沉迷其中的可能都是青少年為主。近日，一位六旬大爺打破了世人的認知。\n\u3000\u3000這位沈大爺自述，他通過網絡直播結識了{0}平台的一名女主播，通過贈與網絡虛擬禮物等方式，前後花去了{1}萬元。被其女兒得知後，要求沈大爺向主播追討打賞的錢，否則就與沈大爺斷絕父女關係。\n\u3000\u3000沈大爺女兒平時忙於工作，與他的交流很少。而該主播對他噓寒問暖，關心倍至，主動叫他“乾爹”，給予了老人精神和情感上的慰籍。",
			string.Empty,
			string.Empty
		});
		// This is the last news pair. The title has no placeholder and the body uses only {0}.
		MultiLanguageTable.table.Add("IT备胎男_title", new string[]
		{
			"IT男疯狂打赏女主播，自己吃泡面度日",
			"IT men are crazy about watching female streamers and eating instant noodles to get by",
			"IT男瘋狂打賞女主播，自己吃泡麵度日",
			string.Empty,
			string.Empty
		});
		// {0} is a platform name in every slot. This is the last Add: once it returns, table holds
		// every entry this method supplies.
		MultiLanguageTable.table.Add("IT备胎男_news", new string[]
		{
			"\u3000\u3000小王是一名在IT行业工作的程序员，月薪一万多，在C市算是很不错的薪资了。但小王的生活却过得很是酸苦，蜗居在出租屋里，每天靠着泡面度日。\n\u3000\u3000据与小王合租的小吴所述，小王之所以会过得如此贫苦，其实是因为小王迷恋上了一名女主播。每个月领了工资，除了一些生活必须的房租、水电费、网费以外，小王只为自己留下300块钱用来吃饭，剩下的钱全部用来打赏女主播。\n\u3000\u3000据小吴称，小王自从在{0}直播平台认识该主播后，便一发不可收拾，声称自己“找到了真爱”，刚开始只打赏一点钱，后来愈演愈烈，直至现在这样，将大部分工资都打赏给了女主播。",
			"\u3000\u3000 Xiao Wang is a programmer working in the IT industry, with a monthly salary of more than 10,000 yuan, which is a good salary in C city. But Wang's life was miserable. He lived in a rented house and relied on instant noodles every day.\n\u3000\u3000 According to Xiao Wu, who shares a house with Xiao Wang, the reason why he is so poor is that he has a crush on a female streamer.Every month I got my salary. In addition to the rent, utilities, and Internet fees, wang only kept 300 yuan for himself to eat, and the rest of the money was used to donate female streamers.\n\u3000\u3000 According to Xiao Wu, after he met the streamer on {0} live streaming platform, xiao wang claimed that he had \"found true love\". At first, he only gave a little money to the streamer.",
			"\u3000\u3000小王是一名在IT行業工作的程序員，月薪一萬多，在C市算是很不錯的薪資了。但小王的生活卻過得很是酸苦，蝸居在出租屋裡，每天靠著泡麵度日。\n\u3000\u3000據與小王合租的小吳所述，小王之所以會過得如此貧苦，其實是因為小王迷戀上了一名女主播。每個月領了工資，除了一些生活必須的房租、水電費、網費以外，小王只為自己留下300塊錢用來吃飯，剩下的錢全部用來打賞女主播。\n\u3000\u3000據小吳稱，小王自從在{0}直播平台認識該主播後，便一發不可收拾，聲稱自己“找到了真愛”，剛開始只打賞一點錢，後來愈演愈烈，直至現在這樣，將大部分工資都打賞給了女主播。",
			string.Empty,
			string.Empty
		});
	}
}
