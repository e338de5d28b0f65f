/*
 * Logs saved coin and score counts, the max level and the help flags to the console at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowScores : MonoBehaviour {
	public SaveClass saveClass;

	void Start () {
        Debug.Log(saveClass.gamesaver.CoinCount.ToString()+"           "+ saveClass.gamesaver.ScoreCount.ToString());
        Debug.Log( PlayerPrefs.GetInt("Coin"));
        Debug.Log(PlayerPrefs.GetInt("maxlvl"));
        // Each help-flag key reads as 0 when it was never set.
        Debug.Log(PlayerPrefs.GetInt("ishelpword0",0) + "     " + PlayerPrefs.GetInt("ishelpword1", 0)+ "     "+ PlayerPrefs.GetInt("ishelpword2", 0) +"     " + PlayerPrefs.GetInt("ishelpsarnakh0", 0) +"     "+ PlayerPrefs.GetInt("ishelpsarnakh1", 0) +"     "+ PlayerPrefs.GetInt("ishelpsarnakh2", 0));


    }


    void Update () {
	
	}
}
