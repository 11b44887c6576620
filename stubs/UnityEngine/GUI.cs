// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUIStyle, GUISkin): records what OnGUI draws in Engine.GuiDrawn (engine stand-in; Unity can't be had here).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0 }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle box = new GUIStyle();
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public static class GUI
    {
        static readonly Dictionary<int, string> fieldEdits = new Dictionary<int, string>();
        static readonly Dictionary<int, float> sliderEdits = new Dictionary<int, float>();
        static int pass = -1, fields, sliders;
        public static GUISkin skin = new GUISkin();

        // Host surface (not Unity API): the n-th TextField / HorizontalSlider drawn in the next frame returns this value once.
        public static void EditField(int index, string text) { fieldEdits[index] = text; }
        public static void MoveSlider(int index, float value) { sliderEdits[index] = value; }

        internal static void Draw(string text)
        {
            if (pass != Time.frameCount) { pass = Time.frameCount; fields = sliders = 0; }
            Engine.GuiDrawn.Add(text);
        }

        public static void Label(Rect position, string text) { Draw(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Draw(text); }
        public static void Box(Rect position, string text) { Draw(text); }
        /// <summary>
        /// The rect is ignored: a press is looked up by the label text through the host, unlike
        /// Unity, which tests the mouse against the rect.
        /// </summary>
        public static bool Button(Rect position, string text) { Draw(text); return Engine.IsGuiPressed(text); }

        public static string TextField(Rect position, string text)
        {
            Draw(text);
            int i = fields++;
            if (fieldEdits.TryGetValue(i, out string edit)) { fieldEdits.Remove(i); return edit; }
            return text;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Draw(value.ToString());
            int i = sliders++;
            if (sliderEdits.TryGetValue(i, out float edit)) { sliderEdits.Remove(i); value = edit; }
            return Mathf.Clamp(value, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
        }

        static void ResetStatics() { fieldEdits.Clear(); sliderEdits.Clear(); pass = -1; skin = new GUISkin(); }
    }

    public static class GUILayout
    {
        /// <summary>
        /// BeginArea and EndArea do nothing, so later layout labels are recorded with no area or
        /// position.
        /// </summary>
        public static void BeginArea(Rect screenRect, GUIStyle style) { }
        public static void EndArea() { }
        public static void Label(string text) { GUI.Draw(text); }
        public static void Label(string text, GUIStyle style) { GUI.Draw(text); }
    }
}
