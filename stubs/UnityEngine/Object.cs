// Stand-in for the Unity engine, not the engine: objects, components and transforms, with only the
// members that the game's scripts call, plus a parent for the host. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // A destroyed object compares equal to null, as the scripts' null checks expect.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        public static Object Instantiate(Object original)
        {
            GameObject copy = Copy(original);
            Engine.Wake(copy);
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake(copy);
            return copy;
        }

        static GameObject Copy(Object original)
        {
            // Unity also clones a component, by copying its whole object and returning the new
            // component. This stub throws ArgumentException for anything but a GameObject.
            if (!(original is GameObject go) || original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject copy = go.Copy();
            copy.name = go.name + "(Clone)";
            return copy;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.Destroy(obj);

        public static void DontDestroyOnLoad(Object target) =>
            ((target as Component)?.gameObject ?? (GameObject)target).keep = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, template, doomed;

        public string tag = "Untagged";
        readonly Transform own;
        /// <summary>Throws once the object is destroyed, as in the engine.</summary>
        public Transform transform => destroyed
            ? throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.")
            : own;
        public bool activeSelf { get; private set; } = true;

        internal bool activeInHierarchy =>
            activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Made while the host builds a prefab, it is a template outside the scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            own = new Transform { gameObject = this };
            template = Engine.inPrefab;
            if (!template) Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Unity also sends OnEnable on activation and OnDisable on deactivation. This stub
            // sends only Awake, and only to behaviours not yet awoken.
            if (value) Engine.Wake(this);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            Engine.Wake(this);
            return c;
        }

        public void SendMessage(string methodName) => Engine.SendMessage(this, methodName);

        /// <summary>Also takes a path such as "Ben(Clone)/HpCanvas". Sees active objects only.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject go in Engine.objects)
                if (go.activeInHierarchy && go.Matches(path, path.Length - 1)) return go;
            return null;
        }

        bool Matches(string[] path, int i) =>
            name == path[i] && (i == 0 || transform.parent is not null && transform.parent.gameObject.Matches(path, i - 1));

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            foreach (GameObject go in Engine.objects)
                if (go.activeInHierarchy && go.tag == tag) return go;
            return null;
        }

        /// <summary>Copies the tag, the active state, the transform, each component field by field,
        /// and the children.</summary>
        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components)
                copy.components.Add(c.CopyTo(copy));
            foreach (Transform child in transform.children)
                child.gameObject.Copy().transform.parent = copy.transform;
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name => gameObject.name;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            // Unity points a clone's references to objects inside the cloned hierarchy at their
            // clones. This shallow copy leaves such fields pointing at the originals.
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour c = (MonoBehaviour)base.CopyTo(owner);
            c.awoken = c.started = false;
            return c;
        }
    }

    /// <summary>A child's position is relative to its parent's position; rotation and scale are
    /// each object's own.</summary>
    public class Transform : Component
    {
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => up;
            set
            {
                // Assigning parent in Unity keeps the world position. This stub keeps
                // localPosition, so an object moved under a parent at (2, 0, 0) shifts by 2 in x.
                up?.children.Remove(this);
                up = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Unity also applies the parents' rotation and scale to localPosition. This stub only
            // adds the parent's position.
            get => up is null ? localPosition : up.position + localPosition;
            set => localPosition = up is null ? value : value - up.position;
        }

        /// <summary>
        /// In Unity, rotation combines the parents' rotations, but here it is the same value as
        /// localRotation.
        /// </summary>
        public Quaternion rotation { get => localRotation; set => localRotation = value; }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
