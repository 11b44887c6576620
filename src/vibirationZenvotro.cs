/*
 * Rocks the object about its Z axis in bursts. After a random 0–2 s start delay, each burst sets
 * the angle to 15·sin(50·zaman) degrees for about one second, then wait pauses 1–2 s.
 */
using System.Collections;
using UnityEngine;

public class vibirationZenvotro : MonoBehaviour
{


    public bool bekle;
    public float zaman;

    void Start()
    {
        StartCoroutine(Fire());

    }

    IEnumerator Fire()
    {
        yield return new WaitForSeconds(Random.Range(0f, 2f));
        bekle = true;
    }

    void Update()
    {
        if (bekle)
        {
            zaman += Time.deltaTime;
            if (zaman > 1)
            {
                // Resetting zaman before the rotation line leaves the object at 0 degrees between
                // bursts.
                zaman = 0;
                bekle = false;
                StartCoroutine(wait());

            }
            this.transform.eulerAngles = new Vector3(0, 0, 15 * Mathf.Sin(zaman * 50));
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(Random.Range(1f, 2f));
        bekle = true;
    }


}
