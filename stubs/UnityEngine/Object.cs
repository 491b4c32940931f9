// Stand-in for Unity's engine API: UnityEngine.Object (lifetime, Destroy, Find, Instantiate), the script
// attributes and the small enums that go with objects and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Tracks object identity and a destroyed flag so that ==, != and the bool conversion treat
    /// destroyed objects as null, sends Destroy to a scheduled or immediate teardown in the engine
    /// loop, finds the scene's active objects and components by type, and copies objects through
    /// Instantiate. Instantiating a GameObject or component goes through Cloner. Cloner first
    /// builds the whole copied hierarchy and fills a map from each original object to its copy. It
    /// then copies the serializable fields, so references inside the hierarchy point at the copies.
    /// </summary>
    public class Object
    {
        static int s_nextId = 1;
        int m_id;
        string m_name = "";
        internal bool m_destroyed;

        public Object() { m_id = s_nextId++; }

        public virtual string name { get { return m_name; } set { m_name = value; } }
        public int GetInstanceID() { return m_id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }
        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) EngineLoop.ScheduleDestroy(obj, Time.time + t);
        }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) EngineLoop.DestroyNow(obj, true); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject;
            if (g == null && target is Component) g = ((Component)target).gameObject;
            if (g != null) g.transform.root.gameObject.m_dontDestroy = true;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject g in EngineLoop.SceneObjects())
            {
                if (!g.activeInHierarchy) continue;
                if (type.IsInstanceOfType(g)) found.Add(g);
                foreach (Component c in g.m_components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            }
            Array arr = Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), found.Count);
            for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
            return (Object[])arr;
        }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object Instantiate(Object original) { return Clone(original, false, Vector3.zero, Quaternion.identity); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }
        static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject g = original as GameObject;
            Component c = original as Component;
            if (g == null && c == null)
            {
                // MemberwiseClone makes a shallow copy, so arrays, lists and serializable class
                // instances stay shared with the original, whereas Unity's Instantiate copies the
                // object's serialized data.
                Object copy = (Object)original.MemberwiseClone();
                copy.m_id = s_nextId++;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject src = g != null ? g : c.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = Cloner.CloneTree(src, placed ? position : src.transform.position, placed ? rotation : src.transform.rotation, map);
            return g != null ? (Object)clone : map[c];
        }
    }

    // Copies a GameObject hierarchy: fields that Unity would serialize are copied, references into the copied
    // hierarchy are pointed at the copies, arrays and lists get their own containers.
    internal static class Cloner
    {
        internal static GameObject CloneTree(GameObject src, Vector3 pos, Quaternion rot, Dictionary<Object, Object> map)
        {
            List<Component> pairs = new List<Component>();
            GameObject root = CloneObject(src, null, map, pairs);
            root.name = src.name + "(Clone)";
            root.transform.localPosition = pos;
            root.transform.localRotation = rot;
            for (int i = 0; i < pairs.Count; i += 2)
            {
                CopyFields(pairs[i], pairs[i + 1], map);
                if (pairs[i] is Behaviour) ((Behaviour)pairs[i + 1]).m_enabled = ((Behaviour)pairs[i]).m_enabled;
            }
            root.m_prefab = false;
            EngineLoop.RefreshTree(root);
            return root;
        }

        static GameObject CloneObject(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> pairs)
        {
            GameObject g = new GameObject(src.name);
            g.m_prefab = parent == null;
            g.m_activeSelf = src.m_activeSelf;
            g.tag = src.tag;
            g.layer = src.layer;
            map[src] = g;
            map[src.transform] = g.transform;
            Transform t = g.transform, st = src.transform;
            t.m_localScale = st.m_localScale;
            t.m_localPosition = st.m_localPosition;
            t.m_localRotation = st.m_localRotation;
            if (parent != null) { t.m_parent = parent; parent.m_children.Add(t); }
            foreach (Component sc in src.m_components)
            {
                if (sc is Transform) continue;
                Component c = (Component)Activator.CreateInstance(sc.GetType(), true);
                c.m_gameObject = g;
                g.m_components.Add(c);
                map[sc] = c;
                pairs.Add(sc);
                pairs.Add(c);
            }
            foreach (Transform child in st.m_children)
                CloneObject(child.gameObject, t, map, pairs);
            return g;
        }

        static bool IsEngineType(Type t) { return t.Namespace == "UnityEngine"; }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            bool engine = IsEngineType(src.GetType());
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!engine && (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || !Serializable(f.FieldType))) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, engine));
                }
            }
        }

        static bool UserSerializableClass(Type t)
        {
            return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !typeof(Object).IsAssignableFrom(t);
        }

        static bool Serializable(Type t)
        {
            // Any struct counts as serializable here, so a field whose struct type lacks
            // [Serializable] is still copied; Unity copies only serializable structs and its own
            // built-in ones.
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            return UserSerializableClass(t);
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, bool engine)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            Object o = v as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array a = v as Array;
            if (a != null)
            {
                if (a.Rank != 1) return v;
                Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, engine), i);
                return na;
            }
            Type t = v.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) nl.Add(CopyValue(e, map, engine));
                return nl;
            }
            if (UserSerializableClass(t))
            {
                object copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                CopyFields(v, copy, map);
                return copy;
            }
            return v;
        }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
        public UnityException(string message, Exception inner) : base(message, inner) { }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }
    public enum Space { World = 0, Self = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { componentMenu = menuName; }
        public string componentMenu { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) { m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) : this(requiredComponent, requiredComponent2) { m_Type2 = requiredComponent3; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
