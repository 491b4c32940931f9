// Stand-in for Unity's media types: Animation, AudioSource, Renderer, Material, Shader, Texture, Light, ParticleSystem,
// Graphics and GUI. They keep state and advance with the frame loop; nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    // A placeholder clip: only its length (seconds) and wrap mode are known.
    public class AnimationClip : Object
    {
        /// <summary>
        /// Length is writable here and defaults to 1 second; in Unity it is read-only and comes
        /// from the clip's data.
        /// </summary>
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
    }

    public sealed class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; if (clip != null) wrapMode = clip.wrapMode; }
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
            set { time = value * length; }
        }
    }

    // Legacy animation: named states over placeholder clips; the frame loop advances enabled states by deltaTime * speed.
    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_states = new List<AnimationState>();
        AnimationClip m_clip;
        WrapMode m_wrapMode;

        public AnimationClip clip
        {
            get { return m_clip; }
            set { m_clip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); }
        }
        public WrapMode wrapMode
        {
            get { return m_wrapMode; }
            set { m_wrapMode = value; foreach (AnimationState s in m_states) s.wrapMode = value; }
        }
        public bool isPlaying { get { foreach (AnimationState s in m_states) if (s.enabled) return true; return false; } }
        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

        public AnimationState this[string name]
        {
            get { foreach (AnimationState s in m_states) if (s.name == name) return s; return null; }
        }
        public IEnumerator GetEnumerator() { return new List<AnimationState>(m_states).GetEnumerator(); }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s == null ? null : s.clip; }

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState s = this[newName];
            if (s != null) { s.clip = clip; return; }
            m_states.Add(new AnimationState(clip, newName));
        }

        public bool Play() { return m_clip != null && Play(m_clip.name, PlayMode.StopSameLayer); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState s in m_states)
                if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer)) StopState(s);
            state.enabled = true;
            state.weight = 1f;
            return true;
        }
        // Fades are not modelled: the target state plays at full weight at once.
        public void CrossFade(string animation) { Play(animation, PlayMode.StopSameLayer); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        /// <summary>
        /// The fadeLength argument is ignored: the weight jumps to targetWeight at once, where
        /// Unity moves it there over fadeLength seconds.
        /// </summary>
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f)
        {
            AnimationState s = this[animation];
            if (s != null) { s.enabled = true; s.weight = targetWeight; }
        }

        public void Stop() { foreach (AnimationState s in m_states) StopState(s); }
        public void Stop(string name) { AnimationState s = this[name]; if (s != null) StopState(s); }
        static void StopState(AnimationState s) { s.enabled = false; s.time = 0f; }
        public void Rewind() { foreach (AnimationState s in m_states) s.time = 0f; }
        public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; }
        // Applies the current pose; there is no pose to apply here.
        public void Sample() { }

        internal override void EngineTick(float deltaTime)
        {
            foreach (AnimationState s in m_states.ToArray())
            {
                if (!s.enabled) continue;
                s.time += deltaTime * s.speed;
                WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : m_wrapMode;
                if (mode == WrapMode.Loop || mode == WrapMode.PingPong) continue;
                bool atEnd = s.speed >= 0f ? s.time >= s.length : s.time <= 0f;
                if (!atEnd) continue;
                if (mode == WrapMode.ClampForever) s.time = s.speed >= 0f ? s.length : 0f;
                else StopState(s);
            }
        }
    }

    // A placeholder sound: only its length (seconds) is known.
    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
    }

    // Plays its clip silently for the clip's length (scaled by pitch); one-shots count as playing until they end.
    public class AudioSource : Behaviour
    {
        float m_time, m_volume = 1f;
        bool m_playing, m_paused;
        List<float> m_oneShots = new List<float>();

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        // As in the engine, the volume stays within 0..1.
        public float volume { get { return m_volume; } set { m_volume = Mathf.Clamp01(value); } }
        public float pitch { get; set; } = 1f;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public float time { get { return m_time; } set { m_time = value; } }
        public bool isPlaying { get { return m_playing || m_oneShots.Count > 0; } }

        public void Play()
        {
            if (m_paused) { m_paused = false; m_playing = true; return; }
            m_time = 0f;
            m_playing = clip != null;
        }
        public void Pause() { if (m_playing) { m_playing = false; m_paused = true; } }
        public void Stop() { m_playing = m_paused = false; m_time = 0f; m_oneShots.Clear(); }
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        /// <summary>
        /// The volumeScale argument is ignored, and so are volume and mute: only the clip's length
        /// is queued, counting down with pitch in EngineTick. Unity scales the one-shot's loudness
        /// by volumeScale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { if (clip != null) m_oneShots.Add(clip.length); }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip == null) return;
            GameObject g = new GameObject("One shot audio");
            g.transform.position = position;
            AudioSource source = g.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Object.Destroy(g, clip.length);
        }

        internal override void EngineTick(float deltaTime)
        {
            float step = deltaTime * Mathf.Abs(pitch);
            for (int i = m_oneShots.Count - 1; i >= 0; i--)
                if ((m_oneShots[i] -= step) <= 0f) m_oneShots.RemoveAt(i);
            if (!m_playing || clip == null) return;
            m_time += step;
            if (m_time < clip.length) return;
            if (loop && clip.length > 0f) m_time %= clip.length;
            else { m_playing = false; m_time = 0f; }
        }
    }

    public class Shader : Object
    {
        Shader() { }
        /// <summary>
        /// The lookup always succeeds and gives a new Shader carrying the requested name, so two
        /// calls give two different objects; Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
    }

    // A property bag: values set by name are read back by name.
    public class Material : Object
    {
        Dictionary<string, object> m_props = new Dictionary<string, object>();

        Material() { }
        public Material(Shader shader) { this.shader = shader; if (shader != null) name = shader.name; }
        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            m_props = new Dictionary<string, object>(source.m_props);
            name = source.name;
        }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return Get<Texture>("_MainTex", null); } set { m_props["_MainTex"] = value; } }
        public Vector2 mainTextureOffset { get { return Get("_MainTex_Offset", Vector2.zero); } set { m_props["_MainTex_Offset"] = value; } }

        T Get<T>(string name, T fallback) { object v; return m_props.TryGetValue(name, out v) && v is T ? (T)v : fallback; }
        /// <summary>
        /// This checks only properties already set on this material, through a setter or a copy
        /// from another material; Unity asks whether the shader declares the property, whether or
        /// not it was set.
        /// </summary>
        public bool HasProperty(string propertyName) { return m_props.ContainsKey(propertyName); }
        public float GetFloat(string propertyName) { return Get(propertyName, 0f); }
        public void SetFloat(string propertyName, float value) { m_props[propertyName] = value; }
        public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
        public void SetColor(string propertyName, Color color) { m_props[propertyName] = color; }
        public void SetTexture(string propertyName, Texture texture) { m_props[propertyName] = texture; }
    }

    public class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        bool m_instanced;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial
        {
            get { return m_materials.Length > 0 ? m_materials[0] : null; }
            set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; m_instanced = false; }
        }
        // As in Unity, reading material(s) gives this renderer its own copies of the shared materials.
        public Material material
        {
            get { Instance(); return m_materials[0]; }
            set { sharedMaterial = value; m_instanced = true; }
        }
        public Material[] materials
        {
            get { Instance(); return (Material[])m_materials.Clone(); }
            set { m_materials = (Material[])value.Clone(); m_instanced = true; }
        }
        void Instance()
        {
            if (m_materials.Length == 0) m_materials = new Material[] { new Material((Shader)null) };
            if (m_instanced) return;
            for (int i = 0; i < m_materials.Length; i++)
                if (m_materials[i] != null) m_materials[i] = new Material(m_materials[i]) { name = m_materials[i].name + " (Instance)" };
            m_instanced = true;
        }
    }

    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component { }

    public class Texture : Object
    {
        protected Texture() { }
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Texture2D() : this(2, 2) { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class RenderTexture : Texture
    {
        static List<RenderTexture> s_pool = new List<RenderTexture>();
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public int depth { get; set; }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0)
        {
            foreach (RenderTexture rt in s_pool)
                if (rt.width == width && rt.height == height && rt.depth == depthBuffer) { s_pool.Remove(rt); return rt; }
            return new RenderTexture(width, height, depthBuffer);
        }
        public static void ReleaseTemporary(RenderTexture temp) { if (temp != null && !s_pool.Contains(temp)) s_pool.Add(temp); }
    }

    // Drawing calls: there is no screen to draw on (DrawTexture is recorded as GUI's are).
    public static class Graphics
    {
        /// <summary>
        /// Both Blit overloads have empty bodies: dest is not written and the material's passes
        /// never run, where Unity renders source into dest.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { }
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { GUI.DrawTexture(screenRect, texture); }
    }

    public enum EventType { Repaint = 7, Layout = 8 }

    public sealed class Event
    {
        /// <summary>
        /// There is one shared event whose type is always Repaint unless a caller changes it; Unity
        /// hands out a different event for each GUI event and gives null outside OnGUI.
        /// </summary>
        static Event s_current = new Event { type = EventType.Repaint };
        public static Event current { get { return s_current; } }
        public EventType type { get; set; }
    }

    // Nothing is drawn; what the frame's OnGUI draws is recorded (text or texture name, with the rectangle) for the host.
    public static class GUI
    {
        internal static List<string> s_drawn = new List<string>();
        public static Color color { get; set; } = Color.white;
        public static void DrawTexture(Rect position, Texture image) { Record("texture " + (image == null ? "none" : image.name), position); }
        public static void Label(Rect position, string text) { Record("label \"" + text + "\"", position); }
        static void Record(string what, Rect r)
        {
            s_drawn.Add(string.Format(CultureInfo.InvariantCulture, "{0} at {1:0} {2:0} {3:0}x{4:0}", what, r.x, r.y, r.width, r.height));
        }
    }

    public enum LightType { Spot = 0, Directional = 1, Point = 2 }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
    }

    // A colour in bytes, the particles' colour.
    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color32(Color c)
        {
            return new Color32((byte)Mathf.Round(Mathf.Clamp01(c.r) * 255f), (byte)Mathf.Round(Mathf.Clamp01(c.g) * 255f), (byte)Mathf.Round(Mathf.Clamp01(c.b) * 255f), (byte)Mathf.Round(Mathf.Clamp01(c.a) * 255f));
        }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    // Particles are points that live startLifetime seconds; while playing, emissionRate of them are emitted a second.
    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position;
            public Vector3 velocity;
            public Color32 color;
            public float lifetime;
            public float startLifetime;
        }

        List<Particle> m_particles = new List<Particle>();
        float m_toEmit;

        public bool isPlaying { get; private set; }
        public float startLifetime { get; set; } = 5f;
        public float emissionRate { get; set; } = 10f;
        public Color startColor { get; set; } = Color.white;
        public int particleCount { get { return m_particles.Count; } }

        public void Emit(int count)
        {
            Color32 c32 = startColor;
            for (int i = 0; i < count; i++)
                m_particles.Add(new Particle { position = transform.position, color = c32, lifetime = startLifetime, startLifetime = startLifetime });
        }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Clear() { m_particles.Clear(); }
        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, m_particles.Count);
            m_particles.CopyTo(0, particles, 0, n);
            return n;
        }
        public void SetParticles(Particle[] particles, int size)
        {
            m_particles.Clear();
            for (int i = 0; i < size && i < particles.Length; i++) m_particles.Add(particles[i]);
        }

        internal override void EngineTick(float deltaTime)
        {
            for (int i = m_particles.Count - 1; i >= 0; i--)
            {
                Particle p = m_particles[i];
                p.lifetime -= deltaTime;
                p.position += p.velocity * deltaTime;
                if (p.lifetime <= 0f) m_particles.RemoveAt(i);
                else m_particles[i] = p;
            }
            if (!isPlaying) return;
            m_toEmit += emissionRate * deltaTime;
            int n = (int)m_toEmit;
            m_toEmit -= n;
            Emit(n);
        }
    }
}
