using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WeChatTests
{
    // Runs a second at a time, closing the pop-ups as the player would, until done.
    static void Until(Func<bool> done, float max_seconds)
    {
        for (float t = 0; !done() && t < max_seconds; t += 1f)
        {
            PopUps();
            EngineHost.RunSeconds(1f);
        }
        Assert.True(done());
    }

    // The boss attends the even months' ceremony when its notice is up (it keeps time paused till
    // then) and closes the other pop-ups, as the player would.
    static void PopUps()
    {
        GoCeremonyUI notice = UnityEngine.Object.FindObjectOfType<GoCeremonyUI>();
        if (notice != null)
        {
            CeremonyTests.Attend(Globals.office_scene, notice, true);
        }
        FurnitureTests.CloseDialogs();
    }

    // A seed whose first eight draws fall well inside [lo, hi).
    static int Seed(double lo, double hi)
    {
        for (int seed = 0; ; seed++)
        {
            System.Random r = new System.Random(seed);
            if (Enumerable.Range(0, 8).All(_ => r.NextDouble() is double v && v > lo + 0.01 && v < hi - 0.01))
            {
                return seed;
            }
        }
    }

    /// <summary>
    /// She streams until a new supreme VIP writes to her. The frames in which he is due are reseeded
    /// so that the engine's next draws, her client's type among them, fall in [lo, hi): normal below
    /// 0.4, rich to 0.6, dad to 0.8, then pathetic.
    /// </summary>
    internal static void Contact(Girl girl, double lo = 0, double hi = 1)
    {
        int seed = Seed(lo, hi);
        GirlData data = girl.girl_data;
        for (int i = 0; i < 6000 && data.client == null; i++)
        {
            PopUps();
            if (data.supreme_vips_delta_accumulate + 2 * data.gifts_increase >= 1f)
            {
                UnityEngine.Random.InitState(seed);
                EngineHost.Frame();
            }
            else
            {
                EngineHost.RunSeconds(1f);
            }
        }
        Assert.NotNull(data.client);
    }

    static string[] Bubbles(OfficeScene office)
    {
        return office.we_chat.msgs_group.GetComponentsInChildren<OneChatMsg>().Select(m => m.msg.text).ToArray();
    }

    // A coaching skill: its button, the girl's "training" dialog confirmed, then the chat it plays.
    static void Coach(OfficeScene office, UnityEngine.Events.UnityAction skill, float seconds)
    {
        skill();
        FurnitureTests.Newest<BigCommonWnd>().confirm_btn.onClick.Invoke();
        EngineHost.RunSeconds(seconds);
    }

    // The chat's "go check" on the newest ask opens her WeChat window.
    static void GoCheck(OfficeScene office, Girl girl, string words)
    {
        GoCheckUI ask = FurnitureTests.Newest<GoCheckUI>();
        Assert.Equal(MultiLanguageTable.GetText(words), ask.main_words.text);
        ask.confirm_btn.onClick.Invoke();
        Assert.True(office.we_chat.gameObject.activeSelf);
        Assert.Same(girl, office.we_chat.girl);
    }

    [Fact]
    public void A_streaming_girl_gets_a_WeChat_client_by_herself_and_a_coached_chat_leads_to_the_next_talk()
    {
        OfficeScene office = FurnitureTests.Office("ChatCo", 1);
        Girl girl = office.GetRoom(0).girl;
        Contact(girl);
        Assert.Equal(1, girl.girl_data.supreme_vips);
        Assert.Equal(0, girl.girl_data.client.wechat_dialogue_idx);
        Assert.Contains(MultiLanguageTable.GetText("target_new_wechats", girl.girl_data.stage_name), Globals.self.targets);
        GoCheck(office, girl, "new_supreme_vip");

        Coach(office, office.we_chat.social_halo_btn_clicked, 45f);
        Assert.Equal(MultiLanguageTable.GetText("girl-social-halo-end"), Bubbles(office).Last());
        office.we_chat.Close();

        // She answered, so a game day later the next talk asks how to respond, one phase on.
        Until(() => girl.girl_data.client.wechat_dialogue_idx == 1, 60f);
        GoCheck(office, girl, "how_to_respond");
        int count = Bubbles(office).Length;
        Coach(office, office.we_chat.heart_sound_btn_clicked, 90f);
        Assert.True(Bubbles(office).Length > count);
        Assert.Null(EngineHost.LastException);
    }

    // Refreshes the résumés until a girl who would (girls 1 and 8) or would not meet a client is among them, and hires her.
    static Girl Hire(OfficeScene office, bool willing)
    {
        Func<int> slot = () => Array.FindIndex(office.recruit.resumes,
            r => r.gameObject.activeSelf && Globals.self.GetGirlData(int.Parse(r.name)) is GirlData d && d.erotic_news_accept == willing && !d.resign);
        office.recruit.Open();
        for (int i = 0; i < 60 && slot() < 0; i++)
        {
            office.recruit.refresh_resumes();
            EngineHost.RunSeconds(10800f / Globals.game_reality_time_rate + 1f);
            FurnitureTests.CloseDialogs();
        }
        office.recruit.Close();
        return Boot.Hire(office, slot()).girl_ref;
    }

    // From her info window's WeChat button, once she is at her desk.
    static void OpenWechat(OfficeScene office, Girl girl)
    {
        Until(() => !girl.work_off, 60f);
        girl.Choosen();
        office.girl_info.OpenWechatBtn();
        Assert.Same(girl, office.we_chat.girl);
    }

    static void CloseWechat(OfficeScene office)
    {
        office.we_chat.Close();
        office.girl_info.Close();
    }

    // Her rich client's long-term chat ends in his invitation, and only then is the yes/no panel shown.
    static GameObject Offer(OfficeScene office, Girl girl)
    {
        Contact(girl, 0.4, 0.6);
        Assert.Equal(ClientData.ClientType.rich, girl.girl_data.client.client_type);
        GoCheck(office, girl, "new_supreme_vip");
        Coach(office, office.we_chat.long_term_backup_btn_clicked, 0f);
        GameObject panel = office.we_chat.to_rich_client_advises;
        Until(() => Bubbles(office).Contains(MultiLanguageTable.GetText("man_rich_ask_0")), 90f);
        Assert.False(panel.activeSelf);
        Until(() => panel.activeSelf, 20f);
        Assert.Equal(MultiLanguageTable.GetText("man_rich_ask_2"), Bubbles(office).Last());
        return panel;
    }

    static void Answer(GameObject panel, string btn)
    {
        panel.transform.Find(btn).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
    }

    [Fact]
    public void A_rich_clients_offer_accepted_she_escorts_him_and_resigns_to_marry_and_refused_he_is_lost()
    {
        OfficeScene office = FurnitureTests.Office("RichCo", 1);
        Girl other = office.GetRoom(0).girl;
        // Two in turn, the second resigning in the same session.
        for (int i = 0; i < 2; i++)
        {
            Girl girl = Hire(office, true);
            GirlData data = girl.girl_data;
            GameObject panel = Offer(office, girl);
            Until(() => !other.work_off, 60f);
            float cash = Globals.self.cash_amount;
            // She accepts, and right after the player opens another girl's WeChat from her info.
            Answer(panel, "yes_btn");
            OpenWechat(office, other);
            EngineHost.RunSeconds(20f);
            Assert.Null(data.client);
            Assert.Equal(MultiLanguageTable.GetText("she_going_to_escort_client"), girl.last_chating_tip_obj.tip.text);
            Assert.Equal(0, other.girl_data.escort_count);
            CloseWechat(office);

            // She goes to him for some days and the company takes her escort fee.
            Assert.Equal(Globals.escort_days, data.escort_days);
            Assert.Equal(1, data.escort_count);
            Assert.Equal(cash + data.escort_incoming, (float)Globals.self.cash_amount);
            Assert.True(girl.work_off);
            Assert.True(girl.room.rest_statu_icon.activeSelf);
            girl.room.InRestIconClick();
            Assert.Equal(MultiLanguageTable.GetText("im_escorting"), FurnitureTests.Newest<BigCommonWnd>().thank_boss_UI.thank_words.text);

            // Back after them, she comes to resign: the client she met asked her to marry him.
            Until(() => UnityEngine.Object.FindObjectOfType<LostGirlDialogueUI>() != null, (Globals.escort_days + 1) * 24f);
            LostGirlDialogueUI dialogue = UnityEngine.Object.FindObjectOfType<LostGirlDialogueUI>();
            Assert.Same(girl, dialogue.girl_ref);
            Assert.Equal(0, data.escort_days);
            Assert.Equal(MultiLanguageTable.GetText("resign"), dialogue.girl_words.text);
            dialogue.dialogue_btn.onClick.Invoke();
            Assert.Equal(MultiLanguageTable.GetText("client_ask_me_to_marry"), dialogue.girl_words.text);
            dialogue.dialogue_btn.onClick.Invoke();
            Assert.Equal(MultiLanguageTable.GetText("going_to_marry"), dialogue.girl_words.text);
            dialogue.dialogue_btn.onClick.Invoke();
            Assert.False(dialogue.close_news_btn.gameObject.activeSelf);
            EngineHost.RunSeconds(2f);
            Assert.All(dialogue.news_pops, pop => Assert.True(pop.activeSelf));
            Assert.Contains(data.stage_name, dialogue.news_pops[1].GetComponentInChildren<MultiLanguageUIText>().text);
            dialogue.close_news_btn.onClick.Invoke();
            Assert.False(data.hired);
            Until(() => data.room_idx == -1, 10f);
            girl.Choosen();
            Assert.Equal(MultiLanguageTable.GetText("girl_already_resigned"), FurnitureTests.Newest<BigCommonWnd>().thank_boss_UI.thank_words.text);
        }

        // A girl who would not meet him can only refuse, and the supreme VIP is lost.
        Girl shy = Hire(office, false);
        GameObject offer = Offer(office, shy);
        Answer(offer, "yes_btn");
        Assert.Equal(MultiLanguageTable.GetText("cant_accept"), FurnitureTests.Newest<BigCommonWnd>().thank_boss_UI.thank_words.text);
        Assert.NotNull(shy.girl_data.client);
        FurnitureTests.Newest<BigCommonWnd>().confirm_btn.onClick.Invoke();
        Answer(offer, "no_btn");
        Assert.Equal(0, shy.girl_data.supreme_vips);
        Assert.DoesNotContain(MultiLanguageTable.GetText("target_new_wechats", shy.girl_data.stage_name), Globals.self.targets);
        EngineHost.RunSeconds(40f);
        Assert.Null(shy.girl_data.client);
        Assert.Equal(MultiLanguageTable.GetText("lost_a_rich_client"), shy.last_chating_tip_obj.tip.text);
        Assert.Null(EngineHost.LastException);
    }

    // Her client's long-term chat ends in the thank-you window; its confirm brings the client's news.
    static NewsPop LongTerm(OfficeScene office, Girl girl, double lo, double hi)
    {
        Contact(girl, lo, hi);
        GoCheck(office, girl, "new_supreme_vip");
        Coach(office, office.we_chat.long_term_backup_btn_clicked, 0f);
        Until(() => FurnitureTests.Newest<BigCommonWnd>()?.thank_boss_UI.title.text == MultiLanguageTable.GetText("long_term_client_title"), 60f);
        BigCommonWnd thanks = FurnitureTests.Newest<BigCommonWnd>();
        Assert.Equal(MultiLanguageTable.GetText("thank_for_long_term_client_advice"), thanks.thank_boss_UI.thank_words.text);
        thanks.confirm_btn.onClick.Invoke();
        Assert.Null(girl.girl_data.client);
        Assert.DoesNotContain(MultiLanguageTable.GetText("target_new_wechats", girl.girl_data.stage_name), Globals.self.targets);
        EngineHost.RunSeconds(6f);
        GoCheck(office, girl, "my_client_news");
        Assert.True(office.we_chat.news.gameObject.activeSelf);
        return office.we_chat.news;
    }

    [Fact]
    public void A_long_term_client_ends_with_her_thanks_and_his_news_of_a_pathetic_or_dad_client()
    {
        OfficeScene office = FurnitureTests.Office("NewsCo", 1);
        Girl girl = office.GetRoom(0).girl;
        NewsPop news = LongTerm(office, girl, 0.8, 1);
        Assert.Equal(MultiLanguageTable.GetText("pathetic_0"), news.news_title.text);
        Assert.Equal(MultiLanguageTable.GetText("pathetic_0_description", girl.girl_data.stage_name), news.news_main_text.text);
        Assert.DoesNotContain("{0}", news.news_main_text.text);        // S19
        office.we_chat.Close();

        // With no client left, her next supreme VIP writes to her.
        news = LongTerm(office, girl, 0.6, 0.8);
        Assert.Equal(MultiLanguageTable.GetText("dad_sell_daughter_news_0"), news.news_title.text);   // S18
        Assert.Equal(MultiLanguageTable.GetText("dad_sell_daughter_description_0"), news.news_main_text.text);
        Assert.True(Globals.self.IsNewsHappened("dad_sell_daughter_news_0"));
        Assert.Null(EngineHost.LastException);
    }
}
