/*
 * Shows a waiting screen and then loads the Main scene. Awake sets the waiting text and starts
 * PlayMovie. It also resets the saved music flag, free-chest step and remaining chest time, so
 * each launch begins a fresh chest round.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
public class Splash : MonoBehaviour {
	public SaveClass saveClass;
	public GameObject waitObjGo;
	public GameObject waitObj1Go;
	public GameObject waitObj2Go;
	public GameObject panelAnimMain;


	public Text wait;

	public Animator backToMainAnim;


    private void Awake()
    {
		wait.text = Fa.faConvert("لطفا منتظر بمانید");
		StartCoroutine("PlayMovie");

		saveClass.gamesaver.LoadGameData();
		saveClass.gamesaver.isMusicPlay = false;
		saveClass.gamesaver.stepOfGetFreeCoin = 0;
		saveClass.gamesaver.chornometrTimeRemain = 0;

		saveClass.gamesaver.SaveGameData();
		


    }
    
    /// <summary>
    /// After 2 seconds it plays the transition animation, then shows three wait markers in
    /// 0.2-second steps before loading Main.
    /// </summary>
    public IEnumerator PlayMovie()
	{
		yield return new WaitForSeconds(2);
			panelAnimMain.gameObject.SetActive(true);
		backToMainAnim.Play("BackToMainFromLvl");
		yield return new WaitForSeconds(0.5f);
		while (true){

		waitObjGo.gameObject.SetActive(true);

		yield return new WaitForSeconds(0.2f);
		waitObj1Go.gameObject.SetActive(true);

		yield return new WaitForSeconds(0.2f);
		waitObj2Go.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		waitObj2Go.gameObject.SetActive(false);
		waitObj1Go.gameObject.SetActive(false);

		yield return null;
		
		AsyncOperation ao = SceneManager.LoadSceneAsync("Main");
		// With activation held back, Unity stops loading progress at 0.9; at exactly 0.9
		// activation is allowed, so the scene switches and isDone becomes true.
		ao.allowSceneActivation = false;
		while (!ao.isDone)
		{
				if (ao.progress == 0.9f)
				{
					ao.allowSceneActivation = true;
				}
				yield return null;
		}
			
		}
	}
}
