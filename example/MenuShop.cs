// The main menu's part for the store, rewards and gift panels, as the scene holds it.
using UnityEngine;

public static class MenuShop
{
    public static void Build(mainMenu1 m, Transform canvas)
    {
    }
}
