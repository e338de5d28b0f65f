/*
 * Plays the ranking boards, gift codes, config and version check against the local GameServer,
 * which serves its state from a JSON data file. EnterName opens the ranking panel, submits a name
 * and waits for the server. OwnServer starts a separate server on a new port for tests that need
 * empty boards or changed data, and stops it afterwards. One test points the game at a port with
 * nothing listening to see the offline panels.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ServerTests : Play
{
    static void EnterName(string name)
    {
        // The three-second wait gives the server round trip time to finish before the assertions.
        Run("wait 0.1", "click RankingBtn.openRankingPanelCore", "type RankingBtn.UserNameTxt " + name, "click RankingBtn.checkUserNameAndEnterToRank", "wait 3");
    }

    /// <summary>Runs the test against a server of its own, so that its boards start empty.</summary>
    static void OwnServer(Action test, string data = null)
    {
        // A fresh port keeps this server apart from the shared one.
        int port = FreePort();
        string file = Path.Combine(AppContext.BaseDirectory, "server-data.json");
        // Given data is written to a temporary file, so the shared data file stays as it is.
        if (data != null)
        {
            file = Path.GetTempFileName();
            File.WriteAllText(file, data);
        }
        GameServer server = new GameServer(port, file);
        server.Start();
        // Points the game at this server. The next test's constructor points it back at the shared
        // one.
        Redirect(port);
        try
        {
            test();
        }
        finally
        {
            // Stopped in finally, so a failing assertion still frees the port.
            server.Stop();
        }
    }

    [Fact]
    public void AShortNameOpensTheNameError()
    {
        Run("load Main");
        // Two letters are too short, so the error panel opens and no user name is saved.
        EnterName("ab");
        Assert.True(Get<RankingBtn>().panelErroName.activeSelf);
        Assert.Equal("", Saved().user);
    }

    [Fact]
    public void APlayerEntersTheBoardsAndABetterPlayerRanksAbove()
    {
        OwnServer(() =>
        {
            Save(s => { s.ScoreCount = 120; s.scoreDaily = 30; s.scoreWeekly = 60; });
            Run("load Main");
            EnterName("Sara");
            // A nonempty id from the server is saved along with the name.
            Assert.NotEqual("", Saved().id);
            Ranking ranking = Get<Ranking>();
            Assert.Equal(("Sara", "120"), (ranking.Rank1.text, ranking.score1.text));
            Assert.Equal("Sara.1", ranking.Rank11.text);
            // The daily and weekly boards are each filled from their own saved score.
            Run("click RankingBtn.showRankingDaily", "wait 3");
            Assert.Equal(("Sara", "30"), (Get<RankingDaily>().Rank1.text, Get<RankingDaily>().score1.text));
            Run("click RankingBtn.showRankingWeekly", "wait 3");
            Assert.Equal(("Sara", "60"), (Get<RankingWeekly>().Rank1.text, Get<RankingWeekly>().score1.text));
            Assert.Equal((true, false), (Get<RankingBtn>().panelRanking.activeSelf, Get<RankingBtn>().waitPanel.activeSelf));
            Run("click Ranking.closePanelErrorNet");
            Assert.False(Get<RankingBtn>().panelRanking.activeSelf);

            // A new save folder and a host reset act as a second player on the same server, which
            // still holds the first player's entry.
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N")));
            Player.Reset();
            Save(s => s.ScoreCount = 500);
            Run("load Main");
            EnterName("Omid");
            ranking = Get<Ranking>();
            // The second player's 500 ranks above the first player's 120.
            Assert.Equal(("Omid", "500", "Sara", "120"), (ranking.Rank1.text, ranking.score1.text, ranking.Rank2.text, ranking.score2.text));
        });
    }

    [Fact]
    public void AGiftCodeAddsItsCoinsOnceAndAnUnknownCodeNothing()
    {
        // Code 9999 is unknown to the server data and gets the error text.
        Run("load Main", "wait 2", "type FreeCoinScript.UserTxt 9999", "click FreeCoinScript.useGiftCodeBtn", "wait 0.5");
        FreeCoinScript free = Get<FreeCoinScript>();
        Assert.True(free.textDialogFalseAddGift.gameObject.activeSelf);
        Assert.Equal(Fa.faConvert("کدت اشتباهه"), free.textDialogFalseAddGift.text);
        // Code 1234 is worth 500 coins in the server data, and the coins are saved once OK is
        // clicked.
        Run("click FreeCoinScript.closePanelGift", "type FreeCoinScript.UserTxt 1234", "click FreeCoinScript.useGiftCodeBtn", "wait 0.5");
        Assert.True(free.PanelGift.activeSelf);
        Assert.False(free.textDialogFalseAddGift.gameObject.activeSelf);
        Assert.Equal("500", free.textDialogCoinNumber.text);
        Run("click FreeCoinScript.OKBtnPanelGift");
        Assert.Equal(500, Saved().CoinCount);
        // Using the same code again opens the repeated-code panel and adds nothing.
        Run("click FreeCoinScript.useGiftCodeBtn", "wait 0.5");
        Assert.True(free.PanelGiftRepeteadCode.activeSelf);
        Assert.Equal(500, Saved().CoinCount);
    }

    [Fact]
    public void TheConfigSetsTheStorePricesAndTheHintPrices()
    {
        Run("load Main", "wait 2");
        StoreText store = Get<StoreText>();
        // Store prices, discount badges and the channel link all come from the server config.
        Assert.Equal(Fa.faConvert("تومان") + "5000", store.price1500.text);
        Assert.Equal((true, false, true), (store.Takhfif1500.activeSelf, store.Takhfif10000.activeSelf, store.Takhfif25000.activeSelf));
        Assert.Equal("https://t.me/example_channel", Saved().telegramLink);
        Level(1, s => s.CoinCount = 1000);
        Run("click Grid.method 1", "click Grid.removeWordFunc");
        // Level sets no hint prices here, so the 50 for the letter and the 100 for the removal
        // come from the config: 1000 - 50 - 100 = 850.
        Assert.Equal(1000 - 50 - 100, Saved().CoinCount);
    }

    [Fact]
    public void ANewerVersionOnTheServerTurnsOnTheUpdateButton()
    {
        Run("load Main", "wait 0.1");
        Assert.True(Get<FreeCoinScript>().updateBtn.interactable);
        // The same data with version 8 changed to 7 turns the update button off, while the shared
        // data with 8 leaves it on.
        string data = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "server-data.json")).Replace("\"version\": 8", "\"version\": 7");
        OwnServer(() =>
        {
            Run("load Main", "wait 0.1");
            Assert.False(Get<FreeCoinScript>().updateBtn.interactable);
        }, data);
    }

    [Fact]
    public void WithTheServerDownTheRankingShowsNoInternet()
    {
        // A freshly picked free port has nothing listening, so every request fails.
        Redirect(FreePort());
        Run("load Main");
        EnterName("Sara");
        Assert.True(Get<Ranking>().NoInternet.activeSelf);
        Run("click RankingBtn.showRankingDaily", "wait 3");
        Assert.True(Get<RankingDaily>().NoInternet.activeSelf);
        Run("click Ranking.closePanelErrorNet");
        // Closing the error panel hides the ranking panel, and the weekly board, never opened,
        // shows no offline panel.
        Assert.Equal((false, false), (Get<RankingBtn>().panelRanking.activeSelf, Get<RankingWeekly>().NoInternet.activeSelf));
    }
}
