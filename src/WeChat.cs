/*
 * Runs a chat window between a streamer, held in girl, and her current client, driven by three
 * skill buttons. Awake hides the message prefabs, registers every dialogue line in
 * MultiLanguageTable.table under string keys, and fills Globals.self.news_storage with story keys
 * not already listed in news_happened. Each button handler passes its dialog method as both
 * callbacks of girl.social_train_working, tagged with skill 1, 2 or 3, and starts a looping gray
 * tint on that button, held in sprite_tint. The dialog methods choose keys by the client's type,
 * queue the lines on the Girl, set girl_responded and queue how the chat ends; for a rich client,
 * the long-term backup dialog instead ends with an offer that yes_to_rich_client or
 * no_to_rich_client answers. Close stops the tint, resets the buttons, lets office time run and
 * turns off the news layout.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using UI.Common;

using Newtonsoft.Json.Linq;

/// <summary>
/// Derives from Window, so Open, AddAction, RemoveAction, SleepThenCallFunction and the pointer
/// hooks are inherited members rather than defined here; Awake, Close and both pointer handlers
/// call the base version first.
/// </summary>
public class WeChat : Window{
    
    /// <summary>
    /// The streamer whose chat this window shows; every handler reads girl.girl_data.client and
    /// queues messages on this object, so it has to be assigned before any skill or answer button
    /// is used.
    /// </summary>
    public Girl girl;

    /// <summary>
    /// Skill buttons: each click handler starts the tint on the button clicked, OnPointerEnter
    /// matches them by gameObject to pick a description key, and Close sets all three back to
    /// white.
    /// </summary>
    public Button social_halo_btn;
    public Button heart_sound_btn;
    public Button long_term_backup_btn;

    /// <summary>
    /// Filled with a skill description key while a skill button is hovered, emptied on pointer
    /// exit.
    /// </summary>
    public MultiLanguageUIText skill_desc;

    /// <summary>
    /// Passed to the Girl's message methods to choose who speaks: self_talk_prefab for the girl's
    /// own lines, other_msg_prefab for the client's.
    /// </summary>
    public GameObject self_talk_prefab;
    public GameObject other_msg_prefab;
    public GameObject emotion_msg_prefab;
    public GameObject chating_tip_prefab;

    public MultiLanguageUIText inputing_tip;

    public VerticalLayoutGroup msgs_group;

    public Cocos2dAction chating_tip_action;

    /// <summary>
    /// Anchored positions of chart_ui: chat_wnd_pos_origin while the news panel is hidden and
    /// chat_wnd_pos_news while it shows, a shift of 618.4 units along x (535.4 minus -83).
    /// </summary>
    private Vector3 chat_wnd_pos_origin = new Vector3(-83.0f, 0, 0);
    private Vector3 chat_wnd_pos_news = new Vector3(535.4f, 0, 0);

    public ScrollRect chat_scroll;

    public GameObject skills;

    /// <summary>
    /// Offer panel for a rich client; long_term_backup_dialog shows it through msgs_buffer,
    /// no_to_rich_client always hides it, and yes_to_rich_client hides it only when the girl
    /// accepts.
    /// </summary>
    public GameObject to_rich_client_advises;

    /// <summary>
    /// The chat panel that EnableNewsUI moves between the two anchored positions above.
    /// </summary>
    public GameObject chart_ui;

    /// <summary>
    /// News panel toggled by EnableNewsUI; Close turns it off through the office scene's chat
    /// window.
    /// </summary>
    public NewsPop news;

    /// <summary>
    /// Switches between two layouts: with enable true the news panel shows, the chat panel moves to
    /// chat_wnd_pos_news and assistant hides; with false all three are reversed. Both branches set
    /// all three objects, so the result does not depend on the earlier state and a repeated call
    /// with the same value changes nothing.
    /// </summary>
    public void EnableNewsUI(bool enable)
    {
        if (enable == false)
        {
            news.gameObject.SetActive(false);
            chart_ui.GetComponent<RectTransform>().anchoredPosition = chat_wnd_pos_origin;
            assistant.SetActive(true);
            return;
        }

        news.gameObject.SetActive(true);
        chart_ui.GetComponent<RectTransform>().anchoredPosition = chat_wnd_pos_news;
        assistant.SetActive(false);
    }

    /// <summary>
    /// Runs base.Awake before anything else, keeps the four prefab templates inactive and registers
    /// all dialogue text. The dialog methods find lines only by these keys, some of them built as a
    /// prefix plus an index, so a key renamed or renumbered here has to match the way it is built
    /// there.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        self_talk_prefab.SetActive(false);
        other_msg_prefab.SetActive(false);
        emotion_msg_prefab.SetActive(false);
        chating_tip_prefab.SetActive(false);

        #region Texts
        // Each entry maps one key to five strings, one per language slot; most fill slots zero and
        // two and leave the rest empty, while some, such as man-social-halo-0,
        // man_pathetic_heart_sound_0 and the dad story, fill only slot zero.
        MultiLanguageTable.table.Add("man-hi-0", new string[] {
            "美女你好啊",
            "",
            "美女你好啊",
            "",
            ""
        });
        MultiLanguageTable.table.Add("man-hi-1", new string[] {
            "美女主播",
            "",
            "美女主播",
            "",
            ""
        });
        MultiLanguageTable.table.Add("man-hi-2", new string[] {
            "宝贝儿，在不",
            "",
            "宝贝儿，在不",
            "",
            ""
        });
        MultiLanguageTable.table.Add("man-hi-3", new string[] {
            "你今天当着几万人的面叫我哥哥，\n感觉特别有面子！",
            "",
            "你今天当着几万人的面叫我哥哥，\n感觉特别有面子！",
            "",
            ""
        });
        MultiLanguageTable.table.Add("man-hi-4", new string[] {
            "我给你刷飞机把那个什么龙比下去了的时候，\n真是爽",
            "",
            "我给你刷飞机把那个什么龙比下去了的时候，\n真是爽",
            "",
            ""
        });
        MultiLanguageTable.table.Add("man-hi-5", new string[] {
            "那人一看就是个土大款，哪配得上你",
            "",
            "那人一看就是个土大款，哪配得上你",
            "",
            ""
        });

        //the normal man talk
        #region social halo
        MultiLanguageTable.table.Add("man-social-halo-0", new string[] {
            "女神美啊，我要一辈子做你的粉丝！",
             "",
             "",
             "",
             ""
         });

        // man-social-halo-0 to 9 are the ten lines social_halo_dialog draws from for clients that
        // are not rich, passing 10 as the count with the prefix man-social-halo-; a line added or
        // removed here has to keep the numbering without gaps and that count in step.
        MultiLanguageTable.table.Add("man-social-halo-1", new string[] {
            "我今天看了你的朋友圈，就决定做你的\n粉丝了。",
             "",
             "我今天看了妳的朋友圈，就決定做妳的粉絲了。",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-social-halo-2", new string[] {
            "刚看了你的朋友圈，我要做你最忠实的\n后援团！",
             "",
             "剛看了妳的朋友圈，我要做妳最忠實的後援團！",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-social-halo-3", new string[] {
            "你的照片真是太有气质了，\n各种高大上！",
             "",
             "妳的照片真是太有氣質了，\n各種高大上！",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-social-halo-4", new string[] {
            "感觉不仅人美，而且有气质，\n每次旅游都是出国吗？英语很好吧？",
             "",
             "感覺不僅人美，而且有氣質，\n每次旅遊都是出國嗎？英語很好吧？",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-social-halo-5", new string[] {
            "你那么美，感觉又去过很多地方，\n做你的粉丝真是太荣幸了。",
             "",
             "妳那麽美，感覺又去過很多地方，\n做妳的粉絲真是太榮幸了。",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-social-halo-6", new string[] {
            "看你出入各种场合，对我来\n说你就是个仙女。",
             "",
             "看妳出入各種場合，對我來\n說妳就是個仙女。",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-social-halo-7", new string[] {
            "直播的时候还不知道，加了微信之后，\n才知道盛世美颜只有你！",
             "",
             "直播的時候還不知道，加了微信之後，\n才知道盛世美顏只有妳！",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-social-halo-8", new string[] {
            "你的颜值让人沦陷！",
             "",
             "妳的顏值讓人淪陷！",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-social-halo-9", new string[] {
            "感觉你的圈子全是帅哥美女，各种美，\n各种有气质！",
             "",
             "感覺妳的圈子全是帥哥美女，各種美，\n各種有氣質！",
             "",
             ""
         });

        // girl-social-halo-0 to 2 match the count 3 passed with this prefix in social_halo_dialog;
        // girl-social-halo-end is typed by exact name after them.
        MultiLanguageTable.table.Add("girl-social-halo-0", new string[] {
            "呵呵",
             "",
             "呵呵",
             "",
             ""
         });

        MultiLanguageTable.table.Add("girl-social-halo-1", new string[] {
            "哈哈",
             "",
             "哈哈",
             "",
             ""
         });

        MultiLanguageTable.table.Add("girl-social-halo-2", new string[] {
            "谢谢亲",
             "",
             "謝謝親",
             "",
             ""
         });

        MultiLanguageTable.table.Add("girl-social-halo-end", new string[] {
            "我还要直播一会儿哈，亲，回聊",
             "",
             "我還要直播一會兒哈，親，回聊",
             "",
             ""
         });
        #endregion
        #region long term backup
        MultiLanguageTable.table.Add("man-obsessed-0", new string[] {
            "你看今天给你送了那么多礼物，\n我对你很好吧？",
             "",
             "妳看今天給妳送了那麽多禮物，\n我對妳很好吧？",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-obsessed-1", new string[] {
            "我现在满脑袋装的都是你。",
             "",
             "我現在滿腦袋裝的都是妳。",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-obsessed-2", new string[] {
            "我一直置顶着你的聊天对话框。",
             "",
             "我一直置頂著妳的聊天對話框。",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-obsessed-3", new string[] {
            "在吗？",
             "",
             "在嗎？",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-obsessed-4", new string[] {
            "在干嘛？",
             "",
             "在幹嘛？",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-obsessed-5", new string[] {
            "怎么不理我？",
             "",
             "怎麽不理我？",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-obsessed-6", new string[] {
            "你是不是睡着了，也没见你在直播了。",
             "",
             "妳是不是睡著了，也沒見妳在直播了。",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-obsessed-7", new string[] {
            "有什么困难跟我说，我怕别人欺负你。",
             "",
             "有什麽困難跟我說，我怕別人欺負妳。",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man-obsessed-8", new string[] {
            "有什么事儿记得找我，我怕别人占你便宜。",
             "",
             "有什麽事記得找我，我怕別人占妳便宜。",
             "",
             ""
         });
        #endregion
        #region heartsound
        // Heart sound keys are played by heart_sound_dialog, which picks the speaker only by
        // whether the key contains "girl": girl_heart_sound_0 goes out as the girl's line and
        // man_heart_sound_0 as the client's, so a client key must never include that word.
        MultiLanguageTable.table.Add("girl_heart_sound_0", new string[] {
            "我们每天直播都很累，总是有粉丝会骚扰",
            "",
            "我們每天直播都很累，總是有粉絲會騷擾",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_0", new string[] {
            "不要搭理他们就是了啊，那种直接无视，你越搭理他们，他们越来劲",
            "",
            "不要搭理他們就是了啊，那種直接無視，妳越搭理他們，他們越來勁",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_heart_sound_1", new string[] {
            "有时候一个人在这个城市，也没个依靠，\n感觉特别寂寞",
            "",
            "有時候一個人在這個城市，也沒個依靠，\n感覺特別寂寞",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_1_0", new string[] {
            "你怎么说这话啊，想在你身边的男人永远不缺啊",
            "",
            "妳怎麽說這話啊，想在妳身邊的男人永遠不缺啊",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_1_1", new string[] {
            "总有人默默守护着你，默默爱着你，\n愿意为你付出一切",
            "",
            "總有人默默守護著妳，默默愛著妳，\n願意為妳付出一切",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_heart_sound_2", new string[] {
            "好想谈恋爱，现在粉丝虽然多了，\n但是好像更没时间了",
            "",
            "好想談戀愛，現在粉絲雖然多了，\n但是好像更沒時間了",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_2", new string[] {
            "直播也会遇到不一样的男人，他把\n你当做世界上最重要的人",
            "",
            "直播也會遇到不一樣的男人，他把\n妳當做世界上最重要的人",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_heart_sound_3", new string[] {
            "我有时候也会想是不是真的遇到一个\n真心爱我的人，就携手下半生了",
            "",
            "我有時候也會想是不是真的遇到一個\n真心愛我的人，就攜手下半生了",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_3_0", new string[] {
            "很少有一些人，他们来看直播",
            "",
            "很少有一些人，他們來看直播",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_3_1", new string[] {
            "不是为了来看女主播多么性感，\n声音多好听",
            "",
            "不是為了來看女主播多麽性感，\n聲音多好聽",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_3_2", new string[] {
            "可能就一眼，他就被一个女主播吸引，\n永远追随和相伴",
            "",
            "可能就一眼，他就被一個女主播吸引，\n永遠追隨和相伴",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_heart_sound_4", new string[] {
            "经常为了工作连饭都吃不上",
            "",
            "經常為了工作連飯都吃不上",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_4", new string[] {
            "你一定要照顾好自己，不然有人会心疼的",
            "",
            "妳一定要照顧好自己，不然有人會心疼的",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_heart_sound_5_0", new string[] {
            "我农村出来的，\n家里还有个弟弟要上学",
            "",
            "我農村出來的，\n家裏還有個弟弟要上學",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_heart_sound_5_1", new string[] {
            "家里没什么钱，只有我努力工作\n才能让弟弟读书，才能让人家过得好",
            "",
            "家裏沒什麽錢，只有我努力工作\n才能讓弟弟讀書，才能讓人家過得好",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_5_0", new string[] {
            "有我啊，你别怕，你跟我说，\n我会守护你的",
            "",
            "有我啊，妳別怕，妳跟我說，\n我會守護妳的",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_heart_sound_5_1", new string[] {
            "你真是个懂事的好女孩，\n能遇到你是我的幸运",
            "",
            "妳真是個懂事的好女孩，\n能遇到妳是我的幸運",
            "",
            ""
        });
        #endregion
        #region richclient heart sound
        // Used only in the rich branch of heart_sound_dialog, each either paired there with a girl
        // line or played as a round of its own.
        MultiLanguageTable.table.Add("man_rich_heart_sound_0", new string[] {
            "有我呢，你怕啥",
             "",
             "有我呢，妳怕啥",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_heart_sound_1", new string[] {
            "跟我吧，我的实力你懂的",
             "",
             "跟我吧，我的實力妳懂的",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_heart_sound_2", new string[] {
            "别上班了，我养你啊",
             "",
             "別上班了，我養妳啊",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_heart_sound_3", new string[] {
            "做我的女人，保证你做梦都能笑醒",
             "",
             "做我的女人，保證妳做夢都能笑醒",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_heart_sound_4", new string[] {
            "给你刷了几十组飞机了，还是不够?",
             "",
             "給妳刷了幾十組飛機了，還是不夠?",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_heart_sound_5", new string[] {
            "你这一个月才挣多少？\n做我的女人，就不用那么辛苦了",
             "",
             "妳這一個月才掙多少？\n做我的女人，就不用那麽辛苦了",
             "",
             ""
         });
        #endregion
        #region pathetic client heart sound
        // Used only in the pathetic branch of heart_sound_dialog, after the girl's four lines in
        // one fixed round.
        MultiLanguageTable.table.Add("man_pathetic_heart_sound_0", new string[] {
            "我跟你的经历太相似了。不过\n我通过努力已经完全改变了自己。",
            "",
             "",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_pathetic_heart_sound_1", new string[] {
            "从小我就是最优秀的，没人比我强。",
            "",
             "從小我就是最優秀的，沒人比我強。",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_pathetic_heart_sound_2", new string[] {
            "我现在在学校同学们都羡慕我了。",
            "",
             "我現在在學校同學們都羨慕我了。",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_pathetic_heart_sound_3", new string[] {
            "已经没人敢看不起我了，\n我就差你这么懂事的一个女朋友了。",
            "",
             "已經沒人敢看不起我了，\n我就差妳這麽懂事的一個女朋友了。",
             "",
             ""
        });
        #endregion
        #region dad client heart sound
        // Used only in the dad branch of heart_sound_dialog, arranged the same way as the pathetic
        // round.
        MultiLanguageTable.table.Add("man_dad_heart_sound_0", new string[] {
            "又不说话了",
            "",
             "又不說話了",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_dad_heart_sound_1", new string[] {
            "我再刷两组飞机给你？",
            "",
             "我再刷兩組飛機給妳？",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_dad_heart_sound_2", new string[] {
            "我虽然经历复杂，但我对你是真心的",
            "",
             "我雖然經歷復雜，但我對妳是真心的",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_dad_heart_sound_3", new string[] {
            "前段时间资金周转不灵，我现在\n手里有钱了，终于可以多给你打赏",
            "",
             "前段時間資金周轉不靈，我現在\n手裏有錢了，終於可以多給妳打賞",
             "",
             ""
        });
        #endregion
        #region backup
        MultiLanguageTable.table.Add("man_backup_0", new string[] {
            "其实我能猜到你为什么不理我",
            "",
             "其實我能猜到妳為什麽不理我",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_backup_1", new string[] {
            "你真是个懂事的好女孩，\n能遇到你是我的幸运",
            "",
             "妳真是個懂事的好女孩，\n能遇到妳是我的幸運",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_backup_2", new string[] {
            "我不知道自己为什么这么喜欢你。\n我只想对你好，陪你做你想做的事。",
            "",
             "我不知道自己為什麽這麽喜歡妳。\n我只想對妳好，陪妳做妳想做的事。",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_backup_3", new string[] {
            "做我女朋友好吗，我对你是真心的",
            "",
             "做我女朋友好嗎，我對妳是真心的",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_backup_4", new string[] {
            "我不会勉强你，我也不想给你压力，\n如果你拒绝我了，就当什么都没发生过好么",
            "",
             "我不會勉強妳，我也不想給妳壓力，\n如果妳拒絕我了，就當什麽都沒發生過好麽",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_backup_5", new string[] {
            "我喜欢你，虽然自己很平庸，\n遇见你我很幸运，我不想错过",
            "",
             "我喜歡妳，雖然自己很平庸，\n遇見妳我很幸運，我不想錯過",
             "",
             ""
        });

        MultiLanguageTable.table.Add("man_backup_6", new string[] {
            "女神，和我在一起可以吗",
             "",
             "女神，和我在一起可以嗎",
             "",
             ""
        });

        // girl_backup_0 to 7 are looked up by long_term_backup_dialog as the prefix plus an index
        // from 0 to 7, so exactly these eight must exist, numbered without gaps.
        MultiLanguageTable.table.Add("girl_backup_0", new string[] {
            "真的很感激你一直陪伴着我，\n我是个慢热的人····",
            "",
            "真的很感激妳壹直陪伴著我，\n我是個慢熱的人····",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_backup_1", new string[] {
            "我需要时间，我们了解的还不够多",
            "",
            "我需要時間，我們了解的還不夠多",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_backup_2", new string[] {
            "我一直把你当哥哥",
            "",
            "我一直把妳當哥哥",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_backup_3", new string[] {
            "你一直是我最亲的人，\n什么都可以跟你聊",
            "",
            "妳一直是我最親的人，\n什麽都可以跟妳聊",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_backup_4", new string[] {
            "你是超过爱情，友情，\n亲情的第四种存在",
            "",
            "妳是超過愛情，友情，\n親情的第四種存在",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_backup_5", new string[] {
            "你的位置太特殊了，无可取代，\n如果我们恋爱的话，我怕失去你",
            "",
            "妳的位置太特殊了，無可取代，\n如果我們戀愛的話，我怕失去妳",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_backup_6", new string[] {
            "男朋友是一时的，你的位置是永远的",
            "",
            "男朋友是一時的，妳的位置是永遠的",
            "",
            ""
        });

        MultiLanguageTable.table.Add("girl_backup_7", new string[] {
            "你真的是个太好的人。\n我想努力工作变得更好，这样才配的上你",
            "",
            "妳真的是個太好的人。\n我想努力工作變得更好，這樣才配的上妳",
            "",
            ""
        });

        // man_loyalty_0 to 3 pair with the index list 0 to 3 in long_term_backup_dialog in the
        // same way.
        MultiLanguageTable.table.Add("man_loyalty_0", new string[] {
            "好吧，我不会放弃的，时间会证明我的真心",
            "",
            "好吧，我不會放棄的，時間會證明我的真心",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_loyalty_1", new string[] {
            "我知道的。我不给你压力，我愿意等你",
            "",
            "我知道的。我不給妳壓力，我願意等妳",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_loyalty_2", new string[] {
            "你好见外，就现在这样我就很满足了",
            "",
            "妳好見外，就現在這樣我就很滿足了",
            "",
            ""
        });

        MultiLanguageTable.table.Add("man_loyalty_3", new string[] {
            "每一句晚安都是我爱你，可是却再也说不出口\n的晚安，即使说不出，我每晚在心里对你说晚安。",
            "",
            "每一句晚安都是我愛妳，可是卻再也說不出口\n的晚安，即使說不出，我每晚在心裏對妳說晚安。",
            "",
            ""
        });
        #endregion
        #region rich client social halo
        // man_rich_social_halo_0 to 5 match the count 6 that social_halo_dialog passes for rich
        // clients.
        MultiLanguageTable.table.Add("man_rich_social_halo_0", new string[] {
            "看得出来你圈子也很高端，这样我们才匹配",
             "",
             "看得出來妳圈子也很高端，這樣我們才匹配",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_social_halo_1", new string[] {
            "我喜欢你这种女人，有见识，带出去更有面子",
             "",
             "我喜歡妳這種女人，有見識，帶出去更有面子",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_social_halo_2", new string[] {
            "我看过你照片了，确实不错，\n我就缺个你这样的改善我家的基因",
             "",
             "我看過妳照片了，確實不錯，\n我就缺個妳這樣的改善我家的基因",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_social_halo_3", new string[] {
            "看得出来你圈子也很高端，\n这样我们才匹配",
             "",
             "看得出來妳圈子也很高端，\n這樣我們才匹配",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_social_halo_4", new string[] {
            "我看你拍照的车也就是个宝马吧？\n你来我这儿啊，和兰博基尼合照，香车美女",
             "",
             "我看妳拍照的車也就是個寶馬吧？\n妳來我這兒啊，和蘭博基尼合照，香車美女",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_social_halo_5", new string[] {
            "你好像经常去国外 下次跟我一起\n我想念法餐的松露味道了。",
             "",
             "妳好像經常去國外 下次跟我一起\n我想念法餐的松露味道了。",
             "",
             ""
         });
        #endregion
        #region rich client showoff
        MultiLanguageTable.table.Add("man_rich_showoff_0", new string[] {
            "别播了，都给你刷了二十几个兰博基尼了",
             "",
             "別播了，都給妳刷了二十幾個蘭博基尼了",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_showoff_1", new string[] {
            "这都不叫钱，我家里生意大，\n每个月给我几十万",
             "",
             "這都不叫錢，我家裏生意大，\n每個月給我幾十萬",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_showoff_2", new string[] {
            "我为你付出的多少\n你也应该很清楚啊",
             "",
             "我為妳付出的多少\n妳也應該很清楚啊",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_showoff_3", new string[] {
            "我去你直播间一开始为你开的公爵，守护，\n每月上万的榜单！我认为我也应该可以打动你",
             "",
             "我去妳直播間一開始為妳開的公爵，守護，\n每月上萬的榜單！我認為我也應該可以打動妳",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_showoff_4", new string[] {
            "你是我女人，其他男人再跟你聊天，\n我分分钟叫人卸他一条腿",
             "",
             "妳是我女人，其他男人再跟妳聊天，\n我分分鐘叫人卸他一條腿",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_showoff_5", new string[] {
            "我要是想的话，我把《余罪》\n买下来，让你去演第三季",
             "",
             "我要是想的話，我把《余罪》\n買下來，讓妳去演第三季",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_showoff_6", new string[] {
            "以我家这实力，这片儿的珠宝都是我家的生意，\n一般人怎么能跟我比",
             "",
             "以我家这实力，这片儿的珠宝都是我家的生意，\n一般人怎么能跟我比",
             "",
             ""
         });

        //default choice of respond
        MultiLanguageTable.table.Add("girl_respond_showoff_0", new string[] {
            "你最棒了，么么哒",
             "",
             "你最棒了，麽麽噠",
             "",
             ""
         });

        MultiLanguageTable.table.Add("girl_respond_showoff_1", new string[] {
            "谢谢，亲亲，你都给我花了不少钱了吧",
             "",
             "謝謝，親親，你都給我花了不少錢了吧",
             "",
             ""
         });

        //the rich client invite text
        MultiLanguageTable.table.Add("man_rich_ask_0", new string[] {
        "你看咱俩也认识那么久了，有没有打算让咱们的关系\n更进一步？比如当我的女朋友，现实中的",
             "",
             "妳看咱倆也認識那麽久了，有沒有打算讓咱們的關系\n更進一步？比如當我的女朋友，現實中的",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_ask_1", new string[] {
            "你跟我呗，我就差个能帮我花钱的人",
             "",
             "妳跟我唄，我就差個能幫我花錢的人",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_ask_2", new string[] {
            "我花钱 你过来陪我玩几天？\n换个环境换个心情嘛  一起放松放松",
             "",
             "我花錢 妳過來陪我玩幾天？\n換個環境換個心情嘛  一起放松放松",
             "",
             ""
         });
        //accept invite yourself says
        MultiLanguageTable.table.Add("yes_to_rich_client_0", new string[] {
            "那你帮我安排行程住宿吧。",
             "",
             "那妳幫我安排行程住宿吧。",
             "",
             ""
         });
        //reject invite yourself says
        MultiLanguageTable.table.Add("no_to_rich_client_0", new string[] {
            "你怎么突然跟我说这个？\n我把你当哥哥的，你吓到我了。",
             "",
             "妳怎麽突然跟我說這個？\n我把妳當哥哥的，妳嚇到我了。",
             "",
             ""
         });

        // no_to_rich_client_dialog types no_to_rich_client_0, no_to_rich_client_1,
        // man_rich_ask_continue, refuse_rich_client_0 and refuse_rich_client_1 by exact name in
        // that order, so these keys are never drawn at random.
        MultiLanguageTable.table.Add("no_to_rich_client_1", new string[] {
            "可是我一直把你当哥哥的啊。\n我以为是我的才艺打动了你。",
             "",
             "可是我一直把妳當哥哥的啊。\n我以為是我的才藝打動了妳。",
             "",
             ""
         });

        MultiLanguageTable.table.Add("man_rich_ask_continue", new string[] {
            "要不我给你来国王\n飞两组大飞机？",
            "",
             "要不我給妳來國王\n飛兩組大飛機？",
             "",
             ""
        });
        //reject rich client invitation yourself says
        MultiLanguageTable.table.Add("refuse_rich_client_0", new string[] {
            "我虽然没国王，但我不能通过肉体获得这些。\n单位管的很严的。",
            "",
             "我雖然沒國王，但我不能通過肉體獲得這些。\n單位管的很嚴的。",
             "",
             ""
        });
        MultiLanguageTable.table.Add("refuse_rich_client_1", new string[] {
            "今天这样说话可能让您不开心了。就这样。",
            "",
             "今天這樣說話可能讓您不開心了。就這樣。",
             "",
             ""
        });
        #endregion
        #region daddy text
        // The dad story has a title key and a _description key with only slot zero filled; unlike
        // the pathetic stories, Awake does not add it to news_storage.
        MultiLanguageTable.table.Add("dad_sell_daughter_news_0", new string[] {
            "父亲以4万元卖4岁亲生女儿 1周挥霍3万打赏女主播",
            "",
            "",
            "",
            ""
        });
        MultiLanguageTable.table.Add("dad_sell_daughter_description_0", new string[] {
            "钱军独自带着4岁女儿丫丫离开云南镇雄老家，前往安徽打工。\n因为痴迷于打赏网络主播，钱军找来买主，以4万元的价格商议卖女。\n已经4岁多了，懂得大人说的一些话。谈判时，孩子埋着头，不时拍打着父亲的膝盖。\n卖女儿之前，钱军每个月工资四千多元，不过，因为痴迷网络打赏主播，手头并没有什么钱。\n突然的“阔绰”，让钱军无论干什么都很硬气。一周内，就挥霍3万多给网络主播打赏。",
             "",
             "",
             "",
             ""
        });
        #endregion
        #region pathetic text
        //陷入虚荣心的穷大学生
        MultiLanguageTable.table.Add("pathetic_0", new string[] {
            "贫困大学生借校园贷打赏女主播十几万 父母靠低保度日",
            "",
             "",
             "",
             ""
        });
        // Verbatim string: line breaks and leading full-width spaces stay as written. The {0}
        // marker is plain text here; string.Format would replace it with its first argument, and
        // in that case any other brace added to this text would need doubling.
        MultiLanguageTable.table.Add("pathetic_0_description", new string[] {
            @"　　他还在上大学，原本是姐姐眼里的乖男孩，但是却向校园贷款平台借了十几万，把自己装成富二代，
打赏钱财给女主播，甚至细致到每天给女主播订餐……然而，其实强装富有的他出身贫寒，父母在家里还拿着450元的低保……

林涛在多个贷款平台借贷，粗略算下来，所欠贷款高达十几万。在林女士和家人的追问下，
他终于承认这些钱大部分都是打赏给某直播间的一名叫{0}的女主播。

林涛几乎每天都会通过美团给这位女主播订餐，还包揽了水果加餐等。他把自己塑造成为了一个家境优越、父母强势的“土豪”形象，
在他空间里还经常发一些音乐会场面的照片，假装自己在国外听音乐会或旅游。

林涛的形象塑造很成功，甚至还会有直播平台的新主播主动加我弟弟的qq，求秒傍支持。

林涛就是陷入这样的虚荣之中，因为在这些粉丝当中，如果某主播能提到某个粉丝的名字，
粉丝在那个群体中是很有面子的，那种精神上满足，局外人是体会不到的。",
            "",
            "",
            "",
            ""
        });

        MultiLanguageTable.table.Add("pathetic_1", new string[] {
            "男子借网友账号盗刷四千元给女主播，被湖南民警在四川抓获",
            "",
             "",
             "",
             ""
        });
        MultiLanguageTable.table.Add("pathetic_1_description", new string[] {
            @"据了解，数月前，孙先生在某直播平台上结识了网友周某，两人都常常在某网络平台观看直播，并且出手阔绰给女主播“打赏”，一来二去就成了好友。这天，周某借口孙先生账号等级、权限高，想借用来体验一番，孙先生没有在意，便将账号密码借给周某。

经审讯，周某对自己使用孙某账号盗刷数千元“打赏”的犯罪事实供认不讳。
原来，周某在借用孙某账号观看直播时，无意中发现孙先生的账号刷礼物消费是免密码操作，为了在女主播面前充“面子”，
便将孙某4000多元挥霍一空，全部“打赏”给女主播。",
            "",
            "",
            "",
            ""
        });
        //陷入虚荣心的没穿底裤的年轻人
        MultiLanguageTable.table.Add("pathetic_2", new string[] {
            "合肥26岁小伙瞒着父母卖掉房子！60万疯狂打赏女主播！",
            "",
             "。",
             "",
             ""
        });
        MultiLanguageTable.table.Add("pathetic_2_description", new string[] {
            @"马大哥今年53岁，是一名泥瓦匠，和妻子高大姐一直在阜阳市的一个工地上干活，儿子豆豆今年26岁，和朋友合伙在合肥开了一家理发店。
在马大哥眼里，豆豆听话懂事，长这么大就没怎么让家人操过心。

2017年10月份，豆豆的舅舅发现豆豆的理发店经常关门，隔三差五的也联系不上豆豆本人。

高大姐说，这套80多平方米的房子，是一家人首付了20多万，在肥东县买下来的，当时想着能给儿子做婚房，房产证上写的也是儿子豆豆的名字。

豆豆背着父母，卖掉了家里唯一的住房，所得的款项将近60万元，如今是一个子都不剩了。

豆豆迷上了一家直播平台。2017年9月5日到9月8日短短四天，豆豆往直播平台公司统一账号充值21万元，最多的一天居然充了6万多。

豆豆告诉记者，直播间“打赏”的越多，获得主播的称赞、互动就越多，而对于“打赏”起来豪气冲天的用户，在直播间里还能受到网友的追捧。

虚荣心会得到极大的满足。去年6月份，花光积蓄的豆豆真的把名下的房产卖掉，从此走上了疯狂打赏之路。",
            "",
            "",
            "",
            ""
        });
        //陷入虚荣心的小朋友
        MultiLanguageTable.table.Add("pathetic_3", new string[] {
            "初中生偷家里16万打赏女主播 已是家中全部存款",
            "",
             "",
             "",
             ""
        });
        MultiLanguageTable.table.Add("pathetic_3_description", new string[] {            
            @"一个14岁男孩，开学读初三。暑假时和同学进了一个游戏玩家群，群里有人拉他们去某直播平台。

男孩认识了该平台主播“小月亮”，他给自己取了个网名叫“独宠小月亮”，在接下来的两个多月里打赏16.6万元。

孩子父亲说，他们是四川南充人，十年前就到广东某服装厂打工，缝一条牛仔裤裤头赚几毛钱，夫妻俩一天能缝上千条。
这16万元是夫妻俩十年的所有积蓄，都放在余额宝里，而儿子知道支付密码。

谁又能想到，这些钱竟这样没了。

处在“打赏门”事件漩涡中的吴家，在一个农居房的二楼租了两间房，对门相望。
房门敞开着，儿子小吴正埋头写着作业。
见到记者，小吴母亲站起来打着招呼，小吴也礼貌地说了声“叔叔好”，声音压得很低，然后又把头低了下来。

吴师傅是四川人，妻子是湖南人。2000年左右来新塘打工，两人在制衣厂里认识，2003年儿子出生。

一开始，夫妻俩把孩子放在老家，聚少离多。读一年级时，夫妻俩把儿子接回身边。
吴师傅说自己吃了没有文化的亏，一心想把孩子培养成才。
“之前都挺乖的，成绩也还可以，到了初二的时候，感觉到孩子不愿多和我们说话，成绩下滑得厉害……”

起初他迷上了手游，“感觉在游戏里面能找到一种刺激感，很开心，可以做自己的英雄。”
今年暑假，小吴从同学那里知道了直播，说有些主播很漂亮。“
进去直播间，刚开始有免费礼物，金币可以免费领取，打赏之后，主播会说 谢谢 ，自己有种存在感。”小吴说。
玩了两天后，免费金币用完了，小吴却止不住了。

记者从吴师傅提供的支付清单上看到，小吴先后通过支付平台交易了29笔，共计160000元。

“已经上瘾了，打赏得越多，信心越爆棚。”小吴这样描述他当时的心情。
打赏了这么多，小吴说他收获到了“存在感”，“女主播有时会说，谢谢、么么哒等之类的话，听到这些就很开心。”
14岁的男孩子，对女主播已经相当痴迷，“当时也问过她几岁，她说是22岁，我说我18岁，想把自己装成大人的样子。”

事情发生后，吴师傅用儿子的账号登录了该直播平台，在直播间里，各种弹幕都是在讥讽小吴，讥讽大人没有管好孩子。
吴师傅不敢给儿子过大的压力，“这十几万块钱就当买个教训，不管能不能拿回来，爸爸都不会怪你。
是爸爸的责任，没有教你懂得更多的法律法规，没有在你青春期时帮你疏导……
但是你要相信，只要爸爸妈妈在，只要爸爸还有一双手，我都会尽全力培养你，你只要好好读书。”
",
            "",
            "",
            "",
            ""
        });
        //excluding the news that has already happened
        Globals.self.news_storage.Add("pathetic_0");
        Globals.self.news_storage.Add("pathetic_1");
        Globals.self.news_storage.Add("pathetic_2");
        Globals.self.news_storage.Add("pathetic_3");

        // Takes each key listed in news_happened out of the pool; with news_happened holding
        // pathetic_1, for example, the pool keeps pathetic_0, pathetic_2 and pathetic_3. Each
        // title key has a matching key with _description appended above.
        for (int i = 0; i < Globals.self.news_happened.Count; i++)
            Globals.self.news_storage.Remove(Globals.self.news_happened[i]);
        #endregion
        #endregion
    }

    /// <summary>
    /// Holds the one looping tint action; every path that starts a tint goes through ImageTint,
    /// which removes the old one first, and Close removes it too, so at most one button pulses at a
    /// time.
    /// </summary>
    Cocos2dAction sprite_tint = null;
    public void OpenWindow()
    {
        Open();
    }

    /// <summary>
    /// Runs base.Close first, then undoes what the window set up: stops the tint, resets the
    /// buttons, lets office time run again and turns the news layout off.
    /// </summary>
    public override void Close()
    {
        base.Close();
        // No tint exists until a skill button has been clicked, so this check keeps RemoveAction
        // from being handed null.
        if(sprite_tint != null)
        {
            RemoveAction(ref sprite_tint);
        }
        // The tint can be removed partway through a fade, leaving a button gray, so all three are
        // set to white whichever one was tinted.
        social_halo_btn.image.color = Color.white;
        heart_sound_btn.image.color = Color.white;
        long_term_backup_btn.image.color = Color.white;
        Globals.office_scene.PauseTime(false);
        Globals.office_scene.we_chat.EnableNewsUI(false);
    }

    /// <summary>
    /// Passes the same dialog as both callbacks of social_train_working with skill number 1, so
    /// whichever callback that method calls, the social halo dialog plays. ImageTint removes any
    /// running tint itself, so no check is needed before it here.
    /// </summary>
    public void social_halo_btn_clicked()
    {
        girl.social_train_working(delegate { social_halo_dialog(); },
                                   delegate { social_halo_dialog(); }, 1);
        ImageTint(social_halo_btn);
    }

    /// <summary>
    /// Builds a RepeatForever of two 2-second fades on the button image, white to gray then gray to
    /// white, so one pulse lasts 4 seconds and repeats until removed; it is stored in sprite_tint
    /// so the next click or Close can stop it.
    /// </summary>
    void ImageTint(Button target)
    {
        if (sprite_tint != null)
        {
            RemoveAction(ref sprite_tint);
        }
        sprite_tint = new RepeatForever(new Cocos2dAction[] {
            new ImageColorGradualChange(target.image, 2.0f, Color.white, Color.gray, true),
            new ImageColorGradualChange(target.image, 2.0f, Color.gray, Color.white, true)
        });
        AddAction(sprite_tint);
    }

    /// <summary>
    /// Client lines come first, then either a smile emoji or one or two girl replies, then her
    /// closing line, and last the end of the chat is queued.
    /// </summary>
    void social_halo_dialog()
    {
        // The client type picks the pool; every type other than rich, pathetic and dad included,
        // uses the general social halo lines.
        if (girl.girl_data.client.client_type == ClientData.ClientType.rich)
        {
            // Integer Random.Range excludes its upper bound, so here the count is 1 or 2, drawn
            // from six rich lines.
            girl.RandomMsg(other_msg_prefab, "man_rich_social_halo_", 6, UnityEngine.Random.Range(1, 3));
        }
        else
        {
            // For other clients the count is 6, 7 or 8, drawn from the ten general lines.
            girl.RandomMsg(other_msg_prefab, "man-social-halo-", 10, UnityEngine.Random.Range(6, 9));
        }

        //刷飞机不做出亲密等级变化时，我方自言自语
        if(UnityEngine.Random.Range(0.0f, 1.0f) < 0.2f)
        {
            // The float draw falls below 0.2 about one time in five; then the girl answers with
            // only the emoji.
            girl.InputEmotion("icon_emo_smile");
        }
        else
        {
            // Otherwise she sends 1 or 2 of the three girl-social-halo lines.
            girl.RandomMsg(self_talk_prefab, "girl-social-halo-", 3, UnityEngine.Random.Range(1, 3));
        }
        girl.Inputing(self_talk_prefab, "girl-social-halo-end");
        // She has answered the player's choice, so the chat goes on.
        girl.girl_data.client.girl_responded = true;
        // chat_end_for_now is added to msgs_buffer after the lines above rather than called here.
        girl.msgs_buffer.Add(delegate { girl.chat_end_for_now(); });
    }

    /// <summary>
    /// Same pattern as the social halo button, with skill number 2; ImageTint also clears the
    /// running tint.
    /// </summary>
    public void heart_sound_btn_clicked()
    {
        girl.social_train_working(delegate { heart_sound_dialog(); },
                                   delegate { heart_sound_dialog(); }, 2);
        if(sprite_tint != null)
        {
            RemoveAction(ref sprite_tint);
        }
        ImageTint(heart_sound_btn);
    }

    /// <summary>
    /// Builds rounds, each a list of keys, by client type, then plays every remaining round once in
    /// random order, lines within a round in listed order, all inside one Sequence run by the Girl.
    /// Rich and ordinary clients start with six rounds; pathetic and dad clients get a single round
    /// of eight lines.
    /// </summary>
    void heart_sound_dialog()
    {
        List<List<string>> words_list = new List<List<string>>();
        // Types are checked as rich, pathetic, dad; any other type falls through to the ordinary
        // rounds.
        if (girl.girl_data.client.client_type == ClientData.ClientType.rich)
        {
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_0", "man_rich_heart_sound_0" }));
            // This rich round reuses man_heart_sound_1_1 from the ordinary client's lines.
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_1", "man_rich_heart_sound_1", "man_heart_sound_1_1" }));
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_2", "man_rich_heart_sound_2" }));
            words_list.Add(new List<string>(new string[] { "man_rich_heart_sound_3" }));
            words_list.Add(new List<string>(new string[] { "man_rich_heart_sound_4" }));
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_5_0", "girl_heart_sound_5_1", "man_rich_heart_sound_5" }));
        }
        else if (girl.girl_data.client.client_type == ClientData.ClientType.pathetic)
        {
            // With only one round, the random pick below always takes it, so the girl's four lines
            // always come before the client's four.
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_3", "girl_heart_sound_4", "girl_heart_sound_5_0", "girl_heart_sound_5_1", 
                                                            "man_pathetic_heart_sound_0", "man_pathetic_heart_sound_1", "man_pathetic_heart_sound_2", "man_pathetic_heart_sound_3" }));
        }
        else if (girl.girl_data.client.client_type == ClientData.ClientType.dad)
        {
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_3", "girl_heart_sound_4", "girl_heart_sound_5_0", "girl_heart_sound_5_1",
                                                                "man_dad_heart_sound_0", "man_dad_heart_sound_1", "man_dad_heart_sound_2", "man_dad_heart_sound_3" }));
        }
        else
        {
            //开场 初识
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_0", "man_heart_sound_0" }));
            //第一轮
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_1", "man_heart_sound_1_0", "man_heart_sound_1_1" }));
            //第二轮
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_2", "man_heart_sound_2" }));
            //第三轮
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_3", "man_heart_sound_3_0", "man_heart_sound_3_1", "man_heart_sound_3_2" }));
            //第四轮
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_4", "man_heart_sound_4" }));
            //第五轮
            words_list.Add(new List<string>(new string[] { "girl_heart_sound_5_0", "girl_heart_sound_5_1", "man_heart_sound_5_0", "man_heart_sound_5_1" }));

            //删除不需要的轮次
            for (int i = UnityEngine.Random.Range(1, 3); i > 0; i--)
            {
                // Range(1, 3) runs this 1 or 2 times, each dropping a random remaining round, so
                // an ordinary client hears 5 or 4 of the six.
                words_list.RemoveAt(UnityEngine.Random.Range(0, words_list.Count));
            }
        }
        //随机播放
        Girl temp_girl = girl;
        // Every line and pause goes into this one Sequence so they play one after another; the
        // delegates use temp_girl, captured here, rather than reading the girl field when they
        // run.
        Sequence seq = new Sequence();
        // j keeps the starting count because words_list shrinks inside the loop; with 4 rounds
        // there are 4 passes, each picking from what is left and removing it, so every round plays
        // exactly once.
        for (int j = words_list.Count, i = 0; i < j; i++)
        {
            // Range(0, Count) never returns Count, so the index always points at a remaining
            // round.
            List<string> words = words_list[UnityEngine.Random.Range(0, words_list.Count)];
            for(int k = 0; k < words.Count; k++)
            {
                // Copying the key into a local declared inside the loop gives each delegate its
                // own value; capturing words[k] through k would read k's final value when the
                // delegate runs.
                string talk = words[k];
                // For example girl_heart_sound_3 is queued with self_talk_prefab and
                // man_dad_heart_sound_1 with other_msg_prefab.
                if (talk.Contains("girl"))
                {
                    seq.actions.Add(new FunctionCall(delegate { temp_girl.Inputing(self_talk_prefab, talk); }));
                    // Each pause is drawn while building, between 1.5 and 3 seconds since the
                    // float overload includes both ends, and follows its line.
                    seq.actions.Add(new SleepFor(UnityEngine.Random.Range(1.5f, 3f)));
                }
                else
                {
                    seq.actions.Add(new FunctionCall(delegate { temp_girl.Inputing(other_msg_prefab, talk); }));
                    seq.actions.Add(new SleepFor(UnityEngine.Random.Range(1.5f, 3f)));
                }
            }
            // List.Remove compares these inner lists by reference, so exactly the chosen round
            // goes, even if two rounds held the same keys.
            words_list.Remove(words);
        }

        // girl_responded is set when the sequence is built, before any line plays, while the end
        // of the chat reaches msgs_buffer only when the sequence gets to its last step.
        temp_girl.girl_data.client.girl_responded = true;
        seq.actions.Add(new FunctionCall(delegate {
            temp_girl.msgs_buffer.Add(delegate { temp_girl.chat_end_for_now(); });
        }));
        // The sequence is added to the Girl's actions, not to this window's.
        temp_girl.AddAction(seq);
    }

    /// <summary>
    /// Same pattern as the other skill buttons, with skill number 3.
    /// </summary>
    public void long_term_backup_btn_clicked()
    {
        girl.social_train_working(delegate { long_term_backup_dialog(); },
                                   delegate { long_term_backup_dialog(); }, 3);
        if (sprite_tint != null)
        {
            RemoveAction(ref sprite_tint);
        }
        ImageTint(long_term_backup_btn);
    }

    /// <summary>
    /// Keeps 3 or 4 of the eight girl_backup lines and 3 of the four man_loyalty lines, lets the
    /// girl speak first, then alternates girl and client until both lists are empty.
    /// </summary>
    void long_term_backup_dialog()
    {
        List<int> self_words_buffer = new List<int>();
        for (int i = 0; i < 8; i++)
        {
            // Indices 0 to 7 stand for girl_backup_0 to girl_backup_7.
            self_words_buffer.Add(i);
        }
        // Range(4, 6) removes 4 or 5 of the eight indices at random, leaving 4 or 3.
        for (int i = UnityEngine.Random.Range(4, 6); i > 0; i--)
        {
            self_words_buffer.RemoveAt(UnityEngine.Random.Range(0, self_words_buffer.Count));
        }

        List<int> other_words_buffer = new List<int>();
        for (int i = 0; i < 4; i++)
        {
            other_words_buffer.Add(i);
        }
        // Range(1, 2) is always 1, so exactly one loyalty index goes and three remain.
        for (int i = UnityEngine.Random.Range(1, 2); i > 0; i--)
        {
            other_words_buffer.RemoveAt(UnityEngine.Random.Range(0, other_words_buffer.Count));
        }

        // time is likewise always 1, so the girl sends exactly one line before the alternation
        // starts.
        for(int time = UnityEngine.Random.Range(1, 2), i = 0; i < time; i++)
        {
            // ran indexes the remaining list, and the RemoveAt below keeps that line from coming
            // up again in the loop.
            int ran = UnityEngine.Random.Range(0, self_words_buffer.Count);
            girl.Inputing(self_talk_prefab, "girl_backup_" + self_words_buffer[ran]);
            self_words_buffer.RemoveAt(ran);
        }
        
        // Each pass sends at most one girl line and then one client line; with three girl lines
        // kept the whole exchange runs girl, girl, client, girl, client, client, and with four it
        // runs girl, girl, client, girl, client, girl, client.
        while (other_words_buffer.Count > 0 || self_words_buffer.Count > 0)
        {
            if(self_words_buffer.Count > 0)
            {
                int ran = UnityEngine.Random.Range(0, self_words_buffer.Count);
                girl.Inputing(self_talk_prefab, "girl_backup_" + self_words_buffer[ran]);
                self_words_buffer.RemoveAt(ran);
            }

            if (other_words_buffer.Count > 0)
            {
                int ran = UnityEngine.Random.Range(0, other_words_buffer.Count);
                girl.Inputing(other_msg_prefab, "man_loyalty_" + other_words_buffer[ran]);
                other_words_buffer.RemoveAt(ran);
            }
        }

        // Set before the branch, so it holds for rich clients as well.
        girl.girl_data.client.girl_responded = true;
        // Only a rich client's conversation is left open here: he sends his offer (3 covers
        // man_rich_ask_0..2, none dropped), and once it has shown the advice panel lets the player
        // answer it through yes_to_rich_client or no_to_rich_client; every other client type gets
        // chat_end_at_last queued.
        if (girl.girl_data.client.client_type != ClientData.ClientType.rich)
        {
            girl.msgs_buffer.Add(delegate { girl.chat_end_at_last(); });
        }
        else
        {
            girl.RandomMsg(other_msg_prefab, "man_rich_ask_", 3, 0);
            girl.msgs_buffer.Add(delegate { to_rich_client_advises.SetActive(true); });
        }
    }

    /// <summary>
    /// Accepts only when girl_data.erotic_news_accept is true: then the panel closes and the accept
    /// dialog runs. Otherwise the panel stays up and a BigCommonWnd thank-boss window opens with
    /// three text keys, an icon and her static portrait, so the player can still answer the offer.
    /// </summary>
    public void yes_to_rich_client()
    {
        if(girl.girl_data.erotic_news_accept == true)
        {
            to_rich_client_advises.SetActive(false);
            yes_to_rich_client_dialog();
            return;
        }

        string girl_name = girl.girl_data.stage_name;
        // Resources.Load returns null when no Sprite exists at that path.
        Sprite jb = Resources.Load<Sprite>("UI/icon_NewGirl");
        BigCommonWnd.open_thank_boss_UI(girl_name, "cant_accept", "i_wont_force_you",
                                        "she_is_not_willing_to", jb, girl.girl_data.portrait_static);
    }

    /// <summary>
    /// Her accept line and a shy emoji are queued at once; the step added to msgs_buffer waits 2
    /// seconds, then calls escort_client on her chat tip and EscortClient, and clears her client
    /// only after both calls.
    /// </summary>
    public void yes_to_rich_client_dialog()
    {
        // The queued steps act on the girl who accepted, even if the window shows another by then.
        Girl temp_girl = girl;
        girl.Inputing(self_talk_prefab, "yes_to_rich_client_0");
        girl.InputEmotion("icon_emo_shy");
        girl.msgs_buffer.Add(delegate {
            SleepThenCallFunction(2.0f, delegate
                {
                    temp_girl.chating_tip().escort_client();
                    temp_girl.EscortClient();
                    temp_girl.girl_data.client = null;
                }
                , true);
        });

        // Runs immediately, before the queued step, removing her chat target by stage name.
        Globals.office_scene.RemoveWechatTarget(girl.girl_data.stage_name);
    }

    /// <summary>
    /// Hides the offer panel before the refusal lines, without checking erotic_news_accept.
    /// </summary>
    public void no_to_rich_client()
    {
        to_rich_client_advises.SetActive(false);
        no_to_rich_client_dialog();
    }

    /// <summary>
    /// Five fixed lines are queued, girl, girl, client, girl, girl; lost_a_rich_client is called
    /// right after queuing them and her chat target is removed by stage name.
    /// </summary>
    public void no_to_rich_client_dialog()
    {
        girl.Inputing(self_talk_prefab, "no_to_rich_client_0");
        girl.Inputing(self_talk_prefab, "no_to_rich_client_1");
        girl.Inputing(other_msg_prefab, "man_rich_ask_continue");
        girl.Inputing(self_talk_prefab, "refuse_rich_client_0");
        girl.Inputing(self_talk_prefab, "refuse_rich_client_1");
        girl.lost_a_rich_client();

        Globals.office_scene.RemoveWechatTarget(girl.girl_data.stage_name);
    }

    /// <summary>
    /// After the base handler, each check compares the hovered object with one skill button; a
    /// hovered button that is none of the three leaves skill_desc as it was.
    /// </summary>
    public override void OnPointerEnter(CustomEventTriggerButton btn)
    {
        base.OnPointerEnter(btn);
        if(social_halo_btn.gameObject == btn.gameObject)
        {
            Globals.languageTable.SetText(skill_desc, "social_halo_desc");
        }

        if (heart_sound_btn.gameObject == btn.gameObject)
        {
            Globals.languageTable.SetText(skill_desc, "heart_sound_desc");
        }

        if (long_term_backup_btn.gameObject == btn.gameObject)
        {
            Globals.languageTable.SetText(skill_desc, "long_term_backup_desc");
        }
    }

    /// <summary>
    /// Empties the description for every button the pointer leaves, skill button or not.
    /// </summary>
    public override void OnPointerExit(CustomEventTriggerButton btn)
    {
        base.OnPointerExit(btn);
        skill_desc.text = "";
    }
}
