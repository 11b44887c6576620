// The multiplayer level (build index 10) as the host would load it.
using UnityEngine;

public static class MultiScene
{
    public static void Build()
    {
    }
}
