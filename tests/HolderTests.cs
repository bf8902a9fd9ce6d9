/*
 * Checks carrying through the Play driver. A chapter is loaded, "h" input lines toggle grab mode,
 * and "contact=A,B" lines report a touch between two objects. The tests then read parenting,
 * positions, hold-icon alpha and script fields by reflection. Order matters: a touch only takes a
 * target after "h", and each check follows at least one stepped frame.
 */
using UnityEngine;
using Xunit;

public class HolderTests
{
    [Fact]
    public void GrabModeTakesATouchedTargetCarriesItAheadAndDropsItWhenTurnedOff()
    {
        Play.Chapter(1);
        // Touching before "h" is pressed must leave the cargo unparented.
        Play.Frames(1, "contact=Role,cargo1");
        Assert.Null(Play.Obj("cargo1").transform.parent);
        Play.Frames(1, "h");
        Assert.Equal(0.5f, Play.Alpha("hold"));
        Play.Frames(1, "contact=Role,cargo1");
        // While cargo1 is held, a second touch is ignored, so only one target is carried at a
        // time.
        Play.Frames(1, "contact=Role,cargo2");
        Assert.Equal(Play.Obj("Role").transform, Play.Obj("cargo1").transform.parent);
        Assert.Null(Play.Obj("cargo2").transform.parent);
        Assert.True((bool)Play.Field("Role", "roleMove", "hold"));
        Play.Obj("Role").transform.Rotate(0, 90, 0);
        // After the Role turns 90 degrees about y, a point 4 units ahead along z becomes (4,0,0).
        Play.Frames(1);
        Assert.Equal(new Vector3(4, 0, 0), Play.At("cargo1"), new Near());
        Assert.Equal(180f, Play.Obj("cargo1").transform.eulerAngles.y, 2);
        Play.Frames(1, "h");
        // The second "h" turns grab mode off, and the extra frame lets the release run before the
        // checks.
        Play.Frames(1);
        Assert.Equal(0f, Play.Alpha("hold"));
        Assert.Null(Play.Obj("cargo1").transform.parent);
        // Dropping the cargo must not unparent the Role's other child, Fire.
        Assert.Equal(Play.Obj("Role").transform, Play.Obj("Fire").transform.parent);
        Assert.False((bool)Play.Field("Role", "roleMove", "hold"));
    }

    /// <summary>
    /// Each row gives the level, the holder script on Role, the target it carries, that group's
    /// notice and the flag the script sets while holding.
    /// </summary>
    [Theory]
    [InlineData(2, "holderPlus", "cargoA1", "noticeA", "holdTarget")]
    [InlineData(4, "holderPlus2", "cargoB1", "noticeB", "holdTargetB")]
    [InlineData(3, "holderPlus3", "satellite2_2", "noticeC", "holdTargetC")]
    public void AMissionTargetIsCarriedTurnedAndFadesItsGroupsNoticeInAndOut(int level, string holder, string target, string notice, string flag)
    {
        Play.Chapter(level);
        Assert.Equal(0f, Play.Alpha(notice));
        Play.Frames(1, "h");
        Play.Frames(1, "contact=Role," + target);
        Assert.True((bool)Play.Field("Role", holder, flag));
        Assert.Equal(Play.Obj("Role").transform, Play.Obj(target).transform.parent);
        float top = 0;
        // The notice fades, so the peak alpha over 30 frames is tracked instead of a single
        // sample.
        for (int i = 0; i < 30; i++) { Play.Frames(1); top = System.Math.Max(top, Play.Alpha(notice)); }
        Assert.True(top > 0.9f);
        Assert.Equal(new Vector3(0, 0, 4), Play.At(target), new Near());
        // With the Role unturned, the target sits 4 units ahead on z and is rolled 90 degrees
        // about z.
        Assert.Equal(90f, Play.Obj(target).transform.eulerAngles.z, 2);
        Play.Frames(40);
        // The fade-out runs past zero rather than stopping at it, so below zero is the expected
        // end state.
        Assert.True(Play.Alpha(notice) < 0);
        Play.Frames(1, "h");
        Play.Frames(1);
        Assert.False((bool)Play.Field("Role", holder, flag));
        Assert.Null(Play.Obj(target).transform.parent);
    }

    [Fact]
    public void ADeliveryDestroysTheTargetCountsItAndClearsTheHoldFlags()
    {
        Play.Chapter(6);
        Play.Frames(1, "h");
        Play.Frames(1, "contact=Role,cargoA2");
        Play.Frames(1, "contact=station,cargoA2");
        // Delivering at the station destroys cargoA2, and a destroyed Unity object compares as
        // false.
        Assert.False(Play.Obj("cargoA2"));
        Assert.Equal(1, Play.Field("Role", "missionF1", "hitSuccess"));
        Assert.False((bool)Play.Field("Role", "roleMove", "hold"));
        Assert.False((bool)Play.Field("Role", "holderPlus", "holdTarget"));
        // roleMove's hold is already cleared here, yet touching cargoA1 sets holdTarget again, so
        // holderPlus picks up without a fresh "h".
        Play.Frames(1, "contact=Role,cargoA1");
        Assert.True((bool)Play.Field("Role", "holderPlus", "holdTarget"));
    }
}
