/*
 * Turns a camera click or touch on layer 9 into a launched ball: a ball prefab spawns at the hit
 * point and gets a force toward a point just above the sling, scaled by pull distance. Clicks
 * spawn and fire at once; touches spawn on Began, drag while held, and fire on Ended, keeping both
 * stringctrl lines on the ball.
 */
using UnityEngine;

public class superSling : MonoBehaviour {
    public GameObject sling;
    Camera Cam;
    public stringctrl line1;
    public stringctrl line2;

    public GameObject ballFab;
    GameObject currBall;

    Vector3 aimPoint;

    void Start(){
        // Needs this script on the camera object, since rays come from Cam.
        Cam = GetComponent<Camera>();
        aimPoint = sling.transform.position;
        // The aim target sits 0.02 above the sling, so LookAt turns the ball's forward axis toward
        // it.
        aimPoint.y += 0.02f;
    }
    void Update () {
        if (Input.touchCount > 0)
        {
            CFinger(0);
        }
        else if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only layer 9 colliders within 10 units register.
            LayerMask PlayerMask = 1 << 9;
            Physics.Raycast(ray, out hit, 10f, PlayerMask);
            // The Raycast result is unused; a miss leaves hit.collider null.
            if (hit.collider)
            {
                currBall = Instantiate(ballFab, hit.point, Quaternion.identity);
                if (currBall != null)
                {
                    currBall.transform.position = hit.point;
                    currBall.transform.LookAt(aimPoint);
                    // Force grows with pull length: a point 0.5 units from aimPoint gets 5000
                    // along the ball's forward axis.
                    currBall.GetComponent<Rigidbody>().AddForce(currBall.transform.forward * 10000f * Vector3.Distance(aimPoint, hit.point));
                }
            }
        }
    }

    void CFinger(int f)
    {

        Touch curTouch = Input.GetTouch(f);

        // Only the touch whose fingerId is 0 steers the sling.
        if (curTouch.fingerId == 0)
        {
            Ray ray = Cam.ScreenPointToRay(curTouch.position);
            RaycastHit hit;
            LayerMask PlayerMask = 1 << 9;
            Physics.Raycast(ray, out hit, 10f, PlayerMask);
            // Off layer 9, only an Ended is handled: it fires from the held point.
            if (!hit.collider) hit.point = line1.Ammo;
            // && binds first: any phase on a hit, or a miss that ends while aiming.
            if (hit.collider || curTouch.phase == TouchPhase.Ended && line1.Aiming)
            {
                if (curTouch.phase == TouchPhase.Began)
                {
                    line1.Aiming = true;
                    line2.Aiming = true;
                    line1.Ammo = hit.point;
                    line2.Ammo = hit.point;
                    currBall = Instantiate(ballFab, hit.point, Quaternion.identity);
                }

                // Keeps the ball and both strings on the finger while it is held.
                if (curTouch.phase == TouchPhase.Moved || curTouch.phase == TouchPhase.Stationary)
                {
                    line1.Ammo = hit.point;
                    line2.Ammo = hit.point; 
                    if (currBall != null)
                    {
                        currBall.transform.position = hit.point;
                    }
                }

                if (curTouch.phase == TouchPhase.Ended)
                {
                    line1.Ammo = hit.point;
                    line2.Ammo = hit.point;
                    line1.Aiming = false;
                    line2.Aiming = false;
                    if (currBall != null) 
                    {
                        currBall.transform.position = hit.point;
                        currBall.transform.LookAt(aimPoint);
                        currBall.GetComponent<Rigidbody>().AddForce(currBall.transform.forward * 10000f * Vector3.Distance(aimPoint, hit.point));
                    }
                }
           }
        }
    }
}
