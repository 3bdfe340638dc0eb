/// <summary>
/// What a girl must be doing or have for a random event to be possible; checked in
/// RandomEvent.judge_event_happen.
/// </summary>
public enum EventCondition
{
    none,
    has_room_mgr,
    use_high_heels_to_dance,
    play_3dm,
    play_pvp_game,
    not_woman_dresses,
    too_tired,
    high_salary,
    low_salary,
    bad_work_environment,
    menstruation,
    try_to_be_good_girl,
    eat_program,
    homework_program,
    dirty_voice,
    cam_girl_program,
    platform_can_be_over,
    has_falsies,
    sleeping,
    sexy_cloth,
    woman_dresses,
}
