// Stand-in for Unity's Time, Debug, PlayerPrefs, Input, Application, Resources, TextAsset, SceneManager and the script attributes (engine stand-in; Unity can't be had here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static partial class Time
    {
        public static float deltaTime, time, unscaledDeltaTime, unscaledTime, realtimeSinceStartup, timeSinceLevelLoad;
        public static float timeScale = 1f, fixedDeltaTime = 0.02f, maximumDeltaTime = 0.3333333f;
        public static int frameCount;
        internal static float fixedAccum;
        static void ResetStatics()
        {
            deltaTime = time = unscaledDeltaTime = unscaledTime = realtimeSinceStartup = timeSinceLevelLoad = fixedAccum = 0f;
            timeScale = 1f; fixedDeltaTime = 0.02f; maximumDeltaTime = 0.3333333f; frameCount = 0;
        }
        internal static void Advance(float real)
        {
            unscaledDeltaTime = real; unscaledTime += real; realtimeSinceStartup += real;
            deltaTime = Math.Min(real, maximumDeltaTime) * timeScale;
            time += deltaTime; timeSinceLevelLoad += deltaTime;
        }
    }

    public static partial class Debug
    {
        public static bool Quiet;
        public static void Log(object message) { if (!Quiet) Console.WriteLine(message); }
        public static void LogWarning(object message) { Log(message); }
        public static void LogError(object message) { if (!Quiet) Console.Error.WriteLine(message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { LogError(exception); }
    }

    public static partial class PlayerPrefs
    {
        static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        static void ResetStatics() { store.Clear(); }
        public static void SetInt(string key, int value) { store[key] = value; }
        public static void SetFloat(string key, float value) { store[key] = value; }
        public static void SetString(string key, string value) { store[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int d) { return store.TryGetValue(key, out var v) && v is int i ? i : d; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float d) { return store.TryGetValue(key, out var v) && v is float f ? f : d; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string d) { return store.TryGetValue(key, out var v) && v is string s ? s : d; }
        public static bool HasKey(string key) { return store.ContainsKey(key); }
        public static void DeleteKey(string key) { store.Remove(key); }
        public static void DeleteAll() { store.Clear(); }
        /// <summary>
        /// Save does nothing, and the values live only in this dictionary, so they are lost when
        /// the process ends, unlike Unity, which writes PlayerPrefs to disk.
        /// </summary>
        public static void Save() { }
    }

    public enum KeyCode { None, Space, Escape, Return, A, D, S, W, UpArrow, DownArrow, LeftArrow, RightArrow }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch { public int fingerId; public Vector2 position; public TouchPhase phase; }

    public static partial class Input
    {
        // Set by the host: keys held, keys pressed this frame, axes, touches and the tilt.
        public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>(), Pressed = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly List<Touch> Touches = new List<Touch>();
        public static Vector3 acceleration;
        static void ResetStatics() { Held.Clear(); Pressed.Clear(); Axes.Clear(); Touches.Clear(); acceleration = Vector3.zero; }
        public static bool GetKey(KeyCode k) { return Held.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return Pressed.Contains(k); }
        public static float GetAxis(string name) { return Axes.TryGetValue(name, out var v) ? v : 0f; }
        public static int touchCount { get { return Touches.Count; } }
        public static Touch GetTouch(int i) { return Touches[i]; }
    }

    public enum SystemLanguage { Turkish, English, Unknown }
    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

    public static partial class Application
    {
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate = -1;
        public static bool QuitRequested;
        public static string OpenedURL;
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "truck-game-data")).FullName;
        static void ResetStatics() { systemLanguage = SystemLanguage.English; targetFrameRate = -1; QuitRequested = false; OpenedURL = null; }
        public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; } }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
        /// <summary>
        /// Quit only sets QuitRequested and OpenURL only records the address; unlike Unity, neither
        /// closes the player nor opens a browser.
        /// </summary>
        public static void Quit() { QuitRequested = true; }
        public static void OpenURL(string url) { OpenedURL = url; }
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
        public TextAsset(string text) { this.text = text; }
    }

    public static partial class Resources
    {
        /// <summary>
        /// Only TextAsset loads here: any other type gives null, unlike Unity, which also loads
        /// prefabs, textures and other assets. The first file in a Resources folder beside the
        /// program whose name matches the path plus any extension is read as text.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            if (typeof(T) != typeof(TextAsset) || !Directory.Exists(dir)) return null;
            string file = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault();
            return file == null ? null : (T)(Object)new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
    }

    public partial class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Progress jumps from 0 to 1 with no values in between. allowSceneActivation is ignored,
        /// so the scene loads even when it is false, unlike Unity, which holds the load at 0.9.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public bool allowSceneActivation = true;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1;
        public RequireComponent(Type t) { m_Type0 = t; }
        public RequireComponent(Type t, Type t1) { m_Type0 = t; m_Type1 = t1; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get { return SceneManager.Names.TryGetValue(buildIndex, out var n) ? n : "Scene" + buildIndex; } }
    }

    public static partial class SceneManager
    {
        // Build settings: the scene names by build index, set by the host.
        public static readonly Dictionary<int, string> Names = new Dictionary<int, string>();
        static int active = -1;
        static readonly List<AsyncOperation> pendingOps = new List<AsyncOperation>();
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        static void ResetStatics() { active = -1; pendingOps.Clear(); }

        public static Scene GetActiveScene() { return new Scene { buildIndex = active }; }
        public static void LoadScene(int index) { LoadScene(index, LoadSceneMode.Single); }
        /// <summary>
        /// The mode is ignored: DoLoad always destroys the current root objects and reports Single,
        /// so Additive does not keep the open scene as it would in Unity.
        /// </summary>
        public static void LoadScene(int index, LoadSceneMode mode)
        {
            // As in Unity, the load completes at the end of the frame; a host command counts as a button pressed during the next frame.
            Engine.pendingScene = index;
        }
        /// <summary>
        /// A name missing from Names makes First throw InvalidOperationException, unlike Unity,
        /// which logs an error.
        /// </summary>
        public static void LoadScene(string name) { LoadScene(Names.First(p => p.Value == name).Key); }
        public static AsyncOperation LoadSceneAsync(int index)
        {
            var op = new AsyncOperation();
            pendingOps.Add(op);
            Engine.pendingScene = index;
            return op;
        }

        internal static void DoLoad()
        {
            int index = Engine.pendingScene;
            Engine.pendingScene = -1;
            foreach (var g in Engine.objects.Where(g => g.transform.parent == null && !g.keep).ToArray()) g.DestroyNow();
            active = index;
            Time.timeSinceLevelLoad = 0f;
            foreach (var op in pendingOps) op.isDone = true;
            pendingOps.Clear();
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }
    }
}
