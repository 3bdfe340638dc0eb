/*
 * Shows a random event in a pop-up that stops game time until the player confirms it. init_UI
 * pauses the office scene, strips the small window down to its content, and fills the picture,
 * description and effect list from evt. The confirm button is the only way out, since Escape and
 * the close button are disabled; it closes the small window, whose close_function resumes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomEventUI : CommonWindowUI
{
    //prefab方便添加组件
    public SmallCommonWnd small_common_wnd;
    public RandomEvent evt;
    public Image picture;
    public MultiLanguageUIText desc;
    public MultiLanguageUIText effect_text;
    public Button confirm_btn;
    public override void init_UI()
    {

        Globals.office_scene.PauseTime(true);
        small_common_wnd.allow_esc_close = false;

        small_common_wnd.panel_base.GetComponent<Image>().enabled = false;
        small_common_wnd.close_btn.gameObject.SetActive(false);
        small_common_wnd.title.gameObject.SetActive(false);
        small_common_wnd.assist.SetActive(false);

        picture.overrideSprite = Globals.GetRandomEventPictureByName(evt.name);
        // One event name gets the player's over_platform_name as its description argument; every
        // other event passes the stage name of the girl it refers to.
        if (evt.name == "平台倒闭")
        {
            Globals.languageTable.SetText(desc, evt.name + "_desc", new string[] { Globals.self.over_platform_name });
        }
        else
        {
            Globals.languageTable.SetText(desc, evt.name + "_desc", new string[] { evt.girl_data_ref.stage_name });
        }

        effect_text.text = "";
        foreach (Effect effect in evt.effects)
        {
            effect_text.text += effect.get_desc_text() + "\n\n";
        }
        // Each effect appends two line breaks after its text, so the last two characters are cut
        // off; with effects A and B the trailing breaks after B go. An empty effect list leaves an
        // empty string, which this length check skips.
        if(effect_text.text.Length >=2)
        {
            effect_text.text = effect_text.text.Substring(0, effect_text.text.Length - 2);
        }
        small_common_wnd.close_function = () =>
        {
            close_function();
        };

        confirm_btn.onClick.AddListener(() =>
        {
            small_common_wnd.Close();
        });
    }

    public void close_function()
    {
        Globals.office_scene.PauseTime(false);
    }
}
