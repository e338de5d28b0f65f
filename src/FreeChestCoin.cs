/*
 * Runs a ten-chest free-coin cycle. Each claim credits the current chest's amount, advances a
 * saved step and restarts a countdown that keeps the claim button disabled until it reaches zero.
 * Start loads the saved state, restores or rerolls the chest amounts and starts the chorno
 * coroutine. getFreeCoin claims a chest, then stops and restarts chorno with the next step's wait;
 * when chorno finishes it enables the button and starts a repeating notification shake. Amounts,
 * step and remaining time live in saveClass.gamesaver, which is reloaded before reads and saved
 * after writes. getTime stores the on-screen time so a later Start can resume it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using System;
using System.Collections;
using System.Collections.Generic;

public class FreeChestCoin : MonoBehaviour {
	public SaveClass saveClass;
	public myTapsell mytapsell;
	public Text Coin ;
	public Text chornometer ;
	public Text chornometerNotify;
	public Text prizeAnimTxt;
	public Text freeCoinBtnTxt;

	public Text wellcomeVideo;
	public Text requestVideo;
	public Text okeyBtn;
	public Text canselBtn;

	public Text wellComeAddCoin;
    public Text requestAddCoin;
    public Text okeyBtnAddCoin;

	public Text getPrizeSoonWellcome;
	public Text getPrizeSoonRequest;
	public Text getPrizeSoonOkey;


    public GameObject freeCoinBtnActive;
	public GameObject freeCoinBtnDeactive;

	public Animator prizeAnimTxtAnim;
	public Animator chestNotificationAnim;

	public GameObject panelDoubleVideoFreeCoinStore;
	public GameObject chestNotification;
	public GameObject panelGetPrizeSoon;

	/// <summary>
	/// Coin amount per chest, indexed by step 0 to 9; index 0 is set only by randomeCoin, always to
	/// 40.
	/// </summary>
	[HideInInspector] public int[] countOfCoin = new int[10];

    public DateTime now;
	/// <summary>
	/// Seconds left before the chest can be claimed; chorno counts it down once per second.
	/// </summary>
	public long deltaTime;
	/// <summary>
	/// Seconds shown on the notification countdown; it is set back to 30 each time it runs out.
	/// </summary>
	public long deltaTimeNotify;
	/// <summary>
	/// Wait in seconds before each chest, indexed by the step being waited for; after claiming
	/// step, getFreeCoin reads chornoTime[step + 1].
	/// </summary>
	public long[] chornoTime = new long[10];

	/// <summary>
	/// Claim steps, taken before the increment, at which getFreeCoin opens the prize-doubling
	/// panel; every entry is checked.
	/// </summary>
	public int[] numberOfStepDoubleVideo = new int[6];
    
	

	void Start () {

		wellcomeVideo.text = Fa.faConvert("توجه");
		requestVideo.text = Fa.faConvert("آیا مایلید جایزه دریافتی خود را دو برابر کنید؟");
		okeyBtn.text = Fa.faConvert("دیدن ویدئو");
		canselBtn.text = Fa.faConvert("بیخیال");

		wellComeAddCoin.text = Fa.faConvert("تبریک");
		requestAddCoin.text = Fa.faConvert("جایزه شما دو برابر شد");
		okeyBtnAddCoin.text = Fa.faConvert("حله");

		getPrizeSoonWellcome.text = Fa.faConvert("توجه");
		getPrizeSoonRequest.text = Fa.faConvert("هدیه تا لحظاتی دیگر قابل دریافت می باشد");
		getPrizeSoonOkey.text = Fa.faConvert("حله");

		
		freeCoinBtnActive.gameObject.SetActive(false);
		freeCoinBtnDeactive.gameObject.SetActive(true);

		
		// Load first so the remaining time and step come from saved data; deltaTime must be set
		// before chorno starts because its loop reads it.
		saveClass.gamesaver.LoadGameData();
		deltaTime = saveClass.gamesaver.chornometrTimeRemain;
		StartCoroutine("chorno");

		// After the tenth chest the saved step is 10: a new round starts at the first chest.
		int step = saveClass.gamesaver.stepOfGetFreeCoin % 10;
		// Step 0 rolls new amounts; otherwise the nine saved amounts are restored so the labels
		// match the round in progress, and index 0 is not needed because step is nonzero.
		if (step == 0)
		{
			randomeCoin();
		}else{

			countOfCoin[1] = saveClass.gamesaver.countOfCoinFreeChest1;
			countOfCoin[2] = saveClass.gamesaver.countOfCoinFreeChest2;
			countOfCoin[3] = saveClass.gamesaver.countOfCoinFreeChest3;
			countOfCoin[4] = saveClass.gamesaver.countOfCoinFreeChest4;
			countOfCoin[5] = saveClass.gamesaver.countOfCoinFreeChest5;
			countOfCoin[6] = saveClass.gamesaver.countOfCoinFreeChest6;
			countOfCoin[7] = saveClass.gamesaver.countOfCoinFreeChest7;
			countOfCoin[8] = saveClass.gamesaver.countOfCoinFreeChest8;
			countOfCoin[9] = saveClass.gamesaver.countOfCoinFreeChest9;

		}




		// Shows the amount of the next chest to claim, e.g. step 3 shows countOfCoin[3].
		freeCoinBtnTxt.text = string.Empty + countOfCoin[step];
		

	}
	
    




	/// <summary>
	/// Claims the current chest. It reloads the step, credits countOfCoin[step] to both the
	/// PlayerPrefs coin key and gamesaver.CoinCount, then advances and saves the step and sets the
	/// button label and timer for the next chest. A step above 9 is reset to 0, and the method
	/// calls itself once to claim chest 0.
	/// </summary>
	public void getFreeCoin()
	{
		saveClass.gamesaver.LoadGameData();
		int step = saveClass.gamesaver.stepOfGetFreeCoin;

		if ( step <= 9)
		{
			//اعتبار سکه رایگان به مقدار مشخص
			PlayerPrefs.SetInt("coin" , PlayerPrefs.GetInt("coin" , 0) + countOfCoin[step]);
            Coin.text = PlayerPrefs.GetInt("coin" , 0).ToString();

			// The amount is stored under its own key and read back at once, so CoinCount gains the
			// same amount as the coin key.
			PlayerPrefs.SetInt("CoinAddFreeCoinStore" , countOfCoin[step]);
			saveClass.gamesaver.CoinCount += PlayerPrefs.GetInt("CoinAddFreeCoinStore" , countOfCoin[step]);


			// افزایش پارامتر مرحله دریافت سکه رایگان
			saveClass.gamesaver.stepOfGetFreeCoin++;
			saveClass.gamesaver.SaveGameData();

			//انیمیشن سکه اضافه شده
			StartCoroutine(getFreeCoinIE());

			//انتخاب سکه جدید برای جایزه
			if (step == 9)
			{
				// Last chest of the round: the label shows 40, which is the fixed amount
				// randomeCoin puts in countOfCoin[0], and a new set of amounts is rolled.
				freeCoinBtnTxt.text = "40" ;
				randomeCoin();
			}else{
				freeCoinBtnTxt.text = string.Empty + countOfCoin[step + 1];
			}

			freeCoinBtnActive.gameObject.SetActive(false);
			freeCoinBtnDeactive.gameObject.SetActive(true);

			chestNotification.gameObject.SetActive(false);
			// chorno was started by name, so it can be stopped by name here; without the stop, two
			// copies would each decrement deltaTime.
			StopCoroutine("chorno");

			
			
			// After chest 9 the wait is 0, so chorno skips its loop and re-enables the button
			// after about 0.2 seconds; otherwise claiming step 3, for example, waits chornoTime[4]
			// seconds.
			if (step == 9 )
			{
				deltaTime = 0;
			}else{
				deltaTime = chornoTime[step+1];
			}

			StartCoroutine("chorno");

		}else {
			
			// The recursion ends because the reset step 0 takes the claim branch.
			saveClass.gamesaver.stepOfGetFreeCoin = 0;
			saveClass.gamesaver.SaveGameData();
			getFreeCoin();
		}

		//نمایش پنجره ویدئو دوبرابر کردن سکه ها
		for (int i = 0 ; i < numberOfStepDoubleVideo.Length ; i++)
		{
			// step is the value before the increment, so an entry of 2 opens the panel right after
			// chest 2 is claimed and gives mytapsell that chest's amount.
			if (step == numberOfStepDoubleVideo[i])
			{
				panelDoubleVideoFreeCoinStore.gameObject.SetActive(true);
				mytapsell.countOfDoublePrizeChest = countOfCoin[step];
			}
		}
		
	}
	
	/// <summary>
	/// Shows "+ amount" for 1.3 seconds. The step it reloads was already advanced and saved by
	/// getFreeCoin, so step - 1 is the chest just claimed; after claiming chest 4, for example, the
	/// saved step is 5.
	/// </summary>
	IEnumerator getFreeCoinIE()
	{
		saveClass.gamesaver.LoadGameData();
		int step = saveClass.gamesaver.stepOfGetFreeCoin;
		
		prizeAnimTxt.text = "+ " + countOfCoin[step-1];
		prizeAnimTxt.gameObject.SetActive(true);
		prizeAnimTxtAnim.Play("prizeTextFreeCoin");
		yield return new WaitForSeconds(1.3f);
        prizeAnimTxt.gameObject.SetActive(false);
	}



	//چرخش برای نمایش زمان انتظار جایزه رایگان سکه
	IEnumerator chorno()
	{
		chornometer.gameObject.SetActive(true);
		saveClass.gamesaver.LoadGameData();


		// Formats the remaining seconds as MM:SS, e.g. 125 gives 02:05, then waits a second and
		// decrements; with one second left the text is forced to 0:00 because the loop ends
		// without redrawing.
		while ( deltaTime > 0)
		{
			
			// محاسبه دقیقه و ثانیه زمان مشخص
			long minute = (deltaTime / 60);
			long second = (deltaTime % 60);

			chornometer.text = string.Empty + minute.ToString("D2") + ":" + second.ToString("D2");

			yield return new WaitForSeconds(1);
			if (minute == 0 && second == 1)
			{
				chornometer.text = "0:00";
			}
			deltaTime -- ;
			
		}
		
		
		yield return new WaitForSeconds(0.2f);

		//فعال کردن دریافت جایزه رایگان سکه
		if (deltaTime <= 0)
		{
						
						// Reached when the countdown ends, or at once when deltaTime starts at 0:
						// the active claim button replaces the disabled one.
						freeCoinBtnActive.gameObject.SetActive(true);
						freeCoinBtnDeactive.gameObject.SetActive(false);

						chestNotification.gameObject.SetActive(true);

						//نمایش انیمیشن برقراری هدیه جایزه رایگان سکه
						chestNotificationAnim.Play("activeChestNotification");

						// The notification countdown begins at 30 seconds, once the 0.7-second
						// activation animation has played.
						deltaTimeNotify = 30;
						yield return new WaitForSeconds(0.7f);

						StartCoroutine("chornoChestNotification");
		}
		
	}

    /// <summary>
    /// Saves the countdown in seconds by parsing the on-screen MM:SS text, e.g. 02:05 gives 2*60+5
    /// = 125; Start later loads this into deltaTime. The text must have the digits:digits form that
    /// chorno writes.
    /// </summary>
    public void getTime () {
        	long m,s ;

			string[] dt = chornometer.text.Split(':');
        	m = Convert.ToInt64(dt[0]);
        	s = Convert.ToInt64(dt[1]);

			saveClass.gamesaver.LoadGameData();
			saveClass.gamesaver.chornometrTimeRemain = (m * 60) + s;
			saveClass.gamesaver.SaveGameData();

    }

	//چرخش برای نمایش زمان قابل دریافت جایزه رایگان سکه
	IEnumerator chornoChestNotification()
	{
		saveClass.gamesaver.LoadGameData();
		// Counts deltaTimeNotify down once per second and shows only the seconds, e.g. 30 % 60
		// shows 30.
		while ( deltaTimeNotify > 0)
		{
			long second = (deltaTimeNotify % 60);

			chornometerNotify.text = string.Empty + second.ToString("D2");
			yield return new WaitForSeconds(1);
			if (second == 1)
			{
				chornometer.text = "0:00";
			}
			deltaTimeNotify-- ;
						
		}
		
		yield return new WaitForSeconds(0.2f);

		
		if (deltaTimeNotify <= 0)
		{
						//نمایش تصویر هدیه و انیمیشن بهم خوردن هدیه

						chestNotificationAnim.Play("chestNotification");
						yield return new WaitForSeconds(0.7f);
						chestNotificationAnim.Play("idleChestNotification");

						// Resetting to 30 and restarting by name repeats the cycle, so the shake
						// plays about every 30.9 seconds: 30 one-second ticks plus the 0.2 and 0.7
						// second waits.
						deltaTimeNotify = 30;
						StopCoroutine("chornoChestNotification");
						StartCoroutine("chornoChestNotification");


		}
		
	}

	public void closePanelDoubleVideoFreeCoinStore()
	{
		panelDoubleVideoFreeCoinStore.gameObject.SetActive(false);
	}


	/// <summary>
	/// Rolls a new round. Chest 0 is fixed at 40, and chests 1 to 9 draw from 50-70, 30-50 or
	/// 70-100, because Random.Range with int arguments excludes the upper bound. Each roll is
	/// copied into gamesaver and saved, so Start can restore the same amounts partway through a
	/// round.
	/// </summary>
	public void randomeCoin()
	{
		saveClass.gamesaver.LoadGameData();

		countOfCoin[0] = 40;
		
		int rndm = UnityEngine.Random.Range(50 , 71);
		countOfCoin[1] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest1 = rndm;

		rndm = UnityEngine.Random.Range(30 , 51);
		countOfCoin[2] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest2 = rndm;

		rndm = UnityEngine.Random.Range(50 , 71);
		countOfCoin[3] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest3 = rndm;

		rndm = UnityEngine.Random.Range(30 , 51);
		countOfCoin[4] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest4 = rndm;

		rndm = UnityEngine.Random.Range(70 , 101);
		countOfCoin[5] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest5 = rndm;

		rndm = UnityEngine.Random.Range(50 , 71);
		countOfCoin[6] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest6 = rndm;

		rndm = UnityEngine.Random.Range(30 , 51);
		countOfCoin[7] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest7 = rndm;

		rndm = UnityEngine.Random.Range(70 , 101);
		countOfCoin[8] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest8 = rndm;

		rndm = UnityEngine.Random.Range(50 , 71);
		countOfCoin[9] = rndm;
		saveClass.gamesaver.countOfCoinFreeChest9 = rndm;

		saveClass.gamesaver.SaveGameData();
    }

    /// <summary>
    /// Marks the saved state as a purchasing user and saves it straight away.
    /// </summary>
    public void userPurchased()
	{
        saveClass.gamesaver.LoadGameData();
        saveClass.gamesaver.isUserPurchase = true;
        saveClass.gamesaver.SaveGameData();
	}
	
	public void openGetPrizeSoon()
	{
		panelGetPrizeSoon.gameObject.SetActive(true);
	}
	public void closeGetPrizeSoon()
	{
		panelGetPrizeSoon.gameObject.SetActive(false);
	}


}
