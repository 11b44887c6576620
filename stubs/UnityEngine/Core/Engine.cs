// The engine stand-in's own host surface: it runs frames, resets the engine and lets the host set input and press GUI labels.
// This is not Unity API; it plays the part of Unity's player loop for the host (example/) and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Timer { public float due, repeat = -1f; public MonoBehaviour owner; public string method; public Action action; }
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Timer> timers = new List<Timer>();
        static readonly HashSet<string> guiPressed = new HashSet<string>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool inFrame;
        internal static int pendingScene = -1;

        // What OnGUI drew in the last frame (filled by the GUI stand-in).
        public static readonly List<string> GuiDrawn = new List<string>();
        // Real seconds that one frame lasts.
        public static float FrameTime = 0.02f;

        public static void Reset()
        {
            foreach (var g in objects.ToArray()) g.DestroyNow();
            objects.Clear(); destroyQueue.Clear(); timers.Clear(); guiPressed.Clear(); GuiDrawn.Clear();
            pendingScene = -1; inFrame = false; FrameTime = 0.02f;
            foreach (var t in typeof(Engine).Assembly.GetTypes())
            {
                if (t.ContainsGenericParameters) continue;
                var m = t.GetMethod("ResetStatics", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null) m.Invoke(null, null);
            }
        }

        public static void PressGUI(string label) { guiPressed.Add(label); }
        public static bool IsGuiPressed(string label) { return guiPressed.Remove(label); }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) Frame(); }
        public static void RunSeconds(float seconds) { for (float t = 0; t < seconds - 1e-4f; t += FrameTime) Frame(); }
        public static IEnumerable<GameObject> AllObjects { get { return objects.ToArray(); } }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
        }
        static void Each(string method)
        {
            foreach (var m in Live()) if (!m.destroyed && m.started && m.enabled && m.gameObject.activeInHierarchy) Call(m, method);
        }

        public static void Frame()
        {
            inFrame = true;
            try
            {
                Time.Advance(FrameTime);
                bool any = true;
                while (any)
                {
                    any = false;
                    foreach (var m in Live())
                        if (!m.destroyed && !m.started && m.awoken && m.enabled && m.gameObject.activeInHierarchy)
                        { m.started = true; any = true; Call(m, "Start"); }
                }
                float dt = Time.deltaTime;
                Time.fixedAccum += dt;
                while (Time.fixedAccum >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
                {
                    Time.fixedAccum -= Time.fixedDeltaTime;
                    Time.deltaTime = Time.fixedDeltaTime;
                    Each("FixedUpdate");
                    foreach (var c in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToArray()) c.EngineFixedStep(Time.fixedDeltaTime);
                    Coroutines(w => w is WaitForFixedUpdate);
                    Time.deltaTime = dt;
                }
                Each("Update");
                foreach (var t in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToArray())
                {
                    if (!timers.Contains(t)) continue;
                    if (t.repeat > 0f) t.due += t.repeat; else timers.Remove(t);
                    if (t.action != null) t.action();
                    else if (t.owner && !t.owner.destroyed) Call(t.owner, t.method);
                    else timers.Remove(t);
                }
                Coroutines(w => !(w is WaitForFixedUpdate) && !(w is WaitForEndOfFrame));
                Each("LateUpdate");
                GuiDrawn.Clear();
                Each("OnGUI");
                Coroutines(w => w is WaitForEndOfFrame);
                foreach (var o in destroyQueue.ToArray()) Object.DestroyImmediate(o);
                destroyQueue.Clear();
                Time.frameCount++;
            }
            finally { inFrame = false; }
            if (pendingScene >= 0) SceneManagement.SceneManager.DoLoad();
        }

        static void Coroutines(Func<object, bool> phase)
        {
            foreach (var c in Live().SelectMany(m => m.coroutines).ToArray())
            {
                if (c.done || !phase(c.wait)) continue;
                bool ready;
                if (c.wait is WaitForSeconds) ready = Time.time >= c.due;
                else if (c.wait is WaitForSecondsRealtime) ready = Time.realtimeSinceStartup >= c.due;
                else if (c.wait is AsyncOperation a) ready = a.isDone;
                else if (c.wait is Coroutine o) ready = o.done;
                else ready = true;
                if (ready) Step(c);
            }
        }

        internal static void Step(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); c.stack.Clear(); break; }
                if (!more) { c.stack.Pop(); continue; }
                object w = top.Current;
                if (w is IEnumerator e) { c.stack.Push(e); continue; }
                c.wait = w;
                if (w is WaitForSeconds s) c.due = Time.time + s.seconds;
                else if (w is WaitForSecondsRealtime r) c.due = Time.realtimeSinceStartup + r.seconds;
                return;
            }
            c.done = true;
            c.owner.coroutines.Remove(c);
        }

        internal static MethodInfo FindMethod(Type t, string name, object arg)
        {
            var key = (t, name);
            if (!methods.TryGetValue(key, out var mi))
            {
                for (Type b = t; b != null && mi == null; b = b.BaseType)
                    mi = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
                methods[key] = mi;
            }
            if (mi != null && arg != null && mi.GetParameters().Length == 1 && !mi.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
            {
                var typed = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { arg.GetType() }, null);
                if (typed != null) return typed;
            }
            return mi;
        }

        internal static void Call(MonoBehaviour m, string name)
        {
            var mi = FindMethod(m.GetType(), name, null);
            if (mi != null && mi.GetParameters().Length == 0) CallMethod(m, mi, null);
        }

        // Runs a script's message as Unity does: an exception thrown in it is logged and the frame goes on; an IEnumerator
        // that it returns runs as a coroutine.
        internal static void CallMethod(MonoBehaviour m, MethodInfo mi, object arg)
        {
            object r;
            try { r = mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
            if (r is IEnumerator e2) m.StartCoroutine(e2);
        }

        internal static void Wake(MonoBehaviour m)
        {
            if (m.awoken) return;
            m.awoken = true;
            Call(m, "Awake");
            if (m.enabled && !m.destroyed && m.gameObject.activeInHierarchy) m.Enable();
        }

        internal static void Kill(MonoBehaviour m)
        {
            if (m.awoken && m.enabled && m.gameObject.activeInHierarchy) m.Disable();
            m.StopAllCoroutines();
            timers.RemoveAll(t => t.owner == (object)m);
            if (m.awoken) Call(m, "OnDestroy");
        }

        internal static void Activation(GameObject g, bool now)
        {
            foreach (var m in g.components.OfType<MonoBehaviour>().ToArray())
            {
                if (now) { if (!m.awoken) Wake(m); else if (m.enabled) m.Enable(); }
                else { if (m.awoken && m.enabled) m.Disable(); m.StopAllCoroutines(); }
            }
            foreach (Transform ch in g.transform.children.ToArray()) if (ch.gameObject.activeSelf) Activation(ch.gameObject, now);
        }

        internal static Object Clone(Object original, Transform parent)
        {
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) return original;
            var map = new Dictionary<object, object>();
            GameObject copy = CopyTree(src, map, null);
            copy.SetActiveRaw(false);
            foreach (var pair in map.ToArray())
                if (pair.Value is Component c && !(c is Transform))
                    foreach (var f in AllFields(c.GetType()))
                    {
                        object v = f.GetValue(c);
                        if (v != null && map.TryGetValue(v, out var nv)) f.SetValue(c, nv);
                        else if (v is Array arr && arr.Length > 0 && !arr.GetType().GetElementType().IsValueType)
                        {
                            var na = (Array)arr.Clone();
                            for (int i = 0; i < na.Length; i++) if (na.GetValue(i) != null && map.TryGetValue(na.GetValue(i), out var ne)) na.SetValue(ne, i);
                            f.SetValue(c, na);
                        }
                    }
            copy.name = src.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.SetActive(src.activeSelf);
            return original is GameObject ? copy : (Object)map[original];
        }

        static IEnumerable<FieldInfo> AllFields(Type t)
        {
            for (; t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly) yield return f;
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map, Transform parent)
        {
            var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            g.SetActiveRaw(src.activeSelf);
            if (parent != null) g.transform.SetParent(parent, false);
            map[src] = g;
            Transform st = src.transform, gt = g.transform;
            map[st] = gt;
            gt.localPosition = st.localPosition; gt.localRotation = st.localRotation; gt.localScale = st.localScale;
            foreach (var c in src.components.Skip(1))
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                foreach (var f in AllFields(c.GetType())) f.SetValue(n, f.GetValue(c));
                n.gameObject = g;
                if (n is MonoBehaviour m) { m.awoken = false; m.started = false; m.coroutines.Clear(); }
                g.components.Add(n);
                map[c] = n;
            }
            foreach (Transform ch in st.children) CopyTree(ch.gameObject, map, gt);
            return g;
        }
    }

    public partial class GameObject { internal void SetActiveRaw(bool v) { typeof(GameObject).GetField("active", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, v); } }
}
