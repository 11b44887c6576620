/*
 * Repeatedly rerandomises the dynamic friction of every material in physic, with the range chosen
 * by seviye. baslangic starts a coroutine that schedules itself again, so each call adds another
 * independent loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DinamikFriction : MonoBehaviour
{
    public PhysicMaterial[] physic;
    public float seviye;
    IEnumerator wait()
    {
        // Each pass waits a random 0.5 to 1 second.
        yield return new WaitForSeconds(Random.Range(.5f,1f));
        // Levels 0 to 4 go from high to near-zero friction; for example, 2 gives 1 to 3. Any other
        // seviye leaves the materials untouched but keeps the loop alive.
        if (seviye == 0)
        {
            for (int i = 0; i < physic.Length; i++)
            {
                physic[i].dynamicFriction = Random.Range(5f, 10f);
            }
        }
        if (seviye == 1)
        {
            for (int i = 0; i < physic.Length; i++)
            {
                physic[i].dynamicFriction = Random.Range(3f, 5f);
            }
        }
        if (seviye == 2)
        {
            for (int i = 0; i < physic.Length; i++)
            {
                physic[i].dynamicFriction = Random.Range(1f, 3f);
            }
        }
        if (seviye == 3)
        {
            for (int i = 0; i < physic.Length; i++)
            {
                physic[i].dynamicFriction = Random.Range(.1f, .6f);
            }
        }
        if (seviye == 4)
        {
            for (int i = 0; i < physic.Length; i++)
            {
                physic[i].dynamicFriction =Random.Range(0f, .1f);
            }
        }
        // Starting a new coroutine rather than looping keeps the cycle going until this object's
        // coroutines stop.
        StartCoroutine(wait());
    }
    public void baslangic()
    {
        StartCoroutine(wait());
    }
}
