/*
 * Fills one shoe row from a ShoesData and the girl's data. The icon and name are always set; then
 * the row shows either a description, the cost and a buy listener, or the in-use text with its
 * button disabled. Buying passes the pair and her Girl to the wait-for-shoes dialog, then closes
 * the exchange window.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of ExchangeShoes, like BackgroundBoardOptionUI: the shoes she wears get a disabled
/// button, any other pair a buy button that opens the WaitForShoes dialog.
/// </summary>
public class ShoesOptionUI : MonoBehaviour
{
    public GirlData girl_data_ref;
    public ExchangeShoes exchange_shoes;
    public ShoesData shoes_data;
    public Image icon;
    public MultiLanguageUIText option_name;
    public MultiLanguageUIText desc;
    public Button buy_btn;
    public MultiLanguageUIText btn_text;

    public void UpdateUI(ShoesData shoes, GirlData girl_data, ExchangeShoes exchange_shoes)
    {
        this.girl_data_ref = girl_data;
        this.shoes_data = shoes;
        this.exchange_shoes = exchange_shoes;
        icon.sprite = shoes_data.icon;
        Globals.languageTable.SetText(option_name, shoes_data.style.ToString());
        if (girl_data.shoes_datas.current != shoes_data.style)
        {
            Globals.languageTable.SetText(desc, shoes_data.style.ToString() + "_desc");
            Globals.languageTable.SetText(btn_text, "buy_cost", new string[] { shoes_data.train_cost.ToString("F0") });
            // Listeners are cleared first, so a row refreshed by a repeated UpdateUI call opens
            // the dialog once per click, not once per call.
            buy_btn.onClick.RemoveAllListeners();
            buy_btn.onClick.AddListener(() => buy());
        }
        else
        {
            Globals.languageTable.SetText(desc, "is_using");
            Globals.languageTable.SetText(btn_text, "already_buy");
            buy_btn.interactable = false;
        }
    }

    public void buy()
    {
        BigCommonWnd.open_wait_for_shoes_UI(shoes_data, girl_data_ref.girl_ref);
        // Closing the host SmallCommonWnd runs its close_function and destroys it together with
        // this body.
        exchange_shoes.small_common_wnd.Close();
    }
}
