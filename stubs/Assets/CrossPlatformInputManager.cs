// Stand-in for Unity Standard Assets' CrossPlatformInputManager (Asset Store script; reads the engine stand-in's axes).
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) { return UnityEngine.Input.GetAxis(name); }
    }
}
