// Stand-in for the Unity engine's player loop. EngineHost is the one API Unity lacks: it plays the part of the
// player (scene builders in place of scene files, input state, frames of a given length); EngineLoop does the work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Simulates Unity's player loop for scripts. Each RunFrame advances time and input, calls
    /// Start on scripts not yet started, then runs FixedUpdate, Update, due Invokes, coroutines,
    /// component ticks, LateUpdate, the camera effect chains, OnGUI, end-of-frame coroutines and
    /// due destroys. A scene load requested during a frame happens only after that frame ends.
    /// Scenes are builders registered by name, and Awake/OnEnable for the objects a builder creates
    /// wait until it returns. Reset clears every list and static setting, so the next run starts
    /// with no objects, scenes or pending work.
    /// </summary>
    public static class EngineHost
    {
        // A scene is a builder that creates its objects in code; Awake/OnEnable run once the builder has returned.
        public static void RegisterScene(string name, Action build) { EngineLoop.RegisterScene(name, build); }
        public static void LoadScene(string name) { EngineLoop.LoadNow(name); }
        public static void Reset() { EngineLoop.Reset(); }

        public static void RunFrame(float deltaTime) { EngineLoop.RunFrame(deltaTime); }
        public static void RunFrames(int count, float deltaTime) { for (int i = 0; i < count; i++) RunFrame(deltaTime); }
        public static void RunSeconds(float seconds, float deltaTime)
        {
            int frames = (int)Math.Ceiling(seconds / deltaTime - 1e-4);
            RunFrames(frames, deltaTime);
        }

        public static void SetMousePosition(Vector3 p) { Input.s_mousePosition = p; }
        public static void SetMouseButton(int button, bool down) { Input.s_pendingMouse[button] = down; }
        public static void SetTouches(params Touch[] touches) { Input.s_pendingTouches = new List<Touch>(touches); }
        public static void SetKey(string name, bool down)
        {
            if (down) Input.s_pendingKeys.Add(name.ToLowerInvariant());
            else Input.s_pendingKeys.Remove(name.ToLowerInvariant());
        }
        public static void SetGyroAttitude(Quaternion q) { Input.s_gyro.m_attitude = q; }
        public static void SetScreenSize(int w, int h) { Screen.SetSize(w, h); }
        // The application goes to or comes back from the background: OnApplicationPause(paused) to every script.
        public static void Pause(bool paused) { EngineLoop.SendToAll("OnApplicationPause", paused); }
        // What the last frame's OnGUI drew: text or texture name, with the rectangle (left top width x height, origin top left).
        public static string[] GuiDrawn() { return GUI.s_drawn.ToArray(); }
    }

    internal static class EngineLoop
    {
        static List<GameObject> s_objects = new List<GameObject>();
        static List<Coroutine> s_coroutines = new List<Coroutine>();
        static List<InvokeCall> s_invokes = new List<InvokeCall>();
        static List<KeyValuePair<Object, double>> s_destroys = new List<KeyValuePair<Object, double>>();
        static Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
        internal static List<string> s_sceneNames = new List<string>();
        internal static string s_pendingLevel;
        static AsyncOperation s_pendingOp;
        static bool s_inFrame;
        static int s_deferring;

        class InvokeCall
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
            public bool done;
        }

        internal static void Register(GameObject g) { s_objects.Add(g); }

        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject g in s_objects) if (g.InScene) l.Add(g);
            return l;
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            List<MonoBehaviour> l = new List<MonoBehaviour>();
            foreach (GameObject g in s_objects.ToArray())
                if (g.Live)
                    foreach (Component c in g.m_components)
                        if (c is MonoBehaviour) l.Add((MonoBehaviour)c);
            return l;
        }

        static bool Running(MonoBehaviour b) { return !b.m_destroyed && b.m_enabled && b.m_awoken && b.m_gameObject.Live; }

        // Brings a script's messages up to date with its object's state: Awake once live, OnEnable/OnDisable on change.
        internal static void Refresh(MonoBehaviour b)
        {
            if (s_deferring > 0 || b.m_destroyed || b.m_gameObject == null) return;
            bool live = b.m_gameObject.Live;
            if (live && !b.m_awoken)
            {
                b.m_awoken = true;
                Messages.Call(b, "Awake");
                live = !b.m_destroyed && b.m_gameObject.Live;
            }
            bool on = live && b.m_enabled;
            if (on && !b.m_onEnabled) { b.m_onEnabled = true; Messages.Call(b, "OnEnable"); }
            else if (!on && b.m_onEnabled) { b.m_onEnabled = false; Messages.Call(b, "OnDisable"); }
            if (!live) StopCoroutines(b, null, null);
        }

        internal static void RefreshTree(GameObject g)
        {
            foreach (Component c in g.m_components.ToArray())
                if (c is MonoBehaviour) Refresh((MonoBehaviour)c);
            foreach (Transform t in g.transform.m_children.ToArray()) RefreshTree(t.gameObject);
        }

        internal static void SendToAll(string message, object arg)
        {
            foreach (MonoBehaviour b in LiveBehaviours())
                if (!b.m_destroyed) Messages.Call(b, message, arg);
        }

        // ---- coroutines and Invoke ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (owner.m_gameObject != null && !owner.m_gameObject.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine();
            c.m_owner = owner;
            c.m_method = method;
            c.m_routine = routine;
            c.m_stack.Push(routine);
            s_coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.m_steppedFrame = Time.frameCount;
            c.m_wait = null;
            while (!c.m_done)
            {
                if (c.m_stack.Count == 0) { Finish(c); break; }
                IEnumerator top = c.m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.m_done = true; break; }
                if (!more) { c.m_stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator) { c.m_stack.Push((IEnumerator)y); continue; }
                c.m_wait = y;
                if (y is WaitForSeconds) c.m_until = Time.s_time + ((WaitForSeconds)y).m_Seconds;
                break;
            }
        }

        // A coroutine waiting on this one resumes at once, as in Unity.
        static void Finish(Coroutine c)
        {
            c.m_done = true;
            foreach (Coroutine w in s_coroutines.ToArray())
                if (!w.m_done && w.m_wait == c) Step(w);
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.m_wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || c.m_steppedFrame == Time.frameCount) return false;
            if (w is WaitForSeconds) return Time.s_time >= c.m_until - 1e-5;
            if (w is Coroutine) return ((Coroutine)w).m_done;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            // Any other yielded value, including a WaitForFixedUpdate, resumes after the next
            // frame's Update. Unity resumes a WaitForFixedUpdate after the physics step instead.
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.m_done) continue;
                if (Object.IsNull(c.m_owner)) { c.m_done = true; continue; }
                if (Ready(c, endOfFrame)) Step(c);
            }
            s_coroutines.RemoveAll(delegate (Coroutine c) { return c.m_done; });
        }

        internal static void StopCoroutines(MonoBehaviour owner, string method, IEnumerator routine)
        {
            foreach (Coroutine c in s_coroutines)
                if (ReferenceEquals(c.m_owner, owner) && (method == null || c.m_method == method) && (routine == null || c.m_routine == routine))
                    c.m_done = true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            InvokeCall ic = new InvokeCall();
            ic.owner = owner;
            ic.method = method;
            ic.due = Time.s_time + time;
            ic.rate = rate;
            s_invokes.Add(ic);
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            foreach (InvokeCall ic in s_invokes)
                if (ReferenceEquals(ic.owner, owner) && (method == null || ic.method == method)) ic.done = true;
        }
        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            foreach (InvokeCall ic in s_invokes)
                if (!ic.done && ReferenceEquals(ic.owner, owner) && (method == null || ic.method == method)) return true;
            return false;
        }
        static void RunInvokes()
        {
            foreach (InvokeCall ic in s_invokes.ToArray())
            {
                if (ic.done) continue;
                if (Object.IsNull(ic.owner)) { ic.done = true; continue; }
                if (Time.s_time < ic.due - 1e-5) continue;
                if (ic.rate > 0f) ic.due += ic.rate; else ic.done = true;
                object r;
                if (!Messages.Invoke(ic.owner, ic.method, null, out r))
                    Debug.LogError("Trying to Invoke method: " + ic.owner.GetType().Name + "." + ic.method + " couldn't be called.");
            }
            s_invokes.RemoveAll(delegate (InvokeCall ic) { return ic.done; });
        }

        // ---- destruction ----
        internal static void ScheduleDestroy(Object o, double due) { s_destroys.Add(new KeyValuePair<Object, double>(o, due)); }

        static void ProcessDestroys()
        {
            foreach (KeyValuePair<Object, double> kv in s_destroys.ToArray())
            {
                if (Time.s_time < kv.Value - 1e-5) continue;
                s_destroys.Remove(kv);
                DestroyNow(kv.Key, false);
            }
        }

        internal static void DestroyNow(Object o, bool immediate)
        {
            if (o.m_destroyed) return;
            GameObject g = o as GameObject;
            Component comp = o as Component;
            if (g != null)
            {
                DestroyTree(g);
                Transform p = g.transform.m_parent;
                if (p != null) p.m_children.Remove(g.transform);
            }
            else if (comp is Transform)
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (comp != null)
            {
                EndComponent(comp);
                if (comp.m_gameObject != null) comp.m_gameObject.m_components.Remove(comp);
            }
            else o.m_destroyed = true;
        }

        static void EndComponent(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && !b.m_destroyed)
            {
                if (b.m_onEnabled) { b.m_onEnabled = false; Messages.Call(b, "OnDisable"); }
                if (b.m_awoken) Messages.Call(b, "OnDestroy");
                StopCoroutines(b, null, null);
                CancelInvoke(b, null);
            }
            c.m_destroyed = true;
        }

        static void DestroyTree(GameObject g)
        {
            foreach (Component c in g.m_components.ToArray()) EndComponent(c);
            foreach (Transform t in g.transform.m_children.ToArray()) DestroyTree(t.gameObject);
            g.m_destroyed = true;
            s_objects.Remove(g);
        }

        // ---- scenes ----
        internal static void RegisterScene(string name, Action build)
        {
            if (!s_scenes.ContainsKey(name)) s_sceneNames.Add(name);
            s_scenes[name] = build;
        }
        internal static string SceneName(int index) { return index >= 0 && index < s_sceneNames.Count ? s_sceneNames[index] : "#" + index; }

        internal static void RequestLoad(string name, AsyncOperation op)
        {
            s_pendingLevel = name;
            s_pendingOp = op;
            if (!s_inFrame && s_deferring == 0) LoadPending();
        }
        static void LoadPending()
        {
            while (s_pendingLevel != null)
            {
                string name = s_pendingLevel;
                AsyncOperation op = s_pendingOp;
                s_pendingLevel = null;
                s_pendingOp = null;
                LoadNow(name);
                if (op != null) op.isDone = true;
            }
        }

        // Destroys all but DontDestroyOnLoad objects, then builds the scene; Awake/OnEnable once the builder is done.
        internal static void LoadNow(string name)
        {
            Action build;
            if (!s_scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject g in SceneObjects())
                if (!g.m_destroyed && g.transform.m_parent == null && !g.m_dontDestroy) DestroyNow(g, true);
            Application.loadedLevelName = name;
            Application.loadedLevel = s_sceneNames.IndexOf(name);
            Time.s_levelLoadTime = Time.s_time;
            s_deferring++;
            try { build(); }
            finally { s_deferring--; }
            if (s_deferring > 0) return;
            foreach (GameObject g in SceneObjects())
                if (g.transform.m_parent == null) RefreshTree(g);
            SendToAll("OnLevelWasLoaded", Application.loadedLevel);
            if (!s_inFrame) LoadPending();
        }

        // ---- the frame ----
        internal static void RunFrame(float deltaTime)
        {
            s_inFrame = true;
            try
            {
                Time.Advance(deltaTime);
                Input.BeginFrame();
                List<MonoBehaviour> all = LiveBehaviours();
                foreach (MonoBehaviour b in all)
                {
                    if (!Running(b) || b.m_started) continue;
                    b.m_started = true;
                    IEnumerator r = Messages.Call(b, "Start") as IEnumerator;
                    if (r != null) StartCoroutine(b, r, "Start");
                }
                // FixedUpdate runs exactly once per frame whatever deltaTime is. Unity runs it
                // zero or more times a frame to keep a fixed timestep.
                Phase(all, "FixedUpdate");
                Phase(all, "Update");
                RunInvokes();
                RunCoroutines(false);
                foreach (GameObject g in s_objects.ToArray())
                {
                    if (!g.Live) continue;
                    foreach (Component c in g.m_components.ToArray())
                        if (!c.m_destroyed && (!(c is Behaviour) || ((Behaviour)c).m_enabled)) c.EngineTick(Time.deltaTime);
                }
                Phase(all, "LateUpdate");
                Render();
                GUI.s_drawn.Clear();
                Phase(all, "OnGUI");
                RunCoroutines(true);
                ProcessDestroys();
            }
            finally { s_inFrame = false; }
            LoadPending();
        }

        // Each enabled camera, in depth order, hands its image through its scripts' OnRenderImage, one into the next;
        // the last writes to the camera's target (null: the screen).
        static void Render()
        {
            List<Camera> cams = new List<Camera>(Camera.allCameras);
            cams.Sort(delegate(Camera a, Camera b) { return a.depth.CompareTo(b.depth); });
            foreach (Camera cam in cams)
            {
                List<KeyValuePair<MonoBehaviour, MethodInfo>> effects = new List<KeyValuePair<MonoBehaviour, MethodInfo>>();
                foreach (Component c in cam.gameObject.m_components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || !b.m_started || !Running(b)) continue;
                    MethodInfo m = RenderImageOf(b.GetType());
                    if (m != null) effects.Add(new KeyValuePair<MonoBehaviour, MethodInfo>(b, m));
                }
                // Nothing is drawn into this first source texture. In Unity, a camera's
                // OnRenderImage chain receives the image that camera rendered.
                RenderTexture source = RenderTexture.GetTemporary(Screen.width, Screen.height);
                for (int i = 0; i < effects.Count; i++)
                {
                    RenderTexture dest = i == effects.Count - 1 ? cam.targetTexture : RenderTexture.GetTemporary(Screen.width, Screen.height);
                    try { effects[i].Value.Invoke(effects[i].Key, new object[] { source, dest }); }
                    catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
                    RenderTexture.ReleaseTemporary(source);
                    source = dest;
                }
                if (effects.Count == 0) RenderTexture.ReleaseTemporary(source);
            }
        }

        // A script type's OnRenderImage(source, dest), its own or inherited, looked up once.
        static Dictionary<Type, MethodInfo> s_renderImage = new Dictionary<Type, MethodInfo>();
        static MethodInfo RenderImageOf(Type type)
        {
            MethodInfo m;
            if (s_renderImage.TryGetValue(type, out m)) return m;
            for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new Type[] { typeof(RenderTexture), typeof(RenderTexture) }, null);
            return s_renderImage[type] = m;
        }

        static void Phase(List<MonoBehaviour> all, string message)
        {
            foreach (MonoBehaviour b in all)
                if (b.m_started && Running(b)) Messages.Call(b, message);
        }

        internal static void Reset()
        {
            foreach (GameObject g in s_objects)
            {
                g.m_destroyed = true;
                foreach (Component c in g.m_components) c.m_destroyed = true;
            }
            s_objects.Clear();
            s_coroutines.Clear();
            s_invokes.Clear();
            s_destroys.Clear();
            s_scenes.Clear();
            s_sceneNames.Clear();
            s_pendingLevel = null;
            s_pendingOp = null;
            s_inFrame = false;
            s_deferring = 0;
            GUI.s_drawn.Clear();
            Time.Reset();
            Input.Reset();
            Screen.SetSize(1024, 768);
            Application.loadedLevel = -1;
            Application.loadedLevelName = "";
            PlayerPrefs.s_data = null;
        }
    }
}
