/*
 * When an object tagged "rakip" keeps touching this one, while the PlayerPrefs value "bayrak" is 0
 * and zenvotro is true, it shows the parent's first great-grandchild, hides the other object's
 * first child, and blocks repeats for two seconds. Start and Update read that same
 * great-grandchild's active state, and the wait coroutine clears the lock.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnColl : MonoBehaviour
{
    int bayrak;
    bool once = true;
    public bool zenvotro = true;
    private void Start()
    {
        if(bayrak == 0)
        {
            if(transform.parent.GetChild(0).GetChild(0).GetChild(0).gameObject.activeSelf)
            {
                zenvotro = false;
            }
            else
            {
                zenvotro = true;
            }
        }
    }
    private void Update()
    {
        if(bayrak == 0 && once)
        {
            // While the great-grandchild is inactive, wait restarts about every two seconds,
            // because wait sets once back to true.
            if (!transform.parent.GetChild(0).GetChild(0).GetChild(0).gameObject.activeSelf)
            {
                StartCoroutine(wait());
                once = false;
            }
            
        }
    }
    private void OnCollisionStay(Collision coll)
    {
        // bayrak is refreshed only here; the Start and Update checks use this stored value.
        bayrak = PlayerPrefs.GetInt("bayrak");
        if (bayrak == 0 && coll.transform.tag == "rakip" && zenvotro)
        {
            if (!transform.parent.GetChild(0).GetChild(0).GetChild(0).gameObject.activeSelf)
            {
                transform.parent.GetChild(0).GetChild(0).GetChild(0).gameObject.SetActive(true);
                coll.transform.GetChild(0).gameObject.SetActive(false);
                StartCoroutine(wait());
                zenvotro = false;
            }
        }
    }
    IEnumerator wait()
    {
        // After two seconds both flags become true again, so another contact can trigger.
        yield return new WaitForSeconds(2);
        once = true;
        zenvotro = true;
    }
}
