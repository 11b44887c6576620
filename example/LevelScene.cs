// The level scene (build index 3) as the host would load it.
using UnityEngine;

public static class LevelScene
{
    public static void Build()
    {
        LevelProps.Build();
    }
}
