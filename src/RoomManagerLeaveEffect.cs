/// <summary>
/// The given number of the girl's live-room managers quit, the last hired first.
/// </summary>
public class RoomManagerLeaveEffect : Effect
{
    public RoomManagerLeaveEffect(int count) : base(count, "room_manager_leave_effect")
    {
    }

    protected override string desc_value()
    {
        return effect.ToString("F0");
    }

    public override void effect_begin(GirlData girl)
    {
        for (int i = 0; i < (int)effect && girl.live_room_mgrs.Count > 0; i++)
        {
            girl.live_room_mgrs.RemoveAt(girl.live_room_mgrs.Count - 1);
        }
    }
}
