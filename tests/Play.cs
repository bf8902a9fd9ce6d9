// Drives the game as the example does: the menu or a chapter level, then frames from input lines.
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static void Menu() => Program.Start();

    public static void Chapter(int level)
    {
        Program.Start();
        Scene.Load(level);
        Program.Step("");
    }

    public static void Frames(int count, string line = "")
    {
        for (int i = 0; i < count; i++) Program.Step(line);
    }

    /// <summary>Moves the mouse to a point, then presses the left button there.</summary>
    public static void Click(int x, int y)
    {
        Frames(1, $"mouse={x},{y}");
        Frames(1, $"mouse={x},{y} left");
    }

    public static GameObject Obj(string name) => GameObject.Find(name);
    public static float Alpha(string name) => GameObject.Find(name).guiTexture.color.a;
    public static string Text(string name) => GameObject.Find(name).guiText.text;
    public static Vector3 At(string name) => GameObject.Find(name).transform.position;

    /// <summary>A script's field, public or not, on the named object.</summary>
    public static object Field(string obj, string script, string field)
    {
        var c = GameObject.Find(obj).GetComponent(script);
        return c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(c);
    }

    public static void Set(string obj, string script, string field, object value)
    {
        var c = GameObject.Find(obj).GetComponent(script);
        c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, value);
    }
}
