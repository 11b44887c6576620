/*
 * Draws a yellow sphere of radius 1 at this object's position as an editor gizmo.
 */
using UnityEngine;

public class gizmoss : MonoBehaviour
{

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(transform.position, 1f);
    }

}
