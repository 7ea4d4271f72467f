// Stand-in for the Unity player: registers the scenes built in code, does what the missing menus
// would before a battle, runs the frame loop and reads console commands (one a line on stdin).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        int scene = 0, nandu = 0, jineng = 0;
        bool load = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--scene") scene = int.Parse(args[++i]);
            else if (args[i] == "--nandu") nandu = int.Parse(args[++i]);
            else if (args[i] == "--load") load = true;
            else if (args[i] == "--jineng") jineng = int.Parse(args[++i]);
        }
        EngineHost.UsePrefsFile(Environment.GetEnvironmentVariable("UNITY_PREFS") ?? "unity.prefs");
        EngineHost.RegisterScene(0, Scene0.Build);
        EngineHost.RegisterScene(1, () =>
        {
            // What the level-choice screen (and the resume menu) would set before the battle.
            TD_static.static_gk = Scene1.LevelTable();
            TD_static.nandu = nandu;
            // Levels of the five battle abilities (0 hides their buttons), as the pre-battle shop would set them.
            TD_static.jili = TD_static.guwu = TD_static.chengzhang = TD_static.tounao = TD_static.fanwei = jineng;
            if (load)
            {
                // The resume menu only offers a battle that was saved.
                TD_static.IS_load = PlayerPrefs.HasKey("zhandou_save");
                load = false;
            }
            Scene1.Build();
        });
        SceneManager.LoadScene(scene);
        EngineHost.Frame();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            string arg = w.Length > 1 ? w[1].Trim() : "";
            switch (w[0])
            {
                case "frames":
                    EngineHost.Frames(int.Parse(arg));
                    break;
                case "tap":
                    string[] xz = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    Input.Tap(new Vector3(float.Parse(xz[0], CultureInfo.InvariantCulture), float.Parse(xz[1], CultureInfo.InvariantCulture), 0));
                    // The tap is read during the next frame; the panel it opens refreshes in the one after.
                    EngineHost.Frames(2);
                    break;
                case "click":
                    Click(arg);
                    break;
                case "drag":
                    string[] d = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    Drag(float.Parse(d[0], CultureInfo.InvariantCulture), float.Parse(d[1], CultureInfo.InvariantCulture));
                    break;
                case "pinch":
                    Pinch(float.Parse(arg, CultureInfo.InvariantCulture));
                    break;
                case "show":
                    Show(arg);
                    break;
                case "quit":
                    return 0;
                default:
                    Console.WriteLine("? commands: frames N | tap X Z | click NAME | drag DX DY | pinch D | show NAME | quit");
                    break;
            }
        }
        return 0;
    }

    static void Click(string name)
    {
        GameObject go = GameObject.Find(name);
        Button b = go != null ? go.GetComponent<Button>() : null;
        if (b == null || !go.activeInHierarchy || !b.interactable)
        {
            Console.WriteLine("no active, interactable button " + name);
            return;
        }
        b.onClick.Invoke();
        EngineHost.Frame();
    }

    /// <summary>
    /// One finger moved by (dx, dy) on the screen for one frame, then lifted.
    /// </summary>
    public static void Drag(float dx, float dy)
    {
        Input.SetTouches(new Touch(TouchPhase.Moved, new Vector2(100, 100), new Vector2(dx, dy)));
        EngineHost.Frame();
        Input.SetTouches();
    }

    /// <summary>
    /// Two fingers put down 100 apart for one frame, then their distance grown by d (shrunk when d is
    /// negative) for one frame, then lifted.
    /// </summary>
    public static void Pinch(float d)
    {
        Input.SetTouches(new Touch(TouchPhase.Began, Vector2.zero, Vector2.zero), new Touch(TouchPhase.Began, new Vector2(100, 0), Vector2.zero));
        EngineHost.Frame();
        Input.SetTouches(new Touch(TouchPhase.Moved, Vector2.zero, Vector2.zero), new Touch(TouchPhase.Moved, new Vector2(Math.Max(0, 100 + d), 0), new Vector2(d, 0)));
        EngineHost.Frame();
        Input.SetTouches();
    }

    static void Show(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            Console.WriteLine("no active object " + name);
            return;
        }
        foreach (Text text in go.GetComponentsInChildren<Text>())
        {
            string path = text.name;
            for (Transform t = text.transform; t != go.transform; t = t.parent)
                path = t.parent.name + "/" + path;
            Console.WriteLine(path + ": " + (text.text ?? "").Replace("\n", " | "));
        }
    }
}
