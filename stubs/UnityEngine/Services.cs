// Stand-in for the Unity engine, not the engine: prefs, input, time, logging, resources and the
// event system, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Kept in memory, written by Save to a key-value file, and read back at the first
    /// access.</summary>
    public static class PlayerPrefs
    {
        internal static string path = "playerprefs.txt";
        internal static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] kv = line.Split('=', 2);
                        string[] typed = kv[1].Split(':', 2);
                        values[kv[0]] = typed[0] == "int" ? int.Parse(typed[1]) : typed[1];
                    }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

        public static string GetString(string key, string defaultValue = "") =>
            Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;
        public static void DeleteKey(string key) => Values.Remove(key);

        public static void Save() =>
            File.WriteAllLines(path, Values.Select(kv => kv.Key + "=" + (kv.Value is int ? "int:" : "string:") + kv.Value));
    }

    public enum KeyCode { RightArrow, LeftArrow, Escape, Home }

    /// <summary>Reads the state that the host sets with Engine.Touch, Lift, Press and
    /// Release.</summary>
    public static class Input
    {
        internal static bool touching;
        internal static int touchFrame;
        internal static Vector3 touchPoint;
        internal static readonly Dictionary<KeyCode, int> keys = new Dictionary<KeyCode, int>();

        public static Vector3 mousePosition => touchPoint;
        public static bool GetMouseButton(int button) => button == 0 && touching;
        public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && touchFrame == Engine.frame;
        public static bool GetKey(KeyCode key) => keys.ContainsKey(key);
        public static bool GetKeyDown(KeyCode key) => keys.TryGetValue(key, out int f) && f == Engine.frame;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at a sixtieth of a second in this stub, unlike Unity, where it is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 60;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public static class Application
    {
        /// <summary>
        /// This stub only sets a flag, while Unity's Quit shuts down the running player.
        /// </summary>
        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class Resources
    {
        /// <summary>A prefab that the host registered, or a blank placeholder object.</summary>
        public static Object Load(string path) => Engine.LoadPrefab(path);

        public static Object Load(string path, Type systemTypeInstance)
        {
            // Any path gives a new named Sprite here, even a path with no asset behind it, unlike
            // Unity, which returns null for a missing asset.
            if (systemTypeInstance == typeof(Sprite)) return new Sprite { name = path.Substring(path.LastIndexOf('/') + 1) };
            if (systemTypeInstance != typeof(TextAsset)) return Load(path);
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>No UI is drawn, so no pointer is ever over it.</summary>
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        public bool IsPointerOverGameObject() => false;
    }
}
