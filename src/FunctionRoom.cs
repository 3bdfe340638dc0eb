/// <summary>
/// Names for the room facilities. Each option is cast to int to index RoomData.facilities.options,
/// so the values follow FacilityData.Facility: circle_light, desk, background_board, falsies,
/// camera, MIC, LED, all_others.
/// </summary>
public static class FunctionRoom
{
    public enum FunctionRoomOption
    {
        fc_masterbate_room = 0,
        fc_study_room = 1,
        fc_religious_room = 2,
        fc_kitchen = 3,
        fc_bedroom = 4,
        fc_live_home = 5,
        fc_living_room = 6,
        fc_living_room_big = 7,
    }
}
