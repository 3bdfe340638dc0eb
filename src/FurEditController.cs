using UnityEngine;

/// <summary>
/// State of the furniture edit mode: the piece being handled, the wall material picked in the
/// paint list, and the tips shown over placed pieces.
/// </summary>
public class FurEditController : MonoBehaviour
{
    public FurnitureGameObj current_furniture;
    public Material current_choosen_shared_material;
    // Shows the bonuses of a suit completed by the piece just placed.
    public PopTipInOffice suits_data_pop_tip;
    // Shows the stock change when a piece goes into or out of a room.
    public PopTipInOffice stock_pop_tip;
}
