using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes as a player would, from a fresh engine, a temporary prefs
/// file holding the given lines and a seeded Random.</summary>
static class Play
{
    public static void Start(string scene, params string[] prefs)
    {
        Engine.Reset();
        Engine.PrefsPath = Path.GetTempFileName();
        File.WriteAllLines(Engine.PrefsPath, prefs);
        Engine.Seed(7);
        Scenes.Register();
        Engine.Load(scene);
    }

    /// <summary>Opens the menu, lets its sounds start, then follows a ScenesContorol button.</summary>
    public static void FromMenu(string button, params string[] prefs)
    {
        Start("index", prefs);
        Frames(1);
        Click("ScenesContorol", button);
        Frames(2);
    }

    /// <summary>Starts a run from the menu with the given snake chosen, and gives the snake.</summary>
    public static Transform StartRun(string snake = "Ben")
    {
        FromMenu("goplay", "MySnake=string:" + snake);
        return Snake().transform;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    public static void Hold(float viewportX, int frames)
    {
        Engine.Touch(new Vector2(Engine.ScreenWidth * viewportX, Engine.ScreenHeight / 2));
        Frames(frames);
        Engine.Lift();
    }

    public static void Tap() => Hold(0.5f, 1);

    public static void Click(string name, string method) => Find(name).SendMessage(method);

    public static GameObject Find(string name) => GameObject.Find(name);

    public static int Count(string name) => Engine.Objects.Count(go => go.name == name);

    public static string Text(string name) => Find(name).GetComponent<Text>().text;

    /// <summary>Puts a prefab's copy at the chosen snake, found as the scripts find it, and runs
    /// two frames: its Start, then the touch.</summary>
    public static void DropOnSnake(string prefab)
    {
        GameObject snake = Find(PlayerPrefs.GetString("MySnake") + "(Clone)");
        Object.Instantiate(Resources.Load(prefab), snake.transform.position, new Quaternion(0, 0, 0, 1));
        Frames(2);
    }

    public static GameObject Snake() => GameObject.FindGameObjectWithTag("snake");

    public static string Prefs() => File.ReadAllText(Engine.PrefsPath);
}
