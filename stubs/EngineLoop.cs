// Stand-in for the Unity player loop, scenes, time and coroutines. The host (the start or a test)
// hands over the scene list and drives the frames; time is simulated in fixed steps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine : YieldInstruction { internal EngineHost.Routine routine; }

    public static class Time
    {
        internal static double scaledTime, levelLoadTime;
        public static float timeScale = 1f;
        public static float time { get { return (float)scaledTime; } }
        public static float deltaTime { get { return EngineHost.FrameTime * timeScale; } }
        public static float timeSinceLevelLoad { get { return (float)(scaledTime - levelLoadTime); } }
    }

    /// <summary>What the Unity player does around the scripts: frames, scenes, messages.</summary>
    public static class EngineHost
    {
        public static float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> destroyQueue = new List<Object>();
        internal static string[] sceneNames = new string[0];
        internal static int activeScene;
        static string pendingScene;
        internal static bool quit;
        static long frameCount;
        internal static int mainThread = Environment.CurrentManagedThreadId;
        internal static readonly MainThreadContext mainContext = new MainThreadContext();

        /// <summary>As Unity's: work posted to the main thread's context runs there in the next frame.</summary>
        internal class MainThreadContext : SynchronizationContext
        {
            public readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public override void Post(SendOrPostCallback d, object state) { posted.Enqueue(() => d(state)); }
        }

        /// <summary>Unity's main-thread-only calls throw on any other thread.</summary>
        internal static void MainThreadOnly(string call)
        {
            if (Environment.CurrentManagedThreadId != mainThread)
                throw new InvalidOperationException(call + " can only be called from the main thread.");
        }

        internal class Routine
        {
            public readonly MonoBehaviour owner;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public readonly Coroutine handle = new Coroutine();
            public object waiting;
            public double resumeAt;
            public long resumeFrame;
            public bool done;
            public Routine(MonoBehaviour owner, IEnumerator body) { this.owner = owner; stack.Push(body); handle.routine = this; }
        }

        internal class PendingInvoke { public string method; public double due; public float rate; }

        public static bool HasQuit { get { return quit; } }

        /// <summary>Clears the engine and the outside stand-ins for a new run.</summary>
        public static void Reset()
        {
            mainThread = Environment.CurrentManagedThreadId;
            Action dropped;
            while (mainContext.posted.TryDequeue(out dropped)) { }
            objects.Clear();
            destroyQueue.Clear();
            pendingScene = null;
            activeScene = 0;
            quit = false;
            frameCount = 0;
            Time.scaledTime = Time.levelLoadTime = 0;
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
            QualitySettings.level = 2;
            RenderSettings.skybox = new Material(Shader.Find("Skybox/Procedural"));
            Screen.SetResolution(1920, 1080, true);
            Input.Clear();
            PlayerPrefs.DeleteAll();
            Application.openedURLs.Clear();
            Application.ClearHandlers();
            AndroidJavaObject.InstalledPackages.Clear();
            SceneManagement.SceneManager.ClearHandlers();
        }

        /// <summary>The build's scene list: index in the list is the build index. The first becomes active.</summary>
        public static void SetScenes(params string[] names)
        {
            sceneNames = names;
            activeScene = 0;
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static IEnumerable<GameObject> LiveObjects() { return objects.Where(g => !g.destroyed).ToList(); }

        internal static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            var mb = c as MonoBehaviour;
            if (mb != null) Call(mb, "Awake");
        }

        /// <summary>Awake runs once, when the object is first active in the hierarchy.</summary>
        internal static void WakeHierarchy(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var c in go.components.ToList()) Awake(c);
            foreach (var child in go.transform.children.ToList()) WakeHierarchy(child.gameObject);
        }

        /// <summary>Runs one frame: Start, Update, coroutines, Invokes, then the end-of-frame destroys and scene load.</summary>
        public static void Frame()
        {
            if (quit) return;
            mainThread = Environment.CurrentManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(mainContext);
            Action work;
            while (mainContext.posted.TryDequeue(out work)) work();
            frameCount++;
            Time.scaledTime += Time.deltaTime;
            var behaviours = ActiveBehaviours();
            foreach (var mb in behaviours)
            {
                if (mb.started || !mb.enabled || !Alive(mb)) continue;
                mb.started = true;
                var result = Call(mb, "Start");
                var routine = result as IEnumerator;
                if (routine != null) mb.StartCoroutine(routine);
            }
            foreach (var mb in behaviours)
                if (mb.started && mb.enabled && Alive(mb)) Call(mb, "Update");
            foreach (var mb in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
            {
                foreach (var r in mb.routines.ToList()) if (!r.done && Ready(r)) Step(r);
                mb.routines.RemoveAll(r => r.done);
                RunInvokes(mb);
            }
            Input.EndFrame();
            FlushDestroys();
            if (pendingScene != null) LoadNow();
        }

        /// <summary>Runs frames for this many seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-3);
            for (int i = 0; i < frames && !quit; i++) Frame();
        }

        static bool Alive(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            return LiveObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Ready(Routine r)
        {
            // An AsyncOperation is not checked here, so a routine yielding one resumes on the next
            // frame as after a null yield, unlike Unity, which waits until the operation is done.
            if (r.waiting is WWW) return ((WWW)r.waiting).isDone;
            if (r.waiting is Coroutine) return ((Coroutine)r.waiting).routine.done;
            return frameCount >= r.resumeFrame && Time.scaledTime >= r.resumeAt - 1e-6;
        }

        internal static void Step(Routine r)
        {
            if (r.owner.destroyed) { r.done = true; return; }
            try
            {
                while (r.stack.Count > 0)
                {
                    var top = r.stack.Peek();
                    if (!top.MoveNext()) { r.stack.Pop(); continue; }
                    var y = top.Current;
                    r.waiting = y;
                    r.resumeAt = 0;
                    r.resumeFrame = frameCount + 1;
                    var wait = y as WaitForSeconds;
                    if (wait != null) r.resumeAt = Time.scaledTime + wait.seconds;
                    else if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
                    return;
                }
                r.done = true;
            }
            catch (Exception e)
            {
                r.done = true;
                Debug.LogException(e);
            }
        }

        static void RunInvokes(MonoBehaviour mb)
        {
            foreach (var inv in mb.invokes.ToList())
            {
                if (mb.destroyed || Time.scaledTime < inv.due - 1e-6 || !mb.invokes.Contains(inv)) continue;
                if (inv.rate > 0) inv.due += inv.rate;
                else mb.invokes.Remove(inv);
                Call(mb, inv.method);
            }
        }

        internal static void QueueDestroy(Object obj) { if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj); }

        static void FlushDestroys()
        {
            foreach (var obj in destroyQueue.ToList()) DestroyNow(obj);
            destroyQueue.Clear();
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            var go = obj as GameObject;
            if (go != null)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList()) DestroyNow(c);
                go.destroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                objects.Remove(go);
                return;
            }
            var comp = (Component)obj;
            var mb = comp as MonoBehaviour;
            // Only OnDestroy is sent, unlike Unity, which sends OnDisable first to an enabled
            // script on an active object.
            if (mb != null && comp.awoken) Call(mb, "OnDestroy");
            comp.destroyed = true;
            if (mb != null) { mb.StopAllCoroutines(); mb.invokes.Clear(); }
        }

        internal static void RequestLoad(string name) { pendingScene = name; }

        static void LoadNow()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (var go in LiveObjects()) if (go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            // A name missing from the scene list still destroys every object and gives index -1,
            // so GetActiveScene reports build index -1 and an empty name, unlike Unity, which logs
            // an error and keeps the current scene.
            activeScene = Array.IndexOf(sceneNames, name);
            Time.levelLoadTime = Time.scaledTime;
            SceneManagement.SceneManager.RaiseLoaded();
        }

        static readonly Dictionary<Tuple<Type, string>, MethodInfo> methodCache = new Dictionary<Tuple<Type, string>, MethodInfo>();

        static MethodInfo Find(Type type, string name)
        {
            var key = Tuple.Create(type, name);
            MethodInfo m;
            if (methodCache.TryGetValue(key, out m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            methodCache[key] = m;
            return m;
        }

        /// <summary>Calls a script's message by name; an exception is reported through Debug and the loop goes on.</summary>
        internal static object Call(MonoBehaviour mb, string name)
        {
            return CallMessage(mb, name, null);
        }

        internal static object CallMessage(MonoBehaviour mb, string name, object value)
        {
            var m = Find(mb.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Raised after a scene is made active; the host builds the scene's objects here.</summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        internal static void ClearHandlers() { sceneLoaded = null; }

        internal static void RaiseLoaded()
        {
            // The mode passed is always Single, since additive loading is not modelled.
            if (sceneLoaded != null) sceneLoaded(GetActiveScene(), LoadSceneMode.Single);
        }

        public static Scene GetActiveScene()
        {
            int i = EngineHost.activeScene;
            return new Scene { buildIndex = i, name = i >= 0 && i < EngineHost.sceneNames.Length ? EngineHost.sceneNames[i] : "" };
        }

        /// <summary>The current scene's objects end (OnDestroy runs) at the end of this frame and the named scene becomes active.</summary>
        public static void LoadScene(string sceneName) { EngineHost.RequestLoad(sceneName); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            // The load is only queued as by LoadScene and happens at the end of this frame; the
            // returned operation carries no progress or done state, unlike Unity, which loads over
            // several frames and reports isDone.
            return new AsyncOperation();
        }
    }
}

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction { }
}
