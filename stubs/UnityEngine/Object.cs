// Stand-in for the Unity engine: Object, Component, Behaviour, MonoBehaviour and GameObject.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Setting enabled here only stores the flag; Unity would also call OnEnable or OnDisable on
    /// the component.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Object
    {
        internal bool destroyed;
        string objName = "";
        public virtual string name { get => objName; set => objName = value; }

        // Unity's null rule: a destroyed Object counts as null.
        public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null) && !exists.destroyed;
        public static bool operator ==(Object x, Object y)
        {
            bool a = x, b = y;
            return a && b ? ReferenceEquals(x, y) : a == b;
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;
        internal Object CloneShallow() { Object o = (Object)MemberwiseClone(); o.destroyed = false; return o; }

        public static void Destroy(Object obj) => Engine.Destroy(obj);

        public static T Instantiate<T>(T original) where T : Object => Cloner.Clone(original, null, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => Cloner.Clone(original, position, rotation, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
            => Cloner.Clone(original, position, rotation, parent);

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.Objects())
                if (go.activeInHierarchy)
                {
                    T t = go.GetComponent<T>();
                    if (t) return t;
                }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        bool active = true;
        public Transform transform { get; internal set; }
        public GameObject gameObject => this;
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, unlike Unity, which throws for a tag that is not
        /// defined in its tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.go = this;
            comps.Add(transform);
            Engine.Register(this);
        }

        public bool activeSelf => active;
        internal void SetActiveRaw(bool value) { active = value; }
        public bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.go.activeInHierarchy);
        /// <summary>
        /// Deactivating here only clears the flag, while Unity also calls OnDisable on the
        /// components of the object and its active children.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value && activeInHierarchy) Engine.AwakeTree(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in comps)
                if (c is T t) return t;
            return default;
        }
        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default;
        }
        // Like Unity: this object and its children, active ones only.
        public T[] GetComponentsInChildren<T>()
        {
            List<T> list = new List<T>();
            Collect(this, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject g, List<T> list)
        {
            if (!g.activeInHierarchy) return;
            foreach (Component c in g.comps)
                if (c is T t) list.Add(t);
            foreach (Transform ch in g.transform.children.ToArray()) Collect(ch.go, list);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType)) return transform.Replace(componentType);
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            comps.Add(c);
            if (activeInHierarchy && !Engine.deferAwake) Engine.Awake(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject g in Engine.Objects())
                if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject g in Engine.Objects())
                if (g.tag == tag && g.activeInHierarchy) list.Add(g);
            return list.ToArray();
        }

        // Calls the method of that name (private included) on every component, as Unity does; e.g.
        // SendMessage("OnParticleCollision", otherGameObject).
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (Component c in comps.ToArray()) Engine.Send(c, methodName, value);
        }
    }
}
