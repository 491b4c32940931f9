// Stands in for Unity's engine API: Camera (real perspective and orthographic projection; renders nothing).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        float m_Aspect = -1f;

        public float fieldOfView { get; set; }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; }
        public float nearClipPlane { get; set; }
        public float farClipPlane { get; set; }
        public float depth { get; set; }
        public int cullingMask { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public Color backgroundColor { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; }

        public Camera()
        {
            fieldOfView = 60f; orthographicSize = 5f; nearClipPlane = 0.3f; farClipPlane = 1000f;
            cullingMask = -1; clearFlags = CameraClearFlags.Skybox;
            backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);
            rect = new Rect(0f, 0f, 1f, 1f);
        }

        // Width over height of the view, until a value is set.
        public float aspect
        {
            get { Rect p = pixelRect; return m_Aspect > 0f ? m_Aspect : (p.height > 0f ? p.width / p.height : 1f); }
            set { m_Aspect = value; }
        }

        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width;
                float h = targetTexture != null ? targetTexture.height : Screen.height;
                Rect r = rect;
                return new Rect(r.x * w, r.y * h, r.width * w, r.height * h);
            }
        }
        public float pixelWidth { get { return pixelRect.width; } }
        public float pixelHeight { get { return pixelRect.height; } }

        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras) if (c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> l = new List<Camera>();
                foreach (Camera c in Object.FindObjectsOfType(typeof(Camera))) if (c != null && c.enabled) l.Add(c);
                return l.ToArray();
            }
        }

        /// <summary>
        /// Render does nothing here, while Unity renders the camera once, on demand, into its
        /// target.
        /// </summary>
        public void Render() { }

        // Half extents of the view at depth z, in camera space.
        Vector2 HalfExtents(float z)
        {
            float h = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }

        // Viewport (0..1, origin bottom-left; z = depth along the view) to and from world space.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector2 e = HalfExtents(position.z);
            Vector3 local = new Vector3((position.x * 2f - 1f) * e.x, (position.y * 2f - 1f) * e.y, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 e = HalfExtents(local.z);
            if (e.x == 0f || e.y == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3((local.x / e.x + 1f) * 0.5f, (local.y / e.y + 1f) * 0.5f, local.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }

        // The ray starts on the near plane, as in Unity.
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 o = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(o, orthographic ? transform.forward : o - transform.position);
        }

        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
    }
}
