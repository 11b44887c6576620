// Stand-in for Unity's Object, Component, Behaviour and GameObject (engine stand-in; Unity can't be had here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public partial class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        string objName = "";
        internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value; } }
        public int GetInstanceID() { return id; }
        public override string ToString() { return name; }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object u ? this == u : (o == null && !this); }
        public override int GetHashCode() { return id; }

        public static void Destroy(Object o) { Destroy(o, 0f); }
        public static void Destroy(Object o, float t)
        {
            if (!o) return;
            if (t <= 0f) Engine.destroyQueue.Add(o);
            else Engine.timers.Add(new Engine.Timer { due = Time.time + t, action = () => DestroyImmediate(o) });
        }
        public static void DestroyImmediate(Object o)
        {
            if (!o) return;
            if (o is GameObject g) g.DestroyNow();
            else if (o is Component c) c.gameObject.RemoveComponent(c);
            else o.destroyed = true;
        }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject g = o as GameObject ?? (o as Component)?.gameObject;
            if (g) g.transform.root.gameObject.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Clone(original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T c = (T)Engine.Clone(original, null);
            Transform tr = (c as GameObject)?.transform ?? (c as Component)?.transform;
            if (tr != null) { tr.position = position; tr.rotation = rotation; }
            return c;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate<Object>(original, position, rotation); }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>()
                .Concat(Engine.objects.Where(g => g.activeInHierarchy).OfType<T>()).ToArray();
        }
        public static Object FindObjectOfType(Type t) { return FindObjectsOfType<Object>().FirstOrDefault(t.IsInstanceOfType); }
    }

    public partial class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool CompareTag(string t) { return gameObject.tag == t; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public void SendMessage(string m) { gameObject.SendMessage(m); }
        public void SendMessage(string m, object v) { gameObject.SendMessage(m, v); }
        public void SendMessage(string m, object v, SendMessageOptions o) { gameObject.SendMessage(m, v, o); }
        public void BroadcastMessage(string m) { gameObject.BroadcastMessage(m); }
        internal virtual void EngineFixedStep(float dt) { }
    }

    public partial class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour m && gameObject.activeInHierarchy && m.awoken) { if (value) m.Enable(); else m.Disable(); }
            }
        }
        public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
    }

    public partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        bool active = true;
        /// <summary>
        /// Any string can be assigned here, unlike Unity, which throws when a tag that is not
        /// defined in the project is set; FindGameObjectWithTag in Unity also throws for such a
        /// tag, while this stub just returns null.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            // Unlike Unity, which gives a new GameObject a plain Transform, this stub always gives
            // it a RectTransform as its first component.
            var t = new RectTransform { gameObject = this };
            components.Add(t);
            Engine.objects.Add(this);
            foreach (var ty in types) if (!typeof(Transform).IsAssignableFrom(ty)) AddComponent(ty);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.Activation(this, now);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.gameObject = this;
            components.Add(c);
            foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var rt in new[] { r.m_Type0, r.m_Type1 })
                    if (rt != null && GetComponent(rt) == null) AddComponent(rt);
            if (c is MonoBehaviour m && activeInHierarchy) Engine.Wake(m);
            return c;
        }
        /// <summary>
        /// A Transform passed to DestroyImmediate is removed here as well, unlike Unity, which
        /// refuses to destroy a Transform; afterwards the transform property reads whatever
        /// component then sits first.
        /// </summary>
        internal void RemoveComponent(Component c)
        {
            if (c is MonoBehaviour m) Engine.Kill(m);
            c.destroyed = true;
            components.Remove(c);
        }
        internal void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform ch in transform.children.ToArray()) ch.gameObject.DestroyNow();
            foreach (var m in components.OfType<MonoBehaviour>().ToArray()) Engine.Kill(m);
            foreach (var c in components) c.destroyed = true;
            destroyed = true;
            transform.SetParent(null);
            Engine.objects.Remove(this);
        }

        public T GetComponent<T>() { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type t) { return components.FirstOrDefault(c => !c.destroyed && t.IsInstanceOfType(c)); }
        public Component GetComponent(string t) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == t); }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        IEnumerable<GameObject> Tree(bool inactive)
        {
            if (!inactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform ch in transform.children.ToArray()) foreach (var g in ch.gameObject.Tree(inactive)) yield return g;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Tree(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray(); }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent) { T c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
            return default(T);
        }

        public void SendMessage(string m) { SendMessage(m, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string m, object v) { SendMessage(m, v, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string m, SendMessageOptions o) { SendMessage(m, null, o); }
        public void SendMessage(string m, object v, SendMessageOptions o)
        {
            bool found = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
            {
                if (b.destroyed) continue;
                var mi = Engine.FindMethod(b.GetType(), m, v);
                if (mi == null) continue;
                found = true;
                Engine.CallMethod(b, mi, v);
            }
            if (!found && o == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + m + " has no receiver on " + name);
        }
        /// <summary>
        /// Receivers are not required here, so nothing is logged when no behaviour has the method;
        /// Unity's BroadcastMessage with only a method name uses RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string m) { foreach (var g in Tree(false).ToArray()) g.SendMessage(m, null, SendMessageOptions.DontRequireReceiver); }

        static IEnumerable<GameObject> Active() { return Engine.objects.Where(g => g.activeInHierarchy).ToArray(); }
        public static GameObject Find(string path)
        {
            bool rooted = path.StartsWith("/");
            string[] parts = path.Trim('/').Split('/');
            foreach (var g in Active())
            {
                Transform t = g.transform;
                int i = parts.Length - 1;
                for (; i >= 0 && t != null && t.name == parts[i]; i--) t = t.parent;
                if (i < 0 && (!rooted || t == null)) return g;
            }
            return null;
        }
        public static GameObject FindWithTag(string t) { return FindGameObjectWithTag(t); }
        public static GameObject FindGameObjectWithTag(string t) { return Active().FirstOrDefault(g => g.tag == t); }
        public static GameObject[] FindGameObjectsWithTag(string t) { return Active().Where(g => g.tag == t).ToArray(); }
    }
}
