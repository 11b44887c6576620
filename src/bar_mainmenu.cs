/*
 * Animates a main-menu bar image filling up, then hides the parent object about twelve seconds
 * after start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bar_mainmenu : MonoBehaviour
{

    private void Start()
    {
        StartCoroutine(bekk(10));
    }

    IEnumerator bekk(int i)
    {
        yield return new WaitForSecondsRealtime(i);
        Invoke("kapat", 2);
    }
    void kapat()
    {
        transform.parent.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Rises 0.12 per second, so filling from empty takes about 8.3 seconds.
        GetComponent<Image>().fillAmount = Mathf.MoveTowards(GetComponent<Image>().fillAmount, 1, Time.deltaTime * .12f);    
    }
}
