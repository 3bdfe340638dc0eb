/*
 * Runs the confirm-and-wait flow for developing one gift. init_UI fills the window from gift_ref
 * and routes the confirm button to develop_confirm through big_common_wnd.wait_gift_develop_UI.
 * develop_confirm charges the cost and, only if ChangeCash returns true, starts the countdown on
 * gift_ref, registers it with Globals.self and locks the window. FixedUpdate redraws the remaining
 * time while it is above zero. When gift_ref's completion callback runs, develop_complete finishes
 * the gift, saves, and may attach target submission to closing.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WaitGiftDevelop : CommonWindowUI
{
    public GiftData gift_ref;
    public BigCommonWnd big_common_wnd;

    public MultiLanguageUIText title;

    public MultiLanguageUIText gift_name;
    
    public MultiLanguageUIText main_words;
    public Image gift_icon;
    public MultiLanguageUIText developing_last_time;
    public Image developing_time_icon;
    public GiftsUI gifts_wnd;

    public override void init_UI()
    {
        base.init_UI();
        developing_last_time.gameObject.SetActive(false);
        developing_time_icon.gameObject.SetActive(false);
        big_common_wnd.close_btn.gameObject.SetActive(true);

        main_words.text = "";
        gift_icon.sprite = gift_ref.icon;

        Globals.languageTable.SetText(gift_name, gift_ref.name);
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "name_ok");

        Globals.languageTable.SetText(title, "develop_gift");

        Globals.languageTable.SetText(main_words, "sure_to_develop_gift");

        // Clearing first stops listeners from piling up on the shared button if init_UI runs
        // again; develop_complete later replaces this listener.
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(
            () => {
                big_common_wnd.wait_gift_develop_UI.develop_confirm();
            }
        );

        big_common_wnd.portrait_static.sprite = Resources.Load<Sprite>("UI/Secretary");

        big_common_wnd.allow_esc_close = true;
    }

    public void develop_confirm()
    {
        // Runs before the cash check, so it happens even when the charge is refused.
        Globals.office_scene.PauseTime(false);

        // The cost is passed negated as a deduction; everything below runs only when ChangeCash
        // reports success.
        if (Globals.office_scene.ChangeCash( - gift_ref.Cost, big_common_wnd.confirm_btn, true))
        {
            Globals.office_scene.ChangeEX(BossExIncreaseDatas.gift_develop, big_common_wnd.confirm_btn.transform.position + new Vector3(0f, 60f, 0f));


            wait_time_begin();
            Globals.languageTable.SetText(main_words, "wait_for_develop_gift");
    
            // Remaining time starts at the full duration; FixedUpdate only redraws while this
            // stays above zero.
            gift_ref.develop_time_last = gift_ref.develop_duration * 1f;
            // The lambda reads the gift_ref field when it is invoked, not when it is assigned.
            gift_ref.gift_develop_over_function = () => {
                develop_complete(gift_ref);
            };
            Globals.self.AddDevlopingGift(gift_ref);

            developing_last_time.gameObject.SetActive(true);
            developing_time_icon.gameObject.SetActive(true);

            update_time_count_ui();

            big_common_wnd.confirm_btn.gameObject.SetActive(false);
            big_common_wnd.allow_esc_close = false;
            big_common_wnd.close_btn.gameObject.SetActive(false);
        }
    }

    public void FixedUpdate()
    {
        if (gift_ref.develop_time_last > 0f)
        {
            update_time_count_ui();
        }
    }

    public void update_time_count_ui()
    {
        developing_last_time.text = Globals.GetTimeLastStr(gift_ref.develop_time_last);
    }

    void develop_complete(GiftData gift_data)
    {
        Globals.office_scene.PauseTime(true);

        big_common_wnd.confirm_btn.gameObject.SetActive(true);
        // Swaps the confirm action from starting development to closing through
        // big_common_wnd.Confirm.
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(
            () => {
                big_common_wnd.Confirm();
            }
        );
        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);
        
        gift_ref.DevComplete();

        Globals.languageTable.SetText(main_words, "develop_gift_complete");
        Globals.languageTable.SetText(big_common_wnd.confirm_text, "ok");

        developing_last_time.gameObject.SetActive(false);
        developing_time_icon.gameObject.SetActive(false);

        gifts_wnd.UpdateUI();

        Globals.self.save_to_file();

        //自动提交目标
        string gift_target_string = MultiLanguageTable.GetText("develop_a_gift", new string[] { Globals.basic_gifts_develop_target.ToString() });
        // The target text comes from the develop_a_gift template filled with
        // Globals.basic_gifts_develop_target and must match an entry in targets exactly; otherwise
        // no submission is attached to close or confirm.
        if (Globals.self.targets.Contains(gift_target_string))
        {
           big_common_wnd.close_function = ()=>{       //点额外的Close也会自动提交目标
              Globals.office_scene.achieve_target_dialog(gift_target_string);
           };

            big_common_wnd.confirm_function = ()=>{
              Globals.office_scene.achieve_target_dialog(gift_target_string);
           };

        }

        wait_time_over();
    }


}
