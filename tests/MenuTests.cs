/*
 * Checks the menu scene through mouse input lines. Hovering a chapter entry fades its texture in,
 * and a left press inside an entry's band loads that level. A guide dialogue, opened from a corner
 * button, pages through five pages and blocks entry clicks while visible. Named click lines drive
 * the window and quit objects, and a chapter's back object returns to level 0.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void HoveringAnEntryLightsItAndAClickOpensItsChapter()
    {
        Play.Menu();
        // Thirty frames of hover give the fade time to reach 0.5.
        Play.Frames(30, "mouse=250,390");
        Assert.Equal(0.5f, Play.Alpha("chapter1"), 2);
        Assert.Equal(0f, Play.Alpha("chapter2"));
        // The press comes with the mouse still on the band, just as Click does with its hover
        // frame.
        Play.Frames(1, "mouse=250,390 left");
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Play.Obj("Role"));
    }

    /// <summary>
    /// Entries sit in two columns, x 250 for levels 1 to 6 and x 550 for 7 and 8, each at its own
    /// height.
    /// </summary>
    [Theory]
    [InlineData(2, 250, 350)]
    [InlineData(3, 250, 300)]
    [InlineData(4, 250, 260)]
    [InlineData(5, 250, 214)]
    [InlineData(6, 250, 170)]
    [InlineData(7, 550, 390)]
    [InlineData(8, 550, 350)]
    public void EachEntryOpensItsOwnChapterFromItsOwnBand(int level, int x, int y)
    {
        Play.Menu();
        Play.Click(x, y);
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void LeavingTheBandFadesTheEntryOutAndAClickOutsideLoadsNothing()
    {
        Play.Menu();
        Play.Frames(30, "mouse=250,390");
        Play.Frames(30, "mouse=700,700");
        // After the mouse leaves, the fade runs to zero or below instead of holding at 0.5.
        Assert.True(Play.Alpha("chapter1") <= 0);
        Play.Frames(1, "mouse=700,700 left");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void NoEntryOpensWhileTheGuideIsOpen()
    {
        Play.Menu();
        // A press at (924,50) opens the guide, and its visible field becomes 1.
        Play.Frames(1, "mouse=924,50 left");
        Assert.Equal(1, Play.Field("guide", "dialogue2", "visible"));
        Play.Click(250, 390);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TheGuidePagesThroughAndCloses()
    {
        Play.Menu();
        Play.Frames(1);
        Assert.Equal(0f, Play.Alpha("guidePage1"));
        Assert.Equal(0f, Play.Alpha("guideNext"));
        Play.Frames(1, "mouse=924,50 left");
        Assert.Equal(0.5f, Play.Alpha("guidePage1"));
        Assert.Equal(0.5f, Play.Alpha("guideNext"));
        Assert.Equal(0.5f, Play.Alpha("guideClose"));
        Assert.Equal(0f, Play.Alpha("guidePre"));
        // (830,500) is Next; each press shows the next page and hides the one before.
        for (int page = 2; page <= 5; page++)
        {
            Play.Click(830, 500);
            Assert.Equal(0.5f, Play.Alpha("guidePage" + page));
            Assert.Equal(0f, Play.Alpha("guidePage" + (page - 1)));
        }
        // On the last page Next hides and Previous, at (195,500), shows.
        Assert.Equal(0f, Play.Alpha("guideNext"));
        Assert.Equal(0.5f, Play.Alpha("guidePre"));
        Play.Click(195, 500);
        Assert.Equal(0.5f, Play.Alpha("guidePage4"));
        Assert.Equal(0.5f, Play.Alpha("guideNext"));
        // (790,630) closes the guide and hides the page that was left open.
        Play.Click(790, 630);
        Assert.Equal(0, Play.Field("guide", "dialogue2", "visible"));
        Assert.Equal(0f, Play.Alpha("guidePage4"));
        Assert.Equal(0f, Play.Alpha("guideClose"));
        // Reopening starts again at page 1, not page 4, and a second press on the same spot closes
        // the guide.
        Play.Click(924, 50);
        Assert.Equal(0.5f, Play.Alpha("guidePage1"));
        Assert.Equal(0f, Play.Alpha("guidePre"));
        Play.Click(924, 50);
        Assert.Equal(0f, Play.Alpha("guidePage1"));
        Assert.Equal(0f, Play.Alpha("guideNext"));
    }

    [Fact]
    public void QuitEndsTheGameAndWindowTogglesFullScreen()
    {
        Play.Menu();
        Play.Frames(1);
        // The starting state is recorded because the test only checks that each click flips it.
        bool before = Screen.fullScreen;
        Play.Frames(1, "click=window");
        Assert.Equal(!before, Screen.fullScreen);
        Play.Frames(1, "click=window");
        Assert.Equal(before, Screen.fullScreen);
        Play.Frames(1, "click=quit");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void TheBackObjectReturnsToTheMenu()
    {
        Play.Chapter(2);
        // Clicking back in chapter 2 loads level 0, whose guide object exists again.
        Play.Frames(1, "click=back");
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(Play.Obj("guide"));
    }
}
