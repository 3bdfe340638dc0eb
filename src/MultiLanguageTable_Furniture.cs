/*
 * Fills the class's shared `table` with the furniture interface text. Each entry maps one key to a
 * five-slot string array. Slot 0 holds simplified Chinese, slot 1 English and slot 2 a second
 * Chinese form, written in traditional characters in most entries; slots 3 and 4 are empty strings
 * in every entry here. Keys are either string literals or the ToString names of FurnitureSubType,
 * SuitType and FurnitureType members, and fixed suffixes such as "_desc", "_with_classifier" and
 * "_suit_eff_tooltip" build companion keys. Entries containing {0} are composite format templates
 * that take one argument.
 */
using System;

public partial class MultiLanguageTable
{
	/// <summary>
	/// Only adds entries and returns nothing. Every call runs the same fixed sequence of Add calls
	/// with the same keys, so a second call on the same table repeats every key. None of these
	/// entries exist in `table` until this method has run. Each new entry must keep the five-slot
	/// order, because every language shares the same index in every array.
	/// </summary>
	public static void add_furniture_lines()
	{
		// The Inc/Dec pairs down to FitDec are one-argument templates. The Chinese slots end with
		// two spaces after the placeholder and the English slot does not. For example,
		// BrightnessInc with 5 gives "明亮度增加：5  " in slot 0 but "Brightness increased: 5" in slot
		// 1, so text joined directly after it is spaced differently per language.
		table.Add("BrightnessInc", new string[] {
			"明亮度增加：{0}  ",
		"Brightness increased: {0}",
			"明亮度增加：{0}  ",
			"",
			""
		} );
		// Here the commas lead each element instead of trailing it. The array still has exactly
		// five elements in the same slot order, so the layout style has no effect on lookup.
		table.Add("BrightnessDec", new string[] {
			"明亮度减少：{0}  "
			, "Reduced brightness: {0}"
			, "明亮度减少：{0}  "
			, ""
			, ""
		} );
		// The aesthetics templates follow the same pattern as brightness: a label, a full-width
		// colon in Chinese, then the single placeholder. Nothing in them limits the range of the
		// argument, so any value passed in is printed as given.
		table.Add("BeautyInc", new string[] {
			"美观度增加：{0}  ",
		"Increased aesthetics: {0}",
			"美观度增加：{0}  ",
			"",
			""
		} );
		table.Add("BeautyDec", new string[] {
			"美观度减少：{0}  ",
		"Reduced aesthetics: {0}",
			"美观度减少：{0}  ",
			"",
			""
		} );
		table.Add("ComfortInc", new string[] {
			"舒适度增加：{0}  ",
		"Increased comfort: {0}",
			"舒适度增加：{0}  ",
			"",
			""
		} );
		table.Add("ComfortDec", new string[] {
			"舒适度减少：{0}  ",
		"Reduced comfort: {0}",
			"舒适度减少：{0}  ",
			"",
			""
		} );
		// The template carries no plus or minus sign. Whether a negative argument prints with a
		// minus depends only on how the argument itself formats, and choosing the Dec key rather
		// than the Inc key is what states the direction in words.
		table.Add("FaceScoreInc", new string[] {
			"主播颜值增加：{0}  ",
		"Appearance level of streamer increases: {0}",
			"主播颜值增加：{0}  ",
			"",
			""
		} );
		table.Add("FaceScoreDec", new string[] {
			"主播颜值减少：{0}  ",
		"Appearance level of streamer reduced: {0}",
			"主播颜值减少：{0}  ",
			"",
			""
		} );
		// The fitness pair completes the five attributes that reappear, in the same order, in the
		// InPanel labels and the Eff templates below: brightness, aesthetics, comfort, appearance
		// level and fitness.
		table.Add("FitInc", new string[] {
			"健身效果增加：{0}  ",
		"Fitness effect increased: {0}",
			"健身效果增加：{0}  ",
			"",
			""
		} );
		table.Add("FitDec", new string[] {
			"健身效果减少：{0}  ",
		"Fitness effect reduced: {0}",
			"健身效果减少：{0}  ",
			"",
			""
		} );
		// A one-argument template, like the Inc/Dec entries, with the same two trailing spaces in
		// the Chinese slots. The key is matched as written, so a caller must spell it exactly as
		// "satisfaction_buffed".
		table.Add("satisfaction_buffed", new string[] {
			"满意度加成：{0}  ",
		"Satisfaction bonus: {0}",
			"满意度加成：{0}  ",
			"",
			""
		} );

		// WhosRoom puts its single argument before the possessive in every slot. An argument "A"
		// yields "A的直播间" and "A's Live room". Nobody is a plain label with no placeholder.
		table.Add("WhosRoom", new string[] {
			"{0}的直播间",
		"{0}'s Live room",
			"{0}的直播间",
			"",
			""
		} );
		table.Add("Nobody", new string[] {
			"没人",
		"No one",
			"没人",
			"",
			""
		} );

		// The InPanel entries are plain labels with no {0}. If one is passed to string.Format with
		// an argument, the unused argument is ignored and the label comes back unchanged.
		table.Add("BrightnessEffInPanel", new string[] {
			"明亮度",
		"Brightness",
			"明亮度",
			"",
			""
		} );
		table.Add("BeautyEffInPanel", new string[] {
			"美观度",
		"Aesthetics",
			"美观度",
			"",
			""
		} );
		table.Add("ComfortEffInPanel", new string[] {
			"舒适度",
		"Comfort",
			"舒适度",
			"",
			""
		} );
		table.Add("FaceScoreEffInPanel", new string[] {
			"主播颜值加成",
		"Streamer appearance level bonus",
			"主播颜值加成",
			"",
			""
		} );
		table.Add("FitEffInPanel", new string[] {
			"健身效果加成",
		"Fitness effect bonus",
			"健身效果加成",
			"",
			""
		} );

		// The Eff templates put the value after a colon. BeautyEff with 12 gives "美观度：12" with a
		// full-width colon and no space, and "Aesthetics: 12" with an ASCII colon and a space.
		table.Add("BrightnessEff", new string[] {
			 "明亮度：{0}",
		 "Brightness: {0}",
			 "明亮度：{0}",
			 "",
			 ""
		 } );
		table.Add("BeautyEff", new string[] {
			 "美观度：{0}",
		 "Aesthetics: {0}",
			 "美观度：{0}",
			 "",
			 ""
		 } );
		table.Add("ComfortEff", new string[] {
			 "舒适度：{0}",
		 "Comfort: {0}",
			 "舒适度：{0}",
			 "",
			 ""
		 } );
		table.Add("FaceScoreEff", new string[] {
			 "主播颜值：{0}",
		 "Streamer appearance level: {0}",
			 "主播颜值：{0}",
			 "",
			 ""
		 } );
		// Unlike the other Eff templates, FitEff includes the bonus word in both Chinese and
		// English, so its label matches FitEffInPanel rather than a bare attribute name.
		table.Add("FitEff", new string[] {
			 "健身效果加成：{0}"
			, "Fitness effect bonus: {0}"
			, "健身效果加成：{0}"
			, ""
			, ""
		 } );

		// The currency sign ￥ is part of the Chinese templates only. Price with 300 gives
		// "价格：￥300" but "Price: 300". Decimals and digit grouping come from the argument and the
		// formatting call, not from this template.
		table.Add("Price", new string[] {
			 "价格：￥{0}"
			, "Price: {0}"
			, "价格：￥{0}"
			, ""
			, ""
		 } );
		// The Chinese stock template adds the measure word 个 after the number and the English one
		// adds "PCS". An argument of 4 gives "库存：4个" and "Stock: 4 PCS ".
		table.Add("PresentStock", new string[] {
			 "库存：{0}个"
			,"Stock: {0} PCS "
			 , "库存：{0}个"
			 , ""
			 , ""
		 } );

		// Furniture items start here. Each item is two entries: its name under the enum member's
		// ToString text and its description under that same text plus "_desc". Enum ToString
		// returns the member's declared name, so the key is the identifier as written. Renaming a
		// member moves both keys together, while any literal copy of the old name stops matching.
		table.Add(FurnitureSubType.椅子_木质靠背椅.ToString(), new string[] {
			 "折叠木椅"
			,"Folding wooden chairs"
			, "折疊木椅"
			, ""
			, ""
		 } );
		// The description key is built by plain concatenation: 椅子_木质靠背椅 becomes "椅子_木质靠背椅_desc". A
		// lookup has to build its key the same way. An item given a name entry but no "_desc"
		// entry has no description under that key.
		table.Add(FurnitureSubType.椅子_木质靠背椅.ToString()+"_desc", new string[] {
			 "外表朴素，但很方便收纳。"
			, "Plain in appearance, but convenient to store."
			 , "外表樸素，但很方便收納。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.椅子_居家椅.ToString(), new string[] {
			 "蓝色居家椅"
			, "Blue family chair"
			, "藍色居家椅"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.椅子_居家椅.ToString()+"_desc", new string[] {
			 "看上去比坐上去要舒服得多。"
			, "It looks so much more comfortable than sitting on it."
			 , "看上去比坐上去要舒服得多。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.椅子_红色时尚.ToString(), new string[] {
			 "红色时尚椅"
			, "Red fashion chair"
			, "紅色時尚椅"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.椅子_红色时尚.ToString()+"_desc", new string[] {
			 "常常可以在一些发廊看见。"
			, " it's often seen in some hair salons."
			 , "常常可以在一些髮廊看見。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.椅子_古典扶手.ToString(), new string[] {
			 "古典扶手椅"
			, "Classical armchair"
			, "古典扶手椅"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.椅子_古典扶手.ToString()+"_desc", new string[] {
			 "时间是道坎，它迈过去了。"
			, "Time is an obstacle. It has passed."
			 , "時間是道坎，它邁過去了。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.椅子_舒适靠背椅.ToString(), new string[] {
			"肥宅快乐椅"
			, " Fatman's happy chair"
			, "肥宅快樂椅"
			, ""
			, ""
		 } );
		// The curly quotes “ ” inside the Chinese strings are ordinary characters and need no
		// escaping. Only ASCII double quotes inside C# literals must be written as \", as some
		// English strings further down do.
		table.Add(FurnitureSubType.椅子_舒适靠背椅.ToString()+"_desc", new string[] {
			 "“是谁把程序猿的椅子搬到这里来了？”"
			, "Who brought the programmer's chair here?"
			 , "“是誰把程序猿的椅子搬到這裡來了？”"
			 , ""
			 , ""
		 } );
		// The members starting with 凳子_ follow the same two-entry pattern: three items, six
		// entries.
		table.Add(FurnitureSubType.凳子_木质凳子.ToString(), new string[] {
			 "小圆木凳"
			, "Little round wooden benches"
			, "小圓木凳"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.凳子_木质凳子.ToString()+"_desc", new string[] {
			 "和小圆没有半毛钱的关系。"
			, "It has nothing to do with the small circle."
			 , "和小圓沒有半毛錢的關係。"
			 , ""
			 , ""
		 } );
		// This entry uses trailing commas and mixed indentation. The array length and slot order
		// are unaffected.
		table.Add(FurnitureSubType.凳子_舒适矮凳.ToString(), new string[] {
			 "舒适矮凳",
		"Comfortable low stool",
			 "舒適矮凳",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.凳子_舒适矮凳.ToString()+"_desc", new string[] {
			 "听名字就很舒适。当然，也很矮。",
		"It's comfortable to hear the name. Short, of course.",
			 "聽名字就很舒適。當然，也很矮。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.凳子_时尚居家凳.ToString(), new string[] {
			 "白色沙发凳",
		"White sofa stool ",
			 "白色沙發凳",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.凳子_时尚居家凳.ToString()+"_desc", new string[] {
			 "把身体陷进去应该会很舒服。",
		"It should be comfortable to sink in.",
			 "把身體陷進去應該會很舒服。",
			 "",
			 ""
		 } );

		// The 沙发_ members cover six items and twelve entries. The descriptions are fixed text with
		// no placeholders, so they can be shown without a formatting call.
		table.Add(FurnitureSubType.沙发_朴素沙发.ToString(), new string[] {
			 "普通白色沙发"
			, "Ordinary white sofa."
			, "普通白色沙發"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.沙发_朴素沙发.ToString()+"_desc", new string[] {
			 "普普通通——也就意味着便宜、大众。"
			 , "Normal -- which means cheap, average."
			 , "普普通通——也就意味著便宜、大眾。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.沙发_精致皮革.ToString(), new string[] {
			 "精致皮革沙发",
		"Fine leather sofa",
			 "精緻皮革沙發",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.沙发_精致皮革.ToString()+"_desc", new string[] {
			 "人造真皮沙发，精致又舒适。"
			, "Artificial leather sofa, delicate and comfortable."
			 , "人造真皮沙發，精緻又舒適。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.沙发_黑白时尚.ToString(), new string[] {
			 "黑白时尚沙发"
			 , "Black and white fashion sofa."
			 , "黑白時尚沙發"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.沙发_黑白时尚.ToString()+"_desc", new string[] {
			 "黑与白是永不褪色的时尚。"
			, "Black and white are timeless fashion."
			 , "黑與白是永不褪色的時尚。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.沙发_典雅沙发.ToString(), new string[] {
			 "黄金典雅沙发",
		"Gold elegant sofa",
			 "黃金典雅沙發",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.沙发_典雅沙发.ToString()+"_desc", new string[] {
			 "金色是一种高贵的颜色，嗯，也是一种昂贵的颜色。"
			, "Gold is a noble color. Well, it's also an expensive color."
			 , "金色是一種高貴的顏色，嗯，也是一種昂貴的顏色。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.沙发_白色经典.ToString(), new string[] {
			 "经典白色沙发"
			, "Classic white sofa"
			, "經典白色沙發"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.沙发_白色经典.ToString()+"_desc", new string[] {
			 "仅因为附赠枕头三个，它就成为了经典。"
			, "Just because it comes with three pillows, it becomes a classic."
			 , "僅因為附贈枕頭三個，它就成為了經典。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.沙发_英朗沙发.ToString(), new string[] {
			 "英朗沙发"
			, "The yinglang sofa"
			 , "英朗沙發"
			 , ""
			 , ""
		 } );
		// The English description escapes its ASCII quotes as \" so they stay inside the literal;
		// the Chinese slots use curly quotes that need no escape.
		table.Add(FurnitureSubType.沙发_英朗沙发.ToString()+"_desc", new string[] {
			 "原名为“硬朗沙发”，后来改为了“英朗沙发”，原因是“英朗”好听一些。"
			 , "The original name was \"hard sofa\", but it was changed to \"English sofa\", because \"English sofa\" sounds better."
			 , "原名為“硬朗沙發”，後來改為了“英朗沙發”，原因是“英朗”好聽一些。"
			 , ""
			 , ""
		 } );
		// The 床_ members cover four items, each with a name entry and a "_desc" entry.
		table.Add(FurnitureSubType.床_朴素木质床.ToString(), new string[] {
			 "经典木床"
			, "Classic wooden bed"
			, "經典木床"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.床_朴素木质床.ToString()+"_desc", new string[] {
			 "你能在各种角色扮演游戏的村民家中见到它。"
			 , "you can see it in the villagers' homes of various role-playing games."
			 , "你能在各種角色扮演遊戲的村民家中見到它。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.床_木质弧线.ToString(), new string[] {
			 "弧顶木床",
		"Curving bed",
			 "弧頂木床",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.床_木质弧线.ToString()+"_desc", new string[] {
			 "弧线的美感！唯一的缺陷是起床的时候容易碰到头。"
			 , "The beauty of the arc! The only downside is that it's easy to bump your head when you get up."
			 , "弧線的美感！唯一的缺陷是起床的時候容易碰到頭。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.床_高档舒适床.ToString(), new string[] {
			 "高档紫色床"
			, "Fancy purple bed"
			, "高檔紫色床"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.床_高档舒适床.ToString()+"_desc", new string[] {
			 "非常高档！非常舒适！非常贵！"
			 , "Very fancy! Very comfortable! Very expensive!"
			 , "非常高檔！非常舒適！非常貴！"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.床_豪奢耀眼.ToString(), new string[] {
			 "华贵原木床"
			, "Luxurious log bed",
			"華貴原木床"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.床_豪奢耀眼.ToString()+"_desc", new string[] {
			 "制作经典木床的工人心血来潮地给正在做的木床镶了边染了色。"
			, "The workers who made the classic wooden beds had the whim to edge and dye the ones they were making. "
			 , "製作經典木床的工人心血來潮地給正在做的木床鑲了邊染了色。"
			 , ""
			 , ""
		 } );
		// The 桌子_ members cover six items. The key from FurnitureSubType.桌子_直播用桌 is a different
		// string from the FurnitureType.直播用桌 key built further down with "_with_classifier", so
		// the two entries do not share a key.
		table.Add(FurnitureSubType.桌子_直播用桌.ToString(), new string[] {
			 "直播用桌"
			, "Live table"
			 , "直播用桌"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.桌子_直播用桌.ToString()+"_desc", new string[] {
			 "直播吃饭和写作业必备的桌子。不知道为什么，主播们就是喜欢用这个桌子。"
			, "Live feed table necessary for eating and doing homework. I don't know why, but the streamers just love using it."
			 , "直播吃飯和寫作業必備的桌子。不知道為什麼，主播們就是喜歡用這個桌子。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.桌子_木质桌子.ToString(), new string[] {
			 "经典木桌"
			, "Classic wooden table",
			"經典木桌"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.桌子_木质桌子.ToString()+"_desc", new string[] {
			 "常出没于街头小餐馆。"
			, "Frequented by street cafes."
			, "常出沒於街頭小餐館。"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.桌子_靓丽书桌.ToString(), new string[] {
			 "白色书桌",
		"White desk"
			, "白色書桌"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.桌子_靓丽书桌.ToString()+"_desc", new string[] {
			 "这张书桌洁白地像新的一样。",
		"This desk is as white as new.",
			 "這張書桌潔白地像新的一樣。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.桌子_玻璃餐桌.ToString(), new string[] {
			 "玻璃餐桌",
		"Glass table",
			 "玻璃餐桌",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.桌子_玻璃餐桌.ToString()+"_desc", new string[] {
			 "玻璃餐桌曾被视作不实用之物——直到工匠们突然意识到并不需要将桌腿也做成玻璃的。",
		"Glass tables were seen as impractical - until craftsmen suddenly realised there was no need to make glass legs.",
			 "玻璃餐桌曾被視作不實用之物——直到工匠們突然意識到並不需要將桌腿也做成玻璃的。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.桌子_时尚书桌.ToString(), new string[] {
			 "时尚书桌",
		"Fashion desk",
			 "時尚書桌",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.桌子_时尚书桌.ToString()+"_desc", new string[] {
			 "“我喜欢红色，红色就是时尚。”家具店老板说道。",
		"\"I like red. Red is fashion.\"Said the furniture store owner.",
			 "“我喜歡紅色，紅色就是時尚。”家具店老闆說道。",
			 "",
			 ""
		 } );
		// The last three elements sit on one line here. The count is still five: the Chinese name
		// followed by the two empty slots.
		table.Add(FurnitureSubType.桌子_时尚水晶.ToString(), new string[] {
			 "时尚水晶桌"
			, "ashion crystal table"
			, "時尚水晶桌", "", "" } );
		table.Add(FurnitureSubType.桌子_时尚水晶.ToString()+"_desc", new string[] {
			 "虽然它看上去和玻璃没什么两样，但它真的是水晶做的。",
		"Although it looks like glass, it's really made of crystal.",
			 "雖然它看上去和玻璃沒什麼兩樣，但它真的是水晶做的。",
			 "",
			 ""
		 } );
		// The 茶几_ members cover five items. Several entries close their array on the same line as
		// the final empty strings, which changes layout only.
		table.Add(FurnitureSubType.茶几_木质茶几.ToString(), new string[] {
			 "木质茶几"
			, "Wooden coffee table "
			,"木質茶几"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.茶几_木质茶几.ToString()+"_desc", new string[] {
			 "这位茶几还没有被社会打磨圆润。",
		"The coffee table has not been polished by society",
			 "這位茶几還沒有被社會打磨圓潤。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.茶几_朴素玻璃茶几.ToString(), new string[] {
			 "玻璃茶几",
		"Glass coffee table",
			 "玻璃茶几",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.茶几_朴素玻璃茶几.ToString()+"_desc", new string[] {
			 "缺点是你不再能把一些见不得人的东西放在茶几下面。",
		"The downside is that you can no longer put something shady under the coffee table.",
			 "缺點是你不再能把一些見不得人的東西放在茶几下面。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.茶几_美观玻璃茶几.ToString(), new string[] {
			 "更好看的玻璃茶几"
			, "Better looking glass tea table"
			, "更好看的玻璃茶几", "", "" } );
		table.Add(FurnitureSubType.茶几_美观玻璃茶几.ToString()+"_desc", new string[] {
			 "“更好看”指的是玻璃，不是茶几。"
			, "\"Better looking\"refers to the glass, not the tea table."
			 , "“更好看”指的是玻璃，不是茶几。"
			 , ""
			 , ""
		 } );
		table.Add(FurnitureSubType.茶几_红色拱门.ToString(), new string[] {
			 "红色拱门茶几"
			, "Red arch tea table"
			, "紅色拱門茶几", "", "" } );
		table.Add(FurnitureSubType.茶几_红色拱门.ToString()+"_desc", new string[] {
			 "从老鼠的视角来看，它真的很像是个红色的拱门。",
		"From the rat's point of view, it really looks like a red arch.",
			 "從老鼠的視角來看，它真的很像是個紅色的拱門。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.茶几_硬核咖啡桌.ToString(), new string[] {
			 "硬核咖啡色茶几"
			, "Hard core coffee table"
			, "硬核咖啡色茶几", "", "" } );
		table.Add(FurnitureSubType.茶几_硬核咖啡桌.ToString()+"_desc", new string[] {
			 "经过测试，它确实能够承受一头牛的重量。",
		"It has been tested to be able to withstand the weight of a cow.",
			 "經過測試，它確實能夠承受一頭牛的重量。",
			 "",
			 ""
		 } );

		// The 壁架_ members cover four items. The key text comes from the enum name, whatever the
		// displayed names in the slots say.
		table.Add(FurnitureSubType.壁架_超朴实壁架.ToString(), new string[] {
			 "超朴实的壁架",
		"An unpretentious ledge.",
"超樸實的壁架"
			, "", "" } );
		table.Add(FurnitureSubType.壁架_超朴实壁架.ToString()+"_desc", new string[] {
			 "全店都找不到比它更朴实的壁架了。",
		"The whole store couldn't find a more modest ledge.",
			 "全店都找不到比它更樸實的壁架了。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁架_简单壁架.ToString(), new string[] {
			 "超简单的壁架"
			, "Super simple ledge."
			, "超簡單的壁架", "", "" } );
		table.Add(FurnitureSubType.壁架_简单壁架.ToString()+"_desc", new string[] {
			 "很简单但并不朴实。",
		"It's very simple but not very homely.",
			 "很簡單但並不樸實。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁架_时尚壁架.ToString(), new string[] {
			 "时尚壁架"
			, "Fashion wall hangers"
			, "時尚壁架", "", "" } );
		table.Add(FurnitureSubType.壁架_时尚壁架.ToString()+"_desc", new string[] {
			 "“我喜欢定义时尚。”——家具店老板",
		"\"I love defining fashion.\"-- furniture store owner",
			 "“我喜歡定義時尚。”——家具店老闆",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁架_高档家居壁架.ToString(), new string[] {
			 "不朴实的朴实壁架"
			, "An unadorned ledge"
			, "不樸實的樸實壁架", "", "" } );
		table.Add(FurnitureSubType.壁架_高档家居壁架.ToString()+"_desc", new string[] {
			 "朴实壁架中喜欢装饰品的妖艳贱货。",
		"Coquettish bitches in simple ledges who love ornament.",
			 "樸實壁架中喜歡裝飾品的妖艷賤貨。",
			 "",
			 ""
		 } );
		// The 床头柜_ members cover four items, each paired with its "_desc" entry.
		table.Add(FurnitureSubType.床头柜_木质床头柜.ToString(), new string[] {
			 "经典床头柜"
			, "The classic bedside table"
			, "經典床頭櫃", "", "" } );
		table.Add(FurnitureSubType.床头柜_木质床头柜.ToString()+"_desc", new string[] {
			 "附赠经典台灯一台。",
		"With a classic lamp.",
			 "附贈經典檯燈一檯。",
			 "",
			 ""
		 } );
		// The blank line inside this array initializer adds no element. The array still holds five
		// strings with the English name in slot 1.
		table.Add(FurnitureSubType.床头柜_居家伴侣床头柜.ToString(), new string[] {
			 "居家伴侣床头柜"
			,"The night table for domestic partners "
			
			, "居家伴侶床頭櫃", "", "" } );
		table.Add(FurnitureSubType.床头柜_居家伴侣床头柜.ToString()+"_desc", new string[] {
			 "附赠可折叠台灯一台，以及私密小书若干。",
		"With a foldable table lamp and some small private books.",
			 "附贈可折疊檯燈一台，以及私密小書若干。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.床头柜_晶莹剔透床头柜.ToString(), new string[] {
			 "晶莹剔透床头柜"
			, "Crystal clear bedside table"
			, "晶瑩剔透床頭櫃", "", "" } );
		table.Add(FurnitureSubType.床头柜_晶莹剔透床头柜.ToString()+"_desc", new string[] {
			 "只有最上面的平台是晶莹剔透的。",
		"Only the top platform is crystal clear.",
			 "只有最上面的平台是晶瑩剔透的。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.床头柜_水晶阶梯.ToString(), new string[] {
			 "水晶阶梯床头柜"
			, "Crystal staircase bedside table"
			, "水晶階梯床頭櫃", "", "" } );
		table.Add(FurnitureSubType.床头柜_水晶阶梯.ToString()+"_desc", new string[] {
			 "究竟是怎样的设计师才能设计出这样的床头柜！",
		"After all is what kind of stylist ability designs such bedside table!",
			 "究竟是怎樣的設計師才能設計出這樣的床頭櫃！",
			 "",
			 ""
		 } );
		// The 书架_ members cover four items. This description array closes with "" } on one line,
		// still giving five elements.
		table.Add(FurnitureSubType.书架_木质书架.ToString(), new string[] {
			 "经典书架"
			, "Classic bookshelf "
			, "經典書架", "", "" } );
		table.Add(FurnitureSubType.书架_木质书架.ToString()+"_desc", new string[] {
			 "上面的书都是附赠品。"
			, "The books are all complimentary."
			, "上面的書都是附贈品。"
			, ""
			, "" } );
		table.Add(FurnitureSubType.书架_收藏家书架.ToString(), new string[] {
			 "收藏家书架"
			, "Collector's shelf"
			, "收藏家書架", "", "" } );
		table.Add(FurnitureSubType.书架_收藏家书架.ToString()+"_desc", new string[] {
			 "仔细观察的话，你会发现上面有很多重复的书。",
		"If you look carefully, you will see that there are many duplicate books on it.",
			 "仔細觀察的話，你會發現上面有很多重複的書。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.书架_黑白钢骨书架.ToString(), new string[] {
			 "黑白钢骨书架"
			, "Black and white steel skeleton bookshelf"
			, "黑白鋼骨書架","",""} );
		table.Add(FurnitureSubType.书架_黑白钢骨书架.ToString()+"_desc", new string[] {
			 "很透气的书架——放入新书的时候要小心不要把里面的书给推出去。",
		"A breathable shelf -- be careful not to push the books out when you put them in a new book.",
			 "很透氣的書架——放入新書的時候要小心不要把裡面的書給推出去。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.书架_时尚书架.ToString(), new string[] {
			 "时尚书架",
		"Fashion bookshelf",
			 "時尚書架",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.书架_时尚书架.ToString()+"_desc", new string[] {
			 "书架也要紧随潮流！",
		"Bookshelves should follow the trend!",
			 "書架也要緊隨潮流！",
			 "",
			 ""
		 } );
		// The 衣柜_ members cover three items.
		table.Add(FurnitureSubType.衣柜_木质柜子.ToString(), new string[] {
			 "经典衣柜"
			, "   The classic wardrobe"
			, "經典衣櫃", "", "" } );
		table.Add(FurnitureSubType.衣柜_木质柜子.ToString()+"_desc", new string[] {
			 "躲猫猫的时候最喜欢的去处。",
		"My favorite place to hide and seek.",
			 "躲貓貓的時候最喜歡的去處。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.衣柜_黑白时尚柜.ToString(), new string[] {
			 "黑白时尚衣柜"
			, " Black and white fashion wardrobe"
			, "黑白時尚衣櫃", "", "" } );
		table.Add(FurnitureSubType.衣柜_黑白时尚柜.ToString()+"_desc", new string[] {
			 "当你不知道使用什么颜色的时候，黑白准没错。",
		"Black and white is good when you don't know what color to use.",
			 "當你不知道使用什麼顏色的時候，黑白準沒錯。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.衣柜_洁白简约柜.ToString(), new string[] {
			 "洁白简约衣柜"
			, "White and simple wardrobe"
			, "潔白簡約衣櫃", "", "" } );
		table.Add(FurnitureSubType.衣柜_洁白简约柜.ToString()+"_desc", new string[] {
			 "单纯并不意味着单调，简约并不意味着简单。",
		"Simplicity doesn't mean monotony, simplicity doesn't mean simplicity.",
			 "單純並不意味著單調，簡約並不意味著簡單。",
			 "",
			 ""
		 } );
		// 梳妆柜 has no underscore group prefix, so its keys are just "梳妆柜" and "梳妆柜_desc". The same
		// holds for the appliance members further down.
		table.Add(FurnitureSubType.梳妆柜.ToString(), new string[] {
			 "梳妆柜"
			, "The dresser"
			, "梳妝櫃", "", "" } );
		table.Add(FurnitureSubType.梳妆柜.ToString()+"_desc", new string[] {
			 "千万不要试图破坏放在里面的东西。",
		"Don't ever try to break anything that's inside.",
			 "千萬不要試圖破壞放在裡面的東西。",
			 "",
			 ""
		 } );
		// The 立灯_ members cover four floor-lamp items, and the 壁灯_ block after them covers three
		// wall-lamp items.
		table.Add(FurnitureSubType.立灯_朴素立灯.ToString(), new string[] {
			 "朴素立灯",
		"Simple lamp",
			 "樸素立燈",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.立灯_朴素立灯.ToString()+"_desc", new string[] {
			 "它努力地让自己看起来不那么朴素。",
		"It's trying to look less plain.",
			 "它努力地讓自己看起來不那麼樸素。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.立灯_木杆立灯.ToString(), new string[] {
			 "木杆立灯"
			, "Wooden pole standing lamp "
			, "木桿立燈", "", "" } );
		table.Add(FurnitureSubType.立灯_木杆立灯.ToString()+"_desc", new string[] {
			 "它婀娜多姿的细腰是最吸睛的部位。",
		"Its slim waist is the most attractive part.",
			 "它婀娜多姿的細腰是最吸睛的部位。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.立灯_现代立灯.ToString(), new string[] {
			 "现代立灯"
			, "Modern upright lamp"
			, "現代立燈", "", "" } );
		table.Add(FurnitureSubType.立灯_现代立灯.ToString()+"_desc", new string[] {
			 "它的灯杆造型独特——这就是现代，不是吗？",
		"It has a unique shape -- it's modern, isn't it?",
			 "它的燈桿造型獨特——這就是現代，不是嗎？",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.立灯_时尚立灯.ToString(), new string[] {
			 "时尚古典立灯"
			,"Fashion and classical standing lamp"
			, "時尚古典立燈", "", "" } );
		table.Add(FurnitureSubType.立灯_时尚立灯.ToString()+"_desc", new string[] {
			 "时尚与古典有时并不矛盾。",
		"Fashion and classical sometimes don't contradict each other.",
			 "時尚與古典有時並不矛盾。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁灯_金属弧壁灯.ToString(), new string[] {
			 "金属弧壁灯",
		"Metal arc wall lamp",
			 "金屬弧壁燈",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁灯_金属弧壁灯.ToString()+"_desc", new string[] {
			 "瞧瞧这流线型的设计！",
		"Look at this streamlined design! ",
			 "瞧瞧這流線型的設計！",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁灯_双排壁灯.ToString(), new string[] {
			 "双排壁灯"
			, "Double wall lamps "
			, "雙排壁燈", "", "" } );
		table.Add(FurnitureSubType.壁灯_双排壁灯.ToString()+"_desc", new string[] {
			 "买一送一！买到就是赚到！",
		"Buy one get one free! Buy is earn!",
			 "買一送一！買到就是賺到！",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁灯_优雅壁灯.ToString(), new string[] {
			 "优雅壁灯",
		"Elegant wall lamp",
			 "優雅壁燈",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁灯_优雅壁灯.ToString()+"_desc", new string[] {
			 "优雅地像个方正的程序猿。",
		"Gracefully like a founder programmer.",
			 "優雅地像個方正的程序猿。",
			 "",
			 ""
		 } );
		// 电视, 音响, 空调 and 饮水机 are single-name members, each with a name entry and a "_desc" entry
		// built the same way as the grouped items.
		table.Add(FurnitureSubType.电视.ToString(), new string[] {
			 "电视",
		"Television",
			 "電視",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.电视.ToString()+"_desc", new string[] {
			 "上班时间不准看电视！",
		"No TV during office hours!",
			 "上班時間不准看電視！",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.音响.ToString(), new string[] {
			 "音响",
		"Sound",
			 "音響",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.音响.ToString()+"_desc", new string[] {
			 "三维立体环绕音，置身演唱会现场般的听觉体验。",
		"Three dimensional surround sound, place oneself the aural experience like concert scene.",
			 "三維立體環繞音，置身演唱會現場般的聽覺體驗。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.空调.ToString(), new string[] {
			 "空调",
		"Air conditioning",
			 "空調",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.空调.ToString()+"_desc", new string[] {
			 "拯救了无数人的伟大发明！",
		"A great invention that saved countless lives!",
			 "拯救了無數人的偉大發明！",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.饮水机.ToString(), new string[] {
			 "饮水机"
			, "Water fountain"
			, "飲水機", "", "" } );
		table.Add(FurnitureSubType.饮水机.ToString()+"_desc", new string[] {
			 "普通的饮水机。从这里得不到咖啡，或者任何其他奇怪的液体。",
		"\"Ordinary drinking fountains. You don't get coffee from here, or any other strange liquid.",
			 "普通的飲水機。從這裡得不到咖啡，或者任何其他奇怪的液體。",
			 "",
			 ""
		 } );
		// The 玩偶_ members cover five items.
		table.Add(FurnitureSubType.玩偶_小狐狸玩偶.ToString(), new string[] {
			 "小狐狸玩偶"
			,"Fox puppets"
			, "小狐狸玩偶", "", "" } );
		table.Add(FurnitureSubType.玩偶_小狐狸玩偶.ToString()+"_desc", new string[] {
			 "一只长得像食蚁兽的小狐狸。"
			, "A little fox like an anteater."
			, "一隻長得像食蟻獸的小狐狸。"
			, ""
			, "" } );
		table.Add(FurnitureSubType.玩偶_兔子玩偶.ToString(), new string[] {
			 "兔子玩偶"
			, "Bunny doll"
			, "兔子玩偶", "", "" } );
		table.Add(FurnitureSubType.玩偶_兔子玩偶.ToString()+"_desc", new string[] {
			 "一只眼高于顶的小兔子。"
			, "A little rabbit with one eye above the top."
			, "一隻眼高於頂的小兔子。"
			, ""
			, "" } );
		table.Add(FurnitureSubType.玩偶_小肥独角兽.ToString(), new string[] {
			 "小肥独角兽玩偶"
			, "Little fat unicorn doll "
			, "小肥獨角獸玩偶", "", "" } );
		table.Add(FurnitureSubType.玩偶_小肥独角兽.ToString()+"_desc", new string[] {
			 "它曾经是只普通独角兽，中年的时候发福了。",
		"It used to be an ordinary unicorn, and he got fat in middle age.",
			 "它曾經是只普通獨角獸，中年的時候發福了。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.玩偶_泰迪熊A.ToString(), new string[] {
			 "玩具熊先生玩偶"
			, "Mr. Toy bear"
			, "玩具熊先生玩偶", "", "" } );
		table.Add(FurnitureSubType.玩偶_泰迪熊A.ToString()+"_desc", new string[] {
			 "玩具熊这个种族识别性别的便捷方式就是观察它们的蝴蝶结位置。",
		"A convenient way for a teddy bear to identify a species is to look at its bow position.",
			 "玩具熊這個種族識別性別的便捷方式就是觀察它們的蝴蝶結位置。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.玩偶_泰迪熊B.ToString(), new string[] {
			 "玩具熊女士玩偶"
			, "Lady teddy bear"
			, "玩具熊女士玩偶", "", "" } );
		// This description repeats 泰迪熊A's text word for word, but it is a separate key. Editing
		// one entry leaves the other unchanged.
		table.Add(FurnitureSubType.玩偶_泰迪熊B.ToString()+"_desc", new string[] {
			 "玩具熊这个种族识别性别的便捷方式就是观察它们的蝴蝶结位置。",
		"A convenient way for a teddy bear to identify a species is to look at its bow position.",
			 "玩具熊這個種族識別性別的便捷方式就是觀察它們的蝴蝶結位置。",
		"", ""
		 } );
		// The 盆栽_ members cover eleven items, twenty-two entries in all.
		table.Add(FurnitureSubType.盆栽_竹子.ToString(), new string[] {
			 "竹子盆栽"
			, "Bamboo plants"
			, "竹子盆栽", "", "" } );
		table.Add(FurnitureSubType.盆栽_竹子.ToString()+"_desc", new string[] {
			 "为领养熊猫做好准备。",
		"get ready to adopt a panda",
			 "為領養熊貓做好準備。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_仙人掌.ToString(), new string[] {
			 "仙人掌盆栽"
			, "Cactus pot"
			, "仙人掌盆栽", "", "" } );
		table.Add(FurnitureSubType.盆栽_仙人掌.ToString()+"_desc", new string[] {
			 "它真的一点都不扎人，不信你摸摸。",
		"It's really not prick at all, don't believe you touch.",
			 "它真的一點都不紮人，不信你摸摸。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_蕨类植物.ToString(), new string[] {
			 "蕨类盆栽"
			, "Fern pot"
			, "蕨類盆栽", "", "" } );
		table.Add(FurnitureSubType.盆栽_蕨类植物.ToString()+"_desc", new string[] {
			 "据说是蒜头王八头顶的那抹绿。",
		"It's said to be the green on the top of the Bulbasaur's head.",
			 "據說是蒜頭王八頭頂的那抹綠。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_常春藤.ToString(), new string[] {
			 "常春藤盆栽"
			, "Ivy pot"
			, "常春藤盆栽", "", "" } );
		table.Add(FurnitureSubType.盆栽_常春藤.ToString()+"_desc", new string[] {
			 "所以为什么一定要把常青藤养在室内呢。",
		"So why keep the ivy indoors",
			 "所以為什麼一定要把常青藤養在室內呢。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_滴水观音.ToString(), new string[] {
			 "滴水观音盆栽"
			, "Dripping guanyin pot"
			, "滴水觀音盆栽", "", "" } );
		table.Add(FurnitureSubType.盆栽_滴水观音.ToString()+"_desc", new string[] {
			 "这个瓶子确实很像观音手中的宝净瓶。",
		"This bottle really looks like the treasure jar of the guanyin player.",
			 "這個瓶子確實很像觀音手中的寶淨瓶。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_小白花.ToString(), new string[] {
			 "小白花盆栽"
			, "Little white flower pot"
			, "小白花盆栽", "", "" } );
		table.Add(FurnitureSubType.盆栽_小白花.ToString()+"_desc", new string[] {
			 "它是真的挺小的。",
		"It's really small.",
			 "它是真的挺小的。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_棕榈.ToString(), new string[] {
			 "棕榈盆栽"
			, "Palm pot"
			, "棕櫚盆栽", "", "" } );
		table.Add(FurnitureSubType.盆栽_棕榈.ToString()+"_desc", new string[] {
			 "你甚至可以在家种棕榈——噢！多么神奇的盆栽！"
			, "You can even grow palms at home -- oh! What a potted plant!"
			, "你甚至可以在家種棕櫚——噢！多麼神奇的盆栽！"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.盆栽_尖叶植物.ToString(), new string[] {
			 "尖叶植物盆栽"
			, "Potted plant with pointed leaves"
			, "尖葉植物盆栽","",""
		 } );
		table.Add(FurnitureSubType.盆栽_尖叶植物.ToString()+"_desc", new string[] {
			 "它的叶子尖尖的，所以叫做尖叶植物。",
		"Its leaves are pointed, so it's called a pointy plant.",
			 "它的葉子尖尖的，所以叫做尖葉植物。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_小叶植物.ToString(), new string[] {
			 "小叶植物盆栽"
			, "Leaflet plant pot"
			, "小叶植物盆栽"
			, ""
			, ""
		 } );
		// The digit 7 here and "seven" in English are literal text, not format items; only braces
		// mark placeholders. No description contains a brace, so passing any of them through
		// string.Format leaves the text as it is.
		table.Add(FurnitureSubType.盆栽_小叶植物.ToString()+"_desc", new string[] {
			 "它每一株都有7片叶子，这似乎在暗示着什么..."
			, "Each plant has seven leaves, which seems to imply something..."
			, "它每一株都有7片葉子，這似乎在暗示著什麼..."
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.盆栽_高挑植物.ToString(), new string[] {
			 "高挑植物盆栽",
		"Tall potted plants",
			 "高挑植物盆栽",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_高挑植物.ToString()+"_desc", new string[] {
			 "家具店盆栽中的身高冠军，家具店老板认证的。",
		"The height champion in furniture store potted, furniture store owner attestation.",
			 "家具店盆栽中的身高冠軍，家具店老闆認證的。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.盆栽_热带植物.ToString(), new string[] {
			 "热带植物盆栽"
			, "Tropical plant pot "
			, "热带植物盆栽"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.盆栽_热带植物.ToString()+"_desc", new string[] {
			 "这个盆能够养活来源于世界各地不通气候的植物，真神奇！",
		"It's amazing that this basin can support plants from different parts of the world.",
			 "這個盆能夠養活來源於世界各地不通氣候的植物，真神奇！",
			 "",
			 ""
		 } );
		// The 落地镜_ block covers two items, and the 壁镜_ block after it covers three.
		table.Add(FurnitureSubType.落地镜_简约穿衣镜.ToString(), new string[] {
			 "简约落地镜",
		"Simple floor mirror",
			 "簡約落地鏡",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.落地镜_简约穿衣镜.ToString()+"_desc", new string[] {
			 "当你站在它面前的时候，会不由自主地摆出自以为优雅的姿势。",
		"When you stand in front of it, you automatically assume a graceful posture.",
			 "當你站在它面前的時候，會不由自主地擺出自以為優雅的姿勢。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.落地镜_红色时尚穿衣镜.ToString(), new string[] {
			 "红色时尚落地镜",
		"Red fashion floor mirror",
			 "紅色時尚落地鏡",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.落地镜_红色时尚穿衣镜.ToString()+"_desc", new string[] {
			 "红红火火恍恍惚惚。",
		"In a state of stupor",
			 "紅紅火火恍恍惚惚。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁镜_朴实壁镜.ToString(), new string[] {
			 "朴实壁镜"
			, "Simple mirror"
			, "樸實壁鏡", "", "" } );
		table.Add(FurnitureSubType.壁镜_朴实壁镜.ToString()+"_desc", new string[] {
			 "方正、朴实地像个程序猿。",
		"Square and simple like a programming ape.",
			 "方正、樸實地像個程序猿。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁镜_爱美丽壁镜.ToString(), new string[] {
			 "爱美丽壁镜"
			, "Amelie wallglass"
			, "愛美麗壁鏡", "", "" } );
		table.Add(FurnitureSubType.壁镜_爱美丽壁镜.ToString()+"_desc", new string[] {
			 "这个壁镜很爱美，把自己打扮地粉粉嫩嫩的。",
		"The glass was so pretty that it made itself very pretty.",
			 "這個壁鏡很愛美，把自己打扮地粉粉嫩嫩的。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.壁镜_优雅化妆壁镜.ToString(), new string[] {
			 "优雅化妆壁镜"
			, "Elegant makeup wall mirror"
			, "優雅化妝壁鏡", "", "" } );
		table.Add(FurnitureSubType.壁镜_优雅化妆壁镜.ToString()+"_desc", new string[] {
			 "据说在这块镜子前化妆会有神奇的事情发生。",
		"It's said that something magical happens when you put on your makeup in front of this mirror.",
			 "據說在這塊鏡子前化妝會有神奇的事情發生。",
			 "",
			 ""
		 } );
		// The 健身器材_ members cover two items. The "100" in the description below is fixed text.
		table.Add(FurnitureSubType.健身器材_急速跑步机.ToString(), new string[] {
			 "急速跑步机"
			, "The treadmill"
			, "急速跑步機", "", "" } );
		table.Add(FurnitureSubType.健身器材_急速跑步机.ToString()+"_desc", new string[] {
			 "它的速度上限是100公里每小时。",
		"Its speed limit is 100 kilometers per hour.",
			 "它的速度上限是100公里每小時。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.健身器材_动力健身器.ToString(), new string[] {
			 "动力健身器"
			, "Power gym"
			, "動力健身器", "", "" } );
		table.Add(FurnitureSubType.健身器材_动力健身器.ToString()+"_desc", new string[] {
			 "要当主播一身健硕的肌肉是必不可少的。",
		"To be an streamer, it's necessary to build strong muscles.",
			 "要當主播一身健碩的肌肉是必不可少的。",
			 "",
			 ""
		 } );
		// The 挂饰_ members cover ten items. The enum names mix suffixes such as 挂件, 挂钟 and 挂钩; the
		// key is whatever the member is named.
		table.Add(FurnitureSubType.挂饰_几何挂饰.ToString(), new string[] {
			 "几何挂饰"
			, "Geometric pendants"
			, "幾何掛飾"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.挂饰_几何挂饰.ToString()+"_desc", new string[] {
			 "看上去似乎很玄妙。",
		"It seems very mysterious.",
			 "看上去似乎很玄妙。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.挂饰_海洋生物挂件.ToString(), new string[] {
			 "海洋生物挂饰"
			, "Marine life ornaments"
			, "海洋生物掛飾", "", "" } );
		table.Add(FurnitureSubType.挂饰_海洋生物挂件.ToString()+"_desc", new string[] {
			 "左边是海螺，右边是海星...所以中间那个到底是什么玩意？"
			, "Conch on the left, starfish on the right... So what the hell is that in the middle?"
			, "左邊是海螺，右邊是海星...所以中間那個到底是什麼玩意？"
			, ""
			, ""
		 } );
		table.Add(FurnitureSubType.挂饰_几何挂钟.ToString(), new string[] {
			 "几何挂钟"
			, "Geometric clock"
			, "幾何掛鐘", "", "" } );
		table.Add(FurnitureSubType.挂饰_几何挂钟.ToString()+"_desc", new string[] {
			 "两个钟的时间不一致？拜托，它们只是长得像钟表的装饰品罢了。",
		"The two clocks don't coincide? Come on, they're just ornaments that look like clocks.",
			 "兩個鐘的時間不一致？拜託，它們只是長得像鐘錶的裝飾品罷了。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.挂饰_童心挂饰.ToString(), new string[] {
			 "童心挂饰"
			, "childishness pendant"
			, "童心掛飾", "", "" } );
		table.Add(FurnitureSubType.挂饰_童心挂饰.ToString()+"_desc", new string[] {
			 "“都是我小时候爱玩的小玩意。”家具店老板怀念地说道。",
		"\"All the gadgets I loved to play with when I was a kid.\"Said the furniture store owner wistfully.",
			 "“都是我小時候愛玩的小玩意。”家具店老闆懷念地說道。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.挂饰_猫猫挂饰.ToString(), new string[] {
			 "猫猫挂饰"
			, "Cat pendant"
			, "貓貓掛飾", "", "" } );
		table.Add(FurnitureSubType.挂饰_猫猫挂饰.ToString()+"_desc", new string[] {
			 "依照着家具店养的猫咪的样子做的挂饰。",
		"A pendant made to look like a cat from a furniture store.",
			 "依照著家具店養的貓咪的樣子做的掛飾。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.挂饰_海洋之星.ToString(), new string[] {
			 "海星挂饰"
			, "Starfish pendant"
			, "海星掛飾", "", "" } );
		table.Add(FurnitureSubType.挂饰_海洋之星.ToString()+"_desc", new string[] {
			 "我觉得海星。",
		"I think it is okay.",
			 "我覺得海星。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.挂饰_小鱼儿.ToString(), new string[] {
			 "小鱼儿挂饰"
			, "Little fish pendant"
			, "小魚兒掛飾", "", "" } );
		table.Add(FurnitureSubType.挂饰_小鱼儿.ToString()+"_desc", new string[] {
			 "这件挂饰的全名叫做“小鱼儿与中鱼儿与大鱼儿与八个水泡”。",
		"The full name of the pendant is' little fish and medium fish and big fish and eight blisters'.",
			 "這件掛飾的全名叫做“小魚兒與中魚兒與大魚兒與八個水泡”。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.挂饰_鲨鱼挂钩.ToString(), new string[] {
			 "鲨鱼挂钩"
			, "Shark hook"
			, "鯊魚掛鉤", "", "" } );
		table.Add(FurnitureSubType.挂饰_鲨鱼挂钩.ToString()+"_desc", new string[] {
			 "依照着家具店养的鲨鱼的样子做的挂饰。",
		"A pendant made to look like a shark from a furniture store.",
			 "依照著家具店養的鯊魚的樣子做的掛飾。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.挂饰_海浪挂钩.ToString(), new string[] {
			 "海浪挂钩"
			, "Sea wave hook"
			, "海浪掛鉤", "", "" } );
		table.Add(FurnitureSubType.挂饰_海浪挂钩.ToString()+"_desc", new string[] {
			 "家具店没有养海浪，所以这个海浪的造型一点都不写实。",
		"The furniture store didn't raise waves, so the shape of this wave is not realistic at all.",
			 "家具店沒有養海浪，所以這個海浪的造型一點都不寫實。",
			 "",
			 ""
		 } );
		table.Add(FurnitureSubType.挂饰_海鸥挂钩.ToString(), new string[] {
			 "海鸥挂钩"
			, "Seagull hook"
			, "海鷗掛鉤", "", "" } );
		table.Add(FurnitureSubType.挂饰_海鸥挂钩.ToString()+"_desc", new string[] {
			 "上面本来是有海鸥的，后来它们飞走了。",
		"There were seagulls on it, and then they flew away.",
			 "上面本來是有海鷗的，後來它們飛走了。",
			 "",
			 ""
		 } );
		// The 地毯_ members cover eleven items. The spaces around + in these key expressions do not
		// change the resulting string, so "地毯_淡黄纯色地毯_desc" is built exactly as in the earlier
		// blocks.
		table.Add(FurnitureSubType.地毯_淡黄纯色地毯.ToString(), new string[]{
			"淡黄纯色地毯"
			,"Light yellow carpet"
			,"淡黃純色地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_淡黄纯色地毯.ToString() + "_desc", new string[] {
			 "它看起来毛绒绒的"
			,"It looks fluffy."
			 ,"它看起來毛絨絨的"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_猫猫地毯.ToString(), new string[]{
			"猫猫地毯"
			,"Cat carpet"
			,"貓貓地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_猫猫地毯.ToString() + "_desc", new string[] {
			 "你终于拥有了将主子踩在脚底的机会"
			,"You finally have the chance to put your cat under your feet."
			 , "你終於擁有了將主子踩在腳底的機會"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_猫爪地毯.ToString(), new string[]{
			"猫爪地毯"
			,"Cat's paw carpet"
			,"貓爪地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_猫爪地毯.ToString() + "_desc", new string[] {
			 "其中的两个爪印是主子抓出来的"
			,"Two of the footprints were made by the master cat"
			 , "其中的兩個爪印是主子抓出來的"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_深蓝地毯.ToString(), new string[]{
			"深蓝地毯"
			, "Deep blue carpet"
			,"深藍地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_深蓝地毯.ToString() + "_desc", new string[] {
			 "上面有着一些不可名状的花纹"
			,"There are some indescribable patterns on it."
			 ,"上面有著一些不可名狀的花紋"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_剑背龙地毯.ToString(), new string[]{
			"剑背龙地毯"
			,"Sword back dragon carpet"
			,"劍背龍地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_剑背龙地毯.ToString() + "_desc", new string[] {
			 "使用剑背龙作为花纹的设计极具创意"
			,"The design of using the sword back dragon as the pattern is very creative"
			 ,"使用劍背龍作為花紋的設計極具創意"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_巧克力地毯.ToString(), new string[]{
			"巧克力地毯"
			,"Chocolate carpet"
			,"巧克力地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_巧克力地毯.ToString() + "_desc", new string[] {
			 "它的配色和形状非常容易让人联想到巧克力"
			,"The color and shape are very reminiscent of chocolate."
			 ,"它的配色和形狀非常容易讓人聯想到巧克力"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_星星地毯.ToString(), new string[]{
			"星星地毯"
			,"Star carpet"
			,"星星地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_星星地毯.ToString() + "_desc", new string[] {
			 "这块地毯看上去很有年代感"
			,"This carpet looks very contemporary."
			 ,"這塊地毯看上去很有年代感"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_民族风地毯.ToString(), new string[]{
			"民族风地毯"
			,"Ethnic carpet"
			,"民族風地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_民族风地毯.ToString() + "_desc", new string[] {
			 "设计师在做完边框的时候忘记了究竟是哪个民族的风格"
			,"The designer forgot whose national style it was when he made the border."
			 ,"設計師在做完邊框的時候忘記了究竟是哪個民族的風格"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_时尚地毯.ToString(), new string[]{
			"时尚地毯"
			,"Fashion carpet"
			,"時尚地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_时尚地毯.ToString() + "_desc", new string[] {
			 "它看上去密密麻麻...或许这就是时尚吧"
			,"It looks dense... Maybe that's what fashion is all about."
			 ,"它看上去密密麻麻...或許這就是時尚吧"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_淡黄方纹地毯.ToString(), new string[]{
			"淡黄方纹地毯"
			,"Light yellow square carpet"
			,"淡黃方紋地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_淡黄方纹地毯.ToString() + "_desc", new string[] {
			 "它的名字很好的表现了它的特点"
			,"The name says it all."
			 ,"它的名字很好的表現了它的特點"
			 , ""
			 , ""
		 } );

		table.Add(FurnitureSubType.地毯_淡黄纯色小地毯.ToString(), new string[]{
			"淡黄纯色小地毯"
			,"The light yellow rug"
			,"淡黃純色小地毯",
			 "",
			 ""} );
		table.Add(FurnitureSubType.地毯_淡黄纯色小地毯.ToString() + "_desc", new string[] {
			 "这块没有任何特别纹样装饰又略显破旧的小块地毯不知为何给人一种安心的感觉。"
			,"This small piece of carpet, which is not decorated with any special pattern and is slightly shabby, somehow gives a sense of peace of mind."
			 ,"這塊沒有任何特別紋樣裝潢又略顯破舊的小塊地毯不知為何給人一種安心的感覺。"
			 , ""
			 , ""
		 } );

		// The purchase texts come next. Buy_Furniture_Confirm is a fixed prompt. Cash_Dec puts
		// both the minus sign and ￥ in the template in every slot, so it expects a positive
		// amount: 250 gives "-￥250", while -250 would give "-￥-250".
		table.Add("Buy_Furniture_Confirm", new string[] { 
			 "确定要购买吗？",
		"Are you sure you want to buy it?",
			 "确定要购买吗？",
			 "",
			 ""
		 } );
		table.Add("Cash_Dec", new string[] { 
			 "-￥{0}",
		"-￥{0}",
			 "-￥{0}",
			 "",
			 ""
		 } );
		// Stock_Dec and Stock_Inc carry no placeholder, so the change of one is fixed in the text.
		// Showing any other quantity needs a different entry.
		table.Add("Stock_Dec", new string[] { 
			 "库存-1"
			, "Inventory - 1"
			 , "库存-1"
			 , ""
			 , ""
		 } );
		table.Add("Stock_Inc", new string[] { 
			 "库存+1"
			, "Inventory + 1"
			, "库存+1", "", "" } );

		// Seven SuitType members key the suit names: Comfort, Bedroom, Rest, TableChair,
		// VideoAudio, Entertainment and Dresser. The same seven names appear as literal prefixes
		// of the "_suit_eff_tooltip" keys below. For example, SuitType.Rest matches
		// "Rest_suit_eff_tooltip" only while the member keeps that exact name.
		table.Add(SuitType.Comfort.ToString(), new string[] {
			 "舒适套件"
			, "Comfort kit"
			, "舒适套件", "", "" } );
		table.Add(SuitType.Bedroom.ToString(), new string[] {
			 "卧室套件"
			, "Bedroom suite"
			, "卧室套件", "", "" } );
		table.Add(SuitType.Rest.ToString(), new string[] {
			 "休息套件"
			, "Rest kit"
			, "休息套件", "", "" } );
		table.Add(SuitType.TableChair.ToString(), new string[] {
			 "桌椅套件"
			, "Table and chair kit"
			, "桌椅套件", "", "" } );
		table.Add(SuitType.VideoAudio.ToString(), new string[] {
			 "影音套件"
			, "Audiovisual suite"
			, "影音套件", "", "" } );
		table.Add(SuitType.Entertainment.ToString(), new string[] {
			 "娱乐套件"
			, "Entertainment kit"
			, "娱乐套件", "", "" } );
		table.Add(SuitType.Dresser.ToString(), new string[] {
			 "梳妆台套件"
			, "Dresser kit"
			, "梳妆台套件", "", "" } );

		// The five suit_eff_* keys are plain labels. Go by their content rather than their names:
		// suit_eff_face_beauty holds the aesthetics word, the same text as BeautyEffInPanel, and
		// suit_eff_face_score_add holds the appearance-level word.
		table.Add("suit_eff_fit", new string[] {
			 "健身效果"
			, "Fitness effect "
			, "健身效果", "", "" } );
		table.Add("suit_eff_comfort", new string[] {
			 "舒适度"
			, "Comfort"
			, "舒適度", "", "" } );
		table.Add("suit_eff_satisfaction_add", new string[] {
			 "满意度效果"
			, "Satisfaction effect"
			, "滿意度效果", "", "" } );
		table.Add("suit_eff_face_score_add", new string[] {
			 "颜值"
			, "Level in appearance"
			, "顏值", "", "" } );
		table.Add("suit_eff_face_beauty", new string[] {
			 "美观度"
			, "Aesthetics"
			, "美觀度", "", "" } );

		// Suit_Unlocked holds the "unknown suit" text despite its key. The key, not the wording,
		// is what any lookup matches on.
		table.Add("Suit_Unlocked", new string[] {
			 "未知套装"
			, "Unknown suit"
			, "未知套装", "", "" } );
		table.Add("has_new_suit", new string[] {
			 "新套装"
			, "New suit"
			, "新套装", "", "" } );
		table.Add("new_suit_unlocked", new string[] {
			 "解锁了新套装",
		"Unlock the new suit.",
			 "解锁了新套装",
			 "",
			 ""
		 } );
		// A one-argument template whose Chinese slots end in a full-width comma and whose English
		// slot has none. Passing "舒适度" gives "获得舒适度效果，", so it reads as the start of a longer
		// sentence in Chinese only.
		table.Add("new_suit_owned", new string[] {
			 "获得{0}效果，",
		"Get {0} effect",
			 "获得{0}效果，",
			 "",
			 ""
		 } );
		// The placement and unlock messages start here. unlock_level takes one argument: 3 gives
		// "需要3级办公室" and "Need 3 level office". The other messages in this group are fixed text.
		table.Add("cannot_place_here", new string[] {
			 "这里不能摆放"
			, "I can't put it here."
			, "这里不能摆放","","" } );
		table.Add("locked", new string[] {
			 "未解锁"
			, "Ununlocked"
			, "未解锁", "", "" } );
		table.Add("unlock_level", new string[] {
			 "需要{0}级办公室"
			, "Need {0} level office"
			, "需要{0}级办公室", "", "" } );

		// Labels for the remove and move furniture buttons, with no placeholders.
		table.Add("remove_furniture_btn", new string[] {
			 "移除家具"
			, "Remove furniture"
			, "移除家具", "", "" } );
		table.Add("move_furniture_btn", new string[] {
			 "移动家具"
			, "Moving furniture"
			, "移动家具", "", "" } );

		// The sort-option keys are lettered A to G by meaning, not by the order of these Add
		// calls, since B is added before A. A is type, B is unlock level, C is descending price, D
		// is ascending price, E is brightness, F is comfort and G is aesthetics.
		table.Add("furniture_sort_optionB", new string[] {
			 "按解锁等级排列",
		"Rank by unlock rank",
			 "按解鎖等級排列",
			 "",
			 ""
		 } );
		table.Add("furniture_sort_optionA", new string[] {
			 "按类型排列"
			, "Sort by type"
			, "按類型排列", "", "" } );
		table.Add("furniture_sort_optionC", new string[] {
			 "按价格降序排列",
		"In descending order of price",
			 "按價格降序排列",
			 "",
			 ""
		 } );
		table.Add("furniture_sort_optionD", new string[] {
			 "按价格升序排列",
		"In ascending order of price",
			 "按價格昇冪排列",
			 "",
			 ""
		 } );
		table.Add("furniture_sort_optionE", new string[] {
			 "按明亮度排列",
		"In order of brightness",
			 "按明亮度排列",
			 "",
			 ""
		 } );
		table.Add("furniture_sort_optionF", new string[] {
			 "按舒适度排列",
		"In order of comfort",
			 "按舒適度排列",
			 "",
			 ""
		 } );
		table.Add("furniture_sort_optionG", new string[] {
			 "按美观度排列",
		"In order of beauty",
			 "按美觀度排列",
			 "",
			 ""
		 } );
		// The rate labels and effect breakdown labels below carry no {0}. A value shown with them
		// has to be placed next to the label rather than formatted into it. The Chinese labels
		// ending in a full-width colon leave room for that value.
		table.Add("satisfaction_dec_speed", new string[] {
			 "满意度下降速度"
			, "Rate of decline in satisfaction"
			, "满意度下降速度", "", "" } );
		table.Add("tired_dec_speed", new string[] {
			 "体力消耗速度"
			, "Rate of physical exertion"
			, "体力消耗速度", "", "" } );
		table.Add("face_score_brought_by_brightness", new string[] {
			 "因明亮度增长的颜值："
			, "Due to the brightness increase of the appearance level:"
			, "因明亮度增长的顏值：", "", "" } );
		table.Add("tired_decrease_brought_by_comfort", new string[] {
			 "舒适度带来的体力消耗减少："
			, "Reduced physical exertion due to comfort:"
			, "舒適度帶來的體力消耗减少：", "", "" } );
		table.Add("tired_increase_brought_by_comfort", new string[] {
			 "舒适度带来的体力恢复增长："
			, "Comfort brings renewed physical growth:"
			, "舒適度帶來的體力恢復增長：", "", "" } );
		table.Add("fan_increase_brought_by_beauty", new string[] {
			 "美观度带来的粉丝增长："
			, "Aesthetic growth of fans:"
			, "美觀度帶來的粉絲增長：", "", "" } );
		table.Add("fitness_effectd_by_furniture", new string[] {
			 "家具对健身效果的影响："
			, "Effects of furniture on fitness effects"
			, "傢俱對健身效果的影響：", "", "" } );
		table.Add("face_score_added_by_furniture_and_suits", new string[] {
			 "家具和套装的颜值加成"
			, "Appearance level bonus for furniture and suits"
			, "傢俱和套裝的顏值加成：", "", "" } );
		// Fixed status messages for a room without bonuses and for a table the streamer is still
		// using. Neither takes an argument.
		table.Add("no_effect_in_this_room", new string[] {
			 "此房间没有加成",
		"There is no bonus in this room.",
			 "此房間沒有加成",
			 "",
			 ""
		 } );
		table.Add("current_furniture_occupied", new string[] {
			 "主播还在用这张桌子",
		"The streamer is still using the table.",
			 "主播還在用這張桌子",
			 "",
			 ""
		 } );
		// The Chinese template ends with 一 directly before {0}, so the argument has to begin with
		// a measure word. Formatting it with the "_with_classifier" entries below gives
		// "每个房间只能有一块背景布" and, in English, "Each room can only have one Piece of background cloth".
		table.Add("current_room_has_this_unique_furniture", new string[] {
			 "每个房间只能有一{0}"
			, "Each room can only have one {0}"
			, "每個房間只能有一{0}", "", "" } );
		// These keys come from FurnitureType, not FurnitureSubType, plus the literal
		// "_with_classifier". Each Chinese value starts with its own measure word (块 or 张) so that
		// it fits the uniqueness template above.
		table.Add(FurnitureType.背景布.ToString()+"_with_classifier", new string[] {
			 "块背景布"
			, "Piece of background cloth"
			, "块背景布", "", "" } );
		table.Add(FurnitureType.直播用桌.ToString()+"_with_classifier", new string[] {
			 "张直播桌"
			, "A live table"
			, "张直播桌", "", "" } );
		// The key letters Q/E, Z/X and ESC are plain text in each slot. They change only when this
		// string is edited, and all three language slots must be edited to stay consistent.
		table.Add("furniture_edit_manual", new string[] {
			 "镜头转向：Q/E      旋转家具：Z/X      取消选择：ESC/鼠标右键",
		"Camera turn: Q/E rotating furniture: Z/X deselect: ESC/ right-click",
			 "鏡頭轉向：Q/E      旋轉傢俱：Z/X      取消選擇：ESC/滑鼠右鍵",
			 "",
			 ""
		 } );
		table.Add("hide_walls", new string[] {
			 "隐藏墙壁"
			, "Hidden walls"
			, "隱藏牆壁", "", "" } );
		// The seven suit tooltips are fixed strings whose + and - marks are part of the text, not
		// computed from any value. Their key prefixes match the SuitType member names used for the
		// suit names above.
		table.Add("Comfort_suit_eff_tooltip", new string[] {
			 "舒适套件：舒适度++ 健身效果-"
			, "Comfort suite: comfort ++ fitness effect -"
			, "舒適套件：舒適度++健身效果-", "", "" } );
		table.Add("Bedroom_suit_eff_tooltip", new string[] {
			 "卧室套件：舒适度+"
			, "Bedroom suite: comfort +"
			, "臥室套件：舒適度+", "", "" } );
		table.Add("Rest_suit_eff_tooltip", new string[] {
			 "休息套件：舒适度+ 美观度+"
			, "Rest kit: comfort + aesthetics +"
			, "休息套件：舒適度+美觀度+", "", "" } );
		table.Add("TableChair_suit_eff_tooltip", new string[] {
			 "桌椅套件：美观度+"
			, "Table and chair set: aesthetic +"
			, "桌椅套件：美觀度+", "", "" } );
		table.Add("VideoAudio_suit_eff_tooltip", new string[] {
			 "影音套件：美观度+ 满意度效果+" 
			, "Audio and video suite: aesthetics + satisfaction effect +"
			, "影音套件：美觀度+ 满意度效果+", "", "" } );
		table.Add("Entertainment_suit_eff_tooltip", new string[] {
			 "娱乐套件：健身效果+ 满意度效果+"
			, "Entertainment kit: fitness effect + satisfaction effect +"
			, "娛樂套件：健身效果+ 满意度效果+", "", "" } );
		table.Add("Dresser_suit_eff_tooltip", new string[] {
			 "梳妆台套件：颜值++"
			, "Dresser kit: appearance level ++"
			, "梳妆台套件：顏值++", "", "" } );
		// Category button labels close the table. Like every entry above, each array keeps the
		// five-slot order with slots 3 and 4 empty.
		table.Add("comfort_button", new string[] {
			 "舒适",
		"Comfortable",
			 "舒適",
			 "",
			 ""
		 } );
		table.Add("table_cabinet_button", new string[] {
			 "桌柜",
		"Table of the ark",
			 "桌櫃",
			 "",
			 ""
		 } );
		table.Add("light_button", new string[] {
			 "灯具",
		"Lamps and lanterns",
			 "燈具",
			 "",
			 ""
		 } );
		table.Add("elect_button", new string[] {
			 "电器",
		"Electrical appliances",
			 "電器",
			 "",
			 ""
		 } );
		// The last entry; the method ends once this Add call returns, leaving no other step after
		// the table is filled.
		table.Add("deco_button", new string[] {
			 "装饰",
		"Decoration",
			 "裝潢",
			 "",
			 ""
		 } );

    }
}
