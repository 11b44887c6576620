/*
 * Keeps fading the alpha of both colours on the Gradient component toward 0 and back toward 255.
 * Lerp with Time.deltaTime eases in and only slowly nears its target, so the direction flips at 3
 * and 253 rather than at the exact ends.
 */
using UnityEngine;
using UnityEngine.UI;
public class yanson : MonoBehaviour {
    float alpha = 255f;
    bool once=true;
    // Use this for initialization
    void Start () {
		
	}

    // Update is called once per frame
    void LateUpdate()
    {
        if (once)
        {
            alpha = Mathf.Lerp(alpha, 0, Time.deltaTime);
            if (alpha < 3)
            {
                once = false;
            }
        }
        else
        {
            alpha = Mathf.Lerp(alpha, 255, Time.deltaTime);
            if (alpha > 253)
            {
                once = true;
            }
        }
        transform.GetComponent<Gradient>().StartColor = new Color32(255, 255, 255, (byte)alpha);
        transform.GetComponent<Gradient>().EndColor = new Color32(105, 105, 105, (byte)alpha);
    }
}
