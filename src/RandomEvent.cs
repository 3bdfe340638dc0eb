using System.Collections.Generic;

/// <summary>
/// A random event. PlayerInfo builds the prefabs (name, duration, probability, condition,
/// effects); when one happens to a girl, a copy made with RandomEvent(prefab, girl) applies the
/// effects and runs in her random_events until counter reaches duration. Counter and duration
/// are in ticks (one game hour each).
/// </summary>
public class RandomEvent
{
    public string name;
    public int duration;
    public int counter;
    public int probability;
    public bool effect_by_bad_public_opinion;
    public EventCondition condition = EventCondition.none;
    public List<Effect> effects = new List<Effect>();
    public GirlData girl_data_ref;

    public RandomEvent()
    {
    }

    public RandomEvent(RandomEvent prefab, GirlData girl) : this(prefab, girl, 0)
    {
        foreach (Effect effect in effects)
        {
            effect.effect_begin(girl);
        }
    }

    RandomEvent(RandomEvent prefab, GirlData girl, int counter)
    {
        name = prefab.name;
        duration = prefab.duration;
        this.counter = counter;
        probability = prefab.probability;
        effect_by_bad_public_opinion = prefab.effect_by_bad_public_opinion;
        condition = prefab.condition;
        girl_data_ref = girl;
        foreach (Effect effect in prefab.effects)
        {
            effects.Add(effect.copy_for(this));
        }
    }

    /// <summary>
    /// Rebuilds a girl's running event from its saved timer; this is called on the prefab.
    /// </summary>
    public RandomEvent init_random_event_from_save(GirlData girl, int duration, int counter)
    {
        RandomEvent evt = new RandomEvent(this, girl, counter);
        evt.duration = duration;
        foreach (Effect effect in evt.effects)
        {
            effect.effect_resume(girl);
        }
        return evt;
    }

    /// <summary>
    /// One tick of a running event. True when its time is over; the lasting effects are then
    /// taken off and the caller removes the event.
    /// </summary>
    public bool EffectPerSecond()
    {
        counter++;
        if (counter < duration)
        {
            return false;
        }
        foreach (Effect effect in effects)
        {
            effect.effect_end(girl_data_ref);
        }
        return true;
    }

    /// <summary>
    /// Whether this prefab can happen to girl_data_ref now. The probability is only the weight of
    /// the draw in GirlData.random_event_happen; 0 never happens.
    /// </summary>
    public bool judge_event_happen()
    {
        return probability > 0 && condition_met(girl_data_ref);
    }

    bool condition_met(GirlData girl)
    {
        LiveProgramData.LiveProgram program = girl.live_programs.current;
        switch (condition)
        {
            case EventCondition.has_room_mgr:
                return girl.live_room_mgrs.Count > 0;
            case EventCondition.use_high_heels_to_dance:
                return girl.shoes_datas.current == ShoesData.ShoesStyle.high_heels
                    && (program == LiveProgramData.LiveProgram.dance || program == LiveProgramData.LiveProgram.zhai_dance || program == LiveProgramData.LiveProgram.kpop_dance);
            case EventCondition.play_3dm:
                return program == LiveProgramData.LiveProgram.game_3dm;
            case EventCondition.play_pvp_game:
                return program == LiveProgramData.LiveProgram.pubg || program == LiveProgramData.LiveProgram.dota
                    || program == LiveProgramData.LiveProgram.wang_zhe_rong_yao || program == LiveProgramData.LiveProgram.lol
                    || program == LiveProgramData.LiveProgram.FPS_game || program == LiveProgramData.LiveProgram.MOBA;
            case EventCondition.not_woman_dresses:
                return !is_woman_dresses(girl);
            case EventCondition.woman_dresses:
                return is_woman_dresses(girl);
            case EventCondition.too_tired:
                return girl.tired > 0.8f;
            case EventCondition.high_salary:
                return girl.salary >= girl.lowest_salary * 2;
            case EventCondition.low_salary:
                return girl.salary < girl.lowest_salary;
            case EventCondition.bad_work_environment:
                return girl.room_data_ref != null && girl.room_data_ref.beauty <= 0;
            case EventCondition.menstruation:
                // A cycle of 28 days; MenstruationDateEffect starts it over.
                return !is_woman_dresses(girl) && girl.menstruation_days >= 28;
            case EventCondition.try_to_be_good_girl:
                // A month with low bad opinion and no sexy outfit or dirty voice.
                return girl.try_to_be_good_girl_days >= 30;
            case EventCondition.eat_program:
                return program == LiveProgramData.LiveProgram.eat;
            case EventCondition.homework_program:
                return program == LiveProgramData.LiveProgram.homework;
            case EventCondition.dirty_voice:
                return girl.voices.current == VoiceData.VoiceStyle.dirty;
            case EventCondition.cam_girl_program:
                return program == LiveProgramData.LiveProgram.cam_girls;
            case EventCondition.platform_can_be_over:
                return Globals.self.platform_signed != null && Globals.self.platform_signed.over_days == 0;
            case EventCondition.has_falsies:
                return girl.room_data_ref != null && girl.room_data_ref.facilities.get_option_data_by_style(FacilityData.Facility.falsies).level > 0;
            case EventCondition.sleeping:
                return program == LiveProgramData.LiveProgram.sleep;
            case EventCondition.sexy_cloth:
                return girl.clothes.current == ClothStyleData.ClothStyleType.sexy_cloth_style || girl.clothes.current == ClothStyleData.ClothStyleType.sexy_clothes;
        }
        return true;
    }

    // The one streamer who is a man in women's clothes (index 12, see the menstruation count in
    // OfficeScene and the sex shown in GirlInfo).
    static bool is_woman_dresses(GirlData girl)
    {
        return girl.index_id == 12;
    }
}
