/*
 * Drives the store panel: opening and closing it, switching between the free-coin and buy-coin
 * tabs, and filling the added-coin message. Each _Buy method only records its pack size in coin
 * and writes the message; no coins are credited here.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreScript : MonoBehaviour
{
	public GameObject panelStore;
	public GameObject panelFreeCoin;
	public GameObject panelBuyCoin;
	public GameObject imageFreeCoin;
	public GameObject imageBuyCoin;
	public GameObject btnBuyCoin;
	public GameObject btnFreeCoin;
	public Text  tozih ;
	public Text tabrik;
	public Text okey;
	public GameObject PanelAddcoin;

	public int coin;

	void Start()
	{

		tabrik.text = Fa.faConvert("تبریک");
		okey.text = Fa.faConvert("حله");
	}

	public void openStore()
	{
		panelStore.gameObject.SetActive(true);
	}
	public void closeStore()
	{
		panelStore.gameObject.SetActive(false);
	}
	/// <summary>
	/// Shows the free-coin page and its image and swaps the tab buttons, so only the button for the
	/// other page is visible; goToBuyCoin is the mirror image.
	/// </summary>
	public void goToFreeCoin()
	{
		panelFreeCoin.gameObject.SetActive(true);
		panelBuyCoin.gameObject.SetActive(false);

		imageFreeCoin.gameObject.SetActive(true);
		imageBuyCoin.gameObject.SetActive(false);
		btnBuyCoin.gameObject.SetActive(true);
		btnFreeCoin.gameObject.SetActive(false);
	}
	public void goToBuyCoin()
	{
		panelFreeCoin.gameObject.SetActive(false);
		panelBuyCoin.gameObject.SetActive(true);

		imageFreeCoin.gameObject.SetActive(false);
		imageBuyCoin.gameObject.SetActive(true);
		btnBuyCoin.gameObject.SetActive(false);
		btnFreeCoin.gameObject.SetActive(true);
	}

	public void _Buy1500()
	{
		coin = 1500;
		// The amount is appended after the converted phrase, e.g. coin 1500 puts 1500 at the end
		// of the text.
		tozih.text = Fa.faConvert(" سکه به شما اضافه شد") +coin ;
	}
	public void _Buy10000()
	{
		coin = 10000;
		tozih.text = Fa.faConvert(" سکه به شما اضافه شد") +coin ;
	}
	public void _Buy25000()
	{
		coin = 25000;
		tozih.text = Fa.faConvert(" سکه به شما اضافه شد") +coin ;
	}
	public void _Buy70000()
	{
		coin = 70000;
		tozih.text = Fa.faConvert(" سکه به شما اضافه شد") +coin ;
	}
	public void _Buy200000()
	{
		coin = 200000;
		tozih.text = Fa.faConvert(" سکه به شما اضافه شد") +coin ;
	}


	public void closeAddCoinPanel()
	{
		PanelAddcoin.gameObject.SetActive(false);
	}

}
