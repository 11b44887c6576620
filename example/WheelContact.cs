// The physics' part for a truck's wheel, which the engine stand-in doesn't simulate: each fixed step the wheel touches what
// lies within its reach below it and gets OnCollisionStay with it, and OnCollisionExit once it leaves, as Unity sends them.
using UnityEngine;

public class WheelContact : MonoBehaviour
{
    public float reach = 1.25f; // the rig's wheel radius (1.2) and the contact offset
    GameObject touching;

    void FixedUpdate()
    {
        GameObject ground = Physics.Raycast(new Ray(transform.position, Vector3.down), out RaycastHit hit, reach) ? hit.collider.gameObject : null;
        if (ground) SendMessage("OnCollisionStay", new Collision(ground));
        else if (touching) SendMessage("OnCollisionExit", new Collision(touching));
        touching = ground;
    }
}
