/*
 * Spins this object about its local z axis by Speed degrees per frame, not per second.
 */
using UnityEngine;

public class Score_Wheels_Rotation : MonoBehaviour {

    public float Speed;

    void Update()
    {
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y, transform.localEulerAngles.z - Speed);
    }

}
