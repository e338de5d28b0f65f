/*
 * Opens the Levels map on a saved level and checks locking, the level panel, the unlocked month
 * buttons, the last level and Escape. Map writes the save and PlayerPrefs values the map reads.
 * Passing completed also sets the gotolevels and lvlcomplete flags that the Core scene leaves when
 * a won level goes back to the map.
 */
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using Xunit;

public class MapTests : Play
{
    static createLvl Map(int lvl, int maxLvl, int completed = 0)
    {
        Save(s => { s.lvl = lvl; s.maxLvl = maxLvl; });
        PlayerPrefs.SetInt("maxlvl", maxLvl);
        PlayerPrefs.SetInt("SetLocked", 1);
        // Only a completed level above zero fakes a return from Core; otherwise the map opens
        // without those flags.
        if (completed > 0)
        {
            PlayerPrefs.SetInt("gotolevels", 1);
            PlayerPrefs.SetInt("lvlcomplete", completed);
        }
        Run("load Levels");
        return Get<createLvl>();
    }

    [Fact]
    public void BackFromAWonLevelTheMapMovesOnAndOffersTheNextLevel()
    {
        createLvl map = Map(4, 5, 5);
        // Three seconds let the map settle. Level 6, one past the completed 5, is then unlocked
        // and offered with 10 coins, and level 7 stays locked. The saved lvl becomes 5 and
        // gotolevels is cleared.
        Run("wait 3");
        Assert.False(LevelsMap.IsLevelLocked(6));
        Assert.True(LevelsMap.IsLevelLocked(7));
        Assert.True(map.panelGoToLevel.activeSelf);
        Assert.Equal("مرحله:6", map.txtLevelNumber.text);
        Assert.Equal("10", map.txtCoinLevel.text);
        Assert.Equal(5, Saved().lvl);
        Assert.Equal(0, PlayerPrefs.GetInt("gotolevels"));
    }

    [Fact]
    public void AMaxLevelOfThirtyUnlocksTheFirstTwoSeasons()
    {
        createLvl map = Map(30, 30);
        // Of the 56 month buttons, only indexes 0 and 2 are clickable at max level 30.
        for (int i = 0; i < 56; i++)
            Assert.Equal(i == 0 || i == 2, map.btnMonth[i].interactable);
        Assert.False(map.imgMonth[2].gameObject.activeSelf);
        Assert.True(map.imgMonth[4].gameObject.activeSelf);
    }

    [Fact]
    public void GoingToAnEarlierLevelOpensItsPanelAndPlaysIt()
    {
        createLvl map = Map(10, 10);
        // The map numbers levels from one, so map level 3 opens Core with the zero-based Grid.lvl
        // of 2.
        LevelsMap.GoToLevel(3);
        Assert.True(map.panelGoToLevel.activeSelf);
        Assert.Equal("مرحله:3", map.txtLevelNumber.text);
        Run("click createLvl.GoToScene Core", "wait 1");
        Assert.Equal(2, Get<Grid>().lvl);
    }

    [Fact]
    public void TheLastLevelOpensTheFinishPanel()
    {
        // With level 399 completed, the finish panel opens in place of the next-level panel.
        createLvl map = Map(399, 399, 399);
        Run("wait 3");
        Assert.True(map.panelFinishLevels.activeSelf);
        Assert.False(map.panelGoToLevel.activeSelf);
    }

    [Fact]
    public void EscapeGoesBackToTheMainMenu()
    {
        Map(1, 1);
        Run("key Escape", "wait 1");
        Assert.NotNull(Get<FreeCoinScript>());
        Assert.Null(Get<createLvl>());
    }
}
