/*
 * Trails the main camera at 1/1.1 of its movement plus a fixed offset.
 */
using UnityEngine;

public class CameraSlowFollower : MonoBehaviour
{
    void LateUpdate()
    {
        // Example: a camera move of 110 units moves this object 100 units.
        transform.position = new Vector3((Camera.main.transform.position.x / 1.1f) + 265f, (Camera.main.transform.position.y / 1.1f) + 147, 0);
    }
}
