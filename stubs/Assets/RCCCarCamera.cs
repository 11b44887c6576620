// Stand-in for Realistic Car Controller's RCCCarCamera (Asset Store script; the asset can't be had here).
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
    public float distance = 6f;
    public float height = 2f;
    public float heightOffset = 0.25f;

    void LateUpdate()
    {
        if (playerCar == null) return;
        Vector3 ahead = playerCar.forward;
        ahead.y = 0f;
        transform.position = playerCar.position - ahead.normalized * distance + Vector3.up * height;
        transform.LookAt(playerCar.position + Vector3.up * heightOffset);
    }
}
