/*
 * Checks that coin, candy and note pickups add money and score with their popups. A random coin's
 * loss comes off the run's money and stops at zero. Pickups are dropped onto the snake's position,
 * so each is touched on the second of the two frames Play runs.
 */
using UnityEngine;
using Xunit;

/// <summary>The pickups.</summary>
public class PickupTests
{
    /// <summary>A random coin, caught while paused so that its roll is the next Random call; seed
    /// 14 rolls -5.</summary>
    static void CatchARandomCoinThatLoses(int coinsCaught)
    {
        Play.FromMenu("goplay", "MySnake=string:Ben", "MyMoney=int:3");
        // Each caught coin adds 1 to the starting 3.
        for (int i = 0; i < coinsCaught; i++) Play.DropOnSnake("Others/Money");
        Play.Click("StopGame", "Stopgame");
        Engine.Seed(14);
        Play.DropOnSnake("Others/RandomMoney");
    }

    [Fact]
    public void CoinCandyAndNoteAddWithTheirPopups()
    {
        Play.FromMenu("goplay", "MySnake=string:Ben", "MyMoney=int:3");
        Play.DropOnSnake("Others/Money");
        Play.DropOnSnake("Others/Candy");
        Play.DropOnSnake("Others/BMusic1");
        // 3 + 1 coin gives 4.
        Assert.Equal(4, CameraControl.Money);
        // Candy's 50 and the note's 20 give 70, matching the U_P50 and U_P20 popups.
        Assert.Equal(70, CameraControl.Score);
        Assert.Equal("4", Play.Text("MoneyText"));
        Assert.Equal("70", Play.Text("ScoreText"));
        foreach (string shown in new[] { "U_M(Clone)", "U_P50(Clone)", "U_P20(Clone)", "CandyMusic(Clone)" })
            Assert.Equal(1, Play.Count(shown));
    }

    [Fact]
    public void RandomCoinLossComesOffTheRunsTotal()
    {
        CatchARandomCoinThatLoses(10);
        // 3 + 10 coins gives 13, less the 5 rolled.
        Assert.Equal(13 - 5, CameraControl.Money);
        Assert.Equal(1, Play.Count("L_M(Clone)"));
    }

    [Fact]
    public void RandomCoinLossNeverGoesBelowZero()
    {
        CatchARandomCoinThatLoses(0);
        // 3 - 5 would be -2, so the money stops at 0.
        Assert.Equal(0, CameraControl.Money);
    }
}
