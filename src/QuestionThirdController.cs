using UnityEngine;

namespace Assets.Scripts
{
	/// <summary>
	/// The clue buttons of three-clue levels: choosing a clue stores it as "qactive", which Grid's
	/// hints read, and shows only that clue's panel; BtnBack shows the three again.
	/// </summary>
	public class QuestionThirdController : MonoBehaviour
	{
		public Grid grid;

		public void BtnQuestion(int index)
		{
			PlayerPrefs.SetInt("qactive", index);
			grid.panelQuestionThird1.SetActive(index == 0);
			grid.panelQuestionThird2.SetActive(index == 1);
			grid.panelQuestionThird3.SetActive(index == 2);
		}

		public void BtnBack()
		{
			grid.panelQuestionThird1.SetActive(true);
			grid.panelQuestionThird2.SetActive(true);
			grid.panelQuestionThird3.SetActive(true);
		}
	}
}
