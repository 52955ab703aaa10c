/*
 * Draws a sling string with a LineRenderer from this object to Ammo while superSling sets Aiming
 * and Ammo.
 */
using UnityEngine;

public class stringctrl : MonoBehaviour {

    public bool Aiming;
    public Vector3 Ammo;
    LineRenderer line;

    void Start () {
        line = GetComponent<LineRenderer>();
        Ammo = Vector3.zero;
    }

    void FixedUpdate () {
        if (Aiming == true && Ammo != Vector3.zero)
        {
            line.SetPosition(0, transform.position);
            line.SetPosition(1, Ammo);
        }

        // After release, collapses the line and clears Ammo, so this runs only once.
        if (Aiming == false && Ammo != Vector3.zero)
        {
            line.SetPosition(0, Vector3.zero);
            line.SetPosition(1, Vector3.zero);
            Ammo = Vector3.zero;
        }
    }
}
