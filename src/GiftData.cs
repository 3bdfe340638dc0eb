/*
 * Gift definitions with a development state, plus GiftGain, which pairs a gift with a count
 * starting at 0. BeginDevelop registers the gift with the player and stores a callback that ends
 * development through DevComplete.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GiftData : ActorData
{
    public int platform_level_need;
    public int Cost;
    public bool developed;
    public float develop_duration;
    public float develop_time_last;
    public GiftDevelop ui_ref;
    public UnityAction gift_develop_over_function;
    public int value;
    public bool is_big_gift;

    public GiftData (int fee, int value, int level_need, bool is_big_gift, string n = "")
    {
        Cost = fee;
        // name is set before the icon lookup because the sprite is fetched by name.
        name = n;
        icon = Globals.GetGiftSpriteByName (name);
        developed = false;
        develop_duration = 3 * 3600f / Globals.game_reality_time_rate;
        platform_level_need = level_need;
        this.value = value;
        this.is_big_gift = is_big_gift;
    }

    public void BeginDevelop (PlayerInfo self)
    {
        self.AddDevlopingGift (this);
        // The stored callback only calls DevComplete; the field stays null until BeginDevelop
        // runs.
        gift_develop_over_function = delegate
        {
            DevComplete ();
        };
    }

    public void DevComplete ()
    {
        develop_time_last = 0;
        developed = true;
        // The UI link is optional; development completes even when no widget is attached.
        if (ui_ref != null)
        {
            ui_ref.DevlopComplete ();
        }
    }
}

public class GiftGain
{
    public GiftData data_ref;
    public int count;

    public GiftGain (GiftData gift_data)
    {
        data_ref = gift_data;
        count = 0;
    }
}
