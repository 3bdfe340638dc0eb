using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// State of the furniture edit mode: the piece being handled, the wall material picked in the
/// paint list, and the tips shown over placed pieces. The furniture list, the placing click, the
/// operate panel's remove button and the paint click call the handlers below.
/// </summary>
public class FurEditController : MonoBehaviour
{
    [HideInInspector] public FurnitureGameObj current_furniture;
    public Material current_choosen_shared_material;
    // Shows the bonuses of a suit completed by the piece just placed.
    public PopTipInOffice suits_data_pop_tip;
    // Shows the stock change when a piece goes into or out of a room, or why it can't.
    public PopTipInOffice stock_pop_tip;
    // Opened on a placed piece that is clicked.
    public FurOperatePanel operate_panel;

    void Update()
    {
        if (!Input.GetMouseButtonDown(0) || Globals.input.GetFingerByID(0).IsPositionOnCanvas(Input.mousePosition))
        {
            return;
        }
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        List<Room> rooms = Globals.office_scene.office_list[Globals.self.office_level].rooms;
        // The paint click: a paintable wall hit paints its room's walls.
        Room wall_room = Physics.Raycast(ray, out hit) ? rooms.Find(r => r.walls_able_to_paint.Contains(hit.collider.GetComponent<MeshRenderer>())) : null;
        if (wall_room != null)
        {
            paint_walls(wall_room);
        }
        // The placing click: the room panel's ray (its layer, 2000 units) finds the room and the point on its floor.
        else if (Physics.Raycast(ray, out hit, 2000f, 1 << LayerMask.NameToLayer("RoomDataPanelCtrl")))
        {
            floor_clicked(rooms.Find(r => r.room_in_office == hit.collider.gameObject), hit.point);
        }
    }

    /// <summary>
    /// A left click on the room's floor at point: the held piece is placed with its first block on
    /// the block clicked; with none held, the placed piece on that block opens its operate panel,
    /// and a click beside every piece closes it.
    /// </summary>
    public void floor_clicked(Room room, Vector3 point)
    {
        FurnitureGameObj obj = current_furniture;
        if (obj != null && obj.room_belong_ref == null)
        {
            float size = obj.block_size;
            Vector3 half = Quaternion.Euler(0, obj.fur_data_ref.rotate_state * 90, 0) * new Vector3((obj.grid_x - 1) * size / 2f, 0f, (obj.grid_z - 1) * size / 2f);
            Vector3 start = point - half;
            place_furniture(room, new Vector3(Mathf.Round(start.x / size) * size, point.y, Mathf.Round(start.z / size) * size) + half, obj.fur_data_ref.rotate_state);
            return;
        }
        current_furniture = room.furniture_objs.Find(f => f.Blocks.Exists(b => Mathf.Abs(b.x * f.block_size - point.x) <= f.block_size / 2f && Mathf.Abs(b.z * f.block_size - point.z) <= f.block_size / 2f));
        if (current_furniture != null)
        {
            operate_panel.init_panel();
        }
        else
        {
            operate_panel.close_panel();
        }
    }

    /// <summary>
    /// Takes a piece of that kind out of stock, or buys a new one at its price. Null when the
    /// cash is short.
    /// </summary>
    public FurnitureGameObj pick_furniture(FurnitureSubType sub_type)
    {
        FurData data = Globals.self.get_furniture_in_stock(sub_type);
        if (data != null)
        {
            Globals.self.in_stock_fur_data_list.Remove(data);
        }
        else
        {
            data = RoomData.create_new_furniture(sub_type, 0, Vector3.zero, Vector3.zero, true);
            if (!Globals.office_scene.ChangeCash(-data.Price, null))
            {
                return null;
            }
        }
        data.inStock = false;
        current_furniture = Instantiate(Resources.Load<GameObject>("Prefabs/Furniture/" + sub_type.ToString())).GetComponent<FurnitureGameObj>();
        current_furniture.fur_data_ref = data;
        return current_furniture;
    }

    /// <summary>
    /// Puts the held piece into the room at pos, turned rotate_state quarter turns, if all the
    /// blocks it covers there are editable and free and it is no second live desk there; false
    /// leaves it held.
    /// </summary>
    public bool place_furniture(Room room, Vector3 pos, int rotate_state)
    {
        FurnitureGameObj obj = current_furniture;
        obj.transform.position = pos;
        if (obj.fur_data_ref.type == FurnitureType.直播用桌 && room.find_live_table())
        {
            stock_pop_tip.world_space_tip(MultiLanguageTable.GetText("current_room_has_this_unique_furniture", MultiLanguageTable.GetText(obj.fur_data_ref.type + "_with_classifier")), Color.white, Color.black, obj.transform);
            return false;
        }
        obj.transform.rotation = Quaternion.Euler(new Vector3(0, rotate_state * 90, 0));
        obj.fur_data_ref.rotate_state = rotate_state;
        obj.fur_data_ref.StartPoint = obj.recalculate_search_start_point();
        obj.calculate_item_grids();
        List<Vector3> blocks = obj.recalculate_all_blocks();
        Dictionary<string, bool> able = blocks_taken(room, obj);
        if (able != null)
        {
            foreach (Vector3 block in blocks)
            {
                if (!able.TryGetValue(block.ToString(), out bool free) || !free)
                {
                    return false;
                }
            }
        }
        obj.Blocks = blocks;
        set_blocks(room, obj, false);
        room.add_furniture(obj);
        current_furniture = null;
        return true;
    }

    /// <summary>
    /// Sends a placed piece back into stock and frees its blocks; moving it instead keeps it held,
    /// to be placed again. The live desk stays while its bowl or book is out (she eats or studies).
    /// </summary>
    public void remove_furniture(FurnitureGameObj obj, bool recycle_into_stock = true)
    {
        Room room = obj.room_belong_ref;
        if (obj.fur_data_ref.type == FurnitureType.直播用桌 && (room.food.activeSelf || room.book.activeSelf))
        {
            stock_pop_tip.world_space_tip(MultiLanguageTable.GetText("current_furniture_occupied"), Color.white, Color.black, obj.transform);
            return;
        }
        set_blocks(room, obj, true);
        room.remove_furniture(obj, recycle_into_stock);
        if (recycle_into_stock && current_furniture == obj)
        {
            current_furniture = null;
        }
    }

    /// <summary>
    /// Paints the room's paintable walls with the material picked in the paint list.
    /// </summary>
    public void paint_walls(Room room)
    {
        foreach (MeshRenderer wall in room.walls_able_to_paint)
        {
            wall.materials = new Material[] { current_choosen_shared_material };
        }
    }

    // Wall pieces take the wall's blocks, carpets none, the rest the floor's (as Room.Awake marks them).
    static Dictionary<string, bool> blocks_taken(Room room, FurnitureGameObj obj)
    {
        switch (obj.fur_data_ref.type)
        {
            case FurnitureType.空调:
            case FurnitureType.电视:
            case FurnitureType.壁架:
            case FurnitureType.壁灯:
            case FurnitureType.壁镜:
            case FurnitureType.挂饰:
            case FurnitureType.海报壁画:
                return room.room_data_ref.editable_blocks_for_wall_deco_able;
            case FurnitureType.地毯:
                return null;
            default:
                return room.room_data_ref.editable_blocks_able;
        }
    }

    static void set_blocks(Room room, FurnitureGameObj obj, bool free)
    {
        Dictionary<string, bool> able = blocks_taken(room, obj);
        if (able == null)
        {
            return;
        }
        Dictionary<string, bool> wall = room.room_data_ref.editable_blocks_for_wall_deco_able;
        foreach (Vector3 block in obj.Blocks)
        {
            able[block.ToString()] = free;
            // Tall pieces also cover the wall behind them.
            if (able != wall && obj.is_tall_furniture() && wall.ContainsKey(block.ToString()))
            {
                wall[block.ToString()] = free;
            }
        }
    }
}
