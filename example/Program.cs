// The start: a console host that does the engine's part on the stand-in. It builds the menu,
// then reads one frame a line from standard input and prints what changed.
//   keys held: w a s d q e h space tab escape leftshift rightshift
//   mouse=X,Y  left  right  mousex=V  mousey=V  wheel=V
//   click=Name  contact=NameA,NameB      (an empty line is a frame with nothing pressed)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    static Vector3 mouse;

    /// <summary>Sets the screen and opens a level, the main menu unless another is named.</summary>
    public static void Start(int level = 0)
    {
        Screen.width = 1024;
        Screen.height = 768;
        mouse = new Vector3();
        Input.Set(new string[0], mouse, new bool[3], new Dictionary<string, float>());
        Scene.builder = Levels.Build;
        Scene.Load(level);
    }

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        var shown = new Dictionary<object, string>();
        Report(shown, 0);
        string line;
        for (int frame = 1; !Application.quitting && (line = Console.ReadLine()) != null; frame++)
        {
            int level = Application.loadedLevel;
            Step(line);
            if (Application.loadedLevel != level) shown.Clear();
            Report(shown, frame);
        }
    }

    /// <summary>Runs one frame from one line of input.</summary>
    public static void Step(string line)
    {
        var keys = new List<string>();
        var buttons = new bool[3];
        var axes = new Dictionary<string, float>();
        var clicks = new List<GameObject>();
        var contacts = new List<(GameObject, GameObject)>();
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            var parts = word.Split('=', 2);
            var args = parts.Length > 1 ? parts[1].Split(',') : new string[0];
            float Number(int i) => float.Parse(args[i], CultureInfo.InvariantCulture);
            switch (parts[0])
            {
                case "mouse": mouse = new Vector3(Number(0), Number(1), 0); break;
                case "left": buttons[0] = true; break;
                case "right": buttons[1] = true; break;
                case "mousex": axes["Mouse X"] = Number(0); break;
                case "mousey": axes["Mouse Y"] = Number(0); break;
                case "wheel": axes["Mouse ScrollWheel"] = Number(0); break;
                case "click": clicks.Add(GameObject.Find(args[0])); break;
                case "contact": contacts.Add((GameObject.Find(args[0]), GameObject.Find(args[1]))); break;
                default: keys.Add(parts[0]); break;
            }
        }
        Input.Set(keys, mouse, buttons, axes);
        Scene.Frame(0.02f, clicks, contacts);
    }

    /// <summary>Prints, one line each, what changed since the last frame.</summary>
    static void Report(Dictionary<object, string> shown, int frame)
    {
        void Show(object key, string label, string value)
        {
            if (shown.TryGetValue(key, out var before) && before == value) return;
            shown[key] = value;
            Console.WriteLine(FormattableString.Invariant($"{frame}: {label} {value}"));
        }
        Show("level", "level", Application.loadedLevel.ToString());
        Show("fullScreen", "full screen", Screen.fullScreen ? "on" : "off");
        foreach (var o in Scene.all.ToList())
        {
            if (o.name == "Role") Show("Role", "Role", $"at {o.transform.position} heading {o.transform.eulerAngles}");
            if (o.guiTexture) Show(o.guiTexture, o.name, FormattableString.Invariant($"alpha {o.guiTexture.color.a:0.##}"));
            if (o.guiText) Show(o.guiText, o.name, $"text \"{o.guiText.text}\"");
        }
        if (Application.quitting) Console.WriteLine($"{frame}: quit");
    }
}
