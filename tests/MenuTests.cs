/*
 * Checks the menu's labels, its snake and its music, and sounds that outlive a scene change. Music
 * and button sound objects are counted by clone name across scene loads. Those counts show whether
 * a reload makes a second copy and whether one-shot sounds remove themselves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The menu, and the sounds that outlive a scene.</summary>
public class MenuTests
{
    [Fact]
    public void MenuShowsTheBestScoreAndCoinsSpawnsTheSnakeAndStartsItsMusicOnce()
    {
        Play.Start("index", "MyScore=int:42", "MyMoney=int:7", "MySnake=string:Small");
        Play.Frames(1);
        Assert.Equal("42", Play.Text("ScoreText"));
        Assert.Equal("7", Play.Text("MoneyText"));
        // The chosen Small snake is spawned on the menu at y -3.919.
        Assert.Equal(-3.919f, Play.Find("Small(Clone)").transform.position.y, 3);
        // Reloading the menu must not make a second music or button-sound object.
        SceneManager.LoadScene("index");
        Play.Frames(1);
        Assert.Equal(1, Play.Count("IndexMusic(Clone)"));
        Assert.Equal(1, Play.Count("ButtonMusic(Clone)"));
    }

    [Fact]
    public void PlayOpensARunWithoutTheMenuMusicBagOpensTheBagAndEscapeQuits()
    {
        Play.FromMenu("goplay", "MySnake=string:Ben");
        Assert.Equal("playing", Engine.CurrentScene);
        // Entering a run removes the menu music.
        Assert.Equal(0, Play.Count("IndexMusic(Clone)"));
        Play.FromMenu("gobag");
        Assert.Equal("Bag", Engine.CurrentScene);
        Play.Start("index");
        // Escape on the menu asks the engine to quit.
        Engine.Press(KeyCode.Escape);
        Play.Frames(1);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void MenuSoundsOutliveScenesAndOneShotSoundsRemoveThemselves()
    {
        Play.FromMenu("gobag");
        // After the move to the bag, the one copy of each menu sound is still there.
        Assert.Equal(1, Play.Count("IndexMusic(Clone)"));
        Assert.Equal(1, Play.Count("ButtonMusic(Clone)"));
        Object.Instantiate(Resources.Load("Music/CandyMusic"));
        Object.Instantiate(Resources.Load("GarbageEmpty/Boom"));
        Play.Frames(1);
        // AnimationEnd makes the Boom clone remove itself.
        Play.Click("Boom(Clone)", "AnimationEnd");
        Play.Frames(1);
        Assert.Equal(0, Play.Count("Boom(Clone)"));
        Play.Click("ScenesContorol", "goindex");
        Play.Frames(1);
        Assert.Equal("index", Engine.CurrentScene);
        // CandyMusic survives the scene change to the menu.
        Assert.Equal(1, Play.Count("CandyMusic(Clone)"));
        Play.Frames(58);
        // It is gone 58 frames later, about a second after it was made.
        Assert.Equal(0, Play.Count("CandyMusic(Clone)"));
    }
}
