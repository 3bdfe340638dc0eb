using UnityEngine;
using UnityEngine.UI;

// 帮助Wnd UI
public class HelpUI : CommonWindowUI
{
	// 外壳
	public SmallCommonWnd small_common_wnd;

	// 主要语句
	public MultiLanguageUIText main_words;

	// 初始化UI
	public override void init_UI()
	{
		// 窗口标题
		Globals.languageTable.SetText(small_common_wnd.title, "help");
		// 允许ESC关闭
		small_common_wnd.allow_esc_close = true;
		// 废弃功能
		small_common_wnd.assist.SetActive(false);
	}
}
