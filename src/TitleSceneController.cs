/*
 * Runs the title screen. Awake registers this controller in Globals, extracts saved data, lists
 * the save folders under the persistent data path, picks the logo for the current language and
 * reports a Steam start-up error. Start may play a short timed intro before start_title starts the
 * music and reads global data. Menu buttons open the archive menu in new-game or load mode.
 * Choosing an archive stores it in the *_cache fields, and the confirm handlers read those fields
 * back. to_office fades to black and loads the "office" scene, and quitting the application zips
 * the save data again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class TitleSceneController : LevelController
{

    public GameObject menu;
    public GameObject logo_chinese;
    public GameObject logo_english;

    /// <summary>
    /// Full paths of each subdirectory of Archives, filled in Awake. The load button's visibility
    /// depends only on whether this list is empty.
    /// </summary>
    public List<string> archieve_directory_paths;
    public Button load_btn;
    public MenuArchives menu_archives;
    public NameYourCompany name_your_company;
    public GameObject load_archive_dialog;
    public GameObject overwrite_archive_dialog;
    public DirectoryInfo overwrite_dir_cache;
    /// <summary>
    /// Set together with load_difficulty by load_archive and read by load_confirm. load_archive has
    /// to run first, because load_confirm reads load_dir_cache.Name.
    /// </summary>
    public DirectoryInfo load_dir_cache;
    public GameObject harmony_background;
    public GameObject harmony_lines;
    private PlayerInfo.Difficulty load_difficulty;

    public MsgBox msg_box;


    public override void Awake()
    {
        Globals.title_scene_controller = this;

        // Runs before the Archives folder is listed, so the listing sees whatever extraction
        // leaves there. Directory.GetDirectories throws if the folder does not exist.
        Globals.extract_zip();

        archieve_directory_paths = new List<string>(Directory.GetDirectories(Application.persistentDataPath + "/Archives/"));
        // With zero archive folders the load button is hidden, so load_game_menu_btn can only be
        // reached when at least one archive exists.
        if (archieve_directory_paths.Count == 0)
        {
            load_btn.gameObject.SetActive(false);
        }
        else
        {
            load_btn.gameObject.SetActive(true);
        }

        
        // Exactly one logo ends up active. Any language other than english or china falls back to
        // the English logo.
        if(Globals.current_language == Globals.Languages.english)
        {
            logo_english.SetActive(true);
            logo_chinese.SetActive(false);
        }
        else if(Globals.current_language == Globals.Languages.china)
        {
            logo_english.SetActive(false);
            logo_chinese.SetActive(true);          
        }
        else
        {
            logo_chinese.SetActive(false);
            logo_english.SetActive(true);
        }
        
        if(MultiLanguageTable.steam_init_error)
        {
            // The message is passed with false as its third argument, and its callback calls
            // Globals.PiracyForceQuit.
            Globals.MessageBox("Steam_API初始化失败，请尝试重启steam。\nInitiating Steam_API failure,please try relaunching steam.", ()=>{Globals.PiracyForceQuit();}, false);
        }

        // base.Awake runs last, after Globals.title_scene_controller and the logos are already
        // set.
        base.Awake();
    }

    public override void Start()
    {
        base.Start();

        // The intro plays only when the game was not started through Steam and the intro has not
        // yet been seen. Timeline: at 0.5 s the lines fade over 0.5 s, ending at 1.0 s. At 1.0 s
        // the background fades over 0.3 s, ending at 1.3 s. At 1.3 s the background is hidden, the
        // flag is set and start_title runs. Either branch reaches start_title exactly once.
        if(!Globals.steam_launch && !Globals.has_seen_harmony_lines)
        {
            harmony_background.SetActive(true);
            SleepThenCallFunction(0.5f, () =>
            {
                harmony_lines.GetComponent<AlphaFadeUI>().FadeFromOneToZero(0.5f);
            }, true);           

            SleepThenCallFunction(1f, () =>
            {    
                harmony_background.GetComponent<AlphaFadeUI>().FadeFromOneToZero(0.3f);
            }, true);

            SleepThenCallFunction(1.3f, () =>
            {
                harmony_background.SetActive(false);
                Globals.has_seen_harmony_lines = true;
                start_title();
            }, true);
        }
        else
        {
            start_title();
        }      
    }

    public void start_title()
    {
        this.cam_screen_effect.RecoverFromBlack(null, 0.1f, 1f);

        // Play is called only when the BGM player has no clip yet. If a clip is already assigned,
        // the player is left untouched.
        if (Globals.bgm_player.audioSource.clip == null)
        {
            Globals.bgm_player.Play();
        }
        Globals.level_pass_count = 0;   //reset pass_count


        GameEndingData.read_globals_file();

        //加入countly标记
        CountlyMethods.init_countly();
    }

    public override void FrameFunc()
    {
        base.FrameFunc();

        // Each Escape release closes only the topmost window in wnd_list, and only if that window
        // allows it. Windows beneath it need further presses.
        if (Input.GetKeyUp(KeyCode.Escape) && wnd_list.Count > 0 && wnd_list[wnd_list.Count - 1].allow_esc_close)
        {
            wnd_list[wnd_list.Count - 1].Close();
        }
    }

    //新游戏按钮
    public void new_game_menu_btn()
    {
        // Opens the same archive menu as load_game_menu_btn. Only the title key and the true
        // argument to Open mark it as new-game mode.
        audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/open_1"));

        Globals.languageTable.SetText(menu_archives.title, "new_game");
        menu_archives.Open(true);
    }

    //继续游戏按钮
    public void load_game_menu_btn()
    {
        audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/open_1"));

        Globals.languageTable.SetText(menu_archives.title, "archives");
        menu_archives.Open(false);
    }

    //打开新游戏并覆盖存档的窗口
    public void new_game_overwrite_archive(DirectoryInfo dir_info)
    {
        overwrite_archive_dialog.gameObject.SetActive(true);
        // The dialog is shown and the folder cached. overwrite_confirm then goes on to the naming
        // dialog in overwrite mode.
        overwrite_dir_cache = dir_info;
    }

    //确认新游戏覆盖存档
    public void overwrite_confirm()
    {
        new_game_empty_archive(true);
    }

    public void overwrite_cancel()
    {
        overwrite_archive_dialog.gameObject.SetActive(false);
    }

    public void load_archive(DirectoryInfo dir_info, PlayerInfo.Difficulty diffculty)
    {
        load_archive_dialog.gameObject.SetActive(true);
        load_dir_cache = dir_info;
        load_difficulty = diffculty;
    }

    public void load_confirm()
    {
        // Passes only the folder's name, not its full path, then leaves through the global
        // controller reference.
        Globals.create_self_archive(load_dir_cache.Name, load_difficulty);
        Globals.title_scene_controller.to_office();
    }


    //新游戏没有存档
    public void new_game_empty_archive(bool is_overwrite = false)
    {
        // is_overwrite is assigned before Open, so the naming dialog already sees the flag when it
        // opens.
        name_your_company.is_overwrite = is_overwrite; 
        name_your_company.Open();
    }

    public void to_office()
    {
        CountlyMethods.RecordEvent("log_in");
        ClearAllActions();
        float fade_time = 2f;
     
        // The canvas cache is cleared and the EventSystem disabled, so no UI input is handled
        // during the 2-second fade. The office scene loads only in the fade's completion callback.
        Globals.canvases_cache.Clear();
        UnityEngine.EventSystems.EventSystem.current.enabled = false;

        this.cam_screen_effect.FadeToBlack(() =>
        {
            SceneManager.LoadScene("office");
        }, 
        false,
        fade_time);      
    }

    public void OptionsButton()
    {
        audioSource.PlayOneShot(Resources.Load<AudioClip>("Audio/open_2"));

        Globals.AllSettings.Open();
    }

    public void QuitButton()
    {
        Application.Quit();
    }


    public void ButtonEnter(Button btn)
    {

        // Hover highlight: ButtonEnter and ButtonExit toggle the button's child object named
        // "Image".
        Globals.getChildGameObject(btn.gameObject, "Image").SetActive(true);


    }

    public void ButtonExit(Button btn)
    {
        Globals.getChildGameObject(btn.gameObject, "Image").SetActive(false);
    }

    public void Close_Overwrite_dialog()
    {
        overwrite_archive_dialog.SetActive(false);
    }

    public void Close_Load_dialog()
    {
        load_archive_dialog.SetActive(false);
    }

    private void OnApplicationQuit()
    {
        // Counterpart of Globals.extract_zip in Awake: save data is zipped and the directory
        // removed when the application quits.
        Globals.create_zip_and_delete_directory();
    }

   

}
