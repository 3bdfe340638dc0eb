/*
 * Inspector-wired references for one training entry: the option data it shows, and its name, icon,
 * description, level text and button with label.
 */
using UnityEngine;
using UnityEngine.UI;

public class GirlLiveOptionDataTrain : MonoBehaviour
{
    public MultiLanguageUIText name_text;
    public GirlLiveOptionData data_ref;
    public Image icon;
    public MultiLanguageUIText desc;
    public MultiLanguageUIText level;
    public Button btn_dev;
    public MultiLanguageUIText btn_text;
}
