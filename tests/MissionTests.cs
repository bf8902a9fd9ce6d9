/*
 * Checks the per-level mission scripts on Role. Steps are "|"-separated input lines run one frame
 * each, and Deliver prefixes "h" and then touches each cargo with the Role and then with the
 * station. Each playthrough first meets its level's goal, then touches the ships. The tests then
 * read gameOver, the end textures, the counters and the clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests
{
    const string Targets = "contact=Role,target1|contact=Role,target2|contact=Role,target3";
    const string Ships = "contact=Role,ship1|contact=Role,ship2";

    static void Run(string steps)
    {
        // Runs one frame per step, so a list of n steps advances n frames.
        foreach (var step in steps.Split('|')) Play.Frames(1, step);
    }

    /// <summary>
    /// For ("cargoA1") this yields "h|contact=Role,cargoA1|contact=station,cargoA1".
    /// </summary>
    static string Deliver(params string[] cargo) => "h|" + string.Join("|", cargo.Select(c => $"contact=Role,{c}|contact=station,{c}"));

    /// <summary>
    /// Each row is a level, the mission script read for gameOver and the steps that satisfy that
    /// level's goal.
    /// </summary>
    public static TheoryData<int, string, string> Playthroughs => new TheoryData<int, string, string>
    {
        { 1, "missionA", Targets },
        { 2, "missionB1", Targets + "|" + Deliver("cargoA1") },
        { 3, "missionC1", Deliver("satellite1", "satellite2_1", "satellite2_2") },
        { 4, "missionD1", Targets + "|" + Deliver("cargoA1", "cargoB1") },
        { 5, "missionE", Targets },
        { 6, "missionF1", Targets + "|" + Deliver("cargoA1") },
        { 7, "missionG1", Deliver("cargoA1", "cargoA2", "cargoA3") },
        { 8, "missionH", Targets },
        { 9, "missionI", Targets },
    };

    [Theory]
    [MemberData(nameof(Playthroughs))]
    public void AMissionEndsByItsRuleStopsTheClockShowsTheResultAndGoesBackToTheMenu(int level, string mission, string steps)
    {
        Play.Chapter(level);
        Play.Frames(60);
        // ship1 is touched twice but the result texture stays hidden, so repeating a touch of one
        // ship does not end the mission.
        Run(steps + "|contact=Role,ship1|contact=Role,ship1");
        Assert.Equal(0f, Play.Alpha("over"));
        Run("contact=Role,ship2");
        // The extra frame lets the end screen appear after gameOver is set.
        Play.Frames(1);
        Assert.True((bool)Play.Field("Role", mission, "gameOver"));
        Assert.Equal(0.5f, Play.Alpha("over"));
        Assert.Equal(0.5f, Play.Alpha("backmenu2"));
        Assert.Equal(1f, Play.Obj("counter").guiText.material.color.a);
        string final = Play.Text("timeCounter");
        // The clock prints minutes, seconds and hundredths, and 60 frames plus the steps put it
        // just past one second.
        Assert.Matches(@"^00:01:\d\d$", final);
        Play.Frames(30);
        // Thirty frames later the text is unchanged, so the clock stops at game over and counter
        // shows the same value.
        Assert.Equal(final, Play.Text("timeCounter"));
        Assert.Equal(final, Play.Text("counter"));
        // A press at (700,310) loads level 0.
        Play.Frames(1, "mouse=700,310 left");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void EveryNoticeALevelShowsIsOneItsScriptsHide()
    {
        for (int level = 1; level <= 9; level++)
        {
            Play.Chapter(level);
            // A notice may be absent on a level, but any that is present must not start at the
            // shown alpha of 0.5.
            foreach (var name in new[] { "noticeA", "noticeB", "noticeC", "mission", "missionS" })
                Assert.True(Play.Obj(name) == null || Play.Alpha(name) != 0.5f, $"{name} on level {level}");
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(5)]
    [InlineData(8)]
    public void ATargetCountsOnceTheCounterTurnsRedWhenReachedAndShipsCountOnlyAfter(int level)
    {
        Play.Chapter(level);
        // Ships touched before the goal and a second touch of target1 must not count. targetS1
        // alone brings its counter to 1 and turns it red, while the main counter stays its normal
        // colour.
        Run(Ships + "|" + Ships + "|contact=Role,target1|contact=Role,target1|contact=Role,targetS1");
        Assert.False(Play.Obj("target1"));
        Assert.Equal(" 1", Play.Text("targetCounter"));
        Assert.Equal(" 1", Play.Text("targetSCounter"));
        Assert.Equal(Color.red, Play.Obj("targetSCounter").guiText.material.color);
        Assert.NotEqual(Color.red, Play.Obj("targetCounter").guiText.material.color);
        Assert.Equal(0f, Play.Alpha("over"));
        // Counters print with a leading space. Three targets turn the main counter red, and the
        // ships touched afterwards end the mission.
        Run("contact=Role,target2|contact=Role,target3|" + Ships);
        Assert.Equal(" 3", Play.Text("targetCounter"));
        Assert.Equal(Color.red, Play.Obj("targetCounter").guiText.material.color);
        Assert.Equal(0.5f, Play.Alpha("over"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(5)]
    [InlineData(8)]
    public void EachHitFadesTheNoticeInAndThenOut(int level)
    {
        Play.Chapter(level);
        for (int hit = 1; hit <= 2; hit++)
        {
            // target1 is hit on the first pass and target2 on the second, so each hit is a new
            // target.
            Play.Frames(1, "contact=Role,target" + hit);
            float top = 0;
            for (int i = 0; i < 30; i++) { Play.Frames(1); top = System.Math.Max(top, Play.Alpha("mission")); }
            Assert.True(top > 0.9f, $"hit {hit} peaked at {top}");
            Play.Frames(40);
            Assert.True(Play.Alpha("mission") < 0, $"hit {hit} stays at {Play.Alpha("mission")}");
        }
    }

    [Fact]
    public void TheClockCountsMinutesSecondsAndHundredthsAndTurnsRedFromFiveMinutes()
    {
        Play.Chapter(1);
        // The patterns fit frames of about 0.02 s: 3100 frames is about 62 s, and 15100 frames is
        // about 302 s, past the five-minute mark that turns the clock red.
        Play.Frames(3100);
        Assert.Matches(@"^01:0[12]:\d\d$", Play.Text("timeCounter"));
        Assert.NotEqual(Color.red, Play.Obj("timeCounter").guiText.material.color);
        Play.Frames(12000);
        Assert.Matches(@"^05:0\d:\d\d$", Play.Text("timeCounter"));
        Assert.Equal(Color.red, Play.Obj("timeCounter").guiText.material.color);
    }

    [Fact]
    public void TheMissionDrawsTheMapIconTurnedByTheRolesRoll()
    {
        Play.Chapter(1);
        Play.Obj("Role").transform.Rotate(0, 0, 30);
        Play.Frames(1);
        var icon = (Texture2D)Play.Field("Role", "missionA", "mapIcon");
        // The icon is picked out by its texture and by its x of half the screen width minus 235.
        var drawn = GUI.drawn.Single(d => d.image == icon && d.position.x == Screen.width * 0.5f - 235);
        // A roll of 30 about z draws at -30, and the pivot is 16 pixels right of the draw
        // position.
        Assert.Equal(-30f, drawn.angle, 2);
        Assert.Equal(Screen.width * 0.5f - 219, drawn.pivot.x);
    }
}
