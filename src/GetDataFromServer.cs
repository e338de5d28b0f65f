/*
 * Fetches remote store and game settings at startup and writes them into saveClass.gamesaver.
 * Awake loads the saved data and starts ReadFromServer, which posts a form and waits for the
 * reply. It then parses the reply as a JSON array and copies fields of the first element into
 * gamesaver before saving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

using System.Collections.Generic;

public class GetDataFromServer : MonoBehaviour {
	public SaveClass saveClass;
	public string id;
	public string id1;
	public string id2;
	public string id3;
	public string id4;
	public string id5;
	public string id6;
	public string id7;
	public string id8;
	public string id9;
	private void Awake()
	{
		saveClass.gamesaver.LoadGameData();
		StartCoroutine(ReadFromServer());
	}
	 IEnumerator ReadFromServer()
	{
		WWWForm form = new WWWForm();
		form.AddField("StoreText_1500" , id);
		form.AddField("StoreText_10000", id1);
		form.AddField("StoreText_25000", id2);
		form.AddField("StoreText_70000", id3);
		form.AddField("StoreText_200000", id4);
		form.AddField("TelegramLink", id5);
		form.AddField("InstagramLink", id4);
		form.AddField("FinishTime", id4);
		form.AddField("Picture", id4);
		form.AddField("PictureLink", id4);
		form.AddField("discountStatus_1500", id4);
		form.AddField("discountStatus_10000", id4);
		form.AddField("discountStatus_25000", id4);
		form.AddField("discountStatus_70000", id4);
		form.AddField("discountStatus_200000", id4);
		form.AddField("OffStatus", id4);
		form.AddField("OfferPrice", id4);
		form.AddField("RealPrice", id4);
		form.AddField("CountOfCoin", id4);
		form.AddField("PanelStatus", id4);
		

		// Passing a form makes this a POST; yielding on the WWW object resumes once a response or
		// an error arrives.
		WWW _www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/changeData.php", form);

		yield return _www;
		// error stays null on success; on failure nothing is parsed and the previously saved
		// values remain.
		if (_www.error == null)
		{
			saveClass.gamesaver.LoadGameData();
			// Only element 0 of the array is used. Each value becomes a string by appending
			// string.Empty, and int.Parse throws on any non-integer value, which ends the
			// coroutine before either save.
			var data = LitJson.JsonMapper.ToObject(_www.text);
			saveClass.gamesaver.takhfifTag1500 = int.Parse(data[0]["discountStatus_1500"] + string.Empty );
			saveClass.gamesaver.takhfifTag10000 = int.Parse( data[0]["discountStatus_10000"] + string.Empty);
			saveClass.gamesaver.takhfifTag25000 = int.Parse( data[0]["discountStatus_25000"] + string.Empty);
			saveClass.gamesaver.takhfifTag70000 = int.Parse( data[0]["discountStatus_70000"] + string.Empty);
			saveClass.gamesaver.takhfifTag200000 = int.Parse( data[0]["discountStatus_200000"] + string.Empty);
			
			saveClass.gamesaver.storeText1500 = int.Parse( data[0]["StoreText_1500"] + string.Empty);
			saveClass.gamesaver.storeText10000 = int.Parse( data[0]["StoreText_10000"] + string.Empty);
			saveClass.gamesaver.storeText25000 = int.Parse( data[0]["StoreText_25000"] + string.Empty);
			saveClass.gamesaver.storeText70000 = int.Parse( data[0]["StoreText_70000"] + string.Empty);
			saveClass.gamesaver.storeText200000 = int.Parse( data[0]["StoreText_200000"] + string.Empty);
			saveClass.gamesaver.telegramLink = data[0]["TelegramLink"] + string.Empty;
			saveClass.gamesaver.instagramLink = data[0]["InstagramLink"] + string.Empty;
			saveClass.gamesaver.offStatus = int.Parse( data[0]["OffStatus"] + string.Empty);
			saveClass.gamesaver.offerPrice = int.Parse( data[0]["OfferPrice"] + string.Empty);
			saveClass.gamesaver.realPrice = int.Parse( data[0]["RealPrice"] + string.Empty);
			saveClass.gamesaver.countOfCoin = int.Parse( data[0]["CountOfCoin"] + string.Empty);
			saveClass.gamesaver.finishTime = data[0]["FinishTime"] + string.Empty;
			saveClass.gamesaver.PanelStatus = int.Parse( data[0]["PanelStatus"] + string.Empty);
			saveClass.gamesaver.Picture = data[0]["Picture"] + string.Empty;
			saveClass.gamesaver.PictureLink = data[0]["PictureLink"] + string.Empty;

			// These five keys are read from the reply even though the form does not send them.
			saveClass.gamesaver.coinOfHarf = int.Parse( data[0]["coinOfHarf"] + string.Empty);
			saveClass.gamesaver.coinOfSarNakh = int.Parse( data[0]["coinOfSarNakh"] + string.Empty);
			saveClass.gamesaver.coinOfKalame = int.Parse( data[0]["coinOfKalame"] + string.Empty);
			saveClass.gamesaver.coinOfHazfHorof = int.Parse( data[0]["coinOfHazfHorof"] + string.Empty);
			saveClass.gamesaver.countCoinOfServerEach4Lvl = int.Parse( data[0]["countCoinOfServerEach4Lvl"] + string.Empty);

			saveClass.gamesaver.SaveGameData();
		}
		// After the yield on the WWW object the request has finished, so this save runs on success
		// and failure alike.
		if (_www.isDone)
		{
			saveClass.gamesaver.SaveGameData();
		}


	}

}
