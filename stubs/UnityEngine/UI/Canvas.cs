// Stand-in for Unity's Canvas, Sprite and RectTransformUtility (engine stand-in; Unity can't be had here).
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class Sprite : Object { }

    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? (Vector2)worldPoint : cam.WorldToScreen(worldPoint);
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 origin = new Vector3(screenPoint.x, screenPoint.y, -100f), dir = Vector3.forward;
            if (cam != null) cam.ScreenRay(screenPoint, out origin, out dir);
            Vector3 n = rect.forward;
            float d = Vector3.Dot(dir, n);
            if (Mathf.Abs(d) < 1e-6f) return false;
            float t = Vector3.Dot(rect.position - origin, n) / d;
            if (t < 0f) return false;
            localPoint = rect.InverseTransformPoint(origin + dir * t);
            return true;
        }
    }
}
