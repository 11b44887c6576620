using UnityEngine;
using UnityEngine.UI;
public class Buttondenemesil : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void deneme()
    {
        // Empty or non-numeric text throws FormatException and leaves the setting unchanged.
        Physics.defaultSolverIterations = int.Parse(transform.GetComponent<InputField>().text);
    }
    public void deneme1()
    {
        // Decimal separator follows the current culture.
        Time.fixedDeltaTime= float.Parse(transform.GetComponent<InputField>().text);
    }
    public void deneme2()
    {
        Time.maximumDeltaTime = float.Parse(transform.GetComponent<InputField>().text);
    }
}
