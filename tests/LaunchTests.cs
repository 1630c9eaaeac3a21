/*
 * Checks the splash scene. It stays for 120 frames, two seconds at 60 frames per second. A first
 * launch then opens the tutorial, owns and chooses Ben and sets Total to 1. Once FristGame is No,
 * it opens the menu.
 */
using UnityEngine;
using Xunit;

/// <summary>The splash scene.</summary>
public class LaunchTests
{
    [Fact]
    public void FirstRunOwnsBenAndOpensTheTutorialAfterTwoSeconds()
    {
        Play.Start("icon");
        // After 119 frames the scene has not changed yet. Two more move past the two-second mark.
        Play.Frames(119);
        Assert.Equal("icon", Engine.CurrentScene);
        Play.Frames(2);
        Assert.Equal("teacher", Engine.CurrentScene);
        foreach (string saved in new[] { "Ben=string:Yes", "MySnake=string:Ben", "Total=int:1" })
            Assert.Contains(saved, Play.Prefs());
    }

    [Fact]
    public void LaterRunOpensTheMenu()
    {
        Play.Start("icon", "FristGame=string:No");
        Play.Frames(121);
        Assert.Equal("index", Engine.CurrentScene);
    }
}
