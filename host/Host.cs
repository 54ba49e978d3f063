// The console host: does Unity's part for the stand-in engine in stubs/. It builds each scene in
// code (Scenes.cs), loads Menu, runs frames and passes on clicks, keys, time and collisions typed
// one a line, then prints what changed on screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    public const float FrameTime = 0.05f;
    static Dictionary<string, string> shown = new Dictionary<string, string>();
    static int shownLoad;

    // Starts the game as the player would: saved data in dataDir, Assets/ of this checkout, Menu first.
    public static void Start(string dataDir)
    {
        string root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "host")) || !Directory.Exists(Path.Combine(root, "src")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        Application.dataPath = Path.Combine(root, "Assets");
        Application.persistentDataPath = dataDir;
        Directory.CreateDirectory(dataDir);
        Engine.Reset();
        Register();
        shown.Clear();
        shownLoad = 0;
        Engine.Load("Menu");
        Engine.Frame(FrameTime);
    }

    public static void Do(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        int loads = Engine.loads;
        switch (words[0])
        {
            case "click":
                Button button = Engine.Active().Where(g => g.name == arg).Select(g => g.GetComponent<Button>())
                    .FirstOrDefault(b => b != null && b.interactable);
                if (button == null) Console.WriteLine("no button " + arg);
                else button.onClick.Invoke();
                Engine.Frame(FrameTime);
                break;
            case "key":
                string[] hold = arg.Split(' ');
                Engine.down = Enum.Parse<KeyCode>(hold[0]);
                Run(hold.Length > 1 ? Seconds(hold[1]) : FrameTime);
                break;
            case "wait":
                Run(Seconds(arg));
                break;
            case "collide":
                string[] pair = arg.Split(' ');
                GameObject a = GameObject.Find(pair[0]), b = GameObject.Find(pair[1]);
                if (a == null || b == null) { Console.WriteLine("no object " + arg); break; }
                foreach (var (self, other) in new[] { (a, b), (b, a) })
                    if (self != null && other != null)
                        self.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
                Engine.Frame(FrameTime);
                break;
            case "":
                break;
            default:
                Console.WriteLine("commands: click NAME, key KEY [SECONDS], wait SECONDS, collide NAME OTHER");
                break;
        }
        // A scene loaded at the end of the last frame is shown after its first frame, once Start has run.
        if (Engine.loads != loads) Engine.Frame(FrameTime);
    }

    static float Seconds(string arg) => float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture);

    // Runs frames for the given seconds.
    static void Run(float seconds)
    {
        for (float t = 0; t < seconds - 0.001f && !Engine.quit; t += FrameTime)
            Engine.Frame(FrameTime);
    }

    // Prints the scene when it changes, then each active object that appeared or changed, and each that went.
    public static void Print()
    {
        if (Engine.loads != shownLoad)
        {
            shownLoad = Engine.loads;
            Console.WriteLine("scene " + Engine.scene);
            shown.Clear();
        }
        var now = new Dictionary<string, string>();
        foreach (GameObject g in Engine.Active())
        {
            string path = g.name;
            for (Transform t = g.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
            while (now.ContainsKey(path)) path += "'";
            now[path] = string.Join(" ", g.GetComponents<Component>().Select(c => c.Show()).Where(s => s != null));
        }
        foreach (var p in now.Where(p => !shown.TryGetValue(p.Key, out string old) || old != p.Value))
            Console.WriteLine("+ " + p.Key + (p.Value == "" ? "" : ": " + p.Value));
        foreach (string gone in shown.Keys.Where(k => !now.ContainsKey(k)))
            Console.WriteLine("- " + gone);
        shown = now;
    }

    static void Main(string[] args)
    {
        Start(Environment.GetEnvironmentVariable("MAJAS_DATA")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "majas"));
        Print();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Do(line);
            Print();
        }
        if (Engine.quit) Console.WriteLine("quit");
    }
}
