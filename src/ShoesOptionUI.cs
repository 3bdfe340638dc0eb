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

    /// <summary>
    /// Opens WaitForShoes in a fresh BigCommonWnd (in place of its thank-boss dialog) and closes
    /// the list.
    /// </summary>
    public void buy()
    {
        BigCommonWnd wnd = BigCommonWnd.CreateWnd();
        wnd.thank_boss_UI.gameObject.SetActive(false);
        GameObject go = Instantiate(Resources.Load<GameObject>("Prefabs/UI/WaitForShoes"));
        go.transform.SetParent(wnd.transform, false);
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        WaitForShoes ui = go.GetComponent<WaitForShoes>();
        ui.big_common_wnd = wnd;
        ui.girl_ref = girl_data_ref.girl_ref;
        ui.shoes_data = shoes_data;
        ui.init_UI();
        exchange_shoes.small_common_wnd.Close();
    }
}
