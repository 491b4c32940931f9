// Stand-in for Unity's engine API: Time, Input, Application, PlayerPrefs, Resources and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static double s_time, s_realTime, s_levelLoadTime;
        internal static float s_deltaTime;
        static float s_timeScale = 1f;

        public static float time { get { return (float)s_time; } }
        public static float deltaTime { get { return s_deltaTime; } }
        public static float timeSinceLevelLoad { get { return (float)(s_time - s_levelLoadTime); } }
        /// <summary>
        /// Real time here grows only by the unscaled steps the host passes to Advance, not by the
        /// wall clock as in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)s_realTime; } }
        public static int frameCount { get; internal set; }
        public static float timeScale { get { return s_timeScale; } set { s_timeScale = value; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;

        internal static void Advance(float dt)
        {
            frameCount++;
            s_realTime += dt;
            s_deltaTime = dt * s_timeScale;
            s_time += s_deltaTime;
        }
        internal static void Reset()
        {
            s_time = s_realTime = s_levelLoadTime = 0;
            s_deltaTime = 0f;
            s_timeScale = 1f;
            fixedDeltaTime = 0.02f;
            frameCount = 0;
        }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Delete = 127,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    public class Gyroscope
    {
        internal Quaternion m_attitude = Quaternion.identity;
        public Quaternion attitude { get { return m_attitude; } }
        public bool enabled { get; set; }
        /// <summary>
        /// Rotation rate is always zero here, and attitude starts at identity with nothing public
        /// to change it, while Unity reads both from the device's gyroscope.
        /// </summary>
        public Vector3 rotationRate { get { return Vector3.zero; } }
    }

    // Input state is set by EngineHost before each frame; Down/Up are edges against the previous frame.
    public static class Input
    {
        internal static HashSet<string> s_pendingKeys = new HashSet<string>(), s_keys = new HashSet<string>(), s_prevKeys = new HashSet<string>();
        internal static bool[] s_pendingMouse = new bool[3], s_mouse = new bool[3], s_prevMouse = new bool[3];
        internal static Vector3 s_mousePosition;
        internal static List<Touch> s_touches = new List<Touch>(), s_pendingTouches;
        internal static Gyroscope s_gyro = new Gyroscope();

        public static Vector3 mousePosition { get { return s_mousePosition; } }
        public static bool GetMouseButton(int button) { return s_mouse[button]; }
        public static bool GetMouseButtonDown(int button) { return s_mouse[button] && !s_prevMouse[button]; }
        public static bool GetMouseButtonUp(int button) { return !s_mouse[button] && s_prevMouse[button]; }

        public static int touchCount { get { return s_touches.Count; } }
        public static Touch[] touches { get { return s_touches.ToArray(); } }
        public static Touch GetTouch(int index) { return s_touches[index]; }
        public static bool multiTouchEnabled { get; set; } = true;

        internal static string KeyName(KeyCode key)
        {
            if (key >= KeyCode.Alpha0 && key <= KeyCode.Alpha9) return ((int)(key - KeyCode.Alpha0)).ToString();
            switch (key)
            {
                case KeyCode.UpArrow: return "up";
                case KeyCode.DownArrow: return "down";
                case KeyCode.LeftArrow: return "left";
                case KeyCode.RightArrow: return "right";
                case KeyCode.LeftShift: return "left shift";
                case KeyCode.RightShift: return "right shift";
                case KeyCode.LeftControl: return "left ctrl";
                case KeyCode.RightControl: return "right ctrl";
                case KeyCode.LeftAlt: return "left alt";
                case KeyCode.RightAlt: return "right alt";
            }
            return key.ToString().ToLowerInvariant();
        }
        static int MouseOf(KeyCode key) { return key >= KeyCode.Mouse0 && key <= KeyCode.Mouse2 ? key - KeyCode.Mouse0 : -1; }

        /// <summary>
        /// An unknown key name just gives false here, whereas Unity throws an ArgumentException for
        /// it.
        /// </summary>
        public static bool GetKey(string name) { return s_keys.Contains(name.ToLowerInvariant()); }
        public static bool GetKeyDown(string name) { string n = name.ToLowerInvariant(); return s_keys.Contains(n) && !s_prevKeys.Contains(n); }
        public static bool GetKeyUp(string name) { string n = name.ToLowerInvariant(); return !s_keys.Contains(n) && s_prevKeys.Contains(n); }
        public static bool GetKey(KeyCode key) { int m = MouseOf(key); return m >= 0 ? GetMouseButton(m) : GetKey(KeyName(key)); }
        public static bool GetKeyDown(KeyCode key) { int m = MouseOf(key); return m >= 0 ? GetMouseButtonDown(m) : GetKeyDown(KeyName(key)); }
        public static bool GetKeyUp(KeyCode key) { int m = MouseOf(key); return m >= 0 ? GetMouseButtonUp(m) : GetKeyUp(KeyName(key)); }
        public static bool anyKey { get { return s_keys.Count > 0 || s_mouse[0] || s_mouse[1] || s_mouse[2]; } }
        public static bool anyKeyDown
        {
            get
            {
                foreach (string k in s_keys) if (!s_prevKeys.Contains(k)) return true;
                return GetMouseButtonDown(0) || GetMouseButtonDown(1) || GetMouseButtonDown(2);
            }
        }
        /// <summary>
        /// Every axis reads 0 here, whatever its name, while Unity reads axes from its input
        /// settings and throws an ArgumentException for one that is not defined.
        /// </summary>
        public static float GetAxis(string axisName) { return 0f; }
        public static float GetAxisRaw(string axisName) { return 0f; }

        public static Gyroscope gyro { get { return s_gyro; } }
        /// <summary>
        /// Acceleration is always zero here, unlike Unity on devices with an accelerometer.
        /// </summary>
        public static Vector3 acceleration { get { return Vector3.zero; } }

        // Touches set by the host are seen from the next frame; a touch that began or moved is then held still on the
        // frames after, an ended one is lifted.
        internal static void BeginFrame()
        {
            s_prevKeys = s_keys;
            s_keys = new HashSet<string>(s_pendingKeys);
            bool[] prev = s_prevMouse;
            s_prevMouse = s_mouse;
            s_mouse = prev;
            Array.Copy(s_pendingMouse, s_mouse, 3);
            if (s_pendingTouches != null) { s_touches = s_pendingTouches; s_pendingTouches = null; return; }
            List<Touch> next = new List<Touch>();
            foreach (Touch t in s_touches)
            {
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
                Touch s = t;
                s.phase = TouchPhase.Stationary;
                s.deltaPosition = Vector2.zero;
                next.Add(s);
            }
            s_touches = next;
        }
        internal static void Reset()
        {
            s_pendingKeys.Clear(); s_keys.Clear(); s_prevKeys.Clear();
            for (int i = 0; i < 3; i++) s_pendingMouse[i] = s_mouse[i] = s_prevMouse[i] = false;
            s_mousePosition = Vector3.zero;
            s_touches.Clear();
            s_pendingTouches = null;
            s_gyro = new Gyroscope();
            multiTouchEnabled = true;
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public enum SystemLanguage { English, French, German, Italian, Portuguese, Spanish, Unknown }

    public static class Application
    {
        // The folder named by UNITY_PERSISTENT_DATA_PATH, else BoxGame under the user's local data folder; created on use.
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BoxGame");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isLoadingLevel { get { return EngineLoop.s_pendingLevel != null; } }
        public static int levelCount { get { return EngineLoop.s_sceneNames.Count; } }
        public static void LoadLevel(string name) { EngineLoop.RequestLoad(name, null); }
        public static void LoadLevel(int index) { LoadLevel(EngineLoop.SceneName(index)); }
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation op = new AsyncOperation();
            EngineLoop.RequestLoad(levelName, op);
            return op;
        }
        public static AsyncOperation LoadLevelAsync(int index) { return LoadLevelAsync(EngineLoop.SceneName(index)); }

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }
        // From the environment's locale (LC_ALL, else LC_MESSAGES, else LANG), for example fr_FR.UTF-8: its language code.
        public static SystemLanguage systemLanguage
        {
            get
            {
                string locale = null;
                foreach (string v in new[] { "LC_ALL", "LC_MESSAGES", "LANG" })
                    if (string.IsNullOrEmpty(locale)) locale = Environment.GetEnvironmentVariable(v);
                switch ((locale ?? "").Split('_', '-', '.', '@')[0].ToLowerInvariant())
                {
                    case "en": return SystemLanguage.English;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "it": return SystemLanguage.Italian;
                    case "pt": return SystemLanguage.Portuguese;
                    case "es": return SystemLanguage.Spanish;
                    default: return SystemLanguage.Unknown;
                }
            }
        }
        /// <summary>
        /// Both are fixed here: isEditor is always false and isPlaying always true, where Unity
        /// reports whether the code runs in the editor and in play mode.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            EngineLoop.SendToAll("OnApplicationQuit", null);
        }
        /// <summary>
        /// The URL is only logged here, while Unity opens it with the system's handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
    }

    // Kept in PlayerPrefs.txt under persistentDataPath: one "kind<TAB>key<TAB>value" line each, written on every change.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> s_data;
        static string s_file;

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    c = n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n;
                }
                b.Append(c);
            }
            return b.ToString();
        }

        static Dictionary<string, object> Data
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_data != null && s_file == file) return s_data;
                s_file = file;
                s_data = new Dictionary<string, object>();
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string[] f = line.Split('\t');
                        if (f.Length != 3) continue;
                        string key = Unescape(f[1]), v = Unescape(f[2]);
                        if (f[0] == "i") s_data[key] = int.Parse(v, CultureInfo.InvariantCulture);
                        else if (f[0] == "f") s_data[key] = float.Parse(v, CultureInfo.InvariantCulture);
                        else s_data[key] = v;
                    }
                }
                return s_data;
            }
        }

        static void Set(string key, object value) { Data[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return Data.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static bool HasKey(string key) { return Data.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Data.Remove(key)) Save(); }
        public static void DeleteAll() { Data.Clear(); Save(); }
        public static void Save()
        {
            StringBuilder b = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Data)
            {
                string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                b.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(s_file, b.ToString());
        }
    }

    // The art is missing: Load gives a blank asset of the asked type named after the path's last part. As in Unity,
    // a path with a file extension finds nothing. Untyped loads take the kind of asset from the path's folder names.
    public static class Resources
    {
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path) || Path.HasExtension(path)) return null;
            Type type = systemTypeInstance == typeof(Object) ? GuessType(path.ToLowerInvariant()) : systemTypeInstance;
            if (type == typeof(Texture)) type = typeof(Texture2D);
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(GameObject))
            {
                GameObject g = new GameObject(name);
                g.m_prefab = true;
                return g;
            }
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
            BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            Object o = null;
            ConstructorInfo ctor = type.GetConstructor(any, null, Type.EmptyTypes, null);
            if (ctor != null) o = (Object)ctor.Invoke(null);
            else foreach (ConstructorInfo c in type.GetConstructors(any))
                    if (c.GetParameters().Length == 1 && !c.GetParameters()[0].ParameterType.IsValueType) { o = (Object)c.Invoke(new object[] { null }); break; }
            if (o != null) o.name = name;
            return o;
        }
        static Type GuessType(string p)
        {
            if (p.Contains("audio") || p.Contains("sound") || p.Contains("music")) return typeof(AudioClip);
            if (p.Contains("shader")) return typeof(Shader);
            if (p.Contains("material")) return typeof(Material);
            if (p.Contains("texture") || p.Contains("ui/") || p.Contains("image")) return typeof(Texture2D);
            return typeof(GameObject);
        }
        /// <summary>
        /// Nothing is unloaded here and the operation is done at once, while Unity frees unused
        /// assets and finishes later.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }

    public static class Debug
    {
        static string Text(object message) { return message == null ? "Null" : message.ToString(); }
        public static void Log(object message) { Console.Out.WriteLine(Text(message)); }
        /// <summary>
        /// The context object is ignored here, while Unity uses it to point at that object from the
        /// editor's console.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + Text(message)); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.Out.WriteLine("Error: " + Text(message)); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Console.Out.WriteLine("Exception: " + exception); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
        public static void Assert(bool condition, string message) { if (!condition) LogError("Assertion failed: " + message); }
        /// <summary>
        /// Break does nothing here, while Unity pauses the editor.
        /// </summary>
        public static void Break() { }
        /// <summary>
        /// The line and ray drawers draw nothing here, while Unity shows them in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        /// <summary>
        /// Always true here, while Unity gives true only for development builds and the editor.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
    }
}
