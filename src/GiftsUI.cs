/*
 * Window that lists the gifts the player can develop, one GiftDevelop slot per entry of the
 * player's gifts_list. Opening it pauses the office scene's time and closing it resumes it. The
 * slots are gathered from gifts_root on the first open, and UpdateUI refreshes them on every open.
 * Each slot's button passes its gift to develop, which opens the wait-for-development window
 * through BigCommonWnd.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class GiftsUI : Window
{
    public GameObject gifts_root;

    [HideInInspector]
    public List<GiftDevelop> gifts;

    bool initialized = false;
    
    public override void Awake()
    {
        base.Awake();
    }

    public override void Open()
    {
        base.Open();

        Globals.office_scene.PauseTime(true);

        if (initialized == false)
        {
            initialized = true;
            // Passing true includes inactive children, so slots hidden by an earlier refresh are
            // still found.
            gifts = new List<GiftDevelop>(gifts_root.GetComponentsInChildren<GiftDevelop>(true));
        }
        UpdateUI();
    }

    public void UpdateUI()
    {
        updateGifts(Globals.self.gifts_list, gifts, "gifts-consume-add");
        // The assistant text follows the current tutorial step; any other step shows the window's
        // default intro.
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.train_girl_program_player_move)
        {
            Globals.languageTable.SetText(assistant_text, "target_train_program_in_assist_words", null);
        }
        else if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.buy_facility_player_move ||
            Globals.self.assist_idx == PlayerInfo.AssistTutorial.buy_facility_tip)
        {
            Globals.languageTable.SetText(assistant_text, "target_buy_facilities_in_assist_words", null);
        }
        else
        {
            Globals.languageTable.SetText(assistant_text, "GiftsUI_intro", null);
        }
    }

    void updateGifts(List<GiftData> gifts_datas, List<GiftDevelop> gift_dev_uis, string comsume_text)
    {
        // Every slot is hidden first and only slots that receive data are shown again, so with 3
        // gifts and 5 slots the last 2 stay hidden, and gifts beyond the slot count are not shown.
        for (int i = 0; i < gift_dev_uis.Count; i++)
        {
            gift_dev_uis[i].gameObject.SetActive(false);
        }
        //对应赋值
        for (int i = 0; i < gifts_datas.Count && i < gift_dev_uis.Count; i++)
        {
            gift_dev_uis[i].gameObject.SetActive(true);
            gift_dev_uis[i].data_ref = gifts_datas[i];
            gift_dev_uis[i].InitHandles();
            gift_dev_uis[i].icon.sprite = gifts_datas[i].icon;
            Globals.languageTable.SetText(gift_dev_uis[i].btn_text, "gift_dev_price", new string[] { gifts_datas[i].Cost.ToString() });
            Globals.languageTable.SetText(gift_dev_uis[i].name_text, gifts_datas[i].name, null);
            // Copying into a local gives each closure its own gift; capturing i instead would read
            // the loop variable's final value at click time.
            GiftData temp = gift_dev_uis[i].data_ref;   // this is important!!!
            // Clearing first keeps repeated refreshes from stacking listeners that would call
            // develop several times per click.
            gift_dev_uis[i].btn_dev.onClick.RemoveAllListeners();
            gift_dev_uis[i].btn_dev.onClick.AddListener(() =>
            {
                develop(temp);
            });
            gifts_datas[i].ui_ref = gift_dev_uis[i];
            Globals.languageTable.SetText(gift_dev_uis[i].effect, comsume_text, new string[] { gifts_datas[i].value.ToString() });
            // Developed gifts skip the duration display and the level check below.
            if (gifts_datas[i].developed) // if is developed, go on
            {
                gift_dev_uis[i].DevlopComplete();
                continue;
            }

            // Below the required platform level the button is disabled and its price text is
            // replaced by a level notice; the development duration is shown either way.
            if(gifts_datas[i].platform_level_need <= Globals.self.platform_level)
            {
                gift_dev_uis[i].develop_last.gameObject.SetActive(true);
                Globals.languageTable.SetText(gift_dev_uis[i].develop_last, "gift_develop_last", new string[] { Globals.GetTimeLastStr(gifts_datas[i].develop_duration, true) });
                gift_dev_uis[i].btn_dev.interactable = true;
            }
            else
            {
                gift_dev_uis[i].develop_last.gameObject.SetActive(true);
                Globals.languageTable.SetText(gift_dev_uis[i].develop_last, "gift_develop_last", new string[] { Globals.GetTimeLastStr(gifts_datas[i].develop_duration, true) });
                gift_dev_uis[i].btn_dev.interactable = false;
                Globals.languageTable.SetText(gift_dev_uis[i].btn_text, "need_high_platform_level", null);
            }

            
            
        }
    }

    public override void Close()
    {
        Globals.office_scene.PauseTime(false);
        base.Close();
    }

    public void develop(GiftData data)
    {
        wait_gift_develop(data);
    }

    private void wait_gift_develop(GiftData gift_ref)
    {
        BigCommonWnd.open_wait_gift_develop_UI(gift_ref);
    }

}
