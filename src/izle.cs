using UnityEngine;

public class izle : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        transform.localScale = new Vector3(10, 10, 10);
    }

    // Update is called once per frame
    void Update()
    {
        transform.localScale=Vector3.MoveTowards(transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*10);
    }
}
