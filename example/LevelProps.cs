// The level's props (a tree for the winch rope, a mud pool, a rock trigger, the dump bed, a friction zone), as the scene holds them.
using UnityEngine;

public static class LevelProps
{
    public static void Build()
    {
    }
}
