/*
 * Runs the level-select map screen. It copies saved progress into a LevelsMap, shows a panel for
 * the chosen level with that level's coin reward, unlocks and scrolls to map sections, and loads
 * other scenes behind a door animation. Awake sets the camera bounds and the coin and score texts
 * from saveClass.gamesaver, then unlocks section buttons. Start plays the entry animation, runs a
 * one-time resync of map progress, and, when a PlayerPrefs flag is set, animates the advance to
 * the next level. While the component is enabled, the LevelReached event opens the level panel and
 * records the level. The bound field is shared: Awake and IEGoToMonth both write it and push it to
 * mapCamera.Bounds.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class createLvl : MonoBehaviour {

	/// <summary>
	/// Section buttons. SetBtnMonth only reads the even indices, up to 54, so this array and
	/// animBtnMonth and imgMonth must each have at least 55 entries in matching order.
	/// </summary>
	public Button[] btnMonth;
	public Animator[] animBtnMonth;
	/// <summary>
	/// Per-section images that SetBtnMonth hides once that section's level threshold is reached.
	/// </summary>
	public Image[] imgMonth;
	public LevelsMap levelsMap;
	/// <summary>
	/// Holds gamesaver, the persisted progress this screen reads and writes: lvl, maxLvl, the coin
	/// and score counts, and the help-seen flags.
	/// </summary>
	public SaveClass saveClass;

	public GameObject panelGoToScene;
	public GameObject panelEnterToScene;
	public GameObject panelGoToLevel;
	public GameObject panelFinishLevels;
	public GameObject panelHelp;
	public GameObject panelGoToLevelChild;

	public MapCamera mapCamera;
	public Camera mainCamera;

	public Text txtLevelNumber;
	public Text txtCoinLevel;
	public Text txtCoin;
	public Text txtScore;

	public Animator animPanelDoor;
	public Animator panelGoToLevelChildAnim;

	/// <summary>
	/// Ascending level boundaries. SetPanelGoToLevel picks entry i when a level falls in
	/// (arrayLevelNum[i], arrayLevelNum[i+1]] and shows arrayCoin[i], so arrayCoin needs at least
	/// Length - 1 entries.
	/// </summary>
	public int[] arrayLevelNum;
	public int[] arrayCoin;

	public GameObject lvlMapObject;

	/// <summary>
	/// Set through SetGoToCore. A value of 1 makes IEGo show panelGoToScene and wait an extra half
	/// second before loading the scene.
	/// </summary>
	private int GoToCore;

	/// <summary>
	/// Camera limits currently handed to mapCamera. A switch case that doesn't match in IEGoToMonth
	/// reapplies whatever value was left here.
	/// </summary>
	Bounds bound;


	/// <summary>
	/// Closes the level panel with an animation. It doesn't reactivate lvlMapObject;
	/// closePanelGoToLvl does that.
	/// </summary>
	public void ClosePanelGoToLevelAnim()
	{
		StartCoroutine(closePanelGoToLevelChild());
	}
	IEnumerator closePanelGoToLevelChild()
	{
		panelGoToLevelChildAnim.Play("FadeOut");
		// Waits for the fade-out to play before the panel is disabled, because deactivating it
		// first would cut the animation short.
		yield return new WaitForSeconds(0.5f);
		panelGoToLevel.SetActive(false);


	}

    /// <summary>
    /// LevelReached is static, so the handler is added on enable and removed on disable. Otherwise
    /// the event would keep calling into a disabled or destroyed instance.
    /// </summary>
    public void OnEnable()
    {
        LevelsMap.LevelReached += OnLevelReached;
    }

    public void OnDisable()
    {
        LevelsMap.LevelReached -= OnLevelReached;
    }

    /// <summary>
    /// Runs when the map reports a level. It shows the panel for that level, stores number - 1 as
    /// gamesaver.lvl and saves, then hides the map object until closePanelGoToLvl shows it again.
    /// </summary>
    private void OnLevelReached(object sender, LevelReachedEventArgs e)
    {

        Debug.Log(string.Format("Level {0} reached.", e.Number));
		panelGoToLevel.SetActive(true);
		SetPanelGoToLevel(e.Number);
		// The stored lvl is one less than the reached number. IEStart and IEIsLevelLocked keep the
		// same convention by showing the panel for lvl + 1.
		saveClass.gamesaver.lvl = e.Number-1;
		saveClass.gamesaver.SaveGameData();
		lvlMapObject.gameObject.SetActive(false);
    }		

	/// <summary>
	/// Writes a fixed prefix plus the level number, then looks up the coin reward bracket. Example:
	/// arrayLevelNum {0,10,20} and arrayCoin {5,8} with number 15 gives i = 1, because 10 &lt; 15
	/// &lt;= 20, so the text becomes "8". If no bracket matches, txtCoinLevel keeps its previous
	/// text.
	/// </summary>
	void SetPanelGoToLevel(int number)
	{
		if(txtLevelNumber.gameObject != null)
		{
			txtLevelNumber.text = "مرحله:" + number;
		}
		else
		{
			Debug.Log("is null");
			// Falls back to finding the text object by name in the loaded scene.
			txtLevelNumber = GameObject.Find("TxtLevelNumber").GetComponent<Text>();
			txtLevelNumber.text = "مرحله:" + number;
		}
		for (int i = 0; i < arrayLevelNum.Length - 1; i++) {
			if(number>arrayLevelNum[i] && number <= arrayLevelNum[i+1])
			{
				txtCoinLevel.text = arrayCoin[i].ToString();
				// Setting i past the end stops the loop at the first matching bracket.
				i = arrayLevelNum.Length;
			}
		}
	}
    public void Awake()
    {
        // The initial bounds are centred at y 6.4 and are 28.8 tall, so they cover y -8 to 20.8.
        // The width is the camera's full orthographic view width, 2 * orthographicSize * aspect.
        // This is the same region that case 1 of IEGoToMonth uses.
        bound = new Bounds(new Vector3(0,6.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
		mapCamera.Bounds = bound;

		// Shows the saved coin and score totals once. Changes made later on this screen don't
		// update them.
		txtCoin.text = saveClass.gamesaver.CoinCount.ToString();
		txtScore.text = saveClass.gamesaver.ScoreCount.ToString();

		// When the "help" pref is 1, levels 1 and 2 are marked complete on the map. The pref then
		// becomes 2, so this runs only once.
		if(PlayerPrefs.GetInt("help",0) == 1)
		{
			LevelsMap.CompleteLevel(1);
			LevelsMap.CompleteLevel(2);
			PlayerPrefs.SetInt("help",2);
		}
		// Runs here so the section buttons reflect the saved maxLvl before the first frame. Start
		// calls it again if maxLvl rises.
		SetBtnMonth();
    }

	public void Start () 
	{
		// The help panel opens only the first time. The flag is set here, and it is written out
		// only when a later SaveGameData call runs.
		if(saveClass.gamesaver.isLvlHelpSeen ==false)
		{
			saveClass.gamesaver.isLvlHelpSeen = true;
			panelHelp.SetActive(true);
		}
		// Both coroutines start before the maxLvl and gotolevels checks below, so the door opening
		// and the progress resync run alongside whatever those checks start.
		StartCoroutine(IEEnterToScene());
		StartCoroutine(IEIsLevelLocked());
		// Keeps maxLvl as the highest lvl ever stored. If it rises, the new value is saved and the
		// section buttons are re-evaluated; already-unlocked sections replay their animation and
		// camera move.
		if(saveClass.gamesaver.maxLvl < saveClass.gamesaver.lvl )
		{
			saveClass.gamesaver.maxLvl = saveClass.gamesaver.lvl;
			saveClass.gamesaver.SaveGameData();
			SetBtnMonth();
		}		
		// A "gotolevels" value of 1 asks for the animated advance after a finished level. Below
		// 399 the flag is cleared and IEStart runs. Otherwise the finish panel is shown and the
		// flag stays set, so the panel appears again on every later Start.
		if(PlayerPrefs.GetInt("gotolevels") == 1)
		{
			if(saveClass.gamesaver.lvl<399)
			{
				PlayerPrefs.SetInt("gotolevels",0);
				StartCoroutine(IEStart());	

			}
			else
			{
				panelFinishLevels.SetActive(true);
			}		 			
			
		}


	}

	/// <summary>
	/// Runs only while the "SetLocked" pref is 0 and sets it to 1 at once, so it runs once per
	/// installation. If the map still shows the level after maxLvl as locked, saved progress is
	/// replayed onto the map. Example: with maxLvl 5, levels 1 to 5 are completed, lvl becomes 5,
	/// and the map moves to level 6.
	/// </summary>
	IEnumerator IEIsLevelLocked()
	{
		if(PlayerPrefs.GetInt("SetLocked") == 0)
		{
			PlayerPrefs.SetInt("SetLocked",1);
			if(LevelsMap.IsLevelLocked(saveClass.gamesaver.maxLvl + 1))
			{
				for(int i= 1;i < saveClass.gamesaver.maxLvl + 1;i++)
				{
					LevelsMap.CompleteLevel(i);
				}
				// Puts lvl back to maxLvl so the panel and GoToLevel below both target the first
				// level not yet completed.
				saveClass.gamesaver.lvl = saveClass.gamesaver.maxLvl;

				// Marks both help screens as seen, because progress is being restored and not
				// started fresh.
				saveClass.gamesaver.isLvlHelpSeen = true;
				saveClass.gamesaver.isCoreHelpSeen = true;

				saveClass.gamesaver.SaveGameData();

				SetPanelGoToLevel(saveClass.gamesaver.lvl + 1);
				LevelsMap.GoToLevel(saveClass.gamesaver.lvl + 1 );
				// Gives GoToLevel three seconds to move before the panel appears and the help
				// panel opened in Start is closed.
				yield return new WaitForSeconds(3);
				panelGoToLevel.SetActive(true);
				panelHelp.SetActive(false);

			}
		}
	}
	/// <summary>
	/// Opens the door one second after the scene starts, which covers the initial setup behind it.
	/// </summary>
	IEnumerator IEEnterToScene()
	{
		yield return new WaitForSeconds(1);
		animPanelDoor.Play("animDoorOpen");

	}
	/// <summary>
	/// Animates the advance after a finished level, using the "lvlcomplete" pref with a default of
	/// 1. Timeline: the level is completed at 1.3 s, the map moves to the next level at 1.8 s, and
	/// the save and panel happen at 2.8 s. Example: lvlcomplete 7 completes level 7, moves to 8,
	/// stores lvl 7 and shows the panel for level 8.
	/// </summary>
	IEnumerator IEStart()
	{
		yield return new WaitForSeconds(1);

		yield return new WaitForSeconds(0.3f);
		LevelsMap.CompleteLevel(PlayerPrefs.GetInt("lvlcomplete",1));
		yield return new WaitForSeconds(0.5f);
        LevelsMap.GoToLevel(PlayerPrefs.GetInt("lvlcomplete",1) + 1 );
		yield return new WaitForSeconds(1);
		saveClass.gamesaver.lvl = PlayerPrefs.GetInt("lvlcomplete",1);
		saveClass.gamesaver.SaveGameData();

		SetPanelGoToLevel(PlayerPrefs.GetInt("lvlcomplete",1) + 1);
		panelGoToLevel.SetActive(true);
	}

	/// <summary>
	/// Closes the door, optionally shows the transition panel, then loads the scene asynchronously
	/// with activation held back.
	/// </summary>
	IEnumerator IEGo(string scene)
	{
		animPanelDoor.Play("animDoor");
		yield return new WaitForSeconds(0.5f);
		if(GoToCore == 1)
		{
			panelGoToScene.SetActive(true);
			yield return new WaitForSeconds(0.5f);
		}

		// Waits one more frame so the panel activated above is drawn before loading begins.
		yield return null;

		AsyncOperation ao = SceneManager.LoadSceneAsync(scene);
		// With activation disabled, Unity stops progress at 0.9 and isDone stays false. The loop
		// turns activation on at that point so the scene switches and the coroutine ends.
		ao.allowSceneActivation = false;

		while(!ao.isDone)
		{
			if(ao.progress == 0.9f)
			{
				ao.allowSceneActivation = true;
			}

			yield return null;
		}

	}
	/// <summary>
	/// Entry point for switching scenes. The scene name is passed straight to
	/// SceneManager.LoadSceneAsync.
	/// </summary>
	public void GoToScene(string scene)
	{
		StartCoroutine(IEGo(scene));
	}

	public void SetGoToCore(int GoToCore)
	{
		this.GoToCore = GoToCore;
	}
	/// <summary>
	/// Starts IEGoToMonth for one section index. Several calls can run at once, for example from
	/// SetBtnMonth.
	/// </summary>
	public void GoToMonth(int numButton)
	{
		StartCoroutine(IEGoToMonth(numButton));
	}

	/// <summary>
	/// Clamps the camera's y into [begin + 4.8, end - 4.8], with x fixed at 0 and z at -10.
	/// Example: begin 19.2 and end 44.8 give [24, 40], so a waypoint at y 50 puts the camera at 40,
	/// y 10 gives 24, and y 30 stays 30. The upper limit is tested first, so it wins if the range
	/// is empty.
	/// </summary>
	void SetPosCamera(float wayPointY,float begin,float end)
	{
		Debug.Log(wayPointY + " " + begin + " " + end);
		Debug.Log(string.Format("mainCamera.transform.position:{0}",new Vector3(0, end - 4.8f, -10)));
		Debug.Log(string.Format("mainCamera.transform.position:{0}",new Vector3(0, begin + 4.8f, -10)));
		Debug.Log(string.Format("mainCamera.transform.position:{0}",new Vector3(0, wayPointY, -10)));

		if(wayPointY > end -4.8)
		{
			mainCamera.transform.position = new Vector3(0, end - 4.8f, -10);
		}
		else if(wayPointY < begin + 4.8)
		{
			mainCamera.transform.position = new Vector3(0, begin + 4.8f, -10);

		}
		else
		{
			mainCamera.transform.position = new Vector3(0, wayPointY , -10);

		}
	}
	/// <summary>
	/// After a 0.5 s pause, sets the bounds and camera for section numButton, applies the bounds to
	/// mapCamera, waits 0.5 s and plays the door-open animation. Each region is 28.8 tall. Even
	/// cases are centred 25.6 apart starting at 32 and clamp the camera to the waypoint mover. Odd
	/// cases fix the camera at a preset height. Numbers outside 0 to 55 reuse the previous bound.
	/// </summary>
	IEnumerator IEGoToMonth(int numButton)
	{

		yield return new WaitForSeconds(0.5f);
		// The waypoint mover's y is the position that even cases follow via SetPosCamera.
		Debug.Log(string.Format("WaypointsMover:Position=({0})",levelsMap.WaypointsMover.transform.position));
		Debug.Log("numButton; " + numButton);
		Debug.Log("CAMERA Size =" + ((2f * Camera.main.orthographicSize) * Camera.main.aspect));
		switch (numButton)
		{
			case 0:
				// The centre is 32 and the height 28.8, so the region spans y 17.6 to 46.4. The
				// camera is preset at centre - 8, then clamped between 19.2 and 44.8, which are
				// 1.6 inside each edge, around the waypoint mover.
				bound = new Bounds(new Vector3(0,28 + 4f,0), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 20  + 4f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,19.2f,44.8f);
				break;
			case 1:
				// Odd cases reuse the centre of the even case two indices lower, with case 1
				// sitting 25.6 below case 0. The camera is placed at a fixed y about 8.1 above the
				// centre (6.4 + 8.1 = 14.5) and does not follow the mover.
				bound = new Bounds(new Vector3(0,6.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 10.5f + 4 , -10);
				break;
			case 2:
				bound = new Bounds(new Vector3(0,57.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 49.6f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,44.8f,70.4f);

				break;
			case 3:
				bound = new Bounds(new Vector3(0,32f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 40.1f , -10);
				break;
			case 4:
				bound = new Bounds(new Vector3(0,83.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 75.2f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,70.4f,96f);
				break;
			case 5:
				bound = new Bounds(new Vector3(0,57.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 65.7f, -10);
				break;
			case 6:
				bound = new Bounds(new Vector3(0,108.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 100.8f , -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,96f,121.6f);
				break;
			case 7:
				bound = new Bounds(new Vector3(0,83.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 91.3f , -10);
				break;
			case 8:
				bound = new Bounds(new Vector3(0,134.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 126.4f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,121.6f,147.2f);
				break;
			case 9:
				bound = new Bounds(new Vector3(0,108.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 116.9f  , -10);
				break;
			case 10:
				bound = new Bounds(new Vector3(0,160f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 152f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,147.2f,172.8f);
				break;
			case 11:
				bound = new Bounds(new Vector3(0,134.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 142.5f, -10);
				break;
			case 12:
				bound = new Bounds(new Vector3(0,185.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 177.6f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,172.8f,198.4f);
				break;
			case 13:
				bound = new Bounds(new Vector3(0,160f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 168.1f, -10);
				break;
			case 14:
				bound = new Bounds(new Vector3(0,211.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 203.2f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,198.4f,224f);
				break;
			case 15:
				bound = new Bounds(new Vector3(0,185.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 193.7f, -10);
				break;
			case 16:
				bound = new Bounds(new Vector3(0,236.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 228.8f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,224f,249.6f);
				break;
			case 17:
				bound = new Bounds(new Vector3(0,211.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 219.36f, -10);
				break;
			case 18:
				bound = new Bounds(new Vector3(0,262.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 254.4f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,249.6f,275.2f);
				break;
			case 19:
				bound = new Bounds(new Vector3(0,236.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0,244.9f, -10);
				break;
			case 20:
				bound = new Bounds(new Vector3(0,288f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 280f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,275.2f,300.8f);
				break;
			case 21:
				bound = new Bounds(new Vector3(0,262.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 270.5f, -10);
				break;
			case 22:
				bound = new Bounds(new Vector3(0,313.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 305.6f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,300.8f,326.4f);
				break;
			case 23:
				bound = new Bounds(new Vector3(0,288f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 296.1f, -10);
				break;
			case 24:
				bound = new Bounds(new Vector3(0,339.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 331.2f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,326.4f,352f);
				break;
			case 25:
				bound = new Bounds(new Vector3(0,313.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 321.7f, -10);
				break;
			case 26:
				bound = new Bounds(new Vector3(0,364.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 356.8f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,352f,377.6f);
				break;
			case 27:
				bound = new Bounds(new Vector3(0,339.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 347.3f, -10);
				break;
			case 28:
				bound = new Bounds(new Vector3(0,390.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 382.4f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,377.6f,403.2f);
				break;
			case 29:
				bound = new Bounds(new Vector3(0,364.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 372.9f, -10);
				break;
			case 30:
				bound = new Bounds(new Vector3(0,416f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 408f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,403.2f,428.8f);
				break;
			case 31:
				bound = new Bounds(new Vector3(0,390.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 398.5f, -10);
				break;
			case 32:
				bound = new Bounds(new Vector3(0,441.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 433.6f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,428.8f,454.4f);
				break;
			case 33:
				bound = new Bounds(new Vector3(0,416f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 424.1f, -10);
				break;
			case 34:
				bound = new Bounds(new Vector3(0,467.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 459.2f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,454.4f,480f);
				break;
			case 35:
				bound = new Bounds(new Vector3(0,441.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0,  449.7f, -10);
				break;
			case 36:
				bound = new Bounds(new Vector3(0,492.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 484.8f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,480f,505.6f);
				break;
			case 37:
				bound = new Bounds(new Vector3(0, 467.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 475.3f, -10);
				break;
			case 38:
				bound = new Bounds(new Vector3(0, 518.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 510.4f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,505.6f,531.2f);
				break;
			case 39:
				bound = new Bounds(new Vector3(0, 492.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 500.9f, -10);
				break;
			case 40:
				bound = new Bounds(new Vector3(0, 544f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 536f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,531.2f,556.8f);
				break;
			case 41:
				bound = new Bounds(new Vector3(0, 518.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 526.5f, -10);
				break;
			case 42:
				bound = new Bounds(new Vector3(0, 569.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 561.6f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,556.8f,582.4f);
				break;
			case 43:
				bound = new Bounds(new Vector3(0, 544f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 552.1f, -10);
				break;
			case 44:
				bound = new Bounds(new Vector3(0, 595.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 587.2f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,582.4f,608f);
				break;
			case 45:
				bound = new Bounds(new Vector3(0, 569.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 577.7f, -10);
				break;
			case 46:
				bound = new Bounds(new Vector3(0, 620.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 612.8f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,608f,633.6f);
				break;
			case 47:
				bound = new Bounds(new Vector3(0, 595.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 603.3f, -10);
				break;
			case 48:
				bound = new Bounds(new Vector3(0, 646.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 638.4f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,633.6f,659.2f);
				break;
			case 49:
				bound = new Bounds(new Vector3(0, 620.8f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 628.9f, -10);
				break;
			case 50:
				bound = new Bounds(new Vector3(0, 672f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 664f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,659.2f,684.8f);
				break;
			case 51:
				bound = new Bounds(new Vector3(0, 646.4f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 654.5f, -10);
				break;
			case 52:
				bound = new Bounds(new Vector3(0, 697.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 689.6f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,684.8f,710.4f);
				break;
			case 53:
				bound = new Bounds(new Vector3(0, 672f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 680.1f, -10);
				break;
			case 54:
				bound = new Bounds(new Vector3(0, 723.2f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 715.2f, -10);
				SetPosCamera(levelsMap.WaypointsMover.transform.position.y,710.4f,736f);
				break;
			case 55:
				bound = new Bounds(new Vector3(0, 697.6f), new Vector3((2f * Camera.main.orthographicSize) * Camera.main.aspect, 28.8f));
				mainCamera.transform.position = new Vector3(0, 705.7f, -10);
				break;
		}
		// Hands the chosen limits to the map camera after the position is set, so the camera's own
		// bounding starts from the new region.
		mapCamera.Bounds = bound;
		yield return new WaitForSeconds(0.5f);
		animPanelDoor.Play("animDoorOpen");
		Debug.Log("animDoorOpen");
		Debug.Log("End GoToMonth");
	}

	/// <summary>
	/// Plays the unlock animation on a section button and returns it to idle after 10 seconds.
	/// </summary>
	IEnumerator IEPlayAnimNextSeason(Animator animBtn)
	{
		animBtn.Play("animNextSeason");
		yield return new WaitForSeconds(10);
		animBtn.Play("animIdleNextSeason");
	}

	/// <summary>
	/// Unlocks each section whose threshold maxLvl + 1 has reached. It starts that button's
	/// animation, makes it interactable, hides its image and moves the camera there. Every
	/// threshold is checked, not just the highest. Example: maxLvl 28 gives 29, so both index 0
	/// (18) and index 2 (29) are unlocked and two GoToMonth coroutines start together.
	/// </summary>
	void SetBtnMonth()
	{
		if(saveClass.gamesaver.maxLvl +1 >= 18)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[0] ));
			btnMonth[0].interactable = true;
			imgMonth[0].gameObject.SetActive(false);
			GoToMonth(0);
		} 
		if(saveClass.gamesaver.maxLvl +1 >= 29)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[2] ));
			btnMonth[2].interactable = true;
			imgMonth[2].gameObject.SetActive(false);
			GoToMonth(2);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 40)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[4] ));
			btnMonth[4].interactable = true;
			imgMonth[4].gameObject.SetActive(false);
			GoToMonth(4);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 56)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[6] ));
			btnMonth[6].interactable = true;
			imgMonth[6].gameObject.SetActive(false);
			GoToMonth(6);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 72)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[8] ));
			btnMonth[8].interactable = true;
			imgMonth[8].gameObject.SetActive(false);
			GoToMonth(8);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 83)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[10] ));
			btnMonth[10].interactable = true;
			imgMonth[10].gameObject.SetActive(false);
			GoToMonth(10);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 92)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[12] ));
			btnMonth[12].interactable = true;
			imgMonth[12].gameObject.SetActive(false);
			GoToMonth(12);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 106)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[14] ));
			btnMonth[14].interactable = true;
			imgMonth[14].gameObject.SetActive(false);
			GoToMonth(14);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 120)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[16] ));
			btnMonth[16].interactable = true;
			imgMonth[16].gameObject.SetActive(false);
			GoToMonth(16);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 131)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[18] ));
			btnMonth[18].interactable = true;
			imgMonth[18].gameObject.SetActive(false);
			GoToMonth(18);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 142)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[20] ));
			btnMonth[20].interactable = true;
			imgMonth[20].gameObject.SetActive(false);
			GoToMonth(20);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 158)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[22] ));
			btnMonth[22].interactable = true;
			imgMonth[22].gameObject.SetActive(false);
			GoToMonth(22);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 175)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[24] ));
			btnMonth[24].interactable = true;
			imgMonth[24].gameObject.SetActive(false);
			GoToMonth(24);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 186)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[26] ));
			btnMonth[26].interactable = true;
			imgMonth[26].gameObject.SetActive(false);
			GoToMonth(26);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 196)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[28] ));
			btnMonth[28].interactable = true;
			imgMonth[28].gameObject.SetActive(false);
			GoToMonth(28);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 211)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[30] ));
			btnMonth[30].interactable = true;
			imgMonth[30].gameObject.SetActive(false);
			GoToMonth(30);
		} 
		if(saveClass.gamesaver.maxLvl +1 >= 228)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[32] ));
			btnMonth[32].interactable = true;
			imgMonth[32].gameObject.SetActive(false);
			GoToMonth(32);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 239)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[34] ));
			btnMonth[34].interactable = true;
			imgMonth[34].gameObject.SetActive(false);
			GoToMonth(34);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 249)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[36] ));
			btnMonth[36].interactable = true;
			imgMonth[36].gameObject.SetActive(false);
			GoToMonth(36);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 265)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[38] ));
			btnMonth[38].interactable = true;
			imgMonth[38].gameObject.SetActive(false);
			GoToMonth(38);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 283)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[40] ));
			btnMonth[40].interactable = true;
			imgMonth[40].gameObject.SetActive(false);
			GoToMonth(40);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 295)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[42] ));
			btnMonth[42].interactable = true;
			imgMonth[42].gameObject.SetActive(false);
			GoToMonth(42);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 306)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[44] ));
			btnMonth[44].interactable = true;
			imgMonth[44].gameObject.SetActive(false);
			GoToMonth(44);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 323)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[46] ));
			btnMonth[46].interactable = true;
			imgMonth[46].gameObject.SetActive(false);
			GoToMonth(46);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 341)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[48] ));
			btnMonth[48].interactable = true;
			imgMonth[48].gameObject.SetActive(false);
			GoToMonth(48);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 353)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[50] ));
			btnMonth[50].interactable = true;
			imgMonth[50].gameObject.SetActive(false);
			GoToMonth(50);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 364)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[52] ));
			btnMonth[52].interactable = true;
			imgMonth[52].gameObject.SetActive(false);
			GoToMonth(52);
		} 		
		if(saveClass.gamesaver.maxLvl +1 >= 380)
		{
			StartCoroutine(IEPlayAnimNextSeason(animBtnMonth[54] ));
			btnMonth[54].interactable = true;
			imgMonth[54].gameObject.SetActive(false);
			GoToMonth(54);
		} 					
	}
	/// <summary>
	/// Plays the door-closing animation. IEGoToMonth only opens the door, so the caller closes it
	/// first with this.
	/// </summary>
	public void AnimPlayDoor()
	{
		animPanelDoor.Play("animDoor");
		Debug.Log("animDoor");
	}

	/// <summary>
	/// Shows the map object again after OnLevelReached hid it.
	/// </summary>
	public void closePanelGoToLvl()
	{
		lvlMapObject.gameObject.SetActive(true);
	}
}
