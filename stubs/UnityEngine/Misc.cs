// Stand-in for Unity's smaller services (not Unity itself): values, random numbers, the log, input,
// saved preferences, resources read from Assets/, sound and animation state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Holds only None and Escape, unlike Unity's full key list, so the host's key command can
    /// parse no other key.
    /// </summary>
    public enum KeyCode { None, Escape }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color red => new Color(1, 0, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
        public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        public static bool operator !=(Color x, Color y) => !(x == y);
        public override bool Equals(object o) => o is Color c && c == this;
        public override int GetHashCode() => (r, g, b, a).GetHashCode();
        public override string ToString() => this == red ? "red" : this == yellow ? "yellow" : $"({r:0.##},{g:0.##},{b:0.##},{a:0.##})";
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public static class Random
    {
        static System.Random source = new System.Random();
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.log.Add(message + "");
            Console.WriteLine("log: " + message);
        }
    }

    public static class Application
    {
        public static string persistentDataPath, dataPath;
        public static void Quit() => Engine.quit = true;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.down == key;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    // Kept in a file under persistentDataPath, so values survive a restart.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, string> prefs;
        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
        static Dictionary<string, string> Prefs => prefs ??= System.IO.File.Exists(File)
            ? System.IO.File.ReadAllLines(File).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => HasKey(key) ? int.Parse(Prefs[key]) : defaultValue;
        public static void SetInt(string key, int value) => SetString(key, value.ToString());
        public static string GetString(string key, string defaultValue = "") => HasKey(key) ? Prefs[key] : defaultValue;
        /// <summary>
        /// Each set rewrites the whole file at once, whereas Unity keeps changes in memory until
        /// Save or quit.
        /// </summary>
        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    // Reads Assets/Resources; a sprite is named after its file, and the same file gives the same sprite.
    public static class Resources
    {
        static Dictionary<string, Sprite> loaded = new Dictionary<string, Sprite>();

        /// <summary>
        /// Gives only sprites named after files in Assets/Resources; any other T yields null here,
        /// unlike Unity, which loads other asset types.
        /// </summary>
        public static T Load<T>(string path) where T : Object
            => LoadAll<T>(Path.GetDirectoryName(path)).FirstOrDefault(s => s.name == Path.GetFileName(path));

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Application.dataPath, "Resources", path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal).Select(f =>
            {
                if (!loaded.TryGetValue(f, out Sprite s)) loaded[f] = s = new Sprite { name = Path.GetFileNameWithoutExtension(f) };
                return s;
            }).OfType<T>().ToArray();
        }
    }

    // Reads a file: URL, or jar:file://<dataPath>!/assets/<name> from Assets/StreamingAssets, which
    // becomes the Android package's assets/.
    public class WWW
    {
        public bool isDone = true;
        public byte[] bytes = new byte[0];

        /// <summary>
        /// Reads the file at once and is done on return, with empty bytes when the path is missing;
        /// Unity's WWW loads in the background.
        /// </summary>
        public WWW(string url)
        {
            string path = url.StartsWith("jar:file://") ? url.Substring(11).Replace("!/assets/", "/StreamingAssets/")
                : url.StartsWith("file://") ? url.Substring(7) : url;
            if (System.IO.File.Exists(path)) bytes = System.IO.File.ReadAllBytes(path);
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool playOnAwake = true, isPlaying;
        /// <summary>
        /// Play only marks the source as playing when it has a clip; no sound is made.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        internal override void Enabled() { if (playOnAwake) Play(); }
        public override string Show() => "clip=" + (clip == null ? "none" : clip.name) + " volume=" + volume + (isPlaying ? " playing" : "");
    }

    public struct AnimatorStateInfo { }

    public class StateMachineBehaviour
    {
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    // Keeps bools; a bool set true starts a state that ends after clipLength seconds and then calls
    // OnStateExit of the behaviours the host attached.
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        /// <summary>
        /// Any bool set to true runs one fixed one-second state, whatever its name, whereas Unity's
        /// states come from the animator controller.
        /// </summary>
        const float clipLength = 1;
        float left = -1;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void SetBool(string name, bool value)
        {
            bools[name] = value;
            if (value && left < 0) left = clipLength;
        }
        internal void Tick()
        {
            if (left < 0) return;
            left -= Time.deltaTime;
            if (left > 0) return;
            left = -1;
            foreach (StateMachineBehaviour b in behaviours) Engine.Guard(() => b.OnStateExit(this, new AnimatorStateInfo(), 0));
        }
    }
}
