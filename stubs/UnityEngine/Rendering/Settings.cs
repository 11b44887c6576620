// Stand-in for Unity's RenderSettings, QualitySettings and Gizmos (engine stand-in; Unity can't be had here).
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3, Custom = 4 }
}

namespace UnityEngine
{
    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

    public static class RenderSettings
    {
        public static Material skybox;
        public static float fogDensity, ambientIntensity;
        public static FogMode fogMode;
        public static AmbientMode ambientMode;
        public static Color fogColor, ambientSkyColor, ambientEquatorColor, ambientGroundColor;

        static void ResetStatics()
        {
            skybox = null;
            fogDensity = 0.01f;
            ambientIntensity = 1f;
            fogMode = FogMode.ExponentialSquared;
            ambientMode = AmbientMode.Skybox;
            fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
            ambientSkyColor = ambientEquatorColor = ambientGroundColor = new Color(0.2f, 0.2f, 0.2f, 1f);
        }
        static RenderSettings() { ResetStatics(); }
    }

    // As in Unity, antiAliasing and shadowDistance belong to the current quality level, so SetQualityLevel brings the
    // new level's values (a new project's levels, Very Low to Ultra).
    public static class QualitySettings
    {
        const int Levels = 6;
        static int level;
        static int[] aa;
        static float[] shadow;
        /// <summary>
        /// Stores any integer as given; Unity takes 0, 2, 4 or 8 samples and rounds other values
        /// down to a power of two.
        /// </summary>
        public static int antiAliasing { get { return aa[level]; } set { aa[level] = value; } }
        public static float shadowDistance { get { return shadow[level]; } set { shadow[level] = value; } }

        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index) { level = Mathf.Clamp(index, 0, Levels - 1); }

        static void ResetStatics() { level = Levels - 1; aa = new[] { 0, 0, 0, 2, 4, 4 }; shadow = new[] { 15f, 20f, 20f, 40f, 70f, 150f }; }
        static QualitySettings() { ResetStatics(); }
    }

    public static class Gizmos
    {
        public static Color color;
        /// <summary>
        /// Draws nothing in this stub; Unity draws a solid sphere gizmo in the Scene view.
        /// </summary>
        public static void DrawSphere(Vector3 center, float radius) { }
        static void ResetStatics() { color = new Color(1f, 1f, 1f, 1f); }
    }
}
