/*
 * Checks start-up with an unzipped company folder under Archives: the title shows a Steam_API
 * message, and its OK asks the engine to quit after that folder has been zipped beside itself and
 * removed.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void Start_shows_the_Steam_message_and_its_OK_quits_with_archives_zipped()
    {
        string dir = Boot.NewDataDir();
        Directory.CreateDirectory(Path.Combine(dir, "Archives", "OldCo"));
        File.WriteAllText(Path.Combine(dir, "Archives", "OldCo", "ini"), "cashAmount=1");
        Boot.Title();

        Assert.Contains(Program.Screen(), l => l.StartsWith("Canvas/MsgBox/msg_text: Steam_API"));
        Assert.True(Program.Click("Canvas/MsgBox/ok_btn"));

        Assert.True(EngineHost.QuitRequested);
        Assert.True(File.Exists(Path.Combine(dir, "Archives", "OldCo.zip")));
        Assert.False(Directory.Exists(Path.Combine(dir, "Archives", "OldCo")));
    }
}
