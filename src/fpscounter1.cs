/*
 * Each frame, smooths frame time with a 10% moving average and writes it with the frame rate into
 * ekran_yazi's Text, after "fps :".
 */
using UnityEngine;
using UnityEngine.UI;

public class fpscounter1 : MonoBehaviour
{
    float deltaTime = 0.0f;
    public GameObject ekran_yazi;
    bool sure = true;

    void Update()
    {
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
        ekran_yazi.GetComponent<Text>().text = "fps :" + text;
    }
}
