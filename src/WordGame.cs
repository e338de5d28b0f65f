/*
 * Runs one round of a tile-drag word game in Unity. InitGame builds the grid. HandleTouchDown,
 * HandleTouchMove and HandleTouchUp then turn a press, drag and release into a path of
 * neighbouring tiles, each found by TileCloseToPoint testing the touch's world position against
 * fixed rectangles. On release the path's characters are joined and checked with wordData; a valid
 * word hides its tiles, is written into its answer row by setWord and TileShowsAnimation, and
 * shows its hint. Once the count of found words equals the level's word count, the level closes
 * with rewards, daily and weekly totals, and a panel. WinIsTrue, set at that point, blocks further
 * touch-down selection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using Assets.Scripts;
using System;
using System.Linq;
public class WordGame : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// Overlay images that TileShowsAnimation moves onto answer cells, indexed by letter position,
    /// so the array needs at least as many entries as the longest answer word.
    /// </summary>
    public Image[] TileImages;
    public Image[] TileParticle;
    [SerializeField]
    Animator[] TileAnimations;
    public Grid gridScript;
    public SaveClass saveClass;
    public CoreHelp coreHelp;
    [SerializeField]
    AudioSource AnswerCorrect;
    /// <summary>
    /// Starting value set in the field initializer; the coin totals in this class are read from
    /// PlayerPrefs "coin" and saveClass.gamesaver rather than from this field.
    /// </summary>
    public int coin = 650;
    public int score;
    /// <summary>
    /// Counts releases of two or more tiles that did not form a valid word; reset to 0 when a level
    /// is finished.
    /// </summary>
    int countAnimtion;
    /// <summary>
    /// Set true when the level's last word is found; HandleTouchDown does nothing while it is true.
    /// </summary>
    public bool WinIsTrue = false;
    /// <summary>
    /// Incremented once per tile hidden by a valid word and reset to 0 when the level is finished.
    /// </summary>
    public int nums;
    public GameObject winpanel;
    public GameObject nextButton;
    public Text MrMokhSareNakh;

    /// <summary>
    /// Characters gathered during the current drag, shown in statusLabel by HandleTouchMove and
    /// emptied at every touch-up.
    /// </summary>
    private string st = string.Empty;
    public Text coinTxt;
    public Text countOfWordTxt;

    public int coinOnineCount;
    /// <summary>
    /// Ends up as the index of the last tile of the most recent valid word, i.e. its length minus
    /// one.
    /// </summary>
    public int countOfHorof;
    public int countOfWord;
    public Text scoreTxt;
    public Text timeRemainScoreTxt;
    public GameObject coinObjectWin;
    public GameObject scoreObjectWin;
    public GameObject textCoinWin;
    public GameObject textScoreWin;
    public GameObject textScoreTimeWin;
    public GameObject scoreTimeObjectWin;
    public GameObject tileEshtebah;
    public GameObject tileSelect;
    public GameObject tileDorost;
    public GameObject asabani;
    public GameObject khande;
    /// <summary>
    /// Captured once when the component is created, so the daily-score check compares against that
    /// moment's day, not the time of the win.
    /// </summary>
    public DateTime today = System.DateTime.Now;
    [HideInInspector]
    public Tile selectedTile;
    [HideInInspector]
    public List<Tile> selectedTiles;
    public Text statusLabel;
    public Text chornometer;
    public Text numberOfLvl;
    /// <summary>
    /// Letter of the tile picked at touch-down, shown in statusLabel.
    /// </summary>
    [HideInInspector]
    public string text1;
    Grid grid;
    WordData wordData;
    Color myColor;
    /// <summary>
    /// Time from gamesaver.startOfWeek to gamesaver.dateOfToday, refreshed at each touch-up; a Days
    /// value of 6 or less lets a finished level add to the weekly score.
    /// </summary>
    System.TimeSpan diffWeek;
    /// <summary>
    /// Current value of the animated time-bonus counter; scoreTimeRemainCounter counts it up to
    /// addScoreTimeRemain and resets it to 0.
    /// </summary>
    int displayScore;
    int timeRemain;
    /// <summary>
    /// Bonus for the remaining time, set by timeToScore to twice the seconds left on the
    /// chornometer.
    /// </summary>
    public int addScoreTimeRemain;
    /// <summary>
    /// Band edges for the coin reward: a level lvl gets arrayCoin[i] when arrayLevelNum[i] &lt; lvl
    /// &lt;= arrayLevelNum[i + 1], so arrayCoin needs at least Length - 1 entries.
    /// </summary>
    public int[] arrayLevelNum;
    public int[] arrayCoin;
	string timeRemainToScore;
    public Text mrMokhSay;
    public GameObject handSalam;
    public GameObject fadeCompelete;
    public GameObject box;
    public GameObject nextBtn;
    public GameObject step5;
    public GameObject step6;
    public GameObject fadeHalf;
    public GameObject fadeHalfUP;
    public GameObject tebgheOlgo;
    public myTapsell myTapligh;
    /// <summary>
    /// One flag per answer slot, set by index of the found word; for levels from 351 on each set
    /// flag triggers QTC.BtnBack once and is cleared.
    /// </summary>
    bool[] arrayAnswer = new bool[3];
    public QuestionThirdController QTC;
    #endregion
    /// <summary>
    /// Must run before any touch handler, since it fills grid, wordData and selectedTiles, which
    /// they use without null checks; grid and wordData come from components on this same
    /// GameObject.
    /// </summary>
    public void InitGame()
    {
        grid = GetComponent<Grid>();
        wordData = GetComponent<WordData>();
        selectedTiles = new List<Tile>();
        selectedTile = null;
        grid.BuildGrid();
    }
    /// <summary>
    /// Starts a drag. The previous selection is dropped and the tile under the touch becomes the
    /// first of a new path, unless it already belongs to a found word (isSelec).
    /// </summary>
    public void HandleTouchDown(Vector2 touch)
    {
        if (!WinIsTrue)
        {
            mrMokhSay.text = string.Empty;
            MrMokhSareNakh.text = string.Empty;
            text1 = string.Empty;
            // Clearing here means every press starts a fresh word; letters from an earlier
            // unfinished drag are not carried over.
            selectedTiles.Clear();
            if (selectedTile != null)
            {
                selectedTile.Select(false);
            }
            // May be null when the touch lands outside every rectangle, in which case nothing is
            // selected and statusLabel is set to the emptied text1.
            selectedTile = TileCloseToPoint(touch);

            if (selectedTile != null && !selectedTile.isSelec)
            {
                selectedTile.Select(true);

                if (!selectedTiles.Contains(selectedTile) && !selectedTile.isSelec)
                {
                    selectedTiles.Add(selectedTile);
                    tileSelect.gameObject.GetComponent<AudioSource>().Play();
                }
                
            }
            // Only tiles not yet used by a found word contribute a letter; faConvert prepares the
            // character for display in statusLabel.
            if (selectedTile != null && !selectedTile.isSelec)
            {
                text1 = Fa.faConvert("" + selectedTile.TypeChar);
                st = st + Fa.faConvert("" + selectedTile.TypeChar);
            }
            statusLabel.text = text1;
        }

    }
    /// <summary>
    /// Ends a drag: builds the word from selectedTiles, and if wordData accepts it, records the
    /// find and reveals it; then checks whether every word of the level is found and, if so, awards
    /// and saves progress and opens the win or reload panel.
    /// </summary>
    public void HandleTouchUp(Vector2 touch)
    {
        // StartCoroutine runs setToPlayerPerfb up to its first yield at once, so PlayerPrefs coin
        // and score are reset from the saved CoinCount and ScoreCount before anything below reads
        // them; a PlayerPrefs change lasts past the next touch-up only if copied into gamesaver,
        // as the newest-level branch does.
        StartCoroutine(setToPlayerPerfb());
        saveClass.gamesaver.LoadGameData();
        // Refreshed at every release so the weekly-score check below uses the dates just loaded.
        diffWeek = saveClass.gamesaver.dateOfToday.Subtract(saveClass.gamesaver.startOfWeek) ;
        st = string.Empty;
        // A tap that hit nothing or a path with no tiles ends here, after the PlayerPrefs reset
        // and with st already emptied.
        if (selectedTile == null || selectedTiles.Count<1)
        {
            return;
        }
        if (selectedTile != null)
        {
            selectedTile.Select(false);
            selectedTile = null;
        }


        // Every path tile is deselected here whether or not the word turns out valid.
        char[] chars = new char[selectedTiles.Count];
        for (int i = 0; i < selectedTiles.Count; i++)
        {
            Tile tile = selectedTiles[i];
            chars[i] = tile.TypeChar;
            tile.Select(false);
        }
        var w = new string(chars);

        statusLabel.text = Fa.faConvert(w);
        // The word is checked exactly as built from the tiles, with no trimming or case change.
        if (wordData.IsValidWord(w))
        {
            
            #region tileOnLine


            // TaraneTrueHarf counts found words; the finish check compares it with the level's
            // word count.
            gridScript.TaraneTrueHarf++;
            for (int i = 0; i < selectedTiles.Count; i++)
            {
                nums++;
                Tile tile = selectedTiles[i];
                tile.isSelec = true;
                tile.gameObject.SetActive(false);
                AnswerCorrect.Play();
                // Marking isSelec keeps these tiles from being picked again by touch-down or move,
                // even though they are also hidden.
                countOfHorof = i;

            #endregion
            }
			statusLabel.text = string.Empty;
			#region coreHelp
			// Runs only until isCoreHelpSeen is set: hides the guide objects and, through
			// NextBtnWait, shows step6 and nextBtn after a delay.
			if (!saveClass.gamesaver.isCoreHelpSeen)
			{
				StartCoroutine("waitFunc");
				tebgheOlgo.gameObject.SetActive(false);
				step5.gameObject.SetActive(false);
				handSalam.gameObject.SetActive(false);
				fadeHalf.gameObject.SetActive(false);
				fadeHalfUP.gameObject.SetActive(false);
				StartCoroutine(NextBtnWait());
				box.gameObject.SetActive(true);
			}
			#endregion
			#region saveWords

			// Spaces are stripped from each stored word so it can be compared with w, which is
			// built from tile characters only.
			var listOfWords = new List<string>();
            for (int r = 0; r < gridScript.tWords[gridScript.lvl].Count; r++)
            {
                listOfWords.Add(trim(gridScript.tWords[gridScript.lvl][r]));

            }
          

            // The position of the word in tWords for this level selects its hint text, help flags,
            // answer slot and answer row.
            var indexOfWin = listOfWords.IndexOf(w);
           
            MrMokhSareNakh.text = Fa.faConvert(gridScript.helpTexts[gridScript.lvl][indexOfWin]);
            // Marks this word's hint and help entries as revealed in gridScript.
            gridScript.TextHelpNumber[indexOfWin] = true;
            gridScript.wordHelpNumber[indexOfWin] = true;
            // Finding the first word of the level sets both help counters shown by gridScript to
            // 1.
            if (indexOfWin == 0)
            {
                gridScript.kalameHelpCountShow = 1;
                gridScript.sarnakhHelpCountShow = 1;
            }

            arrayAnswer[indexOfWin] = true;


            #endregion
            #region setTileGame
            // The answer row depends on the level number: below level 100 the row equals the
            // word's index, from 100 to 350 it is shifted by one, and from 351 on by three. For
            // example, word index 1 on level 120 is written to row 2.
            if (gridScript.lvl + 1 < 100)
            {
                setWord(listOfWords[indexOfWin], indexOfWin, myColor);
            }
            else if(gridScript.lvl + 1 >= 100 && gridScript.lvl + 1 < 351)
            {
                setWord(listOfWords[indexOfWin], indexOfWin+1, myColor);
            }
            else if (gridScript.lvl + 1 >= 351)
            {
                setWord(listOfWords[indexOfWin], indexOfWin+3,myColor);
                // Every set flag, not only the one just set, triggers QTC.BtnBack once and is then
                // cleared, so each find on these levels calls BtnBack for the flags set since the
                // last pass.
                for (int x = 0; x < arrayAnswer.Length; x++)
                {
                    Debug.Log(string.Format("arrayAnswer[{0}]={1}", x, arrayAnswer[x]));
                    if (arrayAnswer[x] == true)
                    {
                        arrayAnswer[x] = false;
                        Debug.Log("BtnBack");
                        QTC.BtnBack();
                    }
                }
               
            }

            #endregion
            
            #region helpWordToNegative
            // Replaces the stored help word with dashes of the same length, e.g. a three-letter
            // word becomes "---".
            string helpCount = string.Empty;
            for(int y=0; y< gridScript.helpWords[gridScript.lvl][indexOfWin].Length; y++)
            {
                helpCount += '-';
            }
                        
            gridScript.helpWords[gridScript.lvl][indexOfWin] = helpCount;
            
            #endregion
            
            listOfWords.Clear();
        }
        else if(selectedTiles.Count>=2)
        {
            // Single-tile releases are not counted as misses.
            countAnimtion++;
        }
        selectedTiles.Clear();
       
        #region isFinish
        // The level is finished when the number of words found equals the number of words in
        // tWords for this level.
        if (gridScript.TaraneTrueHarf == gridScript.tWords[gridScript.lvl].Count)
		{
			// From level 60 on, unless the time limit is switched off for good, the time left
			// earns a bonus.
			if (gridScript.lvl + 1 >= 60)
			{
				saveClass.gamesaver.LoadGameData();
				if(!saveClass.gamesaver.isTimeDeactiveForEver)
				{
					// StartCoroutine runs timeToScore before the coroutine's first yield, so
					// addScoreTimeRemain is already fresh when the next lines add it to the score;
					// the cleared text is later filled by the counter.
					StartCoroutine(scoreTimeRemainCounter());
					timeRemainScoreTxt.text = string.Empty;
					
					PlayerPrefs.SetInt("score",PlayerPrefs.GetInt("score",0)+addScoreTimeRemain);
					Debug.Log("addScoreTimeRemain"+ addScoreTimeRemain);
					

				}
			}
           
            // Coin reward, score, daily and weekly totals are awarded only when playing the newest
            // unlocked level, not when replaying an earlier one.
            if (gridScript.lvl == gridScript.maxLevel)
            {
                
                  
                    // Finds the band that contains lvl; setting i to Length stops the loop after
                    // the first match. For example, with edges 0, 10, 20, lvl 15 falls in band 1
                    // and gets arrayCoin[1]. A level at or below the first edge matches no band
                    // and earns no coins.
                    for (int i = 0; i < arrayLevelNum.Length - 1; i++)
                    {
                        if (gridScript.lvl > arrayLevelNum[i] && gridScript.lvl <= arrayLevelNum[i + 1])
                        {
                            PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin", 0) + arrayCoin[i]);
                            saveClass.gamesaver.CoinCountEachLvl = arrayCoin[i];
                            saveClass.gamesaver.SaveGameData();
                            i = arrayLevelNum.Length;
                        }

                    }

                    // The level score is (lvl + 1) * 2 + 7, e.g. lvl 9 gives 10 * 2 + 7 = 27.
                    PlayerPrefs.SetInt("score",PlayerPrefs.GetInt("score",0) + ((gridScript.lvl + 1) * 2 + 7) );
                    // Adds to the daily score only when the captured day matches the saved
                    // dateOfToday. From level 60 on it adds the level score plus the time bonus,
                    // and nothing at all when the time limit is switched off for good.
                    if (today.Day == saveClass.gamesaver.dateOfToday.Day)
                    {
                        if (gridScript.lvl + 1 >= 60)
                        {
                        saveClass.gamesaver.LoadGameData();
                        if (!saveClass.gamesaver.isTimeDeactiveForEver)
                        {
                                saveClass.gamesaver.scoreDaily = saveClass.gamesaver.scoreDaily + ((gridScript.lvl + 1) * 2 + 7);
                                saveClass.gamesaver.scoreDaily += addScoreTimeRemain;
                                saveClass.gamesaver.SaveGameData();
                            
                        }
                    }
                        else 
                        {
                        saveClass.gamesaver.scoreDaily = saveClass.gamesaver.scoreDaily + ((gridScript.lvl + 1) * 2 + 7);
                        saveClass.gamesaver.SaveGameData();
                    }
                    }

                    // Same rule as the daily total, applied to the weekly score while at most six
                    // whole days have passed since startOfWeek.
                    if (diffWeek.Days <= 6)
                    {
                        if (gridScript.lvl + 1 >= 60)
                        {
                        saveClass.gamesaver.LoadGameData();
                        if (!saveClass.gamesaver.isTimeDeactiveForEver)
                        {
                                saveClass.gamesaver.scoreWeekly = saveClass.gamesaver.scoreWeekly + ((gridScript.lvl + 1) * 2 + 7);
                                saveClass.gamesaver.scoreWeekly += addScoreTimeRemain;
                                saveClass.gamesaver.SaveGameData();
                            
                        }
                    }
                        else 
                        {
                        saveClass.gamesaver.scoreWeekly = saveClass.gamesaver.scoreWeekly + ((gridScript.lvl + 1) * 2 + 7);
                        saveClass.gamesaver.SaveGameData();
                    }
                    }

                    coinTxt.text = PlayerPrefs.GetInt("coin", 0).ToString();
                    scoreTxt.text = PlayerPrefs.GetInt("score", 0).ToString();
                
            

                // Copies the PlayerPrefs totals, which already include this win, into gamesaver so
                // the reset at the next touch-up keeps them.
                saveClass.gamesaver.CoinCount = PlayerPrefs.GetInt("coin", 0);
                saveClass.gamesaver.ScoreCount = PlayerPrefs.GetInt("score", 0);
               

                saveClass.gamesaver.SaveGameData();
            }

                // Removes the last found word from this level's help list; by now that entry has
                // been replaced with dashes above, so the word text itself is looked up.
                gridScript.helpWords[gridScript.lvl].Remove(w);
                countAnimtion = 0;

                // Set before the panels open so no new drag can start over the win screen.
                WinIsTrue = true;

                // All reward objects are hidden first; only the branch for the first win of the
                // newest level turns them back on.
                coinObjectWin.gameObject.SetActive(false);
                scoreObjectWin.gameObject.SetActive(false);

                textCoinWin.gameObject.SetActive(false);
                textScoreWin.gameObject.SetActive(false);
                scoreTimeObjectWin.gameObject.SetActive(false);
                timeRemainScoreTxt.gameObject.SetActive(false);
                statusLabel.text = string.Empty;

                nums = 0;
                // firstWin picks the win panel, and its absence picks the reload panel; within the
                // first-win branch only the newest level unlocks the next one.
                if (gridScript.firstWin)
                {
                Debug.Log("firstWin");
                    if (gridScript.lvl == gridScript.maxLevel)
                    {
                    Debug.Log("salaaaamaaaaaWiiiiiiiiiiiiiin");
                    grid.openPanel();
                        coinObjectWin.gameObject.SetActive(true);
                        scoreObjectWin.gameObject.SetActive(true);

                        textCoinWin.gameObject.SetActive(true);
                        textScoreWin.gameObject.SetActive(true);
                        scoreTimeObjectWin.gameObject.SetActive(true);
                        timeRemainScoreTxt.gameObject.SetActive(true);


                    // The time-bonus display is shown only for levels from 60 on with the time
                    // limit active, matching when a time bonus was added above.
                    if (gridScript.lvl + 1 >= 60)
                    {
                        if (!saveClass.gamesaver.isTimeDeactiveForEver)
                        {

                            scoreTimeObjectWin.gameObject.SetActive(true);
                            timeRemainScoreTxt.gameObject.SetActive(true);
                        }
                        else
                        {
                            scoreTimeObjectWin.gameObject.SetActive(false);
                            timeRemainScoreTxt.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        scoreTimeObjectWin.gameObject.SetActive(false);
                        timeRemainScoreTxt.gameObject.SetActive(false);
                    }
                    // Unlocks the next level and stores the new maximum both in gamesaver and in
                    // PlayerPrefs "maxlvl"; firstWin is then cleared so this runs once.
                    gridScript.maxLevel++;
                        print("maxlevel " +gridScript.maxLevel);
                        saveClass.gamesaver.maxLvl = gridScript.maxLevel;
                        PlayerPrefs.SetInt("maxlvl", saveClass.gamesaver.maxLvl);

                    saveClass.gamesaver.SaveGameData();


                        gridScript.firstWin = false;
                    }
                    else
                    {
                        // A first win on an older level opens the panel with every reward object
                        // still hidden.
                        grid.openPanel();
                    }
                }
                else
                {
                    // Used when firstWin is false.
                    grid.openPanelReload();
                Debug.Log("Reload");
                }
            }
            #endregion
        }

    #region Time To Score
    /// <summary>
    /// Reads the chornometer text as "minutes:seconds" and sets addScoreTimeRemain to two points
    /// per second left. For example, "01:30" gives 90 seconds and a bonus of 180. Text without a
    /// colon or with non-numeric parts makes the split or Convert.ToInt32 throw.
    /// </summary>
    public void timeToScore()
    {
		timeRemainToScore = chornometer.text;
		Debug.Log("timeRemainToScore" + timeRemainToScore);
		string[] strArray = timeRemainToScore.Split(':');
		int minutes = Convert.ToInt32(strArray[0]);
		int seconds = Convert.ToInt32(strArray[1]);
		timeRemain =(minutes * 60) + seconds ;
		Debug.Log("timeRemain" + timeRemain);
		addScoreTimeRemain = timeRemain * 2;
	}
	#endregion
	#region scoreTimeRemainCounter
	/// <summary>
	/// Waits 1.5 seconds, then counts displayScore up by one per step until it reaches
	/// addScoreTimeRemain, writing "+n" to timeRemainScoreTxt each time; the tiny wait makes each
	/// step take at least one frame.
	/// </summary>
	IEnumerator scoreTimeRemainCounter()
	{
		timeToScore();
		yield return new WaitForSeconds(1.5f);
		while (displayScore < addScoreTimeRemain)
		{
			if (displayScore != addScoreTimeRemain)
			{
				yield return new WaitForSeconds(0.00001f);
				if (displayScore < addScoreTimeRemain)
				{
					displayScore++;
				}
			}
			if (displayScore <= addScoreTimeRemain)
			{
				timeRemainScoreTxt.text = "+" + displayScore;
			}
		}
		// Reset so the next level's count starts from zero; a bonus of 0 skips the loop and leaves
		// the text untouched.
		displayScore = 0;
	}
	#endregion
	#region NextBtnWait
	/// <summary>
	/// Staggers the guide: step6 appears after 0.6 seconds and nextBtn 1.3 seconds later.
	/// </summary>
	IEnumerator NextBtnWait()
	{
		yield return new WaitForSeconds(0.6f);
		step6.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.3f);
		nextBtn.gameObject.SetActive(true);
	}
	#endregion

	/// <summary>
	/// Reloads saved data and overwrites PlayerPrefs "coin" and "score" with the saved CoinCount
	/// and ScoreCount; all of its work happens before its only yield.
	/// </summary>
	IEnumerator setToPlayerPerfb()
    {
        saveClass.gamesaver.LoadGameData();
       
        
            PlayerPrefs.SetInt("coin", saveClass.gamesaver.CoinCount);
            PlayerPrefs.SetInt("score", saveClass.gamesaver.ScoreCount);
        
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Removes only space characters and keeps everything else, including other whitespace; e.g.
    /// "ab c" becomes "abc".
    /// </summary>
    public string trim(string st)
    {
        string theString = string.Empty;
        for (int i = 0; i < st.Length; i++)
        {
            if (st[i] != ' ')
            {
                theString += st[i];
            }
        }
        return theString;
    }
    /// <summary>
    /// Writes word s into answer row i of gridScript.Tt, which must have at least 10 columns: cells
    /// past the word's end get a single space, and cells inside it get the brown colour and centred
    /// alignment while TileShowsAnimation fills in the letters.
    /// </summary>
    public void setWord(string s, int i, Color color)
    {
        // Parses a fixed hex colour into the myColor field, which is then used for the letters in
        // the row.
        ColorUtility.TryParseHtmlString("#783924", out myColor);
        for (int j = 0; j < 10; j++)
        {
            // Blanking the unused columns clears letters left from anything shown earlier in the
            // same row.
            if (j >= s.Length)
            {
                gridScript.Tt[i, j].text = " ";
            }
            else
            {
                StartCoroutine(TileShowsAnimation(gridScript, s, i));
                gridScript.Tt[i, j].color = myColor;
                gridScript.Tt[i, j].alignment = TextAnchor.MiddleCenter;
            }
        }

    }


    /// <summary>
    /// Reveals word s in row i letter by letter: each step moves the matching TileImages overlay
    /// onto the cell, sets the letter, shows the cell, plays its "FadeIn" animation and waits 0.04
    /// seconds. The overlays are then hidden one every 0.8 seconds, so a four-letter word fades in
    /// over 0.16 seconds and its last overlay goes about 3.2 seconds later.
    /// </summary>
    IEnumerator TileShowsAnimation(Grid grid, string s, int i)
    {
        
       for (int j = 0; j < s.Length; j++)
        {
            Vector3 temp = grid.Tt[i, j].gameObject.transform.position;
            TileImages[j].gameObject.transform.position = temp;
            grid.Tt[i, j].text = "" + s[j];

            grid.Tt[i, j].gameObject.SetActive(true);
            grid.TtAnim[i, j].Play("FadeIn");
            TileImages[j].gameObject.SetActive(true);
            yield return new WaitForSeconds(0.04f);
        }
        for (int j = 0; j < s.Length; j++)
        {
            yield return new WaitForSeconds(0.8f);
            TileImages[j].gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Extends the drag path. A tile under the touch joins only if it touches the current end of
    /// the path horizontally, vertically or diagonally; any other tile leaves selectedTile
    /// unchanged.
    /// </summary>
    public void HandleTouchMove(Vector2 touch)
    {
        if (selectedTile == null)
        {
            return;
        }
        Tile t = TileCloseToPoint(touch);
        // Staying over the current end tile, or over no tile, changes nothing.
        if (t != null && t != selectedTile)
        {
            if (t.row == selectedTile.row)
            {
                if (t.column == selectedTile.column - 1 || t.column == selectedTile.column + 1)
                {
                    selectedTile = t;
                }
            }
            else if (t.column == selectedTile.column)
            {
                if (t.row == selectedTile.row - 1 || t.row == selectedTile.row + 1)
                {
                    selectedTile = t;
                }
            }
            else if (Mathf.Abs(t.column - selectedTile.column) == 1 && Mathf.Abs(t.row - selectedTile.row) == 1)
            {
                selectedTile = t;
            }
            // A tile already in the path or already used by a found word is not added again, so
            // backing over a tile does not repeat it.
            if (!selectedTiles.Contains(selectedTile) && !selectedTile.isSelec)
            {
                selectedTiles.Add(selectedTile);
                tileSelect.gameObject.GetComponent<AudioSource>().Play();
            }

            // The letter is added only while the tile is not yet marked selected, which
            // Select(true) below affects; the check is made before that call.
            if (!selectedTile.isSelec && !selectedTile.selected)
            {
                st = st + selectedTile.TypeChar;
            }
            statusLabel.text = Fa.faConvert(st);
            selectedTile.Select(true);
        }
    }
    /// <summary>
    /// Converts a screen point to world space and returns the tile whose fixed rectangle contains
    /// it, choosing the rectangle table by Grid.rownum. The bounds are strict, so a point exactly
    /// on an edge matches nothing; a point in no rectangle, or a rownum with no table here, returns
    /// null.
    /// </summary>
    Tile TileCloseToPoint(Vector2 point)
    {
        Vector3 p = Camera.main.ScreenToWorldPoint(point);
        // Only x and y are compared, so depth is dropped.
        p.z = 0;

        // Each block lists rectangles as x and y ranges in world units, mapped to
        // grid.gridTiles[x][y]; only the listed cells can be touched in that layout.
        if (Grid.rownum == 18)  
        {
            if (p.x > -2.9f && p.x < -0.51f && p.y < .06f && p.y > -2.56f)
            {
                return grid.gridTiles[2][0];
            }
            else if (p.x > .45f && p.x < 2.77f && p.y < .06f && p.y > -2.56f)
            {
                return grid.gridTiles[3][0];
            }
            else if (p.x > -5.23f && p.x < -2.81f && p.y < -1.99f && p.y > -4.89f)
            {
                return grid.gridTiles[1][1];
            }
            else if (p.x > -2f && p.x < -.42f && p.y < -3.40f && p.y > -4.89f)
            {
                return grid.gridTiles[2][1];
            }
            else if (p.x > .3f && p.x < 1.93f && p.y < -3.4f && p.y > -4.89f)
            {
                return grid.gridTiles[3][1];
            }
            else if (p.x > 2.76f && p.x < 4.9f && p.y < -1.99f && p.y > -4.89f)
            {
                return grid.gridTiles[4][1];
            }
            else if (p.x > -7.8f && p.x < -5.16f && p.y < -4.83f && p.y > -8.32f)
            {
                return grid.gridTiles[0][2];
            }
            else if (p.x > -4.36f && p.x < -2.79f && p.y < -5.80f && p.y > -8.32f)
            {
                return grid.gridTiles[1][2];
            }
            else if (p.x > -2f && p.x < -.42f && p.y < -5.8f && p.y > -8.32f)
            {
                return grid.gridTiles[2][2];
            }
            else if (p.x > .3f && p.x < 1.93f && p.y < -5.8f && p.y > -8.32f)
            {
                return grid.gridTiles[3][2];
            }
            else if (p.x > 2.7f && p.x < 4.33f && p.y < -5.8f && p.y > -8.32f)
            {
                return grid.gridTiles[4][2];
            }
            else if (p.x > 5.09f && p.x < 7.61f && p.y < -4.83f && p.y > -8.32f)
            {
                return grid.gridTiles[5][2];
            }
        }
        // For this layout the rectangles are checked top row first, and the first match wins.
        if (Grid.rownum == 28)
        {
            if (p.x > -2.96f && p.x < -.51f && p.y < .6f && p.y > -1.69f)
            {
                return grid.gridTiles[2][0];
            }
            else if (p.x > .38f && p.x < 2.64f && p.y < .6f && p.y > -1.69f)
            {
                return grid.gridTiles[3][0];
            }
            else if (p.x > -5.54f && p.x < -2.77f && p.y < -2.06f && p.y > -4.12f)
            {
                return grid.gridTiles[1][1];
            }
            else if (p.x > -2.06f && p.x < -.38f && p.y < -2.7f && p.y > -4.12f)
            {
                return grid.gridTiles[2][1];
            }
            else if (p.x > .38f && p.x < 1.93f && p.y < -2.7f && p.y > -4.12f)
            {
                return grid.gridTiles[3][1];
            }
            else if (p.x > 2.77f && p.x < 5.48f && p.y < -2.06f && p.y > -4.12f)
            {
                return grid.gridTiles[4][1];
            }
            else if (p.x > -5.54f && p.x < -2.77f && p.y < -5.03f && p.y > -6.51f)
            {
                return grid.gridTiles[1][2];
            }
            else if (p.x > -2.06f && p.x < -.38f && p.y < -5.03f && p.y > -6.51f)
            {
                return grid.gridTiles[2][2];
            }
            else if (p.x > .38f && p.x < 1.93f && p.y < -5.03f && p.y > -6.51f)
            {
                return grid.gridTiles[3][2];
            }
            else if (p.x > 2.77f && p.x < 5.48f && p.y < -5.03f && p.y > -6.51f)
            {
                return grid.gridTiles[4][2];
            }
            else if (p.x > -7.61f && p.x < -5.16f && p.y < -6.9f && p.y > -9.87f)
            {
                return grid.gridTiles[0][3];
            }
            else if (p.x > -4.38f && p.x < -2.83f && p.y < -7.41f && p.y > -9.87f)
            {
                return grid.gridTiles[1][3];
            }
            else if (p.x > -2.06f && p.x < -.38f && p.y < -7.41f && p.y > -9.87f)
            {
                return grid.gridTiles[2][3];
            }
            else if (p.x > .38f && p.x < 1.93f && p.y < -7.41f && p.y > -9.87f)
            {
                return grid.gridTiles[3][3];
            }
            else if (p.x > 2.7f && p.x < 4.32f && p.y < -7.41f && p.y > -9.87f)
            {
                return grid.gridTiles[4][3];
            }
            else if (p.x > 5.09f && p.x < 7.54f && p.y < -6.9f && p.y > -9.87f)
            {
                return grid.gridTiles[5][3];
            }
        }
        // A regular four-by-four table: each column keeps the same x range in every row and each
        // row the same y range.
        if (Grid.rownum == 16)
        {
            if (p.x > -6.02f && p.x < -2.9f && p.y < .54f && p.y > -1.75f)
            {
                return grid.gridTiles[0][0];
            }
            else if (p.x > -2.13f && p.x < -.6f && p.y < .54f && p.y > -1.75f)
            {
                return grid.gridTiles[1][0];
            }
            else if (p.x > .28f && p.x < 1.81f && p.y < .54f && p.y > -1.75f)
            {
                return grid.gridTiles[2][0];
            }
            else if (p.x > 2.64f && p.x < 5.45f && p.y < .54f && p.y > -1.75f)
            {
                return grid.gridTiles[3][0];
            }
            else if (p.x > -6.02f && p.x < -2.9f && p.y < -2.66f && p.y > -4.15f)
            {
                return grid.gridTiles[0][1];
            }
            else if (p.x > -2.13f && p.x < -.6f && p.y < -2.66f && p.y > -4.15f)
            {
                return grid.gridTiles[1][1];
            }
            else if (p.x > .28f && p.x < 1.81f && p.y < -2.66f && p.y > -4.15f)
            {
                return grid.gridTiles[2][1];
            }
            else if (p.x > 2.64f && p.x < 5.45f && p.y < -2.66f && p.y > -4.15f)
            {
                return grid.gridTiles[3][1];
            }
            else if (p.x > -6.02f && p.x < -2.9f && p.y < -5.03f && p.y > -6.49f)
            {
                return grid.gridTiles[0][2];
            }
            else if (p.x > -2.13f && p.x < -.6f && p.y < -5.03f && p.y > -6.49f)
            {
                return grid.gridTiles[1][2];
            }
            else if (p.x > .28f && p.x < 1.81f && p.y < -5.03f && p.y > -6.49f)
            {
                return grid.gridTiles[2][2];
            }
            else if (p.x > 2.64f && p.x < 5.45f && p.y < -5.03f && p.y > -6.49f)
            {
                return grid.gridTiles[3][2];
            }
            else if (p.x > -6.02f && p.x < -2.9f && p.y < -7.41f && p.y > -9.79f)
            {
                return grid.gridTiles[0][3];
            }
            else if (p.x > -2.13f && p.x < -.6f && p.y < -7.41f && p.y > -9.79f)
            {
                return grid.gridTiles[1][3];
            }
            else if (p.x > .28f && p.x < 1.81f && p.y < -7.41f && p.y > -9.79f)
            {
                return grid.gridTiles[2][3];
            }
            else if (p.x > 2.64f && p.x < 5.45f && p.y < -7.41f && p.y > -9.79f)
            {
                return grid.gridTiles[3][3];
            }
        }
        // Five rows of four cells; the lower three rows use narrower x ranges than the top two.
        if (Grid.rownum == 20)
        {
            if (p.x > -5.46f && p.x < -2.87f && p.y < .7f && p.y > -1.26f)
            {
                return grid.gridTiles[0][0];
            }
            else if (p.x > -2.14f && p.x < -.78f && p.y < .7f && p.y > -1.26f)
            {
                return grid.gridTiles[1][0];
            }
            else if (p.x > -.05f && p.x < 1.4f && p.y < .7f && p.y > -1.26f)
            {
                return grid.gridTiles[2][0];
            }
            else if (p.x > 2.084f && p.x < 4.5f && p.y < .7f && p.y > -1.26f)
            {
                return grid.gridTiles[3][0];
            }
            else if (p.x > -5.46f && p.x < -2.87f && p.y < -2.05f && p.y > -3.4f)
            {
                return grid.gridTiles[0][1];
            }
            else if (p.x > -2.14f && p.x < -.78f && p.y < -2.05f && p.y > -3.4f)
            {
                return grid.gridTiles[1][1];
            }
            else if (p.x > -.05f && p.x < 1.4f && p.y < -2.05f && p.y > -3.4f)
            {
                return grid.gridTiles[2][1];
            }
            else if (p.x > 2.084f && p.x < 4.5f && p.y < -2.05f && p.y > -3.4f)
            {
                return grid.gridTiles[3][1];
            }
            else if (p.x > -4.57f && p.x < -2.62f && p.y < -4.19f && p.y > -5.54f)
            {
                return grid.gridTiles[0][2];
            }
            else if (p.x > -2.4f && p.x < -.5f && p.y < -4.19f && p.y > -5.54f)
            {
                return grid.gridTiles[1][2];
            }
            else if (p.x > -.25f && p.x < 1.58f && p.y < -4.19f && p.y > -5.54f)
            {
                return grid.gridTiles[2][2];
            }
            else if (p.x > 1.84f && p.x < 3.74f && p.y < -4.19f && p.y > -5.54f)
            {
                return grid.gridTiles[3][2];
            }
            else if (p.x > -4.57f && p.x < -2.62f && p.y < -6.28f && p.y > -7.63f)
            {
                return grid.gridTiles[0][3];
            }
            else if (p.x > -2.4f && p.x < -.5f && p.y < -6.28f && p.y > -7.63f)
            {
                return grid.gridTiles[1][3];
            }
            else if (p.x > -.25f && p.x < 1.58f && p.y < -6.28f && p.y > -7.63f)
            {
                return grid.gridTiles[2][3];
            }
            else if (p.x > 1.84f && p.x < 3.74f && p.y < -6.28f && p.y > -7.63f)
            {
                return grid.gridTiles[3][3];
            }
            else if (p.x > -4.57f && p.x < -2.62f && p.y < -8.42f && p.y > -10.45f)
            {
                return grid.gridTiles[0][4];
            }
            else if (p.x > -2.4f && p.x < -.5f && p.y < -8.42f && p.y > -10.45f)
            {
                return grid.gridTiles[1][4];
            }
            else if (p.x > -.25f && p.x < 1.58f && p.y < -8.42f && p.y > -10.45f)
            {
                return grid.gridTiles[2][4];
            }
            else if (p.x > 1.84f && p.x < 3.74f && p.y < -8.42f && p.y > -10.45f)
            {
                return grid.gridTiles[3][4];
            }
        }

        // Four rows of six cells, each column keeping the same x range in every row.
        if (Grid.rownum == 24)
        {
            if (p.x > -7.54f && p.x < -5.18f && p.y < .53f && p.y > -1.71f)
            {
                return grid.gridTiles[0][0];
            }
            else if (p.x > -4.39f && p.x < -2.81f && p.y < .53f && p.y > -1.71f)
            {
                return grid.gridTiles[1][0];
            }
            else if (p.x > -2.02f && p.x < -.45f && p.y < .53f && p.y > -1.71f)
            {
                return grid.gridTiles[2][0];
            }
            else if (p.x > .33f && p.x < 1.97f && p.y < .53f && p.y > -1.71f)
            {
                return grid.gridTiles[3][0];
            }
            else if (p.x > 2.76f && p.x < 4.33f && p.y < .53f && p.y > -1.71f)
            {
                return grid.gridTiles[4][0];
            }
            else if (p.x > 5.12f && p.x < 7.66f && p.y < .53f && p.y > -1.71f)
            {
                return grid.gridTiles[5][0];
            }
            else if (p.x > -7.54f && p.x < -5.18f && p.y < -2.67f && p.y > -4.14f)
            {
                return grid.gridTiles[0][1];
            }
            else if (p.x > -4.39f && p.x < -2.81f && p.y < -2.67f && p.y > -4.14f)
            {
                return grid.gridTiles[1][1];
            }
            else if (p.x > -2.02f && p.x < -.45f && p.y < -2.67f && p.y > -4.14f)
            {
                return grid.gridTiles[2][1];
            }
            else if (p.x > .33f && p.x < 1.97f && p.y < -2.67f && p.y > -4.14f)
            {
                return grid.gridTiles[3][1];
            }
            else if (p.x > 2.76f && p.x < 4.33f && p.y < -2.67f && p.y > -4.14f)
            {
                return grid.gridTiles[4][1];
            }
            else if (p.x > 5.12f && p.x < 7.66f && p.y < -2.67f && p.y > -4.14f)
            {
                return grid.gridTiles[5][1];
            }
            else if (p.x > -7.54f && p.x < -5.18f && p.y < -5.04f && p.y > -6.5f)
            {
                return grid.gridTiles[0][2];
            }
            else if (p.x > -4.39f && p.x < -2.81f && p.y < -5.04f && p.y > -6.5f)
            {
                return grid.gridTiles[1][2];
            }
            else if (p.x > -2.02f && p.x < -.45f && p.y < -5.04f && p.y > -6.5f)
            {
                return grid.gridTiles[2][2];
            }
            else if (p.x > .33f && p.x < 1.97f && p.y < -5.04f && p.y > -6.5f)
            {
                return grid.gridTiles[3][2];
            }
            else if (p.x > 2.76f && p.x < 4.33f && p.y < -5.04f && p.y > -6.5f)
            {
                return grid.gridTiles[4][2];
            }
            else if (p.x > 5.12f && p.x < 7.66f && p.y < -5.04f && p.y > -6.5f)
            {
                return grid.gridTiles[5][2];
            }
            else if (p.x > -7.54f && p.x < -5.18f && p.y < -7.4f && p.y > -9.94f)
            {
                return grid.gridTiles[0][3];
            }
            else if (p.x > -4.39f && p.x < -2.81f && p.y < -7.4f && p.y > -9.94f)
            {
                return grid.gridTiles[1][3];
            }
            else if (p.x > -2.02f && p.x < -.45f && p.y < -7.4f && p.y > -9.94f)
            {
                return grid.gridTiles[2][3];
            }
            else if (p.x > .33f && p.x < 1.97f && p.y < -7.4f && p.y > -9.94f)
            {
                return grid.gridTiles[3][3];
            }
            else if (p.x > 2.76f && p.x < 4.33f && p.y < -7.4f && p.y > -9.94f)
            {
                return grid.gridTiles[4][3];
            }
            else if (p.x > 5.12f && p.x < 7.66f && p.y < -7.4f && p.y > -9.94f)
            {
                return grid.gridTiles[5][3];
            }
        }

        // Five rows of six cells, each column keeping the same x range in every row.
        if (Grid.rownum == 30)
        {
            if (p.x > -7.26f && p.x < -4.61f && p.y < .64f && p.y > -1.15f)
            {
                return grid.gridTiles[0][0];
            }
            else if (p.x > -3.94f && p.x < -2.59f && p.y < .64f && p.y > -1.15f)
            {
                return grid.gridTiles[1][0];
            }
            else if (p.x > -1.85f && p.x < -.39f && p.y < .64f && p.y > -1.15f)
            {
                return grid.gridTiles[2][0];
            }
            else if (p.x > .28f && p.x < 1.69f && p.y < .64f && p.y > -1.15f)
            {
                return grid.gridTiles[3][0];
            }
            else if (p.x > 2.36f && p.x < 3.77f && p.y < .64f && p.y > -1.15f)
            {
                return grid.gridTiles[4][0];
            }
            else if (p.x > 4.5f && p.x < 6.81f && p.y < .64f && p.y > -1.15f)
            {
                return grid.gridTiles[5][0];
            }
            else if (p.x > -7.26f && p.x < -4.61f && p.y < -2.00f && p.y > -3.29f)
            {
                return grid.gridTiles[0][1];
            }
            else if (p.x > -3.94f && p.x < -2.59f && p.y < -2.00f && p.y > -3.29f)
            {
                return grid.gridTiles[1][1];
            }
            else if (p.x > -1.85f && p.x < -.39f && p.y < -2.00f && p.y > -3.29f)
            {
                return grid.gridTiles[2][1];
            }
            else if (p.x > .28f && p.x < 1.69f && p.y < -2.00f && p.y > -3.29f)
            {
                return grid.gridTiles[3][1];
            }
            else if (p.x > 2.36f && p.x < 3.77f && p.y < -2.00f && p.y > -3.29f)
            {
                return grid.gridTiles[4][1];
            }
            else if (p.x > 4.5f && p.x < 6.81f && p.y < -2.00f && p.y > -3.29f)
            {
                return grid.gridTiles[5][1];
            }
            else if (p.x > -7.26f && p.x < -4.61f && p.y < -4.08f && p.y > -5.43f)
            {
                return grid.gridTiles[0][2];
            }
            else if (p.x > -3.94f && p.x < -2.59f && p.y < -4.08f && p.y > -5.43f)
            {
                return grid.gridTiles[1][2];
            }
            else if (p.x > -1.85f && p.x < -.39f && p.y < -4.08f && p.y > -5.43f)
            {
                return grid.gridTiles[2][2];
            }
            else if (p.x > .28f && p.x < 1.69f && p.y < -4.08f && p.y > -5.43f)
            {
                return grid.gridTiles[3][2];
            }
            else if (p.x > 2.36f && p.x < 3.77f && p.y < -4.08f && p.y > -5.43f)
            {
                return grid.gridTiles[4][2];
            }
            else if (p.x > 4.5f && p.x < 6.81f && p.y < -4.08f && p.y > -5.43f)
            {
                return grid.gridTiles[5][2];
            }
            else if (p.x > -7.26f && p.x < -4.61f && p.y < -6.16f && p.y > -7.52f)
            {
                return grid.gridTiles[0][3];
            }
            else if (p.x > -3.94f && p.x < -2.59f && p.y < -6.16f && p.y > -7.52f)
            {
                return grid.gridTiles[1][3];
            }
            else if (p.x > -1.85f && p.x < -.39f && p.y < -6.16f && p.y > -7.52f)
            {
                return grid.gridTiles[2][3];
            }
            else if (p.x > .28f && p.x < 1.69f && p.y < -6.16f && p.y > -7.52f)
            {
                return grid.gridTiles[3][3];
            }
            else if (p.x > 2.36f && p.x < 3.77f && p.y < -6.16f && p.y > -7.52f)
            {
                return grid.gridTiles[4][3];
            }
            else if (p.x > 4.5f && p.x < 6.81f && p.y < -6.16f && p.y > -7.52f)
            {
                return grid.gridTiles[5][3];
            }
            else if (p.x > -7.26f && p.x < -4.61f && p.y < -8.3f && p.y > -10.39f)
            {
                return grid.gridTiles[0][4];
            }
            else if (p.x > -3.94f && p.x < -2.59f && p.y < -8.3f && p.y > -10.39f)
            {
                return grid.gridTiles[1][4];
            }
            else if (p.x > -1.85f && p.x < -.39f && p.y < -8.3f && p.y > -10.39f)
            {
                return grid.gridTiles[2][4];
            }
            else if (p.x > .28f && p.x < 1.69f && p.y < -8.3f && p.y > -10.39f)
            {
                return grid.gridTiles[3][4];
            }
            else if (p.x > 2.36f && p.x < 3.77f && p.y < -8.3f && p.y > -10.39f)
            {
                return grid.gridTiles[4][4];
            }
            else if (p.x > 4.5f && p.x < 6.81f && p.y < -8.3f && p.y > -10.39f)
            {
                return grid.gridTiles[5][4];
            }
        }
        // Reached when no rectangle matched; callers treat null as a touch on no tile.
        return null;
    }
}
