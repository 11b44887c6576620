// Stand-in for the UI SteeringWheel script (Asset Store script; the asset can't be had here).
using UnityEngine;

public class SteeringWheel : MonoBehaviour
{
    public float turn;

    public float GetClampedValue() { return Mathf.Clamp(turn, -1f, 1f); }
}
