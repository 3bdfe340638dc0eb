using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the program does: the host's scene and prefab tables, the engine
/// stand-in, and GAME_DATA_DIR in a fresh temporary folder.
/// </summary>
public static class Boot
{
    static bool registered;

    /// <summary>A fresh data folder (with its Archives folder), set as GAME_DATA_DIR.</summary>
    public static string NewDataDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "lsc-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "Archives"));
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
        return dir;
    }

    /// <summary>Loads the Title scene and runs its first frame.</summary>
    public static void Title()
    {
        if (!registered)
        {
            SceneTable.Register();
            registered = true;
        }
        EngineHost.Reset();
        EngineHost.LastException = null;
        // As at a program start, the language table is built afresh (WeChat adds its lines on first opening).
        Globals.languageTable = new MultiLanguageTable();
        EngineHost.LoadFirstScene("Title");
        EngineHost.Frame();
    }

    /// <summary>
    /// From the title's own handlers (behind the licence check): new game, an empty slot, the
    /// company's name and difficulty, then the office scene once the fade is over.
    /// </summary>
    public static OfficeScene NewGame(string company = "TestCo", bool easy = true)
    {
        NewDataDir();
        Title();
        Globals.title_scene_controller.new_game_menu_btn();
        UnityEngine.Object.FindObjectOfType<MenuArchives>().archive_items[0].btn.onClick.Invoke();
        NameYourCompany naming = UnityEngine.Object.FindObjectOfType<NameYourCompany>();
        naming.msg.text = company;
        if (easy)
        {
            naming.easy_difficulty();
        }
        else
        {
            naming.normal_difficulty();
        }
        naming.NameComplete();
        EngineHost.RunSeconds(3f);
        Assert.Equal("office", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Null(EngineHost.LastException);
        return Globals.office_scene;
    }

    /// <summary>A new company past the tutorial: its own "no help" handler, its lines clicked through.</summary>
    public static OfficeScene PastTutorial(string company = "TestCo", bool easy = true)
    {
        OfficeScene office = NewGame(company, easy);
        office.jump_assist();
        office.not_need_help_obj.GetComponentInChildren<TypeWriterText>().click_continue_btn.onClick.Invoke();
        EngineHost.Frame();
        return office;
    }

    /// <summary>Hires the résumé in that slot through the Recruit window and confirms her thanks.</summary>
    public static GirlData Hire(OfficeScene office, int slot = 0)
    {
        office.recruit.Open();
        GirlData data = Globals.self.GetGirlData(int.Parse(office.recruit.resumes[slot].name));
        office.recruit.HireHer(slot);
        (Globals.LevelController.wnd_list.Last() as BigCommonWnd)?.Confirm();
        EngineHost.Frame();
        return data;
    }
}
