// Stand-in for the Unity engine, not the engine: the host API that runs frames, scenes, prefabs,
// coroutines, trigger contacts and input, and SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        public const float ScreenWidth = 1280, ScreenHeight = 720;

        /// <summary>The builders of the scenes by name. Awake is held back while one runs.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string CurrentScene { get; private set; }
        public static event Action<string> SceneLoaded;
        public static bool QuitRequested { get; internal set; }

        public static string PrefsPath
        {
            get => PlayerPrefs.path;
            set { PlayerPrefs.path = value; PlayerPrefs.values = null; }
        }

        /// <summary>The live objects that are active in the hierarchy.</summary>
        public static IEnumerable<GameObject> Objects => objects.Where(go => go.activeInHierarchy).ToArray();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool inPrefab;
        internal static int frame;
        internal static double time;
        static bool holdAwake;
        static string pendingScene;
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double at;
            public int frame;
        }

        /// <summary>Registers a template for Resources.Load: an object named after the path's last
        /// part, which build fills. Templates stay outside the scene and never wake.</summary>
        public static void Prefab(string path, Action<GameObject> build)
        {
            inPrefab = true;
            try
            {
                GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                build(go);
                prefabs[path] = go;
            }
            finally { inPrefab = false; }
        }

        /// <summary>A registered prefab, or a blank placeholder for missing art.</summary>
        internal static GameObject LoadPrefab(string path)
        {
            if (!prefabs.ContainsKey(path)) Prefab(path, go => { });
            return prefabs[path];
        }

        public static void Seed(int seed) => Random.rng = new System.Random(seed);

        public static void Touch(Vector2 screenPoint)
        {
            if (!Input.touching) Input.touchFrame = frame + 1;
            Input.touching = true;
            Input.touchPoint = screenPoint;
        }

        public static void Lift() => Input.touching = false;

        public static void Press(KeyCode key)
        {
            if (!Input.keys.ContainsKey(key)) Input.keys[key] = frame + 1;
        }

        public static void Release(KeyCode key) => Input.keys.Remove(key);

        /// <summary>Destroys every object not kept by DontDestroyOnLoad, runs the scene's builder,
        /// then wakes the active objects.</summary>
        public static void Load(string scene)
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parent is null && !go.keep) Remove(go);
            holdAwake = true;
            try { Scenes[scene](); }
            finally { holdAwake = false; }
            CurrentScene = scene;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent is null) Wake(go);
            SceneLoaded?.Invoke(scene);
        }

        internal static void RequestLoad(string scene) => pendingScene = scene;

        /// <summary>One frame of Time.deltaTime: Start, Update, coroutines, triggers, deferred
        /// destroys, then a requested scene load.</summary>
        public static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            GameObject[] snapshot = objects.ToArray();
            foreach (GameObject go in snapshot)
                foreach (MonoBehaviour b in Behaviours(go))
                    if (b.awoken && !b.started && Live(go))
                    {
                        b.started = true;
                        Send(b, "Start");
                    }
            // Unity also sends FixedUpdate and LateUpdate each frame, while this stub sends only
            // Start and Update, so code in those methods never runs.
            foreach (GameObject go in snapshot)
                foreach (MonoBehaviour b in Behaviours(go))
                    if (b.started && Live(go)) Send(b, "Update");
            RunRoutines();
            Triggers();
            foreach (Object o in doomed.ToArray())
            {
                if (o is GameObject go) Remove(go);
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            doomed.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        /// <summary>Clears the scene, the registrations, the input, the prefs and the clock.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Remove(go);
            Scenes.Clear();
            prefabs.Clear();
            doomed.Clear();
            routines.Clear();
            contacts.Clear();
            SceneLoaded = null;
            CurrentScene = pendingScene = null;
            frame = 0;
            time = 0;
            QuitRequested = false;
            Input.touching = false;
            Input.keys.Clear();
            PrefsPath = "playerprefs.txt";
            Advertisement.initialized = false;
        }

        static bool Live(GameObject go) => !go.destroyed && go.activeInHierarchy;

        static MonoBehaviour[] Behaviours(GameObject go) => go.components.OfType<MonoBehaviour>().ToArray();

        internal static void Wake(GameObject go)
        {
            if (holdAwake || go.template || !Live(go)) return;
            foreach (MonoBehaviour b in Behaviours(go))
                if (!b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            foreach (Transform child in go.transform.children.ToArray()) Wake(child.gameObject);
        }

        internal static void Destroy(Object obj)
        {
            if (obj == null) return;
            doomed.Add(obj);
            if (obj is GameObject go) Doom(go);
        }

        static void Doom(GameObject go)
        {
            go.doomed = true;
            foreach (Transform child in go.transform.children) Doom(child.gameObject);
        }

        static void Remove(GameObject go)
        {
            if (go.destroyed) return;
            go.transform.parent = null;
            Drop(go);
        }

        static void Drop(GameObject go)
        {
            foreach (Transform child in go.transform.children) Drop(child.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
        }

        /// <summary>Calls a message on a behaviour, private ones included. An exception is reported
        /// and the frame goes on, as in the engine. False if the behaviour has no such method.</summary>
        static bool Send(MonoBehaviour b, string method, params object[] args)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo m))
                methods[(type, method)] = m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m is null) return false;
            try { m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException;
                Debug.LogError($"{inner.GetType().Name}: {inner.Message} in {type.Name}.{method}");
            }
            return true;
        }

        internal static void SendMessage(GameObject go, string method)
        {
            bool received = false;
            foreach (MonoBehaviour b in Behaviours(go)) received |= Send(b, method);
            if (!received) Debug.LogError($"SendMessage {method} has no receiver!");
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine r = new Routine { owner = owner, steps = steps };
            if (Step(r)) routines.Add(r);
        }

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        static bool Step(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogError($"{e.GetType().Name}: {e.Message} in {r.owner.GetType().Name} coroutine");
                return false;
            }
            // Unity first runs a yielded coroutine or other yield instruction to its end. This
            // stub waits one frame for any yielded value except WaitForSeconds.
            r.at = time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
            r.frame = frame;
            return true;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (time >= r.at && frame > r.frame && !Step(r)) routines.Remove(r);
            }
        }

        /// <summary>Each overlapping pair of boxes, one at least a trigger, gets OnTriggerEnter2D on
        /// the first frame and OnTriggerStay2D after. A collider joins once its behaviours have
        /// started, and leaves when its object is destroyed.</summary>
        static void Triggers()
        {
            // Unity sends trigger messages only when one of the two objects has a Rigidbody2D, and
            // sends OnTriggerExit2D when they part. This stub needs only overlapping boxes and
            // never sends an exit.
            Collider2D[] colliders = objects
                .Where(go => Live(go) && Behaviours(go).All(b => b.started))
                .SelectMany(go => go.components.OfType<Collider2D>()).ToArray();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject
                        || a.gameObject.doomed || b.gameObject.doomed || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    string message = contacts.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    foreach (MonoBehaviour m in Behaviours(a.gameObject)) Send(m, message, b);
                    foreach (MonoBehaviour m in Behaviours(b.gameObject)) Send(m, message, a);
                }
            contacts = now;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            // Unity tests the collider's real shape and rotation. This stub compares unrotated
            // boxes, so a PolygonCollider2D counts as a box here too.
            Vector3 pa = a.transform.position, pb = b.transform.position;
            Vector3 sa = a.transform.localScale, sb = b.transform.localScale;
            return Math.Abs(pa.x - pb.x) * 2 < Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)
                && Math.Abs(pa.y - pb.y) * 2 < Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Stand-in: a load takes place at the end of the frame.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);
        /// <summary>
        /// Unity's LoadSceneAsync returns an AsyncOperation for tracking progress. This stub
        /// returns nothing and loads exactly like LoadScene.
        /// </summary>
        public static void LoadSceneAsync(string sceneName) => Engine.RequestLoad(sceneName);
    }
}
