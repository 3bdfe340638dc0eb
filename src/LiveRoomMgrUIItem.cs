/*
 * One live-room manager slot for a girl. Hire opens a confirmation through BigCommonWnd, and
 * _hired creates the manager record, adds it to the girl's list, refreshes this item and the
 * parent window, and saves. Fire pays a one-off cost equal to the salary and removes the record
 * only if that payment succeeds.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class LiveRoomMgrUIItem : Actor
{
    // 上级
    public LiveRoomMgrWnd live_room_mgr_wnd_ref;

    // 对应职务数据
    public GirlData.LiveRoomMgrData live_room_mgr_data;

    // 雇用按钮
    public Button hire_btn;
    // 解雇按钮
    public Button fire_btn;
    // 已雇用面板
    public GameObject hired_panel;
    // 名称
    public Text mgr_name;
    // 工资
    public MultiLanguageUIText salary;

    // 妹子
    public GirlData girl_data_ref;

    // 雇用
    public void Hire() {
        // 打开强制判断界面
        BigCommonWnd.open_wait_hire_live_room_mgr(this);
    }

    // 雇用闭包方法
    public string _hired() {
        // girl_data_ref must already be set, because it is read here before update_ui refreshes
        // it.
        live_room_mgr_data = new GirlData.LiveRoomMgrData();
        girl_data_ref.live_room_mgrs.Add(live_room_mgr_data);

        // 随机名称
        live_room_mgr_data.name = Globals.random_live_room_mgr_name();

        // 随机工资
        live_room_mgr_data.salary = UnityEngine.Random.Range(15, 31) * (int)Globals.live_room_mgr_salary_base;

        // The salary above is 15 to 30 (Random.Range excludes its int maximum) times the base
        // truncated to an int, so a base of 1000 gives 15000 to 30000.
        update_ui();
        live_room_mgr_wnd_ref.UpdateUI();

        Globals.self.save_to_file();

        return live_room_mgr_data.name;
    }

    // 更新UI
    public void update_ui() {
        girl_data_ref = Globals.office_scene.choosen_girl.girl_data;

        Globals.languageTable.SetText(mgr_name, "live_room_mgr_name", live_room_mgr_data.name);
        Globals.languageTable.SetText(salary, "live_room_mgr_salary", live_room_mgr_data.salary.ToString("F0"));
    }

    // 解雇
    public void Fire()
    {
        // 扣钱
        if (Globals.office_scene.ChangeCash(-live_room_mgr_data.salary, fire_btn, true))
        {
            girl_data_ref.live_room_mgrs.Remove(live_room_mgr_data);
            live_room_mgr_data = null;
            live_room_mgr_wnd_ref.UpdateUI();

            Globals.self.save_to_file();
        }
    }

    // 重命名
    public void rename()
    {
        // 新建输入场景
        SmallCommonWnd.open_rename_room_mgr_name_UI(this);
    }
}
