// Stand-in for the bl_CameraOrbit orbit camera (Asset Store script; the asset can't be had here).
using UnityEngine;

public class bl_CameraOrbit : MonoBehaviour
{
    public Transform Target;
    public float rotx = 40f, roty, rotz;
    public float Distance = 10f;
    public float FadeAlpha;

    void LateUpdate()
    {
        FadeAlpha = Mathf.MoveTowards(FadeAlpha, 0f, Time.deltaTime);
        if (Target == null) return;
        Quaternion rot = Quaternion.Euler(rotx, roty, rotz);
        transform.rotation = rot;
        transform.position = Target.position - rot * Vector3.forward * Distance;
    }
}
