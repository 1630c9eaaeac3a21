using System.IO;
using UnityEngine;
using Xunit;


public class LaunchTests
{
    static void Launch(string prefs)
    {
        Engine.Reset();
        Engine.PrefsPath = prefs;
        Engine.Scenes["icon"] = () => new GameObject("IconControl").AddComponent<IconControl>();
        Engine.Scenes["teacher"] = () => { };
        Engine.Scenes["index"] = () => { };
        Engine.Load("icon");
        for (int i = 0; i < 121; i++) Engine.Frame();
    }

    [Fact]
    public void FirstRunOwnsBenAndGoesToTheTutorialAfterTwoSeconds()
    {
        string prefs = Path.GetTempFileName();
        File.Delete(prefs);
        Launch(prefs);
        Assert.Equal("teacher", Engine.CurrentScene);
        string saved = File.ReadAllText(prefs);
        Assert.Contains("Ben=string:Yes", saved);
        Assert.Contains("MySnake=string:Ben", saved);
        Assert.Contains("Total=int:1", saved);
    }

    [Fact]
    public void LaterRunGoesToTheMenu()
    {
        string prefs = Path.GetTempFileName();
        File.WriteAllText(prefs, "FristGame=string:No\n");
        Launch(prefs);
        Assert.Equal("index", Engine.CurrentScene);
    }
}
