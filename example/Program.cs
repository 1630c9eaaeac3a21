// The example host: loads the splash scene, then reads one command a line from standard input
// until the input ends or the game quits. See README.md for the commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // The first argument, if any, names the prefs file. Setting the path also drops prefs
        // already read, so later reads come from the new file.
        if (args.Length > 0) Engine.PrefsPath = args[0];
        // Scene builders and prefabs must be registered before the first Load, because Load looks
        // the scene up by name in Engine.Scenes.
        Scenes.Register();
        Engine.SceneLoaded += scene => Console.WriteLine("scene: " + scene);
        Engine.Load("icon");
        string line;
        // QuitRequested is tested before each read, so a command that makes the game quit ends the
        // loop without waiting for more input. End of input, when ReadLine gives null, ends it
        // too.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // Only malformed commands are caught and echoed with a question mark. "frames x" fails
            // int.Parse, "hold left" with no count runs past the array, and "key Foo 2" fails
            // Enum.Parse with ArgumentException. Any other exception ends the program.
            try { Run(words); }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + line);
            }
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "frames":
                Frames(int.Parse(words[1]));
                break;
            case "hold":
                // Left and right touch at a quarter and three quarters of the width, at mid
                // height: "left" gives (320, 360) on the 1280 by 720 screen. Any other word is
                // rejected as malformed.
                float x = words[1] == "left" ? 0.25f : words[1] == "right" ? 0.75f : throw new FormatException();
                Engine.Touch(new Vector2(Engine.ScreenWidth * x, Engine.ScreenHeight / 2));
                Frames(int.Parse(words[2]));
                Engine.Lift();
                break;
            case "tap":
                Engine.Touch(new Vector2(Engine.ScreenWidth / 2, Engine.ScreenHeight / 2));
                Frames(1);
                Engine.Lift();
                break;
            case "key":
                KeyCode key = Enum.Parse<KeyCode>(words[1]);
                Engine.Press(key);
                Frames(int.Parse(words[2]));
                Engine.Release(key);
                break;
            case "click":
                // The last word is the method, and the words before it are joined back into the
                // object name. So "click Main Camera Foo" sends Foo to the object named "Main
                // Camera".
                Send(string.Join(" ", words[1..^1]), words[^1]);
                break;
            case "mouse":
                Send(string.Join(" ", words[1..]), "OnMouseDown");
                break;
            case "show":
                Show();
                break;
            default:
                throw new FormatException();
        }
    }

    static void Frames(int count)
    {
        // Stops early once the game asks to quit, so a long count runs no frames after the quit.
        for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Frame();
    }

    static void Send(string name, string method)
    {
        GameObject target = GameObject.Find(name);
        // Find sees only active objects, so an object that exists but is inactive is reported here
        // as missing.
        if (target == null) Console.WriteLine("no active object " + name);
        else target.SendMessage(method);
    }

    static void Show()
    {
        Console.WriteLine("== scene " + Engine.CurrentScene);
        foreach (GameObject go in Engine.Objects)
        {
            Text text = go.GetComponent<Text>();
            Console.WriteLine($"  {go.name} {go.transform.position}" + (text == null ? "" : $" \"{text.text}\""));
        }
        Console.WriteLine("== prefs " + Engine.PrefsPath);
        if (File.Exists(Engine.PrefsPath))
            foreach (string line in File.ReadAllLines(Engine.PrefsPath)) Console.WriteLine("  " + line);
    }
}
