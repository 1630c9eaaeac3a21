/*
 * Checks what a death saves and shows, and the two ad offers that follow it. DieInARun takes one
 * coin and then hits a hazard, so the saved money is always the starting amount plus one. Ad
 * timing goes through a minute stamp kept in prefs as LastAdstime. Stamp rebuilds that stamp here.
 * BestScoreTests checks that the best score is replaced only by a higher one.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The game over, its ad offer and the ads.</summary>
public class GameOverTests
{
    /// <summary>CameraControl's yMMddHHmm stamp of now.</summary>
    static int Stamp()
    {
        DateTime now = DateTime.Now;
        // The year offset takes the digits from 10^8 upward. The value fits an int only while that
        // offset stays at 21 or below: 21 × 10^8 + 12312359 stays under 2147483647.
        return (now.Year - 2020) * 100000000 + now.Month * 1000000 + now.Day * 10000 + now.Hour * 100 + now.Minute;
    }

    static void DieInARun(params string[] prefs)
    {
        // The chosen snake goes after the caller's lines, so every death here is Ben's.
        Play.FromMenu("goplay", [.. prefs, "MySnake=string:Ben"]);
        Play.DropOnSnake("Others/Money");
        Play.DropOnSnake("GarbageEmpty/1");
        // 62 frames pass so the game-over panel is up before the checks.
        Play.Frames(62);
    }

    [Fact]
    public void DeathSavesTheCoinsAndShowsThePanelAndTheFirstAdOffer()
    {
        DieInARun("MyMoney=int:3");
        // 3 coins saved plus the 1 picked up gives 4.
        Assert.Contains("MyMoney=int:4", Play.Prefs());
        foreach (string shown in new[] { "GameOverT", "NextButton", "RestartButton", "SeeAds" })
            Assert.NotNull(Play.Find(shown));
        Assert.NotEmpty(Play.Text("GameOverTitle"));
        // SeeAds1 is the other offer. It stays hidden while SeeAds is shown.
        Assert.Null(Play.Find("SeeAds1"));
    }

    [Fact]
    public void RewardedAdGivesTwentySavedCoinsAndStampsTheTime()
    {
        DieInARun("MyMoney=int:3");
        Play.Click("GoAds", "ShowRewardedAd");
        Play.Frames(1);
        // 4 coins after the death plus 20 from the ad gives 24.
        Assert.Contains("MyMoney=int:24", Play.Prefs());
        Assert.Contains("LastAdstime=int:" + CameraControl.adstime, Play.Prefs());
        // The range lets the clock's minute tick over between the ad and this check.
        Assert.InRange(CameraControl.adstime, Stamp() - 1, Stamp());
        Assert.Null(Play.Find("SeeAds"));
    }

    [Fact]
    public void AnAdFiveMinutesAfterTheLastOffersRangeAdsCoins()
    {
        // A last ad stamped 5 minutes back shows the SeeAds1 offer in place of SeeAds.
        DieInARun("MyMoney=int:3", "LastAdstime=int:" + (Stamp() - 5));
        Assert.Null(Play.Find("SeeAds"));
        Play.Frames(1);
        // The offer's amount is rolled between 5 and 12 and shown in its text.
        Assert.InRange(RangeAds.rangem, 5, 12);
        Assert.Equal("看廣告拿" + RangeAds.rangem + "金幣", Play.Text("SeeAds1Text"));
        Play.Click("GoAds1", "ShowAd");
        Assert.Equal(4 + RangeAds.rangem, CameraControl.Money);
    }
}

/// <summary>The rule of the best score.</summary>
public class BestScoreTests
{
    [Theory]
    [InlineData(100, 100, false)]
    [InlineData(30, 50, true)]
    public void DeathSavesTheBestScoreOnlyWhenHigher(int best, int saved, bool newPoint)
    {
        // Candy gives 50 points, so the run dies at 50. Against a best of 100, 100 stays and
        // NewPoint is absent. Against 30, 50 is saved and NewPoint shows.
        Play.FromMenu("goplay", "MySnake=string:Ben", "MyScore=int:" + best);
        Play.DropOnSnake("Others/Candy");
        Play.DropOnSnake("GarbageEmpty/1");
        Play.Frames(1);
        Assert.Contains("MyScore=int:" + saved, Play.Prefs());
        Assert.Equal(newPoint, Play.Find("NewPoint") != null);
    }
}
