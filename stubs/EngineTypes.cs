// Stand-in for the Unity engine's value types and static services (Vector3, Color, Mathf, Random,
// Debug, PlayerPrefs, Input, Screen, Application): only what the scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color && this == (Color)o; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Clamp01(float v) { return v < 0f ? 0f : v > 1f ? 1f : v; }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

        public static float MoveTowards(float current, float target, float maxDelta)
        {
            return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
        }

        /// <summary>Rounds half to even, as Unity does.</summary>
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>The upper bound is exclusive for ints.</summary>
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        /// <summary>
        /// The upper bound is exclusive here because NextDouble is below 1, unlike Unity, where the
        /// float form can return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        static void Write(string condition, string stackTrace, LogType type)
        {
            Console.WriteLine((type == LogType.Log ? "" : type + ": ") + condition);
            Application.RaiseLog(condition, stackTrace, type);
        }

        public static void Log(object message) { Write("" + message, "", LogType.Log); }
        public static void LogError(object message) { Write("" + message, "", LogType.Error); }
        public static void LogException(Exception e) { Write(e.GetType().Name + ": " + e.Message, e.StackTrace ?? "", LogType.Exception); }
    }

    /// <summary>Saved settings, in memory. Main thread only, as in Unity.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue)
        {
            EngineHost.MainThreadOnly("PlayerPrefs.Get");
            object v;
            return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        static void Set(string key, object value) { EngineHost.MainThreadOnly("PlayerPrefs.Set"); values[key] = value; }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static bool HasKey(string key) { EngineHost.MainThreadOnly("PlayerPrefs.HasKey"); return values.ContainsKey(key); }
        public static void DeleteKey(string key) { EngineHost.MainThreadOnly("PlayerPrefs.DeleteKey"); values.Remove(key); }
        public static void DeleteAll() { EngineHost.MainThreadOnly("PlayerPrefs.DeleteAll"); values.Clear(); }
        public static void Save() { }
    }

    /// <summary>Keys and the mouse, as the host sets them for the coming frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        static bool mouseDown, mouseHeld;
        public static Vector3 mousePosition { get; private set; }

        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
        /// <summary>
        /// Only button 0 is modelled, so buttons 1 and 2 always read as not pressed, unlike Unity.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }

        /// <summary>Host: the key is released in the coming frame.</summary>
        public static void SetKeyUp(KeyCode key) { keysUp.Add(key); }

        /// <summary>Host: the pointer for the coming frame; pressed is true on the frame the button goes down.</summary>
        public static void SetMouse(Vector3 position, bool held, bool pressed = false)
        {
            mousePosition = position;
            mouseHeld = held;
            mouseDown = pressed;
        }

        internal static void EndFrame()
        {
            keysUp.Clear();
            mouseDown = false;
        }

        internal static void Clear()
        {
            EndFrame();
            mouseHeld = false;
            mousePosition = Vector3.zero;
        }
    }

    public static class Screen
    {
        static Screen() { SetResolution(1920, 1080, true); }
        public static int width { get; private set; }
        public static int height { get; private set; }
        /// <summary>
        /// The fullscreen flag is ignored and width and height change at once, unlike Unity, which
        /// applies a resolution switch at the end of the frame.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        /// <summary>URLs asked to be opened; there is no browser here.</summary>
        public static readonly List<string> openedURLs = new List<string>();

        /// <summary>The stand-in cannot check the build's integrity, so it never reports it genuine.</summary>
        public static bool genuine { get { return false; } }

        /// <summary>The game's version, from the Version in its build file.</summary>
        public static string version
        {
            get
            {
                var game = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "Assembly-CSharp");
                var info = game == null ? null : game.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
                return info == null ? "" : info.InformationalVersion;
            }
        }

        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Debug.Log("OpenURL: " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            EngineHost.quit = true;
        }

        internal static void ClearHandlers() { logMessageReceived = null; }

        /// <summary>As in Unity, handlers hear a log on the main thread: one from another thread waits for the next frame.</summary>
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (Environment.CurrentManagedThreadId != EngineHost.mainThread)
            {
                EngineHost.mainContext.Post(_ => RaiseLog(condition, stackTrace, type), null);
                return;
            }
            var handler = logMessageReceived;
            if (handler != null) handler(condition, stackTrace, type);
        }
    }
}
