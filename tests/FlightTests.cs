using UnityEngine;
using Xunit;

public class FlightTests
{
    /// <summary>
    /// The Role starts at the origin facing +z, so Step is its forward travel in one frame.
    /// </summary>
    static float Z => Play.At("Role").z;

    static float Step(string line = "")
    {
        float before = Z;
        Play.Frames(1, line);
        return Z - before;
    }

    [Fact]
    public void SpaceStartsTheShipWhichRampsUpThenCruisesAndCoastsDownOnSpaceAgain()
    {
        Play.Chapter(1);
        Play.Frames(1, "space");
        // Speed ramps by 0.003 a frame to the 0.3 cruise set in Levels, and after the second space
        // falls by 0.003 a frame to a stop.
        Assert.Equal(0.003f, Step(), 4);
        Assert.Equal(0.006f, Step(), 4);
        Play.Frames(150);
        Assert.Equal(0.3f, Step(), 3);
        Assert.Equal(0.5f, Play.Alpha("speed2"));
        Assert.Equal(0f, Play.Alpha("speed1"));
        Assert.Equal(0f, Play.Alpha("speed3"));
        Play.Frames(1, "space");
        Assert.Equal(0.297f, Step(), 3);
        Play.Frames(200);
        Assert.Equal(0f, Step(), 4);
        Play.Frames(1, "space");
        Play.Frames(10);
        Play.Frames(1, "space");
        Assert.Equal(0.03f, Step(), 3);
    }

    [Fact]
    public void ShiftWithWBoostsUpToMaxSpeedWithSparksAndShiftWithSBrakesToMinSpeed()
    {
        Play.Chapter(1);
        Play.Frames(1, "space");
        Play.Frames(400, "leftshift w");
        // maxSpeed is 1 and minSpeed 0.05, both set in Levels.
        Assert.Equal(1f, (float)Play.Field("Role", "roleMove", "speed"));
        Assert.True(Play.Obj("spark1").particleEmitter.emit);
        Assert.Equal(0.5f, Play.Alpha("speed5"));
        Assert.Equal(0f, Play.Alpha("speed2"));
        Play.Frames(1);
        Assert.False(Play.Obj("spark3").particleEmitter.emit);
        Assert.Equal(1f, Step(), 3);
        Play.Frames(400, "rightshift s");
        Assert.Equal(0.05f, (float)Play.Field("Role", "roleMove", "speed"), 4);
        Assert.Equal(0f, Play.Alpha("speed1"));
    }

    [Fact]
    public void KeysTurnPitchAndRollTheShipByItsRates()
    {
        Play.Chapter(1);
        Play.Frames(10, "d");
        // Turn, pitch and roll each go 0.5 degrees a frame: 10 frames give 5, and 20 frames back
        // give -5, read as 355 since angles come in 0..360.
        Assert.Equal(5f, Play.Obj("Role").transform.eulerAngles.y, 2);
        Play.Frames(20, "a");
        Assert.Equal(355f, Play.Obj("Role").transform.eulerAngles.y, 2);
        Play.Chapter(1);
        Play.Frames(10, "w");
        Assert.Equal(355f, Play.Obj("Role").transform.eulerAngles.x, 2);
        Play.Chapter(1);
        Play.Frames(10, "q");
        Assert.Equal(5f, Play.Obj("Role").transform.eulerAngles.z, 2);
    }

    [Fact]
    public void TheAlarmShowsFarFromTheMothershipAndTheShipStopsFurtherOut()
    {
        Play.Chapter(1);
        // The mothership is at z -20, so the alarm shows between 1990 and 2000 from it, and at
        // 2500 from it the ship stops.
        Play.Obj("Role").transform.position = new Vector3(0, 0, 1970);
        Play.Frames(1, "space");
        Assert.Equal(0f, Play.Alpha("alarm"));
        Play.Obj("Role").transform.position = new Vector3(0, 0, 1980);
        Play.Frames(1);
        Assert.Equal(0.5f, Play.Alpha("alarm"));
        Play.Obj("Role").transform.position = new Vector3(0, 0, 2480);
        Play.Frames(1);
        Assert.Equal(0f, Step(), 4);
        Assert.False((bool)Play.Field("Role", "roleMove", "moveFlag"));
    }

    [Fact]
    public void PauseOpensFromTheCornerIgnoresSteeringAndResumesOrGoesToTheMenu()
    {
        Play.Chapter(1);
        Assert.Equal(0f, Play.Alpha("pause"));
        Play.Frames(1, "escape");
        Assert.Equal(0.5f, Play.Alpha("pause"));
        // (1000, 25) is the corner button that pauses, (400, 445) resumes and (600, 445) goes to
        // the menu.
        Play.Frames(1, "mouse=400,445 left");
        Assert.Equal(0f, Play.Alpha("pause"));
        Play.Frames(1);
        Play.Frames(1, "mouse=1000,25 left");
        Assert.Equal(0.5f, Play.Alpha("pause"));
        Play.Frames(1, "space");
        Assert.Equal(0.5f, Play.Alpha("backmenu"));
        Assert.Equal(0.5f, Play.Alpha("backgame"));
        // Steering while paused leaves heading and motion unchanged.
        Play.Frames(10, "d");
        Assert.Equal(0f, Play.Obj("Role").transform.eulerAngles.y);
        Assert.False((bool)Play.Field("Role", "roleMove", "moveFlag"));
        Play.Frames(1, "mouse=400,445 left");
        Assert.Equal(0f, Play.Alpha("pause"));
        Play.Frames(1, "space");
        Play.Frames(1, "mouse=1000,25 left");
        float z = Z;
        // Hovering over resume without a click keeps the game paused.
        Play.Frames(1, "mouse=400,445");
        Assert.Equal(z, Z);
        Assert.Equal(0.3f, Step("mouse=400,445 left"), 4);
        Play.Click(1000, 25);
        Play.Click(1000, 25);
        Assert.Equal(0f, Play.Alpha("backgame"));
        Play.Click(1000, 25);
        Play.Click(600, 445);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TabCyclesTheCameraModesAndTheirIcons()
    {
        Play.Chapter(1);
        var camera = Play.Obj("Main Camera").transform;
        Assert.Equal(new Vector3(0, 2, -8), camera.position, new Near());
        Assert.Equal(0.5f, Play.Alpha("camera1"));
        Play.Frames(1, "tab");
        Assert.Equal(new[] { 0f, 0.5f, 0f }, new[] { Play.Alpha("camera1"), Play.Alpha("camera2"), Play.Alpha("camera3") });
        // The second camera mode sits 12 behind the Role.
        Assert.Equal(-12f, camera.position.z, 3);
        Play.Frames(1);
        Play.Frames(1, "tab");
        Assert.Equal(new[] { 0f, 0f, 0.5f }, new[] { Play.Alpha("camera1"), Play.Alpha("camera2"), Play.Alpha("camera3") });
        Play.Frames(1, "wheel=-1");
        Assert.Equal(-110f, Vector3.Distance(camera.position, Play.At("Role")) * -1, 2);
        Play.Frames(1);
        Play.Frames(1, "tab");
        Assert.Equal(0.5f, Play.Alpha("camera1"));
    }

    [Fact]
    public void FollowCameraSitsBehindAndAboveAndEasesToTheTargetsTurn()
    {
        Play.Chapter(1);
        Assert.Equal(new Vector3(0, 2, -8), Play.At("followCamera"), new Near());
        Play.Obj("Role").transform.Rotate(0, 90, 0);
        Play.Frames(1);
        // The follow camera eases 0.032 of the turn a frame: 90 degrees gives 2.88 after one
        // frame.
        Assert.Equal(90f * 0.032f, Play.Obj("followCamera").transform.eulerAngles.y, 2);
    }

    [Fact]
    public void LookCameraTrailsAtItsDistanceEasesItsHeightAndFacesTheTarget()
    {
        Play.Chapter(1);
        var look = Play.Obj("lookCamera").transform;
        Assert.Equal(-8f, look.position.z, 3);
        // Its height eases toward 5 by the same 0.032 a frame, 0.16 after the first.
        Assert.Equal(5f * 0.032f, look.position.y, 3);
        // The point ahead of the camera at the Role's distance is the Role itself, so the camera
        // faces it.
        Assert.Equal(look.position + look.rotation * new Vector3(0, 0, Vector3.Distance(look.position, Play.At("Role"))), Play.At("Role"), new Near());
    }

    [Fact]
    public void RollCameraOrbitsWithTheRightButtonAndZoomsWithinItsLimits()
    {
        Play.Chapter(1);
        var roll = Play.Obj("rollCamera").transform;
        Assert.Equal(new Vector3(0, 0, -10), roll.position, new Near());
        Play.Frames(1, "mousex=1");
        // Mouse x orbits only while the right button is held, 5 degrees per unit.
        Assert.Equal(0f, roll.eulerAngles.y, 3);
        Play.Frames(1, "right mousex=1");
        Assert.Equal(5f, roll.eulerAngles.y, 3);
        Play.Frames(1, "wheel=-10");
        // Zoom clamps the distance to 10..300 whatever the wheel amount.
        Assert.Equal(300f, Vector3.Distance(roll.position, Play.At("Role")), 2);
        Play.Frames(1, "wheel=10");
        Assert.Equal(10f, Vector3.Distance(roll.position, Play.At("Role")), 2);
    }

    [Fact]
    public void TheBriefingOpensOnItsFirstPageAndPagesThroughAndCloses()
    {
        Play.Chapter(1);
        Assert.Equal(new[] { 0.5f, 0f, 0f }, new[] { Play.Alpha("brief1"), Play.Alpha("brief2"), Play.Alpha("brief3") });
        Assert.Equal(0f, Play.Alpha("briefPre"));
        // (830, 500) is next, (195, 500) previous, (790, 630) close, and (960, 25) reopens the
        // briefing on its first page.
        Play.Frames(1, "mouse=830,500 left");
        Assert.Equal(new[] { 0f, 0.5f, 0f }, new[] { Play.Alpha("brief1"), Play.Alpha("brief2"), Play.Alpha("brief3") });
        Assert.Equal(0.5f, Play.Alpha("briefPre"));
        Play.Click(830, 500);
        Assert.Equal(0f, Play.Alpha("briefNext"));
        Play.Click(195, 500);
        Assert.Equal(0.5f, Play.Alpha("brief2"));
        Play.Click(790, 630);
        Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { Play.Alpha("brief2"), Play.Alpha("briefClose"), Play.Alpha("briefNext"), Play.Alpha("briefPre") });
        Play.Click(960, 25);
        Assert.Equal(new[] { 0.5f, 0f, 0.5f }, new[] { Play.Alpha("brief1"), Play.Alpha("brief2"), Play.Alpha("briefNext") });
    }

    [Fact]
    public void TheTipFadesInWhileAIsHeldAfterItsFirstSecondAndOutWhenReleased()
    {
        Play.Chapter(1);
        var tip = Play.Obj("tip").guiText.material;
        Play.Frames(40);
        // The tip holds full alpha at first, fades out without input, and fades back in while a is
        // held.
        Assert.Equal(1f, tip.color.a);
        Play.Frames(15);
        Assert.True(tip.color.a < 1 && tip.color.a > 0);
        Play.Frames(30);
        Assert.True(tip.color.a <= 0);
        Play.Frames(10, "a");
        Assert.True(tip.color.a > 0);
    }
}

/// <summary>
/// Vectors within 0.01 count as equal; the constant hash leaves every decision to Equals.
/// </summary>
class Near : System.Collections.Generic.IEqualityComparer<Vector3>
{
    public bool Equals(Vector3 a, Vector3 b) => Vector3.Distance(a, b) < 0.01f;
    public int GetHashCode(Vector3 v) => 0;
}
