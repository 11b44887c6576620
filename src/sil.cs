/*
 * Turns a touch in the screen's lower-left area into a wheel-like rotation of this UI element.
 * EmreBas records the starting touch point and starts tracking. Update then adds or subtracts each
 * frame's change of angle to toplam, clamps it to -180..180 and applies it as a negative Z
 * rotation. EmreKaldir stops tracking, after which toplam eases back to zero.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class sil : MonoBehaviour
{
    public enum Orientation
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public Orientation orientation;
    public bool touched;
    private int pointerID;
    private Vector2 eskPos;


    private float EmreAci;
    private float EmreAci1;


    /// <summary>
    /// Tolerance added to or subtracted from eskPos in the quadrant tests that choose the turning
    /// direction.
    /// </summary>
    public float hataPayi;
    public bool emrecan;
    /// <summary>
    /// Accumulated rotation in degrees, kept within -180..180.
    /// </summary>
    public float toplam;

    private Vector2 mousPos;
    int DokunmaSayisi=0;

    private void Start()
    {
        
    }
    
    // Update is called once per frame
   
    void Update()
    {
        Vector2 yeniPos;
        for (int i = 0; i < Input.touchCount; i++)
        {
            // Only touches with x below width/4.8 and y below height/2.7 count, e.g. below 400
            // pixels on a 1920x1080 screen. The last matching touch wins, and mousPos keeps its
            // old value when none match.
            if (Screen.width / Input.GetTouch(i).position.x > 4.8f)
            {
                if (Screen.height / Input.GetTouch(i).position.y > 2.7f)
                {
                    mousPos = Input.GetTouch(i).position;
                }
            }
        }
        if (emrecan)
        {
            RectTransformUtility.ScreenPointToLocalPointInRectangle(can.transform as RectTransform, mousPos, can.GetComponent<Canvas>().worldCamera, out yeniPos);
           
            Vector2 mesut;
            mesut = new Vector2(GetComponent<RectTransform>().anchoredPosition.x, GetComponent<RectTransform>().anchoredPosition.y);
            // Vector2.Angle is unsigned, from 0 to 180 degrees, so the difference gives only the
            // size of the turn and the test below picks its sign.
            EmreAci1 = Vector2.Angle(Vector2.up, new Vector2(mesut.x - eskPos.x, mesut.y - eskPos.y));
            EmreAci = Vector2.Angle(Vector2.up, new Vector2(mesut.x - yeniPos.x, mesut.y - yeniPos.y));

            // Each clause pairs the new point's quadrant around this element with where it lies
            // relative to the previous point, widened by hataPayi. A match subtracts the turn.
            if ((yeniPos.x - hataPayi <= eskPos.x && yeniPos.y - hataPayi <= eskPos.y && yeniPos.x <= mesut.x && yeniPos.y >= mesut.y) || (yeniPos.x + hataPayi >= eskPos.x && yeniPos.y - hataPayi <= eskPos.y && yeniPos.x <= mesut.x && yeniPos.y <= mesut.y)||( yeniPos.x + hataPayi >= eskPos.x && yeniPos.y + hataPayi >= eskPos.y && yeniPos.x >= mesut.x && yeniPos.y <= mesut.y) || (yeniPos.x - hataPayi <= eskPos.x && yeniPos.y + hataPayi >= eskPos.y && yeniPos.x >= mesut.x && yeniPos.y >= mesut.y))
            {
                toplam -= Mathf.Abs(EmreAci1 - EmreAci);
                if (toplam < -180)
                {
                    toplam = -180;
                }
            }
            else 
            {
                // For example, angles of 30 and 45 give a 15 degree step, and 170 plus 15 clamps
                // to 180.
                toplam += Mathf.Abs(EmreAci1 - EmreAci);
                if (toplam > 180)
                {
                    toplam = 180;
                }
            }
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, -toplam);
            // The next frame then measures only its own movement.
            eskPos = yeniPos;
        }
        else 
        {
            // Returns toward zero at 100 degrees per second without overshooting.
            toplam=Mathf.MoveTowards(toplam, 0, Time.deltaTime * 100);
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, -toplam);
            
        }
    }
    public void EmreBas()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Screen.width / Input.GetTouch(i).position.x > 4.8f)
            {
                if (Screen.height / Input.GetTouch(i).position.y > 2.7f)
                {
                    mousPos = Input.GetTouch(i).position;
                }
            }
            // Runs once per touch, so with no touches eskPos keeps its previous value.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(can.transform as RectTransform, mousPos, can.GetComponent<Canvas>().worldCamera, out eskPos);
        }
        emrecan = true;
    }
    public void EmreKaldir()
    {
        emrecan = false;
    }
    /// <summary>
    /// Exposes the base input module's stored pointer data for the left-mouse id.
    /// </summary>
    public class CustomStandaloneInputModule : StandaloneInputModule
    {
        public PointerEventData GetPointerData()
        {
            return m_PointerData[kMouseLeftId];
        }
    }
    /// <summary>
    /// Its RectTransform is the space touch points are converted into, and its Canvas supplies the
    /// camera.
    /// </summary>
    public Transform can;

}
