/*
 * Holds the state of one client in a chat dialogue: the dialogue index, the flags for a new
 * message and for the girl's reply, a duration, the linked girl, and a client type with its
 * portrait. RandomType draws a type, then InitPortrait takes the next portrait for that type from
 * a shared pool and saves. NextDialoguePhase clears both flags and moves the index forward. News
 * fills a news popup, but only for pathetic and dad clients.
 */
using System;
using UnityEngine;

public class ClientData : ActorData
{
    public int wechat_dialogue_idx;
    public bool new_dialogue;
    public bool girl_responded;
    public float wechat_duration;
    public GirlData girl_data;

    public enum ClientType
    {
        none,
        normal,
        rich,
        dad,
        pathetic
    }
    public ClientType client_type = ClientType.none;
    public Sprite portrait_wechat;

    public ClientData()
    {
        this.new_dialogue = false;
        this.girl_responded = false;
        // The value -1 means no phase has started yet; the first NextDialoguePhase call moves it
        // to 0.
        this.wechat_dialogue_idx = -1;
        // One day in seconds (86400) divided by the game time rate; for example, a rate of 60
        // gives 1440.
        this.wechat_duration = 86400f / Globals.game_reality_time_rate;
    }

    public void RandomType()
    {
        // Below 0.4 gives normal (40%), 0.4 to 0.6 gives rich, 0.6 to 0.8 gives dad, and 0.8 or
        // higher gives pathetic, about 20% each for the last three.
        float temp = UnityEngine.Random.Range(0.0f, 1.0f);
        if (temp < 0.4f)
        {
            client_type = ClientType.normal;
        }
        else if (temp >= 0.4 && temp < 0.6f)
        {
            client_type = ClientType.rich;
        }
        else if (temp >= 0.6 && temp < 0.8f)
        {
            client_type = ClientType.dad;
        }
        else if (temp >= 0.8)
        {
            client_type = ClientType.pathetic;
        }

        // The test flag overrides the draw, so every client becomes pathetic.
        if (Globals.test_wechat == true)
        {
            client_type = ClientType.pathetic;
        }


        // The portrait is chosen after the type is final, so the test override also sets which
        // pool is used.
        InitPortrait();

    }
    public void InitPortrait()
    {
        // A client whose type is none gets no portrait, but the save below still runs.
        if (client_type == ClientType.rich)
        {
            // The type's index and list are passed by reference so the shared index moves on for
            // the next client of that type.
            this.portrait_wechat = Globals.self.GetNextClientPortrait(ref Globals.self.rich_client_idx, ref Globals.self.rich_client_portraits);
        }
        else if (client_type == ClientType.pathetic)
        {
            this.portrait_wechat = Globals.self.GetNextClientPortrait(ref Globals.self.pathetic_client_idx, ref Globals.self.pathetic_client_portraits);
        }
        else if (client_type == ClientType.dad)
        {
            this.portrait_wechat = Globals.self.GetNextClientPortrait(ref Globals.self.dad_client_idx, ref Globals.self.dad_client_portraits);
        }
        else if (client_type == ClientType.normal)
        {
            this.portrait_wechat = Globals.self.GetNextClientPortrait(ref Globals.self.normal_client_idx, ref Globals.self.normal_client_portraits);
        }

        Globals.self.save_to_file();
    }


    public void NextDialoguePhase()
    {
        this.new_dialogue = false;
        this.girl_responded = false;
        this.wechat_dialogue_idx++;
        if (Globals.test_wechat == true)
        {
            // Under the test flag, the index is pinned to 2 whatever phase it was in.
            wechat_dialogue_idx = 2;
        }
        Globals.self.save_to_file();
    }
    public void begin_talk(WeChat wechat_ui)
    {
    }

    public void News(NewsPop news_ui)
    {
        if(client_type == ClientType.pathetic)
        {
            string news_id_temp = Globals.self.GetFirstNewsHappened();
            // The popup is filled only when a news id comes back, and that id is then marked as
            // happened.
            if (news_id_temp != "")
            {
                Globals.languageTable.SetText(news_ui.news_title, news_id_temp);
                // The girl's stage name is passed in as the format argument for the description.
                Globals.languageTable.SetText(news_ui.news_main_text, news_id_temp + "_description", new string[] { girl_data.stage_name });
                Globals.self.NewsHappened(news_id_temp);
            }
        }
        else if (client_type == ClientType.dad)
        {
            // The dad news is shown only once, because it is marked as happened right after it is
            // first shown.
            if (!Globals.self.IsNewsHappened("dad_sell_daughter_news_0"))
            {
                Globals.languageTable.SetText(news_ui.news_title, "dad_sell_daughter_news_0");
                Globals.languageTable.SetText(news_ui.news_main_text, "dad_sell_daughter_description_0");
                Globals.self.NewsHappened("dad_sell_daughter_news_0");
            }
        }
    }

}
