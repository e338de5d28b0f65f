/*
 * Checks what the game keeps on disk: the level data file copied on the first run, a leftover
 * Omomi1.txt taking that copy's place, coins carried across scenes and runs, and the daily and
 * weekly score resets on a new day or week.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : Play
{
    [Fact]
    public void FirstRunCopiesTheLevelDataAndClearsFirst()
    {
        Run("load Splash");
        // The first splash load copies Omomi.txt into the save folder and clears first.
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Omomi.txt")));
        Assert.False(Saved().first);
    }

    [Fact]
    public void ALevelDataFileLeftAsOmomi1TakesTheCopysPlace()
    {
        string folder = Application.persistentDataPath;
        // A prewritten Omomi1.txt replaces the copy and is deleted afterwards.
        File.WriteAllText(Path.Combine(folder, "Omomi1.txt"), "kept");
        Run("load Splash");
        Assert.Equal("kept", File.ReadAllText(Path.Combine(folder, "Omomi.txt")));
        Assert.False(File.Exists(Path.Combine(folder, "Omomi1.txt")));
    }

    [Fact]
    public void CoinsWonInALevelStayInTheNextSceneAndANewRun()
    {
        Grid grid = Level(1);
        Drag(grid.tWords[0][0]);
        // Levels is loaded right after the drag, with no wait, and still shows the 10 won coins.
        Run("load Levels");
        Assert.Equal("10", Get<createLvl>().txtCoin.text);
        // The host reset acts as a new run. The save folder in the environment is kept, so Main
        // reads the coins from disk.
        Player.Reset();
        Run("load Main", "click FreeCoinScript.btnUpdateFunc");
        Assert.Equal("10", Get<FreeCoinScript>().Coin.text);
    }

    [Fact]
    public void ANewDayResetsOnlyTheDailyScoreAndANewWeekOnlyTheWeeklyOne()
    {
        // With yesterday's date and a week that began two days ago, only the daily score is reset.
        Save(s => { s.scoreDaily = 5; s.scoreWeekly = 7; s.dateOfToday = DateTime.Today.AddDays(-1); s.startOfWeek = DateTime.Today.AddDays(-2); });
        Run("load Splash");
        Assert.Equal((0, 7), (Saved().scoreDaily, Saved().scoreWeekly));
        // A week that started seven days ago resets the weekly score and moves startOfWeek to
        // today, while the daily 5 stays.
        Save(s => { s.scoreDaily = 5; s.startOfWeek = DateTime.Today.AddDays(-7); });
        Run("load Splash");
        Assert.Equal((5, 0), (Saved().scoreDaily, Saved().scoreWeekly));
        Assert.Equal(DateTime.Today, Saved().startOfWeek);
    }
}
