// Stands in for Unity's engine API: Physics raycasts, colliders, RaycastHit, LayerMask and Rigidbody
// (rays against box, sphere and mesh-by-box colliders; bodies move by their velocities, with no collisions).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Answers ray queries by testing every enabled collider in the scene against its world sphere
    /// or transformed box, and moves rigidbodies once per engine tick using accumulated forces,
    /// gravity and drag. AddForce and AddTorque only gather forces and torques. The next EngineTick
    /// applies them for one step and then clears them, so a force added once acts for one tick
    /// only.
    /// </summary>
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public const int AllLayers = -1;

        static Vector3 s_gravity = new Vector3(0f, -9.81f, 0f);
        public static Vector3 gravity { get { return s_gravity; } set { s_gravity = value; } }

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, distance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit[] hits = RaycastAll(origin, direction, distance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }

        public static bool Raycast(Ray ray, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, distance, layerMask);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask);
        }

        public static RaycastHit[] RaycastAll(Ray ray, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return RaycastAll(ray.origin, ray.direction, distance, layerMask);
        }

        // Every enabled collider of an active object on a layer in the mask, nearest first.
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            if (direction.sqrMagnitude == 0f) return hits.ToArray();
            Ray ray = new Ray(origin, direction);
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                if (c == null || !c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                RaycastHit hit;
                if (c.Raycast(ray, out hit, distance)) hits.Add(hit);
            }
            // Sorting puts the nearest hit first; Unity's RaycastAll returns its hits in no set
            // order.
            hits.Sort(delegate(RaycastHit a, RaycastHit b) { return a.distance.CompareTo(b.distance); });
            return hits.ToArray();
        }
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;

        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }
        public Rigidbody rigidbody { get { return m_Collider == null ? null : m_Collider.attachedRigidbody; } }
    }

    public struct LayerMask
    {
        static readonly string[] s_names = new string[32];
        int m_Mask;

        static LayerMask()
        {
            s_names[0] = "Default"; s_names[1] = "TransparentFX"; s_names[2] = "Ignore Raycast"; s_names[4] = "Water"; s_names[5] = "UI";
        }

        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        public static string LayerToName(int layer) { return layer >= 0 && layer < 32 && s_names[layer] != null ? s_names[layer] : ""; }

        // A name not yet known takes the next free user layer (8..31), as if set up in the project's tag manager.
        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < 32; i++) if (s_names[i] == layerName) return i;
            // Unity's NameToLayer returns -1 for a name the project does not define. Here -1 comes
            // only once all user layers are taken, so until then GetMask never drops an unknown
            // name.
            for (int i = 8; i < 32; i++) if (s_names[i] == null) { s_names[i] = layerName; return i; }
            return -1;
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int l = NameToLayer(n);
                if (l != -1) mask |= 1 << l;
            }
            return mask;
        }
    }

    public class Collider : Component
    {
        bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody r = t.GetComponent<Rigidbody>();
                    if (r != null) return r;
                }
                return null;
            }
        }

        // The shape in the object's local space: a box (BoxCollider, MeshCollider) ...
        internal virtual bool LocalBox(out Vector3 center, out Vector3 size) { center = Vector3.zero; size = Vector3.zero; return false; }
        // ... or a sphere, which Unity scales by the largest axis of the lossy scale.
        internal virtual bool WorldSphere(out Vector3 center, out float radius) { center = Vector3.zero; radius = 0f; return false; }

        public Bounds bounds
        {
            get
            {
                Vector3 c, s;
                float r;
                if (WorldSphere(out c, out r)) return new Bounds(c, Vector3.one * (2f * r));
                if (!LocalBox(out c, out s)) return new Bounds(transform.position, Vector3.zero);
                Matrix4x4 m = transform.localToWorldMatrix;
                Bounds b = new Bounds(m.MultiplyPoint3x4(c), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(m.MultiplyPoint3x4(c + Vector3.Scale(s * 0.5f, new Vector3((i & 1) == 0 ? -1f : 1f, (i & 2) == 0 ? -1f : 1f, (i & 4) == 0 ? -1f : 1f))));
                return b;
            }
        }

        // A ray that starts inside the shape does not hit it, as in Unity.
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 o = ray.origin, d = ray.direction, c, s;
            float r, t;
            Vector3 n;
            if (WorldSphere(out c, out r))
            {
                Vector3 oc = o - c;
                float b = Vector3.Dot(oc, d), q = oc.sqrMagnitude - r * r;
                if (q <= 0f) return false;
                float disc = b * b - q;
                if (disc < 0f) return false;
                t = -b - Mathf.Sqrt(disc);
                if (t < 0f) return false;
                n = (o + d * t - c).normalized;
            }
            else if (LocalBox(out c, out s))
            {
                Matrix4x4 toLocal = transform.worldToLocalMatrix;
                Vector3 lo = toLocal.MultiplyPoint3x4(o) - c, ld = toLocal.MultiplyVector(d), h = s * 0.5f;
                float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
                int axis = -1;
                for (int i = 0; i < 3; i++)
                {
                    float e = Mathf.Abs(h[i]);
                    if (ld[i] == 0f)
                    {
                        if (lo[i] < -e || lo[i] > e) return false;
                        continue;
                    }
                    float t1 = (-e - lo[i]) / ld[i], t2 = (e - lo[i]) / ld[i];
                    if (t1 > t2) { float tt = t1; t1 = t2; t2 = tt; }
                    if (t1 > tmin) { tmin = t1; axis = i; }
                    if (t2 < tmax) tmax = t2;
                    if (tmin > tmax) return false;
                }
                if (axis < 0 || tmin < 0f) return false;
                t = tmin;
                Vector3 ln = Vector3.zero;
                ln[axis] = ld[axis] > 0f ? -1f : 1f;
                Matrix4x4 it = toLocal.transpose;
                n = it.MultiplyVector(ln).normalized;
            }
            else return false;
            if (t > maxDistance) return false;
            hitInfo.m_Collider = this;
            hitInfo.point = o + d * t;
            hitInfo.normal = n;
            hitInfo.distance = t;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        Vector3 m_Center = Vector3.zero, m_Size = Vector3.one;
        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Size; } set { m_Size = value; } }

        internal override bool LocalBox(out Vector3 center, out Vector3 size) { center = m_Center; size = m_Size; return true; }
    }

    public class SphereCollider : Collider
    {
        Vector3 m_Center = Vector3.zero;
        float m_Radius = 0.5f;
        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public float radius { get { return m_Radius; } set { m_Radius = value; } }

        internal override bool WorldSphere(out Vector3 center, out float radius)
        {
            Vector3 s = transform.lossyScale;
            center = transform.TransformPoint(m_Center);
            radius = m_Radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
            return true;
        }
    }

    // The mesh itself is not loaded: the collider is the unit box of Unity's cube mesh, scaled by the transform.
    public class MeshCollider : Collider
    {
        internal override bool LocalBox(out Vector3 center, out Vector3 size) { center = Vector3.zero; size = Vector3.one; return true; }
    }

    public class Rigidbody : Component
    {
        Vector3 m_Velocity, m_AngularVelocity, m_Force, m_Torque;
        bool m_Sleeping;

        public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; m_Sleeping = false; } }
        public Vector3 angularVelocity { get { return m_AngularVelocity; } set { m_AngularVelocity = value; m_Sleeping = false; } }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; }
        public float mass { get; set; }
        public float drag { get; set; }
        public float angularDrag { get; set; }

        public Rigidbody() { useGravity = true; mass = 1f; angularDrag = 0.05f; }

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            m_Sleeping = false;
            switch (mode)
            {
                case ForceMode.Force: m_Force += force / mass; break;
                case ForceMode.Acceleration: m_Force += force; break;
                case ForceMode.Impulse: m_Velocity += force / mass; break;
                default: m_Velocity += force; break;
            }
        }
        public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force), ForceMode.Force); }
        public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }

        // Torque acts on a body of unit inertia per unit mass.
        public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }
        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            if (isKinematic) return;
            m_Sleeping = false;
            switch (mode)
            {
                case ForceMode.Force: m_Torque += torque / mass; break;
                case ForceMode.Acceleration: m_Torque += torque; break;
                case ForceMode.Impulse: m_AngularVelocity += torque / mass; break;
                default: m_AngularVelocity += torque; break;
            }
        }

        /// <summary>
        /// The transform moves at once here; Unity applies MovePosition and MoveRotation during the
        /// next physics step.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

        public void Sleep() { m_Sleeping = true; m_Velocity = Vector3.zero; m_AngularVelocity = Vector3.zero; m_Force = Vector3.zero; m_Torque = Vector3.zero; }
        public void WakeUp() { m_Sleeping = false; }
        public bool IsSleeping() { return m_Sleeping; }

        /// <summary>
        /// A body sleeps here only after Sleep(), and its angular velocity has no cap. Unity also
        /// puts slow bodies to sleep on its own and clamps angular velocity to maxAngularVelocity.
        /// </summary>
        internal override void EngineTick(float deltaTime)
        {
            Vector3 acc = m_Force, angAcc = m_Torque;
            m_Force = m_Torque = Vector3.zero;
            if (isKinematic || m_Sleeping) return;
            if (useGravity) acc += Physics.gravity;
            m_Velocity += acc * deltaTime;
            m_AngularVelocity += angAcc * deltaTime;
            m_Velocity *= Mathf.Clamp01(1f - drag * deltaTime);
            m_AngularVelocity *= Mathf.Clamp01(1f - angularDrag * deltaTime);
            transform.position += m_Velocity * deltaTime;
            float w = m_AngularVelocity.magnitude;
            if (w > 0f) transform.rotation = Quaternion.AngleAxis(w * deltaTime * Mathf.Rad2Deg, m_AngularVelocity) * transform.rotation;
        }
    }
}
