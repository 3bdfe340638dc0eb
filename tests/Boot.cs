using System;
using System.IO;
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
        EngineHost.LoadFirstScene("Title");
        EngineHost.Frame();
    }
}
