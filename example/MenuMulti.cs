// The main menu's part for the multiplayer panel, as the scene holds it.
using UnityEngine;

public static class MenuMulti
{
    public static void Build(mainMenu1 m, Transform canvas)
    {
    }
}
