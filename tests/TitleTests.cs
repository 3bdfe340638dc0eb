/*
 * Drives the title scene end to end through a test engine host. Each test writes save folders or
 * zips under the persistent data folder with Save, boots the title, presses the controller's menu
 * buttons and archive slots, then checks the files on disk, the active scene and the player
 * globals. Saves only show up once written before a Boot.Title call. Load chains the load menu, a
 * slot click, the confirm dialog and three seconds of frames. Tap and Navigate step single frames
 * so per-frame key handling runs.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Assets.Scripts.Enums;
using Assets.Scripts.Main.Development;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TitleTests
{
    /// <summary>
    /// Root path of the settings canvas; option names are appended to it for Program.Click and
    /// Text.
    /// </summary>
    const string Settings = "Canvas/bl_AllSettingsPro/";

    /// <summary>
    /// Looks under the canvas tagged MainCanvas for a direct child named exactly like the component
    /// type. A window whose object is named otherwise makes Find return null, and the GetComponent
    /// call then throws.
    /// </summary>
    static T Wnd<T>() where T : Component => GameObject.FindWithTag("MainCanvas").transform.Find(typeof(T).Name).GetComponent<T>();

    /// <summary>
    /// With no argument this gives the Archives folder itself. For example, Archives("ZipCo/ini")
    /// gives persistentDataPath/Archives/ZipCo/ini.
    /// </summary>
    static string Archives(string file = "") => Path.Combine(Application.persistentDataPath, "Archives", file);

    /// <summary>
    /// Program.Screen yields lines of the form "path: text", and this returns the part after the
    /// colon and space. It returns null when no line for that path is on screen, which is how the
    /// hidden FPS text is checked.
    /// </summary>
    static string Text(string path) => Program.Screen().FirstOrDefault(l => l.StartsWith(path + ": "))?.Substring(path.Length + 2);

    /// <summary>
    /// Matches by prefix and skips inactive pooled items, so "OldCo" would also match a company
    /// whose name starts with it. First throws when no visible slot matches.
    /// </summary>
    static ArchiveItem Slot(string company) =>
        Wnd<MenuArchives>().archive_items.First(s => s.gameObject.activeSelf && s.company_name.text.StartsWith(company));

    // A save past the tutorial (Easy), with its zip when asked, in a fresh data folder unless one is running.
    static void Save(string company, string cash = "1000", bool zip = false, string date = "2019-03-05", string extra = "")
    {
        // WriteAllText creates no folders, so the company folder is made first.
        Directory.CreateDirectory(Archives(company));
        // difficulty=0 loads as Easy, per the Easy_mode and Difficulty.Easy checks below. The date
        // is written through DateTime's culture-formatted string, and extra lines such as
        // "is_game_over=True" go after it.
        File.WriteAllText(Archives(company + "/ini"), "difficulty=0\ncashAmount=" + cash + "\nassist_idx=first_kpi_player_move\ndate="
            + DateTime.Parse(date) + "\n" + extra);
        // The zip is built from the folder as it stands now, and CreateFromDirectory throws if
        // that zip already exists.
        if (zip) ZipFile.CreateFromDirectory(Archives(company), Archives(company + ".zip"));
    }

    static void Load(string company)
    {
        // Order matters: the slot button only opens the confirm dialog once the load list is
        // showing, and the scene switch needs the three seconds of frames before the office check.
        Globals.title_scene_controller.load_game_menu_btn();
        Slot(company).btn.onClick.Invoke();
        Assert.True(Globals.title_scene_controller.load_archive_dialog.activeSelf);
        Globals.title_scene_controller.load_confirm();
        EngineHost.RunSeconds(3f);
        Assert.Equal("office", SceneManager.GetActiveScene().name);
    }

    static void Navigate(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            EngineHost.Frame();
        }
    }

    /// <summary>
    /// Two frames after the press let the key-down be handled. Each Tap is expected to move exactly
    /// one option row.
    /// </summary>
    static void Tap(KeyCode key)
    {
        EngineHost.PressKey(key);
        Navigate(2);
    }

    [Fact]
    public void Title_unpacks_zipped_saves_shows_Load_and_starts_music_stats_and_analytics()
    {
        // In an empty data folder there are no saves, so the Load button stays hidden.
        Boot.NewDataDir();
        Boot.Title();
        Assert.False(Globals.title_scene_controller.load_btn.gameObject.activeSelf);

        // Deleting the folder leaves only ZipCo.zip, so the ini existing after the next Boot.Title
        // shows the title unpacked it.
        Save("ZipCo", zip: true);
        Directory.Delete(Archives("ZipCo"), true);
        // Global data sits beside the save folders and is read back into
        // GameEndingData.loser_times on boot.
        File.WriteAllText(Archives("ini_globals_data"), "loser_times=2\n");
        Boot.Title();
        TitleSceneController title = Globals.title_scene_controller;
        Assert.True(File.Exists(Archives("ZipCo/ini")));
        Assert.True(title.load_btn.gameObject.activeSelf);
        Assert.True(title.logo_chinese.activeSelf && !title.logo_english.activeSelf);
        Assert.True(Globals.bgm_player.audioSource.isPlaying);
        Assert.Equal(2, GameEndingData.loser_times);
        Assert.Equal(SessionState.Begun, Countly.Session);

        title.load_game_menu_btn();
        // Escape with a short run of frames must close the archive list without raising an
        // exception in the engine.
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.RunSeconds(0.05f);
        Assert.False(Wnd<MenuArchives>().IsOpen());
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void New_game_in_a_free_slot_enters_the_office_with_the_named_company()
    {
        // Counting first means only the events raised by this new game are searched for log_in.
        int events = Countly.Events.Count;
        Boot.NewGame("NewCo", easy: false);

        Assert.Equal("NewCo", Globals.self.company_name);
        Assert.Equal(PlayerInfo.Difficulty.Normal, Globals.self.difficulty);
        Assert.Equal(Globals.initial_cash_by_sys, (float)Globals.self.cash_amount);
        Assert.Contains(Countly.Events.Skip(events), e => e.Key == "log_in");
    }

    [Fact]
    public void Company_names_empty_too_long_banned_or_taken_are_refused_even_after_a_cancelled_overwrite()
    {
        Boot.NewDataDir();
        Save("OldCo");
        Boot.Title();
        TitleSceneController title = Globals.title_scene_controller;
        NameYourCompany naming = title.name_your_company;
        title.new_game_menu_btn();
        Slot("OldCo").btn.onClick.Invoke();
        Assert.True(title.overwrite_archive_dialog.activeSelf);
        title.overwrite_cancel();
        Slot("empty_archive").btn.onClick.Invoke();

        // onValidateInput returns '\0' to reject a character. Adding at index 7 is refused while
        // index 6 is accepted, so names stop at seven characters.
        Assert.Equal('\0', naming.msg.onValidateInput("Seven77", 7, 'x'));
        Assert.Equal('x', naming.msg.onValidateInput("Six666", 6, 'x'));
        // harmony_strings is static, so the banned word is removed in finally to keep other tests
        // unaffected. "MyBadCo" is refused because it contains "Bad".
        MultiLanguageTable.harmony_strings.Add("Bad");
        try
        {
            // Each pair is an input and the text key of its expected error. The error dialog is
            // closed before the next name is tried.
            foreach (var (name, key) in new[] { ("", "company_name_cannot_be_null"), ("MyBadCo", "harmony_needed"), ("OldCo", "company_name_cannot_be_same") })
            {
                naming.msg.text = name;
                naming.NameComplete();
                Assert.True(naming.company_name_wrong_dialog.activeSelf);
                Assert.Equal(MultiLanguageTable.GetText(key), naming.wrong_text.text);
                naming.close_company_name_wrong_dialog();
            }
        }
        finally
        {
            MultiLanguageTable.harmony_strings.Remove("Bad");
        }
        // After every refusal the scene is still Title, and OldCo's ini survives because the
        // overwrite was cancelled.
        EngineHost.RunSeconds(3f);
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
        Assert.True(File.Exists(Archives("OldCo/ini")));
    }

    [Fact]
    public void New_game_over_a_used_slot_deletes_the_old_save_and_starts_afresh()
    {
        Boot.NewDataDir();
        Save("OldCo", "5000", zip: true);
        Boot.Title();
        TitleSceneController title = Globals.title_scene_controller;
        title.new_game_menu_btn();
        Slot("OldCo").btn.onClick.Invoke();
        // Confirming the overwrite frees the slot, so reusing the name "OldCo" is no longer a
        // clash.
        title.overwrite_confirm();
        title.name_your_company.msg.text = "OldCo";
        title.name_your_company.NameComplete();
        // Both the zip and the folder are gone right after naming, before the office scene loads.
        Assert.False(File.Exists(Archives("OldCo.zip")) || File.Exists(Archives("OldCo/ini")));

        EngineHost.RunSeconds(3f);
        Assert.Equal("office", SceneManager.GetActiveScene().name);
        Assert.Equal("OldCo", Globals.self.company_name);
        Assert.Equal(Globals.initial_cash_by_sys, (float)Globals.self.cash_amount);
        // The new company starts at the first tutorial step, not at the step stored in the deleted
        // save.
        Assert.Equal(PlayerInfo.AssistTutorial.welcome_and_need_help_or_not, Globals.self.assist_idx);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Continue_lists_the_saves_and_loads_one_into_the_office_but_a_lost_one_only_shows_its_dialog()
    {
        Boot.NewDataDir();
        Save("LoadCo", "123456");
        // The extra line marks this save as lost. Clicking it must open the game-over dialog
        // instead of the load dialog.
        Save("LostCo", extra: "is_game_over=True");
        Boot.Title();
        Globals.title_scene_controller.load_game_menu_btn();
        MenuArchives list = Wnd<MenuArchives>();
        Assert.Equal("Easy_mode", Slot("LoadCo").difficulty.text);
        Assert.Equal(2, list.archive_items.Count(s => s.gameObject.activeSelf));
        Slot("LostCo").btn.onClick.Invoke();
        Assert.True(list.company_game_over_dialog.activeSelf);
        Assert.False(Globals.title_scene_controller.load_archive_dialog.activeSelf);
        list.close_company_game_over_dialog();

        Load("LoadCo");
        Assert.Equal("LoadCo", Globals.self.company_name);
        Assert.Equal(PlayerInfo.Difficulty.Easy, Globals.self.difficulty);
        Assert.Equal(123456f, (float)Globals.self.cash_amount);
        // Only the date part is compared, since the saved string also carries a time of day.
        Assert.Equal(new DateTime(2019, 3, 5), Globals.self.date.Date);
        Assert.Equal(PlayerInfo.AssistTutorial.first_kpi_player_move, Globals.self.assist_idx);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Deleting_a_save_removes_its_folder_and_zip_even_after_a_purge()
    {
        Boot.NewDataDir();
        Save("ACo", zip: true);
        Save("BCo", zip: true);
        Save("CCo", zip: true);
        Boot.Title();
        // The first folder of the list has lost its files, so opening the list purges it.
        string emptied = Globals.title_scene_controller.archieve_directory_paths[0];
        File.Delete(Path.Combine(emptied, "ini"));
        Globals.title_scene_controller.load_game_menu_btn();
        MenuArchives list = Wnd<MenuArchives>();
        // The slot's company text is used as its folder name, so it must equal the folder name
        // exactly.
        ArchiveItem last = list.archive_items.Last(s => s.gameObject.activeSelf);
        string company = last.company_name.text;
        last.delete_button.onClick.Invoke();
        list.delete_confirm_button.onClick.Invoke();

        Assert.False(Directory.Exists(Archives(company)) || File.Exists(Archives(company + ".zip")));
        // Three folders, less the purged one and the deleted one, leaves one.
        Assert.Single(Directory.GetDirectories(Archives()));
        Assert.Single(list.archive_items, s => s.gameObject.activeSelf);
    }

    [Fact]
    public void Opening_the_list_purges_empty_saves_and_Quit_zips_the_others()
    {
        Boot.NewDataDir();
        Save("KeepCo");
        // An empty folder with an empty zip of it counts as an empty save. Opening the new-game
        // list must remove both.
        Directory.CreateDirectory(Archives("EmptyCo"));
        ZipFile.CreateFromDirectory(Archives("EmptyCo"), Archives("EmptyCo.zip"));
        Boot.Title();
        Globals.title_scene_controller.new_game_menu_btn();
        Assert.False(Directory.Exists(Archives("EmptyCo")) || File.Exists(Archives("EmptyCo.zip")));
        Assert.Equal(new[] { Archives("KeepCo") }, Globals.title_scene_controller.archieve_directory_paths);

        // Quit zips the remaining saves, removes their folders and then asks the host to quit.
        Globals.title_scene_controller.QuitButton();
        Assert.True(EngineHost.QuitRequested);
        Assert.True(File.Exists(Archives("KeepCo.zip")));
        Assert.False(Directory.Exists(Archives("KeepCo")));
    }

    [Fact]
    public void Settings_open_pause_the_office_and_keys_move_one_row_through_the_options_in_office_and_title()
    {
        Boot.NewDataDir();
        Save("KeyCo");
        Boot.Title();
        // On the title too, one key moves one row.
        Globals.title_scene_controller.OptionsButton();
        // The title panel starts at row 0, so one S moves it to row 1.
        Tap(KeyCode.S);
        Assert.Equal(1, Globals.AllSettings.current_options_panel.current_option_idx);
        Globals.AllSettings.Close();
        Load("KeyCo");
        Wnd<MenuInOffice>().Audio();
        OptionsUI panel = Globals.AllSettings.current_options_panel;
        int n = panel.options.Length;
        // The game date is taken once the settings panel is open, to show that game time stands
        // still while it stays open.
        DateTime paused_at = Globals.self.date;

        Tap(KeyCode.S);
        Assert.Equal(1, panel.current_option_idx);
        Tap(KeyCode.UpArrow);
        Tap(KeyCode.W);
        // From row 1, Up goes to 0 and W wraps to the last row, n - 1.
        Assert.Equal(n - 1, panel.current_option_idx);
        // Held, a key repeats every 0.15 s from the eleventh frame: 40 frames step four times, the release once more.
        EngineHost.SetKey(KeyCode.DownArrow, true);
        Navigate(40);
        EngineHost.SetKey(KeyCode.DownArrow, false);
        Navigate(2);
        // Five steps on from n - 1 wrap around. For example, with n = 6 this gives (5 + 5) % 6 =
        // 4.
        Assert.Equal((n - 1 + 5) % n, panel.current_option_idx);
        Assert.Equal(paused_at, Globals.self.date);

        Globals.AllSettings.Close();
        EngineHost.RunSeconds(1f);
        // Once settings close, one second of frames moves the game date on again.
        Assert.True(Globals.self.date > paused_at);
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Audio_settings_apply_at_once_and_again_on_the_next_start()
    {
        Boot.NewDataDir();
        Boot.Title();
        Globals.title_scene_controller.OptionsButton();
        Assert.True(Program.Click(Settings + "audio_options/pause_sound"));
        Assert.True(Program.Click(Settings + "audio_options/girl_voice"));
        ((Slider)Globals.AllSettings.audio_options.options[1]).value = 0.3f;
        Assert.True(AudioListener.pause);
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.False(Globals.AllSettings.audio_options._girl_voice_enabled);
        Globals.AllSettings.Close();
        // Quit is what stores these settings for the next start.
        Globals.title_scene_controller.QuitButton();

        // A new process starts with the listener's defaults.
        AudioListener.pause = false;
        AudioListener.volume = 1f;
        Boot.Title();
        Assert.True(AudioListener.pause);
        Assert.Equal(0.3f, AudioListener.volume);
        Globals.title_scene_controller.OptionsButton();
        Assert.Equal("ON", Text(Settings + "audio_options/PauseSoundText"));
        Assert.Equal("OFF", Text(Settings + "audio_options/GirlVoiceEnabledText"));
        Assert.Equal("30%", Text(Settings + "audio_options/VolumenText"));
        Assert.Null(EngineHost.LastException);
        // AudioListener.pause is static, so it is reset for the tests that follow.
        AudioListener.pause = false;
    }

    [Fact]
    public void Graphics_arrows_apply_quality_settings_and_toggle_the_FPS_overlay()
    {
        Boot.NewDataDir();
        Boot.Title();
        Globals.title_scene_controller.OptionsButton();
        string visual = Settings + "visual_options/";
        Program.Click(visual + "anti_aliasing/>>");
        Program.Click(visual + "anti_aliasing/>>");
        // Each check reads QualitySettings directly, so it tests that the arrows applied the
        // setting and not just that a label changed.
        Assert.Equal(4, QualitySettings.antiAliasing);
        Program.Click(visual + "vsync/<<");
        Assert.Equal(2, QualitySettings.vSyncCount);
        Program.Click(visual + "shadows/<<");
        Assert.Equal(0f, QualitySettings.shadowDistance);
        Program.Click(visual + "shadows/>>");
        Assert.Equal(20f, QualitySettings.shadowDistance);
        Program.Click(visual + "texture_quality/<<");
        Assert.Equal(3, QualitySettings.masterTextureLimit);
        Program.Click(visual + "quality/>>");
        Assert.Equal(QualitySettings.names[1], Text(visual + "QualityText"));

        Program.Click(visual + "show_fps/>>");
        // Half a second gives the overlay frames to measure, and its text must read as
        // milliseconds followed by FPS.
        EngineHost.RunSeconds(0.5f);
        Assert.Matches(@"^\d+\.\d MS \(\d+ FPS\)$", Text("Canvas/FPS/FPSText"));
        Program.Click(visual + "show_fps/<<");
        // Turned off, the FPS text no longer appears on screen, so Text returns null.
        Assert.Null(Text("Canvas/FPS/FPSText"));
        Assert.Null(EngineHost.LastException);
    }

    [Fact]
    public void Brightness_dims_the_overlay_above_the_screen()
    {
        Boot.NewDataDir();
        Boot.Title();
        bl_BrightnessImage overlay = UnityEngine.Object.FindObjectOfType<bl_BrightnessImage>();
        // The overlay must be the last sibling so it draws above the rest of the canvas.
        Assert.Equal(overlay.transform.parent.childCount - 1, overlay.transform.GetSiblingIndex());
        overlay.SetValue(0.75f);
        // The alpha is one minus the value: 1 - 0.75 = 0.25, compared to three decimals.
        Assert.Equal(0.25f, overlay.GetComponent<CanvasGroup>().alpha, 3);
    }

    [Fact]
    public void Credits_show_the_logo_then_the_staff_then_the_donor_rows()
    {
        string[] donors = Globals.donator_list;
        // The donor list is global, so it is swapped for seven known names and restored in
        // finally.
        Globals.donator_list = new[] { "d1", "d2", "d3", "d4", "d5", "d6", "d7" };
        try
        {
            Boot.NewDataDir();
            Boot.Title();
            StaffWindow credits = Wnd<StaffWindow>();
            credits.Open();
            // At 1.5 s the logo shows, at 4.5 s the staff page, and at 9.5 s the donors.
            EngineHost.RunSeconds(1.5f);
            Assert.True(credits.EvroNix_logo.gameObject.activeSelf && !credits.staff.gameObject.activeSelf);
            EngineHost.RunSeconds(3f);
            Assert.True(credits.staff.gameObject.activeSelf && !credits.EvroNix_logo.gameObject.activeSelf);
            Assert.False(credits.donators.gameObject.activeSelf);
            EngineHost.RunSeconds(5f);
            Assert.True(credits.donators.gameObject.activeSelf);
            // The seven names fill two children. The second child starts with d7 and hides its
            // next name slot.
            Assert.Equal(2, credits.donator_contents_recttrans.childCount);
            DonatorNamePrefab row = credits.donator_contents_recttrans.GetChild(1).GetComponent<DonatorNamePrefab>();
            Assert.Equal("d7", row.names[0].text);
            Assert.False(row.names[1].gameObject.activeSelf);

            // Skip shows the donors at once; the rows are built only once.
            credits.Close();
            credits.Open();
            credits.skip();
            Assert.True(credits.donators.gameObject.activeSelf);
            // After Close, Open and skip, the count is still two, so the donor rows are not built
            // a second time.
            Assert.Equal(2, credits.donator_contents_recttrans.childCount);
            Assert.Null(EngineHost.LastException);
        }
        finally
        {
            Globals.donator_list = donors;
        }
    }
}
