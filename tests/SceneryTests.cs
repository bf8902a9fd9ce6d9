/*
 * Checks each chapter's scenery motion by placing objects near their limits or waiting a counted
 * number of frames. The tests then read positions, angles and clone counts. Chapter adds one frame
 * of its own, which the expected numbers include. Count tallies every live object with the given
 * name, so spawned copies are counted as "Name(Clone)", and tolerances come from Near or NearPair.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests
{
    static Transform T(string name) => Play.Obj(name).transform;
    static int Count(string name) => Scene.all.Count(o => o.name == name);

    [Fact]
    public void Chapter1PatrolsTurnAtTheirLimitsDriftersStopAndTheFirstSelfRollersTurn()
    {
        Play.Chapter(1);
        // A single frame from x 44.98 is enough for robet5B to turn to yaw 180, and the next three
        // frames take it back 0.06 each.
        T("robet5B").position = new Vector3(44.98f, 0, 0);
        Play.Frames(1);
        Assert.Equal(180f, T("robet5B").eulerAngles.y, 2);
        Play.Frames(3);
        Assert.Equal(44.98f - 0.18f, T("robet5B").position.x, 3);
        Play.Frames(2500);
        // robet5R_4 heads for its lower limit first: down to -40, turned, and half way back up.
        Assert.Equal((0f, 20.24f), (T("robet5R_4").eulerAngles.y, T("robet5R_4").position.x), new NearPair());
        // From x 39.98 the patrol turns to yaw 180 within three frames and ends 0.04 lower.
        T("robet5R_4").position = new Vector3(39.98f, 0, 0);
        Play.Frames(3);
        Assert.Equal((180f, 39.98f - 0.04f), (T("robet5R_4").eulerAngles.y, T("robet5R_4").position.x), new NearPair());
        // The drifters stop at z -44 and y -22 instead of moving on.
        Assert.Equal(-44f, T("robet5R_1").position.z, 0);
        Assert.Equal(-22f, T("robet5R_1").position.y, 0);
        // selfRoll2 has rolled, while selfRoll3 has not.
        Assert.NotEqual(0f, T("selfRoll2").eulerAngles.x);
        Assert.Equal(0f, T("selfRoll3").eulerAngles.x);
    }

    [Fact]
    public void Chapter2LaunchesFromBothSidesEveryFortySecondsAndTheShotsRiseAndGo()
    {
        Play.Chapter(2);
        Play.Frames(1);
        // On the first stepped frame both sides launch, whether as Little or FireX clones.
        Assert.Equal(2, Count("Little(Clone)") + Count("FireX(Clone)"));
        Assert.Equal(new Vector3(44, 55, 480), Scene.all.First(o => o.name == "Little(Clone)").transform.position, new Near());
        // By frame 503 two Little clones exist, one of them at x -44.
        Play.Frames(501);
        Assert.Equal(2, Count("Little(Clone)"));
        Assert.Contains(Scene.all, o => o.name == "Little(Clone)" && o.transform.position.x == -44);
        // 800 more frames leave one Little, and 800 after that leave a single Little back at x 44.
        Play.Frames(800);
        Assert.Equal(1, Count("Little(Clone)"));
        Play.Frames(800);
        Assert.Equal(44f, Scene.all.Single(o => o.name == "Little(Clone)").transform.position.x);
    }

    [Fact]
    public void Chapter2ZPatrolTurnsAtBothItsLimits()
    {
        Play.Chapter(2);
        Play.Frames(100);
        // Chapter's frame plus 100 more is 101 frames at 0.05 each, which gives 5.05.
        Assert.Equal(new Vector3(0, 0, 5.05f), T("robet5R_1").position, new Near());
        // Near 400 the patrol turns and heads down, and near 180 it turns and heads up.
        T("robet5R_1").position = new Vector3(0, 0, 399.98f);
        Play.Frames(3);
        Assert.Equal(new Vector3(0, 0, 399.98f - 0.1f), T("robet5R_1").position, new Near());
        T("robet5R_1").position = new Vector3(0, 0, 180.02f);
        Play.Frames(3);
        Assert.Equal(new Vector3(0, 0, 180.02f + 0.05f), T("robet5R_1").position, new Near());
    }

    [Fact]
    public void Chapter3SatellitesOrbitUntilHeldAndBalloonsBob()
    {
        Play.Chapter(3);
        Play.Frames(99);
        // Chapter's frame plus 99 more is 100 frames, but the expected angle is 0.022 degrees for
        // only 99 of them, around the point (0,10,1000) at radius 800.
        var at = Quaternion.Euler(0, 100 * 0.022f - 0.022f, 0) * new Vector3(0, 0, 800) + new Vector3(0, 10, 1000);
        Assert.Equal(at, T("satellite1").position, new Near());
        Play.Frames(1, "h");
        Play.Frames(1, "contact=Role,satellite1");
        Play.Obj("Role").transform.position = new Vector3(0, 0, 0);
        // Once held, satellite1 leaves its orbit and sits 4 units ahead of the Role at the origin.
        Play.Frames(5);
        Assert.Equal(new Vector3(0, 0, 4), T("satellite1").position, new Near());
        // The balloons bob on opposite sides of zero, at about 10.7 and -10.7.
        Assert.Equal(10.7f, T("balloon1").position.y, 1);
        Assert.Equal(-10.7f, T("balloon7").position.y, 1);
    }

    [Fact]
    public void Chapter4ShipsDriftUntilTheirStopLines()
    {
        Play.Chapter(4);
        Play.Frames(99);
        // Both ships have stopped at their lines by frame 100.
        Assert.Equal(4f, T("shipB2B_1").position.x, 2);
        Assert.Equal((3f, -3.5f), (T("shipB1B").position.z, T("shipB1B").position.x), new NearPair());
    }

    [Fact]
    public void Chapter5CarriersDropLanternsEveryTwentySecondsWhichSinkToTen()
    {
        Play.Chapter(5);
        // After 241 frames no lantern exists yet, by 801 there are three, and 1000 more frames add
        // three more.
        Play.Frames(240);
        Assert.Equal(0, Count("lantern(Clone)"));
        Play.Frames(560);
        Assert.Equal(3, Count("lantern(Clone)"));
        Play.Frames(1000);
        Assert.Equal(6, Count("lantern(Clone)"));
        // After shipB2B_1 is moved to z 1300, the next 1000 frames add only two lanterns.
        Play.Obj("shipB2B_1").transform.position = new Vector3(0, 0, 1300);
        Play.Frames(1000);
        Assert.Equal(8, Count("lantern(Clone)"));
        // The oldest lantern has sunk to just under 10.
        var first = Scene.all.First(o => o.name == "lantern(Clone)").transform.position.y;
        Assert.True(first < 10 && first > 9.9f, $"{first}");
    }

    [Fact]
    public void Chapter6OrbitsTurnByTheirAnglesAndBasesBobBetweenTheirBounds()
    {
        Play.Chapter(6);
        Play.Frames(999);
        // Here the angle is 0.09 degrees times 999, around (0,500,600) at radius 180.
        var at = Quaternion.Euler(0, 999 * 0.09f, 0) * new Vector3(0, 0, 180) + new Vector3(0, 500, 600);
        Assert.Equal(at, T("ship2_1").position, new Near());
        Assert.Equal(200f, T("base1").position.y, 0);
        Play.Frames(2050);
        // base1 starts at 200 and, after 2050 more frames, sits between 580 and 600; the chapter
        // script's flag array then holds 1 at index 0.
        Assert.True(T("base1").position.y > 580 && T("base1").position.y < 600);
        Assert.Equal(1, ((UnityScript.Lang.Array)Play.Field("scenery", "chapter6AI", "flag"))[0]);
    }

    [Fact]
    public void Chapter7CometsWrapBackToTheFarSideInTheirOwnLanes()
    {
        Play.Chapter(7);
        // Each comet is placed just past -4000 in z with its own x and y.
        T("comet1").position = new Vector3(100, 50, -3999.5f);
        T("comet2").position = new Vector3(-100, -50, -3999.5f);
        T("comet2_1").position = new Vector3(30, 40, -3999.9f);
        Play.Frames(1);
        // After one frame, each comet reappears at z 4000 with its x and y kept.
        Assert.Equal(new Vector3(100, 50, 4000), T("comet1").position, new Near());
        Assert.Equal(new Vector3(-100, -50, 4000), T("comet2").position, new Near());
        Assert.Equal(new Vector3(30, 40, 4000), T("comet2_1").position, new Near());
    }

    [Fact]
    public void Chapter8ShipsInsideTheirBandFireEveryFiftySeconds()
    {
        Play.Chapter(8);
        // One frame in, one Little clone and one FireX clone exist.
        Play.Frames(1);
        Assert.Equal(1, Count("Little(Clone)"));
        Assert.Equal(1, Count("FireX(Clone)"));
        // At z -10, shipB2B_1 is inside the firing band.
        Play.Obj("shipB2B_1").transform.position = new Vector3(0, 0, -10);
        Play.Frames(2100);
        // 2100 more frames bring four Little clones; 1000 more leave three, all below y 4000.
        Assert.Equal(4, Count("Little(Clone)"));
        Play.Frames(1000);
        Assert.Equal(3, Count("Little(Clone)"));
        Assert.True(Scene.all.Where(o => o.name == "Little(Clone)").All(o => o.transform.position.y < 4000));
    }
}

/// <summary>
/// Compares float pairs within 0.01 on each item. GetHashCode returns 0, so every comparison falls
/// through to Equals.
/// </summary>
class NearPair : System.Collections.Generic.IEqualityComparer<(float, float)>
{
    public bool Equals((float, float) a, (float, float) b) => System.Math.Abs(a.Item1 - b.Item1) < 0.01f && System.Math.Abs(a.Item2 - b.Item2) < 0.01f;
    public int GetHashCode((float, float) v) => 0;
}
