/*
 * Runs a free-coin screen with three jobs: gift-code redemption against a web endpoint, a server
 * version check that enables an update button, and one-time rewards for opening social links.
 * Awake wires the input field so that finished text lands in inputFiled, starts the version
 * download and a gift lookup, sets labels, and copies saved coin and score into PlayerPrefs. It
 * also swaps each social button for its no-prize variant when its saved flag is 1. Redeeming
 * starts Send, ReadNumber and ReadFreeCoin together: they post the same code and each reacts to a
 * different reply. The server's coin count is kept in textDialogCoinNumber until OKBtnPanelGift
 * adds it to the saved total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using LitJson;
using UnityEngine.EventSystems;
using DG.Tweening;
using System;
using UnityEngine.SceneManagement;

public class FreeCoinScript : MonoBehaviour
{
    public SaveClass saveClass;

    public static int CoinAdd = 0;

    public string id;
    public string idInsta;
    public string idTelegram;
    /// <summary>
    /// Gift code text. Every request posts it, and useGiftCodeBtn parses it as an int.
    /// </summary>
    public string inputFiled;

    int coinCount;
    int coinCountServer;

    public Text okAddGift;
    public Text textDialogAddGift;
    public Text textDialogFalseAddGift;
    public Text tabrikAddGift;
    public Text textDialogCoinNumber;

    public Text Coin;

    public InputField UserTxt;

    public GameObject PanelGift;
    public GameObject PanelGiftRepeteadCode;

    public GameObject btnShare;
    public GameObject btnShareNoPrize;

    public GameObject btnInsta;
    public GameObject btnInstaNoPrize;

    public GameObject btnTelegram;
    public GameObject btnTelegramNoPrize;

    public Button updateBtn;

    //============== add coin
    public Text TabrikAddCoin;
    public Text tozihAddCoin;
    public Text okeyAddCoin;
    public Text TabrikError;
    public Text tozihError;
    public Text okeyError;

    public GameObject PanelAddCoin;
    public GameObject PanelWait;

    void Awake()
    {
        //-----------------input firld end value could get in SubmitName
        InputField.SubmitEvent se = new InputField.SubmitEvent();
        // Assigning a new SubmitEvent to onEndEdit replaces whatever event the field already had.
        se.AddListener(SubmitName);
        UserTxt.onEndEdit = se;



        StartCoroutine(DownloadData());

        okAddGift.text = Fa.faConvert("حله");
        tabrikAddGift.text = Fa.faConvert("تبریک");
        // Starts with whatever inputFiled holds at startup, so this first lookup does not use
        // typed input.
        StartCoroutine(ReadFreeCoin());
        StartCoroutine(Wait());

        //Panel Is Add coin

        TabrikAddCoin.text = Fa.faConvert("تبریک");
        okeyAddCoin.text = Fa.faConvert("حله");
        TabrikError.text = Fa.faConvert("خطا");
        okeyError.text = Fa.faConvert("حله");
        tozihError.text = Fa.faConvert("کدت تکرایه !");

        saveClass.gamesaver.LoadGameData();
        // Copies the saved totals into the "coin" and "score" keys.
        PlayerPrefs.SetInt("coin", saveClass.gamesaver.CoinCount);
        PlayerPrefs.SetInt("score", saveClass.gamesaver.ScoreCount);

        if (saveClass.gamesaver.btnjoinInsta == 1)
        {
            btnInsta.gameObject.SetActive(false);
            btnInstaNoPrize.gameObject.SetActive(true);
        }
        if (saveClass.gamesaver.btnjoinTelegram == 1)
        {
            btnTelegram.gameObject.SetActive(false);
            btnTelegramNoPrize.gameObject.SetActive(true);
        }
        if (saveClass.gamesaver.btnShareGame == 1)
        {
            btnShare.gameObject.SetActive(false);
            btnShareNoPrize.gameObject.SetActive(true);
        }
    }

    //Read giftCode
    IEnumerator ReadFreeCoin()
    {
        WWWForm form = new WWWForm();

        form.AddField("giftCode", inputFiled);
        WWW www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/FreeCoin.php", form);
        yield return www;

        // Any reply other than the literal "error" is parsed as JSON. Only element 0's
        // giftCoinCount is read, and an empty result leaves the label unchanged.
        if (www.error == null && !www.text.Equals("error"))
        {
            JsonData data = JsonMapper.ToObject(www.text);
            if (data.Count > 0)
            {
                textDialogCoinNumber.text = string.Empty + data[0]["giftCoinCount"];
                print("id json" + id);
            }
        }
    }
    //Send giftCode
    IEnumerator Send()
    {
        WWWForm form = new WWWForm();

        form.AddField("giftCode", inputFiled);
        form.AddField("ExistStatus", id);

        WWW www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/FreeCoin.php", form);
        yield return www;
        print("json is send: " + www.text);
        if (www.error == null && !www.text.Equals("error"))
        {

            JsonData data = JsonMapper.ToObject(www.text);

            // A count of 0 changes nothing. Only a non-zero reply stores the code as giftCode,
            // which useGiftCodeBtn later compares against to reject a repeat.
            if (int.Parse(data[0]["giftCoinCount"] + string.Empty) != 0)
            {
                textDialogCoinNumber.text = string.Empty + data[0]["giftCoinCount"];
                PanelWait.gameObject.SetActive(false);
                saveClass.gamesaver.LoadGameData();
                textDialogFalseAddGift.gameObject.SetActive(false);
                PanelGift.gameObject.SetActive(true);
                textDialogAddGift.gameObject.SetActive(true);
                textDialogAddGift.text = Fa.faConvert("سکه به شما اضافه شد");
                tabrikAddGift.text = Fa.faConvert("تبریک");
                saveClass.gamesaver.giftCode = int.Parse(inputFiled);
                saveClass.gamesaver.SaveGameData();
            }
        }
    }

    IEnumerator ReadNumber()
    {
        WWWForm form = new WWWForm();

        form.AddField("giftCode", inputFiled);

        WWW www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/FreeCoin.php", form);
        yield return www;
        print("json is ReadNumber : " + www.text);
        // The inverse of the other two tests: only the literal "error" reply is shown as a wrong
        // code.
        if (www.error == null && www.text.Equals("error"))
        {
            PanelWait.gameObject.SetActive(false);
            textDialogAddGift.gameObject.SetActive(false);
            PanelGift.gameObject.SetActive(true);
            textDialogFalseAddGift.gameObject.SetActive(true);
            textDialogFalseAddGift.text = Fa.faConvert("کدت اشتباهه");
            tabrikAddGift.text = Fa.faConvert("توجه");
        }
    }
    //ارسال کد هدیه
    public void useGiftCodeBtn()
    {
        // An empty code does nothing. Text that is not a whole number makes int.Parse below throw
        // a FormatException before any request is started.
        if (!inputFiled.Equals(string.Empty))
        {

            PanelWait.gameObject.SetActive(true);

            // Concatenating with string.Empty leaves the text as it is and turns null into empty.
            inputFiled = string.Empty + inputFiled;
            saveClass.gamesaver.LoadGameData();
            // Only the last accepted code is stored. For example, after redeeming A and then B,
            // only B matches here.
            if (saveClass.gamesaver.giftCode == int.Parse(inputFiled))
            {
                PanelWait.gameObject.SetActive(false);
                PanelGiftRepeteadCode.gameObject.SetActive(true);
            }
            else
            {
                StartCoroutine(Send());
                StartCoroutine(ReadNumber());
                StartCoroutine(ReadFreeCoin());
            }
        }
    }


    private void SubmitName(string arg0)
    {

        inputFiled = string.Empty + arg0;

    }

    public void closePanelGift()
    {
        PanelGift.gameObject.SetActive(false);
    }

    //بستن پنل تکراری
    public void closePanelGiftRepeted()
    {
        PanelGiftRepeteadCode.gameObject.SetActive(false);
    }

    public void OKBtnPanelGift()
    {
        PanelGift.gameObject.SetActive(false);
        // Worked example: the label shows 200 and the server granted 50. "coinCountGiftCode"
        // becomes 250 and is shown, and the saved CoinCount gains 50.
        coinCountServer = int.Parse(string.Empty + textDialogCoinNumber.text);
        PlayerPrefs.SetInt("coinCountGiftCode", Convert.ToInt32(Coin.text) + coinCountServer);
        Coin.text = PlayerPrefs.GetInt("coinCountGiftCode", 0) + string.Empty;

        PlayerPrefs.SetInt("coinAddSaveGift", coinCountServer);
        // The key was just set to coinCountServer, so this adds that same amount.
        saveClass.gamesaver.CoinCount += PlayerPrefs.GetInt("coinAddSaveGift", coinCountServer);
        saveClass.gamesaver.SaveGameData();
        coinCountServer = 0;
        textDialogCoinNumber.text = string.Empty;
    }

    //wait for coroutin
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.5f);
        PanelWait.gameObject.SetActive(false);
    }

    //Read Version

    IEnumerator DownloadData()
    {
        WWW www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/version.txt");
        yield return www;

        // The trimmed file text is read as an integer. A number above saveClass.intVersion enables
        // updateBtn; an equal or lower number, or a failed request, disables it.
        if (www.error == null && System.Convert.ToInt32(www.text.Trim()) > saveClass.intVersion)
        {
            print("true");
            updateBtn.interactable = true;

        }
        else
        {
            updateBtn.interactable = false;

        }
    }

    //بستن خاکستری بودن صفحه
    public void closeAddCoin()
    {
        PanelAddCoin.gameObject.SetActive(false);
    }

    public void instagram()
    {
        StartCoroutine(insta());

    }

    //اینستاگرام
    IEnumerator insta()
    {
        saveClass.gamesaver.LoadGameData();
        saveClass.gamesaver.btnjoinInsta = 1;
        saveClass.gamesaver.SaveGameData();
        Application.OpenURL(saveClass.gamesaver.instagramLink);
        yield return new WaitForSeconds(1);
        Destroy(btnInsta);
    }

    public void telegram()
    {
        StartCoroutine(telegramBtn());

    }
    //تلگرام
    IEnumerator telegramBtn()
    {
        print("id is" + id);
        saveClass.gamesaver.LoadGameData();
        saveClass.gamesaver.btnjoinTelegram = 1;
        saveClass.gamesaver.SaveGameData();
        Application.OpenURL(saveClass.gamesaver.telegramLink);
        yield return new WaitForSeconds(1);
        Destroy(btnTelegram);
    }

    public void btnInstaFunc()
    {
        saveClass.gamesaver.LoadGameData();
        // Adds 100 in two places: the label's number plus 100 is stored in "coinCountInsta" and
        // shown, for example 40 becomes 140, and the same 100 is added to the saved CoinCount.
        PlayerPrefs.SetInt("coinCountInsta", Convert.ToInt32(Coin.text) + 100);
        Coin.text = PlayerPrefs.GetInt("coinCountInsta", 0) + string.Empty;
        PlayerPrefs.SetInt("coinAddSave1", 100);
        saveClass.gamesaver.CoinCount += PlayerPrefs.GetInt("coinAddSave1", 100);
        saveClass.gamesaver.SaveGameData();
        tozihAddCoin.text = Fa.faConvert(" سکه به شما اضافه شد") + PlayerPrefs.GetInt("coinAddSave1", 100) + string.Empty;
        PanelAddCoin.gameObject.SetActive(true);
    }


    public void btnTelegramFunc()
    {
        saveClass.gamesaver.LoadGameData();
        // Same pattern as btnInstaFunc, with 130 coins and its own keys.
        PlayerPrefs.SetInt("coinCountTel", Convert.ToInt32(Coin.text) + 130);
        Coin.text = PlayerPrefs.GetInt("coinCountTel", 0) + string.Empty;
        PlayerPrefs.SetInt("coinAddSave2", 130);
        saveClass.gamesaver.CoinCount += PlayerPrefs.GetInt("coinAddSave2", 130);
        saveClass.gamesaver.SaveGameData();
        tozihAddCoin.text = Fa.faConvert(" سکه به شما اضافه شد") + PlayerPrefs.GetInt("coinAddSave2", 130) + string.Empty;
        PanelAddCoin.gameObject.SetActive(true);
    }

    public void btnUpdateFunc()
    {
        saveClass.gamesaver.LoadGameData();

        // Refreshes the label from the saved CoinCount. The parse and re-format leave the number
        // unchanged.
        Coin.text = saveClass.gamesaver.CoinCount + string.Empty;
        coinCount = int.Parse(Coin.text);
        Coin.text = coinCount + string.Empty;
        saveClass.gamesaver.SaveGameData();

    }

    public void updateCafe()
    {

        // Asks CafeIntent to open the app by its package identifier.
        CafeIntent cafeIntent = new CafeIntent();
        cafeIntent.OpenAPP("ir.valnodex.PorsoonPorsoon");
    }
}
