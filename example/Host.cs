// The host's part (what Unity's editor and scene files would do): building objects, setting inspector fields,
// sending a button's message and reporting what the player sees. No game logic lives here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    static GameObject holder;
    // Objects a scene builder wants reported when active, and texts to print.
    public static readonly List<GameObject> Panels = new List<GameObject>();
    public static readonly Dictionary<string, Text> Texts = new Dictionary<string, Text>();

    public static void Start()
    {
        Engine.Reset();
        Panels.Clear(); Texts.Clear();
        SceneManager.Names[0] = "MainMenu"; SceneManager.Names[2] = "Loading"; SceneManager.Names[3] = "Level"; SceneManager.Names[10] = "Multiplayer";
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
    }

    static void Build(Scene s, LoadSceneMode mode)
    {
        Panels.RemoveAll(p => !p); foreach (var k in Texts.Where(t => !t.Value).Select(t => t.Key).ToArray()) Texts.Remove(k);
        holder = new GameObject("scene being built");
        holder.SetActive(false);
        if (s.buildIndex == 0) MenuScene.Build();
        else if (s.buildIndex == 2) LoadingScene.Build();
        else if (s.buildIndex == 3) LevelScene.Build();
        else if (s.buildIndex == 10) MultiScene.Build();
        foreach (Transform t in holder.transform) t.SetParent(null);
        UnityEngine.Object.DestroyImmediate(holder);
    }

    // A new object as a scene holds it; roots wait in the inactive holder until the scene is built.
    public static GameObject Obj(string name, Transform parent = null, params Type[] components)
    {
        var g = new GameObject(name);
        g.transform.SetParent(parent ?? holder.transform, false);
        foreach (var t in components) g.AddComponent(t);
        return g;
    }
    // An object with a box collider of the given size at a world position.
    public static GameObject Box(string name, Transform parent, Vector3 pos, Vector3 size, params Type[] components)
    {
        var g = Obj(name, parent, components);
        g.transform.position = pos;
        g.AddComponent<BoxCollider>().size = size;
        return g;
    }
    public static Transform Children(Transform parent, int count, params Type[] components)
    {
        for (int i = 0; i < count; i++) Obj(parent.name + " " + i, parent, components);
        return parent;
    }
    // One object at a path of names, as GameObject.Find walks it; the parents are shared, the last is always new.
    public static GameObject Path(string path)
    {
        string[] names = path.Split('/');
        Transform parent = holder.transform;
        for (int i = 0; i < names.Length - 1; i++) parent = parent.Find(names[i]) ?? Obj(names[i], parent).transform;
        return Obj(names[names.Length - 1], parent);
    }
    public static Text Txt(string name, Transform parent = null) { return Obj(name, parent, typeof(Text)).GetComponent<Text>(); }

    // Gives a component's unset public object fields fresh objects, as a scene would, and its unset arrays empty ones;
    // the fields named in `leave` stay empty, as the scene leaves those that the script looks up itself while they are null.
    public static T Fill<T>(T c, Transform parent = null, params string[] leave) where T : Component
    {
        for (Type ty = c.GetType(); ty != null && ty.Assembly != typeof(GameObject).Assembly; ty = ty.BaseType)
            foreach (var f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                if (f.GetValue(c) != null || leave.Contains(f.Name)) continue;
                Type ft = f.FieldType;
                if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                else if (ft == typeof(GameObject)) f.SetValue(c, Obj(f.Name, parent));
                else if (ft == typeof(Transform)) f.SetValue(c, Obj(f.Name, parent).transform);
                else if (typeof(Component).IsAssignableFrom(ft) && ft.Assembly == typeof(GameObject).Assembly && !ft.IsAbstract)
                    f.SetValue(c, Obj(f.Name, parent, ft).GetComponent(ft));
                else if (typeof(UnityEngine.Object).IsAssignableFrom(ft) && ft.GetConstructor(Type.EmptyTypes) != null)
                    f.SetValue(c, Activator.CreateInstance(ft));
                else if (ft == typeof(string)) f.SetValue(c, "");
            }
        return c;
    }

    // Sends a typed command as the scene's button would: "Method [arg]" or "Component.Method [arg]".
    public static bool Send(string line)
    {
        string[] parts = line.Trim().Split(' ', 2);
        string cmd = parts[0], comp = null;
        if (cmd.Contains('.')) { comp = cmd.Substring(0, cmd.IndexOf('.')); cmd = cmd.Substring(cmd.IndexOf('.') + 1); }
        foreach (var b in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (comp != null && b.GetType().Name != comp) continue;
            var m = b.GetType().GetMethod(cmd, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || m.DeclaringType.Assembly == typeof(GameObject).Assembly || m.GetParameters().Length > 1) continue;
            if (m.GetParameters().Length == 1 && parts.Length < 2) continue;
            object arg = m.GetParameters().Length == 1 ? Convert.ChangeType(parts[1], m.GetParameters()[0].ParameterType) : null;
            b.gameObject.SendMessage(cmd, arg);
            return true;
        }
        return false;
    }

    public static string Report()
    {
        var lines = new List<string> { "scene " + SceneManager.GetActiveScene().buildIndex + " (" + SceneManager.GetActiveScene().name + ")" };
        lines.Add("panels: " + string.Join(", ", Panels.Where(p => p && p.activeInHierarchy).Select(p => p.name)));
        foreach (var t in Texts.Where(t => t.Value && t.Value.gameObject.activeInHierarchy)) lines.Add(t.Key + ": " + t.Value.text);
        lines.Add("Money " + PlayerPrefs.GetInt("Money") + ", Gold " + PlayerPrefs.GetInt("Gold"));
        if (Camera.main) lines.Add("main camera at " + Camera.main.transform.position);
        foreach (var k in UnityEngine.Object.FindObjectsOfType<truckk_yeni>()) lines.Add(k.name + " at " + k.transform.position + ", velocity " + k.MainMesh.GetComponent<Rigidbody>().velocity + ", rpm " + (int)k.RPM + ", fuel " + k.Benzin + " (320 full, 450 empty)");
        if (Application.OpenedURL != null) lines.Add("opened URL " + Application.OpenedURL);
        return string.Join(Environment.NewLine, lines);
    }
}
