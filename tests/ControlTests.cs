/*
 * Checks that touch and the arrow keys move the snake during a run and that holding scores. Each
 * case starts a run through Play and counts movement in frames. The last case leaves a Fat run
 * through the pause menu and checks that the next run, with Ben chosen, moves at the base speed.
 */
using UnityEngine;
using Xunit;

/// <summary>Control and score.</summary>
public class ControlTests
{
    [Fact]
    public void TouchAndArrowKeysMoveTheSnakeAndHoldingScores()
    {
        // Ben starts at x 0, so the distances below read directly as positions.
        Transform snake = Play.StartRun();
        // Holding the right side for 60 frames at 0.05 per frame gives 60 × 0.05 = 3.
        Play.Hold(0.75f, 60);
        Assert.Equal(3f, snake.position.x, 3);
        Assert.Equal(4, CameraControl.Score);
        // The score label is read only after one more frame.
        Play.Frames(1);
        Assert.Equal("4", Play.Text("ScoreText"));
        // Holding the left side for 20 frames moves back 20 × 0.05 = 1, from 3 to 2.
        Play.Hold(0.25f, 20);
        Assert.Equal(2f, snake.position.x, 3);
        Engine.Press(KeyCode.LeftArrow);
        Play.Frames(10);
        // Releasing the left arrow here means the right arrow below is pressed on its own: 10
        // frames × 0.05 is 0.5 each way.
        Engine.Release(KeyCode.LeftArrow);
        Assert.Equal(1.5f, snake.position.x, 3);
        Engine.Press(KeyCode.RightArrow);
        Play.Frames(10);
        Assert.Equal(2f, snake.position.x, 3);
    }

    [Fact]
    public void HoldingOutsideTheBoundsScoresNothing()
    {
        Play.StartRun().position = new Vector3(15.1f, -3.975f, 0);
        Play.Hold(0.75f, 30);
        Assert.Equal(0, CameraControl.Score);
    }

    [Fact]
    public void ARunAfterAFatRunLeftFromThePauseWalksAtTheBaseSpeed()
    {
        Play.FromMenu("goplay", "MySnake=string:Fat");
        Play.Click("StopGame", "Stopgame");
        Play.Click("StopGame", "GoIndex");
        Play.Frames(1);
        // The choice changes to Ben before play is pressed again.
        PlayerPrefs.SetString("MySnake", "Ben");
        Play.Frames(1);
        Play.Click("ScenesContorol", "goplay");
        Play.Frames(2);
        Transform ben = Play.Find("Ben(Clone)").transform;
        Play.Hold(0.75f, 60);
        // The base speed gives 3. Fat's 0.04, which PowerTests checks, would give 2.4.
        Assert.Equal(60 * 0.05f, ben.position.x, 3);
    }
}
