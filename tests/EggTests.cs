/*
 * Checks the bag's buy button, the egg scene it opens, the egg's pick and the bag's snake list.
 * Every case starts from prefs lines that own and choose Ben. The egg's pick is read back through
 * the static EggControl.NewSn.
 */
using UnityEngine;
using Xunit;

/// <summary>Buying an egg, the egg, and the bag.</summary>
public class EggTests
{
    /// <summary>
    /// Prefs lines take the name=type:value form that Play writes into the prefs file.
    /// </summary>
    const string Owner = "Ben=string:Yes", Chosen = "MySnake=string:Ben";

    /// <summary>
    /// With 150 coins and one snake owned, the egg opens. With Total at 12, buying is refused even
    /// with enough coins. With 99 coins, it is refused for money.
    /// </summary>
    [Theory]
    [InlineData(150, 1, null)]
    [InlineData(150, 12, "抽光了喔")]
    [InlineData(99, 1, "需100金幣")]
    public void BuyOpensAnEggOrSaysWhyNot(int money, int total, string says)
    {
        Play.FromMenu("gobag", Owner, Chosen, "MyMoney=int:" + money, "Total=int:" + total);
        Play.Click("Buy", "buy");
        Play.Frames(1);
        // A refusal leaves the scene on Bag and puts its reason in Buytext.
        Assert.Equal(says == null ? "egg" : "Bag", Engine.CurrentScene);
        if (says != null) Assert.Equal(says, Play.Text("Buytext"));
    }

    [Fact]
    public void AnEggTakesACoinsOwnsANewSnakeShowsItAndGoesToTheBag()
    {
        Play.FromMenu("gobag", Owner, Chosen, "MyMoney=int:150", "Total=int:1");
        Play.Click("Buy", "buy");
        Play.Frames(2);
        string snake = EggControl.NewSn;
        Assert.NotEqual("Ben", snake);
        // A purchase costs 100 coins: 150 - 100 = 50. Total goes from 1 to 2, and the new snake is
        // saved as owned.
        foreach (string saved in new[] { "MyMoney=int:50", "Total=int:2", snake + "=string:Yes" })
            Assert.Contains(saved, Play.Prefs());
        Play.Click("EggBoom", "MakeSnake");
        Assert.Equal("【" + snake + "】", Play.Text("SnakeName"));
        Assert.NotNull(Play.Find("SnakeImage"));
        // egg_gobag returns to the bag and saves the new snake as the chosen one.
        Play.Click("ScenesContorol", "egg_gobag");
        Play.Frames(1);
        Assert.Equal("Bag", Engine.CurrentScene);
        Assert.Contains("MySnake=string:" + snake, Play.Prefs());
    }

    [Fact]
    public void TheEggNeverGivesASnakeThatIsAlreadyOwned()
    {
        // Total is 11 and eleven snakes other than Jack are owned, so Jack is the only pick left
        // whatever the seed. Afterwards Total reaches 12, the count the buy refusal case uses.
        string[] prefs = { "Total=int:11", "MyMoney=int:100", "Ben=string:Yes", "Fat=string:Yes", "Pink=string:Yes",
            "Zebra=string:Yes", "Mel=string:Yes", "Zombie=string:Yes", "Small=string:Yes", "Ghost=string:Yes",
            "Music=string:Yes", "Flash=string:Yes", "Giant=string:Yes" };
        Play.Start("egg", prefs);
        Assert.Equal("Jack", EggControl.NewSn);
        Assert.Contains("Total=int:12", Play.Prefs());
    }

    [Fact]
    public void TheBagShowsOwnedSnakesOpensTheirWindowAndSelectsOne()
    {
        Play.FromMenu("gobag", Owner, Chosen, "Flash=string:Yes", "Total=int:2", "MyMoney=int:5");
        Assert.Equal("5", Play.Text("Mymoney"));
        // With two snakes owned, ten No(Clone) objects are expected.
        Assert.Equal(10, Play.Count("No(Clone)"));
        Assert.NotNull(Play.Find("Ben(Clone)"));
        // OnMouseDown is sent straight to the snake's clone, standing in for a click.
        Play.Click("Flash(Clone)", "OnMouseDown");
        Play.Frames(1);
        Assert.Equal("【Flash】", Play.Text("SName"));
        Assert.Equal("每16秒閃電4秒：速度變快，分數三倍。", Play.Text("SIntro"));
        Play.Click("SelectWindows", "CloseWindows");
        // Closing removes the window object, so Find returns null.
        Assert.Null(Play.Find("SelectWindows"));
        Play.Click("Flash(Clone)", "OnMouseDown");
        Play.Frames(1);
        // Selecting from the reopened window goes back to the menu and saves the choice.
        Play.Click("SelectWindows", "SelectSnake");
        Play.Frames(1);
        Assert.Equal("index", Engine.CurrentScene);
        Assert.Contains("MySnake=string:Flash", Play.Prefs());
    }
}
