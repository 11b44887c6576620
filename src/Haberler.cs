/*
 * Each frame copies the first Haber entry into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Haberler : MonoBehaviour
{
    public string[] Haber = new string[1];

    void Update()
    {
        GetComponent<Text>().text = Haber[0];
    }
}
