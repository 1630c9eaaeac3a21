/*
 * Checks that the pause button stops the run, shows the mask and its buttons, and hides the pause
 * button. Resume continues the run and home returns to the menu. Movement is measured as in
 * ControlTests, at 0.05 per frame.
 */
using UnityEngine;
using Xunit;

/// <summary>Pause, resume and home.</summary>
public class PauseTests
{
    [Fact]
    public void PauseStopsTheRunResumeGoesOnAndHomeOpensTheMenu()
    {
        Transform snake = Play.StartRun();
        Play.Click("StopGame", "Stopgame");
        Assert.False(CameraControl.Playing);
        foreach (string shown in new[] { "Mask", "StartButton", "HomeButton" }) Assert.NotNull(Play.Find(shown));
        Assert.Null(Play.Find("StopButton"));
        Play.Hold(0.75f, 10);
        // A hold while paused leaves the snake at 0.
        Assert.Equal(0f, snake.position.x);
        Play.Click("StopGame", "Startgame");
        Assert.True(CameraControl.Playing);
        Assert.Null(Play.Find("Mask"));
        Play.Hold(0.75f, 10);
        // After resume, 10 frames × 0.05 gives 0.5.
        Assert.Equal(0.5f, snake.position.x, 3);
        Play.Click("StopGame", "GoIndex");
        Play.Frames(1);
        Assert.Equal("index", Engine.CurrentScene);
    }
}
