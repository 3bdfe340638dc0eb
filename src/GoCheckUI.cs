using UnityEngine;
using UnityEngine.UI;

// 日程请求UI
// 参考 “49. Wnd_GoCheck_Rebuild.png ~ 52. Wnd_GoCheck_Rebuild.png”
public class GoCheckUI : CommonWindowUI
{
	// 应请求的妹子
	public Girl girl_ref;

	// 外壳
	public SmallCommonWnd small_common_wnd;
	// ICON
	public Image icon;
	// 玩家、妹子头像
	public Image portrait;
	// 窗口标题
	public MultiLanguageUIText title;
	// 中间主要说明
	public MultiLanguageUIText main_words;
	// 确认（默认为确认语）
	public Button confirm_btn;
	// 拒绝（默认为 G x B）
	public Button refuse_btn;
	public MultiLanguageUIText confirm_btn_text;
	public MultiLanguageUIText refuse_btn_text;

	//打开Wnd暂停
	public override void init_UI()
	{
		// 废弃功能
		small_common_wnd.assist.SetActive(false);
		// 关闭按钮隐藏
		small_common_wnd.close_btn.gameObject.SetActive(false);

		//打开Wnd暂停
		Globals.office_scene.PauseTime(true);

		//关闭Wnd取消暂停
		small_common_wnd.close_function = delegate ()
		{
			// Every mode shares this un-pause on close, which pairs with the pause above.
			Globals.office_scene.PauseTime(false);
		};
		// Each mode adds its own confirm listener and the birthday mode hides the icon, so both
		// are reset here, before any mode is set up.
		confirm_btn.onClick.RemoveAllListeners();
		icon.gameObject.SetActive(true);
	}

	// 一、查看财务UI初始化
	public void init_check_finance_UI()
	{
		// One window object serves five modes, and each init sets its own icon, buttons and Esc
		// rule.
		icon.sprite = Resources.Load<Sprite>("UI/icon_bill");		// 图标
		portrait.sprite = Resources.Load<Sprite>("UI/Secretary");	// 玩家头像
		Globals.languageTable.SetText(main_words, "time-to-pay");		// 主要语句
		confirm_btn.onClick.AddListener(() => check_finance());		// 确认键监听
		confirm_btn.gameObject.SetActive(true);						// 确认键工作
		refuse_btn.gameObject.SetActive(false);						// 拒绝键禁用
		// The bill has to be dealt with, so Esc cannot dismiss it and no refuse button is offered.
		small_common_wnd.allow_esc_close = false;					// 阻止键盘关闭

		// 日期
		string date = MultiLanguageTable.GetText("date-no-hour",
			Globals.self.date.Year.ToString(),
			Globals.self.date.Month.ToString(),
			Globals.self.date.Day.ToString());
		// The formatted date itself is used as the title text.
		Globals.languageTable.SetText(title, date);
		Globals.languageTable.SetText(confirm_btn_text, "go-check");
		Globals.languageTable.SetText(refuse_btn_text, "go-check");
	}

	// 确认打开、财务Wnd
	private void check_finance()
	{
		// 关闭其余Wnd
		Globals.office_scene.close_opened_wnds();

		// 直接打开、财务Wnd
		Globals.office_scene.finance_note.OpenToPay();
	}


	// 二、查看微信UI初始化
	public void init_check_wechat_UI()
	{
		icon.sprite = Resources.Load<Sprite>("UI/icon_wechat");		// 图标
		// An index of 0 gets the first-contact line, and any later conversation gets the normal
		// prompt.
		if (girl_ref.girl_data.client.wechat_dialogue_idx == 0)
		{
			// 首次，特殊语句
			Globals.languageTable.SetText(main_words, "new_supreme_vip");
		}
		else
		{
			// 非初成，正常语句
			Globals.languageTable.SetText(main_words, "how_to_respond");
		}
		confirm_btn.onClick.AddListener(() => check_wechat());		// 确认键监听
		refuse_btn.onClick.AddListener(() => small_common_wnd.Close());		// 拒绝键监听
		confirm_btn.gameObject.SetActive(true);						// 确认键工作
		refuse_btn.gameObject.SetActive(true);						// 拒绝键工作
		small_common_wnd.allow_esc_close = true;					// 允许键盘关闭

		portrait.sprite = girl_ref.girl_data.portrait_static;		// 妹子头像
		Globals.languageTable.SetText(confirm_btn_text, "go-check");
		Globals.languageTable.SetText(refuse_btn_text, "go-check");
	}

	// 确认打开、微信Wnd，应一次性打开，newsUI后续加入
	public void check_wechat()
	{
		// 关闭其余Wnd
		Globals.office_scene.close_opened_wnds();

		// 直接打开、微信Wnd
		Globals.office_scene.OpenWechat(girl_ref);
	}

	// 三、查看客户动态UI初始化
	public void init_check_client_news_UI()
	{
		// The client-news mode shows no icon sprite.
		icon.sprite = null;										// 图标
		portrait.sprite = girl_ref.girl_data.portrait_static;	// 妹子头像
		Globals.languageTable.SetText(title, "client_news");			// 标题
		Globals.languageTable.SetText(main_words, "my_client_news");	// 主要语句
		confirm_btn.onClick.AddListener(() => check_client_news());	// 确认键监听
		confirm_btn.gameObject.SetActive(true);						// 确认键工作
		refuse_btn.gameObject.SetActive(false);						// 拒绝键禁用
		small_common_wnd.allow_esc_close = false;					// 阻止键盘关闭
		Globals.languageTable.SetText(confirm_btn_text, "go-check");
		Globals.languageTable.SetText(refuse_btn_text, "go-check");
	}

	// 确认打开、微信Wnd的客户动态页，, 微信界面存在，只能打开
	public void check_client_news()
	{
		// 关闭其余Wnd
		Globals.office_scene.close_opened_wnds();

		// 直接打开、微信Wnd的客户动态页
		Globals.office_scene.we_chat.EnableNewsUI(true);
		// The news page is enabled before WeChat opens, so the window opens on that page.
		Globals.office_scene.OpenWechat(girl_ref);

		// 解除让其他人无法点击微信图标
		small_common_wnd.allow_esc_close = true;
	}

	// 四、查看新大平台机会
	public void init_check_new_platform_UI()
	{
		icon.sprite = Resources.Load<Sprite>("UI/icon_platform_cooperate");	// 图标
		portrait.sprite = Resources.Load<Sprite>("UI/Secretary");			// 玩家头像
		Globals.languageTable.SetText(main_words, "can_sign_new_platform");		// 主要语句
		confirm_btn.onClick.AddListener(() => check_new_platform());			// 确认键监听
		confirm_btn.gameObject.SetActive(true);								// 确认键工作
		refuse_btn.gameObject.SetActive(false);								// 拒绝键禁用
		small_common_wnd.allow_esc_close = true;							// 允许键盘关闭
		Globals.languageTable.SetText(title, "can_sign_new_platform_title");
		Globals.languageTable.SetText(confirm_btn_text, "go-check");
		Globals.languageTable.SetText(refuse_btn_text, "go-check");
	}

	// 确认查看平台UI界面
	public void check_new_platform()
	{
		// 进入下一阶段语
		Globals.office_scene.ChangeEX(BossExIncreaseDatas.platform_level_up, (confirm_btn.transform).position, true);

		// 关闭其余Wnd
		Globals.office_scene.close_opened_wnds();
		// 直接打开平台Wnd
		Globals.office_scene.platforms_ui_panel.Open();
	}

	// 五、查看妹子生日期
	public void init_check_girl_birthday()
	{
		// Birthday mode hides the whole icon object. The other modes only set its sprite; init_UI
		// shows it again.
		icon.gameObject.SetActive(false);										// 图标
		portrait.sprite = girl_ref.girl_data.portrait_static;					// 妹子头像
		Globals.languageTable.SetText(main_words, "check_girl_birthday", girl_ref.girl_data.stage_name);	// 主要语句
		confirm_btn.onClick.AddListener(() => check_girl_birthday());			// 确认键监听
		refuse_btn.onClick.AddListener(() => small_common_wnd.Close());			// 拒绝键监听
		confirm_btn.gameObject.SetActive(true);									// 确认键工作
		refuse_btn.gameObject.SetActive(true);									// 拒绝键工作
		// Esc is blocked, so the player has to choose to celebrate or refuse.
		small_common_wnd.allow_esc_close = false;								// 阻止键盘关闭
		Globals.languageTable.SetText(title, "check_girl_birthday_title");
		Globals.languageTable.SetText(confirm_btn_text, "birthday_confirm");
		Globals.languageTable.SetText(refuse_btn_text, "birthday_refuse");
	}

	// 确认开始庆祝
	public void check_girl_birthday()
	{
		// 关闭其余Wnd
		Globals.office_scene.close_opened_wnds();

		// Restores the icon hidden in init_check_girl_birthday before this window object is
		// reused.
		icon.gameObject.SetActive(true);

		// 解除让其他人无法点击微信图标
		small_common_wnd.allow_esc_close = true;

		// The host is assigned before Open so the live window has its girl when it opens.
		Globals.office_scene.live_with_wnd.host_girl_ref = girl_ref;
		Globals.office_scene.live_with_wnd.Open();
	}
}
