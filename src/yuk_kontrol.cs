/*
 * On enable, the object moves under the first child of a parent named YUKLER. On its first contact
 * with a layer-1 object afterwards, it moves up one level.
 */
using UnityEngine;

public class yuk_kontrol : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }
    bool once = true;
    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        // Errors such as a missing parent are swallowed, and once is then not reset.
        try
        {
            if (transform.parent.name == "YUKLER")
            {
                gameObject.transform.parent = gameObject.transform.parent.GetChild(0);
            }
            // Re-arms the single collision re-parent each time the object is enabled.
            once = true;
        }
        catch (System.Exception)
        {
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.layer == 1 && once)
        {
            transform.SetParent(transform.parent.parent);
            once = false;
        }
    }
}
