/*
 * Binds a room object in the office scene to its RoomData entry and keeps both in step. Awake
 * finds the way points, picks the data entry by this transform's sibling index and builds a
 * FurnitureGameObj for each saved furniture entry. It marks the editable blocks each piece covers,
 * then caches the facility objects. add_furniture and remove_furniture keep furniture_objs and
 * room_data_ref.fur_datas the same length, and each checks this with Globals.Assert.
 * ActiveFacility, girl_leave_with_all_facilities and the effect methods then show objects and play
 * particles. These depend on facility_objs having been filled once by init_facilities.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Main.Development;

public class Room : Actor
{
    /// <summary>
    /// Set in Awake from Globals.self.room_data_list at this transform's sibling index and linked
    /// back through room_ref, so the order of room siblings in the hierarchy must match the order
    /// of that list.
    /// </summary>
    public RoomData room_data_ref;

    public MultiLanguageUIText leaving_last_time;
    public GameObject fan_increase_prefab;
    public GameObject Canvas;
    public GameObject StatusCanvas;
    public GameObject tired_icon;
    public GameObject gifts_icon;
    public GameObject rest_statu_icon;
    public PopTipInOffice tired_recover;

    public GameObject way_to_coffee_points_obj;
    public GameObject way_to_door_points_obj;
    public GameObject door_points_obj;
    /// <summary>
    /// Filled in Awake from children tagged "way_point"; Awake reads element 0 to place the singing
    /// effect.
    /// </summary>
    public Transform[] way_to_coffee_points;
    /// <summary>
    /// Holds the corridor points first and the door points after them, as built by
    /// set_way_to_door_points.
    /// </summary>
    public Transform[] way_to_door_points;

    public Vector3 look_at_point;

    public Girl girl;
    public Animation room_door;

    public ParticleSystem dance_effect;
    ParticleSystem sub_dance_effect;

    public ParticleSystem zhai_dance_effect;

    public GameObject room_in_office;

    [HideInInspector]
    public HighlightingSystem.Highlighter room_highlighter;
    [HideInInspector]
    public Vector3 StatusCanvas_pos_diff;

    [HideInInspector]
    public GameObject food;

    [HideInInspector]
    public GameObject book;

    [HideInInspector]
    public GameObject food_chair;

    //当需要将这个固定配置拓展的时候, 可以这里增加, 然后在InitFacilities初始化就好了
    [HideInInspector]
    public Dictionary<string, GameObject> facility_objs = new Dictionary<string, GameObject>();

    [HideInInspector]
    public GameObject keyboard;

    [HideInInspector]
    public GameObject asmr_mic;

    [HideInInspector]
    public GameObject sleep_chair;

    [HideInInspector]
    public GameObject live_chair;

    [HideInInspector]
    public GameObject yoga_blanket;

    private ParticleSystem effect_singing;
    private ParticleSystem effect_make_news;

    /// <summary>
    /// Kept the same length as room_data_ref.fur_datas; add, remove and Awake each assert this
    /// after changing it.
    /// </summary>
    public List<FurnitureGameObj> furniture_objs = new List<FurnitureGameObj>();

    /// <summary>
    /// Block positions set in the inspector; Awake passes them to the room data, which uses them to
    /// build its block maps.
    /// </summary>
    public List<Vector3> EditableBlocksInInspector = new List<Vector3>();
    public List<Vector3> EditableBlocksByWallInInspector = new List<Vector3>();
    public List<MeshRenderer> walls_able_to_paint = new List<MeshRenderer>();

    [HideInInspector]
    public Material material_temp;

    /// <summary>
    /// The order matters: way points come before the effect placement, and the block maps come
    /// before furniture marks cells as taken.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        set_way_to_coffee_points();
        set_way_to_door_points();

        sub_dance_effect = dance_effect.GetComponentInChildren<ParticleSystem>();

        StatusCanvas.SetActive(true);
        fan_increase_prefab.SetActive(false);
        rest_statu_icon.SetActive(false);
        tired_icon.SetActive(false);
        gifts_icon.SetActive(false);
        leaving_last_time.gameObject.SetActive(false);
        tired_recover.gameObject.SetActive(false);

        // One unparented singing effect is made per room and parked at the first coffee way point.
        effect_singing = Instantiate(Resources.Load<GameObject>("Particles/effect_singing")).GetComponent<ParticleSystem>();
        effect_singing.transform.position = this.way_to_coffee_points[0].position;
        effect_singing.gameObject.SetActive(true);
        // Sits at the world origin until PlayNewsEffect moves it onto the girl.
        effect_make_news = Instantiate(Resources.Load<GameObject>("Particles/effect_make_news")).GetComponent<ParticleSystem>();
        effect_make_news.transform.localPosition = Vector3.zero;
        effect_make_news.gameObject.SetActive(true);

        Debug.LogWarning(room_in_office.name + "=" + transform.GetSiblingIndex());
        // Sibling index 2, for example, takes room_data_list[2]; reordering rooms in the hierarchy
        // swaps their data.
        room_data_ref = Globals.self.room_data_list[transform.GetSiblingIndex()];
        room_data_ref.room_ref = this;

        // Both maps are built before the loop below sets covered cells to false.
        room_data_ref.init_editable_blocks_for_wall_deco(EditableBlocksByWallInInspector);
        room_data_ref.init_editable_blocks_able(EditableBlocksInInspector);
        // A room without its live desk (a new game's) gets one where an upgrade would carry it:
        // on the first 2x2 square of its editable blocks.
        if (!room_data_ref.fur_datas.Exists(f => f.type == FurnitureType.直播用桌))
        {
            // Inserted at index 0, so the loop below builds the live desk before any other piece,
            // then saves right away.
            room_data_ref.fur_datas.Insert(0, RoomData.create_new_furniture(FurnitureSubType.桌子_直播用桌, 0, Vector3.zero, Vector3.zero, false));
            room_data_ref.auto_place_live_table_bgboard(EditableBlocksInInspector);
            room_data_ref.save_furniture_datas();
        }

        foreach (FurData furdata in room_data_ref.fur_datas)
        {
            var obj = Instantiate(Resources.Load<GameObject>("Prefabs/Furniture/" + furdata.sub_type.ToString())).GetComponent<FurnitureGameObj>();
            obj.placeable_colored_block.SetActive(false);
            obj.fur_data_ref = furdata;
            // Every piece built here counts as placed, not in stock.
            furdata.inStock = false;
            obj.gameObject.transform.position = furdata.pos;
            // rotate_state counts quarter turns about Y: a value of 3 gives 270 degrees.
            obj.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, furdata.rotate_state * 90, 0));
            obj.room_belong_ref = this;
            // Start point, grids and Blocks are computed only after the position and rotation
            // above are set.
            obj.fur_data_ref.StartPoint = obj.recalculate_search_start_point();
            obj.calculate_item_grids();
            obj.Blocks = obj.recalculate_all_blocks();

            // Wall-mounted types take only cells in the wall-deco map, keyed by each block's
            // ToString().
            if (obj.fur_data_ref.type == FurnitureType.空调 ||
                obj.fur_data_ref.type == FurnitureType.电视 ||
                obj.fur_data_ref.type == FurnitureType.壁架 ||
                obj.fur_data_ref.type == FurnitureType.壁灯 ||
                obj.fur_data_ref.type == FurnitureType.壁镜 ||
                obj.fur_data_ref.type == FurnitureType.挂饰 ||
                obj.fur_data_ref.type == FurnitureType.海报壁画)
            {
                foreach (var item in obj.Blocks)
                {
                    room_data_ref.editable_blocks_for_wall_deco_able[item.ToString()] = false;
                }
            }
            else if (obj.fur_data_ref.type != FurnitureType.地毯)
            {
                foreach (var item in obj.Blocks)
                {
                    room_data_ref.editable_blocks_able[item.ToString()] = false;
                }

                // Tall furniture also takes the wall-deco cells it covers; the ContainsKey check
                // stops the indexer from adding new keys for floor blocks with no wall-deco entry.
                if (obj.is_tall_furniture())
                {
                    foreach (var item in obj.Blocks)
                    {
                        if (obj.room_belong_ref.room_data_ref.editable_blocks_for_wall_deco_able.ContainsKey(item.ToString()))
                        {
                            obj.room_belong_ref.room_data_ref.editable_blocks_for_wall_deco_able[item.ToString()] = false;
                        }
                    }
                }
            }

            furniture_objs.Add(obj);
            if (furdata.type == FurnitureType.直播用桌)
            {
                set_live_table_nav_point(obj);
            }
            if (furdata.type == FurnitureType.背景布)
            {
                set_background(obj);
            }

            obj.transform.parent = room_in_office.transform;
        }

        // Every saved entry must have produced exactly one object.
        Globals.Assert(furniture_objs.Count == room_data_ref.fur_datas.Count, "");

        room_data_ref.update_suit_owning();
        room_data_ref.update_room_data();
        // Runs after the furniture loop, so facility lookups under room_in_office also see the
        // furniture now parented there.
        init_facilities();

        room_highlighter = room_in_office.GetComponent<HighlightingSystem.Highlighter>();

    }

    /// <summary>
    /// The caller has already placed obj; its transform position is copied into the data. The piece
    /// is added to both lists, the suit tip is shown, and room and stock data are saved.
    /// </summary>
    public void add_furniture(FurnitureGameObj obj)
    {
        obj.fur_data_ref.pos = obj.transform.position;
        if (obj.fur_data_ref.type == FurnitureType.直播用桌)
        {
            set_live_table_nav_point(obj);
        }
        if (obj.fur_data_ref.type == FurnitureType.背景布)
        {
            set_background(obj);
        }            
        obj.room_belong_ref = this;
        furniture_objs.Add(obj);
        room_data_ref.fur_datas.Add(obj.fur_data_ref);
        Globals.Assert(furniture_objs.Count == room_data_ref.fur_datas.Count, "");


        obj.furniture_added_tip(true);

        // The returned array is indexed by SuitType; a true at i = 2, for example, shows the tip
        // for (SuitType)2 using furniture_suit_list[2].
        bool[] suit_char = room_data_ref.update_suit_owning();
        for (int i = 0; i < suit_char.Length; i++)
        {
            if (suit_char[i])
            {
                Globals.office_scene.edit_window.controller.suits_data_pop_tip.world_space_tip(MultiLanguageTable.GetText("new_suit_owned", new string[] { MultiLanguageTable.GetText(((SuitType)(i)).ToString()) })
                        + Globals.self.furniture_suit_list[i].provide_desc_string(), Color.white, Color.black, obj.transform, 10f, 0.25f, true);
            }
        }

        obj.gameObject.transform.SetParent(room_in_office.transform);
        // Room data is updated only after the object is reparented and both lists hold the piece.
        room_data_ref.update_room_data();
        room_data_ref.save_furniture_datas();
        Globals.self.save_furniture_stocks_to_file();
    }

    /// <summary>
    /// Undoes add_furniture. With recycle_into_stock false, the object stays alive and unparented,
    /// is not added to the stock list, and nothing is saved; those steps are left to the caller.
    /// </summary>
    public void remove_furniture(FurnitureGameObj obj, bool recycle_into_stock = true)
    {
        obj.furniture_added_tip(false);
        if (obj.fur_data_ref.type == FurnitureType.背景布)
        {
            remove_background();
        }
        // The stored position is reset to zero while the piece is out of the room.
        obj.fur_data_ref.pos = Vector3.zero;
        obj.room_belong_ref = null;
        obj.fur_data_ref.inStock = true;
        furniture_objs.Remove(obj);
        obj.gameObject.transform.SetParent(null);
        room_data_ref.fur_datas.Remove(obj.fur_data_ref);
        Globals.Assert(furniture_objs.Count == room_data_ref.fur_datas.Count, "");

        room_data_ref.update_suit_owning();
        room_data_ref.update_room_data();
        if (recycle_into_stock)
        {
            // The same FurData instance moves to the stock list and its object is destroyed.
            Globals.self.in_stock_fur_data_list.Add(obj.fur_data_ref);

            Destroy(obj.gameObject);
            room_data_ref.save_furniture_datas();
            Globals.self.save_furniture_stocks_to_file();
        }
    }

    /// <summary>
    /// Returns true only when furniture_objs holds a 直播用桌 object and fur_datas also holds a 直播用桌
    /// entry; it returns false once the first such object is found without a matching entry.
    /// </summary>
    public bool find_live_table()
    {
        foreach (var item in furniture_objs)
        {
            if (item.fur_data_ref.type == FurnitureType.直播用桌)
            {
                foreach (var fur_data in room_data_ref.fur_datas)
                {
                    if(fur_data.type == FurnitureType.直播用桌)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        return false;
    }

    /// <summary>
    /// Renames the desk "live_table" and points book and food at child 0's children 1 and 0, so it
    /// depends on that child order in the prefab.
    /// </summary>
    public void set_live_table_nav_point(FurnitureGameObj obj)
    {
        obj.gameObject.name = "live_table";
        book = obj.gameObject.transform.GetChild(0).GetChild(1).gameObject;
        food = obj.gameObject.transform.GetChild(0).GetChild(0).gameObject;
        food_chair = Globals.getDeepChildGameObject(obj.gameObject, "food_chair");

        book.SetActive(false);
        food.SetActive(false);

        if(girl != null)
        {
            // Runs only while the girl is neither resting (rest_time null) nor off work, so her
            // queued actions are rebuilt around the new desk.
            if(girl.girl_data.rest_time == null && girl.work_off == false)
            {
                // 因为直播用桌有一个吃饭会把碗放到位置上的动作, 所以需要检查一下女孩子也在工作房间
                girl.re_adjust_actions();
            }
        }
    }

    public void set_background(FurnitureGameObj obj)
    {
        // Level 1 marks the background board facility as present; remove_background sets it back
        // to 0.
        room_data_ref.facilities.get_option_data_by_style(FacilityData.Facility.background_board).level = 1;
        room_data_ref.bg_board_datas.current = obj.fur_data_ref.bg_board_style;
    }

    public void remove_background()
    {
        // Clears the style before dropping the level, the reverse of set_background.
        room_data_ref.bg_board_datas.current = BackgroundBoard.BackgroundBoardStyle.none_bg_board;
        room_data_ref.facilities.get_option_data_by_style(FacilityData.Facility.background_board).level = 0;
    }


    /// <summary>
    /// Filling runs only while facility_objs is empty, so the many calls from ActiveFacility do
    /// nothing once anything is cached.
    /// </summary>
    public void init_facilities()
    {
        if (facility_objs.Count == 0)
        {
            for (int i = 0; i < room_data_ref.facilities.get_count(); i++)
            {
                var facility_data = room_data_ref.facilities.get_option_data_by_idx(i);
                // A facility with highest_level 3, for example, is looked up as "name_1", "name_2"
                // and "name_3", where name is the enum name of index i. This relies on list index
                // i matching the Facility enum order.
                if (facility_data.highest_level > 1)
                {
                    for (int j = 1; j <= facility_data.highest_level; j++)
                    {
                        string nameKey = ((FacilityData.Facility)i).ToString() + "_" + j;
                        var go = Globals.getDeepChildGameObject(room_in_office, nameKey);
                        if (go != null)
                        {
                            go.SetActive(false);
                            facility_objs.Add(nameKey, go);
                        }
                    }
                }
                else
                {
                    string nameKey = ((FacilityData.Facility)i).ToString();
                    var go = Globals.getDeepChildGameObject(room_in_office, nameKey);
                    if (go != null)
                    {
                        //强制初始化要看见的东西, 这样在LoadGameData里面对这些物体获取的时候不会报错
                        if (i == (int)FacilityData.Facility.desk || i == (int)FacilityData.Facility.coffee_machine)
                        {
                            facility_objs.Add(nameKey, go);
                            continue;
                        }
                        else
                        {
                            go.SetActive(false);
                            facility_objs.Add(nameKey, go);
                        }
                    }
                }
            }

            // 这些不是设施, 但是家具需要initialize
            keyboard = Globals.getDeepChildGameObject(room_in_office, "电脑_键盘");
            asmr_mic = Globals.getDeepChildGameObject(room_in_office, "ASMR_MIC");
            sleep_chair = Globals.getDeepChildGameObject(room_in_office, "睡觉椅");
            yoga_blanket = Globals.getDeepChildGameObject(room_in_office, "瑜伽垫");
            live_chair = Globals.getDeepChildGameObject(room_in_office, "椅子");
            // keyboard and live_chair keep their current state; the other three are hidden.
            asmr_mic.SetActive(false);
            sleep_chair.SetActive(false);
            yoga_blanket.SetActive(false);
        }
    }

    /// <summary>
    /// Hides every cached facility, the desk and coffee machine included.
    /// </summary>
    public void clear_facilities()
    {
        //Everytime when the girl left the room, we need to re-initialize all things to their origin state.
        foreach (var item in facility_objs)
        {
            // Objects stay in facility_objs, so ActiveFacility can show them again by key without
            // a new search.
            item.Value.SetActive(false);
        }
    }

    /// <summary>
    /// For each facility the girl owns at level 1 or more, shows the room's object with an effect
    /// and hides the same-named child under the door's parent. It then moves book, food and
    /// food_chair from the live desk onto the cached desk facility.
    /// </summary>
    public void girl_leave_with_all_facilities()
    {
        for (int i = 0; i < girl.girl_data.self_facilities.get_count(); i++)
        {
            var facility = girl.girl_data.self_facilities.get_option_data_by_idx(i);
            if (facility.highest_level > 1 && facility.level >= 1)
            {
                for (int j = 1; j <= facility.highest_level; j++)
                {
                    ActiveFacility(true, girl.girl_data.self_facilities.get_option_data_by_idx(i));
                    string nameKey = ((FacilityData.Facility)i).ToString() + "_" + j;
                    // Multi-level facilities are matched by "name_j" for each j from 1 to
                    // highest_level.
                    var go = Globals.getChildGameObject(room_door.transform.parent.gameObject, nameKey);
                    if (go != null)
                    {
                        go.SetActive(false);
                    }
                }
            }
            else if (facility.level >= 1)
            {
                ActiveFacility(true, girl.girl_data.self_facilities.get_option_data_by_idx(i));

                string nameKey = ((FacilityData.Facility)i).ToString();
                var go = Globals.getChildGameObject(room_door.transform.parent.gameObject, nameKey);
                if (go != null)
                {
                    go.SetActive(false);
                }
            }
        }
        // The dictionary indexer throws KeyNotFoundException if init_facilities never cached a
        // desk.
        var dest = facility_objs[FacilityData.Facility.desk.ToString()];
        book = Globals.getChildGameObject(dest, "book");
        food = Globals.getChildGameObject(dest, "food");
        food_chair = Globals.getChildGameObject(dest, "food_chair");
        keyboard = Globals.getDeepChildGameObject(room_in_office, "电脑_键盘");
        asmr_mic = Globals.getDeepChildGameObject(room_in_office, "ASMR_MIC");
        sleep_chair = Globals.getDeepChildGameObject(room_in_office, "睡觉椅");
        yoga_blanket = Globals.getDeepChildGameObject(room_in_office, "瑜伽垫");
        live_chair = Globals.getDeepChildGameObject(room_in_office, "椅子");
        // Leaves only the keyboard and live chair showing among these props.
        keyboard.SetActive(true);
        live_chair.SetActive(true);
        book.SetActive(false);
        food.SetActive(false);
        asmr_mic.SetActive(false);
        sleep_chair.SetActive(false);
        yoga_blanket.SetActive(false);
    }

    
    public void GirlStatuIconsVisible(bool visible)
    {
        // Only the Image component is toggled; the icon's GameObject active state is left
        // unchanged.
        tired_icon.GetComponent<UnityEngine.UI.Image>().enabled = visible;

    }

    #region playing_girl_performance_effect
    public void PlayDanceEffect()
    {
        // The dance and 宅舞 methods drive the same two particle systems.
        dance_effect.Play();
        sub_dance_effect.Play();
    }

    public void PlayZhaidanceEffect()
    {
        dance_effect.Play();
        sub_dance_effect.Play();
    }

    public void StopZhaidanceEffect()
    {
        dance_effect.Stop();
        sub_dance_effect.Stop();
    }

    public void StopDanceEffect()
    {
        dance_effect.Stop();
        sub_dance_effect.Stop();
    }

    public void PlaySingEffect()
    {
        effect_singing.Play();
    }

    public void StopSingEffect()
    {
        effect_singing.Stop();
    }

    /// <summary>
    /// This is async void, so callers cannot await it. Any exception is caught here and sent to
    /// Countly instead of reaching the caller.
    /// </summary>
    public async void PlayNewsEffect()
    {
        try
        {
            if (girl == null)
            {
                // Logging does not return; the null access on the next line then throws, and the
                // catch reports it.
                Debug.LogError(gameObject.name + "girl==null");
            }
            effect_make_news.transform.SetParent(girl.transform);
            effect_make_news.transform.localPosition = Vector3.zero;
            // Playing only when stopped keeps repeated calls from restarting the effect.
            if (!effect_make_news.isPlaying)
            {
                effect_make_news.Play();
            }
        }
        catch (Exception e)
        {
            await Countly.SendCrashReportAsync(e.Message, e.StackTrace, LogType.Exception);
        }
    }

    public void StopNewsEffect()
    {
        effect_make_news.Stop();
    }
    #endregion

    /// <summary>
    /// Calls init_facilities first so the cache exists, then shows the object stored under
    /// facility_data.name, if any. With need_effect true, it spawns a sized effect and does not
    /// destroy it afterwards.
    /// </summary>
    public void ActiveFacility(bool need_effect, FacilityData facility_data)
    {
        init_facilities();
        if (facility_objs.ContainsKey(facility_data.name) && facility_objs[facility_data.name] != null)
        {
            facility_objs[facility_data.name].SetActive(true);
        }

        if (need_effect == true)
        {
            GameObject effectObj = null;
            // The desk's effect is centred on its "desk_mesh" child, not on the root object.
            if (facility_data.type == FacilityData.Facility.desk)
            {
                effectObj = Instantiate(Globals.office_scene.facility_effect_prefab_big);
                effectObj.transform.localScale = Globals.office_scene.facility_effect_prefab_big.transform.localScale;
                var bigRender = Globals.getChildGameObject<MeshRenderer>(facility_objs[facility_data.name], "desk_mesh");
                effectObj.transform.position = bigRender.bounds.center;
                return;
            }
            // falsies have no room object to mark, so the small effect goes to the centre of the
            // girl's collider.
            if (facility_data.type == FacilityData.Facility.falsies)
            {
                effectObj = Instantiate(Globals.office_scene.facility_effect_prefab_small);
                effectObj.transform.position = girl.box_collider.bounds.center;
                return;
            }
            if (facility_data.size == FacilityData.Size.big)
            {
                effectObj = Instantiate(Globals.office_scene.facility_effect_prefab_big);
                effectObj.transform.localScale = Globals.office_scene.facility_effect_prefab_big.transform.localScale;
            }
            else if (facility_data.size == FacilityData.Size.mid)
            {
                effectObj = Instantiate(Globals.office_scene.facility_effect_prefab_mid);
                effectObj.transform.localScale = Globals.office_scene.facility_effect_prefab_mid.transform.localScale;
            }
            else if (facility_data.size == FacilityData.Size.small)
            {
                effectObj = Instantiate(Globals.office_scene.facility_effect_prefab_small);
                effectObj.transform.localScale = Globals.office_scene.facility_effect_prefab_small.transform.localScale;
            }

            // The sized effect is kept only when the root object has its own MeshRenderer.
            var render = facility_objs[facility_data.name].GetComponent<MeshRenderer>();
            if (render != null)
            {
                effectObj.transform.position = render.bounds.center;
                return;
            }

            // Otherwise the sized effect is dropped and one small effect is spawned at each child
            // MeshRenderer, inactive children included; a facility with 4 meshes gets 4 effects.
            Destroy(effectObj);
            var renders = facility_objs[facility_data.name].GetComponentsInChildren<MeshRenderer>(true);
            for (int i = 0; i < renders.Length; i++)
            {
                effectObj = Instantiate(Globals.office_scene.facility_effect_prefab_small);
                effectObj.transform.localScale = Globals.office_scene.facility_effect_prefab_small.transform.localScale;
                effectObj.transform.position = renders[i].bounds.center;
            }
        }
    }

    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// rest_days is checked before escort_days; when both are 0, about and the right button text
    /// stay empty. The left text is passed as the raw key "oh_ok", while the right text is already
    /// translated.
    /// </summary>
    public void InRestIconClick()
    {
        string girl_name = girl.girl_data.stage_name;
        string about = "";
        string left_btn_text = "oh_ok";
        string right_btn_text = "";
        Sprite background = Resources.Load<Sprite>("UI/icon_vacation");
        Sprite girl_image = girl.girl_data.portrait_static;

        if (girl.girl_data.rest_days > 0)
        {
            about = "im_resting";
            right_btn_text = MultiLanguageTable.GetText("in_resting", new string[] { girl_name });
        }
        else if (girl.girl_data.escort_days > 0)
        {
            about = "im_escorting";
            right_btn_text = MultiLanguageTable.GetText("im_escorting", new string[] { girl_name });
        }

        BigCommonWnd.open_thank_boss_UI(girl_name, about, left_btn_text, right_btn_text, background, girl_image);
    }

    public void set_way_to_coffee_points()
    {
        way_to_coffee_points = FindPointsInChildrenWithTag(way_to_coffee_points_obj, "way_point", true);
    }

    /// <summary>
    /// The local array shadows the field of the same name; the field is set only at the end. With 3
    /// corridor points and 2 door points, the field holds 5, with the door points last.
    /// </summary>
    public void set_way_to_door_points()
    {
        List<Transform> points = new List<Transform>();
        Transform[] way_to_door_points = FindPointsInChildrenWithTag(way_to_door_points_obj, "way_point", true);
        Transform[] door_points = FindPointsInChildrenWithTag(door_points_obj, "way_point", true);

        foreach (Transform t in way_to_door_points)
        {
            points.Add(t);
        }
        foreach (Transform t in door_points)
        {
            points.Add(t);
        }

        this.way_to_door_points = points.ToArray();
    }

    /// <summary>
    /// 递归查找子节点
    /// </summary>
    /// <param name="tag"></param>
    /// <param name="forceActive">是否强制激活</param>
    /// <returns></returns>
    public Transform[] FindPointsInChildrenWithTag(GameObject parent, string tag, bool forceActive = false)
    {
        // forceActive is passed as includeInactive, so true also collects inactive children and
        // activates nothing. The result always contains parent's own transform.
        var points = new List<Transform>(parent.GetComponentsInChildren<Transform>(forceActive));
        if (points.Count == 0) return null;

        // Iterating backwards keeps RemoveAt from shifting entries not yet checked; if nothing
        // matches the tag, an empty array is returned, not null.
        for (var i = points.Count - 1; i >= 0; i--)
        {
            if (!points[i].CompareTag(tag))
                points.RemoveAt(i);
        }
        return points.ToArray();
    }

    
}
