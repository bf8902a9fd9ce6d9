/*
 * Checks the minimap and the on-screen pointer. The map script on "map" keeps UnityScript arrays
 * of icon objects per kind, with separate U and B icons for each target. The pointer script on the
 * main camera keeps parallel arrays of markers, distance labels and rings per target. Tests move
 * the Role or a target, step a frame so the scripts recompute, and read icon alpha and pixel
 * insets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests
{
    /// <summary>
    /// Reads a map icon array by reflection and casts the chosen element; the index follows the
    /// order in which the map script fills the array.
    /// </summary>
    static GameObject Icon(string list, int index) => (GameObject)((UnityScript.Lang.Array)Play.Field("map", "map", list))[index];

    [Fact]
    public void EachTargetHasAnIconAboveOrBelowPlacedByItsOffsetFromTheRole()
    {
        Play.Chapter(1);
        var u = Icon("targetIconU", 0).guiTexture;
        var b = Icon("targetIconB", 0).guiTexture;
        Assert.Equal((0.5f, 0f), (u.color.a, b.color.a));
        // The expected insets read as 125 plus the x offset over 4 and -125 plus the z offset over
        // 4. With the Role at its start, an x offset of -10 gives 122.5 and a z offset of 30 gives
        // -117.5.
        Assert.Equal((125 - 10 / 4f, -125 + 30 / 4f), (u.pixelInset.x, u.pixelInset.y));
        // Moving the Role to (-20,5,10) makes the B icon show instead of U and changes the offsets
        // to +10 and 20.
        Play.Obj("Role").transform.position = new Vector3(-20, 5, 10);
        Play.Frames(1);
        Assert.Equal((0f, 0.5f), (u.color.a, b.color.a));
        Assert.Equal((125 + 10 / 4f, -125 + 20 / 4f), (b.pixelInset.x, b.pixelInset.y));
        Assert.Equal(0.5f, Icon("shipIconB", 1).guiTexture.color.a);
        Assert.Equal(0.5f, Icon("baseIconB", 0).guiTexture.color.a);
        Assert.Equal(2, ((UnityScript.Lang.Array)Play.Field("map", "map", "shipIconU")).Count);
    }

    [Theory]
    [InlineData(600, 235)]
    [InlineData(-600, 0)]
    public void AFarTargetIsPinnedToTheCornerMeasuredFromTheRoleNotTheMap(float dx, float edge)
    {
        Play.Chapter(1);
        // With the Role at z -1000 and the target at z -500, the z offset is 500, so -125 + 125 =
        // 0 is clamped to -15. The x offsets of ±600 give 275 and -25, clamped to 235 and 0.
        Play.Obj("Role").transform.position = new Vector3(0, 0, -1000);
        Play.Obj("target1").transform.position = new Vector3(dx, 0, -500);
        Play.Frames(1);
        var u = Icon("targetIconU", 0).guiTexture;
        Assert.Equal((edge, -15f), (u.pixelInset.x, u.pixelInset.y));
    }

    [Fact]
    public void AGoneTargetHidesItsIconsAndTheRoleMarkerTurnsWithItsYaw()
    {
        Play.Chapter(1);
        Play.Frames(1, "contact=Role,target1");
        // The frame after the touch lets the map notice that the target is gone.
        Play.Frames(1);
        Assert.Equal((0f, 0f), (Icon("targetIconU", 0).guiTexture.color.a, Icon("targetIconB", 0).guiTexture.color.a));
        Play.Obj("Role").transform.Rotate(0, 40, 0);
        Play.Frames(1);
        // The Role marker is the only GUI draw at x 117.5, and it rotates by the Role's yaw about
        // the point (125,125).
        var marker = GUI.drawn.Single(d => d.position.x == 117.5f);
        Assert.Equal(40f, marker.angle, 2);
        Assert.Equal((125f, 125f), (marker.pivot.x, marker.pivot.y));
    }

    static GameObject Overlay(string list, int index) => (GameObject)((UnityScript.Lang.Array)Play.Field("Main Camera", "pointer", list))[index];

    [Fact]
    public void PointerMarksEachTargetWithItsDistanceAndARingWhenNearAndCentred()
    {
        Play.Chapter(1);
        var camera = Play.Obj("Main Camera");
        var target = Play.At("target2");
        var screen = camera.camera.WorldToScreenPoint(target);
        var marker = Overlay("pointerS", 1).guiTexture;
        Assert.Equal(0.5f, marker.color.a);
        // The marker inset is the target's screen point shifted 5.5 pixels left and down.
        Assert.Equal((screen.x - 5.5f, screen.y - 5.5f), (marker.pixelInset.x, marker.pixelInset.y));
        var label = Overlay("pointerTextS", 1).guiText;
        // The label is the distance from target to Role, floored to whole metres, with "m"
        // appended.
        Assert.Equal(Mathf.FloorToInt(Vector3.Distance(target, Play.At("Role"))) + "m", label.text);
        Assert.Equal(1f, label.material.color.a);
        Assert.Equal(0.5f, Overlay("pointerXS", 1).guiTexture.color.a);
        Assert.Equal(0.5f, Overlay("pointerX2S", 0).guiTexture.color.a);
        // Moving target2 to z 900 hides its ring but not its marker.
        Play.Obj("target2").transform.position = new Vector3(0, 0, 900);
        Play.Frames(1);
        Assert.Equal(0f, Overlay("pointerXS", 1).guiTexture.color.a);
        Assert.Equal(0.5f, marker.color.a);
    }

    [Fact]
    public void PointerHidesATargetsOverlaysWhenItIsBehindTheCameraOrGone()
    {
        Play.Chapter(1);
        Play.Obj("target3").transform.position = new Vector3(0, 0, -100);
        Play.Frames(1, "contact=Role,ship1");
        Play.Frames(1, "contact=Role,target1");
        Play.Frames(1);
        // Indices 0 and 2 are the entries expected hidden after target1 is touched and target3 is
        // moved behind the camera to z -100; all three of their overlays go to zero.
        foreach (var i in new[] { 0, 2 })
        {
            Assert.Equal(0f, Overlay("pointerS", i).guiTexture.color.a);
            Assert.Equal(0f, Overlay("pointerTextS", i).guiText.material.color.a);
            Assert.Equal(0f, Overlay("pointerXS", i).guiTexture.color.a);
        }
        Assert.Equal(0.5f, Overlay("pointerS", 3).guiTexture.color.a);
    }
}
