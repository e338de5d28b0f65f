/*
 * Drives the ranking screen. Each of the three tab handlers raises the wait panel, flags its board
 * as chosen, shows that tab's highlight image and deactivates that tab's own object while
 * activating the other two. Opening the panel also shows the name prompt when no user is saved. A
 * name submitted with a valid length adds to a stored score total, saves the name and a new random
 * id, then notifies the total ranking.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class RankingBtn : MonoBehaviour
{
	public SaveClass saveClass;

	public RankingDaily rankingDaily;
	public RankingWeekly rankingWeekly;
	public Ranking ranking;

	public GameObject RankingDaily, RankingWeekly, RankingTotal;
	public GameObject RankingDailyImage, RankingWeeklyImage, RankingTotalImage;

	public bool total = true;
	public bool Daily = false;
	public bool weekly = false;

	public GameObject waitPanel;
	public GameObject panelRanking, panelEnterName, panelErroName;
	public InputField UserNameTxt;
	private string userName;




	public Text score;
	public Text userNameText;

	void Start()
	{
		// Assigning a new event replaces any listeners already on onEndEdit, so userName is set
		// only when editing ends, not on each keystroke.
		InputField.SubmitEvent _submitEvent = new InputField.SubmitEvent();
		_submitEvent.AddListener(SubmitName);
		UserNameTxt.onEndEdit = _submitEvent;
	}

	public void showRankingDaily()
	{
		// The wait panel is shown here but never hidden by this class.
		waitPanel.gameObject.SetActive(true);
		rankingDaily.isChoice = true;
		Daily = true;
		weekly = false;
		total = false;


		RankingTotalImage.gameObject.SetActive(false);
		RankingWeeklyImage.gameObject.SetActive(false);
		RankingDailyImage.gameObject.SetActive(true);



		RankingTotal.gameObject.SetActive(true);
		RankingWeekly.gameObject.SetActive(true);
		RankingDaily.gameObject.SetActive(false);
	}

	public void showRankingWeekly()
	{
		waitPanel.gameObject.SetActive(true);
		rankingWeekly.isChoice = true;
		weekly = true;
		Daily = false;
		total = false;



		RankingTotalImage.gameObject.SetActive(false);
		RankingWeeklyImage.gameObject.SetActive(true);
		RankingDailyImage.gameObject.SetActive(false);

		RankingTotal.gameObject.SetActive(true);
		RankingWeekly.gameObject.SetActive(false);
		RankingDaily.gameObject.SetActive(true);
	}

	public void showRankingTotal()
	{
		waitPanel.gameObject.SetActive(true);
		ranking.isChoice = true;
		total = true;
		weekly = false;
		Daily = false;


		RankingTotalImage.gameObject.SetActive(true);
		RankingWeeklyImage.gameObject.SetActive(false);
		RankingDailyImage.gameObject.SetActive(false);


		RankingTotal.gameObject.SetActive(false);
		RankingWeekly.gameObject.SetActive(true);
		RankingDaily.gameObject.SetActive(true);
	}


	public void openRankingPanelCore()
	{

		panelRanking.gameObject.SetActive(true);


		// An empty saved user means no name has been entered yet, so the prompt is layered over
		// the ranking panel.
		if (saveClass.gamesaver.user.Equals(string.Empty))
		{
			panelEnterName.gameObject.SetActive(true);
		}
	}




	#region click btn on ranking Panel Core

	void SubmitName(string arg0) { userName = arg0; }
	public void checkUserNameAndEnterToRank()
	{
		// Accepts 3 to 20 characters inclusive; userName stays null if editing never ended.
		if (userName == null || userName.Length < 3 || userName.Length > 20)
		{
			panelErroName.gameObject.SetActive(true);
		}
		else
		{

			// Adds to the stored total rather than replacing it, so every valid submission adds
			// ScoreCount again: stored 50 plus ScoreCount 20 gives 70.
			PlayerPrefs.SetInt("ScoreRanking", PlayerPrefs.GetInt("ScoreRanking", 0) + saveClass.gamesaver.ScoreCount);
			score.text = PlayerPrefs.GetInt("ScoreRanking", 0).ToString();
			userNameText.text = Fa.faConvert(userName);
			saveClass.gamesaver.user = userName;
			saveClass.gamesaver.SaveGameData();
			panelEnterName.gameObject.SetActive(false);


			// The integer Random.Range excludes its maximum, so p1 is 0 to 999999 and each letter
			// runs from 'A' to 'Y'; p1 4821 with 'A' and 'B' gives the id "4821AB".
			int p1 = Random.Range(0, 1000000);
			char c1 = (char)Random.Range(65, 90);
			char c2 = (char)Random.Range(65, 90);
			saveClass.gamesaver.id = string.Empty + p1 + string.Empty + c1 + string.Empty + c2;
			saveClass.gamesaver.SaveGameData();



			// Runs only after the name and id have both been saved.
			ranking.whenEnterName();
		}

	}

	public void closeRankingPanelCore()
	{

		panelRanking.gameObject.SetActive(false);
	}

	public void closePanelErrorName()
	{
		panelErroName.gameObject.SetActive(false);
	}
	#endregion
}
