// Stand-in for Unity's UnityEngine (not Unity itself): objects, the scene tree, components and the
// messages Unity sends them, as far as the game's scripts and the console host use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's objects, scene tree and component lifecycle, waking and sleeping components
    /// as objects are added, activated, copied and destroyed.
    /// </summary>
    public class Object
    {
        internal bool destroyed;
        string objectName = "";
        public virtual string name { get => objectName; set => objectName = value; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Destruction happens at once here, so OnDisable runs and the object equals null straight
        /// away, unlike Unity, which defers it to the end of the frame.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject g) g.Kill();
            else if (o is Component c) { c.Sleep(); c.gameObject.comps.Remove(c); c.destroyed = true; }
        }
        public static void DontDestroyOnLoad(Object o) => Engine.kept.Add(((o as Component)?.gameObject ?? (GameObject)o).transform.root.gameObject);
        public static GameObject Instantiate(GameObject original)
        {
            GameObject g = original.Copy();
            g.name += "(Clone)";
            Engine.WakeAll(g.Tree());
            return g;
        }
        public static T FindObjectOfType<T>() where T : Object => Engine.Active().SelectMany(g => g.comps).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal List<Component> comps = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            comps.Add(transform);
            Engine.roots.Add(this);
        }
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            // Unity's serializer leaves no public string field null.
            foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.FieldType == typeof(string) && !f.IsStatic && f.GetValue(c) == null))
                f.SetValue(c, "");
            comps.Add(c);
            if (!Engine.building && activeInHierarchy) c.Wake();
            return c;
        }
        public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => Tree().SelectMany(g => g.comps).OfType<T>().ToArray();

        // This object and its active descendants; nothing when it is itself inactive in the hierarchy.
        internal IEnumerable<GameObject> Tree() => activeInHierarchy ? Chain() : Enumerable.Empty<GameObject>();
        IEnumerable<GameObject> Chain() => new[] { this }.Concat(transform.children.Where(t => t.gameObject.activeSelf).SelectMany(t => t.gameObject.Chain()));
        IEnumerable<GameObject> All() => new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.All()));

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            bool parentActive = transform.parent == null || transform.parent.gameObject.activeInHierarchy;
            activeSelf = value;
            if (!parentActive || Engine.building) return;
            if (value) Engine.WakeAll(Chain());
            else foreach (Component c in Chain().SelectMany(g => g.comps).ToList()) c.Sleep();
        }

        /// <summary>
        /// A message that no component answers is ignored here, unlike Unity, whose default logs an
        /// error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour m in comps.OfType<MonoBehaviour>().ToList()) m.Call(methodName, value);
        }

        /// <summary>
        /// Only an exact name matches in this stub, unlike Unity, which also takes a path with
        /// slashes.
        /// </summary>
        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().FirstOrDefault(g => g.tag == tag);

        internal void Kill()
        {
            foreach (Component c in Tree().SelectMany(g => g.comps).ToList()) c.Sleep();
            foreach (GameObject g in All().ToList()) { g.destroyed = true; g.comps.ForEach(c => c.destroyed = true); }
            transform.SetParent(null);
        }

        /// <summary>
        /// The copy keeps scale but not position, and component fields are copied shallowly, unlike
        /// Unity, which keeps position and clones serialized fields.
        /// </summary>
        internal GameObject Copy()
        {
            GameObject g = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            g.transform.localScale = transform.localScale;
            foreach (Component c in comps.Skip(1)) g.comps.Add(c.CopyTo(g));
            foreach (Transform t in transform) t.gameObject.Copy().transform.SetParent(g.transform);
            return g;
        }
    }

    public class Component : Object
    {
        internal bool on;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);

        internal Component CopyTo(GameObject g)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = g;
            c.on = false;
            if (c is MonoBehaviour m) m.awoken = m.started = false;
            return c;
        }
        internal void Wake() { if (!on && !destroyed) { on = true; Enabled(); } }
        internal void Sleep() { if (on) { on = false; Disabled(); } }
        internal virtual void Enabled() { }
        internal virtual void Disabled() { }
        // What the host prints of this component; null for nothing.
        public virtual string Show() => null;
    }

    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform root => parent == null ? this : parent.root;

        public void SetParent(Transform p)
        {
            if (parent != null) parent.children.Remove(this); else Engine.roots.Remove(gameObject);
            parent = p;
            if (p != null) p.children.Add(this); else if (!destroyed) Engine.roots.Add(gameObject);
        }
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this field triggers nothing here, unlike Unity, where disabling a MonoBehaviour
        /// calls OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override void Enabled()
        {
            if (!awoken) { awoken = true; Call("Awake"); }
            if (on) Call("OnEnable");
        }
        internal override void Disabled() => Call("OnDisable");

        // Calls a Unity message by name, private ones too; an exception is logged, as Unity does.
        internal void Call(string methodName, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) Engine.Guard(() => m.Invoke(this, m.GetParameters().Length == 0 ? null : args));
        }

        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
    }
}
