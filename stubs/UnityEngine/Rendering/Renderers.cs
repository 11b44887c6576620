// Stand-in for Unity's Renderer, MeshRenderer, LineRenderer, Material and LensFlare (engine stand-in; Unity can't be had here).
namespace UnityEngine
{
    public class Material : Object
    {
        public int renderQueue = 2000;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] sharedMaterials = new Material[0];
        /// <summary>
        /// Hands back the shared array itself; Unity's materials instead gives this renderer its
        /// own copies of the materials.
        /// </summary>
        public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }
        public Material sharedMaterial
        {
            get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
            set { if (sharedMaterials.Length > 0) sharedMaterials[0] = value; else sharedMaterials = new[] { value }; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        readonly Vector3[] points = { Vector3.zero, Vector3.forward };
        public float startWidth = 1f, endWidth = 1f;
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= points.Length) Debug.LogError("LineRenderer.SetPosition index out of bounds");
            else points[index] = position;
        }
        public Vector3 GetPosition(int index) { return points[index]; }
    }

    public class LensFlare : Behaviour
    {
        public float brightness = 1f;
    }
}
