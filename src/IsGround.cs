/*
 * Ground follows collision callbacks, and printer checks it before applying torque.
 */
using UnityEngine;

public class IsGround : MonoBehaviour
{
    public bool Ground;

    void OnCollisionStay(Collision collision)
    {
        Ground = true;
    }
    void OnCollisionExit(Collision collision)
    {
        Ground = false;
    }
}
