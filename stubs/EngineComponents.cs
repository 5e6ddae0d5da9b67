// Stand-in for the Unity engine's built-in components and assets (audio, animation, rendering,
// physics bodies, UI) and its WWW and Android bridges: only what the scripts and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>Clips played with PlayOneShot, in order.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        /// <summary>
        /// Playback never ends in this stub: isPlaying stays true until Stop, even with no clip,
        /// whereas Unity clears it when a clip that does not loop finishes.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) { return state == name; }
    }

    /// <summary>Keeps the last state asked for and the triggers set.</summary>
    public class Animator : Behaviour
    {
        string state = "";
        readonly HashSet<string> triggers = new HashSet<string>();
        /// <summary>
        /// Triggers stay set for good in this stub, while in Unity a transition that uses a trigger
        /// resets it.
        /// </summary>
        public void SetTrigger(string name) { triggers.Add(name); }
        public bool GetBool(string name) { return triggers.Contains(name); }
        public void CrossFade(string stateName, float transitionDuration) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = state }; }
    }

    public class Animation : Behaviour { }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader in this stub, while Unity's Shader.Find gives null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Shader shader;
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            floats = new Dictionary<string, float>(source.floats);
            colors = new Dictionary<string, Color>(source.colors);
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetFloat(string property, float value) { floats[property] = value; }
        public float GetFloat(string property) { float v; return floats.TryGetValue(property, out v) ? v : 0f; }
        public void SetColor(string property, Color value) { colors[property] = value; }
        public Color GetColor(string property) { Color c; return colors.TryGetValue(property, out c) ? c : Color.white; }
    }

    /// <summary>As in Unity, reading material or materials gives this renderer its own copies.</summary>
    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] shared = new Material[0];
        bool instanced;

        public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = (Material[])value.Clone(); instanced = false; } }
        public Material sharedMaterial { get { return shared.Length > 0 ? shared[0] : null; } set { SetFirst(value); instanced = false; } }

        void SetFirst(Material m)
        {
            if (shared.Length == 0) shared = new Material[1];
            shared[0] = m;
        }

        void Instance()
        {
            if (instanced) return;
            shared = shared.Select(m => m == null ? null : new Material(m) { name = m.name + " (Instance)" }).ToArray();
            instanced = true;
        }

        public Material material
        {
            get { Instance(); return sharedMaterial; }
            set { SetFirst(value); instanced = true; }
        }

        public Material[] materials
        {
            get { Instance(); return (Material[])shared.Clone(); }
            set { shared = (Material[])value.Clone(); instanced = true; }
        }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public static class RenderSettings
    {
        public static Material skybox = new Material(Shader.Find("Skybox/Procedural"));
    }

    public static class QualitySettings
    {
        internal static int level = 2;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public class Camera : Behaviour
    {
        public float[] layerCullDistances = new float[32];
    }

    public class Canvas : Behaviour { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    /// <summary>A contact, as the host hands it over with SendMessage (there is no physics engine).</summary>
    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; private set; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        /// <summary>
        /// No physics runs in this stub, so velocity changes only when code sets it, unlike a Unity
        /// Rigidbody.
        /// </summary>
        public Vector3 velocity;
    }

    /// <summary>A real HTTP GET; the standard http_proxy setting, read for each request, can point
    /// the fixed hostnames at a server on this machine.</summary>
    public class WWW : IDisposable
    {
        readonly Task<Tuple<string, string>> request;

        public WWW(string url)
        {
            request = Get(url);
        }

        static async Task<Tuple<string, string>> Get(string url)
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy");
            var handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy) };
            if (handler.UseProxy) handler.Proxy = new WebProxy(proxy);
            try
            {
                using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
                using (var response = await client.GetAsync(url))
                {
                    string body = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode) return Tuple.Create(body, (int)response.StatusCode + " " + response.ReasonPhrase);
                    return Tuple.Create(body, (string)null);
                }
            }
            catch (Exception e)
            {
                return Tuple.Create("", e.Message);
            }
        }

        public bool isDone { get { return request.IsCompleted; } }
        public string text { get { return isDone ? request.Result.Item1 : ""; } }
        public string error { get { return isDone ? request.Result.Item2 : null; } }
        public void Dispose() { }
    }

    /// <summary>The device's Java bridge: a phone holding a list of installed packages.</summary>
    public class AndroidJavaObject
    {
        /// <summary>Packages installed on the stand-in phone (none by default).</summary>
        public static readonly List<string> InstalledPackages = new List<string>();
        readonly string kind;

        public AndroidJavaObject(string className) { kind = className; }

        public T Call<T>(string methodName, params object[] args)
        {
            if (kind == "activity" && methodName == "getPackageManager") return (T)(object)new AndroidJavaObject("packageManager");
            if (kind == "packageManager" && methodName == "getLaunchIntentForPackage")
                return InstalledPackages.Contains((string)args[0]) ? (T)(object)new AndroidJavaObject("intent") : default(T);
            throw new InvalidOperationException("no such Java method on the stand-in: " + methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (kind == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity") return (T)(object)new AndroidJavaObject("activity");
            throw new InvalidOperationException("no such Java field on the stand-in: " + fieldName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic { }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}
