/*
 * Keeps the player's progress in one XML file and prepares a text data file when the game starts.
 * GameSaver holds the live values as public fields that other scripts change directly.
 * SaveGameData copies those fields into a LvlData through its setters and serializes it with
 * DataContractSerializer, and LoadGameData reverses the copy. SaveClass, a MonoBehaviour, builds
 * the GameSaver in Awake, where InitializeGame loads or creates the save and applies the daily and
 * weekly resets. On Android, Awake then copies Omomi.txt from the streaming assets into the
 * persistent data folder and lets a local Omomi1.txt replace it. Last, it takes maxLvl from
 * PlayerPrefs and saves again.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using UnityEngine;

/// <summary>
/// The class has [Serializable] and no [DataContract], so DataContractSerializer writes every
/// instance field, private ones included, and names each element after its field. A field's name is
/// therefore part of the file format: after a rename, an existing save no longer supplies that
/// value under the new name.
/// </summary>
[Serializable]
public class LvlData 
{
 /// <summary>
 /// A field is persisted only if SaveGameData passes a value into it, and restored only if
 /// LoadGameData reads it back out. A field without that round trip is still written to the file,
 /// but with its type's default (0, false, null, or DateTime.MinValue).
 /// </summary>
 private int maxLvl;
 private int ScoreCount;
 private int coinCount;
 private int ScoreCountEachLvl;
 private int coinCountEachLvl;
 private string user;
 private string id;
 private int version;
 private int levelNumber;
 private bool nazar;
 private bool enableNotification;
 private int nazarNumber;
 /// <summary>
 /// first and mute are public, yet GameSaver still goes through Setfirst and SetMute; both paths
 /// write the same field.
 /// </summary>
 public bool first;
 public bool mute;
 private  int btnjoinInsta;
 private  int musicNum;
 private  int btnjoinTelegram;
 private  int btnShareGame;
 public string DateTapsell;
 private  int panelNumberOmomi;
 private  bool FirstVersionShow;
 private  bool FirstOurOtherGameShow;
 public  int OurOtherGameShowCount;
 private  int pishnahadVizhe;

 private  int countOfDoublePrize;
 private  int giftCode;
 private int scoreDaily;
 private int scoreWeekly;
 /// <summary>
 /// startOfWeek and dateOfToday carry the markers that InitializeGame compares with DateTime.Today
 /// to decide the weekly and daily resets.
 /// </summary>
 private DateTime startOfWeek;
 private DateTime dateOfToday;
 private DateTime tapsellTimeStart;
 
 private bool isGameStartedForTheFirstTime;
 private bool isUpdate1GameStartedForTheFirstTime;
 private float musicVolume;
 private int countOfLvlPlayed;

 private bool weeklyGift,dailyGift;
 private bool getScreenShotPrize;
 private int levelNumberOmomi;
 private bool getPrizeFirstCoinFinish ;
 private bool isMainHelpSeen,isLvlHelpSeen,isCoreHelpSeen;
 private int countOfCoin;
 private int offerPrice;
 private int realPrice;
 private int storeText1500;
 private int storeText10000;
 private int storeText25000;
 private int storeText70000;
 private int storeText200000;
 private int takhfifTag1500;
 private int takhfifTag10000;
 private int takhfifTag25000;
 private int takhfifTag70000;
 private int takhfifTag200000;

 private int offStatus;
 private int PanelStatus;
 private string telegramLink;
 private string instagramLink;
 private string Picture;
 private string PictureLink;
 private string finishTime;
 private int maxlevelNumberOmomi;
 private int countOfCoinRecovery;
 private int countOfScoreRecovery;
 private string email;
 private string password;
 private string phoneNumber;
 private int countSeenSarnakh;
 private int countEach4Lvl;
 private bool isChornometrStart;
 private bool  daily;
 private bool weekly;
 private int coinOfHazfHorof;
 private int coinOfKalame;
 private int coinOfSarNakh;
 private int coinOfHarf;
 private bool canShowAd;
 private int takhfifStore;
 private int panelNumberLvlScene;
 private bool isInstallMrMokh;
 private bool isInstallMrMokhFirstTime;
 private bool isInstallMrMokhFirstTimeTrue;
 private bool isMusicPlay;
 private bool isTimeDeactiveForEver;
 private int lvl;
 private int countCoinOfServerEach4Lvl;
 private bool isAppInstallLocallAd;
 private bool isNameChanged;
 private int stepOfGetFreeCoin;

 /// <summary>
 /// Stored as a long, unlike the int counters around it; it round-trips through
 /// SetChornometrTimeRemain and GetChornometrTimeRemain without conversion.
 /// </summary>
 private long chornometrTimeRemain;
 private int countOfCoinFreeChest1;
 private int countOfCoinFreeChest2;
 private int countOfCoinFreeChest3;
 private int countOfCoinFreeChest4;
 private int countOfCoinFreeChest5;
 private int countOfCoinFreeChest6;
 private int countOfCoinFreeChest7;
 private int countOfCoinFreeChest8;
 private int countOfCoinFreeChest9;
 private bool isUserPurchase;
 private bool isUserSeenVideoHarf;
 
 private bool isCoinHelpSeen , isTimeHelpSeen ,  isReloadHelpSeen ,isRankingHelpSeen  ,isHarfVideoHelpSeen  , isDoubleVideoHelpSeen  ;



 /// <summary>
 /// Each accessor pair below follows the same store-and-return pattern. The method names are not
 /// cased consistently (Setlvl, SetcountOfCoinFreeChest1, Getpanelnumberomomi), so callers must use
 /// the exact spelling.
 /// </summary>
 public void SetIsUserSeenVideoHarf (bool isUserSeenVideoHarf)
 {
  this.isUserSeenVideoHarf = isUserSeenVideoHarf ; 
 }
 public bool GetIsUserSeenVideoHarf ()
 {
  return isUserSeenVideoHarf;
 }
 public void SetIsHarfVideoHelpSeen (bool isHarfVideoHelpSeen)
 {
  this.isHarfVideoHelpSeen = isHarfVideoHelpSeen;
 }
 public bool GetIsHarfVideoHelpSeen ()
 {
  return isHarfVideoHelpSeen;
 }
 public void SetIsDoubleVideoHelpSeen (bool isDoubleVideoHelpSeen)
 {
  this.isDoubleVideoHelpSeen = isDoubleVideoHelpSeen;
 }
 public bool GetIsDoubleVideoHelpSeen ()
 {
  return isDoubleVideoHelpSeen;
 }
 public void SetIsUserPurchase (bool isUserPurchase)
 {
  this.isUserPurchase = isUserPurchase;
 }
 public bool GetIsUserPurchase ()
 {
  return isUserPurchase;
 }
 public void SetcountOfCoinFreeChest1 (int countOfCoinFreeChest1)
 {
  this.countOfCoinFreeChest1 = countOfCoinFreeChest1 ;
 }
 public int GetcountOfCoinFreeChest1 ()
 {
  return countOfCoinFreeChest1;
 }
 public void SetcountOfCoinFreeChest2 (int countOfCoinFreeChest2)
 {
  this.countOfCoinFreeChest2 = countOfCoinFreeChest2 ;
 }
 public int GetcountOfCoinFreeChest2 ()
 {
  return countOfCoinFreeChest2;
 }
 public void SetcountOfCoinFreeChest3 (int countOfCoinFreeChest3)
 {
  this.countOfCoinFreeChest3 = countOfCoinFreeChest3 ;
 }
 public int GetcountOfCoinFreeChest3 ()
 {
  return countOfCoinFreeChest3;
 }
 public void SetcountOfCoinFreeChest4 (int countOfCoinFreeChest4)
 {
  this.countOfCoinFreeChest4 = countOfCoinFreeChest4 ;
 }
 public int GetcountOfCoinFreeChest4 ()
 {
  return countOfCoinFreeChest4;
 }
 public void SetcountOfCoinFreeChest5 (int countOfCoinFreeChest5)
 {
  this.countOfCoinFreeChest5 = countOfCoinFreeChest5 ;
 }
 public int GetcountOfCoinFreeChest5 ()
 {
  return countOfCoinFreeChest5;
 }
 public void SetcountOfCoinFreeChest6 (int countOfCoinFreeChest6)
 {
  this.countOfCoinFreeChest6 = countOfCoinFreeChest6 ;
 }
 public int GetcountOfCoinFreeChest6 ()
 {
  return countOfCoinFreeChest6;
 }
 public void SetcountOfCoinFreeChest7 (int countOfCoinFreeChest7)
 {
  this.countOfCoinFreeChest7 = countOfCoinFreeChest7 ;
 }
 public int GetcountOfCoinFreeChest7 ()
 {
  return countOfCoinFreeChest7;
 }
 public void SetcountOfCoinFreeChest8 (int countOfCoinFreeChest8)
 {
  this.countOfCoinFreeChest8 = countOfCoinFreeChest8 ;
 }
 public int GetcountOfCoinFreeChest8 ()
 {
  return countOfCoinFreeChest8;
 }
 public void SetcountOfCoinFreeChest9 (int countOfCoinFreeChest9)
 {
  this.countOfCoinFreeChest9 = countOfCoinFreeChest9 ;
 }
 public int GetcountOfCoinFreeChest9 ()
 {
  return countOfCoinFreeChest9;
 }
 
 public void SetChornometrTimeRemain (long chornometrTimeRemain)
 {
  this.chornometrTimeRemain = chornometrTimeRemain ;
 }
 
 public long GetChornometrTimeRemain ()
 {
  return chornometrTimeRemain;
 }
 public void SetStepOfGetFreeCoin (int stepOfGetFreeCoin)
 {
   this.stepOfGetFreeCoin = stepOfGetFreeCoin ;
  
 }
 public int GetStepOfGetFreeCoin ()
 {
  return stepOfGetFreeCoin ;
 }
 public void SetIsNameChanged (bool isNameChanged)
 {
  this.isNameChanged = isNameChanged;
 }
 public bool GetIsNameChanged ()
 {
  return isNameChanged;
 }
 
 
 
 public void SetIsCoinHelpSeen (bool isCoinHelpSeen)
 {
  this.isCoinHelpSeen = isCoinHelpSeen;
 }
 public bool GetIsCoinHelpSeen ()
 {
  return isCoinHelpSeen;
 }
 
 public void SetIsTimeHelpSeen (bool isTimeHelpSeen)
 {
  this.isTimeHelpSeen = isTimeHelpSeen;
 }
 public bool GetIsTimeHelpSeen ()
 {
  return isTimeHelpSeen;
 }
 
 public void SetIsReloadHelpSeen (bool isReloadHelpSeen)
 {
  this.isReloadHelpSeen = isReloadHelpSeen;
 }
 public bool GetIsReloadHelpSeen ()
 {
  return isReloadHelpSeen;
 }
 
 public void SetIsRankingHelpSeen (bool isRankingHelpSeen)
 {
  this.isRankingHelpSeen = isRankingHelpSeen;
 }
 public bool GetIsRankingHelpSeen ()
 {
  return isRankingHelpSeen;
 }
 public void SetIsAppInstallLocallAd (bool isAppInstallLocallAd)
 {
  this.isAppInstallLocallAd =  isAppInstallLocallAd;
 }
 public bool GetIsAppInstallLocallAd ()
 {
  return isAppInstallLocallAd;
 }
 public void SetCountCoinOfServerEach4Lvl (int countCoinOfServerEach4Lvl)
 {
   this.countCoinOfServerEach4Lvl = countCoinOfServerEach4Lvl;
  
 }
 public int GetCountCoinOfServerEach4Lvl ()
 {
  return countCoinOfServerEach4Lvl;
 }
 
 public void Setlvl (int lvl)
 {
  this.lvl = lvl;
 }
 public int Getlvl ()
 {
  return lvl;
 }
 
 public void SetIsTimeDeactiveForEver (bool isTimeDeactiveForEver)
 {
  this.isTimeDeactiveForEver = isTimeDeactiveForEver;
 }
 public bool GetIsTimeDeactiveForEver ()
 {
  return isTimeDeactiveForEver;
 }
 
 public void SetIsMusicPlay (bool isMusicPlay)
 {
  this.isMusicPlay = isMusicPlay;
 }
 public bool GetIsMusicPlay ()
 {
  return isMusicPlay;
 }
 public void SetIsInstallMrMokhFirstTimeTrue (bool isInstallMrMokhFirstTimeTrue)
 {
  this.isInstallMrMokhFirstTimeTrue = isInstallMrMokhFirstTimeTrue;
 }
 public bool GetIsInstallMrMokhFirstTimeTrue ()
 {
  return isInstallMrMokhFirstTimeTrue;
 }
 public void SetIsInstallMrMokhFirstTime (bool isInstallMrMokhFirstTime)
 {
  this.isInstallMrMokhFirstTime = isInstallMrMokhFirstTime;
 }
 
 public bool GetIsInstallMrMokhFirstTime ()
 {
  return isInstallMrMokhFirstTime;
 }
 public void SetIsInstallMrMokh (bool isInstallMrMokh)
 {
  this.isInstallMrMokh = isInstallMrMokh;
 }
 public bool GetIsInstallMrMokh ()
 {
  return isInstallMrMokh;
 }
 
 
 public void SetPanelNumberLvlScene (int panelNumberLvlScene)
 {
   this.panelNumberLvlScene = panelNumberLvlScene;
  
 }
 public int GetPanelNumberLvlScene ()
 {
  return panelNumberLvlScene ;
 }

 public void SetTakhfifStore (int takhfifStore)
 {
  this.takhfifStore = takhfifStore ;
 }
 public int GetTakhfifStore ()
 {
  return takhfifStore ;
 }
 
 public void SetBtnShareGame (int btnShareGame)
 {
  this.btnShareGame = btnShareGame ;
 }
 public int GetBtnShareGame ()
 {
  return btnShareGame ;
 }
 public void SetCanShowAd (bool canShowAd )
 {
  this.canShowAd = canShowAd  ;
 }
 public bool GetCanShowAd ()
 {
  return canShowAd ;
 }
 public void SetCoinOfHazfHorof (int coinOfHazfHorof)
 {
  this.coinOfHazfHorof = coinOfHazfHorof ;
 }
 public int GetCoinOfHazfHorof ()
 {
  return coinOfHazfHorof ;
 }
 public void SetCoinOfKalame (int coinOfKalame)
 {
  this.coinOfKalame = coinOfKalame ;
 }
 public int GetCoinOfKalame ()
 {
  return coinOfKalame ;
 }
 public void SetCoinOfSarNakh (int coinOfSarNakh)
 {
  this.coinOfSarNakh = coinOfSarNakh ;
 }
 public int GetCoinOfSarNakh ()
 {
  return coinOfSarNakh ;
 }
 public void SetCoinOfHarf (int coinOfHarf)
 {
  this.coinOfHarf = coinOfHarf ;
 }
 public int GetCoinOfHarf ()
 {
  return coinOfHarf ;
 }
 public void SetTelegramLink (string telegramLink)
 {
  this.telegramLink = telegramLink ;
 }
 public string GetTelegramLink ()
 {
  return telegramLink ;
 }
 public void SetInstagramLink (string instagramLink)
 {
  this.instagramLink = instagramLink ;
 }
 public string GetInstagramLink ()
 {
  return instagramLink ;
 }
 public void SetPicture (string Picture)
 {
  this.Picture = Picture ;
 }
 public string GetPicture ()
 {
  return Picture ;
 }
 public void SetPictureLink (string PictureLink)
 {
  this.PictureLink = PictureLink ;
 }
 public string GetPictureLink ()
 {
  return PictureLink ;
 }
 public void SetFinishTime (string finishTime)
 {
  this.finishTime = finishTime ;
 }
 public string GetFinishTime ()
 {
  return finishTime ;
 }
 public void SetOffStatus (int offStatus)
 {
  this.offStatus = offStatus ;
 }
 public int GetOffStatus ()
 {
  return offStatus ;
 }
 public void SetPanelStatus (int PanelStatus)
 {
  this.PanelStatus = PanelStatus ;
 }
 public int GetPanelStatus ()
 {
  return PanelStatus ;
 }
 
 public void SetDaily (bool daily)
 {
  this.daily = daily ;
 }
 public bool GetDaily ()
 {
  return daily ;
 }
 public void SetWeekly (bool weekly)
 {
  this.weekly = weekly ;
 }
 public bool GetWeekly ()
 {
  return weekly ;
 }
 
 public void SetIsChornometrStart (bool isChornometrStart)
 {
  this.isChornometrStart = isChornometrStart ;
 }
 public bool GetIsChornometrStart ()
 {
  return isChornometrStart ;
 }
 public void SetCountEach4Lvl (int countEach4Lvl)
 {
  this.countEach4Lvl = countEach4Lvl ;
 }
 public int GetCountEach4Lvl ()
 {
  return countEach4Lvl ;
 }
 
 
 public void SetCountSeenSarnakh (int countSeenSarnakh)
 {
  this.countSeenSarnakh = countSeenSarnakh ;
 }
 public int GetCountSeenSarnakh ()
 {
  return countSeenSarnakh ;
 }
 public void SetEmail (string email)
 {
  this.email = email ;
 }
 public string GetEmail ()
 {
  return email ;
 }
 public void SetPassword (string password)
 {
  this.password = password ;
 }
 public string GetPassword ()
 {
  return password ;
 }
 public void SetPhoneNumber (string phoneNumber)
 {
  this.phoneNumber = phoneNumber ;
 }
 public string GetPhoneNumber ()
 {
  return phoneNumber ;
 }
 public void SetMaxlevelNumberOmomi (int maxlevelNumberOmomi)
 {
  this.maxlevelNumberOmomi = maxlevelNumberOmomi ;
 }
 public int GetMaxlevelNumberOmomi ()
 {
  return maxlevelNumberOmomi ;
 }
 public void SetCountOfScoreRecovery (int countOfScoreRecovery)
 {
  this.countOfScoreRecovery = countOfScoreRecovery ;
 }
 public int GetCountOfScoreRecovery ()
 {
  return countOfScoreRecovery ;
 }
 public void SetCountOfCoinRecovery (int countOfCoinRecovery)
 {
  this.countOfCoinRecovery = countOfCoinRecovery ;
 }
 public int GetCountOfCoinRecovery ()
 {
  return countOfCoinRecovery ;
 }
 public void SetCountOfCoin (int countOfCoin)
 {
  this.countOfCoin = countOfCoin ;
 }
 public int GetCountOfCoin ()
 {
  return countOfCoin ;
 }
 public void SetOfferPrice (int offerPrice)
 {
  this.offerPrice = offerPrice ;
 }
 public int GetOfferPrice ()
 {
  return offerPrice ;
 }
 public void SetRealPrice (int realPrice)
 {
  this.realPrice = realPrice ;
 }
 public int GetRealPrice ()
 {
  return realPrice ;
 }
 public void SetStoreText1500 (int storeText1500)
 {
  this.storeText1500 = storeText1500 ;
 }
 public int GetStoreText1500 ()
 {
  return storeText1500 ;
 }
 public void SetStoreText10000 (int storeText10000)
 {
  this.storeText10000 = storeText10000 ;
 }
 public int GetStoreText10000 ()
 {
  return storeText10000 ;
 }
 public void SetStoreText25000 (int storeText25000)
 {
  this.storeText25000 = storeText25000 ;
 }
 public int GetStoreText25000 ()
 {
  return storeText25000 ;
 }
 public void SetStoreText70000 (int storeText70000)
 {
  this.storeText70000 = storeText70000 ;
 }
 public int GetStoreText70000 ()
 {
  return storeText70000 ;
 }
 public void SetStoreText200000 (int storeText200000)
 {
  this.storeText200000 = storeText200000 ;
 }
 public int GetStoreText200000 ()
 {
  return storeText200000 ;
 }
 public void SetTakhfifTag1500 (int takhfifTag1500)
 {
  this.takhfifTag1500 = takhfifTag1500 ;
 }
 public int GetTakhfifTag1500 ()
 {
  return takhfifTag1500 ;
 }
 public void SetTakhfifTag10000 (int takhfifTag10000)
 {
  this.takhfifTag10000 = takhfifTag10000 ;
 }
 public int GetTakhfifTag10000 ()
 {
  return takhfifTag10000 ;
 }
 public void SetTakhfifTag25000 (int takhfifTag25000)
 {
  this.takhfifTag25000 = takhfifTag25000 ;
 }
 public int GetTakhfifTag25000 ()
 {
  return takhfifTag25000 ;
 }
 public void SetTakhfifTag70000 (int takhfifTag70000)
 {
  this.takhfifTag70000 = takhfifTag70000 ;
 }
 public int GetTakhfifTag70000 ()
 {
  return takhfifTag70000 ;
 }
 public void SetTakhfifTag200000 (int takhfifTag200000)
 {
  this.takhfifTag200000 = takhfifTag200000 ;
 }
 public int GetTakhfifTag200000 ()
 {
  return takhfifTag200000 ;
 }
 public void SetIsMainHelpSeen(bool isMainHelpSeen)
 {
  this.isMainHelpSeen = isMainHelpSeen;
 }
 public bool GetIsMainHelpSeen()
 {
  return isMainHelpSeen ;
 }
 public void SetIsLvlHelpSeen(bool isLvlHelpSeen)
 {
  this.isLvlHelpSeen= isLvlHelpSeen;
 }
 public bool GetIsLvlHelpSeen()
 {
  return isLvlHelpSeen ;
 }
 public void SetIsCoreHelpSeen(bool isCoreHelpSeen)
 {
  this.isCoreHelpSeen = isCoreHelpSeen;
 }
 public bool GetIsCoreHelpSeen()
 {
  return isCoreHelpSeen ;
 }
 public void SetGetPrizeFirstCoinFinish (bool getPrizeFirstCoinFinish)
 {
  this.getPrizeFirstCoinFinish = getPrizeFirstCoinFinish ;
 }
 public bool GetGetPrizeFirstCoinFinish ()
 {
  return getPrizeFirstCoinFinish ;
 }
 public void SetLevelNumberOmomi (int levelNumberOmomi)
 {
  this.levelNumberOmomi = levelNumberOmomi ;
 }
 public int GetLevelNumberOmomi ()
 {
  return levelNumberOmomi ;
 }
 public void SetGetScreenShotPrize (bool getScreenShotPrize)
 {
  this.getScreenShotPrize = getScreenShotPrize ;
 }
 public bool GetGetScreenShotPrize ()
 {
  return getScreenShotPrize ;
 }
 public void SetWeeklyGift (bool weeklyGift)
 {
  this.weeklyGift = weeklyGift;
 }
 public bool GetWeeklyGift ()
 {
  return weeklyGift;
 }
 public void SetDailyGift (bool dailyGift)
 {
  this.dailyGift = dailyGift ;
 }
 public bool GetDailyGift ()
 {
  return dailyGift ;
 }
 public void SetTapsellTimeStart (DateTime tapsellTimeStart)
 {
  this.tapsellTimeStart = tapsellTimeStart ;
 }

 public DateTime GetTapsellTimeStart ()
 {
  return tapsellTimeStart ;
 }
 
 public void SetCountOfLvlPlayed (int countOfLvlPlayed)
 {
  this.countOfLvlPlayed = countOfLvlPlayed ;
 }
 public int GetCountOfLvlPlayed ()
 {
  return countOfLvlPlayed ;
 }

 public void SetStartOfWeek (DateTime startOfWeek)
 {
  this.startOfWeek = startOfWeek ;
 }
 public DateTime GetStartOfWeek ()
 {
  return startOfWeek ;
 }

 public void SetDateOfToday (DateTime dateOfToday)
 {
  this.dateOfToday = dateOfToday ;
 }
 public DateTime GetDateOfToday ()
 {
  return dateOfToday ;
 }
 public void SetScoreWeekly(int scoreWeekly)
 {
  this.scoreWeekly = scoreWeekly ;
 }

 public int GetScoreWeekly ()
 {
  return scoreWeekly ;
 }
 public void SetScoreDaily(int scoreDaily)
 {
  this.scoreDaily = scoreDaily ;
 }

 public int GetScoreDaily ()
 {
  return scoreDaily ;
 }

 public void SetCountOfDoublePrize(int countOfDoublePrize)
 {
  this.countOfDoublePrize = countOfDoublePrize ;
 }

 public int GetCountOfDoublePrize ()
 {
  return countOfDoublePrize ;
 }
 public void SetScoreCountEachLvl(int  ScoreCountEachLvl)
 {
  this.ScoreCountEachLvl = ScoreCountEachLvl ;
 }
 public int GetScoreCountEachLvl ()
 {
  return ScoreCountEachLvl ;
 }
 public void SetPishnahadVizhe(int  pishnahadVizhe)
 {
  this.pishnahadVizhe = pishnahadVizhe ;
 }
 public int GetPishnahadVizhe ()
 {
  return pishnahadVizhe ;
 }
 public void SetisUpdate1GameStartedForTheFirstTime(bool  isUpdate1GameStartedForTheFirstTime)
 {
  this.isUpdate1GameStartedForTheFirstTime = isUpdate1GameStartedForTheFirstTime;
 }
 public bool GetisUpdate1GameStartedForTheFirstTime ()
 {
  return isUpdate1GameStartedForTheFirstTime ;
 }
 public void SetFirstVersionShow(bool  FirstVersionShow)
 {
  this.FirstVersionShow = FirstVersionShow ;
 }
 public bool GetFirstVersionShow ()
 {
  return FirstVersionShow ;
 }
 
 public void SetFirstOurOtherGameShow(bool  FirstOurOtherGameShow)
 {
  this.FirstOurOtherGameShow = FirstOurOtherGameShow ;
 }
 
 public  bool GetFirstOurOtherGameShow ()
 {
  return FirstOurOtherGameShow ;
 }
 public void SetGiftCode(int  giftCode)
 {
  this.giftCode = giftCode ;
 }
 public int GetGiftCode ()
 {
  return giftCode ;
 }
 
 public void SetOurOtherGameShowCount(int  OurOtherGameShowCount)
 {
  this.OurOtherGameShowCount = OurOtherGameShowCount ;
 }
 public int GetOurOtherGameShowCount ()
 {
  return OurOtherGameShowCount ;
 }
 public void SetPanelNumberOmomi (int panelNumberOmomi)
 {
   this.panelNumberOmomi = panelNumberOmomi;
  
 }
 /// <summary>
 /// Lower-case getter that pairs with SetPanelNumberOmomi; both refer to panelNumberOmomi.
 /// </summary>
 public int Getpanelnumberomomi ()
 {
  return panelNumberOmomi ;
 }
 
 
 /// <summary>
 /// The parameter name differs from the field, so the field is assigned without this.
 /// </summary>
 public void SetBtnJoinInsta (int btnjoin)
 {
  btnjoinInsta = btnjoin ;
 }
 public int GetBtnJoinInsta ()
 {
  return btnjoinInsta ;
 }
 public void SetBtnJoinTelegram (int btnjoin)
 {
  btnjoinTelegram = btnjoin ;
 }
 public int GetBtnJoinTelegram ()
 {
  return btnjoinTelegram ;
 }
 public void SetMaxLvl (int maxLvl)
 {
  this.maxLvl = maxLvl ;
 }
 public int GetMaxLvl ()
 {
  return maxLvl ;
 }

 public void SetScoreCount(int ScoreCount)
 {
  this.ScoreCount = ScoreCount ;
 }
 public int GetScoreCount ()
 {
  return ScoreCount ;
 }

 /// <summary>
 /// The parameter CoinCount differs from the field coinCount only in case; C# is case-sensitive, so
 /// the assignment reaches the field.
 /// </summary>
 public void SetCoinCount(int CoinCount)
 {
  coinCount = CoinCount ;
 }
 public int GetCoinCount()
 {
  return coinCount ;
 }
 
 public void SetId(string id)
 {
  this.id = id;
 }
 public string GetId()
 {
  return id;
 }

 public void SetUser(string user)
 {
  this.user = user;
 }

 public string GetUser()
 {
  return user;
 }
 
 
 
 public void SetIsGameStartedForTheFirstTime (bool isGameStartedForTheFirstTime)
 {
  this.isGameStartedForTheFirstTime = isGameStartedForTheFirstTime;
 }
 public bool GetIsGameStartedForTheFirstTime ()
 {return isGameStartedForTheFirstTime ;
 }

 public void SetMusicVolume(float musicVolume)
 {
  this.musicVolume = musicVolume;
 }
 
 public float GetMusicVolume ()
 {return musicVolume ;
 }
 public void SetVersion(int version)
 {
  this.version = version;
 }
 public int GetVersion ()
 {
  return version;
 }
 public void SetLevelNumber (int levelNumber)
 {
  this.levelNumber = levelNumber;
 }
 public int GetLevelNumber ()
 {
  return levelNumber;
 }
 
 /// <summary>
 /// Same pattern as SetCoinCount: the parameter Nazar and the field nazar differ only in case.
 /// </summary>
 public void SetNazar(bool Nazar)
 {
  nazar= Nazar;
 }
 public bool GetNazar()
 {
  return nazar;
 }
 
 
 public void SetNazarNumber (int nazarNumber)
 {
  this.nazarNumber = nazarNumber;
 }
 public int GetNazarNumber ()
 {
  return nazarNumber;
 }
 
 public void Setfirst(bool first)
 {
  this.first= first;
 }
 public bool Getfirst()
 {
  return first;
 }
 
 public void SetDateTapsell (string DateTapsell)
 {
  this.DateTapsell = DateTapsell;
 }
 public string GetDateTapsell ()
 {
  return DateTapsell;
 }
 
 public void SetEnableNotification (bool enableNotification)
 {
  this.enableNotification = enableNotification;
 }
 public bool GetEnableNotification ()
 {
  return enableNotification;
 }
 
 public void SetMute (bool mute)
 {
  this.mute = mute;
 }
 public bool GetMute ()
 {
  return mute;
 }
 
 public void SetMusicNum (int musicNum)
 {
  this.musicNum = musicNum;
 }

 public int GetMusicNum ()
 {
  return musicNum;
 }
}

/// <summary>
/// Startup component that owns the GameSaver other scripts reach through gamesaver. Its Awake also
/// refreshes the Omomi.txt copy in persistent storage on Android.
/// </summary>
public class SaveClass : MonoBehaviour
{
 /// <summary>
 /// Assigned in Awake; any reader that runs before this Awake sees null.
 /// </summary>
 public GameSaver gamesaver;
 public int intVersion;
 /// <summary>
 /// Default 2.5; Awake raises it to 3.0 when the save is new.
 /// </summary>
 public float splash = 2.5f;

 private void Awake()
 {
  
  // InitializeGame must run before first is tested, because it is what loads the file or, when
  // there is none, sets first to true.
  gamesaver = new GameSaver();
  gamesaver.InitializeGame();
  
  intVersion = 7;
  
  // first is true for a save that InitializeGame has just created. Clearing it and saving at the
  // end of this block makes the block run once per save file.
  if (gamesaver.first)
  {
   // On Android the streaming assets sit inside the app package, so the file is read through WWW
   // rather than through File APIs.
   if (Application.platform == RuntimePlatform.Android)
   {
    string path = Path.Combine(Application.streamingAssetsPath, "Omomi.txt");
    var loadDb = new WWW(path);
    // The empty loop polls isDone and blocks Awake until the whole file has been read.
    while (!loadDb.isDone)
    {
    }

    string dbPath = Path.Combine(Application.persistentDataPath, "Omomi.txt");
    // WriteAllBytes creates Omomi.txt in the persistent data folder, or overwrites it, with the
    // packaged bytes.
    System.IO.File.WriteAllBytes(dbPath, loadDb.bytes);
   }
   splash = 3.0f;
   gamesaver.first = false;
   // Saving here puts first = false on disk, so a restart skips this block even if a later step
   // fails.
   gamesaver.SaveGameData();
  }
  
   
  // This runs on every Android start, the first one included, so the persistent Omomi.txt is
  // rewritten from the package each time.
  if (Application.platform == RuntimePlatform.Android)
  {

   string path = Path.Combine(Application.streamingAssetsPath, "Omomi.txt");
   var loadDb = new WWW(path);
   
   while (!loadDb.isDone)
   {
   }
   
   string dbPath = Path.Combine(Application.persistentDataPath, "Omomi.txt");
   System.IO.File.WriteAllBytes(dbPath, loadDb.bytes);
   
   
   // The copy comes before the move, so a local Omomi1.txt, when present, wins over the packaged
   // file.
   string newDbPath = Path.Combine(Application.persistentDataPath, "Omomi1.txt");
  
   try {
    // With the overwrite flag set, an existing Omomi1.txt replaces the Omomi.txt just written and
    // stops existing under its own name. When there is no Omomi1.txt, Move throws, the catch below
    // logs it, and the packaged copy stays in place.
    System.IO.File.Move( newDbPath, dbPath, true );
   }
   catch ( System.Exception e ) {
    // The failure is only logged; Awake goes on to the maxLvl step either way.
    Debug.Log( string.Format( "The process failed: {0}", e.ToString() ) );
   }
  }
  // maxLvl is replaced on every start by the PlayerPrefs key "maxlvl", whatever the save file
  // held; with no such key it becomes 0. The save that follows writes this value into the file.
  gamesaver.maxLvl = PlayerPrefs.GetInt("maxlvl", 0);
  gamesaver.SaveGameData();
 }






}

/// <summary>
/// The player's progress as the scripts read and write it. SaveGameData writes it through a LvlData
/// to one file in the save folder; LoadGameData reads it back.
/// </summary>
public class GameSaver
{
 /// <summary>
 /// Scripts change these fields directly; nothing reaches disk until SaveGameData is called.
 /// </summary>
 public int CoinCount;
 public int ScoreCount;
 public int maxLvl;
 public int lvl;
 public string user;
 public string id;
 /// <summary>
 /// Set to true by InitializeGame only when no save file exists; SaveClass clears it after its
 /// first-run work.
 /// </summary>
 public bool first;
 public bool mute;
 public int btnjoinInsta;
 public int btnjoinTelegram;
 public int btnShareGame;
 public bool nazar;
 public int nazarNumber;
 public int pishnahadVizhe;
 public int countOfDoublePrize;
 public int giftCode;
 public int scoreDaily;
 public int scoreWeekly;
 /// <summary>
 /// On a new save both markers are DateTime.MinValue, which forces both resets in InitializeGame on
 /// that first call.
 /// </summary>
 public DateTime startOfWeek;
 public DateTime dateOfToday;
 public bool getPrizeFirstCoinFinish;
 public bool isMainHelpSeen;
 public bool isLvlHelpSeen;
 public bool isCoreHelpSeen;
 public bool isCoinHelpSeen;
 public bool isTimeHelpSeen;
 public bool isReloadHelpSeen;
 public bool isRankingHelpSeen;
 public bool isHarfVideoHelpSeen;
 public bool isDoubleVideoHelpSeen;
 public bool isUserSeenVideoHarf;
 public bool isUserPurchase;
 public int countOfCoin;
 public int offerPrice;
 public int realPrice;
 public int storeText1500;
 public int storeText10000;
 public int storeText25000;
 public int storeText70000;
 public int storeText200000;
 public int takhfifTag1500;
 public int takhfifTag10000;
 public int takhfifTag25000;
 public int takhfifTag70000;
 public int takhfifTag200000;
 public int offStatus;
 public int PanelStatus;
 public string telegramLink;
 public string instagramLink;
 public string Picture;
 public string PictureLink;
 public string finishTime;
 public int countEach4Lvl;
 public int coinOfHazfHorof;
 public int coinOfKalame;
 public int coinOfSarNakh;
 public int coinOfHarf;
 public bool canShowAd;
 public int takhfifStore;
 public bool isInstallMrMokh;
 public bool isInstallMrMokhFirstTime;
 public bool isInstallMrMokhFirstTimeTrue;
 public bool isMusicPlay;
 public bool isTimeDeactiveForEver;
 public int countCoinOfServerEach4Lvl;
 public bool isAppInstallLocallAd;
 public int stepOfGetFreeCoin;
 public long chornometrTimeRemain;
 public int countOfCoinFreeChest1;
 public int countOfCoinFreeChest2;
 public int countOfCoinFreeChest3;
 public int countOfCoinFreeChest4;
 public int countOfCoinFreeChest5;
 public int countOfCoinFreeChest6;
 public int countOfCoinFreeChest7;
 public int countOfCoinFreeChest8;
 public int countOfCoinFreeChest9;
 /// <summary>
 /// Neither SaveGameData nor LoadGameData copies this field, so its value lasts only as long as
 /// this object.
 /// </summary>
 public int CoinCountEachLvl;

 /// <summary>
 /// Recomputed on each access. persistentDataPath is the per-app writable folder Unity provides,
 /// and the same GameSave.xml name is used for reading and for writing.
 /// </summary>
 static string SavePath => Path.Combine(Application.persistentDataPath, "GameSave.xml");

 /// <summary>
 /// Reads the save, or starts a new one; on a new day the daily score starts again from 0, and
 /// a week after its start the weekly one.
 /// </summary>
 public void InitializeGame()
 {
  // File.Exists decides between a returning player and a new one. A file that exists but can't be
  // opened or parsed makes LoadGameData throw out of this method.
  if (File.Exists(SavePath))
  {
   LoadGameData();
  }
  else
  {
   // On a new save, every field not set here keeps its type default: strings other than user and
   // id stay null, and all counters start at 0.
   first = true;
   user = string.Empty;
   id = string.Empty;
  }
  // Whole dates are compared, so the daily score resets at the first start on any other day. That
  // includes an earlier day if the device clock was moved back.
  if (dateOfToday != DateTime.Today)
  {
   dateOfToday = DateTime.Today;
   scoreDaily = 0;
  }
  // Worked example: startOfWeek is the 1st. On the 7th the gap is 6 days and nothing changes; on
  // the 8th it is 7, so scoreWeekly goes to 0 and the 8th becomes the new start. The week runs
  // from the reset day rather than a fixed weekday, and a clock set back gives a negative gap,
  // which does not reset.
  if ((DateTime.Today - startOfWeek).Days > 6)
  {
   startOfWeek = DateTime.Today;
   scoreWeekly = 0;
  }
  // Saves unconditionally, so a new file exists and any reset is on disk before the caller
  // continues.
  SaveGameData();
 }

 public void SaveGameData()
 {
  // To persist a new value, four things are needed: a field here in GameSaver, a setter call
  // below, a getter call in LoadGameData, and a field with a Set/Get pair in LvlData. Leaving out
  // any one of them loses the value between runs.
  LvlData data = new LvlData();
  data.SetCoinCount(CoinCount);
  data.SetScoreCount(ScoreCount);
  data.SetMaxLvl(maxLvl);
  data.Setlvl(lvl);
  data.SetUser(user);
  data.SetId(id);
  data.Setfirst(first);
  data.SetMute(mute);
  data.SetBtnJoinInsta(btnjoinInsta);
  data.SetBtnJoinTelegram(btnjoinTelegram);
  data.SetBtnShareGame(btnShareGame);
  data.SetNazar(nazar);
  data.SetNazarNumber(nazarNumber);
  data.SetPishnahadVizhe(pishnahadVizhe);
  data.SetCountOfDoublePrize(countOfDoublePrize);
  data.SetGiftCode(giftCode);
  data.SetScoreDaily(scoreDaily);
  data.SetScoreWeekly(scoreWeekly);
  data.SetStartOfWeek(startOfWeek);
  data.SetDateOfToday(dateOfToday);
  data.SetGetPrizeFirstCoinFinish(getPrizeFirstCoinFinish);
  data.SetIsMainHelpSeen(isMainHelpSeen);
  data.SetIsLvlHelpSeen(isLvlHelpSeen);
  data.SetIsCoreHelpSeen(isCoreHelpSeen);
  data.SetIsCoinHelpSeen(isCoinHelpSeen);
  data.SetIsTimeHelpSeen(isTimeHelpSeen);
  data.SetIsReloadHelpSeen(isReloadHelpSeen);
  data.SetIsRankingHelpSeen(isRankingHelpSeen);
  data.SetIsHarfVideoHelpSeen(isHarfVideoHelpSeen);
  data.SetIsDoubleVideoHelpSeen(isDoubleVideoHelpSeen);
  data.SetIsUserSeenVideoHarf(isUserSeenVideoHarf);
  data.SetIsUserPurchase(isUserPurchase);
  data.SetCountOfCoin(countOfCoin);
  data.SetOfferPrice(offerPrice);
  data.SetRealPrice(realPrice);
  data.SetStoreText1500(storeText1500);
  data.SetStoreText10000(storeText10000);
  data.SetStoreText25000(storeText25000);
  data.SetStoreText70000(storeText70000);
  data.SetStoreText200000(storeText200000);
  data.SetTakhfifTag1500(takhfifTag1500);
  data.SetTakhfifTag10000(takhfifTag10000);
  data.SetTakhfifTag25000(takhfifTag25000);
  data.SetTakhfifTag70000(takhfifTag70000);
  data.SetTakhfifTag200000(takhfifTag200000);
  data.SetOffStatus(offStatus);
  data.SetPanelStatus(PanelStatus);
  data.SetTelegramLink(telegramLink);
  data.SetInstagramLink(instagramLink);
  data.SetPicture(Picture);
  data.SetPictureLink(PictureLink);
  data.SetFinishTime(finishTime);
  data.SetCountEach4Lvl(countEach4Lvl);
  data.SetCoinOfHazfHorof(coinOfHazfHorof);
  data.SetCoinOfKalame(coinOfKalame);
  data.SetCoinOfSarNakh(coinOfSarNakh);
  data.SetCoinOfHarf(coinOfHarf);
  data.SetCanShowAd(canShowAd);
  data.SetTakhfifStore(takhfifStore);
  data.SetIsInstallMrMokh(isInstallMrMokh);
  data.SetIsInstallMrMokhFirstTime(isInstallMrMokhFirstTime);
  data.SetIsInstallMrMokhFirstTimeTrue(isInstallMrMokhFirstTimeTrue);
  data.SetIsMusicPlay(isMusicPlay);
  data.SetIsTimeDeactiveForEver(isTimeDeactiveForEver);
  data.SetCountCoinOfServerEach4Lvl(countCoinOfServerEach4Lvl);
  data.SetIsAppInstallLocallAd(isAppInstallLocallAd);
  data.SetStepOfGetFreeCoin(stepOfGetFreeCoin);
  data.SetChornometrTimeRemain(chornometrTimeRemain);
  data.SetcountOfCoinFreeChest1(countOfCoinFreeChest1);
  data.SetcountOfCoinFreeChest2(countOfCoinFreeChest2);
  data.SetcountOfCoinFreeChest3(countOfCoinFreeChest3);
  data.SetcountOfCoinFreeChest4(countOfCoinFreeChest4);
  data.SetcountOfCoinFreeChest5(countOfCoinFreeChest5);
  data.SetcountOfCoinFreeChest6(countOfCoinFreeChest6);
  data.SetcountOfCoinFreeChest7(countOfCoinFreeChest7);
  data.SetcountOfCoinFreeChest8(countOfCoinFreeChest8);
  data.SetcountOfCoinFreeChest9(countOfCoinFreeChest9);
  // File.Create truncates any existing save, so the file holds only the latest snapshot. The using
  // block closes the stream, so LoadGameData can open the file afterwards.
  using (FileStream file = File.Create(SavePath))
  {
   // A new serializer is built on each call. It writes XML whose element names come from LvlData's
   // field names.
   new DataContractSerializer(typeof(LvlData)).WriteObject(file, data);
  }
 }

 public void LoadGameData()
 {
  LvlData data;
  // The file must already exist; InitializeGame checks that before calling. The stream is closed
  // before the values are copied out.
  using (FileStream file = File.OpenRead(SavePath))
  {
   // The cast is valid because the serializer was built for LvlData and returns that type.
   data = (LvlData)new DataContractSerializer(typeof(LvlData)).ReadObject(file);
  }
  // Copies back the same set of values that SaveGameData wrote, field for field. Any GameSaver
  // field absent from this list keeps whatever value it held before the call.
  CoinCount = data.GetCoinCount();
  ScoreCount = data.GetScoreCount();
  maxLvl = data.GetMaxLvl();
  lvl = data.Getlvl();
  // user and id come back as they were stored; for a save created by InitializeGame, that is an
  // empty string.
  user = data.GetUser();
  id = data.GetId();
  first = data.Getfirst();
  mute = data.GetMute();
  btnjoinInsta = data.GetBtnJoinInsta();
  btnjoinTelegram = data.GetBtnJoinTelegram();
  btnShareGame = data.GetBtnShareGame();
  nazar = data.GetNazar();
  nazarNumber = data.GetNazarNumber();
  pishnahadVizhe = data.GetPishnahadVizhe();
  countOfDoublePrize = data.GetCountOfDoublePrize();
  giftCode = data.GetGiftCode();
  scoreDaily = data.GetScoreDaily();
  scoreWeekly = data.GetScoreWeekly();
  startOfWeek = data.GetStartOfWeek();
  dateOfToday = data.GetDateOfToday();
  getPrizeFirstCoinFinish = data.GetGetPrizeFirstCoinFinish();
  isMainHelpSeen = data.GetIsMainHelpSeen();
  isLvlHelpSeen = data.GetIsLvlHelpSeen();
  isCoreHelpSeen = data.GetIsCoreHelpSeen();
  isCoinHelpSeen = data.GetIsCoinHelpSeen();
  isTimeHelpSeen = data.GetIsTimeHelpSeen();
  isReloadHelpSeen = data.GetIsReloadHelpSeen();
  isRankingHelpSeen = data.GetIsRankingHelpSeen();
  isHarfVideoHelpSeen = data.GetIsHarfVideoHelpSeen();
  isDoubleVideoHelpSeen = data.GetIsDoubleVideoHelpSeen();
  isUserSeenVideoHarf = data.GetIsUserSeenVideoHarf();
  isUserPurchase = data.GetIsUserPurchase();
  countOfCoin = data.GetCountOfCoin();
  offerPrice = data.GetOfferPrice();
  realPrice = data.GetRealPrice();
  storeText1500 = data.GetStoreText1500();
  storeText10000 = data.GetStoreText10000();
  storeText25000 = data.GetStoreText25000();
  storeText70000 = data.GetStoreText70000();
  storeText200000 = data.GetStoreText200000();
  takhfifTag1500 = data.GetTakhfifTag1500();
  takhfifTag10000 = data.GetTakhfifTag10000();
  takhfifTag25000 = data.GetTakhfifTag25000();
  takhfifTag70000 = data.GetTakhfifTag70000();
  takhfifTag200000 = data.GetTakhfifTag200000();
  offStatus = data.GetOffStatus();
  PanelStatus = data.GetPanelStatus();
  telegramLink = data.GetTelegramLink();
  instagramLink = data.GetInstagramLink();
  Picture = data.GetPicture();
  PictureLink = data.GetPictureLink();
  finishTime = data.GetFinishTime();
  countEach4Lvl = data.GetCountEach4Lvl();
  coinOfHazfHorof = data.GetCoinOfHazfHorof();
  coinOfKalame = data.GetCoinOfKalame();
  coinOfSarNakh = data.GetCoinOfSarNakh();
  coinOfHarf = data.GetCoinOfHarf();
  canShowAd = data.GetCanShowAd();
  takhfifStore = data.GetTakhfifStore();
  isInstallMrMokh = data.GetIsInstallMrMokh();
  isInstallMrMokhFirstTime = data.GetIsInstallMrMokhFirstTime();
  isInstallMrMokhFirstTimeTrue = data.GetIsInstallMrMokhFirstTimeTrue();
  isMusicPlay = data.GetIsMusicPlay();
  isTimeDeactiveForEver = data.GetIsTimeDeactiveForEver();
  countCoinOfServerEach4Lvl = data.GetCountCoinOfServerEach4Lvl();
  isAppInstallLocallAd = data.GetIsAppInstallLocallAd();
  stepOfGetFreeCoin = data.GetStepOfGetFreeCoin();
  chornometrTimeRemain = data.GetChornometrTimeRemain();
  countOfCoinFreeChest1 = data.GetcountOfCoinFreeChest1();
  countOfCoinFreeChest2 = data.GetcountOfCoinFreeChest2();
  countOfCoinFreeChest3 = data.GetcountOfCoinFreeChest3();
  countOfCoinFreeChest4 = data.GetcountOfCoinFreeChest4();
  countOfCoinFreeChest5 = data.GetcountOfCoinFreeChest5();
  countOfCoinFreeChest6 = data.GetcountOfCoinFreeChest6();
  countOfCoinFreeChest7 = data.GetcountOfCoinFreeChest7();
  countOfCoinFreeChest8 = data.GetcountOfCoinFreeChest8();
  countOfCoinFreeChest9 = data.GetcountOfCoinFreeChest9();
 }
}
