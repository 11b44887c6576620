// The loading scene (build index 2) as the host would load it: the loading object with the level's build index set.
using UnityEngine;

public static class LoadingScene
{
    public static void Build()
    {
        Host.Obj("Loading").AddComponent<yukleme>().bolum_sahne = 3;
    }
}
