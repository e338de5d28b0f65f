/*
 * Covers the Splash and Main scenes: the splash's resets, the sound setting and button clips, the
 * first-run help, the store, the free chest timer, channel and partner-app rewards, the update
 * intent, text conversion and the score log. Effects outside the scene, such as opened links and
 * Android intents, are read from console output captured with Log. Whether the partner app is
 * present comes from the ANDROID_PACKAGES environment variable, which Play's constructor empties
 * before each test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainTests : Play
{
    [Fact]
    public void TheSplashLoadsTheMainMenuAndResetsItsFlags()
    {
        // Nonzero chest step and timer values are saved so the splash can be seen resetting both
        // to zero.
        Save(s => { s.isMusicPlay = true; s.stepOfGetFreeCoin = 3; s.chornometrTimeRemain = 100; });
        Run("load Splash", "wait 4");
        Assert.NotNull(Get<FreeCoinScript>());
        Assert.Equal((0, 0L), (Saved().stepOfGetFreeCoin, Saved().chornometrTimeRemain));
        // Two objects carry AudioBackground, and exactly one of their sources is playing.
        AudioSource[] music = Player.objects.Where(go => go.GetComponent<AudioBackground>() != null).Select(go => go.GetComponent<AudioSource>()).ToArray();
        Assert.Equal(2, music.Length);
        Assert.Single(music, source => source.isPlaying);
    }

    [Fact]
    public void TheSoundSettingMutesAndUnmutes()
    {
        Run("load Main", "click AudioSetting.change");
        Assert.True(Saved().mute);
        Assert.True(Get<AudioSetting>().mutebtn.activeSelf);
        // The wait lets the unmute take effect before the mixer's current snapshot is compared.
        Run("click AudioSetting.change", "wait 0.1");
        Assert.False(Saved().mute);
        Assert.False(Get<AudioSetting>().mutebtn.activeSelf);
        Assert.Same(Get<AudioSetting>().unmute, UnityEngine.Audio.AudioMixerSnapshot.current);
    }

    [Fact]
    public void AButtonPlaysItsClip()
    {
        Run("load Main", "click AudioBtn.playClip");
        AudioBtn button = Get<AudioBtn>();
        Assert.True(button.audioSource.isPlaying);
        Assert.Same(button.audioClip, button.audioSource.clip);
    }

    [Fact]
    public void TheMainHelpShowsItsStepsTheFirstTimeOnly()
    {
        Run("load Main");
        MainSecneHelp help = Get<MainSecneHelp>();
        // Each test starts with a new save folder, so the help has never been seen and opens on
        // step one.
        Assert.Equal((true, true, true), (help.HelpPanel.activeSelf, help.step1.activeSelf, help.box.activeSelf));
        // The Next button appears after about three seconds.
        Run("wait 3.1");
        Assert.True(help.nextBtn.activeSelf);
        Run("click MainSecneHelp.deActiveBtn");
        Assert.Equal((false, true, false), (help.step1.activeSelf, help.step2.activeSelf, help.nextBtn.activeSelf));
        // After that click, loading Main again does not show the help.
        Run("load Main");
        Assert.False(Get<MainSecneHelp>().HelpPanel.activeSelf);
    }

    [Fact]
    public void TheStoreSwitchesPanelsAndTellsWhatWasBought()
    {
        Run("load Main", "click StoreScript.openStore", "click StoreScript.goToBuyCoin");
        StoreScript store = Get<StoreScript>();
        Assert.Equal((true, false, true), (store.panelStore.activeSelf, store.panelFreeCoin.activeSelf, store.panelBuyCoin.activeSelf));
        // After switching back to the free coin panel, the 1500-coin purchase writes its message:
        // converted text followed by the number.
        Run("click StoreScript.goToFreeCoin", "click StoreScript._Buy1500");
        Assert.Equal((true, false), (store.panelFreeCoin.activeSelf, store.panelBuyCoin.activeSelf));
        Assert.Equal(Fa.faConvert(" سکه به شما اضافه شد") + "1500", store.tozih.text);
    }

    [Fact]
    public void TheFreeChestCountsDownThenGivesItsCoins()
    {
        // Four seconds take the splash to Main, and one more second lets the chest set itself up.
        Run("load Splash", "wait 4", "wait 1");
        FreeChestCoin chest = Get<FreeChestCoin>();
        Assert.True(chest.freeCoinBtnActive.activeSelf);
        Run("click FreeChestCoin.getFreeCoin");
        // The first chest gives 40 coins, moves to step 1 and starts a 30-second countdown.
        Assert.Equal((40, 1), (Saved().CoinCount, Saved().stepOfGetFreeCoin));
        Assert.False(chest.freeCoinBtnActive.activeSelf);
        Assert.Equal("00:30", chest.chornometer.text);
        // After 5 seconds, getTime saves the 25 seconds still left as a long.
        Run("wait 5", "click FreeChestCoin.getTime");
        Assert.Equal(25L, Saved().chornometrTimeRemain);
        // 26 more seconds pass the end of the countdown, so the chest opens again and pays
        // countOfCoinFreeChest1.
        Run("wait 26");
        Assert.True(chest.freeCoinBtnActive.activeSelf);
        Run("click FreeChestCoin.getFreeCoin");
        Assert.Equal(40 + Saved().countOfCoinFreeChest1, Saved().CoinCount);
    }

    [Fact]
    public void AfterTheTenthChestTheMenuOffersFortyCoinsAgain()
    {
        // At step 9 the chest pays countOfCoinFreeChest9, here 60, and moves to step 10.
        Save(s => { s.stepOfGetFreeCoin = 9; s.countOfCoinFreeChest9 = 60; });
        Run("load Main", "wait 1", "click FreeChestCoin.getFreeCoin");
        Assert.Equal((60, 10), (Saved().CoinCount, Saved().stepOfGetFreeCoin));
        Run("load Main", "wait 1");
        // After the tenth chest the offer is 40 again, and the next opening returns to step 1: 60
        // + 40 = 100 coins.
        Assert.Equal("40", Get<FreeChestCoin>().freeCoinBtnTxt.text);
        Run("click FreeChestCoin.getFreeCoin");
        Assert.Equal((100, 1), (Saved().CoinCount, Saved().stepOfGetFreeCoin));
    }

    [Fact]
    public void JoiningTheChannelsOpensTheirLinksAndAddsCoins()
    {
        Run("load Main", "wait 1");
        // Each channel button logs an OpenURL line for its link, and after the wait both join
        // flags are saved.
        string log = Log(() => Run("click FreeCoinScript.instagram", "click FreeCoinScript.telegram", "wait 1.1"));
        Assert.Contains("OpenURL https://instagram.com/example_page", log);
        Assert.Contains("OpenURL https://t.me/example_channel", log);
        Assert.Equal((1, 1), (Saved().btnjoinInsta, Saved().btnjoinTelegram));
        // The two reward buttons together add 230 coins, which the Coin label shows as well.
        Run("click FreeCoinScript.btnInstaFunc", "click FreeCoinScript.btnTelegramFunc");
        Assert.Equal(230, Saved().CoinCount);
        Assert.Equal("230", Get<FreeCoinScript>().Coin.text);
    }

    [Fact]
    public void ThePartnerAppGivesCoinsOnlyWhenInstalledAfterTheFirstRun()
    {
        Run("load Main");
        Assert.False(Get<CheckInstallMrMokh>().panelTabrikInstall.activeSelf);
        // With the partner package listed, the next load opens the congratulation panel, and
        // closing it gives 1000 coins.
        Environment.SetEnvironmentVariable("ANDROID_PACKAGES", "ir.valnodex");
        Run("load Main");
        Assert.True(Get<CheckInstallMrMokh>().panelTabrikInstall.activeSelf);
        Run("click CheckInstallMrMokh.closeInstallTabrik");
        Assert.Equal(1000, Saved().CoinCount);
        // A further load does not open the panel again.
        Run("load Main");
        Assert.False(Get<CheckInstallMrMokh>().panelTabrikInstall.activeSelf);

        // A new save folder with the package still listed acts as a first run with the app already
        // installed. Two loads give neither the panel nor coins.
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N")));
        Run("load Main", "load Main");
        Assert.False(Get<CheckInstallMrMokh>().panelTabrikInstall.activeSelf);
        Assert.Equal(0, Saved().CoinCount);
    }

    [Fact]
    public void UpdatingOpensTheGamesStorePage()
    {
        Run("load Main");
        string log = Log(() => Run("click FreeCoinScript.updateCafe"));
        // The update button logs an Android VIEW intent for the game's store page, with the
        // store's package set on the intent.
        Assert.Matches("startActivity action=android.intent.action.VIEW data=bazaar://details\\?id=ir\\.valnodex\\.\\w+ package=com.farsitel.bazaar", log);
    }

    [Fact]
    public void ConvetToPerShowsItsTextConverted()
    {
        Run("load Main");
        ConvetToPer convert = Get<ConvetToPer>();
        // The typed mixed text is shown converted in t2 with its words in reverse order, and t1 is
        // hidden.
        Run("type RankingBtn.UserNameTxt سلام Ali 20", "wait 0.1");
        Assert.Equal("20 Ali \uFEE1\uFE8E\uFEE0\uFEB3", convert.t2.text);
        Assert.False(convert.t1.gameObject.activeSelf);
    }

    [Fact]
    public void ShowScoresLogsTheSavedCoinsAndScore()
    {
        Save(s => { s.CoinCount = 77; s.ScoreCount = 88; });
        string log = Log(() => Run("load Main", "wait 0.1"));
        // The saved coins and score are logged on one line, separated by spaces.
        Assert.Contains("77           88", log);
    }
}
