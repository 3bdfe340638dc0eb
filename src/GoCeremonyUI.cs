/*
 * Runs a three-step pre-ceremony window. init_UI pauses game time, locks the window open and
 * computes three bribe prices. The first panel either sends the player straight to the ceremony
 * or, on a Steam launch, offers to contact the judges. connect_to_ceremony_judge fills the second
 * panel from the prices set in init_UI, so it must come after it. Each bribe button checks cash,
 * deducts the price, fills the third panel's text and stores a bribe ratio on the ceremony.
 */
using UnityEngine;
using UnityEngine.UI;

// 典礼审核Wnd UI
public class GoCeremonyUI : CommonWindowUI
{
	// 外壳
	public SmallCommonWnd small_common_wnd;

	// 审核名称
	public MultiLanguageUIText title;

	// 首面板
	public GameObject go_check_panel;
	public MultiLanguageUIText ceremony_notice_text;
	public Button connect_ceremony_judge_btn;

	// 初始化首面板UI
	public override void init_UI()
	{
		// 废弃功能
		small_common_wnd.assist.SetActive(false);
		// 关闭按钮隐藏
		small_common_wnd.close_btn.gameObject.SetActive(false);

		//打开Wnd暂停
		Globals.office_scene.PauseTime(true);

		// 禁Esc关闭
		small_common_wnd.allow_esc_close = false;

		// 切换Panel
		go_check_panel.SetActive(true);
		// The second and third panels start hidden on every opening, so a reopened window shows
		// the first panel again, even after a bribe.
		connect_ceremony_judge_panel.SetActive(false);
		after_connect.SetActive(false);

		// Only a Steam launch offers contact with the judges; otherwise the notice tells the
		// player to go straight in and the button is hidden.
		if (Globals.steam_launch == true)
		{
			Globals.languageTable.SetText(ceremony_notice_text, "ceremony_notice");
			connect_ceremony_judge_btn.gameObject.SetActive(true);
		}
		else
		{
			Globals.languageTable.SetText(ceremony_notice_text, "ceremony_notice_just_go");
			connect_ceremony_judge_btn.gameObject.SetActive(false);
		}

		Globals.languageTable.SetText(title, "ceremony_begin_award_name");

		// ---根据玩家现金数，计算贿赂金额---
		cash_need[0] = Mathf.Max(cash_need_base[0], Globals.self.cash_increase_during_month * 0.05f);
		// Each price is the larger of its fixed floor and 5, 10 or 15% of this month's cash
		// increase. With an increase of 300000 the prices become 15000, 30000 and 45000; at 100000
		// every share falls below its floor, so 10000, 20000 and 30000 stay.
		cash_need[1] = Mathf.Max(cash_need_base[1], Globals.self.cash_increase_during_month * 0.10f);
		cash_need[2] = Mathf.Max(cash_need_base[2], Globals.self.cash_increase_during_month * 0.15f);
	}

	// 直接进入晚会
	public void go_ceremoney()
	{
		// 结束暂停
		Globals.office_scene.PauseTime(false);

		// 关闭其余Wnd
		Globals.office_scene.close_opened_wnds();

		// 可ESC关闭
		small_common_wnd.allow_esc_close = true;

		// 进入典礼
		Globals.office_scene.ceremony.Open();

	}

	// 连线晚会审核
	public void connect_to_ceremony_judge()
	{
		// Prices and ratios are written before the panel is shown, using the cash_need values
		// computed by the latest init_UI.
		update_connect_to_ceremony_panel();
		go_check_panel.SetActive(false);
		connect_ceremony_judge_panel.SetActive(true);
	}

	// 二面板
	public GameObject connect_ceremony_judge_panel;
	/// <summary>
	/// Each bribe option has a description showing its effect percentage, a button label showing
	/// its price, and its button.
	/// </summary>
	public MultiLanguageUIText have_dinner_together_desc;
	public MultiLanguageUIText have_dinner_together_btn_text;
	public Button have_dinner_together_btn;
	public MultiLanguageUIText send_gift_desc;
	public MultiLanguageUIText send_gift_btn_text;
	public Button send_gift_btn;
	public MultiLanguageUIText give_red_money_desc;
	public MultiLanguageUIText give_red_money_btn_text;
	public Button give_red_money_btn;
	// 更新二面板UI
	public void update_connect_to_ceremony_panel()
	{
		// 给奖项ratio描述
		Globals.languageTable.SetText(have_dinner_together_desc, "ceremony_up_effect_desc", (ceremony_up_ratios[0] * 100).ToString("F0"));
		// Ratios are shown as whole percentages, so 0.2 is written as 20.
		Globals.languageTable.SetText(send_gift_desc, "ceremony_up_effect_desc", (ceremony_up_ratios[1] * 100).ToString("F0"));
		Globals.languageTable.SetText(give_red_money_desc, "ceremony_up_effect_desc", (ceremony_up_ratios[2] * 100).ToString("F0"));

		// 给奖项金额描述
		Globals.languageTable.SetText(have_dinner_together_btn_text, "have_dinner_together", cash_need[0].ToString("F0"));
		Globals.languageTable.SetText(send_gift_btn_text, "send_gift", cash_need[1].ToString("F0"));
		Globals.languageTable.SetText(give_red_money_btn_text, "give_red_money", cash_need[2].ToString("F0"));

		// 加入奖项监听
		have_dinner_together_btn.onClick.RemoveAllListeners();
		// Listeners are cleared before being added, so repeated openings don't stack handlers and
		// charge more than once per click.
		send_gift_btn.onClick.RemoveAllListeners();
		give_red_money_btn.onClick.RemoveAllListeners();
		have_dinner_together_btn.onClick.AddListener(() => have_dinner_together());
		send_gift_btn.onClick.AddListener(() => send_gift());
		give_red_money_btn.onClick.AddListener(() => give_red_money());
	}

	// 奖项1
	private float[] cash_need = { 10000f, 20000f, 30000f };
	/// <summary>
	/// cash_need_base holds the floors used in init_UI; cash_need holds this opening's prices, in
	/// the order dinner, gift, red envelope.
	/// </summary>
	private float[] cash_need_base = { 10000f, 20000f, 30000f };
	/// <summary>
	/// These are display-only percentages; the bribe methods set bribe_ratio with their own
	/// literals, which match these values.
	/// </summary>
	private float[] ceremony_up_ratios = { 0.1f, 0.2f, 0.3f };

	// 一起吃饭奖项
	public void have_dinner_together()
	{
		// 要有足够金额来行贿
		if ((float)Globals.self.cash_amount < (cash_need[0]))
		{
			// Without enough cash, a tip appears at the button and nothing is charged or changed.
			Globals.tipDisplay.Msg("donot_have_enough_money", 0.1f, have_dinner_together_btn.transform);
			return;
		}

		// 扣款
		Globals.office_scene.ChangeCash(-(cash_need[0]), have_dinner_together_btn, true);

		// 审核语
		Globals.languageTable.SetText(judge_word, "have_dinner_together_judge_word");
		// 按钮语
		Globals.languageTable.SetText(confirm_btn_text, "have_dinner_together_confirm");
		// 进入分支
		after_connect.SetActive(true);
		// 设置行贿系数
		Globals.office_scene.ceremony.bribe_ratio = 0.1f;
	}
	// 送鲜花奖项
	public void send_gift()
	{
		// 要有足够金额来行贿
		if ((float)Globals.self.cash_amount < (cash_need[1]))
		{
			Globals.tipDisplay.Msg("donot_have_enough_money", 0.1f, send_gift_btn.transform);
			return;
		}

		// 扣款
		Globals.office_scene.ChangeCash(-(cash_need[1]), send_gift_btn, true);

		// 审核语
		Globals.languageTable.SetText(judge_word, "send_gift_judge_word");
		// 按钮语
		Globals.languageTable.SetText(confirm_btn_text, "send_gift_confirm");
		// 进入分支
		after_connect.SetActive(true);
		// 设置行贿系数
		Globals.office_scene.ceremony.bribe_ratio = 0.2f;
	}
	// 红包奖项
	public void give_red_money()
	{
		// 要有足够金额来行贿
		if ((float)Globals.self.cash_amount < (cash_need[2]))
		{
			Globals.tipDisplay.Msg("donot_have_enough_money", 0.1f, give_red_money_btn.transform);
			return;
		}

		// 扣款
		Globals.office_scene.ChangeCash(-(cash_need[2]), give_red_money_btn, true);

		// 审核语
		Globals.languageTable.SetText(judge_word, "give_red_money_judge_word");
		// 按钮语
		Globals.languageTable.SetText(confirm_btn_text, "give_red_money_confirm");
		// 进入分支
		after_connect.SetActive(true);
		// 设置行贿系数
		Globals.office_scene.ceremony.bribe_ratio = 0.3f;
	}

	// 三面板
	public GameObject after_connect;

	// 审核语
	public MultiLanguageUIText judge_word;
	// 确认语
	public Button confirm_btn;
	/// <summary>
	/// Its text is set by whichever bribe was paid.
	/// </summary>
	public MultiLanguageUIText confirm_btn_text;
}
