/*
 * Below height min, pushes the object up by force each physics step and moves it a tenth of the
 * way back to its start.
 */
using UnityEngine;

public class upForce : MonoBehaviour {
    public int force;
    public float min;
    Vector3 startPos;

    Rigidbody RB;

    void Start () {
        RB = GetComponent<Rigidbody>();
        startPos = transform.position;
    }

    void FixedUpdate () {
        if (transform.position.y < min)
        {
            RB.AddForce(Vector3.up * force);
            transform.position = Vector3.Lerp(transform.position, startPos, 0.1f);
        }
    }
}
