// Stand-in for Unity's engine API: GameObject (components, active state, tags, Find, messages by name).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Holds a game object's components and its place in the transform tree, and derives active and
    /// in-scene state from the parent chain. Each change of active state, and each added script,
    /// has EngineLoop bring Awake/OnEnable/OnDisable up to date. Component lookups and messages
    /// walk that tree. Messages finds script methods by name through a per-type reflection cache
    /// and calls them.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true, m_prefab, m_dontDestroy;
        Transform m_transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            EngineLoop.Register(this);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any tag string is accepted here, by CompareTag and by the tag searches. Unity throws or
        /// logs an error for a tag not defined in its tag manager.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value; } }
        string m_tag = "Untagged";
        /// <summary>
        /// Any value is stored here. Unity logs an error for a layer outside 0 to 31.
        /// </summary>
        public int layer { get; set; }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get { return m_activeSelf && (m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy); }
        }
        internal bool InScene { get { return !m_destroyed && !m_transform.root.gameObject.m_prefab; } }
        internal bool Live { get { return InScene && activeInHierarchy; } }
        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            m_activeSelf = value;
            EngineLoop.RefreshTree(this);
        }
        public void SetActiveRecursively(bool state)
        {
            SetTree(m_transform, state);
            EngineLoop.RefreshTree(this);
        }
        static void SetTree(Transform t, bool state)
        {
            t.gameObject.m_activeSelf = state;
            foreach (Transform c in t.m_children) SetTree(c, state);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType) || componentType == typeof(Transform))
            {
                Debug.LogError("AddComponent: can't add component of type '" + componentType.Name + "' to '" + name + "'.");
                return null;
            }
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type req in new Type[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                {
                    if (req == null || GetComponent(req) != null) continue;
                    if (req.IsAbstract || AddComponent(req) == null)
                    {
                        Debug.LogError("Adding component failed. Add required component of type '" + req.Name + "' to the game object '" + name + "' first.");
                        return null;
                    }
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is MonoBehaviour) EngineLoop.Refresh((MonoBehaviour)c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components)
                if (c.GetType().Name == type || c.GetType().FullName == type) return c;
            return null;
        }
        public Component[] GetComponents(Type type) { return ToArray<Component>(Collect(type, false, false)); }
        public T[] GetComponents<T>() where T : Component { return ToArray<T>(Collect(typeof(T), false, false)); }
        public Component GetComponentInChildren(Type type)
        {
            List<Component> l = Collect(type, true, false);
            return l.Count > 0 ? l[0] : null;
        }
        public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return ToArray<Component>(Collect(type, true, includeInactive)); }
        public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return ToArray<T>(Collect(typeof(T), true, includeInactive)); }

        List<Component> Collect(Type type, bool children, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            if (children) CollectTree(m_transform, type, includeInactive, found);
            else foreach (Component c in m_components) if (type.IsInstanceOfType(c)) found.Add(c);
            return found;
        }
        static void CollectTree(Transform t, Type type, bool includeInactive, List<Component> found)
        {
            GameObject g = t.gameObject;
            if (!includeInactive && !g.activeInHierarchy) return;
            foreach (Component c in g.m_components) if (type.IsInstanceOfType(c)) found.Add(c);
            foreach (Transform child in t.m_children) CollectTree(child, type, includeInactive, found);
        }
        static T[] ToArray<T>(List<Component> l)
        {
            T[] a = new T[l.Count];
            for (int i = 0; i < a.Length; i++) a[i] = (T)(object)l[i];
            return a;
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            Messages.Send(new GameObject[] { this }, methodName, value, options);
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            List<GameObject> all = new List<GameObject>();
            AddTree(m_transform, all);
            Messages.Send(all.ToArray(), methodName, parameter, options);
        }
        static void AddTree(Transform t, List<GameObject> all)
        {
            all.Add(t.gameObject);
            foreach (Transform c in t.m_children) AddTree(c, all);
        }
        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            List<GameObject> all = new List<GameObject>();
            for (Transform t = m_transform; t != null; t = t.m_parent) all.Add(t.gameObject);
            Messages.Send(all.ToArray(), methodName, value, options);
        }

        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject g in EngineLoop.SceneObjects())
            {
                if (!g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
                Transform t = g.m_transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.m_parent;
                    ok = t != null && t.gameObject.name == parts[i];
                }
                if (ok && (!rooted || t.m_parent == null)) return g;
            }
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject g in EngineLoop.SceneObjects())
                if (g.activeInHierarchy && g.tag == tag) found.Add(g);
            return found.ToArray();
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        // Unity's primitives: a mesh filter, a mesh renderer and a collider of the shape's kind.
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject g = new GameObject(type.ToString());
            g.AddComponent<MeshFilter>();
            g.AddComponent<MeshRenderer>();
            // Capsule and Cylinder fall through to the BoxCollider branch. Unity gives both of
            // them a CapsuleCollider.
            if (type == PrimitiveType.Sphere) g.AddComponent<SphereCollider>();
            else if (type == PrimitiveType.Plane || type == PrimitiveType.Quad) g.AddComponent<MeshCollider>();
            else g.AddComponent<BoxCollider>();
            return g;
        }
    }

    // Finds and calls script methods by name, as Unity does for its messages (any access, 0 or 1 parameter).
    internal static class Messages
    {
        static Dictionary<Type, Dictionary<string, MethodInfo[]>> s_cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        static MethodInfo[] Find(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!s_cache.TryGetValue(type, out byName)) s_cache[type] = byName = new Dictionary<string, MethodInfo[]>();
            MethodInfo[] found;
            if (byName.TryGetValue(name, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
            return byName[name] = list.ToArray();
        }

        // Calls the named method on target; returns false when target has none. Exceptions are logged, as Unity does.
        internal static bool Invoke(object target, string name, object arg, out object result)
        {
            result = null;
            MethodInfo[] ms = Find(target.GetType(), name);
            if (ms.Length == 0) return false;
            MethodInfo m = null;
            foreach (MethodInfo c in ms)
            {
                ParameterInfo[] ps = c.GetParameters();
                if (arg != null ? ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(arg) : ps.Length == 0) { m = c; break; }
            }
            if (m == null) m = ms[0];
            object[] args = null;
            if (m.GetParameters().Length == 1)
            {
                Type pt = m.GetParameters()[0].ParameterType;
                args = new object[] { arg == null && pt.IsValueType ? Activator.CreateInstance(pt) : arg };
            }
            try { result = m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (ArgumentException e) { Debug.LogError("Failed to call function " + name + " of class " + target.GetType().Name + ": " + e.Message); }
            return true;
        }

        internal static object Call(MonoBehaviour b, string name) { return Call(b, name, null); }
        internal static object Call(MonoBehaviour b, string name, object arg)
        {
            object r;
            Invoke(b, name, arg, out r);
            return r;
        }

        internal static void Send(GameObject[] targets, string name, object arg, SendMessageOptions options)
        {
            bool any = false;
            foreach (GameObject g in targets)
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.m_components.ToArray())
                {
                    object r;
                    if (c is MonoBehaviour && !c.m_destroyed && Invoke(c, name, arg, out r)) any = true;
                }
            }
            if (!any && options == SendMessageOptions.RequireReceiver && targets.Length > 0 && targets[0].activeInHierarchy)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }
    }
}
