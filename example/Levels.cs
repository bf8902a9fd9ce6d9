// The host's scenes, built in code where the engine would load them: level 0 is the main menu,
// levels 1..8 the chapters. Every public field a script reads is set as a scene would set it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each level's objects in code. Every object is made or fetched by name through Obj and the
/// made table, so two calls with one name share one object. Scripts get their references when Add
/// sets their public fields.
/// </summary>
public static class Levels
{
    /// <summary>Chapter N's mission script on the Role, its holder and its delivery script. The
    /// ninth mission has no menu entry: level 9 is chapter 8's scenery with it, opened from the start.</summary>
    static readonly (Type mission, Type holder, Type delivery)[] chapters =
    {
        (null, null, null),
        (typeof(missionA), typeof(holder), null),
        (typeof(missionB1), typeof(holderPlus), typeof(missionB2)),
        (typeof(missionC1), typeof(holderPlus3), typeof(missionC2)),
        (typeof(missionD1), typeof(holderPlus2), typeof(missionD2)),
        (typeof(missionE), typeof(holder), null),
        (typeof(missionF1), typeof(holderPlus), typeof(missionF2)),
        (typeof(missionG1), typeof(holderPlus), typeof(missionG2)),
        (typeof(missionH), typeof(holder), null),
        (typeof(missionI), typeof(holder), null),
    };

    /// <summary>
    /// Indexed by level like chapters. Entry 0 stays null because Build sends level 0 to Menu, and
    /// level 9 reuses chapter8AI so the ninth mission plays on chapter 8's scenery.
    /// </summary>
    static readonly Type[] scenery = { null, typeof(chapter1AI), typeof(chapter2AI), typeof(chapter3AI), typeof(chapter4AI), typeof(chapter5AI), typeof(chapter6AI), typeof(chapter7AI), typeof(chapter8AI), typeof(chapter8AI) };

    /// <summary>Where a chapter's scenery starts, where the origin would not show what it does.</summary>
    static readonly Dictionary<string, Vector3> starts = new Dictionary<string, Vector3>
    {
        ["5 shipB2B_1"] = new Vector3(0, 50, 400), ["5 shipB2B_2"] = new Vector3(50, 50, 400), ["5 shipB2B_3"] = new Vector3(-50, 50, 400),
        ["7 comet1"] = new Vector3(100, 50, 0), ["7 comet2"] = new Vector3(-100, -50, 0),
        ["8 shipB2B_1"] = new Vector3(0, 0, 1000), ["8 shipB2B_2"] = new Vector3(50, 0, 1000), ["8 shipB2R_1"] = new Vector3(-50, 0, 1000),
        ["8 shipB2R_2"] = new Vector3(100, 0, 1000), ["8 shipB2R_3"] = new Vector3(-100, 0, 1000),
    };

    /// <summary>The start heading, a turn about y, of patrols that move along their own x axis and
    /// first head for their lower limit (180) or patrol in z (-90: their x along world +z).</summary>
    static readonly Dictionary<string, float> headings = new Dictionary<string, float>
    {
        ["1 robet5R_4"] = 180, ["2 robet5R_2"] = 180, ["2 robet5R_3"] = 180, ["2 robet5R_1"] = -90,
    };

    /// <summary>
    /// Maps names to objects for the level being built. Obj fills it and later lookups such as
    /// made["talk0"] read it, so an object must be made before it is looked up this way.
    /// </summary>
    static Dictionary<string, GameObject> made;

    public static void Build(int level)
    {
        // A fresh table for each build, so names from the previous level are never handed out
        // again.
        made = new Dictionary<string, GameObject>();
        if (level == 0) Menu();
        else Chapter(level);
    }

    /// <summary>
    /// If an object already exists under that name, it is returned and at is ignored, so a name
    /// keeps the first position it was given.
    /// </summary>
    static GameObject Obj(string name, Vector3 at = default)
    {
        if (made.TryGetValue(name, out var found)) return found;
        var o = new GameObject(name);
        o.transform.position = at;
        return made[name] = o;
    }

    /// <summary>
    /// Hud and Text add their component only when it is missing. Calling them again with a name
    /// already made, as Menu does for chapter1 to chapter8, gives the same object with one
    /// component.
    /// </summary>
    static GameObject Hud(string name) { var o = Obj(name); if (!o.guiTexture) o.AddComponent<GUITexture>(); return o; }
    static GameObject Text(string name) { var o = Obj(name); if (!o.guiText) o.AddComponent<GUIText>(); return o; }
    /// <summary>
    /// Numbers from 1: Objs("spark", 3, f) makes spark1, spark2 and spark3 and passes 1, 2 and 3 to
    /// f for their positions.
    /// </summary>
    static GameObject[] Objs(string name, int count, Func<int, Vector3> at) => Enumerable.Range(1, count).Select(i => Obj(name + i, at(i))).ToArray();

    /// <summary>Adds a script and sets its public fields by name.</summary>
    static Component Add(GameObject o, Type type, IEnumerable<(string, object)> fields)
    {
        var c = o.AddComponent(type);
        // A name the type does not declare as a public field is skipped, so one list can serve
        // scripts whose fields differ. A value must already have the field's type for SetValue to
        // take it.
        foreach (var (name, value) in fields) type.GetField(name)?.SetValue(c, value);
        return c;
    }

    /// <summary>
    /// Suffixes start at 1 to match Objs: Numbered("target", [a, b]) gives ("target1", a) and
    /// ("target2", b).
    /// </summary>
    static IEnumerable<(string, object)> Numbered(string field, IEnumerable<object> values) => values.Select((v, i) => (field + (i + 1), v));

    static void Menu()
    {
        var pages = Enumerable.Range(1, 5).Select(i => Hud("guidePage" + i).guiTexture).ToArray();
        // The five pages are set by field name, the second one under the field c, and
        // dialogueCounter 5 matches the page count.
        Add(Obj("guide"), typeof(dialogue2), new (string, object)[]
        {
            ("dialogue1", pages[0]), ("c", pages[1]), ("dialogue3", pages[2]), ("dialogue4", pages[3]), ("dialogue5", pages[4]),
            ("dialogueCounter", 5), ("close", Hud("guideClose").guiTexture), ("next", Hud("guideNext").guiTexture), ("pre", Hud("guidePre").guiTexture),
        });
        // Each chapter button gets the script named loaderN from the Game assembly, along with its
        // own texture, read back from the object Hud has just made.
        for (int n = 1; n <= 8; n++)
            Add(Hud("chapter" + n), Type.GetType("loader" + n + ", Game"), new (string, object)[] { ("image", made["chapter" + n].guiTexture) });
        Hud("quit").AddComponent<quiter>();
        Hud("window").AddComponent<window>();
    }

    static void Chapter(int level)
    {
        // All HUD objects are made before any script is added, so the later Hud and Text calls and
        // made["talk0"] find these same objects.
        foreach (var name in new[] { "hold", "alarm", "speed1", "speed2", "speed3", "speed4", "speed5", "pause", "backmenu", "backgame", "camera1", "camera2", "camera3", "over", "backmenu2",
                                     "mapIcon1u", "mapIcon1b", "mapIcon2u", "mapIcon2b", "mapIcon3u", "mapIcon3b", "pointer", "pointerX", "pointerX2", "talk0" })
            Hud(name);
        foreach (var name in new[] { "counter", "targetCounter", "targetSCounter", "timeCounter", "pointerText" })
            Text(name);

        // Scenery first: the chapter script's objects, some of which the holders take as targets.
        var ai = scenery[level];
        // ToList makes every object now, before the heading loop reads made by field name. Each
        // object is named after its field and placed at its starts entry, such as level 5's
        // shipB2B_1 at (0, 50, 400), or else at the origin.
        var sceneryFields = ai.GetFields().Where(f => f.FieldType == typeof(GameObject))
            .Select(f => (f.Name, (object)Obj(f.Name, starts.TryGetValue(level + " " + f.Name, out var at) ? at : default))).ToList();
        // Example: level 1's robet5R_4 turns 180 about y, so its own +x faces world -x, and
        // chapter1AI's Translate along x first carries it toward its lower limit of -40.
        foreach (var f in ai.GetFields()) if (headings.TryGetValue(level + " " + f.Name, out var yaw)) made[f.Name].transform.Rotate(0, yaw, 0);
        // Joins the scenery's field list, so the scenery script spins its first two selfRoll
        // objects.
        sceneryFields.Add(("selfRollCounnter", 2));

        var mothership = Obj("mothership", new Vector3(0, 0, -20));
        var role = Obj("Role");
        Obj("Fire").transform.parent = role.transform;
        var sparks = Objs("spark", 3, i => default);
        foreach (var s in sparks) s.AddComponent<ParticleEmitter>();
        // Targets land at (-10, 0, 30), (0, 0, 50) and (10, 0, 70). Ships land at (-20, 0, 80) and
        // (20, 0, 80), and cargo at (-3, 0, 10) and (3, 0, 10).
        var targets = Objs("target", 3, i => new Vector3(10 * i - 20, 0, 20 * i + 10));
        var special = Objs("targetS", 1, i => new Vector3(0, 10, 60));
        var ships = Objs("ship", 2, i => new Vector3(40 * i - 60, 0, 80));
        var cargo = Objs("cargo", 2, i => new Vector3(6 * i - 9, 0, 10));
        // Chapter 3's mission targets are its satellites, whose orbits stop while one is held.
        var groups = level == 3
            ? new[] { new[] { made["satellite1"] }, new[] { made["satellite2_1"] }, new[] { made["satellite2_2"] } }
            : new[] { "A", "B", "C" }.Select((g, k) => Objs("cargo" + g, 3, i => new Vector3(6 * i - 12, 5 * k, 15))).ToArray();
        // One texture shared by the mission script and the map.
        var icon = new Texture2D();

        Add(role, typeof(roleMove), new (string, object)[]
        {
            ("speed", 0.3f), ("direct", 0.5f), ("roll", 0.5f), ("maxSpeed", 1f), ("minSpeed", 0.05f), ("mothership", mothership),
            ("spark1", sparks[0]), ("spark2", sparks[1]), ("spark3", sparks[2]), ("sparkNumber", 3),
        });
        role.AddComponent<option>();
        // Level 9 takes missionI with a plain holder and no delivery script.
        var (mission, holderType, delivery) = chapters[level];
        // A notice is built only where a script of the level takes it and fades it.
        GameObject Notice(Type script, string field, string name) => script.GetField(field) != null ? Hud(name) : null;
        // The counts sent with the lists match their lengths: two cargo, and three objects per
        // group, or one on level 3, where each group is a satellite.
        Add(role, holderType, Numbered("target", cargo).Concat(Numbered("targetA", groups[0])).Concat(Numbered("targetB", groups[1])).Concat(Numbered("targetC", groups[2]))
            .Concat(new (string, object)[]
            {
                ("targetHolder", 2), ("targetAHolder", groups[0].Length), ("targetBHolder", groups[1].Length), ("targetCHolder", groups[2].Length),
                ("missionA", Notice(holderType, "missionA", "noticeA")), ("missionB", Notice(holderType, "missionB", "noticeB")),
                ("missionC", Notice(holderType, "missionC", "noticeC")),
            }));
        // The first talk field other than talk0 names the second talk HUD, which is made here
        // under that name. First throws if the mission declares no such field.
        var talk = mission.GetFields().First(f => f.Name.StartsWith("talk") && f.Name != "talk0").Name;
        // The counters agree with the lists: three targets, one special target and two ships.
        Add(role, mission, Numbered("target", targets).Concat(Numbered("targetS", special)).Concat(Numbered("ship", ships)).Concat(new (string, object)[]
        {
            ("targetCounter", 3), ("targetAll", 3), ("targetSCounter", 1), ("shipCounter", 2), ("mission", Notice(mission, "mission", "mission")),
            ("missionS", Notice(mission, "missionS", "missionS")),
            ("talk0", made["talk0"]), (talk, Hud(talk)), ("mapIcon", icon),
        }));
        if (delivery != null)
        {
            // The station takes the mission targets of every group its level's holder grabs, five at most.
            var delivered = groups.Take(holderType == typeof(holderPlus3) ? 3 : holderType == typeof(holderPlus2) ? 2 : 1).SelectMany(g => g).Take(5).ToArray();
            // Level 3 (holderPlus3) delivers its three satellites. Level 4 (holderPlus2) has six
            // group objects and keeps five. The holderPlus levels take group A's three.
            // targetCounter follows the count.
            Add(Obj("station", new Vector3(0, 0, 100)), delivery, Numbered("target", delivered).Append(("targetCounter", delivered.Length)));
        }

        var camera = Obj("Main Camera", new Vector3(0, 2, -8));
        camera.AddComponent<Camera>();
        Add(camera, typeof(superCamera), new (string, object)[] { ("target", role.transform) });
        // Five pointer targets: the three targets, then the two ships.
        Add(camera, typeof(pointer), Numbered("target", targets.Concat(ships)).Concat(new (string, object)[] { ("pointerCounter", 5), ("pointerXCounter", 3), ("pointerX2Counter", 2) }));
        foreach (var (name, type) in new[] { ("followCamera", typeof(cameraFollow)), ("lookCamera", typeof(cameraLook)), ("rollCamera", typeof(cameraRoll)) })
            Add(Obj(name), type, new (string, object)[] { ("target", role.transform) });
        // The mothership is the only base, base1.
        Add(Obj("map"), typeof(map), Numbered("target", targets).Concat(Numbered("base", new[] { mothership })).Concat(Numbered("ship", ships))
            .Concat(new (string, object)[] { ("targetCounter", 3), ("baseCounter", 1), ("shipCounter", 2), ("mapIcon", icon) }));

        // Three briefing pages, each a fresh HUD texture, with dialogueCounter 3 to match.
        var brief = Enumerable.Range(1, 3).Select(i => Hud("brief" + i).guiTexture).ToArray();
        Add(Obj("briefing"), typeof(dialogue), Numbered("dialogue", brief).Concat(new (string, object)[]
            { ("dialogueCounter", 3), ("close", Hud("briefClose").guiTexture), ("next", Hud("briefNext").guiTexture), ("pre", Hud("briefPre").guiTexture) }));
        Text("tip").AddComponent<fadeText>();
        Obj("back").AddComponent<loader0>();
        // Added last, with the field list gathered at 100, so every object the scenery script
        // names already exists and the Role already carries its holder.
        Add(Obj("scenery"), ai, sceneryFields);
    }
}
