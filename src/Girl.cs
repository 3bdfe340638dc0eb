/*
 * Drives one streamer character in the office scene: where she stands, her animations and props,
 * the timed loops that grow her fans, gifts, skills and tiredness, and her chat thread with a
 * client. Init links her GirlData to a room and starts the loops. LiveProgramAction puts her at
 * her desk for the current program; its break timer sends her through WorkDayOff and MoveEnd to
 * the coffee spot or out of the door, and BackRoom walks her back. Most of the work is gated by
 * work_off, girl_data.rest_time and talk_in_live_with. Chat messages go out one at a time through
 * msg_wait_action and the msgs_buffer queue.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using System;

/// <summary>
/// She counts as streaming only while work_off is false, girl_data.rest_time is null and
/// talk_in_live_with is null. FanIncrease, data_increase_once_in_a_while and Rest_a_while_loop each
/// test some of these. StopRestActions is the place where work_off goes back to false.
/// </summary>
public class Girl: ActorInOffice
{
    override public void Awake()
    {
        // Taken together, these checks deactivate the object named "16" whatever steam_launch
        // holds, and the one named "15" only when it is set. A deactivated object returns before
        // base.Awake runs and before any cache below is filled.
        if (Globals.steam_launch && gameObject.name == "15")
        {
            gameObject.SetActive(false);
            return;
        }

        if (Globals.steam_launch && gameObject.name == "16")
        {
            gameObject.SetActive(false);
            return;
        }

        if (!Globals.steam_launch && gameObject.name == "16")
        {
            gameObject.SetActive(false);
            return;
        }
        base.Awake();
        bag.SetActive(false);
        phone.SetActive(false);
        pen.SetActive(false);
        spoon.SetActive(false);
        float_lines_canvas.gameObject.SetActive(false);
        just_enter_office = false;
        // Cached once, so GetAnimClip can look up clip lengths by name without asking the
        // controller again.
        animation_clip_info_cache = animator.runtimeAnimatorController.animationClips;
        // Keeps one material array per renderer, in the same order as meshRenderers. HighLightOff
        // uses these to put each renderer's own materials back by index after HighLight has
        // overwritten them.
        foreach(MeshRenderer one_mr in meshRenderers)
        {
            mesh_mats_cache.Add(one_mr.materials);
        }
        skinned_mesh_mats_cache.Clear();
        foreach(SkinnedMeshRenderer one_mr in skinnedMeshRenderers)
        {
            skinned_mesh_mats_cache.Add(one_mr.materials);
        }
        greeted = false;
    }

    /// <summary>
    /// A linear search over the cached clips by exact name that returns null when nothing matches.
    /// Callers read .length on the result directly, so every name they pass must exist in the
    /// animator controller.
    /// </summary>
    private AnimationClip GetAnimClip(string name)
    {
        for(int i = 0; i < animation_clip_info_cache.Length; ++i)
        {
            if (name == animation_clip_info_cache[i].name)
            {
                return animation_clip_info_cache[i];
            }
        }
        return null;
    }

    /// <summary>
    /// just_hired is true only when called from Hired, which walks her in from the door itself, so
    /// this skips starting the program at once. Any other call for a hired character without rest
    /// days restarts her program in place.
    /// </summary>
    public void Init(bool just_hired)
    {
        on_the_way_back_from_training = false;
        way_pt_idx = -1;
        // The GameObject name must parse as an integer, because it is the key into the girl data;
        // int.Parse throws on anything else.
        girl_data = Globals.self.GetGirlData(int.Parse(gameObject.name));
        girl_data.girl_ref = this;
        
        work_off = false;

        if (girl_data.hired == true)
        {
            // Links room and data in both directions, so each side can reach the other later
            // through room.girl and girl_data.room_data_ref.
            room = Globals.office_scene.GetRoom(girl_data.room_idx);
            girl_data.room_data_ref = room.room_data_ref;
            girl_data.room_data_ref.girl_data_ref = girl_data;
            room.girl = this;
            room.StatusCanvas.SetActive(true);
            girl_data.install_self_facility();
            
            // Listeners are cleared first because Init can run again for the same room. Adding
            // without clearing would stack one extra handler per call.
            room.tired_icon.GetComponent<Button>().onClick.RemoveAllListeners();
            room.tired_icon.GetComponent<Button>().onClick.AddListener(
                delegate
                {
                    Choosen();
                    SmallCommonWnd.open_rest_days_UI(this);
                }
            );

            room.gifts_icon.GetComponent<Button>().onClick.RemoveAllListeners();
            room.gifts_icon.GetComponent<Button>().onClick.AddListener(
                delegate
                {
                    SmallCommonWnd.open_collect_gifts_UI_in_girl_info(this);
                }
            );

            box_collider.enabled = true;
            // Cancels pending break and idle timers, snaps her to the first coffee waypoint and
            // sets work_off to false, so the branches below start from a known pose.
            StopRestActions();
            if (girl_data.exposure > Mathf.Epsilon)
            {
                room.PlayNewsEffect();
            }
            // A saved holiday resumes here. RestDays rebuilds the timer from the day count, and
            // she is parked hidden at the door until RestDaysOver walks her back.
            if (girl_data.rest_days > 0)
            {
                RestDays(girl_data.rest_days, false);
                transform.position = Globals.office_scene.door.position;
                Visible(false);
            }
            else if (just_hired == false)
            {
                LiveProgramAction();
            }
            // init_in_game_start starts true and is cleared here, so the fan and gift loops start
            // only once per object even if Init runs again.
            if (init_in_game_start)
            {
                BeginAllFansIncreaseAndGiftIncrease();
                init_in_game_start = false;
            }
            // Facilities already bought, with a level above zero, are switched on again in the
            // room.
            for (int i = 0; i < room.room_data_ref.facilities.get_count(); ++i)
            {
                FacilityData one_facility_data = room.room_data_ref.facilities.get_option_data_by_idx(i);
                if (one_facility_data.level > 0)
                {
                    room.ActiveFacility(false, one_facility_data);
                }
            }
        }
        else
        {
            // Unhired characters wait hidden at the door until Hired brings them in.
            transform.position = Globals.office_scene.door.position;
            Visible(false);
        }

        // A positive saved countdown means she was waiting to report when the game was saved. She
        // is registered again and the timer resumes from the saved value; otherwise any leftover
        // registration is dropped.
        if (girl_data.wait_for_report_last_time_save > 0f)
        {
            Globals.self.add_girl_wait_for_report(girl_data);
            girl_data.wait_for_report_last_time = girl_data.wait_for_report_last_time_save;
        }
        else if (girl_data.is_wait_for_report())
        {
            Globals.self.remove_girl_wait_for_report(girl_data);
        }
    }

    /// <summary>
    /// The fan loop's handle is kept in fan_increase_action so RemoveAllFansIncrease can cancel it.
    /// The gift loop keeps no handle and reschedules itself from inside GiftIncrease.
    /// </summary>
    void BeginAllFansIncreaseAndGiftIncrease()
    {
        fan_increase_action = SleepThenCallFunction(girl_data.fans_icon_pop_duration,
                    delegate ()
                    {
                        FanIncrease();
                    }
                );
        float gap_time = get_gift_gain_time_gap();
        GiftIncrease(gap_time);
    }

    /// <summary>
    /// Returns the seconds between gift rolls. On Hell the base is 40/(20+0.003*fans)+0.15, on
    /// Normal the same with +0.2, and any other difficulty keeps 1. On Hell, 0 fans gives 2+0.15 =
    /// 2.15 s and 20000 fans gives 40/80+0.15 = 0.65 s, so more fans mean faster gifts. The result
    /// is divided by the boss PUA gift-speed effect, so an effect of 2 halves the gap.
    /// </summary>
    public float get_gift_gain_time_gap()
    {
        // Returns a neutral 1 s while the global player, scene or boss data is not set.
        if (Globals.self == null || Globals.office_scene == null || Globals.self.boss_data == null)
        {
            return 1f;
        }
        // Fans are floored to a whole count before they enter the formula.
        int girl_fans_count = Mathf.FloorToInt(girl_data.fans_data.fans_count);
        float sweet_point = 1;
        
        if (Globals.self.difficulty == PlayerInfo.Difficulty.Hell)
        {
            sweet_point = 40f / (20f + 0.003f * girl_fans_count) + 0.15f;
        }
        else if (Globals.self.difficulty == PlayerInfo.Difficulty.Normal)
        {
            sweet_point = 40f / (20f + 0.003f * girl_fans_count) + 0.2f;
        }
        float gap_time = sweet_point;
        BossAbilityData pua_data = Globals.self.boss_data.PUA;
        float efficiency = pua_data.get_current_effect_by_type(BossAbilityData.EffectType.increase_gifts_income_speed);
        return gap_time / efficiency;
    }

    /// <summary>
    /// One roll of the gift loop. The gift and amount are drawn now and applied after gap_time. The
    /// callback then starts the next roll with a freshly computed gap, so the interval follows the
    /// fan count and boss effects as they change.
    /// </summary>
    void GiftIncrease(float gap_time)
    {
        if (Globals.self == null || Globals.office_scene == null || Globals.self.boss_data == null)
        {
            return;
        }
        
        // chance runs from 0 to 99. Below 8 (8%) draws a small gift with an amount from the
        // weighted table. 8 or 9 (2%) draws a big gift when any has been developed. 10 to 99 (90%)
        // draws a small gift with its arranged amount.
        int chance = UnityEngine.Random.Range(0, 100);

        int delta = 0;
        GiftData one_gift = null;
        List<GiftData> gift_list = null;

        // With fewer than one fan nothing is gained, but the loop still reschedules below.
        if (girl_data.fans_data.fans_count < 1f)
        {
            delta = 0;
        }
        else
        {
            if (chance < 8)
            {
                // The random index needs the developed small-gift list to be non-empty.
                gift_list = Globals.self.get_developed_gifts(Globals.self.small_gifts_list);
                one_gift = gift_list[UnityEngine.Random.Range(0, gift_list.Count)];

                int[] rewards = { 1314, 999, 888, 777, 666, 520, 365, 250, 222, 111, 99, 88, 66, 55, 44, 33, 22, 11, 10, 8 };
                // The weights sum to 100, so every second_index from 0 to 99 lands on exactly one
                // reward. The loop keeps a running total. For second_index 3, the totals before
                // entries 0 to 3 are 0, 1, 2 and 3, and 3 < 3+1 picks rewards[3]. For 99 it falls
                // through to the last entry, whose range is 85 to 99.
                int[] chances = { 1, 1, 1, 1, 1, 2, 2, 2, 2, 4, 4, 4, 4, 6, 6, 6, 10, 14, 14, 15 };

                int second_index = UnityEngine.Random.Range(0, 100);
                int temp = 0;
                for (int i = 0; i < rewards.Length; ++i)
                {
                    if (second_index < (temp + chances[i]))
                    {
                        delta = rewards[i];
                        break;
                    }
                    else
                    {
                        temp += chances[i];
                    }
                }
            }
            else if (chance < 10)
            {
                gift_list = Globals.self.get_developed_gifts(Globals.self.big_gifts_list);
                // When no big gift has been developed yet, this roll falls back to a small gift.
                if (gift_list.Count == 0)
                {
                    gift_list = Globals.self.get_developed_gifts(Globals.self.small_gifts_list);
                    one_gift = gift_list[UnityEngine.Random.Range(0, gift_list.Count)];
                    delta = girl_data.arrange_result.get_gift_gain_count(one_gift);
                }
                else
                {
                    one_gift = gift_list[UnityEngine.Random.Range(0, gift_list.Count)];
                    delta = girl_data.arrange_result.get_gift_gain_count(one_gift);
                }
            }
            else
            {
                gift_list = Globals.self.get_developed_gifts(Globals.self.small_gifts_list);
                one_gift = gift_list[UnityEngine.Random.Range(0, gift_list.Count)];
                delta = girl_data.arrange_result.get_gift_gain_count(one_gift);
            }
        }

        SleepThenCallFunction(gap_time,
                    delegate ()
                    {
                        // Gains are dropped while she is on holiday. rest_days is read when the
                        // timer fires, not when the roll was made.
                        if (delta > 0 && girl_data.rest_days == 0)
                        {
                            GiftGain one_gift_gain_item = girl_data.get_gift_gain_ref_by_gift_data(one_gift);
                            // Outside a joint live session, the gain goes to her own gift list. If
                            // her info panel is open it goes into that panel too, and a big gift
                            // also triggers the big-gift display.
                            if (another_girl_live_with == null)
                            {
                                one_gift_gain_item.count += delta;
                                if (Globals.office_scene.choosen_girl == this)
                                {
                                    Globals.office_scene.girl_info.gifts_list.add_gifts(one_gift_gain_item.data_ref, delta);
                                    if (one_gift_gain_item.data_ref.is_big_gift)
                                    {
                                        Globals.office_scene.show_big_gift(girl_data, one_gift_gain_item.data_ref, delta);
                                    }                               
                                    Globals.office_scene.girl_info.UpdateUI();
                                }
                            }
                            else
                            {
                                // During a joint session, gains go to the separate live-with list,
                                // matched by gift name. The window keeps the host's gifts and the
                                // partner's in separate lists, and the big-gift display names
                                // whichever of the two received it.
                                int index = girl_data.gift_gain_list_in_live_with.FindIndex(
                                    delegate (GiftGain gift_g) {
                                        return gift_g.data_ref.name == one_gift_gain_item.data_ref.name;
                                    }
                                );
                                girl_data.gift_gain_list_in_live_with[index].count += delta;

                                Globals.office_scene.live_with_wnd.UpdateScore(this);
                                Girl host_girl_ref = Globals.office_scene.live_with_wnd.host_girl_ref;
                                if (this == host_girl_ref)
                                {
                                    Globals.office_scene.live_with_wnd.host_gifts_list.add_gifts(one_gift_gain_item.data_ref, delta);
                                    if (one_gift_gain_item.data_ref.is_big_gift)
                                    {
                                        Globals.office_scene.show_big_gift(host_girl_ref.girl_data, one_gift_gain_item.data_ref, delta);
                                    }
                                }
                                else
                                {
                                    Globals.office_scene.live_with_wnd.another_gifts_list.add_gifts(one_gift_gain_item.data_ref, delta);
                                    if (one_gift_gain_item.data_ref.is_big_gift)
                                    {
                                        Globals.office_scene.show_big_gift(host_girl_ref.another_girl_live_with.girl_data, one_gift_gain_item.data_ref, delta);
                                    }
                                }
                            }
                        }
                        // Rescheduling happens whether or not anything was gained, so the loop
                        // stops only through the early return at the top.
                        GiftIncrease(get_gift_gain_time_gap());
                    }
                );
    }

    /// <summary>
    /// Cancels the fan loop handle and the gift icon handle when they are set. The gift roll chain
    /// started by GiftIncrease keeps no handle and is not touched here.
    /// </summary>
    void RemoveAllFansIncrease()
    {
        if (fan_increase_action != null)
        {
            RemoveAction(ref fan_increase_action);
        }
        if (gift_increase_icon_action != null)
        {
            RemoveAction(ref gift_increase_icon_action);
        }
    }

    /// <summary>
    /// Besides base visibility, the collider follows too, so a hidden character cannot be clicked,
    /// and the bag renderer hides along with her.
    /// </summary>
    public override void Visible(bool visibility)
    {
        base.Visible(visibility);
        box_collider.enabled = visibility;
        bag.GetComponent<Renderer>().enabled = visibility;
    }

    /// <summary>
    /// Order matters. room_idx is picked before Init, because Init reads it to find the room.
    /// Init(true) resets work_off to false through StopRestActions, so work_off and
    /// just_enter_office are set afterwards. While they stay set, Choosen shows the on-the-way tip;
    /// MoveEnd clears just_enter_office when she reaches her desk.
    /// </summary>
    public void Hired()
    {
        girl_data.room_idx = Globals.office_scene.GetUnusedRoom();
        girl_data.hired = true;
        girl_data.resign = false;
        girl_data.resume = false;
        Init(true);
        girl_data.save_to_file();
        BackRoom(false);
        work_off = true;
        just_enter_office = true;
        room.room_door.Play("Door_1_Openning");
    }

    /// <summary>
    /// The speech bubble canvas is reparented under her so it follows her as she moves.
    /// </summary>
    public override void Start()
    {
        base.Start();
        float_lines_canvas.transform.parent = transform;
    }

    /// <summary>
    /// Clicking her while work_off is set shows a tip instead of her info panel. The tip is chosen
    /// in priority order: resigned, then on holiday, then newly hired and walking in, then
    /// returning from holiday, and otherwise a coffee break.
    /// </summary>
    public void Choosen()
    {
        if (work_off)
        {
            string tip;
            string tip_title;
            string tip_title_r;
            Sprite tip_icon;
            Sprite portrait;
            if (girl_data.resign)
            {
                tip_icon = Resources.Load<Sprite>("UI/icon_vacation");
                tip = "girl_already_resigned";
                tip_title_r = "already_resigned_title";
            }
            else if (girl_data.rest_days > 0)
            {
                tip_icon = Resources.Load<Sprite>("UI/icon_vacation");
                tip = "going_holidays";
                tip_title_r = "she_going_holidays";
            }
            else if (just_enter_office == true)
            {
                tip_icon = Resources.Load<Sprite>("UI/icon_NewGirl");
                tip = "on_the_way_to_work";
                tip_title_r = "she_on_the_way_back";
            }
            else if (on_the_way_back_from_rest == true)
            {
                tip_icon = Resources.Load<Sprite>("UI/icon_vacation");
                tip = "on_the_way_to_work";
                tip_title_r = "she_back_from_rest";
            }
            else
            {
                tip_icon = Resources.Load<Sprite>("UI/icon_coffee");
                tip = "off_a_little_while";
                tip_title_r = "in_break";
            }
            tip_title = "oh_ok";
            string title_name = girl_data.stage_name;

            portrait = girl_data.portrait_static;
            BigCommonWnd.open_thank_boss_UI(title_name, tip, tip_title, tip_title_r, tip_icon, portrait, null, null);
        }
        else
        {
            // Opening her info also advances the tutorial when it is waiting on exactly this step.
            Globals.office_scene.choosen_girl = this;
            Globals.office_scene.girl_info.Open();
            if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.check_girl_info_player_move)
            {
                ++Globals.self.assist_idx;
                Globals.office_scene.NextAssist();
            }
        }
        // With test_wechat on and no client yet, the accumulator is set to 1. The next FanIncrease
        // tick adds gifts_increase and then checks for >= 1, so it starts a client chat.
        if (Globals.test_wechat && girl_data.client == null)
        {
            girl_data.supreme_vips_delta_accumulate = 1;
        }
    }

    /// <summary>
    /// Swaps every material slot of each renderer for edge_mat and keeps the slot count. The
    /// originals stay in the caches filled in Awake.
    /// </summary>
    public void HighLight()
    {
        for(int i = 0; i < meshRenderers.Length; ++i)
        {
            Material[] mats = new Material[meshRenderers[i].materials.Length];
            for(int j = 0; j < mats.Length; ++j)
            {
                mats[j] = edge_mat;
            }
            meshRenderers[i].materials = mats;
        }
        for (int i = 0; i < skinnedMeshRenderers.Length; ++i)
        {
            Material[] mats = new Material[skinnedMeshRenderers[i].materials.Length];
            for (int j = 0; j < mats.Length; ++j)
            {
                mats[j] = edge_mat;
            }
            skinnedMeshRenderers[i].materials = mats;
        }
    }

    /// <summary>
    /// Restores materials by index from the Awake caches, skipping null renderer entries.
    /// </summary>
    public void HighLightOff()
    {
        for (int i = 0; i < meshRenderers.Length; ++i)
        {
            if (meshRenderers[i] != null)
            {
                meshRenderers[i].materials = mesh_mats_cache[i];
            }
        }
        for (int i = 0; i < skinnedMeshRenderers.Length; ++i)
        {
            if (skinnedMeshRenderers[i] != null)
            {
                skinnedMeshRenderers[i].materials = skinned_mesh_mats_cache[i];
            }
        }
    }

    /// <summary>
    /// Starts a walk away from the desk. auto_back true follows the coffee waypoints for a break;
    /// false follows the door waypoints carrying the bag. way_pt_idx 0 with step +1 walks the path
    /// forward. work_off is set after StopLiveProgramAction because that call resets it to false.
    /// </summary>
    void WorkDayOff(bool auto_back)
    {
        way_pt_idx = 0;
        StopLiveProgramAction();
        work_off = true;
        if (auto_back)
        {
            animator.Play("walk_0");
            MoveToNextPoint(auto_back, 1, room.way_to_coffee_points);
        }
        else
        {
            animator.Play("walk_1");
            bag.gameObject.SetActive(true);
            MoveToNextPoint(auto_back, 1, room.way_to_door_points);
        }
        room.GirlStatuIconsVisible(false);
    }

    /// <summary>
    /// Called when a walk finishes. A positive idx_delta means she reached the far end of a path;
    /// otherwise she has come back to her desk.
    /// </summary>
    protected override void MoveEnd(bool auto_back, int idx_delta, Transform[] points)
    {
        base.MoveEnd(auto_back, idx_delta, points);
        if (idx_delta > 0)
        {
            // At the door, a holiday or escort (rest_time set) hides her, and a resignation also
            // frees the room index and saves. At the coffee spot she turns to the last waypoint's
            // facing and starts the rest animation, then use_phone once it has played.
            if (girl_data.rest_time != null)
            {
                Visible(false);
            }
            else if (girl_data.resign)
            {
                Visible(false);
                girl_data.room_idx = -1;
                Globals.self.save_to_file();
            }
            else
            {
                transform.rotation = points[points.Length - 1].rotation;
                animator.Play("rest_start");
                // Here and in the other rest timers, clip lengths are divided by 1.5, so each
                // timer fires after two thirds of the clip's length.
                use_phone_action = SleepThenCallFunction(GetAnimClip("rest_start").length / 1.5f,
                    delegate () {
                        use_phone();
                    }
                );
            }
        }
        else
        {
            // Back at the desk: the icons return, the program restarts, the walking flags clear,
            // and a chat timer paused by LeaveOffice resumes.
            room.GirlStatuIconsVisible(true);
            LiveProgramAction();
            just_enter_office = false;
            on_the_way_back_from_rest = false;
            on_the_way_back_from_training = false;
            if (wait_for_next_talk_action != null)
            {
                wait_for_next_talk_action.paused = false;
            }
            // Only returns through the door carry the bag, so only those put it away.
            if (auto_back == false)
            {
                bag.gameObject.SetActive(false);
            }
            if (girl_data.exposure > Mathf.Epsilon)
            {
                room.PlayNewsEffect();
            }
        }
    }

    /// <summary>
    /// In 90% of breaks she shows the phone and plays one of rest_0 to rest_2, picked at random
    /// (the int overload of Random.Range excludes 3). After two thirds of that clip she settles
    /// into rest_0 and BackRoom(true) starts. The other 10% just play rest_0 and go back after 2 s.
    /// </summary>
    void use_phone()
    {
        if (UnityEngine.Random.Range(0f, 1f) < 0.9f)
        {
            phone.SetActive(true);
            int next_status = UnityEngine.Random.Range(0, 3);
            string next_status_name = "rest_" + next_status;
            animator.Play(next_status_name);

            rest_anim_action = SleepThenCallFunction(GetAnimClip(next_status_name).length / 1.5f,
                delegate()
                {
                    animator.Play("rest_0");
                }
            );
            back_room_action = SleepThenCallFunction(GetAnimClip(next_status_name).length / 1.5f,
                delegate ()
                {
                    BackRoom(true);
                }
            );
            if (next_status == 2)
            {
                generate_float_lines("girl_use_phone_line_3");
            }
            else
            {
                int random_line_idx = UnityEngine.Random.Range(0, 3);//0,1,2
                generate_float_lines("girl_use_phone_line_" + random_line_idx);
            }
            
        }
        else
        {
            animator.Play("rest_0");
            back_room_action = SleepThenCallFunction(2f,
                delegate ()
                {
                    BackRoom(true);
                }
            );
        }
    }

    /// <summary>
    /// Brings her back to the desk. auto_back true ends a coffee break: the recovered tiredness is
    /// shown as a whole percent (a ratio of 0.25 shows 25 between the prefix and "%") and applied.
    /// After the rest_end clip she walks the coffee path backwards from its last point. false
    /// returns her through the door, starting at the last door waypoint and walking that path
    /// backwards.
    /// </summary>
    void BackRoom(bool auto_back)
    {
        // Made visible first because returns through the door start from a hidden state.
        Visible(true);
        if (auto_back)
        {
            phone.SetActive(false);
            room.tired_recover.gameObject.SetActive(true);
            room.tired_recover.prefix = MultiLanguageTable.GetText("tired_recover");
            room.tired_recover.suffix = "%";
            room.tired_recover.world_space_tip(room.tired_recover.prefix + (100f * girl_data.get_coffee_tired_recover()).ToString("F0") + room.tired_recover.suffix, Color.black, Color.black, transform, 0, 0.25f);
            girl_data.TiredRecoverByRatio(girl_data.get_coffee_tired_recover());
            animator.Play("rest_end");

            rest_end_to_walk_back_action =
                SleepThenCallFunction(GetAnimClip("rest_end").length / 1.5f,
                    delegate ()
                    {
                        animator.Play("walk_0");
                        way_pt_idx = room.way_to_coffee_points.Length - 1;
                        MoveToNextPoint(false, -1, room.way_to_coffee_points);
                    }
            );
        }
        else
        {
            animator.Play("walk_1");
            way_pt_idx = room.way_to_door_points.Length - 1;
            transform.position = room.way_to_door_points[room.way_to_door_points.Length - 1].position;
            MoveToNextPoint(false, -1, room.way_to_door_points);
        }

        Globals.self.save_to_file();
    }

    /// <summary>
    /// Adds delta_time to the skill timer that matches the current program and takes it from the
    /// others, each scaled by the program's weight; afterwards each timer is floored at zero. For
    /// sing with delta_time 2, talk drops by 0.4, art gains 2 and game drops by 2. Programs not
    /// listed lose delta_time on all three.
    /// </summary>
    public void LiveProgramDuration(float delta_time)
    {
        GirlData.AbilitySkilledData skilled = girl_data.attractive_ability_data.ability_skilled_data;
        switch (girl_data.live_programs.current)
        {          
            case LiveProgramData.LiveProgram.talk:
                {
                    skilled.valid_duration_talk += delta_time;
                    skilled.valid_duration_game -= delta_time;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.taobao:
                {
                    skilled.valid_duration_talk += delta_time * 0.7f;//淘宝主播正常带货也能锻炼聊天技能
                    skilled.valid_duration_game -= delta_time;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.eat:
                {
                    skilled.valid_duration_talk += delta_time * 0.5f;
                    skilled.valid_duration_game -= delta_time;
                    skilled.valid_duration_art -= delta_time;
                }
                break;          
            case LiveProgramData.LiveProgram.sing:
                {
                    skilled.valid_duration_talk -= delta_time * 0.2f;
                    skilled.valid_duration_art += delta_time;
                    skilled.valid_duration_game -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.dance:
                {
                    skilled.valid_duration_talk -= delta_time * 0.2f;
                    skilled.valid_duration_art += delta_time * 1.2f;
                    skilled.valid_duration_game -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.yoga:
                {
                    skilled.valid_duration_talk += delta_time * 0.2f;
                    skilled.valid_duration_art += delta_time;
                    skilled.valid_duration_game -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.zhai_dance:
                {
                    skilled.valid_duration_talk += delta_time * 0.3f;
                    skilled.valid_duration_art += delta_time;
                    skilled.valid_duration_game -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.guang_bo_ti_cao:
                {
                    skilled.valid_duration_talk -= delta_time * 0.2f;
                    skilled.valid_duration_art += delta_time;
                    skilled.valid_duration_game -= delta_time;
                }
                break;                              
            case LiveProgramData.LiveProgram.pubg:
                {
                    skilled.valid_duration_talk += delta_time * 0.5f;
                    skilled.valid_duration_game += delta_time;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.dota:
                {
                    skilled.valid_duration_talk += delta_time * 0.5f;
                    skilled.valid_duration_game += delta_time;
                    skilled.valid_duration_art -= delta_time;
                }
                break;                
            case LiveProgramData.LiveProgram.game_3dm:
                {
                    skilled.valid_duration_talk += delta_time * 0.7f;
                    skilled.valid_duration_game += delta_time * 0.8f;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.game_steam_4399:
                {
                    skilled.valid_duration_talk += delta_time * 0.7f;
                    skilled.valid_duration_game += delta_time * 0.8f;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.wang_zhe_rong_yao:
                {
                    skilled.valid_duration_talk += delta_time * 0.5f;
                    skilled.valid_duration_game += delta_time * 0.7f;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.tan_wan_lan_yue:
                {
                    skilled.valid_duration_talk += delta_time * 0.5f;
                    skilled.valid_duration_game += delta_time * 0.6f;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.mi_ni_block:
                {
                    skilled.valid_duration_talk += delta_time * 0.2f;
                    skilled.valid_duration_game += delta_time * 0.5f;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.lol:
                {
                    skilled.valid_duration_talk += delta_time * 0.5f;
                    skilled.valid_duration_game += delta_time;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.fate_go:
                {
                    skilled.valid_duration_talk += delta_time * 0.8f;
                    skilled.valid_duration_game += delta_time * 0.2f;
                    skilled.valid_duration_art -= delta_time;
                }
                break;
            case LiveProgramData.LiveProgram.cam_girls:
                {
                    // This is the only program that grows all three timers at once.
                    skilled.valid_duration_talk += delta_time;
                    skilled.valid_duration_game += delta_time;
                    skilled.valid_duration_art += delta_time;
                }
                break;
            default:
                {
                    skilled.valid_duration_art -= delta_time;
                    skilled.valid_duration_game -= delta_time;
                    skilled.valid_duration_talk -= delta_time;
                }
                break;
        }
        // Timers never go below zero, so a long stretch on one program cannot push the others
        // negative.
        if (skilled.valid_duration_art <= 0)
        {
            skilled.valid_duration_art = 0;
        }

        if (skilled.valid_duration_game <= 0)
        {
            skilled.valid_duration_game = 0;
        }

        if (skilled.valid_duration_talk <= 0)
        {
            skilled.valid_duration_talk = 0;
        }
    }

    /// <summary>
    /// Per-tick upkeep. delta_time feeds only the skill timers, multiplied by the scene's time
    /// speed-up. Tiredness, satisfaction and exposure change by fixed steps per call.
    /// </summary>
    public void data_increase_once_in_a_while(float delta_time)
    {
        if (girl_data.rest_time != null)
        {
            string time_last_str = Globals.GetTimeLastStr(girl_data.rest_time.time_need, true);
            room.leaving_last_time.text = time_last_str;
        }

        if (girl_data.hired == true)
        {
            if (girl_data.rest_time == null && work_off == false)
            {
                // In a joint live session, tiredness rises by twice tired_increase and the skill
                // timers are not advanced.
                if (talk_in_live_with != null)
                {
                    girl_data.tired += girl_data.tired_increase * 2;
                }
                else
                {
                    LiveProgramDuration(delta_time * Globals.office_scene.get_time_speed_up_rate());
                    // Streaming tires her only once the tutorial has reached
                    // welcome_and_need_help_or_not.
                    if (Globals.self.assist_idx >= PlayerInfo.AssistTutorial.welcome_and_need_help_or_not)
                    {
                        LiveProgramData current_live_program = girl_data.live_programs.get_current_option_data();
                        girl_data.tired += girl_data.get_tired_decrease_when_live_programe();
                    }

                    // Above 0.70, tiredness costs satisfaction each tick, and satisfaction is kept
                    // within 0 to 1. Tiredness itself is capped at 1 afterwards, and the tired
                    // icon shows above 0.5.
                    if (girl_data.tired > 0.70f)
                    {
                        girl_data.satisfaction -= girl_data.get_satisfaction_decrease_when_too_tired();
                        girl_data.satisfaction = Mathf.Clamp01(girl_data.satisfaction);
                    }
                    if (girl_data.tired > 1)
                    {
                        girl_data.tired = 1;
                    }
                    if (girl_data.tired > 0.5f)
                    {
                        room.tired_icon.SetActive(true);
                    }
                    else
                    {
                        room.tired_icon.SetActive(false);
                    }
                    // The gifts icon appears once uncollected gift value exceeds the larger of a
                    // tenth of last month's cash increase and 100, or exceeds 10000 outright. With
                    // last month at 5000 the threshold is max(500, 100) = 500. With 200000 it
                    // would be 20000, but any value above 10000 already shows the icon.
                    if (girl_data.get_gifts_gain_total_value(girl_data.gift_gain_list) > Math.Max(Globals.self.cash_increase_previous_month / 10f, 100) || girl_data.get_gifts_gain_total_value(girl_data.gift_gain_list) > 10000)
                    {
                        room.gifts_icon.SetActive(true);
                    }
                    else
                    {
                        room.gifts_icon.SetActive(false);
                    }
                }
            }
            else
            {
                room.tired_icon.SetActive(false);
                room.gifts_icon.SetActive(false);
            }
        }

        // Exposure decays by exposure_decrease each tick; once it is below Mathf.Epsilon,
        // ResetExposure runs, including when it was already zero.
        if (girl_data.exposure > Mathf.Epsilon)
        {
            girl_data.exposure -= girl_data.exposure_decrease;
        }
        if (girl_data.exposure < Mathf.Epsilon)
        {
            girl_data.ResetExposure();
        }
    }

    /// <summary>
    /// The fan tick. Per-second increases run only while she streams, while
    /// increase_per_seconds_ignore_holiday runs for any hired character. IncreaseIcon then
    /// reschedules this method after fans_icon_pop_duration, so the loop continues even for unhired
    /// characters and stops only through the early return.
    /// </summary>
    void FanIncrease()
    {
        if(Globals.self == null || Globals.self.boss_data == null)
        {
            return;
        }
        if (girl_data.hired == true)
        {
            if(work_off == false && girl_data.rest_time == null && talk_in_live_with == null)
            {
                // A new supreme VIP gathers while she streams; once a whole one is there and she has
                // no client, he writes to her on WeChat.
                girl_data.supreme_vips_delta_accumulate += girl_data.gifts_increase;
                if (girl_data.supreme_vips_delta_accumulate >= 1f && girl_data.client == null)
                {
                    // Only one whole VIP is taken per tick; any surplus stays in the accumulator.
                    girl_data.supreme_vips_delta_accumulate -= 1f;
                    ++girl_data.supreme_vips;
                    AskGoToWechat();
                }
                girl_data.increase_per_seconds();         
            }
            girl_data.increase_per_seconds_ignore_holiday();
        }
        IncreaseIcon(room.fan_increase_prefab, ref fan_increase_action, girl_data.fans_icon_pop_duration,
                    delegate ()
                    {
                        FanIncrease();
                    }
                );
    }

    /// <summary>
    /// Spawns a floating fan-change label, then stores the next timer into the caller's field
    /// through the ref parameter, which is how fan_increase_action stays cancellable. Labels appear
    /// only while she streams and the per-second rate is above 0.8 in size. A falling rate shows
    /// only if she still has fans.
    /// </summary>
    void IncreaseIcon(GameObject increase_prefab, ref Cocos2dAction increase_icon_action, float PopDuration, UnityAction action)
    {

        if (girl_data.girl_ref.work_off == false && girl_data.rest_time == null)
        {
            if (girl_data.fans_increase_data.fans_increase_count_per_second > 0.8f || (girl_data.fans_increase_data.fans_increase_count_per_second < -0.8f && girl_data.fans_data.fans_count > 0))
            {
                // The clone copies the prefab's parent, position, scale and rotation, so it
                // appears where the template sits. It is destroyed after its float duration.
                GameObject one_increase = UnityEngine.Object.Instantiate(increase_prefab) as GameObject;
                one_increase.SetActive(true);
                one_increase.transform.SetParent(increase_prefab.gameObject.transform.parent);
                one_increase.transform.position = increase_prefab.transform.position;
                one_increase.transform.localScale = increase_prefab.transform.localScale;
                one_increase.transform.rotation = increase_prefab.transform.rotation;
                PopTipInOffice increase_ui = one_increase.GetComponent<PopTipInOffice>();

                // Only positive rates get a "+"; negative ones rely on the number's own sign.
                if (girl_data.fans_increase_data.fans_increase_count_per_second > 0f)
                {
                    increase_ui.prefix = "+";
                }
                else
                {
                    increase_ui.prefix = "";
                }
                increase_ui.SetDeltaByTimeSpeed(girl_data.fans_increase_data.fans_increase_count_per_second, true);
                increase_ui.gameObject.SetActive(true);

                if (Globals.office_scene.choosen_girl == this)
                {
                    Globals.office_scene.girl_info.UpdateUI();
                }
                UnityEngine.Object.Destroy(one_increase, increase_ui.floatDuration);
            }
        }
        if (action != null)
        {
            increase_icon_action = SleepThenCallFunction(PopDuration, action);
        }
    }
    
    /// <summary>
    /// Sends her on holiday for days game days. The real-time length is days*86400 seconds divided
    /// by game_reality_time_rate, so 2 days gives 172800 / game_reality_time_rate. rest_time is set
    /// before LeaveOffice because, once non-null, it makes MoveEnd hide her at the door and
    /// FanIncrease skip streaming gains.
    /// </summary>
    public void RestDays(int days, bool walk_to_leave)
    {
        girl_data.rest_days = days;
        girl_data.rest_time = new RestTimeData();
        girl_data.rest_time.name = "rest";
        girl_data.rest_time.time_need = (days * 60 * 60 * 24) / Globals.game_reality_time_rate;
        // RestDaysOver is stored as the timer's end callback and receives this same GirlData.
        girl_data.rest_time.leaving_over_function = delegate ()
        {
            RestDaysOver(girl_data);
        };
        room.rest_statu_icon.SetActive(true);
        // She joins the player's rest list; fire_girl removes her from it.
        Globals.self.add_rest_girl(girl_data);
        LeaveOffice(walk_to_leave);
        if (girl_data.exposure > Mathf.Epsilon)
        {
            room.StopNewsEffect();
        }
        // Her info panel is closed if it is showing her, since she is no longer at her desk.
        if(Globals.office_scene.girl_info.IsOpen() && Globals.office_scene.choosen_girl == this)
        {
            Globals.office_scene.girl_info.Close();
        }
    }

    /// <summary>
    /// She goes to the rich client for escort days and the company takes her escort fee. Away as on
    /// a holiday, she is hidden and does not stream; the daily upkeep counts the days down and
    /// brings her back to resign.
    /// </summary>
    public void EscortClient()
    {
        girl_data.escort_days = Globals.escort_days;
        ++girl_data.escort_count;
        Globals.office_scene.ChangeCash(girl_data.escort_incoming, null);
        // A fresh rest_time, with no time_need or end callback set here, marks her as away.
        // MoveEnd hides her at the door, and the streaming checks in FanIncrease and
        // data_increase_once_in_a_while skip her.
        girl_data.rest_time = new RestTimeData();
        room.rest_statu_icon.SetActive(true);
        LeaveOffice(true);
        // No rest timer runs for her, so no time left is shown.
        room.leaving_last_time.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs when a holiday timer ends. RestDaysRecover reads rest_days, so the recovery ratio is
    /// computed before rest_days is zeroed; a ratio of 0.4 is applied to tiredness and shown as
    /// 40%. rest_time is cleared first so she streams again once BackRoom(false) has walked her in.
    /// </summary>
    void RestDaysOver(GirlData girl_data)
    {
        girl_data.rest_time = null;
        on_the_way_back_from_rest = true;
        float tired_rest = girl_data.RestDaysRecover(girl_data.rest_days);
        girl_data.rest_days = 0;
        girl_data.TiredRecoverByRatio(tired_rest);
        string tip = girl_data.GetTiredWorkCoef().recover_tip;
        string title_name = girl_data.stage_name;
        string boss_respond = "good";
        string data_text = MultiLanguageTable.GetText("tired_recover") + (tired_rest * 100).ToString("F0") + "%";
        Sprite tip_icon = Resources.Load<Sprite>("UI/icon_vacation");
        Sprite portrait = girl_data.portrait_static;
        // Confirm and close both advance the tutorial step, so dismissing the window either way
        // counts.
        UnityAction confirm_function = delegate () {
            AfterThanksMakeUp();
        };
        UnityAction close_function = delegate () {
            AfterThanksMakeUp();
        };

        BigCommonWnd.open_thank_boss_UI(title_name, tip, boss_respond, data_text, tip_icon, portrait, confirm_function, close_function);
        room.leaving_last_time.gameObject.SetActive(false);
        room.rest_statu_icon.SetActive(false);
        BackRoom(false);
    }

    /// <summary>
    /// Makes her visible so she can walk out through the door, then unhires her. rest_time is
    /// cleared after LeaveOffice starts the walk, so MoveEnd at the door takes the resign branch:
    /// it hides her and frees room_idx.
    /// </summary>
    public void ResignLeaveOffice()
    {
        Visible(true);
        room.StatusCanvas.SetActive(false);
        room.leaving_last_time.gameObject.SetActive(false);
        LeaveOffice(true);
        room.girl = null;
        girl_data.hired = false;
        girl_data.resign = true;
        girl_data.rest_time = null;
    }

    /// <summary>
    /// Shows the remaining time only when rest_time is set, then cancels the break timers.
    /// walk_to_leave true walks her out along the door path. false calls MoveEnd directly as if she
    /// had already arrived, which needs rest_time or resign to be set, because the remaining branch
    /// reads points and points is null here.
    /// </summary>
    void LeaveOffice(bool walk_to_leave)
    {
        if(girl_data.rest_time != null)
        {
            room.leaving_last_time.gameObject.SetActive(true);
            string time_last_str = Globals.GetTimeLastStr(girl_data.rest_time.time_need, true);
            room.leaving_last_time.text = time_last_str;
        }

        StopRestActions();

        if (walk_to_leave)
        {
            WorkDayOff(false);
        }
        else
        {
            MoveEnd(false, 1, null);
        }

        // A pending chat timer is paused while she is away; MoveEnd unpauses it when she returns.
        if (wait_for_next_talk_action != null)
        {
            wait_for_next_talk_action.paused = true;
        }

        Globals.self.save_to_file();
    }

    /// <summary>
    /// Advances the tutorial only when it is at try_train_girl_program, so later holidays do not
    /// skip further steps.
    /// </summary>
    void AfterThanksMakeUp()
    {
        if (Globals.self.assist_idx == PlayerInfo.AssistTutorial.try_train_girl_program)
        {
            ++Globals.self.assist_idx;
            Globals.office_scene.NextAssist();
        }
    }

    public float CollectGifts()
    {
        return 0;
    }

    /// <summary>
    /// Restarts her current program and returns 0.
    /// </summary>
    public float CollectLiveWithGifts()
    {
        LiveProgramAction();
        return 0;
    }

    /// <summary>
    /// Counts the request in the ending statistics, opens the raise window with the month's
    /// earnings and flags asked_raise.
    /// </summary>
    public void AskSalary(float money_earned_during_month)
    {
        ++GameEndingData.girl_ask_salary_times;
        SmallCommonWnd.open_raise_salary_UI(this, true, money_earned_during_month);
        girl_data.asked_raise = true;
    }

    /// <summary>
    /// Stopping the program first sets work_off to false and cancels the break timer. With
    /// talk_in_live_with set, the streaming gains stop and tiredness rises at the doubled live-with
    /// rate.
    /// </summary>
    public void BeginLiveWith(MultiLanguageUIText talk_ui)
    {
        StopLiveProgramAction();
        talk_in_live_with = talk_ui;
    }

    /// <summary>
    /// Restarts her program, which schedules a new break timer and new float lines.
    /// </summary>
    public void EndLiveWith()
    {
        LiveProgramAction();
    }

    /// <summary>
    /// Opens one round of the client chat. The wait handle is cleared because NextWechatTalk's
    /// timer is one of the callers. A client is created only on the first round, and every call
    /// advances its dialogue phase.
    /// </summary>
    public void AskGoToWechat()
    {
        wait_for_next_talk_action = null;
        Globals.office_scene.NewWechatTarget(girl_data.stage_name);
        if (girl_data.client == null)
        {
            girl_data.client = new ClientData();
            girl_data.client.girl_data = girl_data;
            girl_data.client.RandomType();
        }

        girl_data.client.NextDialoguePhase();

        if (last_chating_tip_obj != null)
        {
            last_chating_tip_obj.Chated();
        }

        SmallCommonWnd.open_check_wechat_UI(this, "need-your-instructions");
    }

    /// <summary>
    /// Schedules the next chat round after the client's wechat_duration. The handle is kept so
    /// LeaveOffice can pause it and MoveEnd can resume it; girl_data.client must exist.
    /// </summary>
    public void NextWechatTalk()
    {
        wait_for_next_talk_action = SleepThenCallFunction(girl_data.client.wechat_duration,
                            delegate ()
                            {
                                AskGoToWechat();
                            }
                        );
       
    }

    /// <summary>
    /// Builds the thank-you window directly instead of through open_thank_boss_UI, setting its
    /// texts, portrait and both callbacks.
    /// </summary>
    public void social_train_working(UnityAction confirm_function, UnityAction close_function, int social_lv)
    {
        BigCommonWnd big_common_wnd = BigCommonWnd.CreateWnd();
        Globals.languageTable.SetText(big_common_wnd.thank_boss_UI.thank_words, "social_train_working");
        big_common_wnd.thank_boss_UI.title.text = girl_data.stage_name;
        Globals.languageTable.SetText(big_common_wnd.thank_boss_UI.boss_respond, "good");
        big_common_wnd.portrait_static.sprite = girl_data.portrait_static;
        big_common_wnd.confirm_function = confirm_function;
        big_common_wnd.close_function = close_function;
    }

    /// <summary>
    /// Queues msg_count message keys minus remove_count removed at random, sent in ascending order.
    /// With msg_count 5 and remove_count 2, indices 0 to 4 lose two at random and the three left
    /// are sent as prefix+index. remove_count must not exceed msg_count, since removing from an
    /// empty list throws.
    /// </summary>
    public void RandomMsg(GameObject msg_prefab, string prefix, int msg_count, int remove_count)
    {
        List<int> remain_msgs = new List<int>();
        for (int i = 0; i < msg_count; ++i)
        {
            remain_msgs.Add(i);
        }

        for (; remove_count > 0; remove_count--)
        {
            remain_msgs.RemoveAt(UnityEngine.Random.Range(0, remain_msgs.Count));
        }
        for (int i = 0; i < remain_msgs.Count; ++i)
        {
            int one_msg_idx = remain_msgs[i];
            Inputing(msg_prefab, prefix + one_msg_idx);
        }
    }

    /// <summary>
    /// Entry point for one text message. A pending "need more social train" tip is destroyed first.
    /// If another message is still being typed (msg_wait_action set), this one waits in
    /// msgs_buffer. Msg and _emotion run the oldest buffered entry when they finish, so messages
    /// appear one at a time, in order.
    /// </summary>
    public void Inputing(GameObject msg_prefab, string msg_str)
    {
        if (chating_tip_need_more_social_train != null)
        {
            UnityEngine.Object.Destroy(chating_tip_need_more_social_train.gameObject);
            chating_tip_need_more_social_train = null;
        }
        if (msg_wait_action == null)
        {
            _inputing(msg_prefab, msg_str);
        }
        else
        {
            msgs_buffer.Add(delegate
            {
                _inputing(msg_prefab, msg_str);
            }
            );
        }
    }

    /// <summary>
    /// Shows the typing hint only when this character's chat is the one open: the client's prefab
    /// gets the client hint and any other prefab gets her named hint. The message appears 2 to 5 s
    /// later, and msg_wait_action marks the typing as in progress until then.
    /// </summary>
    void _inputing(GameObject msg_prefab, string msg_str)
    {
        if (this == Globals.office_scene.we_chat.girl)
        {
            if (msg_prefab == Globals.office_scene.we_chat.other_msg_prefab)
            {
                Globals.languageTable.SetText(Globals.office_scene.we_chat.inputing_tip, "client_inputing");
            }
            else
            {
                string her_name = girl_data.stage_name;
                Globals.languageTable.SetText(Globals.office_scene.we_chat.inputing_tip, "girl_inputing", her_name);
            }
        }

        GameObject temp = msg_prefab;
        msg_wait_action = SleepThenCallFunction(UnityEngine.Random.Range(2f, 5f),
            delegate () {
                Msg(temp, msg_str);
            }, true
        );
    }

    /// <summary>
    /// msg_wait_action is cleared first so the buffered entry run below can start typing the next
    /// message. The row is created in every case and kept in msg_ui_refs, but it is activated only
    /// if her chat is open; ShowAllChatsUI activates it later otherwise.
    /// </summary>
    void Msg(GameObject msg_prefab, string msg_str)
    {
        msg_wait_action = null;
        OneChatMsg one_chat_msg = UnityEngine.Object.Instantiate(msg_prefab).GetComponent<OneChatMsg>();
        Globals.languageTable.SetText(one_chat_msg.msg, msg_str);
        one_chat_msg.transform.SetParent(Globals.office_scene.we_chat.msgs_group.transform);
        // z is zeroed in the parent's space, so the new row sits flat in the chat list.
        one_chat_msg.transform.localPosition = new Vector3(one_chat_msg.transform.localPosition.x, one_chat_msg.transform.localPosition.y, 0);
        one_chat_msg.transform.localRotation = msg_prefab.transform.localRotation;
        one_chat_msg.transform.localScale = msg_prefab.transform.localScale;
        msg_ui_refs.Add(one_chat_msg.gameObject);
        if (this == Globals.office_scene.we_chat.girl)
        {
            Globals.office_scene.we_chat.inputing_tip.text = "";
            one_chat_msg.gameObject.SetActive(true);

            
            // Scrolls to the bottom, where the newest row sits, 0.05 s after adding it.
            SleepThenCallFunction(0.05f, delegate
            {
                Globals.office_scene.we_chat.chat_scroll.verticalNormalizedPosition = 0;
            }
            , true
            );
        }

        // Client rows use the client's portrait, so girl_data.client must exist for them.
        if (msg_prefab == Globals.office_scene.we_chat.other_msg_prefab)
        {
            one_chat_msg.head.sprite = girl_data.client.portrait_wechat;
        }
        else
        {
            one_chat_msg.head.sprite = girl_data.portrait_wechat;
        }

        if (msgs_buffer.Count != 0)
        {
            msgs_buffer[0].Invoke();
            msgs_buffer.RemoveAt(0);
        }
    }

    /// <summary>
    /// Emotion images share the same queue and typing lock as text messages.
    /// </summary>
    public void InputEmotion(string img_name)
    {
        if (msg_wait_action == null)
        {
            _inputEmotion(img_name);
        }
        else
        {
            msgs_buffer.Add(delegate
            {
                _inputEmotion(img_name);
            }
            );
        }
    }

    /// <summary>
    /// Emotions always come from her, so the hint is always her named one.
    /// </summary>
    void _inputEmotion(string img_name)
    { 
        if (this == Globals.office_scene.we_chat.girl)
        {
            string her_name = girl_data.stage_name;
            Globals.languageTable.SetText(Globals.office_scene.we_chat.inputing_tip, "girl_inputing", her_name);
        }
        msg_wait_action = SleepThenCallFunction(UnityEngine.Random.Range(2f, 5f),
                    delegate () {
                        _emotion(img_name);
                    }, true
                );
    }

    /// <summary>
    /// Same steps as Msg, with a sprite loaded from a UI resource path in place of text.
    /// </summary>
    void _emotion(string img_name)
    {
        msg_wait_action = null;
        OneChatMsg one_chat_msg = UnityEngine.Object.Instantiate(Globals.office_scene.we_chat.emotion_msg_prefab).GetComponent<OneChatMsg>();
        one_chat_msg.emotion.sprite = Resources.Load<Sprite>("UI/" + img_name);
        one_chat_msg.transform.SetParent(Globals.office_scene.we_chat.msgs_group.transform);
        one_chat_msg.transform.localPosition = new Vector3(one_chat_msg.transform.localPosition.x, one_chat_msg.transform.localPosition.y, 0);
        one_chat_msg.transform.localRotation = Globals.office_scene.we_chat.emotion_msg_prefab.transform.localRotation;
        one_chat_msg.transform.localScale = Globals.office_scene.we_chat.emotion_msg_prefab.transform.localScale;
        msg_ui_refs.Add(one_chat_msg.gameObject);
        one_chat_msg.head.sprite = girl_data.portrait_wechat;
        if (this == Globals.office_scene.we_chat.girl)
        {
            one_chat_msg.gameObject.SetActive(true);
            Globals.office_scene.we_chat.inputing_tip.text = "";
            SleepThenCallFunction(0.05f, delegate
            {
                Globals.office_scene.we_chat.chat_scroll.verticalNormalizedPosition = 0;
            }
            , true);
        }
        

        if (msgs_buffer.Count != 0)
        {
            msgs_buffer[0].Invoke();
            msgs_buffer.RemoveAt(0);
        }
    }

    /// <summary>
    /// Creates a status tip next to the template and remembers it as last_chating_tip_obj, which
    /// AskGoToWechat marks Chated on the next round. Like messages, it is kept in msg_ui_refs and
    /// shown only when her chat is open.
    /// </summary>
    public ChatingTip chating_tip()
    {
        ChatingTip chating_tip = UnityEngine.Object.Instantiate(Globals.office_scene.we_chat.chating_tip_prefab).GetComponent<ChatingTip>();
        chating_tip.Chating();
        chating_tip.transform.SetParent(Globals.office_scene.we_chat.chating_tip_prefab.transform.parent);
        chating_tip.transform.localRotation = Globals.office_scene.we_chat.chating_tip_prefab.transform.localRotation;
        chating_tip.transform.localScale = Globals.office_scene.we_chat.chating_tip_prefab.transform.localScale;
        msg_ui_refs.Add(chating_tip.gameObject);
        last_chating_tip_obj = chating_tip;
        if (this == Globals.office_scene.we_chat.girl)
        {
            chating_tip.gameObject.SetActive(true);
        
            SleepThenCallFunction(0.05f, delegate
            {
                Globals.office_scene.we_chat.chat_scroll.verticalNormalizedPosition = 0;
            }
            , true
            );
        }
        return chating_tip;

    }

    /// <summary>
    /// Queued rather than run at once, so the tip appears after the message being typed. The tip is
    /// kept so the next Inputing call destroys it.
    /// </summary>
    public void need_more_social_train()
    {
        msgs_buffer.Add(delegate
        {
            SleepThenCallFunction(0.5f,
            delegate ()
            {
                chating_tip_need_more_social_train = chating_tip();
                chating_tip_need_more_social_train.need_more_social_train();
            }
            , true
            );
        }
        );
    }

    /// <summary>
    /// supreme_vips drops at once, while the client is cleared only when the queued entry's 2 s
    /// timer fires.
    /// </summary>
    public void lost_a_rich_client()
    {
        msgs_buffer.Add(delegate
        {
            SleepThenCallFunction(2f, delegate ()
            {
                chating_tip().lost_a_rich_client();
                girl_data.client = null;
            }
            , true
            );
        }
        );
        -- girl_data.supreme_vips;
    }

    /// <summary>
    /// Only once she has responded: after 5 s a status tip is added and the next chat round is
    /// scheduled through NextWechatTalk.
    /// </summary>
    public void chat_end_for_now()
    {
        if(girl_data.client.girl_responded)
        {
            SleepThenCallFunction(5f, delegate ()
            {
                chating_tip();
            }
            , true
            );
            SleepThenCallFunction(5f, delegate ()
            {
                NextWechatTalk();
            }
            , true
            );
        }     
    }

    /// <summary>
    /// After 2 s, opens the long-term client window. Confirm and close both call
    /// long_term_client_succeed, so the outcome does not depend on the button pressed.
    /// </summary>
    public void chat_end_at_last()
    {
        if (girl_data.client.girl_responded)
        {
            SleepThenCallFunction(2f, delegate ()
            {
                Globals.office_scene.big_common_wnd = BigCommonWnd.CreateWnd();
                Globals.languageTable.SetText(Globals.office_scene.big_common_wnd.thank_boss_UI.thank_words, "thank_for_long_term_client_advice");
                Globals.languageTable.SetText(Globals.office_scene.big_common_wnd.thank_boss_UI.title, "long_term_client_title");
                Globals.languageTable.SetText(Globals.office_scene.big_common_wnd.thank_boss_UI.boss_respond, "good");
                Globals.office_scene.big_common_wnd.portrait_static.sprite = girl_data.portrait_static;
                Globals.office_scene.big_common_wnd.confirm_function = delegate ()
                {
                    long_term_client_succeed();
                };
                Globals.office_scene.big_common_wnd.close_function = delegate ()
                {
                    long_term_client_succeed();
                };
                Globals.languageTable.SetText(Globals.office_scene.big_common_wnd.thank_boss_UI.data_text, "long_term_client_succeed");
            }, true
            );
        }
    }

    /// <summary>
    /// Ends the client thread. The client's News call happens before the client is cleared, and
    /// only when the player has stored news; the news window opens for her 5 s later.
    /// </summary>
    void long_term_client_succeed()
    {
        chating_tip().long_term_client_succeed();
        Globals.office_scene.RemoveWechatTarget(girl_data.stage_name);
        if (Globals.self.news_storage.Count != 0)
        {
            girl_data.client.News(Globals.office_scene.we_chat.news);
            SleepThenCallFunction(5f, delegate ()
            {
                SmallCommonWnd.open_check_client_news_UI(this);
            }
            , true
            );
        }
        girl_data.client = null;
    }

    /// <summary>
    /// Shows every row and tip ever created for her chat; HideAllChatsUI below does the reverse,
    /// which switches whose thread is visible.
    /// </summary>
    public void ShowAllChatsUI()
    {
        for (int i = 0; i < msg_ui_refs.Count; ++i)
        {
            msg_ui_refs[i].SetActive(true);
        }
    }

    public void HideAllChatsUI()
    {
        for (int i = 0; i < msg_ui_refs.Count; ++i)
        {
            msg_ui_refs[i].SetActive(false);
        }
    }

    public void ChangeLiveProgram(LiveProgramData program_data)
    {
    }

    /// <summary>
    /// Cancels each break, idle, walk and float-line timer that is set, then snaps her to the first
    /// coffee waypoint's position and rotation and sets work_off to false. The fan loop, gift rolls
    /// and chat timers are not touched.
    /// </summary>
    void StopRestActions()
    {
        if (use_phone_action != null)
        {
            RemoveAction(ref use_phone_action);
        }
        if (rest_end_to_walk_back_action != null)
        {
            RemoveAction(ref rest_end_to_walk_back_action);
        }
        if (rest_anim_action != null)
        {
            RemoveAction(ref rest_anim_action);
        }
        if (back_room_action != null)
        {
            RemoveAction(ref back_room_action);
        }
        if (rest_a_while_action != null)
        {
            RemoveAction(ref rest_a_while_action);
        }
        if (Idle_anim_action != null)
        {
            RemoveAction(ref Idle_anim_action);
        }
        if (move_to_next_point_action != null)
        {
            RemoveAction(ref move_to_next_point_action);
        }
        if (in_live_float_lines_loop_action != null)
        {
            RemoveAction(ref in_live_float_lines_loop_action);
        }

        transform.position = room.way_to_coffee_points[0].position;
        transform.rotation = room.way_to_coffee_points[0].rotation;
        work_off = false;
    }

    /// <summary>
    /// Undoes the staging of the current program. It reads live_programs.current, so it must run
    /// before that value changes, as it does in fire_girl. Her position is first reset by
    /// StopRestActions.
    /// </summary>
    public void StopLiveProgramAction()
    {
        StopRestActions();

        if (girl_data.live_programs.current == LiveProgramData.LiveProgram.dance)
        {
            animator.transform.localPosition = Vector3.zero;
            animator.transform.localRotation = Quaternion.identity;
            // Moves her 8 units along her forward, the opposite direction to the shift
            // LiveProgramAction applies for dance; zhai_dance does the same with 16.
            transform.position = transform.position + 8 * transform.forward;
            room.StopDanceEffect();
            audioSource.Stop();
            room.live_chair.SetActive(true);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.sing)
        {
            room.StopSingEffect();
            if (Idle_anim_action != null)
            {
                RemoveAction(ref Idle_anim_action);
            }
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.eat)
        {
            if(room.food == null)
            {
                Debug.LogError(room.gameObject.name);
            }
            room.food.SetActive(false);
            spoon.SetActive(false);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.homework)
        {
            room.book.SetActive(false);
            pen.SetActive(false);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.sleep)
        {
            room.sleep_chair.SetActive(false);
            room.live_chair.SetActive(true);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.yoga)
        {
            room.yoga_blanket.SetActive(false);
            room.live_chair.SetActive(true);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.guang_bo_ti_cao)
        {
            animator.transform.localPosition = Vector3.zero;
            animator.transform.localRotation = Quaternion.identity;
            // guang_bo_ti_cao ends at the first door waypoint instead of at an offset.
            transform.position = room.way_to_door_points[0].position;
            room.StopDanceEffect();
            audioSource.Stop();
            room.live_chair.SetActive(true);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.zhai_dance)
        {
            animator.transform.localPosition = Vector3.zero;
            animator.transform.localRotation = Quaternion.identity;
            transform.position = transform.position + 16 * transform.forward;
            room.StopZhaidanceEffect();
            audioSource.Stop();
            room.live_chair.SetActive(true);
        }
    }

    /// <summary>
    /// Re-places the pose and props for the two programs that use the food chair, without
    /// restarting any timers; other programs are left as they are.
    /// </summary>
    public void re_adjust_actions()
    {
        float_lines_canvas.gameObject.SetActive(false);

        if (girl_data.live_programs.current == LiveProgramData.LiveProgram.eat)
        {
            transform.position = room.food_chair.transform.position;
            FaceTarget(room.food.transform, 1f);
            animator.Play("live_M_eat_1");
            room.food.SetActive(true);
            spoon.SetActive(true);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.homework)
        {
            transform.position = room.food_chair.transform.position;
            FaceTarget(room.book.transform, 1f);
            animator.Play("live_M_study_" + UnityEngine.Random.Range(0, 2));
            room.book.SetActive(true);
            pen.SetActive(true);
        }
    }

    /// <summary>
    /// Starts the current program from a clean state through StopRestActions. Except while
    /// sleeping, float lines start after 2 to 4 s, and the next break comes after a random time
    /// between rest_time_gap_duration.x and .y. Each program then places her and its props;
    /// programs not listed fall to the idle loop. Saves at the end.
    /// </summary>
    public void LiveProgramAction()
    {
        StopRestActions();
        float_lines_canvas.gameObject.SetActive(false);
        if (girl_data.live_programs.current != LiveProgramData.LiveProgram.sleep)
        {
            SleepThenCallFunction(UnityEngine.Random.Range(2f, 4f),
              delegate ()
              {
                  generate_float_lines_loop();
              }
          );

            rest_a_while_action = SleepThenCallFunction(UnityEngine.Random.Range(girl_data.rest_time_gap_duration.x, girl_data.rest_time_gap_duration.y),
                delegate ()
                {
                    Rest_a_while_loop();
                }
            );

        }

        if (girl_data.live_programs.current == LiveProgramData.LiveProgram.dance)
        {
            room.PlayDanceEffect();
            transform.position = transform.position - 8 * transform.forward;
            audioSource.clip = Resources.Load<AudioClip>("Audio/BGM/dance_0") as AudioClip;
            animator.Play("dance_0");
            audioSource.Stop();
            audioSource.Play();
            room.live_chair.SetActive(false);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.zhai_dance)
        {
            room.PlayZhaidanceEffect();
            transform.position = transform.position - 16 * transform.forward;
            audioSource.clip = Resources.Load<AudioClip>("Audio/BGM/Gokurakujoudo") as AudioClip;
            animator.Play("dance_jljt");
            audioSource.Stop();
            audioSource.Play();
            room.live_chair.SetActive(false);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.sing)
        {
            room.PlaySingEffect();
            animator.Play("live_M_sing");

        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.eat)
        {
            if (room.food == null)
            {
                Debug.LogError(room.gameObject.name + room.room_data_ref.savefile_name_temp);
            }
            transform.position = room.food_chair.transform.position;
            FaceTarget(room.food.transform, 1f);
            animator.Play("live_M_eat_1");
            room.food.SetActive(true);
            spoon.SetActive(true);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.homework)
        {
            transform.position = room.food_chair.transform.position;
            FaceTarget(room.book.transform, 1f);
            animator.Play("live_M_study_" + UnityEngine.Random.Range(0, 2));
            room.book.SetActive(true);
            pen.SetActive(true);

        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.sleep)
        {
            transform.position = room.sleep_chair.transform.position;
            // Her yaw becomes the chair's local yaw plus her own, minus 90.
            transform.rotation = Quaternion.Euler(0, room.sleep_chair.transform.localEulerAngles.y + transform.localEulerAngles.y - 90, 0);
            animator.Play("live_M_sleep");
            room.sleep_chair.SetActive(true);
            room.live_chair.SetActive(false);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.yoga)
        {
            transform.position = room.yoga_blanket.transform.position;
            transform.rotation = Quaternion.Euler(0, 90 + transform.rotation.y * 360, 0);
            animator.Play("live_M_yoga");
            room.yoga_blanket.SetActive(true);
            room.live_chair.SetActive(false);
        }
        else if (girl_data.live_programs.current == LiveProgramData.LiveProgram.guang_bo_ti_cao)
        {
            transform.position = transform.position - 8 * transform.forward;
            audioSource.clip = Resources.Load<AudioClip>("Audio/BGM/时代在召唤") as AudioClip;
            animator.Play("live_M_guangboticao");
            audioSource.Stop();
            audioSource.Play();
            room.live_chair.SetActive(false);
            guang_bo_ti_cao_lines_idx = 0;
        }
        else
        {
            Idle_anim_loop();
        }
        Globals.self.save_to_file();
    }

    /// <summary>
    /// Sends her on a coffee break and speaks one of four lines after 0.5 to 2 s. Nothing happens
    /// before the tutorial reaches first_kpi_player_move or during a joint session, and nothing
    /// reschedules the check then; the next break timer comes from the next LiveProgramAction.
    /// </summary>
    public void Rest_a_while_loop()
    {
        if (Globals.self.assist_idx >= PlayerInfo.AssistTutorial.first_kpi_player_move && talk_in_live_with == null)
        {
            WorkDayOff(true);
            string lines = "girl_go_to_rest_line_" + UnityEngine.Random.Range(0, 4);
            SleepThenCallFunction(UnityEngine.Random.Range(0.5f, 2f),
                    delegate ()
                    {
                        generate_float_lines(lines);
                    }
                );
        }
    }

    /// <summary>
    /// Shows one bubble at a time: lines requested while the canvas is already active are dropped.
    /// Layout is forced and the canvas toggled off and on so the bubble takes the size of the new
    /// text. It hides after 3 s.
    /// </summary>
    public void generate_float_lines(string lines)
    {
       if (float_lines != null && !float_lines_canvas.gameObject.activeSelf)
        {
            Globals.languageTable.SetText(float_lines, lines);
            float_lines_canvas.gameObject.SetActive(true);
            ContentSizeFitter[] csf = float_lines_canvas.GetComponentsInChildren<ContentSizeFitter>();
            foreach(ContentSizeFitter one_csf in csf)
            {
                one_csf.SetLayoutHorizontal();
            }
            float_lines_canvas.gameObject.SetActive(false);
            float_lines_canvas.gameObject.SetActive(true);
            SleepThenCallFunction(3f,
                    delegate ()
                    {
                        float_lines_canvas.gameObject.SetActive(false);
                    }
                );
        }
    }

    /// <summary>
    /// Picks a live line through GetNoRepeatRandomNumber with bound 10, passing prevRandNum by ref
    /// so the last pick is kept. Any earlier loop timer is cancelled so only one chain runs. It
    /// then reschedules itself after 10 to 24 whole seconds (the int overload of Random.Range
    /// excludes 25), and it keeps looping even while she is unhired.
    /// </summary>
    public void generate_float_lines_loop()
    {
        int random_num = 10;
        if (girl_data.hired)
        {
            generate_float_lines("girl_live_line_" + Globals.GetNoRepeatRandomNumber(ref prevRandNum, random_num));

        }
        if (in_live_float_lines_loop_action != null)
        {
            RemoveAction(ref in_live_float_lines_loop_action);
        }
        in_live_float_lines_loop_action = SleepThenCallFunction(UnityEngine.Random.Range(10, 25),
                   delegate ()
                   {
                       generate_float_lines_loop();
                   }
               );
    }

    /// <summary>
    /// Holds the last index picked by generate_float_lines_loop.
    /// </summary>
    private int prevRandNum;

    /// <summary>
    /// Moves her to the room at girl_data.room_idx, which must already hold the new room, and
    /// places her at the first door waypoint facing look_at_point. Her program restarts 0.03 s
    /// later, but only if she is neither away nor on a break.
    /// </summary>
    public void up_to_new_office(int room_idx) {
        StopLiveProgramAction();
        room = Globals.office_scene.GetRoom(girl_data.room_idx);
        room.girl = this;
        transform.position = room.way_to_door_points[0].position;
        transform.LookAt(transform.position + room.look_at_point);

        SleepThenCallFunction(0.03f,
                                    delegate ()
                                    {
                                        if (girl_data.rest_time == null && work_off == false)
                                        {
                                            LiveProgramAction();
                                        }
                                    }
                                );
    }

    /// <summary>
    /// Salary becomes lowest_salary times a satisfaction factor, truncated, so 3000 with 1.25 gives
    /// 3750. StopLiveProgramAction runs before the program resets because it undoes the current
    /// program's staging. She is dropped from the report and rest lists and rest_time is cleared
    /// before ResignLeaveOffice, so she walks out and MoveEnd takes the resign branch.
    /// </summary>
    public void fire_girl()
    {
        StopLiveProgramAction();
        girl_data.salary = (int)(girl_data.lowest_salary * girl_data.get_fire_salary_increase_by_satisfaction());

        girl_data.live_programs.set_current(LiveProgramData.LiveProgram.talk);
        girl_data.voices.set_current(VoiceData.VoiceStyle.none_voice);
        girl_data.clothes.set_current(ClothStyleData.ClothStyleType.none_cloth_style);

        Globals.self.wait_for_report_girls.Remove(girl_data);
        girl_data.wait_for_report_last_time = 0f;
        Globals.self.rest_girls.Remove(girl_data);
        girl_data.rest_time = null;
        ResignLeaveOffice();
        Globals.self.save_to_file();
    }

    /// <summary>
    /// The original materials per renderer, filled in Awake and index-aligned with meshRenderers
    /// and skinnedMeshRenderers.
    /// </summary>
    List<Material[]> mesh_mats_cache = new List<Material[]>();
    List<Material[]> skinned_mesh_mats_cache = new List<Material[]>();
    public GirlData girl_data;
    /// <summary>
    /// Handle of the fan loop, rewritten by IncreaseIcon on each tick through its ref parameter.
    /// </summary>
    Cocos2dAction fan_increase_action;
    Cocos2dAction gift_increase_icon_action;
    Cocos2dAction tired_increase_action;
    /// <summary>
    /// Set by WorkDayOff and Hired, and cleared by the next StopRestActions.
    /// </summary>
    public bool work_off;
    bool just_enter_office;
    bool on_the_way_back_from_rest;
    /// <summary>
    /// Non-null while she is in a joint live session; it gates the streaming gains and breaks.
    /// </summary>
    public MultiLanguageUIText talk_in_live_with;
    /// <summary>
    /// The partner in a joint session; when set, GiftIncrease credits the live-with list.
    /// </summary>
    public Girl another_girl_live_with;
    bool on_the_way_back_from_training;

    AnimationClip[] animation_clip_info_cache;
    public Material edge_mat;
    public AudioClip[] hired_voices;
    public AudioClip[] agree_voices;
    public AudioClip[] grateful_voices;
    public AudioClip[] greeting_voices;
    public AudioSource voice_audio;
    Cocos2dAction rest_a_while_action;
    public GameObject bag;
    public GameObject phone;
    public GameObject pen;
    public GameObject spoon;

    Cocos2dAction in_live_float_lines_loop_action;

    public bool greeted;
    public Canvas float_lines_canvas;
    public MultiLanguageUIText float_lines;
    Vector3 float_lines_position_cache;

    Cocos2dAction use_phone_action;
    Cocos2dAction rest_anim_action;
    Cocos2dAction back_room_action;
    Cocos2dAction rest_end_to_walk_back_action;

    bool flag;
    /// <summary>
    /// Pending timer for the next client chat round; it is paused while she is away.
    /// </summary>
    [HideInInspector]
    public Cocos2dAction wait_for_next_talk_action;
    /// <summary>
    /// Set while a message is being typed; new messages queue in msgs_buffer until Msg or _emotion
    /// clears it.
    /// </summary>
    Cocos2dAction msg_wait_action;
    public ChatingTip last_chating_tip_obj;
    ChatingTip chating_tip_need_more_social_train;
    /// <summary>
    /// First-in, first-out queue of deferred chat actions; one entry runs each time a typed message
    /// lands.
    /// </summary>
    public List<UnityAction> msgs_buffer = new List<UnityAction>();
    /// <summary>
    /// Every chat row and tip created for her, toggled as a group by ShowAllChatsUI and
    /// HideAllChatsUI.
    /// </summary>
    public List<GameObject> msg_ui_refs = new List<GameObject>();
    /// <summary>
    /// Makes Init start the fan and gift loops only on its first run.
    /// </summary>
    bool init_in_game_start = true;
    [HideInInspector]
    public int guang_bo_ti_cao_lines_idx;
}
