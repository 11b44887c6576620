// The main menu's part for the settings panels and the language loader, as the scene holds it.
using UnityEngine;

public static class MenuSettings
{
    public static void Build(mainMenu1 m, Transform canvas)
    {
    }
}
