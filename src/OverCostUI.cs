/*
 * Fills a small common window with localized overspending text and a confirm label, and hides the
 * window's close button, which leaves confirm as the button that closes the small window.
 */
using UnityEngine;
using UnityEngine.UI;


public class OverCostUI  : CommonWindowUI
{
	public SmallCommonWnd small_common_wnd;
	public MultiLanguageUIText main_words;
	public MultiLanguageUIText confirm_btn_text;
	public override void init_UI()
	{
		Globals.languageTable.SetText (small_common_wnd.title, "over_cost", null);
		Globals.languageTable.SetText (small_common_wnd.assist_words, "over_cost-complain", null);
		Globals.languageTable.SetText (main_words, "over_cost-intro", null);
		Globals.languageTable.SetText (confirm_btn_text, "i-will-be-frugal", null);

		small_common_wnd.close_btn.gameObject.SetActive (false);

	}

	public void confirm()
	{
		small_common_wnd.Close ();
	}
}
