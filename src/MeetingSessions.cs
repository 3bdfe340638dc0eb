/// <summary>
/// The 15 fan-meeting sessions, 0..14. Names are text keys with "_type" and "_desc".
/// </summary>
public enum MeetingSessions
{
    hard_childhood,
    hard_working,
    dream,
    against_bad_rumors,
    chatting_record,
    prove_single,
    prove_no_kids,
    prove_real_woman,
    prove_real_tits,
    prove_natural_face,
    invite_besties,
    show_as_a_good_daughter,
    pair_photo_with_fans,
    improvise,
    tear_of_joy,
}
