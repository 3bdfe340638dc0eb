/// <summary>
/// Furniture suits, 0..6. The value indexes RoomData.owned_suits and the names are text keys
/// (also as "&lt;name&gt;_suit_eff_tooltip").
/// </summary>
public enum SuitType
{
    Comfort,
    Bedroom,
    Rest,
    TableChair,
    VideoAudio,
    Entertainment,
    Dresser,
}
