/*
 * Actor for one office layout. Its Awake first makes sure the OfficeLevelUp tables exist. It then
 * copies this office's requirement, cost, coffee and camera values from entry Level. Finally it
 * groups the four wall lists of each kind into one list per kind.
 */
using UnityEngine;
using System.Collections.Generic;

public class OfficeModels : Actor
{
    public GameObject rooms_root;
    public FlyingText company_name_text;

    public List<Room> rooms = new List<Room>();

    public int Level;
    public OfficeLevelUp office_level_up;

    [HideInInspector]
    public int girl_count_need;
    [HideInInspector]
    public float cash_amount_need;
    [HideInInspector]
    public float cash_increase_during_month_need;
    [HideInInspector]
    public float rent_price;
    [HideInInspector]
    public float cleaning_fee;
    [HideInInspector]
    public float coffee_recover_ratio;

    public Vector3 camera_restriction;

    [HideInInspector]
    public List<List<GameObject>> walls_closed_when_hide_list;
    public List<GameObject> walls_closed_when_hide_0;
    public List<GameObject> walls_closed_when_hide_90;
    public List<GameObject> walls_closed_when_hide_180;
    public List<GameObject> walls_closed_when_hide_270;

    [HideInInspector]
    public List<List<GameObject>> walls_open_when_hide_list;
    public List<GameObject> walls_open_when_hide_0;
    public List<GameObject> walls_open_when_hide_90;
    public List<GameObject> walls_open_when_hide_180;
    public List<GameObject> walls_open_when_hide_270;

    public override void Awake()
    {
        base.Awake();

        // Called explicitly so the arrays exist even if the window's own Awake has not run yet;
        // Level must be 0 to 3, or indexing throws.
        office_level_up.Awake();
        girl_count_need = office_level_up.girl_count_need[Level];
        cash_amount_need = office_level_up.cash_amount_need[Level];
        cash_increase_during_month_need = office_level_up.cash_increase_during_month_need[Level];
        rent_price = office_level_up.rent_price[Level];
        cleaning_fee = office_level_up.cleaning_fee[Level];
        coffee_recover_ratio = office_level_up.coffee_recover_ratio[Level];
        // camera_restriction comes from the inspector, so its length must also cover Level.
        camera_restriction = office_level_up.camera_restriction[Level];

        // Lists are added in the order 0, 90, 180, 270, so index i holds the list named for i
        // times 90; the grouped list stays null when the 0 list is null.
        if (walls_closed_when_hide_0 != null)
        {
            walls_closed_when_hide_list = new List<List<GameObject>>();
            walls_closed_when_hide_list.Add(walls_closed_when_hide_0);
            walls_closed_when_hide_list.Add(walls_closed_when_hide_90);
            walls_closed_when_hide_list.Add(walls_closed_when_hide_180);
            walls_closed_when_hide_list.Add(walls_closed_when_hide_270);
        }

        // The same grouping is done for the walls named open when hidden.
        if (walls_open_when_hide_0 != null)
        {
            walls_open_when_hide_list = new List<List<GameObject>>();
            walls_open_when_hide_list.Add(walls_open_when_hide_0);
            walls_open_when_hide_list.Add(walls_open_when_hide_90);
            walls_open_when_hide_list.Add(walls_open_when_hide_180);
            walls_open_when_hide_list.Add(walls_open_when_hide_270);
        }
    }
}
