/*
 * Plays a scripted resignation scene for girl_ref inside a big common window. Awake adds the
 * scene's localized lines to the shared MultiLanguageTable only when the table lacks them. init_UI
 * pauses office time, blocks escape and hides the news close button. Each press of the dialogue
 * button then advances one step, why then poor_no_words then news, and every step replaces the
 * previous listener. news hides the dialogue button, reveals the news pops on staggered timers and
 * finally re-enables closing. The close button confirms the big window, and Close resumes time and
 * has the girl leave the office.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LostGirlDialogueUI : CommonWindowUI {

    public Girl girl_ref;

    public BigCommonWnd big_common_wnd;

    public Image picture;
    public MultiLanguageUIText girl_words;

    public Button dialogue_btn;
    public MultiLanguageUIText dialogue_text;

    public GameObject news_panel;
    public Button close_news_btn;
    public List<GameObject> news_pops = new List<GameObject>();

	// Use this for initialization
	public override void Awake () {
		base.Awake ();
        // A second resignation in one session finds the lines already in the table.
        if (!MultiLanguageTable.table.ContainsKey("resign"))
            add_MutilanguageTable_words();
	}
	

    public override void init_UI()
    {
        // Escape and the news close button stay disabled until news() schedules them to be
        // re-enabled after the last pop.
        big_common_wnd.allow_esc_close = false;
        close_news_btn.gameObject.SetActive(false);
        Globals.office_scene.PauseTime(true);

        picture.sprite = girl_ref.girl_data.portrait_static;
        Globals.languageTable.SetText(girl_words, "resign");
        Globals.languageTable.SetText(dialogue_text, "why");

        // Each dialogue step swaps the single listener for the next step, which gives the order
        // why, poor_no_words, news.
        dialogue_btn.onClick.RemoveAllListeners();
        dialogue_btn.onClick.AddListener(() =>
        {
            why();
        });

        close_news_btn.onClick.AddListener(() => {
            big_common_wnd.Confirm();
        });
    }

    public void why()
    {
        Globals.languageTable.SetText(girl_words, "client_ask_me_to_marry");
        Globals.languageTable.SetText(dialogue_text, "i_give_you_more_salary");

        dialogue_btn.onClick.RemoveAllListeners();
        dialogue_btn.onClick.AddListener(() =>
        {
            poor_no_words();
        });
    }

    public void poor_no_words()
    {
        Globals.languageTable.SetText(girl_words, "going_to_marry");
        Globals.languageTable.SetText(dialogue_text, "poor_no_words");

        dialogue_btn.onClick.RemoveAllListeners();
        dialogue_btn.onClick.AddListener(() =>
        {
            news();
        });
    }

    public void news()
    {
        dialogue_btn.gameObject.SetActive(false);

        news_panel.SetActive(true);
        int index = 0;
        float time_cut = 0;
        // index is declared outside the loop so that its final value, the pop count, can schedule
        // the close button below. pops_idx_temp gives each closure its own copy.
        for ( ; index < news_pops.Count; index++)
        {
            news_pops[index].SetActive(false);
            // time_cut is drawn again for each pop, so pop n appears after n times its own random
            // 0.4 to 0.6 second step. Pop 0 appears at once, and pop 2 appears at 0.8 to 1.2
            // seconds.
            time_cut = UnityEngine.Random.Range(0.4f, 0.6f);
            int pops_idx_temp = index;
            big_common_wnd.SleepThenCallFunction(index * time_cut, () => {
                this.NewsPop(pops_idx_temp); 
            } , true);
        }
        // Enable close button after pops
        big_common_wnd.SleepThenCallFunction(index * time_cut, () => {
            close_news_btn.gameObject.SetActive(true);
            big_common_wnd.allow_esc_close = true;
        } , true);
    }

    public void Close()
    {
        // Resumes the time paused in init_UI before the girl leaves through ResignLeaveOffice.
        Globals.office_scene.PauseTime(false);
        girl_ref.ResignLeaveOffice();
    }

    public void NewsPop(int pops_idx)
    {
        news_pops[pops_idx].SetActive(true);

        var title_text = Globals.getChildGameObject<MultiLanguageUIText>(news_pops[pops_idx], "news-title");
        var main_text = Globals.getChildGameObject<MultiLanguageUIText>(news_pops[pops_idx], "news-main-text");

        // Pops 0 and 2 share the first headline and text, and pop 1 uses the second; each fills
        // its placeholder with the girl's stage name. Any other index is shown with whatever text
        // it already has.
        if (pops_idx == 0 || pops_idx == 2)
        {
            Globals.languageTable.SetText(title_text, "marry_to_client_title_0", girl_ref.girl_data.stage_name);
            Globals.languageTable.SetText(main_text, "marry_to_client_text_0", girl_ref.girl_data.stage_name);
        }
        else if (pops_idx == 1)
        {
            Globals.languageTable.SetText(title_text, "marry_to_client_title_1", girl_ref.girl_data.stage_name);
            Globals.languageTable.SetText(main_text, "marry_to_client_text_1", girl_ref.girl_data.stage_name);
        }
    }

    /// <summary>
    /// Called from Awake while the table lacks these lines; adding a key that already exists throws.
    /// </summary>
    public void add_MutilanguageTable_words()
    {
        //----------resign--------------

        MultiLanguageTable.table.Add("resign_title", new string[5] { "辞职", "", "辭職", "", "" });

        // Each entry holds five language slots, of which only the first and third are filled here.
        MultiLanguageTable.table.Add("resign", new string[5] { "老板，我是来辞职的。", "", "老板，我是來辭職的。", "", "" });
        MultiLanguageTable.table.Add("why", new string[5] { "为什么？", "", "為什麽？", "", "" });
        //----------why--------------

        MultiLanguageTable.table.Add("client_ask_me_to_marry", new string[5] { "我前几天去见面的那个客户向我求婚了。哈哈。", "", "我前幾天去見面的那個客戶向我求婚了。哈哈。", "", "" });
        MultiLanguageTable.table.Add("i_give_you_more_salary", new string[5] { "我马上给你涨工资可以吗？", "", "我馬上給你漲工資可以嗎？", "", "" });

        //-------------poor_no_words-------------

        MultiLanguageTable.table.Add("going_to_marry", new string[5] { "感觉咱们整个公司加起来还不如这个客户有钱呢。所以我决定要嫁人了，这是请柬，请祝福我吧，到时候请包个大红包给我哦。", "", "感覺咱們整個公司加起來還不如這個客戶有錢呢。所以我決定要嫁人了，這是請柬，請祝福我吧，到時候請包個大紅包給我哦。", "", "" });
        MultiLanguageTable.table.Add("poor_no_words", new string[5] { "（穷人无法反驳）", "", "（窮人無法反駁）", "", "" });
        MultiLanguageTable.table.Add("no_words", new string[5] { "...", "", "...", "", "" });

        //-----------news_title_0------------

        MultiLanguageTable.table.Add("marry_to_client_title_0", new string[5] { "女主播和榜一结婚,刷来的老婆？", "", "女主播和榜一結婚,刷來的老婆？", "", "" });

        //-----------news_0------------

        MultiLanguageTable.table.Add("marry_to_client_text_0", new string[5] { "有网友评论：「果然会投资，娶回家以后，还可以让老婆做主播挣钱，很快就回本了。而且还能给他传宗接代。还有这样的女主播吗？我也去刷。」", "", "有網友評論：「果然會投資，娶回家以後，還可以讓老婆做主播掙錢，很快就回本了。而且還能給他傳宗接代。還有這樣的女主播嗎？我也去刷。」", "", "" });

        //-----------news_title_1------------

        MultiLanguageTable.table.Add("marry_to_client_title_1", new string[5] { "直播女主播{0}要结婚了, 新郎是给她刷了九千万的榜一", "", "直播女主播{0}要结婚了, 新郎是给她刷了九千万的榜一", "", "" });

        //-----------news_1------------

        MultiLanguageTable.table.Add("marry_to_client_text_1", new string[5] { "最近，一个叫{0}的女主播火了，{0}要结婚的消息在大家的朋友圈刷屏，让大家最关注的并不是女主播要结婚这件事，而是她要结婚的对象是给她刷了九千万人民币的榜一。\n听到这个消息，网友炸锅了，直言这大概就是嫁给爱情吧。", "", "最近，壹個叫{0}的壹直播第壹女主播火了，{0}要結婚的消息在大家的朋友圈刷屏，讓大家最關註的並不是女主播要結婚這件事，而是她要結婚的對象是給她刷了九千萬人民幣的榜一。\n聽到這個消息，網友炸鍋了，直言這大概就是嫁給愛情吧。", "", "" });


        //-----------already_resigned------------

        MultiLanguageTable.table.Add("already_resigned_title", new string[5] { "已辞职", "", "已辭職", "", "" });

        MultiLanguageTable.table.Add("girl_already_resigned", new string[5] { "再见，老板。您创业要加油哦！我相信您最终会实现财务自由的！", "", "再見，老板。您創業要加油哦！我相信您最終會實現財務自由的！", "", "" });
    }
}
