// Stand-in for the UI "Gradient" vertex-colour effect asset that yanson.cs drives (outside asset; not in src).
using UnityEngine;

public class Gradient : MonoBehaviour
{
    public Color StartColor = new Color(1f, 1f, 1f, 1f);
    public Color EndColor = new Color(0f, 0f, 0f, 1f);
}
