/*
 * Checks each snake's power. Some powers only change speed, scoring or place. Flash, Giant and
 * Jack charge on a timer, counted in frames at 60 per second. Run untags the snake so falling
 * hazards cannot end the run while it charges. The speed and point values are read from the
 * statics SnakeControl.Speed and SnakeControl.point.
 */
using UnityEngine;
using Xunit;

/// <summary>The snakes' powers and their HP bars.</summary>
public class PowerTests
{
    /// <summary>Starts a run with the snake untagged, so that nothing hits it while it
    /// charges.</summary>
    static GameObject Run(string snake)
    {
        GameObject go = Play.StartRun(snake).gameObject;
        // The "snake" tag is what hazards and Play.Snake look for.
        go.tag = "Untagged";
        return go;
    }

    [Fact]
    public void FatGhostSmallAndMusicChangeSpeedScoringPlaceOrDropNotes()
    {
        Run("Fat");
        // Fat moves at 0.04 against the base 0.05, with wtime 0.12.
        Assert.Equal(0.04f, SnakeControl.Speed);
        Assert.Equal(0.12f, SnakeControl.wtime);
        Transform ghost = Run("Ghost").transform;
        Assert.Equal(0.04f, SnakeControl.Speed);
        ghost.position = new Vector3(20, -3.975f, 0);
        Play.Frames(1);
        // A Ghost placed at x 20 is at 15.07 one frame later.
        Assert.Equal(15.07f, ghost.position.x, 3);
        Transform small = Run("Small").transform;
        Assert.Equal(0.045f, SnakeControl.Speed);
        // Small moves at 0.045 and sits lower, at y -4.131.
        Assert.Equal(-4.131f, small.position.y, 3);
        Run("Music");
        // Over 211 frames, Music drops exactly one note of either kind.
        Play.Frames(211);
        Assert.Equal(1, Play.Count("BMusic1(Clone)") + Play.Count("BMusic2(Clone)"));
    }

    [Fact]
    public void FlashChargesSixteenSecondsThenRunsFastForFourAtTriplePoints()
    {
        Run("Flash");
        Transform bar = Play.Find("Flash(Clone)/HpCanvas/bar").transform;
        Play.Frames(8 * 60);
        Assert.Equal(8f, FlashPower.timer, 1);
        // The bar slides from -1.301 empty to 0 full over 16 seconds. At 8 seconds it is -1.301 +
        // 1.301 × 8 / 16 = -0.6505.
        Assert.Equal(-1.301f + 1.301f * FlashPower.timer / 16, bar.localPosition.x, 4);
        Assert.Equal(-0.65f, bar.localPosition.x, 1);
        // The extra frame passes the 16-second mark, so the power is active at the checks.
        Play.Frames(8 * 60 + 1);
        // While active, Flash moves at 0.08 and scores three points at a time.
        Assert.Equal(0.08f, SnakeControl.Speed);
        Assert.Equal(3, SnakeControl.point);
        Assert.NotNull(Play.Find("Flash(Clone)/BodyFlash"));
        // Four seconds later the speed, the points and the BodyFlash child are back to normal.
        Play.Frames(4 * 60);
        Assert.Equal(0.05f, SnakeControl.Speed);
        Assert.Equal(1, SnakeControl.point);
        Assert.Null(Play.Find("Flash(Clone)/BodyFlash"));
    }

    [Fact]
    public void GiantChargesTwentySecondsThenGrowsAndClearsHazardsForFive()
    {
        GameObject giant = Run("Giant");
        Play.Frames(20 * 60 + 1);
        // After 20 seconds, Giant doubles in scale and its collider becomes a trigger.
        Assert.Equal(2f, giant.transform.localScale.x);
        Assert.True(giant.GetComponent<PolygonCollider2D>().isTrigger);
        int score = CameraControl.Score;
        Play.DropOnSnake("Eagle/Stool");
        // A stool dropped on the giant is removed. It adds at least 5 points and does not end the
        // run.
        Assert.Null(Play.Find("Stool(Clone)"));
        Assert.True(CameraControl.Score >= score + 5);
        Assert.True(CameraControl.Playing);
        Play.Frames(5 * 60);
        Assert.Equal(1f, giant.transform.localScale.x);
        // When the power ends, the snake tag returns even though Run cleared it.
        Assert.Equal("snake", giant.tag);
        Assert.Equal(0.05f, SnakeControl.Speed);
    }

    [Fact]
    public void JackChargesEighteenSecondsThenRainsFireThatClearsForThree()
    {
        Run("Jack");
        // 20 frames past the 18-second charge give the fire time to appear.
        Play.Frames(18 * 60 + 20);
        Assert.NotNull(Play.Find("Jfire(Clone)"));
        Play.Click("StopGame", "Stopgame");
        int score = CameraControl.Score, coins = Play.Count("Money(Clone)");
        // Fire and a coin placed at the same spot, away from the snake, test only their meeting.
        Object.Instantiate(Resources.Load("Others/Jfire"), new Vector3(-20, 0, 0), new Quaternion(0, 0, 0, 1));
        Object.Instantiate(Resources.Load("Others/Money"), new Vector3(-20, 0, 0), new Quaternion(0, 0, 0, 1));
        Play.Frames(2);
        // The fire adds 3 points and removes the coin, so the count is unchanged.
        Assert.Equal(score + 3, CameraControl.Score);
        Assert.Equal(coins, Play.Count("Money(Clone)"));
    }
}
