/*
 * Runs the fitness session window. init_UI shows the before-finish panel and wires confirm.
 * confirm charges the price and grants experience. It then sets the girl's remaining time to the
 * fitness duration and stores a callback that calls fitness_over, and locks the window while
 * FixedUpdate refreshes the countdown. fitness_over adds to the ending statistics and lowers the
 * girl's waist and weight. It then swaps to the after-finish panel with a result text, unlocks the
 * window and saves. The shared state is the same as in the board window:
 * girl_data.training_last_time and wait_train_function.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WaitForFitness : CommonWindowUI
{
    public Girl girl_ref;
    public Fitness fitness;
    public BigCommonWnd big_common_wnd;

    public GameObject before_finish_panel;

    public MultiLanguageUIText title;
    public MultiLanguageUIText girl_words;
    public MultiLanguageUIText option_name;
    public MultiLanguageUIText text;
    public MultiLanguageUIText desc;
    public Image icon;
    public MultiLanguageUIText last_time;
    public Image time_icon;

    public GameObject after_finish_panel;
    public MultiLanguageUIText after_desc;
    public Image after_icon;

    public override void init_UI()
    {
        base.init_UI();

        before_finish_panel.SetActive(true);
        after_finish_panel.SetActive(false);
        girl_words.gameObject.SetActive(true);

        Globals.languageTable.SetText(title, "fitness");

        Globals.languageTable.SetText(girl_words, "thank_for_fitness");
        text.text = "";

        option_name.gameObject.SetActive(true);

		Globals.languageTable.SetText(big_common_wnd.confirm_text, "come_on");

        icon.sprite = fitness.icon;
        after_icon.sprite = fitness.icon;

        Globals.languageTable.SetText(desc, "fitness_" + fitness.idx.ToString() + "_desc");

        Globals.languageTable.SetText(option_name, "fitness_" + fitness.idx.ToString());

        big_common_wnd.portrait_static.sprite = girl_ref.girl_data.portrait_static;


		last_time.gameObject.SetActive(false);
        time_icon.gameObject.SetActive(false);

        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);

        // Replaces any earlier listener, so each click calls confirm once.
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() =>
        {
            confirm();
        });
    }

    public void confirm()
    {
        Globals.office_scene.PauseTime(false);

        girl_words.gameObject.SetActive(false);

        desc.gameObject.SetActive(false);

        // The price comes from get_price and is passed negated. The branch runs only when the cash
        // change succeeds.
        if(Globals.office_scene.ChangeCash(-fitness.get_price(), big_common_wnd.confirm_btn, true))
        {
            // The experience change is anchored 60 units above the confirm button.
            Globals.office_scene.ChangeEX(BossExIncreaseDatas.do_fitness, big_common_wnd.confirm_btn.transform.position + new Vector3(0, 60, 0), true);

            wait_time_begin();

            Globals.languageTable.SetText(text, "wait_for_fitness");

            Globals.office_scene.PlayGirlVoice(girl_ref, girl_ref.grateful_voices);

            // The countdown starts at the fitness's need_time. The delegate captures this window
            // for fitness_over.
            girl_ref.girl_data.training_last_time = fitness.need_time;
            girl_ref.girl_data.wait_train_function = delegate ()
            {
                fitness_over(girl_ref.girl_data);
            };

            Globals.self.add_training_girl(girl_ref.girl_data);

            last_time.gameObject.SetActive(true);
            time_icon.gameObject.SetActive(true);

            option_name.gameObject.SetActive(false);

            update_time_count_ui();

            big_common_wnd.confirm_btn.gameObject.SetActive(false);

            // The window cannot be closed while the session runs. fitness_over re-enables closing.
            big_common_wnd.allow_esc_close = false;
            big_common_wnd.close_btn.gameObject.SetActive(false);
        }
    }

    public void FixedUpdate()
    {
        if(girl_ref.girl_data.training_last_time > 0)
        {
            update_time_count_ui();
        }
    }

    public void update_time_count_ui()
    {
        last_time.text = Globals.GetTimeLastStr(girl_ref.girl_data.training_last_time, true);
    }

    void fitness_over(GirlData girl_data)
    {
        // The ending totals use the same decrease values that are then subtracted from the girl's
        // measurements.
        GameEndingData.total_girl_fitness_times++;
        GameEndingData.total_girl_fitness_waist_decrease += fitness.get_waist_decrease(girl_data);
        GameEndingData.total_girl_fitness_weight_decrease += fitness.get_weight_decrease(girl_data);

        // Hides the before panel and shows the after panel, which holds after_desc and after_icon.
        before_finish_panel.SetActive(false);
        after_finish_panel.SetActive(true);
        Globals.office_scene.PauseTime(true);

        big_common_wnd.confirm_btn.gameObject.SetActive(true);
        big_common_wnd.confirm_btn.onClick.RemoveAllListeners();
        big_common_wnd.confirm_btn.onClick.AddListener(() =>
        {
            big_common_wnd.Confirm();
        });

        big_common_wnd.allow_esc_close = true;
        big_common_wnd.close_btn.gameObject.SetActive(true);

        girl_words.gameObject.SetActive(true);

        girl_data.attractive_ability_data.look_data.waist -= fitness.get_waist_decrease(girl_data);
        girl_data.attractive_ability_data.look_data.weight -= fitness.get_weight_decrease(girl_data);

        Globals.languageTable.SetText(girl_words, "fitness_over");

        after_desc.text = MultiLanguageTable.GetText("fitness_result", fitness.get_waist_decrease(girl_data).ToString("F1"), girl_data.attractive_ability_data.look_data.waist.ToString("F1"), fitness.get_weight_decrease(girl_data).ToString("F1"), girl_data.attractive_ability_data.look_data.weight.ToString("F1"));
        // The room's fitness value is a multiplier shown as a signed percent. For example, 1.15
        // gives +15, 0.9 gives -10 and 1 gives 0, following the "+#;-#;0" format.
        after_desc.text += "\n\n" + MultiLanguageTable.GetText("fitness_increase_by_furnitures", (girl_data.room_data_ref.get_fitness_from_room() * 100 - 100).ToString("+#;-#;0"));

        Globals.languageTable.SetText(big_common_wnd.confirm_text, "hard_work");
        last_time.gameObject.SetActive(false);
        time_icon.gameObject.SetActive(false);

        option_name.gameObject.SetActive(true);

        desc.gameObject.SetActive(true);

        // Saves after the measurement changes, so the new waist and weight are persisted.
        Globals.self.save_to_file();

        wait_time_over();
    }
}
