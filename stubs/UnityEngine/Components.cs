// Stand-in for the Unity engine, not the engine: the components and assets that the game's scripts
// use, each keeping the state that its members set. Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        bool paused;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; paused = false; }

        public void Pause()
        {
            paused = isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying |= paused;
            paused = false;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(float length) { this.length = length; }
        public float length { get; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
    }

    public class Camera : Behaviour
    {
        /// <summary>The active object tagged MainCamera that has a Camera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                    if (go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() is Camera c) return c;
                return null;
            }
        }

        public Vector3 ScreenToViewportPoint(Vector3 position) =>
            new Vector3(position.x / Engine.ScreenWidth, position.y / Engine.ScreenHeight, position.z);
    }

    /// <summary>An axis-aligned box of size times the object's localScale, centred on its
    /// position.</summary>
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);
    }

    public class PolygonCollider2D : Collider2D { }

    public class Sprite : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}
