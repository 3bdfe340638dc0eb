/*
 * A window in which a girl asks for a raise to her lowest acceptable salary, naming a randomly
 * picked company she may move to. init_UI pauses time and stores that company on her data. It then
 * works out the gap between the salary she wants and last month's salary, and wires the two
 * buttons. Confirming pays the gap and raises her salary if the cash change succeeds. Refusing
 * starts a countdown to her leaving. Time resumes through the close_function set here.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Events;
using System.Collections.Generic;

public class GirlWantSuitableSalaryUI : CommonWindowUI
{
    public Girl girl_ref;
    public SmallCommonWnd small_common_wnd;
    public Image portrait;
    public MultiLanguageUIText title;
    public MultiLanguageUIText girl_words;
    public MultiLanguageUIText desc_words;
    public MultiLanguageUIText last_month_salary;
    public MultiLanguageUIText girl_want_salary;
    public Button confirm_btn;
    public Button refuse_btn;
    public MultiLanguageUIText confirm_btn_text;
    public MultiLanguageUIText refuse_btn_text;

    int money_paid_to_girl;

    public override void init_UI()
    {
        small_common_wnd.assist.SetActive(false);
        small_common_wnd.close_btn.gameObject.SetActive(false);
        Globals.office_scene.PauseTime(true);
        // Resuming time is tied to the window's close callback, so both buttons rely on Close to
        // unpause.
        small_common_wnd.close_function = () =>
        {
            Globals.office_scene.PauseTime(false);
        };

        small_common_wnd.allow_esc_close = false;

        // The entries are language keys; the picked one is translated before it is stored.
        List<string> jump_companies = new List<string>
        {
            "hong_chuang_fang",
            "mai_bo",
            "shi_dai_xing_yuan",
            "tun_shou_tian_shuai",
            "ya_du_dong",
            "jie_yu_chu_meng",
            "qing_dao",
            "jun_mo",
            "kai_di",
            "qun_xing_shi_jue",
            "hui_teng",
            "qing_yu",
            "shang_bo",
            "yuan_qian",
            "you_xing_ku",
            "gao_yu",
            "xing_feng",
            "mi_lai_wu",
            "yi_ling",
        };

        // Random.Range with int bounds excludes the upper bound, so the index always stays inside
        // the list.
        girl_ref.girl_data.company_name_girl_will_jump_to = MultiLanguageTable.GetText(jump_companies[UnityEngine.Random.Range(0,jump_companies.Count)]);
        // The payment is the salary gap; e.g. lowest_salary 5000 with last month's 4000 gives
        // 1000. It is zero or negative if last month already reached the wanted amount.
        money_paid_to_girl = ((int)girl_ref.girl_data.lowest_salary) - girl_ref.girl_data.last_month_salary;
        portrait.sprite = girl_ref.girl_data.portrait_static;

        Globals.languageTable.SetText(girl_words, "i_need_more_salary", girl_ref.girl_data.company_name_girl_will_jump_to);
        Globals.languageTable.SetText(desc_words, "girl_want_suitable_salary_desc", money_paid_to_girl.ToString());
        Globals.languageTable.SetText(last_month_salary, "last_month_salary", girl_ref.girl_data.last_month_salary.ToString());
        Globals.languageTable.SetText(girl_want_salary, "girl_want_salary", girl_ref.girl_data.lowest_salary.ToString());

        Globals.languageTable.SetText(title, "increase_salary_apply");
        Globals.languageTable.SetText(confirm_btn_text, "i_know");
        Globals.languageTable.SetText(refuse_btn_text, "say_it_next_time");

        // Earlier listeners are cleared first, so reopening this object fires each handler
        // once.
        confirm_btn.onClick.RemoveAllListeners();
        refuse_btn.onClick.RemoveAllListeners();
        confirm_btn.onClick.AddListener(() => { increase_girl_salary_and_pay_to_girl(); });
        refuse_btn.onClick.AddListener(() => { refuse(); });
    }

    public void increase_girl_salary_and_pay_to_girl()
    {
        // Her salary is set and the window closed only when ChangeCash succeeds. Otherwise the
        // window stays open and time stays paused.
        if (Globals.office_scene.ChangeCash(-((int)money_paid_to_girl), confirm_btn))
        {
            // Her salary becomes the full wanted amount, even though the payment above covered
            // only the gap.
            girl_ref.girl_data.salary = girl_ref.girl_data.lowest_salary;
            small_common_wnd.Close();
        }
    }

    public void refuse()
    {
        //如果不加，几天之后会离职
        girl_ref.girl_data.days_to_leave = UnityEngine.Random.Range(3, 7);

        // The integer Range above excludes 7, so days_to_leave is set to 3, 4, 5 or 6.
        small_common_wnd.Close();
    }
}
