// Stand-in for the Unity player: boots the engine stand-in like the player starts the game's first scene
// (TitleScene, or the scene STANDIN_SCENE names as the editor plays the open one, with the persistent Root), runs frames at a fixed step and reads typed commands, one a line,
// from a script file or standard input: wait S, tap X Y, drag X1 Y1 X2 Y2, press X Y SECONDS [X2 Y2], click NAME|PATH, type NAME|PATH TEXT,
// key KEYCODE, screen, quit; and, as the editor's play mode does, add CLASS and set CLASS.FIELD VALUE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;

static class Player
{
    const float Step = 1f / 30f;

    static int Main(string[] args)
    {
        // The game's assemblies are found by reflection, whichever of them are built next to the Player.
        foreach (var dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
        {
            try
            {
                Assembly.LoadFrom(dll);
            }
            catch (Exception e)
            {
                Console.WriteLine("Player: could not load " + Path.GetFileName(dll) + ": " + e.Message);
            }
        }

        string persistent = Environment.GetEnvironmentVariable("STANDIN_PERSISTENT_DATA")
            ?? Path.Combine(Path.GetTempPath(), "StandInPlayer", "persistent");
        Runtime.Boot(persistent, FindAssetBundles(), Step);
        // The project's Fixed Timestep setting (Unity keeps it in ProjectSettings): 25 steps a second.
        Time.fixedDeltaTime = 0.04f;

        var root = Runtime.CreateObject("Root", Runtime.FindType("Root"));
        UnityEngine.Object.DontDestroyOnLoad(root);
        // The scene the editor plays (STANDIN_SCENE), else the game's first scene.
        Runtime.LoadScene(Environment.GetEnvironmentVariable("STANDIN_SCENE") ?? "TitleScene");

        TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
        string line;
        while (!Runtime.QuitRequested && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            Console.WriteLine("> " + line);
            try
            {
                if (!Command(line))
                    break;
            }
            catch (Exception e)
            {
                Console.WriteLine("Player: " + e);
            }
        }
        if (Runtime.QuitRequested)
            Console.WriteLine("Player: Application.Quit");
        return 0;
    }

    // 002_UI/AssetBundles: STANDIN_ASSETBUNDLES, or found upward from the working folder or the Player's folder.
    static string FindAssetBundles()
    {
        string env = Environment.GetEnvironmentVariable("STANDIN_ASSETBUNDLES");
        if (!string.IsNullOrEmpty(env))
            return env;
        foreach (var start in new[] { Directory.GetCurrentDirectory(), AppDomain.CurrentDomain.BaseDirectory })
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
            {
                string candidate = Path.Combine(dir.FullName, "002_UI", "AssetBundles");
                if (Directory.Exists(candidate))
                    return candidate;
            }
        return Path.Combine(Directory.GetCurrentDirectory(), "002_UI", "AssetBundles");
    }

    // A press still held, and where it lifts with a click.
    static bool pressHeld;
    static Vector2? heldClick;

    static bool Command(string line)
    {
        string[] parts = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
        string arg = parts.Length > 1 ? line.Substring(line.IndexOf(parts[1], parts[0].Length, StringComparison.Ordinal)) : "";
        if (pressHeld && parts[0] != "screen")
        {
            pressHeld = false;
            RunWhileBusy();
            if (heldClick != null)
                EventSystem.StandInTap(heldClick.Value);
        }
        switch (parts[0])
        {
            case "wait":
                int frames = (int)Math.Ceiling(float.Parse(parts[1], CultureInfo.InvariantCulture) / Step - 1e-4);
                // Frames keep pace with the clock, as the player's do, so replies from the server
                // arrive after as many frames as they would on a device.
                var clock = System.Diagnostics.Stopwatch.StartNew();
                for (int i = 0; i < frames && !Runtime.QuitRequested; i++)
                {
                    Runtime.Frame();
                    int ahead = (int)((i + 1) * Step * 1000 - clock.ElapsedMilliseconds);
                    if (ahead > 0)
                        System.Threading.Thread.Sleep(ahead);
                }
                return true;
            case "tap":
                var point = new Vector2(float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
                Input.StandInTap(point);
                Runtime.Frame();
                if (!EventSystem.StandInTap(point))
                {
                    var hit = TopHandlerAt(point);
                    if (hit == null)
                        Console.WriteLine("Player: no button at " + point + "; the scene reads the tap");
                    else
                        EventSystem.StandInClick(hit);
                }
                RunWhileBusy();
                return true;
            case "drag":
                // A press at the first point moved to the second over half a second, released there.
                var xy = arg.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Func<int, float> at = i => float.Parse(xy[i], CultureInfo.InvariantCulture);
                Input.StandInDrag(new Vector2(at(0), at(1)), new Vector2(at(2), at(3)), (int)(0.5f / Step));
                RunWhileBusy();
                return true;
            case "press":
                // A press held that many seconds at the point or, with a second point, then moved there over
                // half a second; the finger stays down (a `screen` shows what it holds) until the next command
                // lifts it there, with a click as a tap's where it did not move.
                var held = arg.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                var from = new Vector2(held[0], held[1]);
                int moving = held.Length > 4 ? (int)(0.5f / Step) : 1, hold = (int)Math.Round(held[2] / Step);
                Input.StandInDrag(from, held.Length > 4 ? new Vector2(held[3], held[4]) : from, moving, hold);
                for (int i = 0; i < hold + moving + 1; i++)
                    Runtime.Frame();
                heldClick = held.Length > 4 ? (Vector2?)null : from;
                pressHeld = true;
                return true;
            case "click":
                var target = Find(arg, go => go.GetComponent<IPointerClickHandler>() != null);
                if (target == null)
                    Console.WriteLine("Player: no active button " + arg);
                else
                    EventSystem.StandInClick(target);
                Runtime.Frame();
                return true;
            case "type":
                int space = arg.IndexOf(' ');
                string name = space < 0 ? arg : arg.Substring(0, space);
                var field = Find(name, go => go.GetComponent<InputField>() != null)?.GetComponent<InputField>();
                if (field == null)
                    Console.WriteLine("Player: no active input field " + name);
                else
                    field.text = space < 0 ? "" : arg.Substring(space + 1);
                Runtime.Frame();
                return true;
            case "key":
                Input.StandInKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
                RunWhileBusy();
                return true;
            case "add":
                // the editor's Add Component, on a new object of the loaded scene
                var type = Runtime.FindType(arg);
                if (type == null)
                    Console.WriteLine("Player: no class " + arg);
                else
                    new GameObject(arg).AddComponent(type);
                Runtime.Frame();
                return true;
            case "set":
                // the inspector: a field of the first active component of the class
                int dot = parts[1].LastIndexOf('.');
                string className = dot < 0 ? "" : parts[1].Substring(0, dot);
                Component owner = Active().SelectMany(go => go.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == className);
                var member = owner?.GetType().GetField(parts[1].Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (member == null)
                    Console.WriteLine("Player: no active field " + parts[1]);
                else if (typeof(Component).IsAssignableFrom(member.FieldType))
                    // a link: the component of that type on the active object of that name or path
                    member.SetValue(owner, Find(parts[2], go => go.GetComponent(member.FieldType) != null)?.GetComponent(member.FieldType));
                else
                    member.SetValue(owner, member.FieldType.IsEnum ? Enum.Parse(member.FieldType, parts[2])
                        : Convert.ChangeType(parts[2], member.FieldType, CultureInfo.InvariantCulture));
                Runtime.Frame();
                return true;
            case "screen":
                PrintScreen();
                return true;
            case "quit":
                return false;
            default:
                Console.WriteLine("Player: unknown command " + parts[0]);
                return true;
        }
    }

    static void RunWhileBusy()
    {
        do
            Runtime.Frame();
        while (Input.StandInBusy && !Runtime.QuitRequested);
    }

    static IEnumerable<GameObject> Active()
    {
        var stack = new Stack<Transform>();
        var roots = Runtime.Roots();
        for (int i = roots.Count - 1; i >= 0; i--)
            stack.Push(roots[i].transform);
        while (stack.Count > 0)
        {
            var t = stack.Pop();
            if (!t.gameObject.activeSelf)
                continue;
            yield return t.gameObject;
            for (int i = t.childCount - 1; i >= 0; i--)
                stack.Push(t.GetChild(i));
        }
    }

    // The last drawn (top-most) active click handler whose rect holds the point.
    static GameObject TopHandlerAt(Vector2 point)
    {
        GameObject top = null;
        var corners = new Vector3[4];
        foreach (var go in Active())
        {
            if (go.GetComponent<IPointerClickHandler>() == null)
                continue;
            ((RectTransform)go.transform).GetWorldCorners(corners);
            if (point.x >= corners[0].x && point.x <= corners[2].x && point.y >= corners[0].y && point.y <= corners[2].y)
                top = go;
        }
        return top;
    }

    // An active object by path, path ending or name; one that fits `prefer` first.
    static GameObject Find(string nameOrPath, Func<GameObject, bool> prefer)
    {
        GameObject first = null;
        foreach (var go in Active())
        {
            string path = Runtime.PathOf(go);
            if (path != nameOrPath && !path.EndsWith("/" + nameOrPath) && go.name != nameOrPath)
                continue;
            if (prefer(go))
                return go;
            first = first ?? go;
        }
        return first;
    }

    static void PrintScreen()
    {
        Console.WriteLine("--- screen: scene " + Runtime.ActiveScene + ", frame " + Time.frameCount + ", time " + Time.time.ToString("F2", CultureInfo.InvariantCulture));
        foreach (var go in Active())
        {
            var sb = new StringBuilder(Runtime.PathOf(go));
            foreach (var c in go.GetComponents<Component>())
            {
                if (c is Text text && text.enabled)
                    sb.Append("  [Text \"" + Escape(text.text) + "\"]");
                else if (c is InputField input)
                    sb.Append("  [InputField \"" + Escape(input.text) + "\"]");
                else if (c is Toggle toggle)
                    sb.Append(toggle.isOn ? "  [Toggle on]" : "  [Toggle off]");
                else if (c is Button button && button.enabled)
                    sb.Append(button.interactable ? "  [Button]" : "  [Button disabled]");
            }
            Console.WriteLine(sb.ToString());
        }
        Console.WriteLine("---");
    }

    static string Escape(string s) => (s ?? "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\"");
}
