/*
 * Throws this object's Rigidbody with a force taken from one touch swipe. The start time and
 * screen position of touch 0 are recorded when it begins, and on release the force scales with
 * swipe length divided by swipe duration.
 */
using UnityEngine;

public class SwipeScript : MonoBehaviour
{

    private Vector3 startPos;
    private Vector3 endPos;
    private Vector3 direction;
    private float touchTimeStart;
    private float touchTimeFinish;
    private float timeInterval;
    [Range(0.05f, 1f)]
    public float throwForse = 0.3f;

    private float XaxisForce;
    private float YaxisForce;
    private float ZaxisForce;

    private Vector3 RequireForce;

    void Start()
    {
        
    }

    void Ballthrow()
    {
        XaxisForce = (endPos.x - startPos.x);
        YaxisForce = (endPos.y - startPos.y);
        ZaxisForce = (touchTimeFinish - touchTimeStart);
        

        
    }

    void Update()
    {

        if (Input.touchCount > 0)
       {

           if (Input.GetTouch(0).phase == TouchPhase.Began)
           {
               touchTimeStart = Time.time;
               startPos = Input.GetTouch(0).position;
           }
       }

        

        if (Input.touchCount > 0)
       {

           if (Input.GetTouch(0).phase == TouchPhase.Ended)
           {
               touchTimeFinish = Time.time;
               timeInterval = touchTimeFinish - touchTimeStart;
               endPos = Input.GetTouch(0).position;
               direction = startPos - endPos;                
                    // Example: a 200 pixel upward swipe in 0.25 s with throwForse 0.3 gives (0,
                    // 200, 0) / 0.25 * 0.3 = (0, 240, 0). Touch positions have z = 0, so no z
                    // force is added.
                    GetComponent<Rigidbody>().AddForce(-direction / timeInterval * throwForse);
                RequireForce = new Vector3(XaxisForce, YaxisForce, ZaxisForce);

               Ballthrow();

                
           }
       }
        
       

        
    }
}
