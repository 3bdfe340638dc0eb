/*
 * Lets the player pay for one of three kinds of news for the currently chosen girl, with each kind
 * backed by her exposure_datas entry at index 0, 1 or 2. init_UI pauses office time, fills the
 * option labels and prices, and rewires the three buttons. Each button handler charges the price
 * and opens a wait window with a random text id. _news staggers the NewsPop reveals for a given
 * text number, or shows a refusal when given -1. exposure_data_cache carries the chosen entry from
 * a handler to Close_function, which applies it on close and reports the gain measured against
 * old_exposure from init_UI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MakeNewsUI : CommonWindowUI
{
    public SmallCommonWnd small_common_wnd;
    public Button confirm_btn;
    public GameObject options_panel;
    public Image news_panel;
    public Image portrait;
    public Button EntertainmentNews_btn;
    public Button WealthNews_btn;
    public Button EroticNews_btn;
    /// <summary>
    /// options and option_btn_texts run in parallel with exposure_datas. init_UI reads
    /// exposure_datas[i] and option_btn_texts[i] for every i below options.Count, so both must have
    /// at least that many entries.
    /// </summary>
    public List<MultiLanguageUIText> options = new List<MultiLanguageUIText>();
    public List<MultiLanguageUIText> option_btn_texts = new List<MultiLanguageUIText>();
    public List<NewsPop> news_pops = new List<NewsPop>();
    /// <summary>
    /// Exposure captured in init_UI. After ExposureBegin, Close_function subtracts it from the new
    /// exposure to get the gain that is shown and passed to the traffic calculation.
    /// </summary>
    float old_exposure;
    public GameObject assist_dark_panel;
    public TypeWriterText assist_word;
    public Button just_do_it_btn;
    public Button let_me_think_btn;
    /// <summary>
    /// Null means there is nothing to apply when the window closes. A button handler sets it, and
    /// it is cleared again when payment fails or the girl refuses.
    /// </summary>
    ExposureData exposure_data_cache = null;

    public override void init_UI()
    {
        options_panel.SetActive(true);

        confirm_btn.gameObject.SetActive(false);
        // Listeners are cleared before adding because init_UI can run again on the same object;
        // otherwise each reopen would stack another Close call.
        confirm_btn.onClick.RemoveAllListeners();
        confirm_btn.onClick.AddListener(delegate
        {
            small_common_wnd.Close();
        });

        // Time stays paused while the window is open; Close_function unpauses it.
        Globals.office_scene.PauseTime(true);
        Globals.languageTable.SetText(small_common_wnd.assist_words, "make-news-intro");
        Globals.languageTable.SetText(small_common_wnd.title, "make-news");
        portrait.sprite = Globals.office_scene.choosen_girl.girl_data.portrait_static;

        for (int i=0; i < news_pops.Count; i++)
        {
            news_pops[i].gameObject.SetActive(false);
        }

        for (int i=0; i < options.Count; i++)
        {
            ExposureData data = Globals.office_scene.choosen_girl.girl_data.exposure_datas[i];
            Globals.languageTable.SetText(options[i], data.name);
            Globals.languageTable.SetText(option_btn_texts[i], "make_news_price", data.GetPrice().ToString("F0"));
        }

        small_common_wnd.allow_esc_close = true;

        // Reset so a choice from an earlier opening is not applied when this window closes without
        // a purchase.
        exposure_data_cache = null;
        small_common_wnd.close_function = delegate ()
        {
            Close_function();
        };

        news_panel.gameObject.SetActive(false);
        EntertainmentNews_btn.onClick.RemoveAllListeners();
        WealthNews_btn.onClick.RemoveAllListeners();
        EroticNews_btn.onClick.RemoveAllListeners();
        EntertainmentNews_btn.onClick.AddListener(delegate { EntertainmentNews(); });
        WealthNews_btn.onClick.AddListener(delegate { WealthNews(); });
        EroticNews_btn.onClick.AddListener(delegate { EroticNews(); });

        old_exposure = Globals.office_scene.choosen_girl.girl_data.exposure;
    }

    public void EntertainmentNews()
    {
        // Index 0 is the entertainment entry; WealthNews and EroticNews use 1 and 2 in the same
        // way.
        exposure_data_cache = Globals.office_scene.choosen_girl.girl_data.exposure_datas[0];
        // If the entry is not accepted, no cash is taken and _news(-1) shows the refusal dialog
        // instead.
        if (exposure_data_cache.accept)
        {
            // The price is passed as a negative change. A false result means the payment did not
            // go through, and the cache is cleared so Close_function applies nothing.
            if (Globals.office_scene.ChangeCash(-exposure_data_cache.GetPrice(), EntertainmentNews_btn))
            {
                GameEndingData.promotion_count++;
                Globals.office_scene.ChangeEX(BossExIncreaseDatas.make_entertainment_news, EntertainmentNews_btn.transform.position + new Vector3(0, 60, 0));
                // Random.Range with integer arguments excludes the upper bound, so the text id is
                // 0 to 7 here, 0 to 2 for wealth news and 0 to 11 for erotic news.
                BigCommonWnd.open_wait_for_news_UI(this, Globals.office_scene.choosen_girl, Random.Range(0, 8));
            }
            else
            {
                exposure_data_cache = null;
            }
        }
        else
        {
            _news(-1);
        }
    }

    public void WealthNews()
    {
        exposure_data_cache = Globals.office_scene.choosen_girl.girl_data.exposure_datas[1];
        if (exposure_data_cache.accept)
        {
            if (Globals.office_scene.ChangeCash(-exposure_data_cache.GetPrice(), WealthNews_btn))
            {
                GameEndingData.promotion_count++;
                Globals.office_scene.ChangeEX(BossExIncreaseDatas.make_wealth_news, WealthNews_btn.transform.position + new Vector3(0, 60, 0));
                BigCommonWnd.open_wait_for_news_UI(this, Globals.office_scene.choosen_girl, Random.Range(0, 3));
            }
            else
            {
                exposure_data_cache = null;
            }
        }
        else
        {
            _news(-1);
        }
    }

    /// <summary>
    /// Shows the assist panel before the first erotic news. "Just do it" sets
    /// first_erotic_news_warning and calls EroticNews again, which now skips the warning. "Let me
    /// think" only hides the panel. Both buttons' listeners are cleared first so repeated warnings
    /// do not stack calls.
    /// </summary>
    public void EroticNewsWarning()
    {
        assist_dark_panel.SetActive(true);
        just_do_it_btn.onClick.RemoveAllListeners();
        let_me_think_btn.onClick.RemoveAllListeners();
        just_do_it_btn.onClick.AddListener(delegate
        {
            assist_word.reset();
            assist_dark_panel.SetActive(false);
            Globals.self.first_erotic_news_warning = true;
            EroticNews();
        });
        let_me_think_btn.onClick.AddListener(delegate
        {
            assist_word.reset();
            assist_dark_panel.SetActive(false);
        });

        assist_word.Begin();
    }

    public void EroticNews()
    {
        // Until the player confirms the warning once, every call is diverted to the warning and
        // nothing is charged.
        if (!Globals.self.first_erotic_news_warning)
        {
            EroticNewsWarning();
            return;
        }

        exposure_data_cache = Globals.office_scene.choosen_girl.girl_data.exposure_datas[2];
        if (exposure_data_cache.accept)
        {
            if (Globals.office_scene.ChangeCash(-exposure_data_cache.GetPrice(), EroticNews_btn))
            {
                GameEndingData.promotion_count++;
                GameEndingData.erotic_news_promotion_count++;
                Globals.office_scene.ChangeEX(BossExIncreaseDatas.make_erotic_news, EroticNews_btn.transform.position + new Vector3(0, 60, 0));
                // An id is drawn from 0 to 11. When the global launch flag is false, 6 is turned
                // into 7, so 6 never appears and 7 comes up with a chance of 2 in 12.
                int news_text_id = Random.Range(0, 12);
                if (!Globals.steam_launch && news_text_id == 6)
                {
                    news_text_id++;
                }
                BigCommonWnd.open_wait_for_news_UI(this, Globals.office_scene.choosen_girl, news_text_id);
            }
            else
            {
                exposure_data_cache = null;
            }
        }
        else
        {
            _news(-1);
        }
    }

    /// <summary>
    /// news_text_number -1 is the refusal marker. Any other value needs exposure_data_cache to be
    /// set, because its news_count and name are used.
    /// </summary>
    public void _news(int news_text_number)
    {
        if (news_text_number != -1)
        {
            news_panel.gameObject.SetActive(true);
            // ESC closing is blocked while the pops play. The last delayed callback turns it back
            // on together with the confirm button.
            small_common_wnd.allow_esc_close = false;

            exposure_data_cache.news_count++;

            int i = 0;
            float delay = 0;
            for (; i < news_pops.Count; i++)
            {
                news_pops[i].news_text_number_cache = news_text_number;
                news_pops[i].news_text_prefix = exposure_data_cache.name;
                // The delay is drawn again for each pop, so pop i fires at i times its own draw.
                // For example, pop 2 with 0.5 fires at 1.0s and pop 3 with 0.4 fires at 1.2s, so
                // the spacing is uneven.
                delay = Random.Range(0.4f, 0.6f);
                // A copy is taken per iteration so each delegate keeps its own index instead of
                // sharing the loop variable.
                int pops_idx_temp = i;
                SleepThenCallFunction(i * delay, delegate { NewsPop(pops_idx_temp); }, true);
            }
            // After the loop, i equals news_pops.Count and delay holds the last draw. With an
            // empty list both are 0, so the confirm button appears at once.
            SleepThenCallFunction(i * delay, delegate
            {
                confirm_btn.gameObject.SetActive(true);
                small_common_wnd.allow_esc_close = true;
            }, true);

            options_panel.SetActive(false);
            Globals.languageTable.SetText(small_common_wnd.assist_words, "news-spreading");
        }
        else
        {
            // Cleared so closing the window after a refusal applies no exposure.
            exposure_data_cache = null;
            BigCommonWnd.open_thank_boss_UI(
                Globals.office_scene.choosen_girl.girl_data.stage_name,
                "",
                "i_wont_force_you",
                "cant_accept",
                null,
                Globals.office_scene.choosen_girl.girl_data.portrait_static
                );
        }
    }

    public void NewsPop(int pops_idx)
    {
        news_pops[pops_idx].gameObject.SetActive(true);
        news_pops[pops_idx].UpdateText();
    }

    /// <summary>
    /// Installed as small_common_wnd.close_function in init_UI, so it runs whenever that window
    /// closes, whether or not news was bought.
    /// </summary>
    public void Close_function()
    {
        Globals.office_scene.PauseTime(false);

        if (exposure_data_cache != null)
        {
            Globals.office_scene.choosen_girl.girl_data.ExposureBegin(exposure_data_cache);
            Globals.office_scene.choosen_girl.room.PlayNewsEffect();
            Globals.office_scene.girl_info.UpdateUI();

            // The exposure gain since init_UI is turned into added external traffic, and that
            // figure is reported below.
            float increased_external_traffic = Globals.office_scene.choosen_girl.girl_data.traffic_data.increase_external_traffic(
                Globals.office_scene.choosen_girl.girl_data.exposure - old_exposure
            );

            UnityAction on_confirm = null;
            UnityAction on_close = null;
            // Only at this tutorial step is assist_idx advanced, once. Confirming or closing the
            // thank-you window then moves on to the next assist.
            if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_promote_player_move)
            {
                Globals.self.assist_idx++;
                on_confirm = delegate
                {
                    Globals.office_scene.NextAssist();
                };
                on_close = delegate
                {
                    Globals.office_scene.NextAssist();
                };
            }

            // Values are shown as percentages and in units of ten thousand. For example, exposure
            // 0.35 shows "35", a gain of 0.1 shows "10", and traffic of 25000 shows "2.50".
            BigCommonWnd.open_thank_boss_UI(
                    Globals.office_scene.choosen_girl.girl_data.stage_name,
                    "my_fans_up_fast",
                    "good",
                    MultiLanguageTable.GetText("girl_exposure_up", (Globals.office_scene.choosen_girl.girl_data.exposure * 100).ToString("F0"),
                    ((Globals.office_scene.choosen_girl.girl_data.exposure - old_exposure) * 100).ToString("F0"),
                    (increased_external_traffic / 10000f).ToString("F2")),
                    null,
                    Globals.office_scene.choosen_girl.girl_data.portrait_static,
                    on_confirm,
                    on_close
                    );
        }
        // Saves on every close, with or without a purchase.
        Globals.self.save_to_file();
    }
}
