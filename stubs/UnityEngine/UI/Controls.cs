// Stand-in for Unity UI's Button, Scrollbar, Dropdown, InputField and ScrollRect (engine stand-in; Unity can't be had here).
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour { }

    public class Scrollbar : MonoBehaviour
    {
        float v;
        public float value { get { return v; } set { v = Mathf.Clamp01(value); } }
    }

    public class Dropdown : MonoBehaviour
    {
        public class OptionData { public string text; }

        int v;
        public List<OptionData> options = new List<OptionData>();
        public int value { get { return v; } set { v = options.Count == 0 ? value : Mathf.Clamp(value, 0, options.Count - 1); } }
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class ScrollRect : MonoBehaviour
    {
        public void StopMovement() { }
    }
}
