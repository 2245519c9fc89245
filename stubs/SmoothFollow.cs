// Stand-in for SmoothFollow, the camera script from Unity's Standard Assets that the tunnel
// triggers drive. It keeps the camera `distance` behind its target along z and `height` above it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;

    void LateUpdate()
    {
        if (target == null)
            return;
        Vector3 p = target.position;
        transform.position = new Vector3(p.x, p.y + height, p.z - distance);
    }
}
