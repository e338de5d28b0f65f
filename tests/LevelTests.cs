/*
 * Plays one-clue levels end to end: winning by drag, wrong or stray touches, moving to the next
 * level, reloading a won level, buying hints and the last level's finish panel. WithCoins writes
 * the hint prices into the save, so each hint's cost can be read off the saved coin count after
 * its click.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void DraggingTheAnswerWinsTheLevel()
    {
        Grid grid = Level(1);
        Drag(grid.tWords[0][0]);
        Run("wait 2");
        GameSaver save = Saved();
        // Winning level 1 gives 10 coins and 9 points. The overall, daily and weekly scores all
        // get the same 9, and maxLvl is mirrored into PlayerPrefs.
        Assert.Equal(10, save.CoinCount);
        Assert.Equal(9, save.ScoreCount);
        Assert.Equal(1, save.maxLvl);
        Assert.Equal(1, PlayerPrefs.GetInt("maxlvl"));
        Assert.Equal((9, 9), (save.scoreDaily, save.scoreWeekly));
        Assert.True(grid.WinBoxPanel.activeSelf);
        Assert.Equal(grid.tWords[0][0], Row(grid, 0));
    }

    [Fact]
    public void AWrongWordOrAReleaseOffTheGridChangesNothing()
    {
        Grid grid = Level(1);
        string answer = grid.tWords[0][0];
        string log = Log(() =>
        {
            // The first two letters of the answer form no word, and the touch at (540, 1900) is a
            // release away from the grid.
            Drag(answer.Substring(0, 2));
            Host.Touch(new[] { new Vector3(540, 1900) });
            Run("wait 2");
        });
        // Log captures the console, so any exception the game writes during the drags fails the
        // test.
        Assert.DoesNotContain("Exception", log);
        GameSaver save = Saved();
        Assert.Equal((0, 0, 0), (save.CoinCount, save.ScoreCount, save.maxLvl));
        Assert.False(grid.WinBoxPanel.activeSelf);
        // No tile was used up: every tile of every column is still active.
        Assert.True(grid.gridTiles.SelectMany(c => c).All(t => t.gameObject.activeSelf));
    }

    [Fact]
    public void NextBuildsTheNextLevelWithItsClue()
    {
        Grid grid = Level(1);
        Run("click Grid.next");
        // lvl is zero-based, so it reads 1 on the second level.
        Assert.Equal(1, grid.lvl);
        Assert.Equal(grid.faHelpConvertQuestion(grid.qustion[1]), grid.TaraneText.text);
        // After Next, WordData accepts the new level's answer and rejects the last level's.
        Assert.True(Get<WordData>().IsValidWord(grid.tWords[1][0]));
        Assert.False(Get<WordData>().IsValidWord(grid.tWords[0][0]));
        Drag(grid.tWords[1][0]);
        Run("wait 1");
        Assert.Equal(grid.tWords[1][0], Row(grid, 0));
    }

    [Fact]
    public void AWonLevelIsReloadedAndWonAgain()
    {
        Grid grid = Level(1);
        Drag(grid.tWords[0][0]);
        Run("wait 2");
        Assert.True(Get<WordGame>().WinIsTrue);
        // Reloading must clear the win, empty row 0 and bring back all 16 tiles, with no exception
        // logged.
        string log = Log(() => Run("click Grid.reload", "wait 0.1"));
        Assert.DoesNotContain("Exception", log);
        Assert.False(Get<WordGame>().WinIsTrue);
        Assert.Equal("", Row(grid, 0));
        Assert.Equal(16, grid.tiles.Count(t => t.gameObject.activeSelf));
        Drag(grid.tWords[0][0]);
        Run("wait 2");
        Assert.Equal(grid.tWords[0][0], Row(grid, 0));
        Assert.True(Get<WordGame>().WinIsTrue);
    }

    /// <summary>
    /// Sets the coins and the prices of the four paid hints: letter 50, word 200, clue 150 and
    /// letter removal 100.
    /// </summary>
    static Grid WithCoins(int coins) => Level(1, s => { s.CoinCount = coins; s.coinOfHarf = 50; s.coinOfKalame = 200; s.coinOfSarNakh = 150; s.coinOfHazfHorof = 100; });

    [Fact]
    public void HintsTakeTheirPriceAndShowWhatTheySell()
    {
        Grid grid = WithCoins(1000);
        string answer = grid.tWords[0][0];
        // Trace of the coins: 1000 - 50 for a letter = 950. The further letter from method 5 is
        // free. Then 950 - 150 for the clue = 800, 800 - 100 for the removal = 700, and 700 - 200
        // for the whole word = 500.
        Run("click Grid.method 1");
        Assert.Equal(950, Saved().CoinCount);
        Assert.Single(Row(grid, 0));
        Assert.Contains(Row(grid, 0)[0], answer);
        Run("click Grid.method 5");
        Assert.Equal(950, Saved().CoinCount);
        Assert.Equal(2, Row(grid, 0).Length);
        Run("click Grid.method 4");
        Assert.Equal(800, Saved().CoinCount);
        Assert.Equal(grid.faHelpConvert(grid.helpTexts[0][0]), grid.CWordOneQuestion.text);
        Run("click Grid.removeWordFunc");
        Assert.Equal(700, Saved().CoinCount);
        // Each hidden tile holds a letter the answer does not use.
        Assert.All(grid.tiles.Where(t => !t.gameObject.activeSelf), t => Assert.DoesNotContain(t.TypeChar, answer));
        Assert.Contains(grid.tiles, t => !t.gameObject.activeSelf);
        Run("click Grid.method 3", "wait 1");
        Assert.Equal(500, Saved().CoinCount);
        Assert.Equal(answer, Row(grid, 0));
    }

    [Fact]
    public void AHintWithTooFewCoinsGivesTheOneTimePrizeThenTheNoCoinPanelAndStaysForSale()
    {
        // With no coins, the first paid hint gives the one-time 1000-coin prize instead of the
        // hint, so row 0 stays empty.
        Grid grid = WithCoins(0);
        Run("click Grid.method 3");
        Assert.Equal(1000, Saved().CoinCount);
        Assert.True(grid.panelPrizeFirstFinishCoin.activeSelf);
        Assert.Equal("", Row(grid, 0));
        // Zeroing the live saver without saving makes the next hint find no coins. The file still
        // reads 1000 afterwards.
        Get<SaveClass>().gamesaver.CoinCount = 0;
        Run("click Grid.method 4");
        Assert.True(grid.NoCoinPanel.activeSelf);
        Assert.Equal(1000, Saved().CoinCount);
        Assert.Equal("", grid.CWordOneQuestion.text);
        // Once coins are back, the same clue hint is sold normally, 1000 - 150 = 850, so the
        // refused click did not use it up.
        Get<SaveClass>().gamesaver.CoinCount = 1000;
        Run("click Grid.method 4");
        Assert.Equal(grid.faHelpConvert(grid.helpTexts[0][0]), grid.CWordOneQuestion.text);
        Assert.Equal(850, Saved().CoinCount);
    }

    [Fact]
    public void NextOnTheLastLevelOpensTheFinishPanel()
    {
        // Level 400 is the last one. Next opens the finish panel and leaves lvl at its zero-based
        // 399.
        Grid grid = Level(400);
        Run("click Grid.next");
        Assert.True(grid.finishPanel.activeSelf);
        Assert.Equal(399, grid.lvl);
    }
}
