/*
 * Deforms wheel transforms near the contact point. While a trigger is touched, the wheel nearest
 * the stored collision contact is pushed along its up axis and stretched on x. The other wheels
 * ease back to their rest local position and unit scale. Start picks the children of the active
 * wheel set, physics callbacks write zenvotro and col, and Update reads them each frame.
 */
using UnityEngine;
public class TekerYapis : MonoBehaviour
{
    Vector3[] baspos;
    Vector3[] basposworld;
    public int deger;
    public float kaymaoranı;
    public Transform[] Teker;
    public Transform Min;
    public float MinY = 10000000f;
    public float speed;
    public bool zenvotro;
    public GameObject[] tekerler;
    private ContactPoint col;

    void Start()
    {
        // Teker must already be sized in the inspector. Each active entry of tekerler overwrites
        // it, so the last active one wins.
        for (int i = 0; i < tekerler.Length; i++)
        {
            if (tekerler[i].activeSelf == true)
            {
                for (int j = 0; j < Teker.Length; j++)
                {
                    Teker[j] = tekerler[i].transform.GetChild(0).GetChild(j);
                }
            }
        }
        // These rest local positions are what the wheels return to.
        baspos = new Vector3[Teker.Length];
        basposworld = new Vector3[Teker.Length];
        for (int i = 0; i < Teker.Length; i++)
        {
            baspos[i] = Teker[i].localPosition;
            basposworld[i] = Teker[i].position;
        }
    }
    void Update()
    {
        if (zenvotro == true)
        {
            // Resetting makes the nearest-wheel search start over each frame. col.point stays the
            // zero vector until a contact is stored.
            MinY = 10000000f;
            for (int i = 0; i < Teker.Length; i++)
            {
                basposworld[i] = Teker[i].position;
                if (Vector3.Distance(basposworld[i], col.point) < MinY)
                {
                    MinY = Vector3.Distance(Teker[i].position, col.point);
                    Min = Teker[i];
                    deger = i;
                }
            }
            for (int i = 0; i < Teker.Length; i++)
            {
                if (i == deger)
                {
                    // Pushing stops once the wheel is kaymaoranı or more from its rest position.
                    if (Vector3.Distance(baspos[i], Teker[i].transform.localPosition) < kaymaoranı)
                    {
                        Teker[i].transform.position = Vector3.Lerp(Teker[i].transform.position, Teker[i].transform.position + Teker[i].transform.up * kaymaoranı, Time.deltaTime * speed);
                    }
                    Teker[i].transform.localScale = Vector3.Lerp(Teker[i].transform.localScale, new Vector3(1.5f, 1f, 1f), Time.deltaTime * speed * 4);
                }
                else
                {
                    // Position returns at double speed, and scale moves linearly at speed units
                    // per second.
                    Teker[i].transform.localPosition = Vector3.Lerp(Teker[i].transform.localPosition, baspos[i], Time.deltaTime * speed * 2f);
                    Teker[i].transform.localScale = Vector3.MoveTowards(Teker[i].transform.localScale, new Vector3(1f, 1f, 1f), Time.deltaTime * speed * 1);
                }
            }
        }
        else
        {
            for (int i = 0; i < Teker.Length; i++)
            {
                Teker[i].transform.localPosition = Vector3.Lerp(Teker[i].transform.localPosition, baspos[i], Time.deltaTime * speed);
                Teker[i].transform.localScale = Vector3.Lerp(Teker[i].transform.localScale, new Vector3(1f, 1f, 1f), Time.deltaTime * speed * 2f);
            }
        }
    }
    void OnTriggerStay(Collider col)
    {
        zenvotro = true;
    }
    /// <summary>
    /// Any trigger exit clears zenvotro, even while another trigger is still touched.
    /// </summary>
    void OnTriggerExit()
    {
        zenvotro = false;
    }
    void OnCollisionStay(Collision coll)
    {
        // Only the first contact of the collision reported last is kept.
        col = coll.contacts[0];
    }
}
