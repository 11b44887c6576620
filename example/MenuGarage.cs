// The main menu's part for the garage: trucks' rims, stickers, upgrade texts and price panels, as the scene holds it.
using UnityEngine;

public static class MenuGarage
{
    public static void Build(mainMenu1 m, Transform canvas)
    {
    }
}
