/*
 * Drives the Core scene through whole levels and checks what the play screen, the save and
 * PlayerPrefs show afterwards. Each test opens a level with Play.Level, which takes a one-based
 * level, so the answers of level n sit at tWords[n - 1]. Words are dragged with Play.Drag and time
 * moves on through "wait" commands before the save is read back from disk. One-clue levels fill
 * row 0, two-clue levels fill rows 1 and 2, and three-clue levels fill rows 3 to 5.
 */
using System.Linq;
using System.Threading.Tasks;
using Assets.Scripts;
using UnityEngine;
using Xunit;

public class CoreTests : Play
{
    [Fact]
    public void TheTimeLeftOnATimedLevelIsAddedToTheScores()
    {
        Grid grid = Level(60);
        // After 5.5 seconds the timed level shows 02:55, that is 175 seconds left on a
        // three-minute clock.
        Run("wait 5.5");
        Assert.Equal("02:55", Get<WordGame>().chornometer.text);
        Drag(grid.tWords[59][0]);
        Run("wait 8");
        GameSaver save = Saved();
        // The win itself adds 60 * 2 + 7 = 127 and the 175 seconds still on the clock add 175 * 2
        // = 350, shown as "+350". The total of 477 goes to the overall, daily and weekly scores
        // alike.
        int score = 60 * 2 + 7 + 175 * 2;
        Assert.Equal((score, score, score), (save.ScoreCount, save.scoreDaily, save.scoreWeekly));
        Assert.Equal("+350", Get<WordGame>().timeRemainScoreTxt.text);
    }

    [Fact]
    public void AfterFiveMinutesOfPlayTheNextLevelShowsTheLocalAdOnce()
    {
        Grid grid = Level(5, s => s.PanelStatus = 1);
        // 299 seconds of play is just under five minutes, so this Next must not show the ad.
        Run("wait 299", "click Grid.next");
        Assert.False(grid.panelLocalAd.activeSelf);
        // Two more seconds make 301, past the mark, so this Next shows the ad and clears canShowAd
        // in the save.
        Run("wait 2", "click Grid.next");
        Assert.True(grid.panelLocalAd.activeSelf);
        Assert.False(Saved().canShowAd);
        // Hiding the panel by hand and pressing Next again shows that the cleared flag, not the
        // open panel, keeps the ad from a second showing.
        grid.panelLocalAd.SetActive(false);
        Run("click Grid.next");
        Assert.False(grid.panelLocalAd.activeSelf);
    }

    [Fact]
    public void ATwoClueLevelIsWonWithBothAnswersEachInItsRow()
    {
        Grid grid = Level(100);
        // The clue of a two-clue level is the part after the '$' in its question string, shown
        // converted in TaraneText2.
        Assert.Equal(grid.faHelpConvertQuestion(grid.qustion[99].Split('$')[1]), grid.TaraneText2.text);
        // Only the second answer is found here, so the level must not count as won yet.
        Drag(grid.tWords[99][1]);
        Run("wait 1");
        Assert.False(Get<WordGame>().WinIsTrue);
        Drag(grid.tWords[99][0]);
        Run("wait 1");
        // Each answer lands in its own row whatever order it was found in: answer 0 in row 1 and
        // answer 1 in row 2.
        Assert.Equal((grid.tWords[99][0], grid.tWords[99][1]), (Row(grid, 1), Row(grid, 2)));
        Assert.True(Get<WordGame>().WinIsTrue);
        Assert.Equal(100, Saved().maxLvl);
    }

    [Fact]
    public void AThreeClueLevelIsWonAndTheWordHintFillsTheChosenClue()
    {
        // Level 351 has three clues. 1000 coins and a word hint price of 200 make the hint's cost
        // readable in the save.
        Grid grid = Level(351, s => { s.CoinCount = 1000; s.coinOfKalame = 200; });
        Assert.True(grid.panelQuestionThird1.activeSelf && grid.panelQuestionThird2.activeSelf && grid.panelQuestionThird3.activeSelf);
        // Choosing clue 1 hides the first clue panel and leaves the second one shown.
        Run("click QuestionThirdController.BtnQuestion 1");
        Assert.Equal((false, true), (grid.panelQuestionThird1.activeSelf, grid.panelQuestionThird2.activeSelf));
        Run("click Grid.method 3", "wait 1");
        // The word hint fills the chosen clue's answer, tWords[350][1], into row 4, which is row 3
        // plus the clue index. It takes 1000 - 200 = 800 coins.
        Assert.Equal(grid.tWords[350][1], Row(grid, 4));
        Assert.Equal(800, Saved().CoinCount);
        foreach (string word in new[] { grid.tWords[350][0], grid.tWords[350][2] })
            Drag(word);
        Run("wait 1");
        // The remaining answer 0 lands in row 3, and the first clue panel shows again.
        Assert.Equal(grid.tWords[350][0], Row(grid, 3));
        Assert.True(grid.panelQuestionThird1.activeSelf);
        // A fresh load of the same level checks that dragging all three answers, with no hint,
        // raises maxLvl to 351 before any wait.
        Level(351);
        grid = Get<Grid>();
        foreach (string word in grid.tWords[350])
            Drag(word);
        Assert.Equal(351, Saved().maxLvl);
        Run("wait 1", "click Grid.next");
        // After Next, rows 3 to 5 join to an empty string, so the new level starts with no letters
        // left over from the last one.
        Assert.Equal("", string.Concat(Enumerable.Range(3, 3).Select(row => Row(grid, row))));
    }

    [Fact]
    public void OnAThreeClueLevelTheHintsLeaveEveryAnswerToBeFound()
    {
        Grid grid = Level(351, s => { s.CoinCount = 1000; s.coinOfKalame = 200; s.coinOfHazfHorof = 100; });
        // The word hint on clue 0 fills row 3 before the letter hint is asked for.
        Run("click QuestionThirdController.BtnQuestion 0", "click Grid.method 3", "wait 1");
        // The letter hint runs on a worker task, and Wait(5000) fails the test if it has not
        // returned within five seconds once the chosen clue is already solved.
        Assert.True(Task.Run(() => Run("click Grid.method 5")).Wait(5000));
        // Exactly one letter appears across rows 4 and 5 together.
        Assert.Single(Row(grid, 4) + Row(grid, 5));
        Run("click Grid.removeWordFunc");
        // The letter removal hides at least one tile. The drags below show that both unsolved
        // answers can still be spelled from the tiles that are left.
        Assert.Contains(grid.tiles, t => !t.gameObject.activeSelf);
        foreach (string word in grid.tWords[350].Skip(1))
            Drag(word);
        Run("wait 1");
        Assert.Equal((grid.tWords[350][1], grid.tWords[350][2]), (Row(grid, 4), Row(grid, 5)));
    }

    [Fact]
    public void TheTutorialRunsTheFirstTimeAndIsSavedAsSeenAtItsEnd()
    {
        // A default save written without Level leaves isCoreHelpSeen unset, so the tutorial starts
        // on load.
        Save(s => { });
        Run("load Core");
        CoreHelp help = Get<CoreHelp>();
        Assert.True(help.HelpPanel.activeSelf && help.step1.activeSelf);
        // The first step's Next button appears only after about four seconds.
        Run("wait 4.1");
        Assert.True(help.nextBtn.activeSelf);
        // Steps two to five each take a click and then a little over three seconds before the
        // following one is ready.
        for (int step = 0; step < 4; step++)
            Run("click CoreHelp.deActiveBtn", "wait 3.1");
        Assert.True(help.step5.activeSelf && help.handSalam.activeSelf);
        // Step five waits for the first level's answer to be dragged. The hand and step five then
        // give way to step six and its level button.
        Drag(Get<Grid>().tWords[0][0]);
        Run("wait 2");
        Assert.Equal((false, false, true, true), (help.step5.activeSelf, help.handSalam.activeSelf, help.step6.activeSelf, help.nextBtnLVL.activeSelf));
        Run("click CoreHelp.deActiveBtn");
        Assert.Equal((false, true, false), (help.step6.activeSelf, help.step7.activeSelf, help.nextBtnLVL.activeSelf));
        // Six more steps, each given eight seconds before its click, end the tutorial. The panel
        // hides and the tutorial is marked seen in the save.
        for (int step = 5; step < 11; step++)
            Run("wait 8", "click CoreHelp.deActiveBtn");
        Assert.False(help.HelpPanel.activeSelf);
        Assert.True(Saved().isCoreHelpSeen);
        // Loading Core again with the seen flag saved does not show the tutorial.
        Run("load Core");
        Assert.False(Get<CoreHelp>().HelpPanel.activeSelf);
    }

    [Fact]
    public void CoreTextFillsItsLabels()
    {
        // The server's per-four-levels prize, 50, is placed between two converted text pieces.
        Level(2, s => s.countCoinOfServerEach4Lvl = 50);
        CoreText text = Get<CoreText>();
        Assert.Equal("\uFEEA\uFEE0\uFEA3", text.errorNameokey.text);
        Assert.Equal(Fa.faConvert(" سکه جایزه بگیر") + "50" + Fa.faConvert("یک ویدئو ببین و "), text.each4lvlRequest.text);
        Assert.Equal(Fa.faConvert("سکه جایزه پرسون پرسون به شما") + "1000", text.FinishCoinFirstRequest.text);
    }

    [Fact]
    public void EscapeOpensTheBackPanel()
    {
        Level(2);
        Assert.False(Get<EnterCore>().panelBackToLvl.activeSelf);
        Run("key Escape");
        Assert.True(Get<EnterCore>().panelBackToLvl.activeSelf);
        Run("click Grid.closePanelBackToMain");
        Assert.False(Get<EnterCore>().panelBackToLvl.activeSelf);
        Run("key Escape", "click EnterCore.goToMainFunc Levels", "wait 1");
        Assert.NotNull(Get<createLvl>());
    }

    [Fact]
    public void EachHelpPanelOpensOnceAtItsLevel()
    {
        // Each pair names a level and the public Grid field holding the help panel expected there.
        // Reading the field by reflection lets one loop cover all five.
        foreach ((int level, string panel) in new[] { (3, "helpCoin"), (6, "helpReload"), (13, "helpBoxHarfVideo"), (16, "helpRanking"), (60, "helpTime") })
        {
            Level(level);
            GameObject shown = (GameObject)typeof(Grid).GetField(panel).GetValue(Get<Grid>());
            Assert.True(shown.activeSelf, panel);
            // Reloading Core on the same level finds the panel closed, so its first showing is
            // remembered across loads.
            Run("load Core", "wait 0.1");
            shown = (GameObject)typeof(Grid).GetField(panel).GetValue(Get<Grid>());
            Assert.False(shown.activeSelf, panel);
        }
    }

    [Fact]
    public void TheTwentiethLevelGivesItsPrize()
    {
        Grid grid = Level(20);
        Drag(grid.tWords[19][0]);
        Run("wait 10");
        Assert.True(grid.each20lvlPrizePanel.activeSelf);
        // The win's 10 coins plus the 100 of the twentieth-level prize.
        Assert.Equal(10 + 100, Saved().CoinCount);
    }

    [Fact]
    public void OfferPanelsOpenAtTheirMarks()
    {
        // With these four values set, the three offer panels open on level 40. The second load
        // raises each value by one, and none of the panels open.
        Grid grid = Level(40, s => { s.offStatus = 1; s.pishnahadVizhe = 30; s.nazarNumber = 7; s.takhfifStore = 32; });
        Run("wait 1.5");
        Assert.Equal((true, true, true), (grid.panelPishnadVizhe.activeSelf, grid.panelNazar.activeSelf, grid.panelNoticeTakhfifStore.activeSelf));
        grid = Level(40, s => { s.offStatus = 1; s.pishnahadVizhe = 31; s.nazarNumber = 8; s.takhfifStore = 33; });
        Run("wait 1.5");
        Assert.Equal((false, false, false), (grid.panelPishnadVizhe.activeSelf, grid.panelNazar.activeSelf, grid.panelNoticeTakhfifStore.activeSelf));
    }

    [Fact]
    public void NextLevelLeavesForTheMap()
    {
        Grid grid = Level(7);
        Drag(grid.tWords[6][0]);
        // The PlayerPrefs flags are read 0.52 seconds after the click, and the map is looked for
        // only after another 0.1 seconds.
        Run("wait 3", "click Grid.BtnNextLevel Levels", "wait 0.52");
        // These are the same gotolevels and lvlcomplete flags that MapTests sets to make the map
        // react to a won level. Here lvlcomplete holds the one-based number 7.
        Assert.Equal((1, 1, 7), (PlayerPrefs.GetInt("gotolevels"), PlayerPrefs.GetInt("gotolevelsFromCore"), PlayerPrefs.GetInt("lvlcomplete")));
        Run("wait 0.1");
        Assert.NotNull(Get<createLvl>());
    }
}
