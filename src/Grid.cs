using System;

using System.Collections;

using System.Collections.Generic;

using System.IO;

using System.Text;

using System.Linq;

using UnityEngine;

using UnityEngine.UI;

using UnityEngine.Networking;

using UnityEngine.SceneManagement;

using UnityEngine.Audio;



public class Grid : MonoBehaviour
{
    [SerializeField]
    private Image[] TileImages;

    [SerializeField]
    private Animator[] TileAnimations;

    /// <summary>
    /// Played each time a paid help has taken its coins: the tile-removal help, the paid letter
    /// help, the word help and the hint-text help all play it right after saving the new coin
    /// count.
    /// </summary>
    public AudioSource CoinDeacrease;

    [SerializeField]
    private GameObject[] Conffiti;

    /// <summary>
    /// Indexes into qustions for the question texts of two- and three-question levels. BuildGrid
    /// derives this one and the next two from lvl on every build, so they only hold values for the
    /// level most recently built.
    /// </summary>
    private int questionIndex1;

    private int questionIndex2;

    private int questionIndex3;

    //WordGame
    public WordGame wordGame;

    //WordData
    public WordData wordData;

    //数据类，保存游戏类型、难度、关卡、金币等
    //SaveClass
    public SaveClass saveClass;

    //TimeForLvl
    public TimeForLvl timeForLvl;

    //Animator
    public Animator animPanelDoor;

    //Text
    public Text statusLabel;

    //GoogleAnalyticsV4
    public GoogleAnalyticsV4 googleAnalytics;

    //在游戏中 表示大气泡中的提示的字母顺序为正确的字母的个数

    [HideInInspector]
    public int TaraneTrueHarf;

    /// <summary>
    /// Replaced for each letter-count layout in BuildSuffledIndexes together with GRID_OFFSET_Y, so
    /// the value given here holds only until the first build.
    /// </summary>
    [HideInInspector]
    public float GRID_OFFSET_X = 4.5f;
    [HideInInspector]
    public float GRID_OFFSET_Y = 9.6f;

    /// <summary>
    /// Shows qustion[lvl] on single-question levels, those whose one-based number lvl + 1 is below
    /// 100.
    /// </summary>
    public Text TaraneText;

    /// <summary>
    /// Together with TaraneText2, shows two entries of qustions on levels whose one-based number is
    /// 100 to 350.
    /// </summary>
    public Text TaraneText1;

    public Text TaraneText2;

    /// <summary>
    /// Together with txtThirdQuestion2 and txtThirdQuestion3, shows three entries of qustions once
    /// the one-based level number reaches 351.
    /// </summary>
    public Text txtThirdQuestion1;

    public Text txtThirdQuestion2;

    public Text txtThirdQuestion3;

    /// <summary>
    /// One letter source per level, in file order. Its length picks the grid layout in
    /// BuildSuffledIndexes, and each of its characters is written into one tile by BuildGrid.
    /// </summary>
    [HideInInspector]
    public List<string> wordSources = new List<string> ();

    /// <summary>
    /// Per level, the answers read between the "cls" and "#" markers. The help methods read these
    /// lists but never change them; all masking happens in helpWords.
    /// </summary>
    [HideInInspector]
    public List<List<string>> tWords = new List<List<string>> ();

    /// <summary>
    /// Per level, the hint texts read between the "ht" and "ln" markers. method(4) and
    /// HelpSarnakhUp350 display them after wrapping them with faHelpConvert.
    /// </summary>
    [HideInInspector]
    public List<List<string>> helpTexts = new List<List<string>> ();

    /// <summary>
    /// Per level, working copies of the answers. Each character shown by a letter or word help is
    /// replaced by '-', and isUnderlineFull treats an entry made only of '-' as fully shown, which
    /// is how the helps know what is left.
    /// </summary>
    [HideInInspector]
    public List<List<string>> helpWords = new List<List<string>> ();

    /// <summary>
    /// spliter adds the very same List instance here as it adds to helpWords, so for any level
    /// helpWordsTemp[lvl] and helpWords[lvl] are one object and a change made through either is
    /// seen through both.
    /// </summary>
    [HideInInspector]
    public List<List<string>> helpWordsTemp = new List<List<string>> ();

    /// <summary>
    /// The level number read on the line after each "ln" marker; filled by spliter and read nowhere
    /// else in this class.
    /// </summary>
    [HideInInspector]
    public List<int> levelNumbers = new List<int> ();

    /// <summary>
    /// Count-up label for the score of a win, driven by WinBoxOpen; CoinWin below does the same for
    /// coins, and each stops at its own target.
    /// </summary>
    public Text ScoreWin;

    public Text CoinWin;

    /// <summary>
    /// Copied from the saved maxLvl in Awake.
    /// </summary>
    public int maxLevel;

    //当前的关数
    public int lvl;

    /// <summary>
    /// Set in next to lvl + 2, the one-based number of the level about to start, and then written
    /// to the log.
    /// </summary>
    private int lvlAnalytic;

    /// <summary>
    /// One raw question line per level, as spliter read it. Single-question levels display
    /// qustion[lvl] directly; the other bands use the split pieces in qustions.
    /// </summary>
    [HideInInspector]
    public List<string> qustion = new List<string> ();

    /// <summary>
    /// Every question line split on '$', appended in file order across all levels; spliter adds to
    /// it but does not clear it. BuildGrid's index formulas expect the lines of levels 0 to 98 to
    /// hold one piece each, levels 99 to 349 two, and later levels three.
    /// </summary>
    [HideInInspector]
    private List<string> qustions = new List<string> ();

    //显示金币
    public Text Coin;

    //显示分数
    public Text score;

    //成绩信息
    public int[] countOfPrize = new int[15];

    /// <summary>
    /// Level indexes at which each20lvlPrize pays out. They pair by position with countOfPrize,
    /// which holds the coin amount for each one.
    /// </summary>
    public int[] lvlOfPrize = new int[15];

    /// <summary>
    /// Coin cap for each level band in WinBoxOpen. Band i covers lvl above lvlPreiodUserGainCoin[i]
    /// up to and including lvlPreiodUserGainCoin[i + 1], which is why that array has one more entry
    /// than this one.
    /// </summary>
    public int[] countOfEachLvlUserGainCoin = new int[14];

    /// <summary>
    /// Band boundaries for countOfEachLvlUserGainCoin. With boundaries 9 and 19 at positions 1 and
    /// 2, a lvl of 12 falls in band 1 and uses countOfEachLvlUserGainCoin[1] as its coin cap.
    /// </summary>
    public int[] lvlPreiodUserGainCoin = new int[15];

    //格子行数，列数
    private int ROWS;

    /// <summary>
    /// With ROWS, set per layout in BuildSuffledIndexes. Cells are created column by column, so
    /// source letter k always sits at column k / ROWS, row k % ROWS; removeUselessTile uses the
    /// same mapping.
    /// </summary>
    private int COLUMNS;

    //单个格子游戏对象
    public GameObject gridTileGO;

    /// <summary>
    /// Tile prefab for the 16-, 18-, 24- and 28-letter layouts; gridTileGO4 serves the two five-row
    /// layouts of 20 and 30 letters. BuildSuffledIndexes copies one of them into gridTileGO,
    /// replacing whatever the inspector set there.
    /// </summary>
    public GameObject gridTileGO3;

    public GameObject gridTileGO4;

    /// <summary>
    /// Every Tile created by BuildSuffledIndexes. The teardown paths walk this list to hide and
    /// destroy the tiles before a new layout is made.
    /// </summary>
    [HideInInspector]

    public List<Tile> tiles;

    /// <summary>
    /// Letter count of the current source, one of 16, 18, 20, 24, 28 or 30, set by
    /// BuildSuffledIndexes. designLvl and removeUselessTile choose the layout from it, and being
    /// static it is shared by every Grid instance.
    /// </summary>
    [HideInInspector]

    //当前关的行数，表示有多少个字母
    public static int rownum;

    /// <summary>
    /// Tiles indexed as gridTiles[column][row], the same column and row that SetTilePosition
    /// receives when each tile is made.
    /// </summary>
    [HideInInspector]

    public List<List<Tile>> gridTiles;

    /// <summary>
    /// Cells in creation order, column by column. Nothing in this class reorders them, so BuildGrid
    /// places letter k of the source into the k-th cell created.
    /// </summary>
    List<Cell> gridIndexes;

    //词语来源数组
    string wordSource;

    /// <summary>
    /// Cursor into wordSource while BuildGrid writes one letter per cell.
    /// </summary>
    int wordSourceIndex;

    /// <summary>
    /// Filled in Awake by parsing an HTML colour string; setChar and the word helps draw revealed
    /// letters in it.
    /// </summary>
    private Color myGreenColor = new Color ();


    /// <summary>
    /// Position of the next answer the word and hint-text helps look at. BuildGrid and method(2)
    /// reset it to 0, and HelpWordUp350 and HelpSarnakhUp350 also zero it before their caller
    /// increments it.
    /// </summary>
    public int HelpNumber;

    /// <summary>
    /// One flag per answer, set once its hint text was shown or once the answer became fully
    /// visible. method(4) skips flagged answers and turns the hint help off when all are set.
    /// </summary>
    public bool[] TextHelpNumber;

    /// <summary>
    /// One flag per answer, set once the whole answer is visible. method(3) skips flagged answers,
    /// and when isFull reports every flag set it turns the helps off without charging.
    /// </summary>
    public bool[] wordHelpNumber;

    /// <summary>
    /// Hint-text labels: CWordOneQuestion for single-question levels, CWordDouble1 and CWordDouble2
    /// for the two-question band. Every teardown path and method(2) clear them.
    /// </summary>
    public Text CWordOneQuestion;

    public Text CWordDouble1;

    public Text CWordDouble2;

    /// <summary>
    /// Per answer on three-question levels, how many free letters method(5) has given to the answer
    /// chosen through the "qactive" preference; three entries, one for each answer.
    /// </summary>
    private int[] counterHorof = new int[3];

    /// <summary>
    /// Hint-text labels for the three answers of three-question levels, filled by HelpSarnakhUp350
    /// and cleared on every teardown.
    /// </summary>
    public Text txtSarnakhThird1;

    public Text txtSarnakhThird2;

    public Text txtSarnakhThird3;

    /// <summary>
    /// T00 to T29 become rows 0, 1 and 2 of Tt in BuildGrid: the first digit of the name is the row
    /// and the second the column, so T17 lands at Tt[1, 7].
    /// </summary>
    public Text T00;

    public Text T01;

    public Text T02;

    public Text T03;

    public Text T04;

    public Text T05;

    public Text T06;

    public Text T07;

    public Text T08;

    public Text T09;

    public Text T10;

    public Text T11;

    public Text T12;

    public Text T13;

    public Text T14;

    public Text T15;

    public Text T16;

    public Text T17;

    public Text T18;

    public Text T19;

    public Text T20;

    public Text T21;

    public Text T22;

    public Text T23;

    public Text T24;

    public Text T25;

    public Text T26;

    public Text T27;

    public Text T28;

    public Text T29;

    /// <summary>
    /// T00Anim to T29Anim fill rows 0 to 2 of TtAnim in the same row and column pattern as the text
    /// fields, so each animator sits at the same cell as its text.
    /// </summary>
    public Animator T00Anim;

    public Animator T01Anim;

    public Animator T02Anim;

    public Animator T03Anim;

    public Animator T04Anim;

    public Animator T05Anim;

    public Animator T06Anim;

    public Animator T07Anim;

    public Animator T08Anim;

    public Animator T09Anim;

    public Animator T10Anim;

    public Animator T11Anim;

    public Animator T12Anim;

    public Animator T13Anim;

    public Animator T14Anim;

    public Animator T15Anim;

    public Animator T16Anim;

    public Animator T17Anim;

    public Animator T18Anim;

    public Animator T19Anim;

    public Animator T20Anim;

    public Animator T21Anim;

    public Animator T22Anim;

    public Animator T23Anim;

    public Animator T24Anim;

    public Animator T25Anim;

    public Animator T26Anim;

    public Animator T27Anim;

    public Animator T28Anim;

    public Animator T29Anim;

    /// <summary>
    /// Rows 3, 4 and 5 of Tt come from txtAnswerThird1, 2 and 3. BuildGrid reads entries 0 to 9 of
    /// each array on every build, so each must hold at least ten.
    /// </summary>
    public Text[] txtAnswerThird1;

    /// <summary>
    /// The matching rows of TtAnim; entries 0 to 9 are read, so ten are needed.
    /// </summary>
    public Animator[] txtAnswerThird1Anim;

    /// <summary>
    /// The matching rows of Answer, the underline objects; entries 0 to 9 are read, so ten are
    /// needed.
    /// </summary>
    public GameObject[] gOAnswerThird1;

    public Text[] txtAnswerThird2;

    public Animator[] txtAnswerThird2Anim;

    public GameObject[] gOAnswerThird2;

    public Text[] txtAnswerThird3;

    public Animator[] txtAnswerThird3Anim;

    public GameObject[] gOAnswerThird3;

    /// <summary>
    /// G00 to G29 fill rows 0 to 2 of Answer in the same pattern as the text fields; setUnderLine
    /// shows or hides them per letter.
    /// </summary>
    public GameObject G00;

    public GameObject G01;

    public GameObject G02;

    public GameObject G03;

    public GameObject G04;

    public GameObject G05;

    public GameObject G06;

    public GameObject G07;

    public GameObject G08;

    public GameObject G09;

    public GameObject G10;

    public GameObject G11;

    public GameObject G12;

    public GameObject G13;

    public GameObject G14;

    public GameObject G15;

    public GameObject G16;

    public GameObject G17;

    public GameObject G18;

    public GameObject G19;

    public GameObject G20;

    public GameObject G21;

    public GameObject G22;

    public GameObject G23;

    public GameObject G24;

    public GameObject G25;

    public GameObject G26;

    public GameObject G27;

    public GameObject G28;

    public GameObject G29;

    public Text num1;

    public Text num2;

    /// <summary>
    /// Six rows of ten answer slots rebuilt by BuildGrid: row 0 for single-question levels, rows 1
    /// and 2 for the two-question band, rows 3 to 5 for three-question levels. The column is the
    /// letter's position in its answer, so answers longer than ten letters have no slot for the
    /// rest.
    /// </summary>
    public Text[,] Tt;

    /// <summary>
    /// Animators matching Tt cell for cell; TileShowsAnimation and TileShowsAnimationChar play
    /// "FadeIn" on them.
    /// </summary>
    public Animator[,] TtAnim;

    /// <summary>
    /// Underline objects matching Tt cell for cell; setUnderLine shows one for each letter of each
    /// answer and hides the rest of the row.
    /// </summary>
    public GameObject[,] Answer;

    public Text[] nums;

    //各种Panel
    public GameObject WinBoxPanel;

    public GameObject panelwin1;

    /// <summary>
    /// Turned on while the win box animates in WinBoxOpen and off once the last win state begins;
    /// WinBoxOpenReload turns it on and off within one frame.
    /// </summary>
    public GameObject PanelNoTouch;

    public GameObject panelReload;

    /// <summary>
    /// Animator on the win panel. WinBoxOpen plays "youwin", "Coin", "taj" and "winin" on it in
    /// turn, 0.3 seconds apart, and doorsAnimation fades it out.
    /// </summary>
    public Animator panelwin;

    public Animator WinBoxAnim;

    public Animator canvas;

    /// <summary>
    /// Shared counter for the count-up in WinBoxOpen; it is set back to 0 after each band that
    /// matches lvl, so the next win starts from zero.
    /// </summary>
    private int displayScore;

    /// <summary>
    /// Tutorial page index for nextBtnIE: values 0 to 3 each advance a page, and once it reaches 4
    /// no case matches and presses do nothing.
    /// </summary>
    private int step = 0;

    /// <summary>
    /// On two-question levels, how many word helps were bought for this level: the first shows
    /// answer 0, the second shows answer 1 and disables the help buttons. Rebuild paths set it back
    /// to 0.
    /// </summary>
    public int kalameHelpCountShow;

    /// <summary>
    /// The same counter for hint texts on two-question levels: the first purchase shows hint 0, the
    /// second shows hint 1 and disables the hint button.
    /// </summary>
    public int sarnakhHelpCountShow;

    /// <summary>
    /// reload destroys every child of this transform.
    /// </summary>
    public Transform parent;

    /// <summary>
    /// Shows the level number after a level starts; numberOfLvlAnimation clears it after a delay.
    /// </summary>
    public Text numberOfLvl;

    /// <summary>
    /// Shown when a help costs more coins than the player has and the one-time 1000-coin gift is
    /// being given.
    /// </summary>
    public GameObject panelPrizeFirstFinishCoin;

    public DateTime nowKalameBtn;

    public DateTime fiveMinLater;

    private TimeSpan diffTime;

    public GameObject helpBox;

    public GameObject panelEach4lvlVideo;

    /// <summary>
    /// Shown when a help costs more coins than the player has and the one-time gift was already
    /// given earlier.
    /// </summary>
    public GameObject NoCoinPanel;

    public GameObject panelSareNakh;

    public GameObject panelQusetion;

    public GameObject panelSareNakhDouble1;

    public GameObject panelQusetionDouble1;

    public GameObject panelSareNakhDouble2;

    public GameObject panelQusetionDouble2;

    public GameObject panelQuestionThird1;

    public GameObject panelQuestionThird2;

    public GameObject panelQuestionThird3;

    public GameObject panelSarnakhThird1;

    public GameObject panelSarnakhThird2;

    public GameObject panelSarnakhThird3;

    public Button sareNakhHelpBtn;

    public Button removeWordBtn;

    public Button kalameHelpBtn;

    public Button harfVideoHelpBtn;

    public Button sareNakBtnQSingle;

    public Button sareNakBtnQDouble1;

    public Button sareNakBtnQDouble2;

    public Button btnSarnakhPanelThird1;

    public Button btnSarnakhPanelThird2;

    public Button btnSarnakhPanelThird3;

    public GameObject panelQuestionSingle;

    public GameObject panelQuestionDouble1;

    public GameObject panelQuestionDouble2;

    public GameObject panelQuestionThird;

    public GameObject lightWinPage;

    public GameObject timePlaceInGame;

    public GameObject panelPishnadVizhe;

    public GameObject panelNazar;

    public GameObject panelNoticeTakhfifStore;

    public Sprite harf50;

    public Sprite harf75;

    public Sprite harf150;

    public Sprite kalame200;

    public Sprite kalame300;

    public Sprite kalame400;

    public Sprite sarnakh150;

    public Sprite sarnakh250;

    public Sprite sarnakh125;

    public Sprite hazfharf200;

    public Sprite hazfharf150;

    public Sprite hazfharf100;

    public Sprite hazfharf0;

    public Image btnSarnakhImg;

    public Image btnKalameImg;

    public Image btnHazfharfImg;

    public Animator lightRotation;

    public Animator helpBoxTrue;

    public GameObject panelBackToMain;

    public GameObject emtiyazZaman;

    /// <summary>
    /// Turned on from WinBoxOpen when enough levels of maxLvl have passed since it was last
    /// offered.
    /// </summary>
    public GameObject doubleVideoBtn;

    public GameObject panelLocalAd;

    public DateTime nowTapesel = DateTime.Now;

    /// <summary>
    /// Set to true in Awake when lvl equals the saved maxLvl, and again whenever next, finishGame
    /// or closeNoticUpdatePanel change lvl.
    /// </summary>
    public bool firstWin = true;

    /// <summary>
    /// Awake transitions to this snapshot over 2.5 seconds unless the saved mute flag is set.
    /// </summary>
    public AudioMixerSnapshot core;

    public GameObject helpPanel;

    public GameObject helpCoin;

    public GameObject helpTime;

    public GameObject helpReload;

    public GameObject helpRanking;

    public GameObject helpShare;

    public GameObject step1;

    public GameObject step2;

    public GameObject step3;

    public GameObject step4;

    public GameObject step5;

    public GameObject nextBtn;

    public GameObject okeyBtn;

    public GameObject finishPanel;

    public GameObject each20lvlPrizePanel;

    public GameObject boxEach20;

    public GameObject boxOpenEach20;

    public GameObject btnEach20;

    public Text each20lvlPrizeTxt;

    public Animator boxEach20Anim;

    public GameObject helpPanelVideo;

    public GameObject helpBoxHarfVideo;

    public GameObject helpBoxDoubleVideo;

    /// <summary>
    /// While true, every rebuild path leaves harfVideoHelpBtn non-interactable instead of enabling
    /// it.
    /// </summary>
    public bool isChornometerActive;

    public GameObject panelEnterCore;

    public Animator animPanelEnterCore;

    public GameObject panelGoToMain;

    public Animator animPanelGoToMain;

    /// <summary>
    /// Working counters for matchTwordsWithWordSource, all reset at its start: this one counts
    /// source letters used by no answer, countIEven and countIOdd how many of those sit at even and
    /// odd source positions, and countOfRemoveTile how many of the chosen parity were reached.
    /// </summary>
    int countOfWrongHarf = 0;

    int countIEven = 0;

    int countIOdd = 0;

    int countOfRemoveTile = 0;

    /// <summary>
    /// Count-up counter for the prize text in each20lvlPrize, set back to 0 after each prize.
    /// </summary>
    int displayScoreEach20 = 0;

    //Show Piahnad Vizhe

    IEnumerator showPishnadVizhe ()
    {
        // Waits one second, then reloads gamesaver so the check below sees anything saved during
        // that second.
        yield return new WaitForSeconds (1f);
        saveClass.gamesaver.LoadGameData ();
        int countPishnahadVizhe = saveClass.gamesaver.maxLvl;
        // Offers the panel from lvl 20 on when maxLvl is at least 9 past the value stored at the
        // last offer, and storing maxLvl restarts the gap. With a stored 20 and maxLvl 29 the
        // panel shows and 29 is saved, so the next offer waits until maxLvl reaches 38.
        if (lvl > 19 && countPishnahadVizhe - saveClass.gamesaver.pishnahadVizhe >= 9) {
            //显示提示面板
            panelPishnadVizhe.gameObject.SetActive (true);
            saveClass.gamesaver.pishnahadVizhe = countPishnahadVizhe;
            saveClass.gamesaver.SaveGameData ();
        }
    }

    public void openPanel ()
    {
        // Coroutine wrapper so the full win sequence can be started from a UI event.
        StartCoroutine (WinBoxOpen ());
    }

    public void openPanelReload ()
    {
        // Starts the shorter win sequence, which has no confetti, prize check or count-up.
        StartCoroutine (WinBoxOpenReload ());
    }
    //显示赢的panel的动态效果
    IEnumerator WinBoxOpenReload ()
    {
        // Every step runs in the same frame before the one-second wait, so PanelNoTouch ends
        // inactive and "wininreload" is the last state requested on panelwin.
        WinBoxPanel.SetActive (true);
        WinBoxAnim.Play ("in");
        PanelNoTouch.gameObject.SetActive (true);
        panelwin.Play ("youwin");
        PanelNoTouch.gameObject.SetActive (false);
        panelwin.Play ("wininreload");
        lightRotation.Play ("Light1");
        yield return new WaitForSeconds (1);
    }


    //解码utf-8中的字符



    public string utf (string st)
    {
        // Round-trips the string through UTF-8. A well-formed string comes back equal, while an
        // unpaired surrogate comes back as U+FFFD; unHash applies this to both its input and its
        // output.
        Encoding e = Encoding.UTF8;
        byte[] b = e.GetBytes (st);
        return e.GetString (b, 0, b.Length);
    }

    //解密function

    public string unHash (string st)
    {
        // Each character code is halved with integer division and then reduced by 10, so codes 220
        // and 221 both give 100. Codes below 20 give a negative number, which wraps to a high code
        // when cast to char.
        string f = String.Empty;
        st = utf (st);
        for (int i = 0; i < st.Length; i++) {
            f += (char)((st [i] / 2) - 10);
        }
        return utf (f);
    }

    //从txt文档中得到数据

    public void spliter (string st)
    {
        // Reads the level list line by line. A line decoding to "cls" opens a level; the lines up
        // to one decoding to "#" are its answers (at least one, as the first is taken without
        // checking), and the next line is the letter source. If the line after that decodes to
        // "ht", hint texts follow up to "ln", then the level number, one line passed over, and the
        // question line. Trim removes the '\r' that a file with "\r\n" endings leaves after Split.
        string[] StringList = st.Split ('\n');
        // Clears the per-level lists so each parse starts from an empty level list; qustions is
        // not among them.
        wordSources.Clear ();
        helpTexts.Clear ();
        helpWords.Clear ();
        helpWordsTemp.Clear ();
        tWords.Clear ();
        levelNumbers.Clear ();
        qustion.Clear ();
        for (int i = 0; i < StringList.Length; i++) {
            List<string> tWord = new List<string> ();
            List<string> helpText = new List<string> ();
            List<string> helpWord = new List<string> ();

            // Lines that do not decode to "cls" are passed over, so any text between level blocks
            // is ignored.
            if (unHash (StringList [i].Trim ()) == "cls") {
                i++;
                do {
                    tWord.Add (unHash (StringList [i].Trim ()));
                    helpWord.Add (unHash (StringList [i].Trim ()));
                    i++;
                } while(unHash (StringList [i].Trim ()) != "#");
                i++;
                tWords.Add (tWord);
                helpWords.Add (helpWord);
                helpWordsTemp.Add (helpWord);
                wordSources.Add (unHash (StringList [i].Trim ()));
                i++;
                // Every level needs this "ht" block. Without it tWords and wordSources get an
                // entry but helpTexts, levelNumbers and qustion do not, and from then on those
                // lists no longer line up with lvl. The line tested here is consumed by the outer
                // loop's increment when the test fails.
                if (unHash (StringList [i].Trim ()) == "ht") {
                    i++;
                    do {
                        helpText.Add (unHash (StringList [i].Trim ()));
                        i++;
                    } while(unHash (StringList [i].Trim ()) != "ln");
                    helpTexts.Add (helpText);
                    i++;

                    // Convert.ToInt32 throws FormatException when this line does not decode to an
                    // integer.
                    levelNumbers.Add (Convert.ToInt32 (unHash (StringList [i].Trim ())));
                    i++;
                    // Passes over the line between the level number and the question without
                    // reading it.
                    i++;
                    qustion.Add (unHash (StringList [i].Trim ()));
                    string que = unHash (StringList [i].Trim ());
                    string[] stringQuestion = que.Split ('$');
                    // Each '$'-separated piece becomes its own entry, so a question line "A$B"
                    // adds two questions; BuildGrid relies on this to find the texts of two- and
                    // three-question levels.
                    qustions.AddRange (stringQuestion);
                    // After this, the outer loop's increment skips the following line without
                    // checking it, so the line right after a question cannot be the next "cls"
                    // marker.
                    i++;
                }

            }
        }
    }
    //加载单词

    IEnumerator LoadWordData ()
    {

        // The level file is read from persistentDataPath; File.ReadAllText throws if it is not
        // there.
        string filePath = Path.Combine (Application.persistentDataPath, "Omomi.txt");
        string result = null;

        // On a plain path this coroutine reaches no yield, so StartCoroutine runs it through
        // spliter before returning to Awake, and the build that follows finds the lists filled.
        // Only a path containing "://" waits for a WWW download across frames.
        if (filePath.Contains ("://")) {
            WWW www = new WWW (filePath);
            yield return www;
            result = www.text;
        } else
            result = File.ReadAllText (filePath);
        spliter (result.Trim ());


    }

    /// <summary>
    /// Runs once when the scene loads: it resets the per-session help flags, reads saved progress,
    /// parses the level file, shows any first-time help panel for this level, builds the grid, and
    /// finally checks the periodic offer panels against maxLvl.
    /// </summary>
    void Awake ()
    {


        // The six "ishelp" preferences are zeroed at every scene load; HelpWordUp350 and
        // HelpSarnakhUp350 set the matching one to 1 each time they show an answer or a hint.
        PlayerPrefs.SetInt ("ishelpword0", 0);
        PlayerPrefs.SetInt ("ishelpword1", 0);
        PlayerPrefs.SetInt ("ishelpword2", 0);

        PlayerPrefs.SetInt ("ishelpsarnakh0", 0);
        PlayerPrefs.SetInt ("ishelpsarnakh1", 0);
        PlayerPrefs.SetInt ("ishelpsarnakh2", 0);



        // IEAwake opens the door a tenth of a second after start.
        StartCoroutine (IEAwake ());

        saveClass.gamesaver.LoadGameData ();

        maxLevel = saveClass.gamesaver.maxLvl;

        panelLocalAd.gameObject.SetActive (false);

        // lvl is the zero-based index of the level to play, so every lvl + 1 test below compares
        // against the one-based level number.
        lvl = saveClass.gamesaver.lvl;

        // Stops the screen from dimming; the setting applies to the whole app, not just this
        // scene.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;



        saveClass.gamesaver.LoadGameData ();
        if (!saveClass.gamesaver.mute) {
            core.TransitionTo (2.5f);
        }


        // First-time help panels by one-based level: coin help at 3, reload at 6, harf video help
        // at 13, ranking at 16 and time at 60. Each sets its seen flag and saves, so it shows only
        // once; next runs the same checks one number lower because it tests lvl before advancing
        // it.
        if (lvl + 1 == 3) {
            if (!saveClass.gamesaver.isCoinHelpSeen) {
                helpPanel.gameObject.SetActive (true);
                helpCoin.gameObject.SetActive (true);
                // Each help panel hides the local ad panel, so the two are never both shown by
                // this code.
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isCoinHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        if (lvl + 1 == 6) {
            if (!saveClass.gamesaver.isReloadHelpSeen) {
                helpPanel.gameObject.SetActive (true);
                helpReload.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isReloadHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        if (lvl + 1 == 13) {
            // The harf video help is also held back once the player has used that video, as
            // recorded in isUserSeenVideoHarf.
            if (saveClass.gamesaver.isHarfVideoHelpSeen == false && saveClass.gamesaver.isUserSeenVideoHarf == false) {
                helpPanelVideo.gameObject.SetActive (true);
                helpBoxHarfVideo.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isHarfVideoHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        if (lvl + 1 == 16) {
            if (!saveClass.gamesaver.isRankingHelpSeen) {
                helpPanel.gameObject.SetActive (true);
                helpRanking.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isRankingHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        if (lvl + 1 == 60) {
            if (!saveClass.gamesaver.isTimeHelpSeen) {
                helpPanel.gameObject.SetActive (true);
                helpTime.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isTimeHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        // From one-based level 60 the time display and its label are shown unless the saved
        // isTimeDeactiveForEver flag is set; below 60 they are always hidden.
        if (lvl + 1 >= 60) {
            if (saveClass.gamesaver.isTimeDeactiveForEver == false) {
                timePlaceInGame.gameObject.SetActive (true);
                emtiyazZaman.gameObject.SetActive (true);
            } else {
                timePlaceInGame.gameObject.SetActive (false);
                emtiyazZaman.gameObject.SetActive (false);
            }
        } else {
            timePlaceInGame.gameObject.SetActive (false);
            emtiyazZaman.gameObject.SetActive (false);
        }




        ColorUtility.TryParseHtmlString ("#175917", out myGreenColor);

        // Must run before BuildSuffledIndexes below, which reads wordSources[lvl] to pick the
        // layout.
        StartCoroutine (LoadWordData ());

        //如何游戏开始 而用户之前玩过此游戏 则会加载之前的金币和分数

        PlayerPrefs.SetInt ("balootScoreScript", saveClass.gamesaver.CoinCount);

        // The saved coin count is written to PlayerPrefs under "balootScoreScript" and read
        // straight back for the label, so the label and that key agree; the score below works the
        // same way.
        Coin.text = PlayerPrefs.GetInt ("balootScoreScript", 0).ToString ();

        PlayerPrefs.SetInt ("scoreScoreScript", saveClass.gamesaver.ScoreCount);

        score.text = PlayerPrefs.GetInt ("scoreScoreScript", 0).ToString ();

        //显示关卡号
        if (lvl == 0) {
            // On the first level no number label is shown.
            print ("");
        } else {
            //显示关卡号
            StartCoroutine (numberOfLvlAnimation (2f));
            // Shows lvl + 1 followed by the converted label text; numberOfLvlAnimation clears it
            // two seconds later.
            numberOfLvl.text = (lvl + 1).ToString () + Fa.faConvert ("مرحله ");
        }

        if (lvl == saveClass.gamesaver.maxLvl) {
            firstWin = true;
        }

        //更新帮助按钮的图片

        spriteOfHelp ();

        // Creates the tiles for the length of wordSources[lvl]. BuildGrid writes the letters into
        // those tiles, so it has to come second.
        BuildSuffledIndexes ();

        BuildGrid ();

        // Video-offer cadence in levels of maxLvl since the last offer: more than 7 for
        // purchasers, more than 6 through lvl 149, more than 5 after that. With a stored 10 and
        // maxLvl 17, a non-purchaser on lvl 149 or below sees the panel and 17 is stored.
        int countEach4Lvl = saveClass.gamesaver.maxLvl;

        if (saveClass.gamesaver.isUserPurchase) {
            if (countEach4Lvl - saveClass.gamesaver.countEach4Lvl > 7) {
                //显示提示面板
                panelEach4lvlVideo.gameObject.SetActive (true);
                saveClass.gamesaver.countEach4Lvl = countEach4Lvl;
                saveClass.gamesaver.SaveGameData ();
            }
        } else if (lvl <= 149) {
            if (countEach4Lvl - saveClass.gamesaver.countEach4Lvl > 6) {
                //显示提示面板
                panelEach4lvlVideo.gameObject.SetActive (true);
                saveClass.gamesaver.countEach4Lvl = countEach4Lvl;
                saveClass.gamesaver.SaveGameData ();
            }
        } else {
            if (countEach4Lvl - saveClass.gamesaver.countEach4Lvl > 5) {
                //显示提示面板
                panelEach4lvlVideo.gameObject.SetActive (true);
                saveClass.gamesaver.countEach4Lvl = countEach4Lvl;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        // Runs after a one-second wait, so this check happens after the rest of Awake has
        // finished.
        StartCoroutine (showPishnadVizhe ());

        int countOfNazar = saveClass.gamesaver.maxLvl;

        // The nazar panel shows when maxLvl is at least 32 past its last showing and the saved
        // nazar flag is still false; storing maxLvl restarts the gap.
        if ((countOfNazar - saveClass.gamesaver.nazarNumber) >= 32 && saveClass.gamesaver.nazar == false) {
            //显示提示面板
            panelNazar.gameObject.SetActive (true);
            saveClass.gamesaver.nazarNumber = countOfNazar;
            saveClass.gamesaver.SaveGameData ();
        }

        int takhfifStore = saveClass.gamesaver.maxLvl;

        // The takhfif notice shows once maxLvl is at least 7 past its last showing, and only while
        // offStatus is 1.
        if (takhfifStore - saveClass.gamesaver.takhfifStore >= 7 && saveClass.gamesaver.offStatus == 1) {
            //显示提示面板
            panelNoticeTakhfifStore.gameObject.SetActive (true);
            saveClass.gamesaver.takhfifStore = takhfifStore;
            saveClass.gamesaver.SaveGameData ();
        }

    }

    /// <summary>
    /// Opens the door a tenth of a second after Awake starts it.
    /// </summary>
    IEnumerator IEAwake ()
    {
        yield return new WaitForSeconds (0.1f);
        animPanelDoor.Play ("animDoorOpen");


    }

    //重置游戏

    public void reload ()
    {
        // Restores each answer of the level from tWords. Because helpWords[lvl] and
        // helpWordsTemp[lvl] are the same list, the second loop below reads these restored answers
        // back and stores them with their spaces removed.
        for (int i = 0; i < tWords [lvl].Count; i++) {
            helpWords [lvl] [i] = tWords [lvl] [i];
        }

        // Resets the per-level help state as next does; HelpNumber, the flag arrays and
        // counterHorof are reset later by BuildGrid.
        TaraneTrueHarf = 0;

        CWordOneQuestion.text = String.Empty;

        CWordDouble1.text = String.Empty;

        CWordDouble2.text = String.Empty;

        txtSarnakhThird1.text = String.Empty;

        txtSarnakhThird2.text = String.Empty;

        txtSarnakhThird3.text = String.Empty;

        kalameHelpCountShow = 0;

        sarnakhHelpCountShow = 0;

        kalameHelpBtn.interactable = true;

        removeWordBtn.interactable = true;

        sareNakhHelpBtn.interactable = true;

        // The buttons inside the hint panels stay off until a hint text is bought for this level.
        sareNakBtnQSingle.interactable = false;

        sareNakBtnQDouble1.interactable = false;

        sareNakBtnQDouble2.interactable = false;

        // While the chornometer flag is set the harf video help stays unavailable after a reload.
        if (isChornometerActive) {
            harfVideoHelpBtn.interactable = false;
        } else {
            harfVideoHelpBtn.interactable = true;
        }
        //销毁grid

        for (int i = 0; i < tiles.Count; i++) {
            // Each tile is hidden before Destroy because Destroy only takes effect at the end of
            // the frame, and the new tiles are created in this same frame.
            Tile tile = tiles [i];
            tile.gameObject.SetActive (false);
            Destroy (tile.gameObject);
        }


        tiles.Clear ();

        wordGame.nums = 0;

        for (int i = 0; i < helpWordsTemp [lvl].Count; i++) {
            helpWords [lvl] [i] = trim (helpWordsTemp [lvl] [i]);
        }

        // Blanks all sixty answer slots; Tt exists only after BuildGrid has run, so reload needs a
        // level to have been built.
        for (int i = 0; i < Tt.GetLength (0); i++) {
            for (int j = 0; j < Tt.GetLength (1); j++) {
                Tt [i, j].text = String.Empty;
            }
        }

        // Removes every object placed under parent during the level.
        foreach (Transform children in parent) {
            Destroy (children.gameObject);
        }

        // New tiles first, then letters; wordData.dictionary is emptied first because BuildGrid
        // adds every answer of the level to it again.
        BuildSuffledIndexes ();

        wordData.dictionary.Clear ();
        BuildGrid ();

        wordGame.WinIsTrue = false;
    }

    public void openPanelReloadReq ()
    {
        panelReload.gameObject.SetActive (true);
    }

    public void closePanelReloadReq ()
    {
        panelReload.gameObject.SetActive (false);
    }

    /// <summary>
    /// Closes the door and fades the win panel; one second later it hides the win panel, opens the
    /// door, sets timeForLvl.deltaTime to 180 before restarting chornometrLvl60, and brings the
    /// help box back.
    /// </summary>
    IEnumerator doorsAnimation ()
    {
        helpBoxTrue.Play ("helpBox");
        animPanelDoor.Play ("animDoorClose");
        lightWinPage.gameObject.SetActive (false);
        panelwin.Play ("FadeOut");

        yield return new WaitForSeconds (1);

        WinBoxPanel.gameObject.SetActive (false);
        animPanelDoor.Play ("animDoorOpen");
        timeForLvl.deltaTime = 180L;
        timeForLvl.chornometrLvl60 ();
        helpBox.gameObject.SetActive (true);
        helpBoxTrue.Play ("helpBoxBack");
    }

    //进入下一关

    public void next ()
    {
        // Reloads gamesaver so the checks below see the latest saved flags.
        saveClass.gamesaver.LoadGameData ();

        // The local ad panel shows once per canShowAd, since clearing it and saving stops the next
        // call from showing it. The in-game spend timer is stopped before it is restarted with
        // deltaTime1 set to 300.
        if (saveClass.gamesaver.canShowAd && saveClass.gamesaver.isAppInstallLocallAd == false && saveClass.gamesaver.PanelStatus == 1) {
            //显示提示面板
            panelLocalAd.gameObject.SetActive (true);
            timeForLvl.deltaTime1 = 300L;
            saveClass.gamesaver.canShowAd = false;
            saveClass.gamesaver.SaveGameData ();
            timeForLvl.stopChornometrSpendInGame ();
            timeForLvl.chornometrSpendInGame ();
        }

        // The door coroutine runs its first part now and the rest after one second, so the grid
        // below is rebuilt in this frame while its animations play.
        StartCoroutine (doorsAnimation ());

        // The level timer stops here; doorsAnimation starts it again after its one-second wait.
        timeForLvl.stopChornometrLvl60 ();

        // Same first-time panels as Awake, tested one lower because lvl is still the finished
        // level: lvl + 1 == 2 means lvl is 1, so the coin help opens as one-based level 3 begins,
        // exactly as Awake would show it.
        if (lvl + 1 == 2) {
            if (!saveClass.gamesaver.isCoinHelpSeen) {
                helpPanel.gameObject.SetActive (true);
                helpCoin.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isCoinHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        if (lvl + 1 == 5) {
            if (!saveClass.gamesaver.isReloadHelpSeen) {
                helpPanel.gameObject.SetActive (true);
                helpReload.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isReloadHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        if (lvl + 1 == 12) {
            if (saveClass.gamesaver.isHarfVideoHelpSeen == false && saveClass.gamesaver.isUserSeenVideoHarf == false) {
                helpPanelVideo.gameObject.SetActive (true);
                helpBoxHarfVideo.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isHarfVideoHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        if (lvl + 1 == 15) {
            if (!saveClass.gamesaver.isRankingHelpSeen) {
                helpPanel.gameObject.SetActive (true);
                helpRanking.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isRankingHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        if (lvl + 1 == 59) {
            if (!saveClass.gamesaver.isTimeHelpSeen) {
                helpPanel.gameObject.SetActive (true);
                helpTime.gameObject.SetActive (true);
                panelLocalAd.gameObject.SetActive (false);
                saveClass.gamesaver.isTimeHelpSeen = true;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        // Time display from the level whose one-based number is 60, matching Awake's test.
        if (lvl + 1 >= 59) {
            if (saveClass.gamesaver.isTimeDeactiveForEver == false) {
                timePlaceInGame.gameObject.SetActive (true);
                emtiyazZaman.gameObject.SetActive (true);
            } else {
                timePlaceInGame.gameObject.SetActive (false);
                emtiyazZaman.gameObject.SetActive (false);
            }
        } else {
            timePlaceInGame.gameObject.SetActive (false);
            emtiyazZaman.gameObject.SetActive (false);
        }

        Debug.Log ("1111111111111");
        //销毁grid
        for (int i = 0; i < tiles.Count; i++) {
            // Tiles are hidden and destroyed here and the list is cleared below, before either
            // branch decides whether a new grid is built.
            Tile tile = tiles [i];
            tile.gameObject.SetActive (false);
            Destroy (tile.gameObject);
        }

        // Computed before lvl advances, so it is the one-based number of the coming level.
        lvlAnalytic = lvl + 2;
        print ("lvlAnalytic" + lvlAnalytic);

        Debug.Log ("22222222");

        tiles.Clear ();

        // Per-level help state is reset before the level changes, so the counters and buttons
        // start fresh for whatever is built next.
        TaraneTrueHarf = 0;

        HelpNumber = 0;

        CWordOneQuestion.text = String.Empty;

        CWordDouble1.text = String.Empty;

        CWordDouble2.text = String.Empty;

        txtSarnakhThird1.text = String.Empty;

        txtSarnakhThird2.text = String.Empty;

        txtSarnakhThird3.text = String.Empty;

        kalameHelpCountShow = 0;

        sarnakhHelpCountShow = 0;

        kalameHelpBtn.interactable = true;

        removeWordBtn.interactable = true;

        sareNakhHelpBtn.interactable = true;

        sareNakBtnQSingle.interactable = false;

        sareNakBtnQDouble1.interactable = false;

        sareNakBtnQDouble2.interactable = false;
        Debug.Log ("33333333333");
        if (isChornometerActive) {
            harfVideoHelpBtn.interactable = false;
        } else {
            harfVideoHelpBtn.interactable = true;
        }



        //LvlUp
        if (lvl == wordSources.Count - 1) {
            // On the last level in wordSources only the finish panel shows: lvl stays as it is and
            // no grid is built, so the board stays empty.
            finishPanel.gameObject.SetActive (true);
            Debug.Log ("ifffffff");
            print ("iffffffffff");
        } else {
            Debug.Log ("Else");
            print ("else");
            // Advances to the next level, labels it for five seconds and rebuilds; the dictionary
            // has to be cleared before BuildGrid adds the new answers.
            lvl = lvl + 1;
            StartCoroutine (numberOfLvlAnimation (5f));
            numberOfLvl.text = (lvl + 1).ToString () + Fa.faConvert ("مرحله ");
            setUnderLine (helpWords [lvl]);

            //清空词典
            wordData.dictionary.Clear ();

            BuildSuffledIndexes ();
            BuildGrid ();
            firstWin = true;
            wordGame.WinIsTrue = false;
        }

        // Same cadence checks as Awake, now measured with the new lvl.
        int countEach4Lvl = saveClass.gamesaver.maxLvl;

        if (saveClass.gamesaver.isUserPurchase) {
            if (countEach4Lvl - saveClass.gamesaver.countEach4Lvl > 7) {
                //显示提示面板
                panelEach4lvlVideo.gameObject.SetActive (true);
                saveClass.gamesaver.countEach4Lvl = countEach4Lvl;
                saveClass.gamesaver.SaveGameData ();
            }
        } else if (lvl <= 149) {
            if (countEach4Lvl - saveClass.gamesaver.countEach4Lvl > 6) {
                //显示提示面板
                panelEach4lvlVideo.gameObject.SetActive (true);
                saveClass.gamesaver.countEach4Lvl = countEach4Lvl;
                saveClass.gamesaver.SaveGameData ();
            }
        } else {
            if (countEach4Lvl - saveClass.gamesaver.countEach4Lvl > 5) {
                //显示提示面板
                panelEach4lvlVideo.gameObject.SetActive (true);
                saveClass.gamesaver.countEach4Lvl = countEach4Lvl;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        StartCoroutine (showPishnadVizhe ());

        int countOfNazar = saveClass.gamesaver.maxLvl;

        if ((countOfNazar - saveClass.gamesaver.nazarNumber) >= 32 && saveClass.gamesaver.nazar == false) {
            //显示提示面板
            panelNazar.gameObject.SetActive (true);
            saveClass.gamesaver.nazarNumber = countOfNazar;
            saveClass.gamesaver.SaveGameData ();
        }

        int takhfifStore = saveClass.gamesaver.maxLvl;

        if (takhfifStore - saveClass.gamesaver.takhfifStore >= 7 && saveClass.gamesaver.offStatus == 1) {
            //显示提示面板
            panelNoticeTakhfifStore.gameObject.SetActive (true);
            saveClass.gamesaver.takhfifStore = takhfifStore;
            saveClass.gamesaver.SaveGameData ();
        }
    }

    /// <summary>
    /// Clears the level label after num seconds; Awake passes 2 and next passes 5.
    /// </summary>
    private IEnumerator numberOfLvlAnimation (float num)
    {
        yield return new WaitForSeconds (num);
        numberOfLvl.text = String.Empty;
    }

    /// <summary>
    /// Destroys the tiles, advances lvl and resets the per-level help state and the dictionary, but
    /// builds no grid and draws no underlines.
    /// </summary>
    public void closeNoticUpdatePanel ()
    {
        //销毁grid
        wordGame.nums = 0;
        for (int i = 0; i < tiles.Count; i++) {
            Tile tile = tiles [i];
            tile.gameObject.SetActive (false);
            Destroy (tile.gameObject);
        }

        lvl = lvl + 1;
        tiles.Clear ();

        TaraneTrueHarf = 0;

        HelpNumber = 0;

        CWordOneQuestion.text = String.Empty;

        CWordDouble1.text = String.Empty;

        CWordDouble2.text = String.Empty;

        txtSarnakhThird1.text = String.Empty;

        txtSarnakhThird2.text = String.Empty;

        txtSarnakhThird3.text = String.Empty;

        kalameHelpCountShow = 0;

        sarnakhHelpCountShow = 0;

        kalameHelpBtn.interactable = true;

        removeWordBtn.interactable = true;

        sareNakhHelpBtn.interactable = true;

        sareNakBtnQSingle.interactable = false;

        sareNakBtnQDouble1.interactable = false;

        sareNakBtnQDouble2.interactable = false;

        if (isChornometerActive) {
            harfVideoHelpBtn.interactable = false;
        } else {
            harfVideoHelpBtn.interactable = true;
        }

        //清空词典
        wordData.dictionary.Clear ();
        firstWin = true;
        //onle can win one time
        wordGame.WinIsTrue = false;
    }

    /// <summary>
    /// Same teardown as closeNoticUpdatePanel plus underlines for the new lvl, so helpWords needs
    /// an entry at the advanced lvl; no tiles or question texts are built.
    /// </summary>
    public void finishGame ()
    {
        //销毁grid
        wordGame.nums = 0;
        for (int i = 0; i < tiles.Count; i++) {
            Tile tile = tiles [i];
            tile.gameObject.SetActive (false);
            Destroy (tile.gameObject);
        }

        lvl = lvl + 1;

        tiles.Clear ();

        TaraneTrueHarf = 0;

        HelpNumber = 0;

        CWordOneQuestion.text = String.Empty;

        CWordDouble1.text = String.Empty;

        CWordDouble2.text = String.Empty;

        txtSarnakhThird1.text = String.Empty;

        txtSarnakhThird2.text = String.Empty;

        txtSarnakhThird3.text = String.Empty;

        kalameHelpCountShow = 0;

        sarnakhHelpCountShow = 0;

        kalameHelpBtn.interactable = true;

        removeWordBtn.interactable = true;

        sareNakhHelpBtn.interactable = true;

        sareNakBtnQSingle.interactable = false;

        sareNakBtnQDouble1.interactable = false;

        sareNakBtnQDouble2.interactable = false;

        if (isChornometerActive) {
            harfVideoHelpBtn.interactable = false;
        } else {
            harfVideoHelpBtn.interactable = true;
        }

        setUnderLine (helpWords [lvl]);
        //清空词典
        wordData.dictionary.Clear ();
        firstWin = true;
        //onle can win one time
        wordGame.WinIsTrue = false;
    }

    /// <summary>
    /// Pays for the tile-removal help. If CoinCount covers coinOfHazfHorof, the price is taken,
    /// mirrored to the "Coin" key and the label, saved, and matchTwordsWithWordSource hides the
    /// extra tiles. Otherwise the first shortage ever gives a one-time 1000-coin gift, recorded in
    /// getPrizeFirstCoinFinish, without using the help, and every later shortage opens NoCoinPanel.
    /// </summary>
    public void removeWordFunc ()
    {
        if (saveClass.gamesaver.CoinCount >= saveClass.gamesaver.coinOfHazfHorof) {
            // The price goes through PlayerPrefs under "CoinNeedKalame" and is read straight back,
            // so the deduction equals coinOfHazfHorof: with 500 coins and a price of 150, 350
            // remain.
            PlayerPrefs.SetInt ("CoinNeedKalame", saveClass.gamesaver.coinOfHazfHorof);
            saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount - PlayerPrefs.GetInt ("CoinNeedKalame", saveClass.gamesaver.coinOfHazfHorof);
            PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
            Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
            // The coins are saved before the tiles are hidden, so they are spent even if the
            // removal finds no extra letters.
            saveClass.gamesaver.SaveGameData ();
            matchTwordsWithWordSource ();
            CoinDeacrease.Play ();

        } else {
            // Reloads gamesaver so the gift flag is read from saved data.
            saveClass.gamesaver.LoadGameData ();
            if (!saveClass.gamesaver.getPrizeFirstCoinFinish) {
                saveClass.gamesaver.getPrizeFirstCoinFinish = true;
                saveClass.gamesaver.SaveGameData ();
                // The gift amount goes through "CoinPrizeFirstFinish" and is read back, so 1000
                // coins are added: a player with 40 coins ends with 1040.
                PlayerPrefs.SetInt ("CoinPrizeFirstFinish", 1000);
                saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount + PlayerPrefs.GetInt ("CoinPrizeFirstFinish", 1000);
                PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                saveClass.gamesaver.SaveGameData ();
                // The gift leaves the help itself unused; no tile is removed on this call.
                panelPrizeFirstFinishCoin.gameObject.SetActive (true);
            } else {
                NoCoinPanel.gameObject.SetActive (true);
                statusLabel.text = String.Empty;
            }
        }

    }

    /// <summary>
    /// Hides letter tiles that no answer uses. Every letter of the joined answers clears each copy
    /// of that letter from a copy of the source, and whatever survives is extra. Four or fewer
    /// extras are all hidden; with more, only those on the less common parity of source position
    /// are hidden, up to a cap that depends on the level. The help then disables its button.
    /// </summary>
    public void matchTwordsWithWordSource ()
    {
        wordSource = wordSources [lvl];
        // kalame starts as the first answer; the answer lists are only read.
        string kalame = tWords [lvl] [0];
        countOfRemoveTile = 0;
        countOfWrongHarf = 0;
        countIEven = 0;
        countIOdd = 0;

        // From the 100th level on, the first two answers are joined before the check, and on
        // three-clue levels the third one too.
        if (lvl > 98) {
            kalame = kalame + tWords [lvl] [1];
            print ("trueKalame" + kalame);
        }
        if (lvl > 349) {
            kalame = kalame + tWords [lvl] [2];
        }

        // chars is a separate array, so zeroing its entries leaves wordSource unchanged for the
        // tiles.
        char[] chars = wordSource.ToCharArray ();

        // One occurrence in an answer clears every equal letter: the source "ABAC" against the
        // answer "AB" keeps only C, at position 3. Letters are compared by exact char value.
        for (int i = 0; i < kalame.Length; i++) {
            for (int j = 0; j < wordSource.Length; j++) {
                if (kalame [i].Equals (wordSource [j])) {
                    chars [j] = '\0';
                }
            }
        }

        for (int i = 0; i < chars.Length; i++) {
            print ("i " + i + chars [i]);
            if (!chars [i].Equals ('\0')) {
                countOfWrongHarf++;
            }
        }

        // Above four extras only one parity is hidden. Extras at positions 0, 2, 3, 4, 5, 6 and 8
        // give five even and two odd, so only the odd ones at 3 and 5 are hidden.
        if (countOfWrongHarf > 4) {
            for (int i = 0; i < chars.Length; i++) {
                if (!chars [i].Equals ('\0')) {
                    print ("i haye Ezafi : " + i);
                    if (i % 2 == 0) {
                        countIEven++;
                    }
                    if (i % 2 == 1) {
                        countIOdd++;
                    }
                }
            }

            // The extras are visited in source order; countOfWrongHarf counts down once per extra,
            // while the parity test decides which ones are hidden.
            for (int j = 0; j < chars.Length; j++) {
                if (!chars [j].Equals ('\0')) {
                    // A tie counts as more even, so with equal counts the odd positions are the
                    // ones hidden.
                    if (countIEven >= countIOdd) {
                        if (countOfWrongHarf > 0) {
                            if (j % 2 == 1) {
                                countOfRemoveTile++;
                                print ("countOfRemoveTile" + countOfRemoveTile);
                                // Caps by level: at most 5 removals below lvl 99, 6 from 99 to
                                // 178, 8 from 179 on. Extras of the chosen parity beyond the cap
                                // are counted but stay visible.
                                if (lvl < 99) {
                                    if (countOfRemoveTile <= 5) {
                                        removeUselessTile (j);
                                    }
                                } else {
                                    if (lvl < 179 && lvl >= 99) {
                                        if (countOfRemoveTile <= 6) {
                                            removeUselessTile (j);
                                        }
                                    } else {
                                        if (lvl >= 179) {
                                            if (countOfRemoveTile <= 8) {
                                                removeUselessTile (j);
                                            }
                                        }
                                    }
                                }
                            }
                            countOfWrongHarf--;
                        }
                    } else {
                        if (countOfWrongHarf > 0) {
                            if (j % 2 == 0) {
                                countOfRemoveTile++;
                                print ("countOfRemoveTile" + countOfRemoveTile);

                                if (lvl < 99) {
                                    if (countOfRemoveTile <= 5) {
                                        removeUselessTile (j);
                                    }
                                } else {
                                    if (lvl < 179 && lvl >= 99) {
                                        if (countOfRemoveTile <= 6) {
                                            removeUselessTile (j);
                                        }
                                    } else {
                                        if (lvl >= 179) {
                                            if (countOfRemoveTile <= 8) {
                                                removeUselessTile (j);
                                            }
                                        }
                                    }
                                }
                            }
                            countOfWrongHarf--;
                        }
                    }
                }
            }
        } else {
            // With four or fewer extras every one of them is hidden, whatever its position.
            for (int i = 0; i < chars.Length; i++) {
                if (!chars [i].Equals ('\0')) {
                    removeUselessTile (i);
                }
            }
        }

        // One use per build; every rebuild and teardown path makes the button interactable again.
        removeWordBtn.interactable = false;
    }

    //建立Grid

    public void BuildGrid ()
    {
        // Bands by one-based level: below 100, one question from qustion[lvl]; 100 to 350, two
        // from qustions; from 351, three from qustions. Each text is wrapped to lines of up to 38
        // characters before display.
        if (lvl + 1 < 100) {
            panelQuestionDouble1.gameObject.SetActive (false);
            panelQuestionDouble2.gameObject.SetActive (false);
            panelQuestionThird.SetActive (false);
            panelQuestionSingle.gameObject.SetActive (true);
            TaraneText.text = faHelpConvertQuestion (qustion [lvl]);
        } else if (lvl + 1 < 351) {
            // Pieces in qustions run 0 to 98 for single-question levels, then two per level from
            // 99: lvl 99 reads pieces 99 and 100, and lvl 349 reads 599 and 600.
            questionIndex1 = ((lvl - 99) * 2) + 99;

            questionIndex2 = ((lvl - 99) * 2) + 100;
            panelQuestionDouble1.gameObject.SetActive (true);
            panelQuestionDouble2.gameObject.SetActive (true);
            panelQuestionSingle.gameObject.SetActive (false);
            panelQuestionThird.SetActive (false);
            TaraneText1.text = faHelpConvertQuestion (qustions [questionIndex1]);
            TaraneText2.text = faHelpConvertQuestion (qustions [questionIndex2]);
        } else {
            // Three per level from piece 601, right after the last two-question pair: lvl 350
            // reads 601, 602 and 603, and lvl 351 reads 604 to 606.
            questionIndex1 = ((lvl - 350) * 3) + 601;

            questionIndex2 = ((lvl - 350) * 3) + 602;

            questionIndex3 = ((lvl - 350) * 3) + 603;

            panelQuestionDouble1.gameObject.SetActive (false);
            panelQuestionDouble2.gameObject.SetActive (false);
            panelQuestionSingle.gameObject.SetActive (false);
            panelQuestionThird.SetActive (true);
            txtThirdQuestion1.text = faHelpConvertQuestion (qustions [questionIndex1]);
            txtThirdQuestion2.text = faHelpConvertQuestion (qustions [questionIndex2]);
            txtThirdQuestion3.text = faHelpConvertQuestion (qustions [questionIndex3]);

        }

        // wordSource needs one letter per cell, ROWS times COLUMNS in all, which holds when
        // BuildSuffledIndexes ran for this same source.
        wordSource = wordSources [lvl];

        wordSourceIndex = 0;

        // Letter k goes to gridIndexes[k], so with four rows letter 6 lands in column 1, row 2.
        foreach (Cell gridIndex in gridIndexes) {
            //对每一个字母并其位置信息进行设置
            gridTiles [gridIndex.column] [gridIndex.row].SetTileData (wordSource [wordSourceIndex]);

            wordSourceIndex++;
        }

        //读取当前关的每个词到wordData.dictionary

        for (int i = 0; i < tWords [lvl].Count; i++) {
            // Each answer is registered under its raw text as the key.
            string word = tWords [lvl] [i];
            Debug.Log ("ttword " + word);
            Debug.Log ("ttwordC " + tWords [305] [0] [2]);
            // Dictionary.Add throws on a duplicate key, so two identical answers in one level fail
            // here. The dictionary must be cleared before each build, which next, reload and the
            // finish paths do.
            wordData.dictionary.Add (word, new List<string> ());
            // The stored value is the answer with trailing whitespace and then every space
            // removed.
            wordData.dictionary [word].Add (trim (tWords [lvl] [i].TrimEnd ()));
        }

        //更新文字列表

        Tt = new Text[,]{ 
            { T00, T01, T02, T03, T04, T05, T06, T07, T08, T09 }, 
            { T10, T11, T12, T13, T14, T15, T16, T17, T18, T19 }, 
            { T20, T21, T22, T23, T24, T25, T26, T27, T28, T29 }, 
            { txtAnswerThird1 [0], txtAnswerThird1 [1], txtAnswerThird1 [2], txtAnswerThird1 [3], txtAnswerThird1 [4], txtAnswerThird1 [5], txtAnswerThird1 [6], txtAnswerThird1 [7], txtAnswerThird1 [8], txtAnswerThird1 [9] }, 
            { txtAnswerThird2 [0], txtAnswerThird2 [1], txtAnswerThird2 [2], txtAnswerThird2 [3], txtAnswerThird2 [4], txtAnswerThird2 [5], txtAnswerThird2 [6], txtAnswerThird2 [7], txtAnswerThird2 [8], txtAnswerThird2 [9] }, 
            { txtAnswerThird3 [0], txtAnswerThird3 [1], txtAnswerThird3 [2], txtAnswerThird3 [3], txtAnswerThird3 [4], txtAnswerThird3 [5], txtAnswerThird3 [6], txtAnswerThird3 [7], txtAnswerThird3 [8], txtAnswerThird3 [9] } };

        // TtAnim and Answer mirror Tt cell for cell; all three are rebuilt from the inspector
        // fields on every build.
        TtAnim = new Animator[,]{ 
            { T00Anim, T01Anim, T02Anim, T03Anim, T04Anim, T05Anim, T06Anim, T07Anim, T08Anim, T09Anim }, 
            { T10Anim, T11Anim, T12Anim, T13Anim, T14Anim, T15Anim, T16Anim, T17Anim, T18Anim, T19Anim }, 
            { T20Anim, T21Anim, T22Anim, T23Anim, T24Anim, T25Anim, T26Anim, T27Anim, T28Anim, T29Anim }, 
            { txtAnswerThird1Anim [0], txtAnswerThird1Anim [1], txtAnswerThird1Anim [2], txtAnswerThird1Anim [3], txtAnswerThird1Anim [4], txtAnswerThird1Anim [5], txtAnswerThird1Anim [6], txtAnswerThird1Anim [7], txtAnswerThird1Anim [8], txtAnswerThird1Anim [9] }, 
            { txtAnswerThird2Anim [0], txtAnswerThird2Anim [1], txtAnswerThird2Anim [2], txtAnswerThird2Anim [3], txtAnswerThird2Anim [4], txtAnswerThird2Anim [5], txtAnswerThird2Anim [6], txtAnswerThird2Anim [7], txtAnswerThird2Anim [8], txtAnswerThird2Anim [9] }, 
            { txtAnswerThird3Anim [0], txtAnswerThird3Anim [1], txtAnswerThird3Anim [2], txtAnswerThird3Anim [3], txtAnswerThird3Anim [4], txtAnswerThird3Anim [5], txtAnswerThird3Anim [6], txtAnswerThird3Anim [7], txtAnswerThird3Anim [8], txtAnswerThird3Anim [9] } };

        Answer = new GameObject[,]{ 
            { G00, G01, G02, G03, G04, G05, G06, G07, G08, G09 }, 
            { G10, G11, G12, G13, G14, G15, G16, G17, G18, G19 }, 
            { G20, G21, G22, G23, G24, G25, G26, G27, G28, G29 }, 
            { gOAnswerThird1 [0], gOAnswerThird1 [1], gOAnswerThird1 [2], gOAnswerThird1 [3], gOAnswerThird1 [4], gOAnswerThird1 [5], gOAnswerThird1 [6], gOAnswerThird1 [7], gOAnswerThird1 [8], gOAnswerThird1 [9] }, 
            { gOAnswerThird2 [0], gOAnswerThird2 [1], gOAnswerThird2 [2], gOAnswerThird2 [3], gOAnswerThird2 [4], gOAnswerThird2 [5], gOAnswerThird2 [6], gOAnswerThird2 [7], gOAnswerThird2 [8], gOAnswerThird2 [9] }, 
            { gOAnswerThird3 [0], gOAnswerThird3 [1], gOAnswerThird3 [2], gOAnswerThird3 [3], gOAnswerThird3 [4], gOAnswerThird3 [5], gOAnswerThird3 [6], gOAnswerThird3 [7], gOAnswerThird3 [8], gOAnswerThird3 [9] } };

        // Clears all sixty slots, removing letters left from the previous level.
        for (int i = 0; i < Tt.GetLength (0); i++) {
            for (int j = 0; j < Tt.GetLength (1); j++) {
                Tt [i, j].text = String.Empty;
            }
        }

        // Fresh flag arrays sized to this level's answer count, all starting false.
        wordHelpNumber = new bool[tWords [lvl].Count];

        TextHelpNumber = new bool[tWords [lvl].Count];

        for (int i = 0; i < tWords [lvl].Count; i++) {
            wordHelpNumber [i] = false;
            TextHelpNumber [i] = false;
        }

        // HelpNumber starts over at the first answer on each build.
        HelpNumber = 0;
        counterHorof = new int[3];

        //显示底线

        setUnderLine (helpWords [lvl]);

        //隐藏当前布局中不用的格子

        designLvl ();
    }

    /// <summary>
    /// Chooses the layout from the length of wordSources[lvl], then creates one Tile per cell and
    /// records each cell and tile column by column.
    /// </summary>
    public void BuildSuffledIndexes ()
    {

        // Layout by source length: 16 gives 4 rows by 4 columns, 18 gives 3 by 6, 20 gives 5 by 4,
        // 24 gives 4 by 6, 28 gives 4 by 7, 30 gives 5 by 6. Any other length matches no case and
        // keeps the previous layout, offsets and prefab.
        switch (wordSources [lvl].Length) {
        case 16:
            rownum = 16;
            GRID_OFFSET_X = 2.7f;
            GRID_OFFSET_Y = -0.2f;
            ROWS = 4;
            COLUMNS = 4;
            gridTileGO = gridTileGO3;
            break;
        case 18:
            rownum = 18;
            GRID_OFFSET_X = 5f;
            GRID_OFFSET_Y = -1f;
            ROWS = 3;
            COLUMNS = 6;
            gridTileGO = gridTileGO3;
            break;
        case 20:
            rownum = 20;
            GRID_OFFSET_X = 2.7f;
            GRID_OFFSET_Y = 0.1f;
            ROWS = 5;
            COLUMNS = 4;
            gridTileGO = gridTileGO4;
            break;
        case 24:
            rownum = 24;
            GRID_OFFSET_X = 5f;
            GRID_OFFSET_Y = -0.2f;
            ROWS = 4;
            COLUMNS = 6;
            gridTileGO = gridTileGO3;

            break;
        case 28:
            rownum = 28;
            GRID_OFFSET_X = 5f;
            GRID_OFFSET_Y = -0.2f;
            ROWS = 4;
            COLUMNS = 7;
            gridTileGO = gridTileGO3;

            break;
        case 30:
            rownum = 30;
            GRID_OFFSET_X = 4.5f;
            GRID_OFFSET_Y = 0.2f;
            ROWS = 5;
            COLUMNS = 6;
            gridTileGO = gridTileGO4;

            break;
        }

        // New lists replace the old ones; the callers destroy the old tiles before calling this.
        tiles = new List<Tile> ();

        gridTiles = new List<List<Tile>> ();


        gridIndexes = new List<Cell> ();
        Cell index;
        // Columns outer and rows inner, so cells and tiles are listed column by column.
        for (int i = 0; i < COLUMNS; i++) {
            List<Tile> columnList = new List<Tile> ();
            for (int j = 0; j < ROWS; j++) {
                index = new Cell ();
                index.column = i;
                index.row = j;
                gridIndexes.Add (index);

                GameObject gridSlotGO = Instantiate (gridTileGO);

                Tile gridSlot = gridSlotGO.GetComponent<Tile> ();

                // The tile receives this Grid and its column and row.
                gridSlot.SetTilePosition (this, i, j);

                // Tiles are parented to this object's transform.
                gridSlot.transform.parent = this.gameObject.transform;

                tiles.Add (gridSlot);

                columnList.Add (gridSlot);
            }
            gridTiles.Add (columnList);
        }
    }

    //隐藏当前布局中不用的格子

    public void designLvl ()
    {
        // The 18-letter layout hides six corner cells, and the letters already written into them,
        // source positions 0, 1, 3, 12, 15 and 16, are hidden with them.
        if (rownum == 18) {
            gridTiles [0] [0].gameObject.SetActive (false);
            gridTiles [0] [1].gameObject.SetActive (false);
            gridTiles [1] [0].gameObject.SetActive (false);

            gridTiles [4] [0].gameObject.SetActive (false);
            gridTiles [5] [0].gameObject.SetActive (false);
            gridTiles [5] [1].gameObject.SetActive (false);
        }

        // The 28-letter layout hides twelve cells, which hold source positions 0, 1, 2, 4, 16, 20,
        // 21, 22, 24, 25, 26 and 27.
        if (rownum == 28) {
            gridTiles [0] [0].gameObject.SetActive (false);
            gridTiles [0] [1].gameObject.SetActive (false);
            gridTiles [0] [2].gameObject.SetActive (false);
            gridTiles [1] [0].gameObject.SetActive (false);

            gridTiles [4] [0].gameObject.SetActive (false);
            gridTiles [5] [0].gameObject.SetActive (false);
            gridTiles [5] [1].gameObject.SetActive (false);
            gridTiles [5] [2].gameObject.SetActive (false);
            gridTiles [6] [0].gameObject.SetActive (false);
            gridTiles [6] [1].gameObject.SetActive (false);
            gridTiles [6] [2].gameObject.SetActive (false);
            gridTiles [6] [3].gameObject.SetActive (false);
        }
        // For one-based levels 301 to 350 twelve more cells are hidden. They reach column 5, row
        // 4, which only the 30-letter layout has, so those levels need a 30-letter source; the
        // cells hold positions 0, 1, 3, 4, 5, 9, 20, 24, 25, 26, 28 and 29, leaving 18 letters
        // visible.
        if (lvl + 1 > 300 && lvl + 1 < 351) {
            Debug.Log ("lvl+1>301 && lvl+1<351");
            gridTiles [0] [0].gameObject.SetActive (false);
            gridTiles [0] [1].gameObject.SetActive (false);
            gridTiles [0] [3].gameObject.SetActive (false);
            gridTiles [0] [4].gameObject.SetActive (false);
            gridTiles [1] [0].gameObject.SetActive (false);
            gridTiles [1] [4].gameObject.SetActive (false);
            gridTiles [4] [0].gameObject.SetActive (false);
            gridTiles [4] [4].gameObject.SetActive (false);
            gridTiles [5] [0].gameObject.SetActive (false);
            gridTiles [5] [1].gameObject.SetActive (false);
            gridTiles [5] [3].gameObject.SetActive (false);
            gridTiles [5] [4].gameObject.SetActive (false);
        }
    }

    /// <summary>
    /// Removes only the ASCII space, code 32; tabs and other whitespace stay, so "AB C" becomes
    /// "ABC".
    /// </summary>
    public string trim (string st)
    {
        string result = String.Empty;
        for (int i = 0; i < st.Length; i++) {
            if (st [i] != 32) {
                result += st [i];
            }
        }
        return result;
    }

    /// <summary>
    /// Wraps text at spaces. After 31 characters on a line, a space becomes a line break; if the
    /// next character is not a space, the break moves back to the last space within the previous 30
    /// characters and the text after it is read again onto the new line. The wrapped text is then
    /// passed to Fa.faConvert.
    /// </summary>
    public string faHelpConvert (string st)
    {
        string result = String.Empty;
        int count = 0;
        for (int i = 0; i < st.Length; i++) {
            if (count > 30) {
                if (st [i] == ' ') {
                    result += '\n';
                    count = 0;
                } else {
                        // Each break keeps result the same length as the part of st already read,
                        // one character for one, so j indexes both strings alike. With no space at
                        // i = 31 but one at 25, result keeps its first 25 characters plus a break,
                        // and reading resumes at 26.
                        for (int j = i, n = 0; j > 0 && n < 30; n++, j--) {
                            if (st [j] == ' ') {
                                result = result.Substring (0, j);
                                result += '\n';
                                i = j;
                                count = 0;
                                break;
                            }
                        }
                }
            } else {
                result += st [i];
                count++;
            }
        }
        return Fa.faConvert (result);
    }

    /// <summary>
    /// Same wrapping as faHelpConvert but with lines of up to 38 characters; BuildGrid uses it for
    /// question texts.
    /// </summary>
    public string faHelpConvertQuestion (string st)
    {
        string result = String.Empty;
        int count = 0;
        for (int i = 0; i < st.Length; i++) {
            if (count > 37) {
                if (st [i] == ' ') {
                    result += '\n';
                    count = 0;
                } else {
                    for (int j = i, n = 0; j > 0 && n < 37; n++, j--) {
                        if (st [j] == ' ') {
                            result = result.Substring (0, j);
                            result += '\n';
                            i = j;
                            count = 0;
                            break;
                        }
                    }
                }
            } else {
                result += st [i];
                count++;
            }
        }
        return Fa.faConvert (result);
    }

    /// <summary>
    /// Dispatches the in-level helps by n: 0 does nothing, 1 reveals a random letter for coins, 5
    /// reveals one without charging, 2 resets the help flags and hint labels, 3 reveals a whole
    /// answer and 4 shows a hint text, both for coins. Paid helps handle a shortage as
    /// removeWordFunc does, including the one-time gift.
    /// </summary>
    public void method (int n)
    {
        if (n == 0) {
        } else {
            if (n == 1) {
                // When every answer is already fully shown there is nothing left to reveal, so the
                // letter, word and hint buttons are turned off instead.
                if (isFull () == false) {
                    saveClass.gamesaver.LoadGameData ();
                    if (saveClass.gamesaver.CoinCount >= saveClass.gamesaver.coinOfHarf) {
                        // Same deduction through PlayerPrefs as removeWordFunc, with coinOfHarf as
                        // the price.
                        PlayerPrefs.SetInt ("CoinNeedHarf", saveClass.gamesaver.coinOfHarf);
                        saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount - PlayerPrefs.GetInt ("CoinNeedHarf", saveClass.gamesaver.coinOfHarf);
                        PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                        Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                        saveClass.gamesaver.SaveGameData ();
                        print ("helpWords [lvl].Count " + helpWords [lvl].Count);

                        CoinDeacrease.Play ();
                        Debug.Log ("Sound Played");

                        //随机fill一个字母
                        int wordIndex;

                        int letterIndex;
                        // The inner loop draws answers until one is not fully shown, and the outer
                        // loop draws letters until one is not yet '-'; isFull() having returned
                        // false guarantees both loops end.
                        do {
                            do {
                                wordIndex = UnityEngine.Random.Range (0, helpWords [lvl].Count);
                                print ("rand11" + wordIndex);
                            } while (isUnderlineFull (helpWords [lvl] [wordIndex]));

                            letterIndex = UnityEngine.Random.Range (0, helpWords [lvl] [wordIndex].Length);
                        } while (helpWords [lvl] [wordIndex] [letterIndex] == '-');

                        // The row offset follows the band: row 0, rows 1 and 2, or rows 3 to 5 of
                        // Tt. Tt has ten columns, so letterIndex has to stay below ten.
                        if (lvl + 1 < 100) {
                            setChar (helpWords [lvl] [wordIndex] [letterIndex], wordIndex, letterIndex);
                        } else if (lvl + 1 < 351) {
                            setChar (helpWords [lvl] [wordIndex] [letterIndex], wordIndex + 1, letterIndex);
                        } else {
                            setChar (helpWords [lvl] [wordIndex] [letterIndex], wordIndex + 3, letterIndex);
                        }

                        // Masks the revealed letter so it cannot be drawn again; once the answer
                        // is all '-', both flags are set and the word and hint helps skip it.
                        StringBuilder sb = new StringBuilder (helpWords [lvl] [wordIndex]);
                        sb [letterIndex] = '-';

                        helpWords [lvl] [wordIndex] = sb.ToString ();

                        if (isUnderlineFull (helpWords [lvl] [wordIndex])) {
                            wordHelpNumber [wordIndex] = true;
                            TextHelpNumber [wordIndex] = true;
                        }

                    } else {
                        if (!saveClass.gamesaver.getPrizeFirstCoinFinish) {
                            saveClass.gamesaver.getPrizeFirstCoinFinish = true;
                            saveClass.gamesaver.SaveGameData ();
                            PlayerPrefs.SetInt ("CoinPrizeFirstFinish", 1000);
                            saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount + PlayerPrefs.GetInt ("CoinPrizeFirstFinish", 1000);
                            PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                            Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                            saveClass.gamesaver.SaveGameData ();
                            panelPrizeFirstFinishCoin.gameObject.SetActive (true);
                        } else {
                            NoCoinPanel.gameObject.SetActive (true);
                        }

                    }
                } else {
                    Debug.Log ("tamam shod harf");
                    kalameHelpBtn.interactable = false;
                    sareNakhHelpBtn.interactable = false;
                    harfVideoHelpBtn.interactable = false;
                }
            } else {

                // Same reveal as n == 1 but with no coin check and no deduction.
                if (n == 5) {
                    if (isFull () == false) {
                        //随机fill一个字母

                        int wordIndex;

                        int letterIndex;

                        do {
                            do {
                                wordIndex = UnityEngine.Random.Range (0, helpWords [lvl].Count);
                            } while (isUnderlineFull (helpWords [lvl] [wordIndex]));
                            letterIndex = UnityEngine.Random.Range (0, helpWords [lvl] [wordIndex].Length);
                        } while (helpWords [lvl] [wordIndex] [letterIndex] == '-');

                        if (lvl + 1 < 100) {
                            setChar (helpWords [lvl] [wordIndex] [letterIndex], wordIndex, letterIndex);
                        } else if (lvl + 1 < 351) {
                            setChar (helpWords [lvl] [wordIndex] [letterIndex], wordIndex + 1, letterIndex);
                        } else {
                            // On three-clue levels the free letter goes to the clue chosen through
                            // the "qactive" preference, until counterHorof for that clue reaches
                            // its word length or the clue is fully shown. After that it falls back
                            // to the random pick.
                            if (counterHorof [PlayerPrefs.GetInt ("qactive")] >= helpWords [lvl] [PlayerPrefs.GetInt ("qactive")].Length || isUnderlineFull (helpWords [lvl] [PlayerPrefs.GetInt ("qactive")])) {
                                setChar (helpWords [lvl] [wordIndex] [letterIndex], wordIndex + 3, letterIndex);
                            } else {
                                // Draws letters of the qactive answer until one is not yet '-'.
                                do {
                                    letterIndex = UnityEngine.Random.Range (0, helpWords [lvl] [PlayerPrefs.GetInt ("qactive")].Length);
                                } while (helpWords [lvl] [PlayerPrefs.GetInt ("qactive")] [letterIndex] == '-');
                                // counterHorof is reset with each level's build.
                                counterHorof [PlayerPrefs.GetInt ("qactive")]++;
                                setChar (helpWords [lvl] [PlayerPrefs.GetInt ("qactive")] [letterIndex], PlayerPrefs.GetInt ("qactive") + 3, letterIndex);
                                // Points the masking below at the qactive answer instead of the
                                // random pick made above.
                                wordIndex = PlayerPrefs.GetInt ("qactive");


                            }

                        }

                        StringBuilder sb = new StringBuilder (helpWords [lvl] [wordIndex]);
                        sb [letterIndex] = '-';

                        helpWords [lvl] [wordIndex] = sb.ToString ();

                        if (isUnderlineFull (helpWords [lvl] [wordIndex])) {
                            wordHelpNumber [wordIndex] = true;
                            TextHelpNumber [wordIndex] = true;
                        }

                    } else {
                        Debug.Log ("tamam shod harf");
                        kalameHelpBtn.interactable = false;
                        sareNakhHelpBtn.interactable = false;
                        harfVideoHelpBtn.interactable = false;
                    }
                } else {

                    // Resets the help flags, HelpNumber, the underlines and the hint labels;
                    // helpWords, the Tt slots and the count-show counters are left as they are.
                    if (n == 2) {
                        wordHelpNumber = new bool[tWords [lvl].Count];

                        TextHelpNumber = new bool[tWords [lvl].Count];

                        for (int i = 0; i < tWords [lvl].Count; i++) {
                            wordHelpNumber [i] = false;
                            TextHelpNumber [i] = false;
                        }

                        HelpNumber = 0;

                        setUnderLine (helpWords [lvl]);
                        CWordOneQuestion.text = String.Empty;

                        CWordDouble1.text = String.Empty;

                        CWordDouble2.text = String.Empty;

                        txtSarnakhThird1.text = String.Empty;

                        txtSarnakhThird2.text = String.Empty;

                        txtSarnakhThird3.text = String.Empty;
                    } else {
                        Debug.Log (String.Format ("HelpNumber: {0} , TextHelpNumber:{1}", HelpNumber, TextHelpNumber.Length));

                        // While HelpNumber is still inside the flag arrays the word and hint helps
                        // work from it; once it has passed the end, the branch further down scans
                        // for the first unflagged answer instead.
                        if (HelpNumber < TextHelpNumber.Length) {
                            if (n == 3) {
                                if (HelpNumber == 0) {
                                    Debug.Log ("HelpNumberif  " + HelpNumber);

                                    // An answer already fully shown is skipped by moving
                                    // HelpNumber on and calling again, until an unflagged answer
                                    // or the end of the array is reached. With two answers both
                                    // shown, HelpNumber goes 0, 1, 2 and the last call turns the
                                    // buttons off without charging.
                                    if (wordHelpNumber [HelpNumber]) {
                                        //如果当前句子的词已经全部确认，换下一个词
                                        print ("if1");
                                        HelpNumber++;
                                        method (3);
                                    } else {
                                        Debug.Log ("HelpNumberelse  " + HelpNumber);

                                        // The word help costs coinOfKalame, taken through
                                        // "CoinNeedKalame" like the other helps.
                                        if (saveClass.gamesaver.CoinCount >= saveClass.gamesaver.coinOfKalame) {
                                            PlayerPrefs.SetInt ("CoinNeedKalame", saveClass.gamesaver.coinOfKalame);
                                            saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount - PlayerPrefs.GetInt ("CoinNeedKalame", saveClass.gamesaver.coinOfKalame);
                                            PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                            Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                            saveClass.gamesaver.SaveGameData ();
                                            CoinDeacrease.Play ();
                                            Debug.Log ("Sound Played");

                                            // Single-question band: the answer at HelpNumber,
                                            // spaces removed, is drawn whole in row HelpNumber,
                                            // its mask is set to all '-', and the helps are turned
                                            // off.
                                            if (lvl + 1 < 100) {
                                                TextHelpNumber [HelpNumber] = true;
                                                wordHelpNumber [HelpNumber] = true;
                                                kalameHelpBtn.interactable = false;
                                                sareNakhHelpBtn.interactable = false;
                                                harfVideoHelpBtn.interactable = false;
                                                setWord (trim (tWords [lvl] [HelpNumber]), HelpNumber, myGreenColor, trim (tWords [lvl] [HelpNumber]).Length);
                                                string temp = String.Empty;
                                                for (int i = 0; i < helpWords [lvl] [HelpNumber].Length; i++) {
                                                    temp += '-';
                                                }
                                                helpWords [lvl] [HelpNumber] = temp;

                                            } else if (lvl + 1 < 351) {
                                                // Two-question band: which answer appears depends on
                                                // kalameHelpCountShow, not HelpNumber; the first
                                                // purchase fills row 1 with answer 0, the second
                                                // fills row 2 with answer 1 and turns the helps off.
                                                kalameHelpCountShow++;
                                                if (kalameHelpCountShow == 1) {
                                                    setWord (tWords [lvl] [0], 1, myGreenColor, tWords [lvl] [0].Length);
                                                    Debug.Log ("HelpNumber1  " + HelpNumber);
                                                    string temp = String.Empty;
                                                    for (int i = 0; i < helpWords [lvl] [0].Length; i++) {
                                                        temp += '-';
                                                    }
                                                    helpWords [lvl] [0] = temp;
                                                } else if (kalameHelpCountShow == 2) {
                                                    kalameHelpBtn.interactable = false;
                                                    sareNakhHelpBtn.interactable = false;
                                                    harfVideoHelpBtn.interactable = false;
                                                    setWord (tWords [lvl] [1], 2, myGreenColor, tWords [lvl] [1].Length);
                                                    Debug.Log ("HelpNumber2  " + HelpNumber);
                                                    string temp = String.Empty;
                                                    for (int i = 0; i < helpWords [lvl] [1].Length; i++) {

                                                        temp += '-';
                                                    }
                                                    helpWords [lvl] [1] = temp;
                                                }
                                            } else {
                                                Debug.Log ("else lvl>351");
                                                // Three-question band: HelpWordUp350 reveals the
                                                // qactive answer and zeroes HelpNumber, so the
                                                // increment below leaves it at 1.
                                                HelpWordUp350 ();
                                            }
                                            HelpNumber++;
                                        } else {

                                            // Shortage: the one-time 1000-coin gift, or
                                            // NoCoinPanel once the gift was given.
                                            saveClass.gamesaver.LoadGameData ();
                                            if (!saveClass.gamesaver.getPrizeFirstCoinFinish) {
                                                saveClass.gamesaver.getPrizeFirstCoinFinish = true;
                                                saveClass.gamesaver.SaveGameData ();
                                                PlayerPrefs.SetInt ("CoinPrizeFirstFinish", 1000);
                                                saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount + PlayerPrefs.GetInt ("CoinPrizeFirstFinish", 1000);
                                                PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                                Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                                saveClass.gamesaver.SaveGameData ();
                                                panelPrizeFirstFinishCoin.gameObject.SetActive (true);
                                            } else {
                                                NoCoinPanel.gameObject.SetActive (true);
                                                statusLabel.text = String.Empty;
                                            }
                                        }
                                    }
                                } else {
                                    // Same handling as the HelpNumber == 0 branch above, except
                                    // that here both flags are set before the band is chosen, so
                                    // the two-question band marks HelpNumber's entry as well.
                                    if (wordHelpNumber [HelpNumber]) {

                                        HelpNumber++;
                                        method (3);
                                        print ("if2");
                                    } else {
                                        if (saveClass.gamesaver.CoinCount >= saveClass.gamesaver.coinOfKalame) {
                                            PlayerPrefs.SetInt ("CoinNeedKalame", saveClass.gamesaver.coinOfKalame);
                                            saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount - PlayerPrefs.GetInt ("CoinNeedKalame", saveClass.gamesaver.coinOfKalame);
                                            PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                            Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                            saveClass.gamesaver.SaveGameData ();
                                            CoinDeacrease.Play ();
                                            Debug.Log ("Sound Played");

                                            TextHelpNumber [HelpNumber] = true;
                                            wordHelpNumber [HelpNumber] = true;
                                            if (lvl + 1 < 100) {
                                                TextHelpNumber [HelpNumber] = true;
                                                wordHelpNumber [HelpNumber] = true;
                                                kalameHelpBtn.interactable = false;
                                                sareNakhHelpBtn.interactable = false;
                                                harfVideoHelpBtn.interactable = false;
                                                setWord (trim (tWords [lvl] [HelpNumber]), HelpNumber, myGreenColor, trim (tWords [lvl] [HelpNumber]).Length);
                                                Debug.Log ("HelpNumber0  " + HelpNumber);
                                                string temp = String.Empty;
                                                for (int i = 0; i < helpWords [lvl] [HelpNumber].Length; i++) {
                                                    temp += '-';
                                                }
                                                helpWords [lvl] [HelpNumber] = temp;

                                            } else if (lvl + 1 < 351) {
                                                kalameHelpCountShow++;
                                                if (kalameHelpCountShow == 1) {
                                                    setWord (tWords [lvl] [0], 1, myGreenColor, tWords [lvl] [0].Length);
                                                    Debug.Log ("HelpNumber1  " + HelpNumber);
                                                    string temp = String.Empty;
                                                    for (int i = 0; i < helpWords [lvl] [0].Length; i++) {
                                                        temp += '-';
                                                    }
                                                    helpWords [lvl] [0] = temp;
                                                } else if (kalameHelpCountShow == 2) {
                                                    kalameHelpBtn.interactable = false;
                                                    sareNakhHelpBtn.interactable = false;
                                                    harfVideoHelpBtn.interactable = false;
                                                    setWord (tWords [lvl] [1], 2, myGreenColor, tWords [lvl] [1].Length);
                                                    Debug.Log ("HelpNumber2  " + HelpNumber);

                                                    string temp = String.Empty;
                                                    for (int i = 0; i < helpWords [lvl] [1].Length; i++) {
                                                        temp += '-';
                                                    }
                                                    helpWords [lvl] [1] = temp;
                                                }
                                            } else {
                                                Debug.Log ("else lvl>351");
                                                HelpWordUp350 ();
                                            }
                                            HelpNumber++;
                                        } else {

                                            saveClass.gamesaver.LoadGameData ();
                                            if (!saveClass.gamesaver.getPrizeFirstCoinFinish) {
                                                saveClass.gamesaver.getPrizeFirstCoinFinish = true;
                                                saveClass.gamesaver.SaveGameData ();
                                                PlayerPrefs.SetInt ("CoinPrizeFirstFinish", 1000);
                                                saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount + PlayerPrefs.GetInt ("CoinPrizeFirstFinish", 1000);
                                                PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                                Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                                saveClass.gamesaver.SaveGameData ();
                                                panelPrizeFirstFinishCoin.gameObject.SetActive (true);
                                            } else {
                                                NoCoinPanel.gameObject.SetActive (true);
                                                statusLabel.text = String.Empty;
                                            }
                                        }
                                    }
                                }
                            } else {
                                Debug.Log (" method(4)");

                                if (n == 4) {
                                    if (HelpNumber == 0) {
                                        Debug.Log ("HelpNumber: " + HelpNumber);
                                        Debug.Log ("TextHelpNumber.Lentgh:" + TextHelpNumber.Length + " TextHelpNumber[HelpNumber]: " + TextHelpNumber [HelpNumber]);
                                        // Hint texts already shown are skipped by advancing
                                        // HelpNumber and calling again.
                                        if (TextHelpNumber [HelpNumber]) {
                                            HelpNumber++;
                                            Debug.Log ("HelpNumber: " + HelpNumber);
                                            method (4);
                                        } else {
                                            // The hint help costs coinOfSarNakh, taken through
                                            // "CoinNeedsarnakh".
                                            if (saveClass.gamesaver.CoinCount >= saveClass.gamesaver.coinOfSarNakh) {
                                                PlayerPrefs.SetInt ("CoinNeedsarnakh", saveClass.gamesaver.coinOfSarNakh);
                                                saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount - PlayerPrefs.GetInt ("CoinNeedsarnakh", saveClass.gamesaver.coinOfSarNakh);
                                                PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                                Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                                saveClass.gamesaver.SaveGameData ();
                                                CoinDeacrease.Play ();
                                                Debug.Log ("Sound Played");

                                                // Single-question band: swaps the question panel for
                                                // the hint panel, fills it with the wrapped hint
                                                // text and turns the hint help off.
                                                if (lvl + 1 < 100) {
                                                    Debug.Log ("Sarnakh <100: " + faHelpConvert (helpTexts [lvl] [HelpNumber]));

                                                    panelQusetion.gameObject.SetActive (false);
                                                    panelSareNakh.gameObject.SetActive (true);
                                                    sareNakBtnQSingle.interactable = true;
                                                    CWordOneQuestion.text = faHelpConvert (helpTexts [lvl] [HelpNumber]);
                                                    sareNakhHelpBtn.interactable = false;

                                                } else if (lvl + 1 < 351) {

                                                    // Two-question band: the first purchase shows hint 0
                                                    // in its panel and the second shows hint 1 and turns
                                                    // the hint help off; each enables the button inside
                                                    // the panel it opened.
                                                    sarnakhHelpCountShow++;
                                                    if (sarnakhHelpCountShow == 1) {
                                                        panelQusetionDouble1.gameObject.SetActive (false);
                                                        panelSareNakhDouble1.gameObject.SetActive (true);
                                                        sareNakBtnQDouble1.interactable = true;
                                                        CWordDouble1.text = faHelpConvert (helpTexts [lvl] [0]);
                                                    } else if (sarnakhHelpCountShow == 2) {
                                                        panelQusetionDouble2.gameObject.SetActive (false);
                                                        panelSareNakhDouble2.gameObject.SetActive (true);
                                                        sareNakBtnQDouble2.interactable = true;
                                                        CWordDouble2.text = faHelpConvert (helpTexts [lvl] [1]);
                                                        sareNakhHelpBtn.interactable = false;
                                                    }
                                                } else {
                                                    Debug.Log ("HelpSarnakhUp350();");

                                                    HelpSarnakhUp350 ();
                                                }
                                                // Marks this hint as shown and moves on; when
                                                // HelpSarnakhUp350 has zeroed HelpNumber, it ends at
                                                // 1.
                                                TextHelpNumber [HelpNumber] = true;
                                                HelpNumber++;
                                            } else {
                                                saveClass.gamesaver.LoadGameData ();
                                                if (!saveClass.gamesaver.getPrizeFirstCoinFinish) {
                                                    saveClass.gamesaver.getPrizeFirstCoinFinish = true;
                                                    saveClass.gamesaver.SaveGameData ();
                                                    PlayerPrefs.SetInt ("CoinPrizeFirstFinish", 1000);
                                                    saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount + PlayerPrefs.GetInt ("CoinPrizeFirstFinish", 1000);
                                                    PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                                    Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                                    saveClass.gamesaver.SaveGameData ();
                                                    panelPrizeFirstFinishCoin.gameObject.SetActive (true);
                                                } else {
                                                    NoCoinPanel.gameObject.SetActive (true);
                                                    statusLabel.text = String.Empty;
                                                }
                                            }
                                        }
                                    } else {
                                        // Same handling as the HelpNumber == 0 branch above.
                                        if (TextHelpNumber [HelpNumber]) {

                                            HelpNumber++;
                                            method (4);
                                        } else {
                                            if (saveClass.gamesaver.CoinCount >= saveClass.gamesaver.coinOfSarNakh) {
                                                PlayerPrefs.SetInt ("CoinNeedsarnakh", saveClass.gamesaver.coinOfSarNakh);
                                                saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount - PlayerPrefs.GetInt ("CoinNeedsarnakh", saveClass.gamesaver.coinOfSarNakh);
                                                PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                                Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                                saveClass.gamesaver.SaveGameData ();
                                                CoinDeacrease.Play ();
                                                Debug.Log ("Sound Played");

                                                if (lvl + 1 < 100) {
                                                    panelQusetion.gameObject.SetActive (false);
                                                    panelSareNakh.gameObject.SetActive (true);
                                                    sareNakBtnQSingle.interactable = true;
                                                    CWordOneQuestion.text = faHelpConvert (helpTexts [lvl] [HelpNumber]);
                                                    sareNakhHelpBtn.interactable = false;
                                                } else if (lvl + 1 < 351) {
                                                    sarnakhHelpCountShow++;
                                                    if (sarnakhHelpCountShow == 1) {
                                                        panelQusetionDouble1.gameObject.SetActive (false);
                                                        panelSareNakhDouble1.gameObject.SetActive (true);
                                                        sareNakBtnQDouble1.interactable = true;
                                                        CWordDouble1.text = faHelpConvert (helpTexts [lvl] [0]);
                                                    } else if (sarnakhHelpCountShow == 2) {
                                                        panelQusetionDouble2.gameObject.SetActive (false);
                                                        panelSareNakhDouble2.gameObject.SetActive (true);
                                                        sareNakBtnQDouble2.interactable = true;
                                                        CWordDouble2.text = faHelpConvert (helpTexts [lvl] [1]);
                                                        sareNakhHelpBtn.interactable = false;
                                                    }
                                                } else {
                                                    Debug.Log ("HelpSarnakhUp350();");
                                                    HelpSarnakhUp350 ();
                                                }
                                                TextHelpNumber [HelpNumber] = true;
                                                HelpNumber++;

                                            } else {
                                                saveClass.gamesaver.LoadGameData ();
                                                if (!saveClass.gamesaver.getPrizeFirstCoinFinish) {
                                                    saveClass.gamesaver.getPrizeFirstCoinFinish = true;
                                                    saveClass.gamesaver.SaveGameData ();
                                                    PlayerPrefs.SetInt ("CoinPrizeFirstFinish", 1000);
                                                    saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount + PlayerPrefs.GetInt ("CoinPrizeFirstFinish", 1000);
                                                    PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                                    Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                                    saveClass.gamesaver.SaveGameData ();
                                                    panelPrizeFirstFinishCoin.gameObject.SetActive (true);
                                                } else {
                                                    NoCoinPanel.gameObject.SetActive (true);
                                                    statusLabel.text = String.Empty;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        } else {
                            // Past the end of the arrays: with every answer flagged the helps are
                            // turned off; otherwise the coins are taken and the first unflagged
                            // answer is marked and revealed.
                            if (n == 3) {
                                if (isFull (wordHelpNumber)) {
                                    print ("if3");
                                    harfVideoHelpBtn.interactable = false;
                                    kalameHelpBtn.interactable = false;
                                    sareNakhHelpBtn.interactable = false;
                                } else {
                                    print ("if4");

                                    if (saveClass.gamesaver.CoinCount >= saveClass.gamesaver.coinOfKalame) {
                                        PlayerPrefs.SetInt ("CoinNeedKalame", saveClass.gamesaver.coinOfKalame);
                                        saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount - PlayerPrefs.GetInt ("CoinNeedKalame", saveClass.gamesaver.coinOfKalame);
                                        PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                        Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                        saveClass.gamesaver.SaveGameData ();
                                        //check if any other is already seen
                                        CoinDeacrease.Play ();
                                        Debug.Log ("Sound Played");
                                        // Scans from the first answer for one not yet flagged;
                                        // marking it and breaking out limits each purchase to one
                                        // reveal.
                                        for (int i = 0; i < wordHelpNumber.Length; i++) {
                                            print ("moshkel1  ==" + wordHelpNumber [i]);
                                            if (!wordHelpNumber [i]) {
                                                TextHelpNumber [i] = true;
                                                wordHelpNumber [i] = true;
                                                print ("HelpNumber  == " + HelpNumber);
                                                if (lvl + 1 < 100) {
                                                    kalameHelpBtn.interactable = false;
                                                    sareNakhHelpBtn.interactable = false;
                                                    harfVideoHelpBtn.interactable = false;
                                                    panelQusetion.gameObject.SetActive (true);
                                                    panelSareNakh.gameObject.SetActive (false);
                                                    setWord (trim (tWords [lvl] [HelpNumber - 1]), HelpNumber - 1, myGreenColor, trim (tWords [lvl] [HelpNumber - 1]).Length);
                                                    string temp = String.Empty;
                                                    for (int j = 0; j < helpWords [lvl] [i].Length; j++) {
                                                        temp += '-';
                                                    }
                                                    helpWords [lvl] [i] = temp;
                                                } else if (lvl + 1 < 351) {
                                                    kalameHelpCountShow++;
                                                    if (kalameHelpCountShow == 1) {
                                                        setWord (tWords [lvl] [0], 1, myGreenColor, tWords [lvl] [0].Length);
                                                        Debug.Log ("HelpNumber1  " + HelpNumber);
                                                        string temp = String.Empty;
                                                        for (int j = 0; j < helpWords [lvl] [0].Length; j++) {
                                                            temp += '-';
                                                        }
                                                        helpWords [lvl] [0] = temp;
                                                    } else if (kalameHelpCountShow == 2) {
                                                        kalameHelpBtn.interactable = false;
                                                        sareNakhHelpBtn.interactable = false;
                                                        harfVideoHelpBtn.interactable = false;
                                                        setWord (tWords [lvl] [1], 2, myGreenColor, tWords [lvl] [1].Length);
                                                        Debug.Log ("HelpNumber2  " + HelpNumber);
                                                        string temp = String.Empty;
                                                        for (int j = 0; j < helpWords [lvl] [1].Length; j++) {

                                                            temp += '-';
                                                        }
                                                        helpWords [lvl] [1] = temp;
                                                    }
                                                } else {
                                                    Debug.Log ("else lvl>351");
                                                    HelpWordUp350 ();
                                                }
                                                HelpNumber++;
                                                break;
                                            }

                                        }
                                    } else {
                                        saveClass.gamesaver.LoadGameData ();
                                        if (!saveClass.gamesaver.getPrizeFirstCoinFinish) {
                                            saveClass.gamesaver.getPrizeFirstCoinFinish = true;
                                            saveClass.gamesaver.SaveGameData ();
                                            PlayerPrefs.SetInt ("CoinPrizeFirstFinish", 1000);
                                            saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount + PlayerPrefs.GetInt ("CoinPrizeFirstFinish", 1000);
                                            PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                            Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                            saveClass.gamesaver.SaveGameData ();
                                            panelPrizeFirstFinishCoin.gameObject.SetActive (true);
                                        } else {
                                            NoCoinPanel.gameObject.SetActive (true);
                                        }
                                    }
                                }
                            } else {
                                if (n == 4) {
                                    // With every hint shown only the hint button is turned off;
                                    // otherwise the coins are taken and the first hint not yet
                                    // shown is displayed and marked.
                                    if (isFull (TextHelpNumber)) {
                                        sareNakhHelpBtn.interactable = false;
                                    } else {
                                        if (saveClass.gamesaver.CoinCount >= saveClass.gamesaver.coinOfSarNakh) {
                                            PlayerPrefs.SetInt ("CoinNeedsarnakh", saveClass.gamesaver.coinOfSarNakh);
                                            saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount - PlayerPrefs.GetInt ("CoinNeedsarnakh", saveClass.gamesaver.coinOfSarNakh);
                                            PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                            Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                            saveClass.gamesaver.SaveGameData ();
                                            //check if any other is already seen
                                            CoinDeacrease.Play ();
                                            Debug.Log ("Sound Played");
                                            for (int i = 0; i < TextHelpNumber.Length; i++) {
                                                if (!TextHelpNumber [i]) {

                                                    if (lvl + 1 < 100) {
                                                        panelQusetion.gameObject.SetActive (false);
                                                        panelSareNakh.gameObject.SetActive (true);
                                                        sareNakBtnQSingle.interactable = true;
                                                        CWordOneQuestion.text = faHelpConvert (helpTexts [lvl] [HelpNumber]);
                                                        sareNakhHelpBtn.interactable = false;
                                                    } else if (lvl + 1 < 351) {
                                                        sarnakhHelpCountShow++;
                                                        if (sarnakhHelpCountShow == 1) {
                                                            panelQusetionDouble1.gameObject.SetActive (false);
                                                            panelSareNakhDouble1.gameObject.SetActive (true);
                                                            sareNakBtnQDouble1.interactable = true;
                                                            CWordDouble1.text = faHelpConvert (helpTexts [lvl] [0]);
                                                        } else if (sarnakhHelpCountShow == 2) {
                                                            panelQusetionDouble2.gameObject.SetActive (false);
                                                            panelSareNakhDouble2.gameObject.SetActive (true);
                                                            sareNakBtnQDouble2.interactable = true;
                                                            CWordDouble2.text = faHelpConvert (helpTexts [lvl] [1]);
                                                            sareNakhHelpBtn.interactable = false;
                                                        }
                                                    } else {
                                                        Debug.Log ("HelpSarnakhUp350();");
                                                        HelpSarnakhUp350 ();
                                                    }
                                                    TextHelpNumber [i] = true;
                                                    HelpNumber++;
                                                    break;
                                                }
                                            }
                                        } else {
                                            saveClass.gamesaver.LoadGameData ();
                                            if (!saveClass.gamesaver.getPrizeFirstCoinFinish) {
                                                saveClass.gamesaver.getPrizeFirstCoinFinish = true;
                                                saveClass.gamesaver.SaveGameData ();
                                                PlayerPrefs.SetInt ("CoinPrizeFirstFinish", 1000);
                                                saveClass.gamesaver.CoinCount = saveClass.gamesaver.CoinCount + PlayerPrefs.GetInt ("CoinPrizeFirstFinish", 1000);
                                                PlayerPrefs.SetInt ("Coin", saveClass.gamesaver.CoinCount);
                                                Coin.text = PlayerPrefs.GetInt ("Coin", 0).ToString ();
                                                saveClass.gamesaver.SaveGameData ();
                                                panelPrizeFirstFinishCoin.gameObject.SetActive (true);
                                            } else {
                                                NoCoinPanel.gameObject.SetActive (true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Determines whether all the characters in array are right.
    /// </summary>
    /// <returns><c>true</c> if all the characters in array are right; otherwise, <c>false</c>.</returns>
    public bool isFull (bool[] arr)
    {
        // An empty array counts as full.
        for (int i = 0; i < arr.Length; i++) {
            if (!arr [i])
                return false;
        }
        return true;
    }

    /// <summary>
    /// True when every answer of the level is all '-', that is fully shown; a level with no answers
    /// counts as full.
    /// </summary>
    public bool isFull ()
    {
        for (int i = 0; i < helpWords [lvl].Count; i++) {
            if (!isUnderlineFull (helpWords [lvl] [i])) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True when st holds only '-'; an empty string also counts as full.
    /// </summary>
    public bool isUnderlineFull (string st)
    {
        for (int i = 0; i < st.Length; i++) {
            if (st [i] != '-')
                return false;
        }
        return true;
    }

    /// <summary>
    /// Draws one revealed letter at Tt[i, j] in the reveal colour, centred, and starts its
    /// animation.
    /// </summary>
    public void setChar (char c, int i, int j)
    {
        Tt [i, j].text = c + string.Empty;

        Tt [i, j].color = myGreenColor;
        Tt [i, j].alignment = TextAnchor.MiddleCenter;

        StartCoroutine (TileShowsAnimationChar (i, j));
    }

    /// <summary>
    /// Moves the particle for column j onto the slot, fades the slot in and keeps the particle on
    /// for a moment; wordGame.TileParticle needs an entry for every column in use.
    /// </summary>
    IEnumerator TileShowsAnimationChar (int i, int j)
    {
        Vector3 temp = Tt [i, j].gameObject.transform.position;
        wordGame.TileParticle [j].gameObject.transform.position = temp;
        Tt [i, j].gameObject.SetActive (true);

        TtAnim [i, j].Play ("FadeIn");
        wordGame.TileParticle [j].gameObject.SetActive (true);
        // The two waits add up to 0.11 seconds before the particle is turned off.
        yield return new WaitForSeconds (0.01f);
        yield return new WaitForSeconds (.1f);
        wordGame.TileParticle [j].gameObject.SetActive (false);

    }


    //add underlines
    public void setUnderLine (List<string> Lst)
    {
        // The first row depends on the band: 0, 1 or 3. Answer k uses row i + k, showing one
        // underline per letter and hiding the rest of the ten; answers of length 5 and 7 on a
        // two-question level show columns 0 to 4 of row 1 and 0 to 6 of row 2.
        int i = 0;
        if (lvl + 1 < 100) {
            i = 0;
        } else if (lvl + 1 < 351) {
            i = 1;
        } else {
            i = 3;
        }
        for (int k = 0; k < Lst.Count; k++) {
            for (int j = 0; j < 10; j++) {
                // Each slot is switched on before the length test, so one hidden for the previous
                // level comes back when this level needs it.
                Answer [i, j].gameObject.SetActive (true);
                if (j >= Lst [k].Length) {
                    Answer [i, j].gameObject.SetActive (false);
                }
            }
            i++;
        }
    }

    /// <summary>
    /// Writes answers of up to ten letters into consecutive Tt rows starting at row 0, padding the
    /// rest of each row with single spaces; a longer answer is passed over and takes no row.
    /// </summary>
    public void setHelpWords (List<string> Lst)
    {
        int i = 0, j = 0;
        for (; i < Lst.Count; i++) {
            if (Lst [i].Length <= 10) {
                for (int k = 0; k < 10; k++) {
                    if (k >= Lst [i].Length) {
                        Tt [j, k].text = " ";
                    } else {
                        Tt [j, k].text = Lst [i] [k] + string.Empty;
                        Tt [j, k].alignment = TextAnchor.MiddleCenter;
                    }
                }
                j++;
            }
        }
    }

    /// <summary>
    /// Writes s letter by letter into row i in the given colour. TileShowsAnimation is started
    /// inside the loop, so it runs once per letter, each run animating the whole row.
    /// </summary>
    public void setWord (string s, int i, Color color, int length)
    {
        for (int j = 0; j < length; j++) {
            Tt [i, j].text = s [j] + string.Empty;
            Tt [i, j].color = color;
            StartCoroutine (TileShowsAnimation (s, i, length));
            Tt [i, j].alignment = TextAnchor.MiddleCenter;
        }
    }

    /// <summary>
    /// Fades the letters of row i in one after another, then turns their particles off one by one.
    /// </summary>
    IEnumerator TileShowsAnimation (string s, int i, int length)
    {
        for (int j = 0; j < length; j++) {
            // Each letter appears about 10 ms after the previous one, with the particle of its
            // column moved onto it.
            Vector3 temp = Tt [i, j].gameObject.transform.position;
            wordGame.TileParticle [j].gameObject.transform.position = temp;
            Tt [i, j].text = s [j] + string.Empty;
            Tt [i, j].gameObject.SetActive (true);

            TtAnim [i, j].Play ("FadeIn");
            wordGame.TileParticle [j].gameObject.SetActive (true);
            yield return new WaitForSeconds (0.01f);
        }
        // This loop runs s.Length times, while the first loop runs length times. The two must
        // agree or particles are left on or indexed past those shown.
        for (int j = 0; j < s.Length; j++) {
            yield return new WaitForSeconds (.1f);
            wordGame.TileParticle [j].gameObject.SetActive (false);
        }
    }

    //删除无用的字母

    public void removeUselessTile (int i)
    {
        // Hides the tile holding source letter i; in every layout that is gridTiles[i / ROWS][i %
        // ROWS], the mapping BuildGrid used. With 24 letters and four rows, i = 13 hides column 3,
        // row 1. An i outside the layout's letter count matches no case and hides nothing.
        if (rownum == 16) {
            switch (i) {
            case 0:
                gridTiles [0] [0].gameObject.SetActive (false);
                break;
            case 1:
                gridTiles [0] [1].gameObject.SetActive (false);
                break;
            case 2:
                gridTiles [0] [2].gameObject.SetActive (false);
                break;
            case 3:
                gridTiles [0] [3].gameObject.SetActive (false);
                break;
            case 4:
                gridTiles [1] [0].gameObject.SetActive (false);
                break;
            case 5:
                gridTiles [1] [1].gameObject.SetActive (false);
                break;
            case 6:
                gridTiles [1] [2].gameObject.SetActive (false);
                break;
            case 7:
                gridTiles [1] [3].gameObject.SetActive (false);
                break;
            case 8:
                gridTiles [2] [0].gameObject.SetActive (false);
                break;
            case 9:
                gridTiles [2] [1].gameObject.SetActive (false);
                break;
            case 10:
                gridTiles [2] [2].gameObject.SetActive (false);
                break;
            case 11:
                gridTiles [2] [3].gameObject.SetActive (false);
                break;
            case 12:
                gridTiles [3] [0].gameObject.SetActive (false);
                break;
            case 13:
                gridTiles [3] [1].gameObject.SetActive (false);
                break;
            case 14:
                gridTiles [3] [2].gameObject.SetActive (false);
                break;
            case 15:
                gridTiles [3] [3].gameObject.SetActive (false);
                break;
            }
        }

        // Three rows: letter i sits at column i / 3, row i % 3.
        if (rownum == 18) {
            switch (i) {
            case 0:
                gridTiles [0] [0].gameObject.SetActive (false);
                break;
            case 1:
                gridTiles [0] [1].gameObject.SetActive (false);
                break;
            case 2:
                gridTiles [0] [2].gameObject.SetActive (false);
                break;
            case 3:
                gridTiles [1] [0].gameObject.SetActive (false);
                break;
            case 4:
                gridTiles [1] [1].gameObject.SetActive (false);
                break;
            case 5:
                gridTiles [1] [2].gameObject.SetActive (false);
                break;
            case 6:
                gridTiles [2] [0].gameObject.SetActive (false);
                break;
            case 7:
                gridTiles [2] [1].gameObject.SetActive (false);
                break;
            case 8:
                gridTiles [2] [2].gameObject.SetActive (false);
                break;
            case 9:
                gridTiles [3] [0].gameObject.SetActive (false);
                break;
            case 10:
                gridTiles [3] [1].gameObject.SetActive (false);
                break;
            case 11:
                gridTiles [3] [2].gameObject.SetActive (false);
                break;
            case 12:
                gridTiles [4] [0].gameObject.SetActive (false);
                break;
            case 13:
                gridTiles [4] [1].gameObject.SetActive (false);
                break;
            case 14:
                gridTiles [4] [2].gameObject.SetActive (false);
                break;
            case 15:
                gridTiles [5] [0].gameObject.SetActive (false);
                break;
            case 16:
                gridTiles [5] [1].gameObject.SetActive (false);
                break;
            case 17:
                gridTiles [5] [2].gameObject.SetActive (false);
                break;
            }
        }

        // Five rows and four columns: column i / 5, row i % 5.
        if (rownum == 20) {
            switch (i) {
            case 0:
                gridTiles [0] [0].gameObject.SetActive (false);
                break;
            case 1:
                gridTiles [0] [1].gameObject.SetActive (false);
                break;
            case 2:
                gridTiles [0] [2].gameObject.SetActive (false);
                break;
            case 3:
                gridTiles [0] [3].gameObject.SetActive (false);
                break;
            case 4:
                gridTiles [0] [4].gameObject.SetActive (false);
                break;
            case 5:
                gridTiles [1] [0].gameObject.SetActive (false);
                break;
            case 6:
                gridTiles [1] [1].gameObject.SetActive (false);
                break;
            case 7:
                gridTiles [1] [2].gameObject.SetActive (false);
                break;
            case 8:
                gridTiles [1] [3].gameObject.SetActive (false);
                break;
            case 9:
                gridTiles [1] [4].gameObject.SetActive (false);
                break;
            case 10:
                gridTiles [2] [0].gameObject.SetActive (false);
                break;
            case 11:
                gridTiles [2] [1].gameObject.SetActive (false);
                break;
            case 12:
                gridTiles [2] [2].gameObject.SetActive (false);
                break;
            case 13:
                gridTiles [2] [3].gameObject.SetActive (false);
                break;
            case 14:
                gridTiles [2] [4].gameObject.SetActive (false);
                break;
            case 15:
                gridTiles [3] [0].gameObject.SetActive (false);
                break;
            case 16:
                gridTiles [3] [1].gameObject.SetActive (false);
                break;
            case 17:
                gridTiles [3] [2].gameObject.SetActive (false);
                break;
            case 18:
                gridTiles [3] [3].gameObject.SetActive (false);
                break;
            case 19:
                gridTiles [3] [4].gameObject.SetActive (false);
                break;
            }
        }

        // Four rows and six columns: column i / 4, row i % 4.
        if (rownum == 24) {
            switch (i) {
            case 0:
                gridTiles [0] [0].gameObject.SetActive (false);
                break;
            case 1:
                gridTiles [0] [1].gameObject.SetActive (false);
                break;
            case 2:
                gridTiles [0] [2].gameObject.SetActive (false);
                break;
            case 3:
                gridTiles [0] [3].gameObject.SetActive (false);
                break;
            case 4:
                gridTiles [1] [0].gameObject.SetActive (false);
                break;
            case 5:
                gridTiles [1] [1].gameObject.SetActive (false);
                break;
            case 6:
                gridTiles [1] [2].gameObject.SetActive (false);
                break;
            case 7:
                gridTiles [1] [3].gameObject.SetActive (false);
                break;
            case 8:
                gridTiles [2] [0].gameObject.SetActive (false);
                break;
            case 9:
                gridTiles [2] [1].gameObject.SetActive (false);
                break;
            case 10:
                gridTiles [2] [2].gameObject.SetActive (false);
                break;
            case 11:
                gridTiles [2] [3].gameObject.SetActive (false);
                break;
            case 12:
                gridTiles [3] [0].gameObject.SetActive (false);
                break;
            case 13:
                gridTiles [3] [1].gameObject.SetActive (false);
                break;
            case 14:
                gridTiles [3] [2].gameObject.SetActive (false);
                break;
            case 15:
                gridTiles [3] [3].gameObject.SetActive (false);
                break;
            case 16:
                gridTiles [4] [0].gameObject.SetActive (false);
                break;
            case 17:
                gridTiles [4] [1].gameObject.SetActive (false);
                break;
            case 18:
                gridTiles [4] [2].gameObject.SetActive (false);
                break;
            case 19:
                gridTiles [4] [3].gameObject.SetActive (false);
                break;
            case 20:
                gridTiles [5] [0].gameObject.SetActive (false);
                break;
            case 21:
                gridTiles [5] [1].gameObject.SetActive (false);
                break;
            case 22:
                gridTiles [5] [2].gameObject.SetActive (false);
                break;
            case 23:
                gridTiles [5] [3].gameObject.SetActive (false);
                break;
            }
        }

        // Four rows and seven columns: column i / 4, row i % 4.
        if (rownum == 28) {
            switch (i) {
            case 0:
                gridTiles [0] [0].gameObject.SetActive (false);
                break;
            case 1:
                gridTiles [0] [1].gameObject.SetActive (false);
                break;
            case 2:
                gridTiles [0] [2].gameObject.SetActive (false);
                break;
            case 3:
                gridTiles [0] [3].gameObject.SetActive (false);
                break;
            case 4:
                gridTiles [1] [0].gameObject.SetActive (false);
                break;
            case 5:
                gridTiles [1] [1].gameObject.SetActive (false);
                break;
            case 6:
                gridTiles [1] [2].gameObject.SetActive (false);
                break;
            case 7:
                gridTiles [1] [3].gameObject.SetActive (false);
                break;
            case 8:
                gridTiles [2] [0].gameObject.SetActive (false);
                break;
            case 9:
                gridTiles [2] [1].gameObject.SetActive (false);
                break;
            case 10:
                gridTiles [2] [2].gameObject.SetActive (false);
                break;
            case 11:
                gridTiles [2] [3].gameObject.SetActive (false);
                break;
            case 12:
                gridTiles [3] [0].gameObject.SetActive (false);
                break;
            case 13:
                gridTiles [3] [1].gameObject.SetActive (false);
                break;
            case 14:
                gridTiles [3] [2].gameObject.SetActive (false);
                break;
            case 15:
                gridTiles [3] [3].gameObject.SetActive (false);
                break;
            case 16:
                gridTiles [4] [0].gameObject.SetActive (false);
                break;
            case 17:
                gridTiles [4] [1].gameObject.SetActive (false);
                break;
            case 18:
                gridTiles [4] [2].gameObject.SetActive (false);
                break;
            case 19:
                gridTiles [4] [3].gameObject.SetActive (false);
                break;
            case 20:
                gridTiles [5] [0].gameObject.SetActive (false);
                break;
            case 21:
                gridTiles [5] [1].gameObject.SetActive (false);
                break;
            case 22:
                gridTiles [5] [2].gameObject.SetActive (false);
                break;
            case 23:
                gridTiles [5] [3].gameObject.SetActive (false);
                break;
            case 24:
                gridTiles [6] [0].gameObject.SetActive (false);
                break;
            case 25:
                gridTiles [6] [1].gameObject.SetActive (false);
                break;
            case 26:
                gridTiles [6] [2].gameObject.SetActive (false);
                break;
            case 27:
                gridTiles [6] [3].gameObject.SetActive (false);
                break;
            }
        }

        // Five rows and six columns: column i / 5, row i % 5.
        if (rownum == 30) {
            switch (i) {
            case 0:
                gridTiles [0] [0].gameObject.SetActive (false);
                break;
            case 1:
                gridTiles [0] [1].gameObject.SetActive (false);
                break;
            case 2:
                gridTiles [0] [2].gameObject.SetActive (false);
                break;
            case 3:
                gridTiles [0] [3].gameObject.SetActive (false);
                break;
            case 4:
                gridTiles [0] [4].gameObject.SetActive (false);
                break;
            case 5:
                gridTiles [1] [0].gameObject.SetActive (false);
                break;
            case 6:
                gridTiles [1] [1].gameObject.SetActive (false);
                break;
            case 7:
                gridTiles [1] [2].gameObject.SetActive (false);
                break;
            case 8:
                gridTiles [1] [3].gameObject.SetActive (false);
                break;
            case 9:
                gridTiles [1] [4].gameObject.SetActive (false);
                break;
            case 10:
                gridTiles [2] [0].gameObject.SetActive (false);
                break;
            case 11:
                gridTiles [2] [1].gameObject.SetActive (false);
                break;
            case 12:
                gridTiles [2] [2].gameObject.SetActive (false);
                break;
            case 13:
                gridTiles [2] [3].gameObject.SetActive (false);
                break;
            case 14:
                gridTiles [2] [4].gameObject.SetActive (false);
                break;
            case 15:
                gridTiles [3] [0].gameObject.SetActive (false);
                break;
            case 16:
                gridTiles [3] [1].gameObject.SetActive (false);
                break;
            case 17:
                gridTiles [3] [2].gameObject.SetActive (false);
                break;
            case 18:
                gridTiles [3] [3].gameObject.SetActive (false);
                break;
            case 19:
                gridTiles [3] [4].gameObject.SetActive (false);
                break;
            case 20:
                gridTiles [4] [0].gameObject.SetActive (false);
                break;
            case 21:
                gridTiles [4] [1].gameObject.SetActive (false);
                break;
            case 22:
                gridTiles [4] [2].gameObject.SetActive (false);
                break;
            case 23:
                gridTiles [4] [3].gameObject.SetActive (false);
                break;
            case 24:
                gridTiles [4] [4].gameObject.SetActive (false);
                break;
            case 25:
                gridTiles [5] [0].gameObject.SetActive (false);
                break;
            case 26:
                gridTiles [5] [1].gameObject.SetActive (false);
                break;
            case 27:
                gridTiles [5] [2].gameObject.SetActive (false);
                break;
            case 28:
                gridTiles [5] [3].gameObject.SetActive (false);
                break;
            case 29:
                gridTiles [5] [4].gameObject.SetActive (false);
                break;
            }
        }
    }

    /// <summary>
    /// Plays the full win sequence: after 1.7 seconds the light, confetti and win box appear, then
    /// the "Coin", "taj" and "winin" states follow 0.3 seconds apart, then the prize check, the
    /// double-video offer and the coin and score count-up, and finally the confetti is turned off.
    /// </summary>
    private IEnumerator WinBoxOpen ()
    {
        // Both labels start empty so the count-up starts from nothing.
        CoinWin.text = String.Empty;

        ScoreWin.text = String.Empty;

        yield return new WaitForSeconds (1.7f);
        lightWinPage.gameObject.SetActive (true);
        // Confetti 0 to 2 start with the box, 3 and 4 after 0.3 seconds, and 5 after another 0.3
        // seconds.
        Conffiti [0].SetActive (true);
        Conffiti [1].SetActive (true);
        Conffiti [2].SetActive (true);
        panelwin1.gameObject.SetActive (true);
        WinBoxPanel.SetActive (true);
        WinBoxAnim.Play ("in");
        PanelNoTouch.gameObject.SetActive (true);
        panelwin.Play ("youwin");
        yield return new WaitForSeconds (.3f);
        Conffiti [3].SetActive (true);
        Conffiti [4].SetActive (true);
        lightRotation.Play ("Light1");
        CoinWin.text = String.Empty;
        panelwin.Play ("Coin");
        yield return new WaitForSeconds (.3f);
        Conffiti [5].SetActive (true);

        ScoreWin.text = String.Empty;
        panelwin.Play ("taj");
        yield return new WaitForSeconds (.3f);
        // PanelNoTouch goes off as the last state starts, about 0.6 seconds after it came on.
        PanelNoTouch.gameObject.SetActive (false);
        panelwin.Play ("winin");
        // Starts each20lvlPrize, which waits a further four seconds before opening its box if lvl
        // is a prize level.
        each20lvlPrizeFunc ();

        //解锁2倍金币宝箱
        int doubleVideo = saveClass.gamesaver.maxLvl;
        // Double-video offer: through lvl 99 once every 5 levels of maxLvl, after that every 3.
        // When the offer fires at lvl 4, one-based level 5, its help box also opens and is marked
        // seen.
        if (lvl <= 99) {
            if (doubleVideo - saveClass.gamesaver.countOfDoublePrize >= 5) {
                if (lvl == 4) {
                    helpPanelVideo.gameObject.SetActive (true);
                    helpBoxDoubleVideo.gameObject.SetActive (true);
                    panelLocalAd.gameObject.SetActive (false);
                    saveClass.gamesaver.isDoubleVideoHelpSeen = true;
                    saveClass.gamesaver.SaveGameData ();
                }
                //显示提示面板
                doubleVideoBtn.gameObject.SetActive (true);
                // Storing maxLvl restarts the gap: with a stored 3 and maxLvl 8 the button shows
                // and 8 is saved.
                saveClass.gamesaver.countOfDoublePrize = doubleVideo;
                saveClass.gamesaver.SaveGameData ();
            }
        } else {
            if (doubleVideo - saveClass.gamesaver.countOfDoublePrize >= 3) {
                //显示提示面板
                doubleVideoBtn.gameObject.SetActive (true);
                saveClass.gamesaver.countOfDoublePrize = doubleVideo;
                saveClass.gamesaver.SaveGameData ();
            }
        }

        // For the band holding lvl, the score target is (lvl + 1) * 2 + 7 and the coin target is
        // the band's cap; the counter runs to the larger of the two and each label stops at its
        // own target. At lvl 10 with a cap of 20, the counter runs to 29, CoinWin ends at +20 and
        // ScoreWin at +29.
        for (int i = 0; i < countOfEachLvlUserGainCoin.Length; i++) {
            if (lvl > lvlPreiodUserGainCoin [i] && lvl <= lvlPreiodUserGainCoin [i + 1]) {
                if (((lvl + 1) * 2) + 7 > countOfEachLvlUserGainCoin [i]) {
                    while (displayScore < ((lvl + 1) * 2) + 7) {
                        if (displayScore != ((lvl + 1) * 2) + 7) {
                            // A wait this short resumes on the next frame, so the count rises by
                            // about one per frame.
                            yield return new WaitForSeconds (0.00001f);
                            if (displayScore < ((lvl + 1) * 2) + 7)
                                displayScore = displayScore + 1;
                        }
                        if (displayScore <= countOfEachLvlUserGainCoin [i]) {
                            CoinWin.text = "+" + displayScore;
                        }

                        ScoreWin.text = "+" + displayScore;
                    }

                } else {
                    while (displayScore < countOfEachLvlUserGainCoin [i]) {
                        if (displayScore != countOfEachLvlUserGainCoin [i]) {
                            yield return new WaitForSeconds (0.00001f);
                            if (displayScore < countOfEachLvlUserGainCoin [i])
                                displayScore = displayScore + 1;
                        }
                        if (displayScore <= (((lvl + 1) * 2) + 7)) {
                            ScoreWin.text = "+" + displayScore;
                        }

                        CoinWin.text = "+" + displayScore;
                    }

                }
                // Reset so the next matching band, or the next win, counts from zero.
                displayScore = 0;
            }

        }
        // After a second, the confetti objects go off one at a time, half a second apart.
        yield return new WaitForSeconds (1f);
        for (int i = 0; i < Conffiti.Length; i++) {
            yield return new WaitForSeconds (.5f);
            Conffiti [i].SetActive (false);
        }
    }

    //设置所有按钮的图片

    public void spriteOfHelp ()
    {
        // Button sprites follow the saved prices; a price with no matching sprite leaves the image
        // as it was.
        if (saveClass.gamesaver.coinOfSarNakh == 250) {
            btnSarnakhImg.sprite = sarnakh250;
        } else if (saveClass.gamesaver.coinOfSarNakh == 125) {
            btnSarnakhImg.sprite = sarnakh125;
        } else if (saveClass.gamesaver.coinOfSarNakh == 150) {
            btnSarnakhImg.sprite = sarnakh150;
        }

        if (saveClass.gamesaver.coinOfKalame == 400) {
            btnKalameImg.sprite = kalame400;
        } else if (saveClass.gamesaver.coinOfKalame == 200) {
            btnKalameImg.sprite = kalame200;
        } else if (saveClass.gamesaver.coinOfKalame == 300) {
            btnKalameImg.sprite = kalame300;
        }

        if (saveClass.gamesaver.coinOfHazfHorof == 200) {
            btnHazfharfImg.sprite = hazfharf200;
        } else if (saveClass.gamesaver.coinOfHazfHorof == 100) {
            btnHazfharfImg.sprite = hazfharf100;
        } else if (saveClass.gamesaver.coinOfHazfHorof == 150) {
            btnHazfharfImg.sprite = hazfharf150;
        } else if (saveClass.gamesaver.coinOfHazfHorof == 0) {
            btnHazfharfImg.sprite = hazfharf0;
        }
    }

    //显示大礼包

    private IEnumerator each20lvlPrize ()
    {
        // Runs once for every lvlOfPrize entry equal to lvl. The arrays pair by index, so
        // lvlOfPrize needs at least as many entries as countOfPrize.
        for (int i = 0; i < countOfPrize.Length; i++) {
            if (lvl == lvlOfPrize [i]) {
                // Waits four seconds, then plays the closed box for 1.1 seconds before swapping in
                // the open one.
                yield return new WaitForSeconds (4f);
                each20lvlPrizeTxt.text = String.Empty;
                btnEach20.gameObject.SetActive (false);
                each20lvlPrizePanel.gameObject.SetActive (true);
                boxEach20.gameObject.SetActive (true);
                boxOpenEach20.gameObject.SetActive (false);
                boxEach20Anim.Play ("boxEach20Lvl");
                yield return new WaitForSeconds (1.1f);
                boxEach20.gameObject.SetActive (false);
                boxOpenEach20.gameObject.SetActive (true);
                boxEach20Anim.Play ("idleBoxEach20");

                saveClass.gamesaver.LoadGameData ();
                // This adds to the "coin" key, which is not the same key as "Coin" used elsewhere.
                // The saved CoinCount is updated separately below; the label shows it with the prize.
                PlayerPrefs.SetInt ("coin", PlayerPrefs.GetInt ("coin", 0) + countOfPrize [i]);
                Coin.text = (saveClass.gamesaver.CoinCount + countOfPrize [i]).ToString ();
                // The prize goes through "CoinAddSave" and is read back both as the count-up
                // target and as the amount added to CoinCount.
                PlayerPrefs.SetInt ("CoinAddSave", countOfPrize [i]);
                yield return new WaitForSeconds (.2f);
                // The prize text counts up from zero, about one step per frame.
                while (displayScoreEach20 < PlayerPrefs.GetInt ("CoinAddSave", countOfPrize [i])) {
                    if (displayScoreEach20 != PlayerPrefs.GetInt ("CoinAddSave", countOfPrize [i])) {
                        yield return new WaitForSeconds (0.001f);
                        if (displayScoreEach20 < PlayerPrefs.GetInt ("CoinAddSave", countOfPrize [i]))
                            displayScoreEach20 = displayScoreEach20 + 1;
                    }

                    each20lvlPrizeTxt.text = "+ " + displayScoreEach20;
                }
                displayScoreEach20 = 0;
                // CoinCount grows only after the count-up and is then saved; the Coin label
                // already showed the new total from the start of the count-up.
                saveClass.gamesaver.CoinCount += PlayerPrefs.GetInt ("CoinAddSave", countOfPrize [i]);
                saveClass.gamesaver.SaveGameData ();
                yield return new WaitForSeconds (.2f);
                btnEach20.gameObject.SetActive (true);

            }
        }
    }

    public void helpPanelTimeOkey ()
    {
        helpTime.gameObject.SetActive (false);
        helpPanel.gameObject.SetActive (false);
    }

    /// <summary>
    /// helps the panel next.
    /// </summary>
    private IEnumerator nextBtnIE ()
    {
        // Each press hides the current tutorial page, shows the next, waits 3 to 3.5 seconds and
        // shows the next button again; the fourth change shows okeyBtn instead, and at step 4
        // nothing happens.
        switch (step) {
        case 0:
            step1.gameObject.SetActive (false);
            step2.gameObject.SetActive (true);
            yield return new WaitForSeconds (3f);
            nextBtn.gameObject.SetActive (true);
            step = step + 1;
            break;
        case 1:
            step2.gameObject.SetActive (false);
            step3.gameObject.SetActive (true);
            yield return new WaitForSeconds (3.5f);
            nextBtn.gameObject.SetActive (true);
            step = step + 1;
            break;
        case 2:
            step3.gameObject.SetActive (false);
            step4.gameObject.SetActive (true);
            yield return new WaitForSeconds (3.5f);
            nextBtn.gameObject.SetActive (true);
            step = step + 1;
            break;
        case 3:
            step4.gameObject.SetActive (false);
            step5.gameObject.SetActive (true);
            yield return new WaitForSeconds (3.5f);
            okeyBtn.gameObject.SetActive (true);
            step = step + 1;
            break;
        }
    }

    public void deActiveBtn ()
    {
        StartCoroutine (nextBtnIE ());
        // Hidden at once so it cannot start another page change during the wait; nextBtnIE shows
        // it again afterwards.
        nextBtn.gameObject.SetActive (false);
    }

    public void closeHelpCoinPanel ()
    {
        helpCoin.gameObject.SetActive (false);
        helpPanel.gameObject.SetActive (false);
    }

    public void closeHelpRankingPanel ()
    {
        helpRanking.gameObject.SetActive (false);
        helpPanel.gameObject.SetActive (false);
    }

    public void closeHelpSharePanel ()
    {
        helpShare.gameObject.SetActive (false);
        helpPanel.gameObject.SetActive (false);
    }

    public void closeHelpReloadPanel ()
    {
        helpReload.gameObject.SetActive (false);
        // Closing the reload help moves on to the share help and leaves helpPanel open;
        // closeHelpSharePanel closes both.
        helpShare.gameObject.SetActive (true);
    }

    public void closeSingleQuestionSarnakh ()
    {
        panelQusetion.gameObject.SetActive (true);
        panelSareNakh.gameObject.SetActive (false);
    }

    public void openSingleQuestionSarnakh ()
    {
        panelQusetion.gameObject.SetActive (false);
        panelSareNakh.gameObject.SetActive (true);
    }

    public void closeDoubelQuestion1Sarnakh ()
    {
        panelQusetionDouble1.gameObject.SetActive (true);
        panelSareNakhDouble1.gameObject.SetActive (false);
    }

    public void openDoubelQuestion1Sarnakh ()
    {
        panelQusetionDouble1.gameObject.SetActive (false);
        panelSareNakhDouble1.gameObject.SetActive (true);
    }

    public void closeDoubelQuestion2Sarnakh ()
    {
        panelQusetionDouble2.gameObject.SetActive (true);
        panelSareNakhDouble2.gameObject.SetActive (false);
    }

    public void openDoubelQuestion2Sarnakh ()
    {
        panelQusetionDouble2.gameObject.SetActive (false);
        panelSareNakhDouble2.gameObject.SetActive (true);
    }

    public void closeNoCoinPanel ()
    {
        NoCoinPanel.gameObject.SetActive (false);
    }

    public void closeFinishCoinFirstTime ()
    {
        panelPrizeFirstFinishCoin.gameObject.SetActive (false);
    }

    public void closeNoticeTakhfifStore ()
    {
        panelNoticeTakhfifStore.gameObject.SetActive (false);
    }

    public void closePanelBackToMain ()
    {
        panelBackToMain.gameObject.SetActive (false);
    }

    public void openPanelBackToMain ()
    {
        panelBackToMain.gameObject.SetActive (true);
    }

    public void closeFinishPanel ()
    {
        finishPanel.gameObject.SetActive (false);
    }

    //运行小礼包动画

    public void each20lvlPrizeFunc ()
    {
        StartCoroutine (each20lvlPrize ());
    }
    //关闭大礼包的panel

    public void closeEach20LvlPrizePanel ()
    {
        each20lvlPrizePanel.gameObject.SetActive (false);
    }

    public void closeHelpVideo ()
    {
        helpPanelVideo.gameObject.SetActive (false);
        helpBoxDoubleVideo.gameObject.SetActive (false);
        helpBoxHarfVideo.gameObject.SetActive (false);
    }

    public void BtnNextLevel (string Scene)
    {
        StartCoroutine (IEBtnNextLevel (Scene));
    }

    /// <summary>
    /// Closes the door, waits half a second, leaves two navigation flags and the one-based number
    /// of the level just completed in PlayerPrefs, then loads Scene in the background.
    /// </summary>
    private IEnumerator IEBtnNextLevel (string Scene)
    {
        animPanelDoor.Play ("animDoorClose");
        WinBoxPanel.SetActive (false);
        yield return new WaitForSeconds (.5f);
        PlayerPrefs.SetInt ("gotolevels", 1);
        PlayerPrefs.SetInt ("gotolevelsFromCore", 1);
        PlayerPrefs.SetInt ("lvlcomplete", lvl + 1);
        yield return null;

        AsyncOperation ao = SceneManager.LoadSceneAsync (Scene);
        // Activation is held back until progress reaches 0.9, where Unity pauses an async load
        // that may not activate yet; allowing it then lets the scene switch.
        ao.allowSceneActivation = false;
        while (!ao.isDone) {
            // [0, 0.9] > [0, 1]
            if (ao.progress == 0.9f) {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }

    public void BtnGoToSecne (string Scene)
    {
        StartCoroutine (IEGoToScene (Scene));
    }

    /// <summary>
    /// Like IEBtnNextLevel, but sets only "gotolevelsFromCore" and stores no completed level.
    /// </summary>
    private IEnumerator IEGoToScene (string Scene)
    {
        animPanelDoor.Play ("animDoorClose");
        WinBoxPanel.SetActive (false);
        PlayerPrefs.SetInt ("gotolevelsFromCore", 1);
        yield return new WaitForSeconds (.5f);
        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync (Scene);
        ao.allowSceneActivation = false;
        while (!ao.isDone) {
            // [0, 0.9] > [0, 1]
            if (ao.progress == 0.9f) {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Reveals the answer chosen by the "qactive" preference, 0 to 2, in row 3 plus that number,
    /// masks it, records it in the matching "ishelpword" key and turns the three helps off; any
    /// other qactive value only turns the helps off. HelpNumber is zeroed first.
    /// </summary>
    private void HelpWordUp350 ()
    {
        HelpNumber = 0;
        string temp = String.Empty;
        Debug.Log ("else,qactive: " + PlayerPrefs.GetInt ("qactive"));
        switch (PlayerPrefs.GetInt ("qactive")) {
        case 0:
            setWord (tWords [lvl] [0], 3, myGreenColor, tWords [lvl] [0].Length);
            temp = String.Empty;
            for (int i = 0; i < helpWords [lvl] [0].Length; i++) {
                temp += '-';
            }
            helpWords [lvl] [0] = temp;
            PlayerPrefs.SetInt ("ishelpword0", 1);
            break;
        case 1:
            setWord (tWords [lvl] [1], 4, myGreenColor, tWords [lvl] [1].Length);
            temp = String.Empty;
            for (int i = 0; i < helpWords [lvl] [1].Length; i++) {
                temp += '-';
            }
            helpWords [lvl] [1] = temp;
            PlayerPrefs.SetInt ("ishelpword1", 1);
            break;
        case 2:
            setWord (tWords [lvl] [2], 5, myGreenColor, tWords [lvl] [2].Length);
            temp = String.Empty;
            for (int i = 0; i < helpWords [lvl] [2].Length; i++) {
                temp += '-';
            }
            helpWords [lvl] [2] = temp;
            PlayerPrefs.SetInt ("ishelpword2", 1);
            break;

        }
        kalameHelpBtn.interactable = false;
        sareNakhHelpBtn.interactable = false;
        harfVideoHelpBtn.interactable = false;
    }

    /// <summary>
    /// Shows the hint text of the qactive answer in its own panel, enables that panel's button,
    /// records it in the matching "ishelpsarnakh" key and turns off only the hint help; HelpNumber
    /// is zeroed first.
    /// </summary>
    private void HelpSarnakhUp350 ()
    {
        HelpNumber = 0;
        switch (PlayerPrefs.GetInt ("qactive")) {
        case 0:
            panelQuestionThird1.SetActive (false);
            panelSarnakhThird1.SetActive (true);
            btnSarnakhPanelThird1.interactable = true;
            txtSarnakhThird1.text = faHelpConvert (helpTexts [lvl] [0]);
            PlayerPrefs.SetInt ("ishelpsarnakh0", 1);
            break;
        case 1:
            panelQuestionThird2.SetActive (false);
            panelSarnakhThird2.SetActive (true);
            btnSarnakhPanelThird2.interactable = true;
            txtSarnakhThird2.text = faHelpConvert (helpTexts [lvl] [1]);
            PlayerPrefs.SetInt ("ishelpsarnakh1", 1);
            break;
        case 2:
            panelQuestionThird3.SetActive (false);
            panelSarnakhThird3.SetActive (true);
            btnSarnakhPanelThird3.interactable = true;
            txtSarnakhThird3.text = faHelpConvert (helpTexts [lvl] [2]);
            PlayerPrefs.SetInt ("ishelpsarnakh2", 1);
            break;

        }
        sareNakhHelpBtn.interactable = false;
    }

    /// <summary>
    /// A column and row pair; BuildSuffledIndexes lists one per tile, in the order BuildGrid writes
    /// the letters.
    /// </summary>
    struct Cell
    {
        public int row;
        public int column;
    }

}
