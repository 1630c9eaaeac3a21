/*
 * Checks a run's drops, its difficulty ramp, the camera, deaths by hazard, and the log, eagle and
 * hydrant hazards. Watch untags the snake and collects every object name seen frame by frame. A
 * long run can then be checked for each kind of drop without the snake dying.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>A run, its hazards and death.</summary>
public class RunTests
{
    /// <summary>Runs frames with the snake untagged, so that nothing hits it, and gives the names
    /// of the objects seen.</summary>
    static HashSet<string> Watch(int frames)
    {
        Play.Snake().tag = "Untagged";
        HashSet<string> seen = new HashSet<string>();
        for (int i = 0; i < frames; i++)
        {
            Play.Frames(1);
            // Names are collected every frame, so short-lived objects are caught too.
            foreach (GameObject go in Engine.Objects) seen.Add(go.name);
        }
        return seen;
    }

    [Fact]
    public void ARunDropsEverythingOnItsTimersAndRampsUp()
    {
        Play.StartRun();
        HashSet<string> seen = Watch(45 * 60);
        string[] falling = { "Money(Clone)", "RandomMoney(Clone)", "Candy(Clone)", "Wood(Clone)", "Eagle(Clone)", "Stool(Clone)" };
        Assert.Subset(seen, new HashSet<string>(falling));
        // An 8-character name of one digit plus "(Clone)" matches a digit-named prefab such as
        // GarbageEmpty/1.
        Assert.Contains(seen, name => name.Length == 8 && name.EndsWith("(Clone)") && char.IsDigit(name[0]));
        // After 45 seconds the fall speed has risen four steps: 0.05 + 4 × 0.006 = 0.074.
        Assert.Equal(0.05f + 4 * 0.006f, CameraControl.garbagespeed, 4);
    }

    [Fact]
    public void TheCameraFollowsTheSnakeWithinItsClamp()
    {
        Transform snake = Play.StartRun();
        Transform camera = Play.Find("Main Camera").transform;
        snake.position = new Vector3(5, -3.975f, 0);
        Play.Frames(1);
        // The camera sits 0.5 to the left of the snake: x 5 gives 4.5.
        Assert.Equal(4.5f, camera.position.x, 3);
        snake.position = new Vector3(30, -3.975f, 0);
        Play.Frames(1);
        // It stops at 12 on the right, so a snake at 30 still gives 12.
        Assert.Equal(12f, camera.position.x, 3);
    }

    [Theory]
    [InlineData("GarbageEmpty/4", "Ben")]
    [InlineData("Wood/Wood", "Ben")]
    [InlineData("Eagle/Stool", "Small")]
    public void AHitStopsPlayAndShowsTheDeadSnake(string hazard, string snake)
    {
        Play.StartRun(snake);
        Play.DropOnSnake(hazard);
        // The hit ends play at once, inside DropOnSnake's two frames.
        Assert.False(CameraControl.Playing);
        Assert.True(CameraControl.GameOver);
        Play.Frames(1);
        // The next frame leaves a snake clone without the tag or SnakeControl, with Dizzy shown.
        Assert.Null(Play.Snake());
        Assert.Null(Play.Find(snake + "(Clone)").GetComponent<SnakeControl>());
        Assert.NotNull(Play.Find("Dizzy(Clone)"));
    }

    [Fact]
    public void ALogOnTheFloorLeavesABoomAndALeftoverLogGoesAfterEightSeconds()
    {
        Play.StartRun();
        Object.Instantiate(Resources.Load("Wood/Wood"), new Vector3(-8, -4.1f, 0), new Quaternion(0, 0, 0, 1));
        Object.Instantiate(Resources.Load("Wood/Onwood"), new Vector3(8, -4.51f, 0), new Quaternion(0, 0, 0, 1));
        Play.Frames(2);
        // A log at x -8 leaves a Woodboom at the same x, on the floor at y -4.52.
        Assert.Equal(new Vector3(-8, -4.52f, 0), Play.Find("Woodboom(Clone)").transform.position);
        // Two frames plus 476 give 478, so the leftover log is still there just before 480 frames,
        // eight seconds.
        Play.Frames(8 * 60 - 4);
        Assert.NotNull(Play.Find("Onwood(Clone)"));
        Play.Frames(6);
        Assert.Null(Play.Find("Onwood(Clone)"));
    }

    [Fact]
    public void TheEagleCrossesAndDropsStools()
    {
        Play.StartRun();
        Object.Instantiate(Resources.Load("Eagle/Eagle"));
        // 700 frames let the eagle drop a stool and leave.
        Assert.Contains("Stool(Clone)", Watch(700));
        Assert.Null(Play.Find("Eagle(Clone)"));
    }

    [Fact]
    public void TheHydrantSpoutsWaterAndItsSprayShowsTheWaterOverlay()
    {
        Transform snake = Play.StartRun();
        // After 121 frames the hydrant's water has appeared.
        Play.Frames(121);
        Assert.NotNull(Play.Find("Watterboom(Clone)"));
        Firehy hydrant = Play.Find("Firehy").GetComponent<Firehy>();
        hydrant.transform.position = new Vector3(snake.position.x, -4.271f, 0);
        // The hydrant is moved under the snake and its time set to pw. Three frames later the
        // water overlay shows.
        hydrant.time = hydrant.pw;
        Play.Frames(3);
        Assert.NotNull(Play.Find("waterback"));
    }
}
