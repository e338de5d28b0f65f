using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's two clocks: the level timer, shown as mm:ss in the chornometer label that
/// WordGame turns into bonus score, and the time spent in the game, after which the save allows
/// the local ad.
/// </summary>
public class TimeForLvl : MonoBehaviour
{
	public SaveClass saveClass;
	public Text chornometer;
	public long deltaTime = 180;
	public long deltaTime1 = 300;

	void Start()
	{
		chornometrLvl60();
		chornometrSpendInGame();
	}

	public void chornometrLvl60()
	{
		StartCoroutine("chornoLvl60");
	}

	public void stopChornometrLvl60()
	{
		StopCoroutine("chornoLvl60");
	}

	public void chornometrSpendInGame()
	{
		StartCoroutine("chornoSpendInGame");
	}

	public void stopChornometrSpendInGame()
	{
		StopCoroutine("chornoSpendInGame");
	}

	IEnumerator chornoLvl60()
	{
		while (true)
		{
			chornometer.text = (deltaTime / 60).ToString("D2") + ":" + (deltaTime % 60).ToString("D2");
			if (deltaTime <= 0)
			{
				yield break;
			}
			yield return new WaitForSeconds(1);
			deltaTime--;
		}
	}

	IEnumerator chornoSpendInGame()
	{
		while (deltaTime1 > 0)
		{
			yield return new WaitForSeconds(1);
			deltaTime1--;
		}
		saveClass.gamesaver.LoadGameData();
		saveClass.gamesaver.canShowAd = true;
		saveClass.gamesaver.SaveGameData();
	}
}
