using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A placed furniture piece. It covers grid_x by grid_z blocks of the room's floor (or of the wall
/// for wall pieces); Blocks are the positions of those blocks, keyed in RoomData's
/// editable_blocks_* by Vector3.ToString().
/// </summary>
public class FurnitureGameObj : MonoBehaviour
{
    public GameObject placeable_colored_block;
    [HideInInspector]
    public FurData fur_data_ref;
    [HideInInspector]
    public Room room_belong_ref;

    public int grid_x = 1;
    public int grid_z = 1;
    // World units a block spans: RoomData places by cell * 10.
    public float block_size = 10f;

    // Offsets of the covered blocks from the start point, turned with the piece.
    [HideInInspector]
    public List<Vector3> item_grids = new List<Vector3>();
    [HideInInspector]
    public List<Vector3> Blocks = new List<Vector3>();

    /// <summary>
    /// The first covered block (a cell): the piece's position is the middle of its blocks.
    /// </summary>
    public Vector3 recalculate_search_start_point()
    {
        Vector3 half = new Vector3((grid_x - 1) * block_size / 2f, 0f, (grid_z - 1) * block_size / 2f);
        return round((transform.position - transform.rotation * half) / block_size);
    }

    public void calculate_item_grids()
    {
        item_grids.Clear();
        for (int x = 0; x < grid_x; x++)
        {
            for (int z = 0; z < grid_z; z++)
            {
                item_grids.Add(transform.rotation * new Vector3(x, 0f, z));
            }
        }
    }

    /// <summary>
    /// Needs fur_data_ref.StartPoint and the item grids of the current position and rotation.
    /// </summary>
    public List<Vector3> recalculate_all_blocks()
    {
        List<Vector3> blocks = new List<Vector3>();
        foreach (Vector3 grid in item_grids)
        {
            blocks.Add(round(fur_data_ref.StartPoint + grid));
        }
        return blocks;
    }

    /// <summary>
    /// Pieces tall enough to cover the wall behind them.
    /// </summary>
    public bool is_tall_furniture()
    {
        FurnitureType type = fur_data_ref.type;
        return type == FurnitureType.书架 || type == FurnitureType.衣柜 || type == FurnitureType.立灯
            || type == FurnitureType.落地镜 || type == FurnitureType.饮水机;
    }

    /// <summary>
    /// Shows "stock -1" when the piece goes into a room and "stock +1" when it comes out.
    /// </summary>
    public void furniture_added_tip(bool added)
    {
        placeable_colored_block.SetActive(false);
        Globals.office_scene.edit_window.controller.stock_pop_tip.world_space_tip(MultiLanguageTable.GetText(added ? "Stock_Dec" : "Stock_Inc"),
            Color.white, Color.black, transform);
    }

    // Rounds to hundredths, so a quarter turn's float error does not change the block keys.
    static Vector3 round(Vector3 v)
    {
        return new Vector3(Mathf.Round(v.x * 100f) / 100f, Mathf.Round(v.y * 100f) / 100f, Mathf.Round(v.z * 100f) / 100f);
    }
}
