// Stand-in for Unity's player loop (not Unity itself): frames, time, coroutines and scene loading,
// with the few calls the console host needs to drive them (Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime, time, realtimeSinceStartup;
        public static int frameCount;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal string scene;
        public bool allowSceneActivation = true;
        public float progress;
        public bool isDone;
    }

    // What the host drives: the scenes it builds, the frames it runs, the key that goes down this frame and the log.
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; public float until; public bool realtime; }

        internal static List<GameObject> roots = new List<GameObject>();
        internal static HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static bool building;
        static List<Routine> routines = new List<Routine>();
        static List<AsyncOperation> loading = new List<AsyncOperation>();
        static string pending;
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        public static int loads;
        public static KeyCode down;
        public static bool quit;
        public static List<string> log = new List<string>();

        public static IEnumerable<GameObject> Active() => roots.ToList().SelectMany(g => g.Tree());

        // Ends every object, as a new start of the player does.
        public static void Reset()
        {
            foreach (GameObject g in roots.ToList()) g.Kill();
            kept.Clear(); routines.Clear(); loading.Clear(); log.Clear();
            pending = scene = null;
            quit = false;
            Time.timeScale = 1;
            PlayerPrefs.prefs = null;
        }

        internal static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }

        internal static void WakeAll(IEnumerable<GameObject> objects)
        {
            foreach (Component c in objects.SelectMany(g => g.comps).ToList())
                if (c.gameObject.activeInHierarchy) c.Wake();
        }

        internal static void Request(string name) => pending = name;

        internal static AsyncOperation RequestAsync(string name)
        {
            if (!scenes.ContainsKey(name)) { Load(name); return null; }
            AsyncOperation op = new AsyncOperation { scene = name };
            loading.Add(op);
            return op;
        }

        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out Action build))
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject g in roots.ToList()) if (!kept.Contains(g)) g.Kill();
            scene = name;
            loads++;
            building = true;
            try { build(); } finally { building = false; }
            // Awake and OnEnable once every object of the scene is built and set.
            WakeAll(roots.ToList().SelectMany(g => g.Tree()));
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body) => Step(new Routine { owner = owner, body = body });

        static void Step(Routine r)
        {
            bool more = false;
            Guard(() => more = r.body.MoveNext());
            routines.Remove(r);
            if (!more) return;
            object wait = r.body.Current;
            r.frame = Time.frameCount;
            r.realtime = wait is WaitForSecondsRealtime;
            // Only WaitForSeconds and WaitForSecondsRealtime delay a routine. Anything else
            // yielded, an AsyncOperation included, resumes it the next frame, whereas Unity waits
            // for an AsyncOperation to finish.
            r.until = wait is WaitForSeconds w ? Time.time + w.seconds
                : wait is WaitForSecondsRealtime u ? Time.realtimeSinceStartup + u.seconds : 0;
            routines.Add(r);
        }

        public static void Frame(float seconds)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += seconds;
            List<Component> live = Active().SelectMany(g => g.comps).ToList();
            foreach (MonoBehaviour m in live.OfType<MonoBehaviour>())
                if (m.on && m.enabled && !m.started) { m.started = true; m.Call("Start"); }
            foreach (MonoBehaviour m in live.OfType<MonoBehaviour>())
                if (m.on && m.enabled && m.started) m.Call("Update");
            foreach (Routine r in routines.ToList())
            {
                if (!r.owner.on) routines.Remove(r);
                else if (r.frame < Time.frameCount && (r.realtime ? Time.realtimeSinceStartup : Time.time) >= r.until) Step(r);
            }
            foreach (Animator a in live.OfType<Animator>()) if (a.on) a.Tick();
            foreach (AsyncOperation op in loading.ToList())
            {
                // Progress jumps to 0.9 in the first frame, and the scene loads at the end of the
                // next frame that allows activation. In Unity, progress follows the real load.
                if (op.progress < 0.9f) op.progress = 0.9f;
                else if (op.allowSceneActivation) { loading.Remove(op); op.isDone = true; pending = op.scene; }
            }
            down = KeyCode.None;
            if (pending != null) { string next = pending; pending = null; Load(next); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Request(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.RequestAsync(sceneName);
    }
}
