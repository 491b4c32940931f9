using UnityEngine;

public class RotateAroundPoint : MonoBehaviour 
{
    public float Radius;
    public float DegsPerSecond;

    void Start()
    {
        // Linear speed = angular speed × radius in radians; e.g. 90 deg/s at radius 2 gives about
        // 3.14 units/s.
        rigidbody.AddForce(transform.forward * (DegsPerSecond * Radius) * Mathf.Deg2Rad, ForceMode.VelocityChange);
    }

    void Update()
    {
        transform.LookAt(Vector3.up * 100 + transform.forward * 100);
        // Keeps the body on a circle of Radius around (0, 100, 0) and strips vertical velocity.
        transform.position = transform.forward * -Radius + Vector3.up * 100;

        Vector3 v = rigidbody.velocity;
        v.y = 0;
        rigidbody.velocity = v;
        
        Vector3 c = rigidbody.velocity;
        c.y = 0;

        rigidbody.velocity = c;
    }
}
