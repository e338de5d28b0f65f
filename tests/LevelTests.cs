using System.IO;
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
        Assert.Equal(10, save.CoinCount);
        Assert.Equal(9, save.ScoreCount);
        Assert.Equal(1, save.maxLvl);
        Assert.Equal(1, PlayerPrefs.GetInt("maxlvl"));
        Assert.Equal(9, save.scoreDaily);
        Assert.Equal(9, save.scoreWeekly);
        Assert.True(grid.WinBoxPanel.activeSelf);
    }
}
