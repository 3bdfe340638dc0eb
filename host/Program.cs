/*
 * Drives the game without a window: it registers the scenes, loads Title, runs one second of
 * frames, prints the screen, then reads one command per line from standard input until input ends
 * or a quit is requested. After a click or a key, one engine frame runs so that the handler's
 * effects show up before the screen is printed again. Screen and Click both scan
 * EngineHost.AllObjects and name objects by the slash-joined hierarchy path from PathOf, so a
 * bracketed path that Show prints can be passed back to click.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: loads the Title scene through the engine stand-in and runs frames until
// Application.Quit. Standard input stands in for the mouse and keyboard, one command a line:
// click <path>, key <KeyCode>, wait <seconds>, show, quit.
public static class Program
{
    public static int Main()
    {
        SceneTable.Register();
        EngineHost.LoadFirstScene("Title");
        EngineHost.RunSeconds(1f);
        Show();

        string line;
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // The split makes at most two parts, so a path with spaces stays whole; "click
            // Canvas/My Button" gives the arg "Canvas/My Button".
            string[] parts = line.Trim().Split(new[] { ' ' }, 2);
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0])
            {
                // A blank line skips both the frame and the print.
                case "":
                    continue;
                case "click":
                    Click(arg);
                    EngineHost.Frame();
                    break;
                case "key":
                    if (Enum.TryParse(arg, true, out KeyCode key))
                    {
                        EngineHost.PressKey(key);
                        EngineHost.Frame();
                    }
                    else
                    {
                        Console.WriteLine("no such key: " + arg);
                    }
                    break;
                case "wait":
                    // A malformed number throws out of Main. The invariant culture makes "0.5"
                    // parse under any locale.
                    EngineHost.RunSeconds(float.Parse(arg, CultureInfo.InvariantCulture));
                    break;
                case "show":
                    break;
                case "quit":
                    Application.Quit();
                    break;
                // An unknown command prints the help, and continue skips the screen print.
                default:
                    Console.WriteLine("commands: click <path>, key <KeyCode>, wait <seconds>, show, quit");
                    continue;
            }
            if (!EngineHost.QuitRequested)
            {
                Show();
            }
        }
        // When input ends without quit, Application.Quit is still called, so both exits finish the
        // same way.
        if (!EngineHost.QuitRequested)
        {
            Application.Quit();
        }
        return 0;
    }

    public static string PathOf(Transform t)
    {
        // The path is built recursively: a root "Canvas" with a child "Start" gives
        // "Canvas/Start". Sibling names can repeat, so paths can repeat too.
        return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }

    /// <summary>The active Texts and Buttons, with their paths.</summary>
    public static List<string> Screen()
    {
        var lines = new List<string>();
        // ToList iterates over a snapshot rather than the live collection.
        foreach (GameObject go in EngineHost.AllObjects.ToList())
        {
            if (go == null || !go.activeInHierarchy)
            {
                continue;
            }
            // GetComponents never makes a placeholder's missing component.
            foreach (Text text in go.GetComponents<Text>())
            {
                if (text.enabled && !string.IsNullOrEmpty(text.text))
                {
                    lines.Add(PathOf(go.transform) + ": " + text.text.Replace("\n", " / "));
                }
            }
            foreach (Button button in go.GetComponents<Button>())
            {
                if (button.enabled && button.interactable)
                {
                    lines.Add("[" + PathOf(go.transform) + "]");
                }
            }
        }
        return lines;
    }

    static void Show()
    {
        Console.WriteLine("---- " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        foreach (string s in Screen())
        {
            Console.WriteLine(s);
        }
        // Flushing sends each whole screen to a piped reader at once.
        Console.Out.Flush();
    }

    /// <summary>Clicks the active Button at that path, as the mouse would.</summary>
    public static bool Click(string path)
    {
        foreach (GameObject go in EngineHost.AllObjects.ToList())
        {
            // When paths repeat, the first match in AllObjects order wins, and only its first
            // interactable Button is clicked.
            if (go != null && go.activeInHierarchy && PathOf(go.transform) == path)
            {
                foreach (Button button in go.GetComponents<Button>())
                {
                    if (button.interactable)
                    {
                        // Invoke runs the listeners directly, with no pointer event, and the
                        // method returns at once.
                        button.onClick.Invoke();
                        return true;
                    }
                }
            }
        }
        Console.WriteLine("no active button at " + path);
        return false;
    }
}
