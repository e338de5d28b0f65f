/*
 * Fills the store's pack labels and, about a second after Awake, shows discount badges and prices
 * from values saved in saveClass.gamesaver, such as those GetDataFromServer writes. Awake sets the
 * fixed labels and starts ReadFromServer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


using System.Collections.Generic;

public class StoreText : MonoBehaviour {
	public SaveClass saveClass;
	public GameObject Takhfif1500;
	public GameObject Takhfif10000;
	public GameObject Takhfif25000;
	public GameObject Takhfif70000;
	public GameObject Takhfif200000;

    [HideInInspector] public Text id11;
    [HideInInspector] public Text id12;
    [HideInInspector] public Text id13;
    [HideInInspector] public Text id14;
    [HideInInspector] public Text id15;
    public string id;
	public string id1;
	public string id2;
	public string id3;
	public string id4;
	public Text text1500;
	public Text price1500;
	public Text text10000;
	public Text price10000;
	public Text text25000;
	public Text price25000;
	public Text text70000;
	public Text price70000;
	public Text text200000;
	public Text price200000;
	public Text freeCoin;

	private void Awake()
	{
		saveClass.gamesaver.LoadGameData();
		StartCoroutine(ReadFromServer());

		freeCoin.text = Fa.faConvert("سکه رایگان");
		text1500.text = Fa.faConvert("1500سکه");
		text10000.text = Fa.faConvert("10,000سکه");
		text25000.text = Fa.faConvert("25,000سکه");
		text70000.text = Fa.faConvert("70,000سکه");
		text200000.text = Fa.faConvert("200,000سکه");

	}
	IEnumerator ReadFromServer()
	{
		
		// The request only serves as a readiness check. After one second, if it has finished, the
		// saved values are shown; if not, the coroutine ends and the badges and prices stay unset.
		WWW www = new WWW("https://www.google.com/");
		yield return new WaitForSeconds(1);
		if (www.isDone)
		{
			saveClass.gamesaver.LoadGameData();
			
				// A tag of exactly 1 shows the matching discount badge; any other value leaves the
				// badge as it is.
				if (saveClass.gamesaver.takhfifTag1500 == 1)
				{
					Takhfif1500.gameObject.SetActive(true);
				}
				if (saveClass.gamesaver.takhfifTag10000 == 1)
				{
					Takhfif10000.gameObject.SetActive(true);
				}
				if (saveClass.gamesaver.takhfifTag25000 == 1)
				{
					Takhfif25000.gameObject.SetActive(true);
				}
				if (saveClass.gamesaver.takhfifTag70000 == 1)
				{
					Takhfif70000.gameObject.SetActive(true);
				}
				if (saveClass.gamesaver.takhfifTag200000 == 1)
				{
					Takhfif200000.gameObject.SetActive(true);
				}
				// Each price is the saved storeText value appended after the converted currency
				// word.
				price1500.text = Fa.faConvert("تومان") + saveClass.gamesaver.storeText1500 ;
				price10000.text = Fa.faConvert("تومان") + saveClass.gamesaver.storeText10000 ;
				price25000.text = Fa.faConvert("تومان") +saveClass.gamesaver.storeText25000 ;
				price70000.text = Fa.faConvert("تومان") + saveClass.gamesaver.storeText70000 ;
				price200000.text = Fa.faConvert("تومان") +saveClass.gamesaver.storeText200000 ;


			}
		}

}
