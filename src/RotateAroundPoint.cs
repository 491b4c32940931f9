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
        transform.LookAt(Vector3.up * 100);
        // Keeps the body on a circle of Radius around (0, 100, 0), facing it, strips vertical velocity
        // and turns the velocity along the circle at the same speed.
        transform.position = transform.forward * -Radius + Vector3.up * 100;

        Vector3 v = rigidbody.velocity;
        v.y = 0;
        rigidbody.velocity = v;
        
        Vector3 c = Vector3.Project(rigidbody.velocity, transform.right);
        c.y = 0;

        rigidbody.velocity = c.normalized * v.magnitude;
    }
}
