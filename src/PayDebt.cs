/*
 * Window that shows the player's debt amount and remaining months, with office time paused from
 * Open until Close. Open sets the pay button in one of three ways: it is disabled with the no-debt
 * text when debt is below 1, disabled with the debt-over-cash text when cash is below the debt,
 * and otherwise enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class PayDebt : Window {

	public Button pay_debt_btn;
	public MultiLanguageUIText pay_debt_btn_text;
	public MultiLanguageUIText debt_cash_title;
	public MultiLanguageUIText debt_cash_number;
	public MultiLanguageUIText debt_time_title;
	public MultiLanguageUIText debt_time_number;

	public override void Open()
	{
		base.Open ();
		Globals.office_scene.PauseTime (true);

		if (Globals.self.debt_cash < 1) {
			pay_debt_btn.interactable = false;
			Globals.languageTable.SetText (pay_debt_btn_text, "no_debt", null);
		} else if ((float)Globals.self.cash_amount < Globals.self.debt_cash) {
			pay_debt_btn.interactable = false;
			Globals.languageTable.SetText (pay_debt_btn_text, "debt_over_cash", null);
		} else {
			pay_debt_btn.interactable = true;
			Globals.languageTable.SetText (pay_debt_btn_text, "pay_confirm", null);
		}

		Globals.languageTable.SetText (debt_cash_title, "debt_cash_title", null);

		debt_cash_number.text = Globals.self.debt_cash.ToString ();

		Globals.languageTable.SetText (debt_time_title, "debt_time_title", null);
		
		Globals.languageTable.SetText (debt_time_number, "debt_time_number", new string[]{ Globals.self.debt_month.ToString () });
	}

	public void PayConfirm()
	{
		// The window closes and the finance note refreshes only when the office scene reports that
		// the payment succeeded.
		if (Globals.office_scene.PayDebt (pay_debt_btn)) {
			Close ();
			Globals.office_scene.finance_note.UpdateUI ();
		}
	}

	public override void Close()
	{
		base.Close ();
		Globals.office_scene.PauseTime (false);
	}
}
