/*
 * Lets the player attach a rope from this object to a truck and pull the truck toward it. Baslat
 * starts the Emroo loop, which repeatedly checks the truck's distance, swaps child visuals and
 * shows or hides the Target button. Click arms the rope and clears the flag on sibling instances.
 * While the rope is armed, LateUpdate draws it and applies the pull force.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Agac_SON : MonoBehaviour
{
    public Transform Truck;
    public Transform Truck_forward;
    float x, y, z;

    /// <summary>
    /// Seconds Emroo waits before each distance check.
    /// </summary>
    public float _sayi;
    public Button Target;
    public bool Tiklansinmi;
    public Scrollbar Scrool;
    private bool hesap;
    private bool scrlacik;
    public Button halatkapa;
    bool Space;
    bool hesap2;
    /// <summary>
    /// Sibling index that Click skips when clearing Tiklandi on the other instances.
    /// </summary>
    public int deger;
    /// <summary>
    /// While true, LateUpdate keeps the Target button over this object's screen position.
    /// </summary>
    bool esle;
    public bool Halat_acik;


    public bool Tiklandi;
    /// <summary>
    /// Keeps the Emroo loop running; yok clears it to end the loop.
    /// </summary>
    bool izin = true;
    // Use this for initialization
    void Start()
    {
    }


    /// <summary>
    /// Hides the rope line, slider and close button, and resets the pull strength to zero.
    /// </summary>
    public void Halat_Kapat()
    {
        Tiklandi = false;
        Truck_forward.GetComponent<LineRenderer>().SetWidth(0, 0);
        Scrool.gameObject.SetActive(false);
        halatkapa.gameObject.SetActive(false);
        Scrool.value = 0;
    }

    void LateUpdate()
    {
        if (esle)
        {
            Target.transform.position =
                RectTransformUtility.WorldToScreenPoint(Camera.main, transform.position);
        }

        if (Tiklandi)
        {
            // The ray points from this object toward the truck, and the rope only works when the
            // first thing hit within 100 units is on layer 9.
            Ray ray = new Ray(transform.position, Truck.position - transform.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100))
            {

                if (hit.transform.gameObject.layer == 9)
                {
                    // Space is set by Click, so the line width is restored once, on the first
                    // valid frame after a click.
                    if (Space == true)
                    {
                        Truck_forward.GetComponent<LineRenderer>().SetWidth(0.2f, 0.2f);
                        Space = false;
                    }

                    Truck_forward.GetComponent<LineRenderer>().SetPosition(0, transform.position);
                    Truck_forward.GetComponent<LineRenderer>().SetPosition(1, Truck_forward.position);


                    // This is the offset from the truck to this object, so the force pulls the
                    // truck toward it.
                    x = transform.position.x - Truck.transform.position.x;
                    y = transform.position.y - Truck.transform.position.y;
                    z = transform.position.z - Truck.transform.position.z;

                    // Force scales with slider value and deltaTime squared, e.g. x = 10, slider
                    // 0.5, deltaTime 0.02 gives 10*0.5*5000000*0.02*0.02 = 100000 on x.
                    Truck.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(x * Scrool.value * 5000000 * Time.deltaTime, y * Scrool.value * 5000000 * Time.deltaTime, z * Scrool.value * 5000000 * Time.deltaTime) * Time.deltaTime, Truck.transform.position);

                }
                else
                {
                    // Something else blocks the line of sight, so the rope is released and its
                    // controls are hidden.
                    Truck_forward.GetComponent<LineRenderer>().SetWidth(0, 0);
                    Tiklandi = false;
                    Scrool.gameObject.SetActive(false);
                    halatkapa.gameObject.SetActive(false);
                    hesap2 = true;
                }
            }
        }
    }
    IEnumerator Emroo()
    {
        if (izin == true)
        {
            yield return new WaitForSeconds(_sayi);

            {
                // Within 25 units the object becomes usable; beyond that the rope and its controls
                // are shut off.
                if (Vector3.Distance(transform.position, Truck.position) < 25)
                {
                    Vector3 viewPos = Camera.main.WorldToViewportPoint(transform.GetChild(0).transform.position);
                    // Visible only when the first child is in front of the camera and inside the
                    // 0..1 viewport on both axes.
                    bool isVisible = (viewPos.z > 0 && viewPos.x > 0 && viewPos.x < 1 && viewPos.y > 0 && viewPos.y < 1);
                    if (isVisible)
                    {
                        transform.GetChild(0).gameObject.SetActive(true);
                        transform.GetChild(1).gameObject.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("halat_acik") == 1)
                    {
                        Target.gameObject.SetActive(true);
                        esle = true;
                    }
                    else
                    {
                        Target.gameObject.SetActive(false);
                    }
                }
                else
                {
                    esle = false;
                    transform.GetChild(0).gameObject.SetActive(false);
                    transform.GetChild(1).gameObject.SetActive(true);
                    // scrlacik is set by Click, so the slider and line are hidden only if a rope
                    // was armed.
                    if (scrlacik == true)
                    {
                        Scrool.gameObject.SetActive(false);
                        halatkapa.gameObject.SetActive(false);
                        Truck_forward.GetComponent<LineRenderer>().SetWidth(0, 0);
                        scrlacik = false;
                    }

                    Target.gameObject.SetActive(false);
                    Tiklandi = false;

                }

                // Once the first child has no ConfigurableJoint, yok runs, and its first line sets
                // izin to false before the restart below is reached.
                if (transform.GetChild(0).GetComponent<ConfigurableJoint>() == null)
                {
                    StartCoroutine(yok());
                }

            }
            // Each pass starts a fresh Emroo, which exits at once if izin is false.
            StartCoroutine(Emroo());
        }

    }

    IEnumerator yok()
    {
        izin = false;
        yield return new WaitForSeconds(3.5f);

        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);
        // Puts the second child at the first child's pose before swapping.
        transform.GetChild(1).transform.position = transform.GetChild(0).transform.position;
        transform.GetChild(1).transform.eulerAngles = transform.GetChild(0).eulerAngles;
        Target.gameObject.SetActive(false);

        transform.GetChild(2).gameObject.SetActive(false);
    }


    public void Baslat()
    {
        StartCoroutine(Emroo());
    }





    public void Click()
    {


        Scrool.value = 0;
        Tiklandi = false;
        // Every sibling is expected to carry Agac_SON, so only one rope stays armed.
        for (int i = 0; i < transform.parent.transform.childCount; i++)
        {
            if (i != deger)
            {
                transform.parent.GetChild(i).GetComponent<Agac_SON>().Tiklandi = false;


            }

        }
        Truck_forward.GetComponent<LineRenderer>().SetPosition(0, transform.position);
        Truck_forward.GetComponent<LineRenderer>().SetPosition(1, Truck_forward.position);
        Space = true;
        Scrool.gameObject.SetActive(true);
        scrlacik = true;
        Tiklandi = true;
        halatkapa.gameObject.SetActive(true);
    }


}
