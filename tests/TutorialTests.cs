/*
 * Walks through a first launch: the splash, the tutorial's numbered steps, its pause, a death and
 * the free egg. The step counter ts advances by taps and holds. The console is captured around the
 * death to check that no MissingReferenceException is logged.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The tutorial of a first launch, its pause, and the free egg.</summary>
public class TutorialTests
{
    [Fact]
    public void FirstLaunchTeachesPausesAndGivesAFreeEgg()
    {
        Play.Start("icon");
        Play.Frames(121);
        Assert.Equal("teacher", Engine.CurrentScene);
        TeacherControl teacher = Play.Find("TeacherControl").GetComponent<TeacherControl>();
        // A tap and a right hold move the steps to 2. A left hold then moves them to 3.
        Play.Tap();
        Play.Hold(0.75f, 65);
        Assert.Equal(2, teacher.ts);
        Play.Hold(0.25f, 65);
        Assert.Equal(3, teacher.ts);
        // Each tap moves the steps on by one, from 3 to 19, where play starts.
        for (int i = 3; i < 19; i++) Play.Tap();
        Assert.Equal(19, teacher.ts);
        Assert.True(CameraControl.Playing);

        // The tutorial's pause shows the same mask. The usual Startgame resumes it.
        Play.Click("StopGame", "T_StopGame");
        Assert.False(CameraControl.Playing);
        Assert.NotNull(Play.Find("Mask"));
        Play.Click("StopGame", "Startgame");
        Assert.True(CameraControl.Playing);

        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        // Output is sent to the writer only while the snake dies, then restored.
        Console.SetOut(log);
        Play.DropOnSnake("GarbageEmpty/1");
        Play.Frames(61);
        Console.SetOut(console);
        Assert.DoesNotContain("MissingReferenceException", log.ToString());
        Play.Click("FreeEgg", "Free");
        // The free egg leaves 100 coins and marks later launches as not first.
        Assert.Contains("MyMoney=int:100", Play.Prefs());
        Assert.Contains("FristGame=string:No", Play.Prefs());
        Play.Frames(2);
        Assert.Equal("egg", Engine.CurrentScene);
        Play.Click("ScenesContorol", "egg_gobag");
        Play.Frames(1);
        // After the free egg, egg_gobag goes to the menu, not the bag, and still saves the new
        // snake as chosen.
        Assert.Equal("index", Engine.CurrentScene);
        Assert.Contains("MySnake=string:" + EggControl.NewSn, Play.Prefs());
    }
}
