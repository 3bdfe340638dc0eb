/*
 * Holds the UI pieces of one selectable live option, including its result icon and text, its move
 * and fade helpers, and the option data it shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class GirlLiveOptionUI : MonoBehaviour
{
    public Image option_bg;
    public Image icon;
    public MultiLanguageUIText name_label;
    public Image result_icon;
    public UIMover ui_mover;
    public AlphaFadeUI alpha_fade_ui;
    public MultiLanguageUIText result_desc;
    public GameObject option_choosed_bg;
    public GirlLiveOptionData data_ref;
}
