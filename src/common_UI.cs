/*
 * Holds several UI components that read and write game state through Globals: a self-destroying
 * sprite animation, the award history window and its rows, a background-board shop row, a
 * message-shooting mini-game, a scrolling gift banner and the music player. The award window turns
 * each Record in Globals.self.award_record_list into a row. The mini-game draws good and bad
 * message types from a pool, spawns BulletMsg objects after random delays and moves the chosen
 * girl's bad public opinion index as they are hit. Delayed work goes through
 * SleepThenCallFunction, while BGMPlayer chains tracks with Invoke.
 */
using System;
using UnityEngine;
using Rewired;
using Newtonsoft.Json;


using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;



public class AutoSprite : Actor
{
    public int frame_count = 8;
    public bool clampForever = false;

    public float speed = 1;
    public bool auto_dead = true;

    /// <summary>
    /// Registers and plays one animation named anim, built from frame_count, speed and
    /// clampForever. With auto_dead set, it destroys its own game object after the animation's
    /// speed-adjusted length.
    /// </summary>
    public override  void Awake()
    {
        base.Awake();
        spriteSheet.AddAnim("anim", frame_count, speed, clampForever);
        spriteSheet.Play("anim");
        if (auto_dead)
        {
            SleepThenCallFunction(
                spriteSheet.GetAnimationLengthWithSpeed("anim"), new UnityAction(
                    delegate { UnityEngine.Object.DestroyObject(gameObject); }
                    ), false
                );
        }
    }
}

public class AwardRecord : Window
{
    public AwardRecordUI award_record_prefab;
    public class Record
    {
        public int year;
        public int month;
        public AwardRecordUI record_ui_ref;
        public List<string> texts;

        /// <summary>
        /// Both constructors stamp the record with the current in-game year and month from
        /// Globals.self.date. The list overload stores the caller's list reference rather than a
        /// new list.
        /// </summary>
        public Record()
        {
            texts = new List<string>();
            year = Globals.self.date.Year;
            month = Globals.self.date.Month;
        }
        public Record(List<string> texts)
        {
            this.texts = texts;
            year = Globals.self.date.Year;
            month = Globals.self.date.Month;
        }
    }

    public LayoutGroup layout;

    /// <summary>
    /// Rebuilds the view on every open. It first destroys the game objects of the active
    /// MultiLanguageUIText children under the layout, then adds one row per entry of
    /// Globals.self.award_record_list.
    /// </summary>
    public override void Open()
    {
        base.Open();
        foreach (MultiLanguageUIText  t in layout.GetComponentsInChildren<MultiLanguageUIText>(false))
        {
            Destroy(t.gameObject);
        }
        foreach (Record r in Globals.self.award_record_list)
        {
            New_Record_UI(r);
        }

    }

    public void New_Record_UI(Record record)
    {
        GameObject new_record_ui_go = Instantiate(award_record_prefab.gameObject);
        new_record_ui_go.transform.SetParent(layout.transform);

        new_record_ui_go.transform.localScale = Vector3.one;
        new_record_ui_go.transform.localRotation = Quaternion.identity;
        new_record_ui_go.transform.localPosition = Vector3.zero;

        // Sibling index 0 puts each newly added row at the top, so records added in list order
        // appear last-to-first.
        new_record_ui_go.transform.SetSiblingIndex(0);
        AwardRecordUI new_record_ui = new_record_ui_go.GetComponent<AwardRecordUI>();
        new_record_ui.record_ref = record;
        new_record_ui.update_UI(record.texts);
    }

    public override void Close()
    {
        base.Close();
    }
}
public class AwardRecordUI : MonoBehaviour
{
    public AwardRecord.Record record_ref;
    public MultiLanguageUIText[] texts_ui;
    public MultiLanguageUIText date;
    /// <summary>
    /// Fills text slots in order, skipping every "lose" entry. For example, ["lose", "A", "B"] puts
    /// A in slot 0 and B in slot 1. texts_ui needs at least as many slots as there are non-lose
    /// entries. If nothing was shown, including for an empty list, slot 0 shows the all-lose text
    /// instead.
    /// </summary>
    public void update_UI(List<string> texts)
    {
        int i = 0;
        bool contain_award_text=false;

        foreach(string t in texts)
        {
            if (t == "lose")
            {
                continue;
            }
            texts_ui[i].gameObject.SetActive(true);
            texts_ui[i].text = t;
            contain_award_text = true;
            i++;
        }
        if (!contain_award_text)
        {
            texts_ui[0].gameObject.SetActive(true);
            Globals.languageTable.SetText(texts_ui[0], "award_record_all_lose");
        }
        // record_ref must be set before this call, as New_Record_UI does. The date is the year
        // text followed by the month text.
        date.text = MultiLanguageTable.GetText("date_year",new string[]{record_ref.year.ToString()}) + MultiLanguageTable.GetText("date_month_in_award_record", new string[] { record_ref.month.ToString() });
    }
}
public class BackgroundBoardOptionUI : MonoBehaviour
{
    public GirlData girl_data_ref;
    public ExchangeBackgroundBoard exchange_background_board;
    public Image icon;
    public MultiLanguageUIText option_name;
    public MultiLanguageUIText desc;
    public Button buy_btn;
    public MultiLanguageUIText btn_text;
    public BackgroundBoard background_board;
    public void UpdateUI(BackgroundBoard bg_board, GirlData girl_data, ExchangeBackgroundBoard exchange_background_board)
    {
        this.girl_data_ref = girl_data;
        this.background_board = bg_board;
        this.exchange_background_board = exchange_background_board;
        icon.sprite = background_board.icon;
        Globals.languageTable.SetText(option_name, background_board.style.ToString());
        // Compares against the style of the girl's current board. Any other style gets a priced
        // buy button; the current one shows as in use and cannot be bought. The price uses the F0
        // format, so 1500.6 shows as 1501.
        if (girl_data.room_data_ref.bg_board_datas.get_current_option_data().style != background_board.style)
        {
            Globals.languageTable.SetText(desc, background_board.style.ToString()+"_desc");
            Globals.languageTable.SetText(btn_text, "buy_cost", new string[] { background_board.price.ToString("F0") });
            // Clearing the listeners first keeps a reused row from running buy more than once per
            // click.
            buy_btn.onClick.RemoveAllListeners();
            buy_btn.onClick.AddListener(()=>buy());
            buy_btn.interactable = true;
        }
        else
        {
            Globals.languageTable.SetText(desc, "is_using");
            Globals.languageTable.SetText(btn_text, "already_buy");
            buy_btn.interactable = false;
        }
    }
    public void buy()
    {
        // Hands the purchase to BigCommonWnd, then closes the small window that holds this row.
        BigCommonWnd.open_wait_for_change_bg_board(background_board, this.girl_data_ref.girl_ref);
        exchange_background_board.small_common_wnd.Close();
    }
}
public class BadPublicOpinionShooterWnd : Window
{
    public GameObject bullet_msg_screen;
    public GameObject bad_msg_prefab;
    public GameObject good_msg_prefab;

    public GameObject hit_bad_msg_tip_prefab;
    public GameObject hit_good_msg_tip_prefab;

    public Image bad_public_opinion_circle;

    List<Actor> msg_list = new List<Actor>();

    public GameObject hitted_particles_prefab;

    enum MsgType
    {
        good,
        bad
    }
    List<MsgType> msg_type_pool = new List<MsgType>();
    List<int> msg_idx_needs_harmonize = new List<int>
		{
			0,  
			4,  6,  7,  
			9,  
			10, 
			12, 14, 16, 17, 18, 19,
			21, 22, 
			25, 26, 27, 28, 
			30, 31, 32, 
			35, 36,
			38, 39,
			44, 
			47, 48, 49
		};

    public MultiLanguageUIText cleared;


    int msg_count_max = 30;
    int need_bad_msg_count = 0;
    int good_msg_count = 30;
    int originPrevRandNum;
    public override void Open()
    {
        base.Open();
        girl_ref = Globals.office_scene.choosen_girl;
        // The index is scaled to a whole count and rounded up: an index of 0.234 gives 23.4, so 24
        // bad messages must be shot. The pool then holds those bad entries plus 30 good ones. Game
        // time is paused and the right tag root hidden until Close reverses both.
        need_bad_msg_count = Mathf.CeilToInt(girl_ref.girl_data.bad_public_opinion_data.index * 100);
        good_msg_count = msg_count_max;
        init_msg_type_loop();
        // need_bad_msg_count is an int, so this is a test for zero.
        if (need_bad_msg_count < Mathf.Epsilon)
        {
            Globals.languageTable.SetText(cleared, "no_bad_msgs");
            cleared.gameObject.SetActive(true);
            bullet_msg_screen.SetActive(false);
        }
        else
        {
            cleared.gameObject.SetActive(false);
            bullet_msg_screen.SetActive(true);
            generate_msgs();
        }
        Globals.office_scene.PauseTime(true);
        Globals.office_scene.right_tag_root.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the pool from the current counts. Order does not matter, because create_msg either
    /// scans for the first bad entry or draws a random index.
    /// </summary>
    public void init_msg_type_loop()
    {
        msg_type_pool.Clear();
        for (int i = 0; i < need_bad_msg_count; i++)
        {
            MsgType m = MsgType.bad;
            msg_type_pool.Add(m);
        }
        for (int i = 0; i < good_msg_count; i++)
        {
            MsgType m = MsgType.good;
            msg_type_pool.Add(m);
        }
    }

    public override void Close()
    {
        Globals.office_scene.PauseTime(false);
        Globals.office_scene.right_tag_root.SetActive(true);
        foreach (var msg in msg_list)
        {
            Destroy(msg.gameObject);
        }
        msg_list.Clear();
        base.Close();
        ClearAllActions();
    }
    private void generate_msgs()
    {
        for (int i = 0; i < msg_count_max; i++)
        {
            create_msg();
        }
    }
    int get_bad_msg_count_now()
    {
        int count = 0;
        foreach (var msg in msg_list)
        {
            if (((BulletMsg)msg).is_bad_msg)
            {
                count++;
            }
        }
        return count;
    }
    /// <summary>
    /// Returns at once when no bad messages remain to spawn, so generate_msgs may create fewer than
    /// 30. With a need of 1, the first call spawns the one bad message and the other 29 calls do
    /// nothing.
    /// </summary>
    public void create_msg()
    {
        GameObject msg_obj = null;
        if (need_bad_msg_count == 0)
        {
            return;
        }
        // When msg_list holds no bad message, the first bad pool entry is taken, so a bad target
        // appears while any are still needed.
        if (get_bad_msg_count_now() == 0)
        {
            for (int i = 0; i < msg_type_pool.Count; i++)
            {
                if (msg_type_pool[i] == MsgType.bad)
                {
                    msg_obj = Instantiate(bad_msg_prefab);
                    need_bad_msg_count--;
                    msg_type_pool.RemoveAt(i);
                    break;
                }
            }
        }
        else
        {
            // Otherwise a random pool entry decides. Bad picks are removed from the pool and lower
            // the need; good picks stay in it, so good entries can be drawn any number of times.
            int idx = UnityEngine.Random.Range(0, msg_type_pool.Count);
            if (msg_type_pool[idx] == MsgType.bad)
            {
                msg_obj = Instantiate(bad_msg_prefab);
                need_bad_msg_count--;
                msg_type_pool.RemoveAt(idx);
            }
            else
            {
                msg_obj = Instantiate(good_msg_prefab);
            }
        }


        // The message is added to msg_list right away, so get_bad_msg_count_now already counts it
        // during its hidden delay.
        BulletMsg msg = msg_obj.GetComponent<BulletMsg>();
        msg_list.Add(msg);
        // Text, parent and position are set only after a random 0 to 7 second delay, which
        // staggers arrivals on screen.
        SleepThenCallFunction(UnityEngine.Random.Range(0f, 7f) , new UnityAction(()=>
        {
            if (msg.is_bad_msg)
            {
                int idx = Globals.GetNoRepeatRandomNumber(ref originPrevRandNum, 118);
                
                        
                // When Globals.steam_launch is false, indices listed in msg_idx_needs_harmonize
                // get the bad_msg_harmonized text instead of their own key.
                if (!Globals.steam_launch)
                {
                    if (msg_idx_needs_harmonize.Contains(idx))
                    {
                        Globals.languageTable.SetText(msg.msg_text,"bad_msg_harmonized");
                    }
                    else
                    {
                        Globals.languageTable.SetText(msg.msg_text, "bad_msg_" + idx);
                    }
                }
                else
                {
                    Globals.languageTable.SetText(msg.msg_text, "bad_msg_" + idx);
                }
            }
            else
            {
                Globals.languageTable.SetText(msg.msg_text, "good_msg_" + Globals.GetNoRepeatRandomNumber(ref originPrevRandNum, 54), new string[] { girl_ref.girl_data.stage_name });
            }
            msg_obj.SetActive(true);
            msg_obj.transform.SetParent(bullet_msg_screen.transform);
            // Later siblings draw over earlier ones in UI, so bad messages sit above good ones.
            if (msg.is_bad_msg)
            {
                msg_obj.transform.SetAsLastSibling();
            }
            else
            {
                msg_obj.transform.SetAsFirstSibling();
            }
            msg.init_pos();
        }
            ),true);
    }

    /// <summary>
    /// Hitting a bad message lowers the girl's index by 0.01, floored at 0. It shows a tip and
    /// particles for one second, removes the message, and spawns a replacement if more bad messages
    /// are needed. Hitting a good message raises the index by 0.01 and adds one more bad entry to
    /// both the pool and the need count without spawning it yet; it appears through a later
    /// create_msg.
    /// </summary>
    public void msg_hitted(BulletMsg msg, Vector3 pos)
    {
        if (msg.is_bad_msg)
        {
            GameEndingData.shoot_bad_msg_times++;
            // The equality test fires the achievement only on the exact 1000th hit.
            if (GameEndingData.shoot_bad_msg_times == 1000 && Globals.steam_launch)
            {
                Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.bad_public_shooter_hit_1000);
            }
            girl_ref.girl_data.bad_public_opinion_data.index -= 0.01f;
            if (girl_ref.girl_data.bad_public_opinion_data.index < 0)
            {
                girl_ref.girl_data.bad_public_opinion_data.index = 0;
            }

            GameObject tip = Instantiate(hit_bad_msg_tip_prefab);
            tip.SetActive(true);
            tip.transform.SetParent(this.transform);
            tip.transform.localScale = Vector3.one;
            tip.transform.localRotation = Quaternion.identity;
            tip.transform.position = new Vector3(pos.x, pos.y, 0);
            tip.GetComponent<PopTipInOffice>().SetDelta(1.0f);
            SleepThenCallFunction(1.0f, new UnityAction(
                () =>
                {
                    Destroy(tip);
                }
                ), true);

            GameObject particles_go = Instantiate(hitted_particles_prefab);
            particles_go.SetActive(true);
            particles_go.transform.SetParent(this.transform);
            particles_go.transform.localScale = Vector3.one;
            particles_go.transform.localRotation = Quaternion.identity;
            Touch origin_finger = Globals.input.GetFingerByID(0);
            particles_go.transform.position = new Vector3(pos.x, pos.y, 0);
            // Random.Range with ints excludes the upper bound, so this picks clips 0 to 2, and the
            // good-hit branch below picks error_1 to error_7.
            particles_go.GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>("Audio/exploding-lightbulb-" + UnityEngine.Random.Range(0, 3)));
            Destroy(particles_go, 1);
            destroy_msg(msg);
            if (need_bad_msg_count > 0)
            {
                create_msg();
            }
        }
        else
        {
            girl_ref.girl_data.bad_public_opinion_data.index += 0.01f;
            need_bad_msg_count++;
            MsgType m = MsgType.bad;
            msg_type_pool.Add(m);

            GameObject tip = Instantiate(hit_good_msg_tip_prefab);
            tip.SetActive(true);
            tip.transform.SetParent(this.transform);
            tip.transform.localScale = Vector3.one;
            tip.transform.localRotation = Quaternion.identity;
            tip.transform.position = new Vector3(pos.x, pos.y, 0);
            tip.GetComponent<PopTipInOffice>().SetDelta(1.0f);
            SleepThenCallFunction(1.0f, new UnityAction(
                () =>
                {
                    Destroy(tip);
                }
                ), true);

            msg.GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>("Audio/error_" + UnityEngine.Random.Range(1, 8).ToString()));
            msg.GetComponent<UIColorChanger>().DarkBlinkText();

        }

        // The window counts as cleared only when nothing is left to spawn and no bad message
        // remains in msg_list, including those still waiting to appear.
        if (need_bad_msg_count == 0 && get_bad_msg_count_now() == 0)
        {
            Globals.languageTable.SetText(cleared, "all_cleared");
            all_clear();
            cleared.gameObject.SetActive(true);
            bullet_msg_screen.SetActive(false);
        }
    }

    public void all_clear()
    {
        // Calls ClearAllActions before sending every remaining message off with quickly_move.
        ClearAllActions();
        foreach (var msg in msg_list)
        {
            ((BulletMsg)msg).quickly_move();
        }
    }

    public void destroy_msg(BulletMsg msg)
    {
        // Removing the message from msg_list first keeps later bad-message counts from including
        // it.
        msg_list.Remove(msg);
        Destroy(msg.gameObject);
    }

    public override void Awake()
    {
        base.Awake();
    }
}
public class Banner : Actor
{
    public MultiLanguageUIText banner_text;
    public float distance;
    public float X_begin;
    public float move_time;
    float[] Y;
    public string girl_stage_name;
    public string gift_name;
    public int gift_count;
    /// <summary>
    /// Shows the banner on row idx, which must be 0, 1 or 2 for the y positions 405, 315 and 225,
    /// and enqueues it in that row's queue. After a delay it moves left by distance over move_time.
    /// It then leaves the queue and is destroyed 0.5 s after the move ends.
    /// </summary>
    public void show_moving_banner(int idx)
    {
        gameObject.SetActive(true);

        Y = new float[3] { 405, 315, 225 };
        float pos_y = Y[idx];
        Globals.office_scene.banner_queue_list[idx].Enqueue(this);
        Vector3 begin_pos = new Vector3(X_begin, pos_y, 0);
        Vector3 end_pos = new Vector3(X_begin - distance, pos_y, 0);

        transform.localPosition = begin_pos;

        string gift_name= MultiLanguageTable.GetText(this.gift_name) ;
        Globals.languageTable.SetText(banner_text, "banner_text", new string[] { Globals.random_fans_name(), girl_stage_name, gift_count.ToString(), gift_name });

        // The int overload is used, so the delay is a whole number of seconds from 0 to 3.
        float time_offset = UnityEngine.Random.Range(0, 4);

        SleepThenCallFunction(time_offset, new UnityAction(() =>
        {
            AddAction(new MoveTo(transform, end_pos, move_time, true, 0f,true,true));
        }), true);

        SleepThenCallFunction(time_offset + move_time + 0.5f, new UnityAction(
            () =>
            {
                // Dequeue removes the head of the row's queue.
                Globals.office_scene.banner_queue_list[idx].Dequeue();
                Destroy(gameObject);
            }
            ), true);
    }

}
public class BGMPlayer: MonoBehaviour
{
    int prevRandNum=2;
    public AudioClip[] BGM;

    public AudioSource audioSource;

    public float volume_cache;

    /// <summary>
    /// Registers itself as Globals.bgm_player and survives scene loads. volume_cache keeps the
    /// source's starting volume.
    /// </summary>
    public void Awake()
    {
        Globals.bgm_player = this;
        DontDestroyOnLoad(this);
        volume_cache = audioSource.volume;
    }

    /// <summary>
    /// Plays a random clip from BGM without looping, then schedules itself again after the clip's
    /// length. Tracks keep following one another until Stop or the other Play cancels the Invoke.
    /// </summary>
    public void Play()
    {
        if (BGM.Length == 0)
        {
            Debug.Log("no any bgms");
            return;
        }
        CancelInvoke();
        audioSource.Stop();
        audioSource.loop = false;
        // Random is reseeded from the clock's ticks, cast to int, on each call.
        UnityEngine.Random.InitState((int)System.DateTime.Now.Ticks);
        AudioClip r;
        do
        {
            int idx = Globals.GetNoRepeatRandomNumber(ref prevRandNum, BGM.Length);
            r = BGM[idx];
        } while (r==Globals.previous_safehouse_bgm && BGM.Length > 1);
        Globals.previous_safehouse_bgm = r;
        audioSource.clip = r;
        audioSource.Play();
        Invoke("Play", r.length);
    }
    /// <summary>
    /// Plays a clip loaded from Resources by path and cancels the random chain. With
    /// begin_battle_bgm_loop set, it schedules Play by name once the clip has played through.
    /// </summary>
    public void Play(string audio_file, bool loop,bool begin_battle_bgm_loop=false)
    {
        CancelInvoke();
        audioSource.clip = Resources.Load<AudioClip>(audio_file);
        audioSource.Play();
        audioSource.loop = loop;
        if (begin_battle_bgm_loop)
        {
            Invoke("Play", audioSource.clip.length);
        }
    }
    public void Stop()
    {
        // Cancelling the pending Invoke keeps the chain from starting the next track.
        CancelInvoke();
        audioSource.Stop();
    }
}
