/*
 * Drives a leaderboard panel that registers or refreshes the player's record on a web server
 * through HTTP form posts, then fills up to fifty name and score rows from the server's JSON
 * reply. A refresh starts from Update when both rankingBtn.total and isChoice are true, from
 * retryConnect, or from whenEnterName, and each of these runs IsConnected alongside checkUser.
 * checkUser asks the server whether the saved user exists, waits for UpdateUser or insertUser,
 * then starts LoadUserRank and LoadRanking. Every request reads the player's user, id, ScoreCount
 * or maxLvl from saveClass.gamesaver. WaitPanel and NoInternet are toggled by more than one
 * coroutine, so what they finally show follows whichever coroutine acts last.
 */
using LitJson;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one inspector-assigned Text per leaderboard cell and one highlight image per rank, so
/// every reset and fill step addresses its fields by name rather than by index.
/// </summary>
public class Ranking : MonoBehaviour
{
    /// <summary>
    /// Source of the saved player data; every network method reads gamesaver.user, id, ScoreCount
    /// or maxLvl from it, and most call LoadGameData just before reading.
    /// </summary>
    public SaveClass saveClass;
    /// <summary>
    /// Its total flag gates both the per-frame refresh in Update and the checkUser call in
    /// retryConnect.
    /// </summary>
    public RankingBtn rankingBtn;
    /// <summary>
    /// Only hidden here, by closePanelErrorNet; no line in this class makes it visible.
    /// </summary>
    public GameObject rankingPanel;
    /// <summary>
    /// Label inside the wait panel; Awake sets its text once.
    /// </summary>
    public Text Wait;
    /// <summary>
    /// Shown while requests run. It is hidden by IsConnected after its 1.5 s pause, by checkUser on
    /// a transport error, and by LoadRanking once its request completes.
    /// </summary>
    public GameObject WaitPanel;
    /// <summary>
    /// Error panel: shown when a request fails or returns an empty body, and hidden by IsConnected
    /// on success, by retryConnect and by closePanelErrorNet.
    /// </summary>
    public GameObject NoInternet;
    /// <summary>
    /// Hidden by closePanelErrorNet together with the other panels.
    /// </summary>
    public GameObject enterName;
    /// <summary>
    /// This and the next three labels belong to the error panel; Awake fills them through
    /// Fa.faConvert.
    /// </summary>
    public Text khatar;
    public Text Darkhast1;
    public Text retry;
    public Text Back;

    /// <summary>
    /// Name and score cells for leaderboard rows 1 to 9; LoadRanking writes JSON element i into
    /// RankN and scoreN with N = i + 1.
    /// </summary>
    public Text Rank1; public Text Rank2; public Text Rank3;
    public Text score1; public Text score2; public Text score3;
    public Text Rank4; public Text Rank5; public Text Rank6;
    public Text score4; public Text score5; public Text score6;
    public Text Rank7; public Text Rank8; public Text Rank9;
    public Text score7; public Text score8; public Text score9;


    /// <summary>
    /// Rows 10 to 27. Row 11 of the list is written to Rank111 and score111; Rank11 and score11,
    /// declared further down, hold the player's own line from LoadUserRank instead.
    /// </summary>
    public Text Rank10; public Text Rank111; public Text Rank12;
    public Text score10; public Text score111; public Text score12;
    public Text Rank13; public Text Rank14; public Text Rank15;
    public Text score13; public Text score14; public Text score15;
    public Text Rank16; public Text Rank17; public Text Rank18;
    public Text score16; public Text score17; public Text score18;
    public Text Rank19; public Text Rank20; public Text Rank21;
    public Text score19; public Text score20; public Text score21;
    public Text Rank22; public Text Rank23; public Text Rank24;
    public Text score22; public Text score23; public Text score24;
    public Text Rank25; public Text Rank26; public Text Rank27;
    public Text score25; public Text score26; public Text score27;

    /// <summary>
    /// Rows 28 to 50; the last three lines break the Rank/score pairing, so match names carefully
    /// when wiring them in the inspector.
    /// </summary>
    public Text Rank28; public Text Rank29; public Text Rank30;
    public Text score28; public Text score29; public Text score30;
    public Text Rank31; public Text Rank32; public Text Rank33;
    public Text score31; public Text score32; public Text score33;
    public Text Rank34; public Text Rank35; public Text Rank36;
    public Text score34; public Text score35; public Text score36;
    public Text Rank37; public Text Rank38; public Text Rank39;
    public Text score37; public Text score38; public Text score39;
    public Text Rank40; public Text Rank41; public Text Rank42;
    public Text score40; public Text score41; public Text score42;
    public Text Rank43; public Text Rank44; public Text Rank45;
    public Text score43; public Text score44; public Text score45;
    public Text Rank46; public Text Rank47; public Text Rank48;
    public Text Rank49; public Text Rank50; public Text score46;
    public Text score47; public Text score48; public Text score49;
    public Text score50;

    /// <summary>
    /// Highlight images for the player's row. LoadRanking turns on imgGreen(n - 3) for server id n
    /// from 4 to 50, so the 47 images cover ids 4 to 50 and ids 1 to 3 light none.
    /// </summary>
    public GameObject imgGreen1; public GameObject imgGreen2; public GameObject imgGreen3;
    public GameObject imgGreen4; public GameObject imgGreen5; public GameObject imgGreen6;
    public GameObject imgGreen7; public GameObject imgGreen8; public GameObject imgGreen9;
    /// <summary>
    /// rankeYou is declared among the highlights, but every reset in this class sets it active and
    /// no line here hides it.
    /// </summary>
    public GameObject imgGreen10; public GameObject rankeYou; public GameObject imgGreen11;

    public GameObject imgGreen12; public GameObject imgGreen13; public GameObject imgGreen14;
    public GameObject imgGreen15; public GameObject imgGreen16; public GameObject imgGreen17;
    public GameObject imgGreen18; public GameObject imgGreen19; public GameObject imgGreen20;
    public GameObject imgGreen21; public GameObject imgGreen22; public GameObject imgGreen23;
    public GameObject imgGreen24; public GameObject imgGreen25; public GameObject imgGreen26;
    public GameObject imgGreen27; public GameObject imgGreen28; public GameObject imgGreen29;
    public GameObject imgGreen30; public GameObject imgGreen31; public GameObject imgGreen32;
    public GameObject imgGreen33; public GameObject imgGreen34; public GameObject imgGreen35;
    public GameObject imgGreen36; public GameObject imgGreen37; public GameObject imgGreen38;
    public GameObject imgGreen39; public GameObject imgGreen40; public GameObject imgGreen41;
    public GameObject imgGreen42; public GameObject imgGreen43; public GameObject imgGreen44;
    public GameObject imgGreen45; public GameObject imgGreen46; public GameObject imgGreen47;
    /// <summary>
    /// The player's own row, filled by LoadUserRank; the clear-out in Update leaves these two
    /// untouched.
    /// </summary>
    public Text Rank11; public Text score11;

    /// <summary>
    /// One-shot trigger read by Update: when it is true while rankingBtn.total is true, one refresh
    /// runs and the flag is set back to false in the same frame.
    /// </summary>
    public bool isChoice;

    // Use this for initialization
    void Awake ()
    {
        // Error-panel and wait labels are set once here; each literal passes through Fa.faConvert
        // before display.
        khatar.text = Fa.faConvert("خطا!");
        Darkhast1.text = Fa.faConvert("اینترنتت به مشکل خورده");
        retry.text = Fa.faConvert("تلاش مجدد");
        Back.text = Fa.faConvert("بازگشت");
        Wait.text = Fa.faConvert("لطفا منتظر بمانید...");

        // checkUser reads user and id without loading save data itself, so it relies on this load
        // or a later one.
        saveClass.gamesaver.LoadGameData();
        // All 47 highlight images start hidden, so only the ones LoadRanking later activates are
        // shown.
        imgGreen1.gameObject.SetActive(false);
        imgGreen2.gameObject.SetActive(false);
        imgGreen3.gameObject.SetActive(false);

        imgGreen4.gameObject.SetActive(false);
        imgGreen5.gameObject.SetActive(false);
        imgGreen6.gameObject.SetActive(false);

        imgGreen7.gameObject.SetActive(false);
        imgGreen8.gameObject.SetActive(false);
        imgGreen9.gameObject.SetActive(false);

        imgGreen10.gameObject.SetActive(false);
        imgGreen11.gameObject.SetActive(false);

        imgGreen12.gameObject.SetActive(false);
        imgGreen13.gameObject.SetActive(false);
        imgGreen14.gameObject.SetActive(false);
        imgGreen15.gameObject.SetActive(false);
        imgGreen16.gameObject.SetActive(false);
        imgGreen17.gameObject.SetActive(false);
        imgGreen18.gameObject.SetActive(false);
        imgGreen19.gameObject.SetActive(false);
        imgGreen20.gameObject.SetActive(false);
        imgGreen21.gameObject.SetActive(false);
        imgGreen22.gameObject.SetActive(false);
        imgGreen23.gameObject.SetActive(false);
        imgGreen24.gameObject.SetActive(false);
        imgGreen25.gameObject.SetActive(false);
        imgGreen26.gameObject.SetActive(false);
        imgGreen27.gameObject.SetActive(false);
        imgGreen28.gameObject.SetActive(false);
        imgGreen29.gameObject.SetActive(false);
        imgGreen30.gameObject.SetActive(false);
        imgGreen31.gameObject.SetActive(false);
        imgGreen32.gameObject.SetActive(false);
        imgGreen33.gameObject.SetActive(false);
        imgGreen34.gameObject.SetActive(false);
        imgGreen35.gameObject.SetActive(false);
        imgGreen36.gameObject.SetActive(false);
        imgGreen37.gameObject.SetActive(false);
        imgGreen38.gameObject.SetActive(false);
        imgGreen39.gameObject.SetActive(false);
        imgGreen40.gameObject.SetActive(false);
        imgGreen41.gameObject.SetActive(false);
        imgGreen42.gameObject.SetActive(false);
        imgGreen43.gameObject.SetActive(false);
        imgGreen44.gameObject.SetActive(false);
        imgGreen45.gameObject.SetActive(false);
        imgGreen46.gameObject.SetActive(false);
        imgGreen47.gameObject.SetActive(false);
        // rankeYou is made visible here and again in each reset path.
        rankeYou.gameObject.SetActive(true);
    }



    /// <summary>
    /// Probes reachability with a plain GET to a public site, separate from the leaderboard server.
    /// After the request finishes it shows WaitPanel. If bytes arrived, it clears NoInternet, keeps
    /// the wait panel up for 1.5 s and then hides it. If zero bytes arrived, it waits 1 s and shows
    /// NoInternet.
    /// </summary>
    IEnumerator IsConnected()
    {
        WWW www = new WWW("https://www.google.com");
        // Yielding the WWW suspends the coroutine until the request has finished, successfully or
        // not.
        yield return www;
        WaitPanel.gameObject.SetActive(true);

        if (www.isDone && (www.bytesDownloaded > 0))
        {

            NoInternet.gameObject.SetActive(false);
            WaitPanel.gameObject.SetActive(true);
            // The wait panel stays up for 1.5 s here, but checkUser and LoadRanking run in
            // parallel and may hide or show panels during that time.
            yield return new WaitForSeconds(1.5f);
            WaitPanel.gameObject.SetActive(false);
        }
        else if (www.isDone && www.bytesDownloaded == 0)
        {

            // After the 1 s delay NoInternet is shown; WaitPanel, activated above, is not hidden
            // on this path.
            yield return new WaitForSeconds(1f);
            NoInternet.gameObject.SetActive(true);
        }
    }
	
	/// <summary>
	/// Asks the server whether the saved user and id pair already exists, then either updates or
	/// inserts the record, and afterwards loads the player's rank and the full list.
	/// </summary>
	IEnumerator checkUser()
    {

        WWWForm form = new WWWForm();
        // The same user and rand fields identify the player in every form this class posts.
        form.AddField("user", saveClass.gamesaver.user);
        form.AddField("rand", saveClass.gamesaver.id);

        WWW _www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/check_user.php", form);
        // The wait panel goes up as the request starts; LoadRanking hides it once the list
        // arrives, and the else branch below hides it on failure.
        WaitPanel.gameObject.SetActive(true);
        yield return _www;
        print(_www.text);

        if (_www.error == null)
        {
            // Only an exact, case-sensitive YES body means the record exists; any other body,
            // including an empty one, leads to insertUser.
            if (_www.text.Equals("YES"))
            {

                // Yielding on the nested coroutine makes the score write finish before any read,
                // so rank and list reflect the current ScoreCount. The later calls are not
                // yielded: LoadUserRank and LoadRanking start 0.2 s apart and run side by side,
                // and checkUser ends without waiting for them.
                yield return StartCoroutine(UpdateUser());
                yield return new WaitForSeconds(0.2f);
                StartCoroutine(LoadUserRank());
                yield return new WaitForSeconds(0.2f);
                StartCoroutine(LoadRanking());
                
            }
            else
            {

                // Same sequence as the YES branch, but it creates the record. A failure in
                // insertUser shows NoInternet, yet the two loads below still run.
                yield return StartCoroutine(insertUser());
                yield return new WaitForSeconds(0.2f);
                StartCoroutine(LoadUserRank());
                yield return new WaitForSeconds(0.2f);
                StartCoroutine(LoadRanking());
            }


        }
        else
        {
            // On a transport error neither the write nor the loads happen; the player can try
            // again through retryConnect.
            WaitPanel.gameObject.SetActive(false);
            NoInternet.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Fetches the player's own position and writes it to Rank11 and score11. Only the first JSON
    /// element is read. An empty array leaves the row as it was, and a request error is ignored
    /// without touching any panel.
    /// </summary>
    IEnumerator LoadUserRank()
    {

        saveClass.gamesaver.LoadGameData();
        WWWForm form = new WWWForm();
        form.AddField("user", saveClass.gamesaver.user);
        form.AddField("rand", saveClass.gamesaver.id);
        

        WWW _www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/ranking_user.php", form);

        yield return _www;
        print("json ranking user "+ _www.text);

        if (_www.error == null)
        {
            // JsonMapper.ToObject throws on a body that is not valid JSON, which ends this
            // coroutine at this point.
            JsonData jsonvale = JsonMapper.ToObject(_www.text);
            if (jsonvale.Count > 0)
            {
                // The displayed line is the converted user name, a dot, then the id of the first
                // element; with id 7 it reads as the name followed by .7. The score shown is the
                // local ScoreCount, not a value from the reply.
                Rank11.text = Fa.faConvert(saveClass.gamesaver.user) + "."+ jsonvale[0]["id"];
                score11.text = saveClass.gamesaver.ScoreCount + "";
            }


            
        }

    }

    /// <summary>
    /// Creates the player's record from name, score, rand, and maxLvl sent as lvl. The reply body
    /// is not inspected; only a transport error is acted on, by showing NoInternet.
    /// </summary>
    IEnumerator insertUser()
    {

        saveClass.gamesaver.LoadGameData();
        WWWForm form = new WWWForm();
        form.AddField("user", saveClass.gamesaver.user);
        form.AddField("score", saveClass.gamesaver.ScoreCount);
        form.AddField("rand", saveClass.gamesaver.id);
	
		form.AddField("lvl", saveClass.gamesaver.maxLvl);
        print("saveClass.gamesaver.ScoreCount " + saveClass.gamesaver.ScoreCount);
        WWW _www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/insert_user.php", form);

        yield return _www;
        if (_www.error != null)
        {
            NoInternet.gameObject.SetActive(true);
        }
        else
        {
            print("instert shod");
        }

    }
    /// <summary>
    /// Posts the same four fields as insertUser to the update endpoint. The reply is only printed,
    /// so an error here does not show NoInternet, and checkUser goes on to the loads regardless.
    /// </summary>
    IEnumerator UpdateUser()
    {


        saveClass.gamesaver.LoadGameData();
        WWWForm form = new WWWForm();
        form.AddField("user", saveClass.gamesaver.user);
        form.AddField("score", saveClass.gamesaver.ScoreCount);
        form.AddField("rand", saveClass.gamesaver.id);
		form.AddField("lvl", saveClass.gamesaver.maxLvl);
       print("saveClass.gamesaver.ScoreCount " + saveClass.gamesaver.ScoreCount);

        WWW _www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/update_user.php", form);

        yield return _www;
        print(_www.text);
       
    }


    /// <summary>
    /// Fetches the sorted list, fills up to fifty rows, then finds the player's entry and lights
    /// the matching highlight. Element i (0-based) fills row i + 1. Elements past index 49 are not
    /// displayed but are still searched for the player.
    /// </summary>
    IEnumerator LoadRanking()
    {
        // rands gets slots 0 to 49 filled with each element's randomCode; slot 50, and any slot
        // past the end of the list, keep the empty string.
        string[] rands = new string[51];
        for (int k = 0;k < rands.Length;k++)
        {
            rands[k] = "";
        }
     

        WWW _www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/sort_in_data.php");

        yield return _www;
        print(_www.text);

        // Hides the wait panel as soon as the request completes, whether it succeeded or failed.
        if (_www.isDone)
        {
            WaitPanel.gameObject.SetActive(false);
        }

        // An empty body is treated as no connection and shows NoInternet.
        if (_www.text.Equals(""))
        {
            NoInternet.gameObject.SetActive(true);   
        }

           // Rows are written only on success. Each block is guarded by Count, so a list of 3
           // elements fills rows 1 to 3 and leaves rows 4 to 50 with whatever text they already
           // held.
           if (_www.error == null)
        {
            JsonData jsonvale = JsonMapper.ToObject(_www.text);
            if (jsonvale.Count > 0)
            {
                // Names pass through Fa.faConvert; scores are shown as returned, turned into
                // strings by concatenation.
                Rank1.text = Fa.faConvert("" + jsonvale[0]["userName"]);
                score1.text = "" + jsonvale[0]["score"];
                rands[0] = "" + jsonvale[0]["randomCode"];
            }
            if (jsonvale.Count > 1)
            {
                Rank2.text = Fa.faConvert("" + jsonvale[1]["userName"]);
                score2.text = "" + jsonvale[1]["score"];
                rands[1] = "" + jsonvale[1]["randomCode"];
            }
            if (jsonvale.Count > 2)
            {
                Rank3.text = Fa.faConvert("" + jsonvale[2]["userName"]);
                score3.text = "" + jsonvale[2]["score"];
                rands[2] = "" + jsonvale[2]["randomCode"];
            }
            if (jsonvale.Count > 3)
            {
                Rank4.text = Fa.faConvert("" + jsonvale[3]["userName"]);
                score4.text = "" + jsonvale[3]["score"];
                rands[3] = "" + jsonvale[3]["randomCode"];
            }
            if (jsonvale.Count > 4)
            {
                Rank5.text = Fa.faConvert("" + jsonvale[4]["userName"]);
                score5.text = "" + jsonvale[4]["score"];
                rands[4] = "" + jsonvale[4]["randomCode"];
            }
            if (jsonvale.Count > 5)
            {
                Rank6.text = Fa.faConvert("" + jsonvale[5]["userName"]);
                score6.text = "" + jsonvale[5]["score"];
                rands[5] = "" + jsonvale[5]["randomCode"];
            }
            if (jsonvale.Count > 6)
            {
                Rank7.text = Fa.faConvert("" + jsonvale[6]["userName"]);
                score7.text = "" + jsonvale[6]["score"];
                rands[6] = "" + jsonvale[6]["randomCode"];
            }
            if (jsonvale.Count > 7)
            {
                Rank8.text = Fa.faConvert("" + jsonvale[7]["userName"]);
                score8.text = "" + jsonvale[7]["score"];
                rands[7] = "" + jsonvale[7]["randomCode"];
            }
            if (jsonvale.Count > 8)
            {
                Rank9.text = Fa.faConvert("" + jsonvale[8]["userName"]);
                score9.text = "" + jsonvale[8]["score"];
                rands[8] = "" + jsonvale[8]["randomCode"];
            }
            if (jsonvale.Count > 9)
            {
                Rank10.text = Fa.faConvert("" + jsonvale[9]["userName"]);
                score10.text = "" + jsonvale[9]["score"];
                rands[9] = "" + jsonvale[9]["randomCode"];
            }
            if (jsonvale.Count > 10)
            {
                // Element 10 goes to Rank111 and score111, not Rank11 and score11, which belong to
                // the player's own line.
                Rank111.text = Fa.faConvert("" + jsonvale[10]["userName"]);
                score111.text = "" + jsonvale[10]["score"];
                rands[10] = "" + jsonvale[10]["randomCode"];
            }
            if (jsonvale.Count > 11)
            {
                Rank12.text = Fa.faConvert("" + jsonvale[11]["userName"]);
                score12.text = "" + jsonvale[11]["score"];
                rands[11] = "" + jsonvale[11]["randomCode"];
            }
            if (jsonvale.Count > 12)
            {
                Rank13.text = Fa.faConvert("" + jsonvale[12]["userName"]);
                score13.text = "" + jsonvale[12]["score"];
                rands[12] = "" + jsonvale[12]["randomCode"];
            }
            if (jsonvale.Count > 13)
            {
                Rank14.text = Fa.faConvert("" + jsonvale[13]["userName"]);
                score14.text = "" + jsonvale[13]["score"];
                rands[13] = "" + jsonvale[13]["randomCode"];
            }
            if (jsonvale.Count > 14)
            {
                Rank15.text = Fa.faConvert("" + jsonvale[14]["userName"]);
                score15.text = "" + jsonvale[14]["score"];
                rands[14] = "" + jsonvale[14]["randomCode"];
            }
            if (jsonvale.Count > 15)
            {
                Rank16.text = Fa.faConvert("" + jsonvale[15]["userName"]);
                score16.text = "" + jsonvale[15]["score"];
                rands[15] = "" + jsonvale[15]["randomCode"];
            }
            if (jsonvale.Count > 16)
            {
                Rank17.text = Fa.faConvert("" + jsonvale[16]["userName"]);
                score17.text = "" + jsonvale[16]["score"];
                rands[16] = "" + jsonvale[16]["randomCode"];
            }
            if (jsonvale.Count > 17)
            {
                Rank18.text = Fa.faConvert("" + jsonvale[17]["userName"]);
                score18.text = "" + jsonvale[17]["score"];
                rands[17] = "" + jsonvale[17]["randomCode"];
            }
            if (jsonvale.Count > 18)
            {
                Rank19.text = Fa.faConvert("" + jsonvale[18]["userName"]);
                score19.text = "" + jsonvale[18]["score"];
                rands[18] = "" + jsonvale[18]["randomCode"];
            }
            if (jsonvale.Count > 19)
            {
                Rank20.text = Fa.faConvert("" + jsonvale[19]["userName"]);
                score20.text = "" + jsonvale[19]["score"];
                rands[19] = "" + jsonvale[19]["randomCode"];
            }
            if (jsonvale.Count > 20)
            {
                Rank21.text = Fa.faConvert("" + jsonvale[20]["userName"]);
                score21.text = "" + jsonvale[20]["score"];
                rands[20] = "" + jsonvale[20]["randomCode"];
            }
            if (jsonvale.Count > 21)
            {
                Rank22.text = Fa.faConvert("" + jsonvale[21]["userName"]);
                score22.text = "" + jsonvale[21]["score"];
                rands[21] = "" + jsonvale[21]["randomCode"];
            }


            if (jsonvale.Count > 22)
            {
                Rank23.text = Fa.faConvert("" + jsonvale[22]["userName"]);
                score23.text = "" + jsonvale[22]["score"];
                rands[22] = "" + jsonvale[22]["randomCode"];
            }

            if (jsonvale.Count > 23)
            {
                Rank24.text = Fa.faConvert("" + jsonvale[23]["userName"]);
                score24.text = "" + jsonvale[23]["score"];
                rands[23] = "" + jsonvale[23]["randomCode"];
            }
            if (jsonvale.Count > 24)
            {
                Rank25.text = Fa.faConvert("" + jsonvale[24]["userName"]);
                score25.text = "" + jsonvale[24]["score"];
                rands[24] = "" + jsonvale[24]["randomCode"];
            }
            if (jsonvale.Count > 25)
            {
                Rank26.text = Fa.faConvert("" + jsonvale[25]["userName"]);
                score26.text = "" + jsonvale[25]["score"];
                rands[25] = "" + jsonvale[25]["randomCode"];
            }
            if (jsonvale.Count > 26)
            {
                Rank27.text = Fa.faConvert("" + jsonvale[26]["userName"]);
                score27.text = "" + jsonvale[26]["score"];
                rands[26] = "" + jsonvale[26]["randomCode"];
            }
            if (jsonvale.Count > 27)
            {
                Rank28.text = Fa.faConvert("" + jsonvale[27]["userName"]);
                score28.text = "" + jsonvale[27]["score"];
                rands[27] = "" + jsonvale[27]["randomCode"];
            }
            if (jsonvale.Count > 28)
            {
                Rank29.text = Fa.faConvert("" + jsonvale[28]["userName"]);
                score29.text = "" + jsonvale[28]["score"];
                rands[28] = "" + jsonvale[28]["randomCode"];
            }
            if (jsonvale.Count > 29)
            {
                Rank30.text = Fa.faConvert("" + jsonvale[29]["userName"]);
                score30.text = "" + jsonvale[29]["score"];
                rands[29] = "" + jsonvale[29]["randomCode"];
            }

            if (jsonvale.Count > 30)
            {
                Rank31.text = Fa.faConvert("" + jsonvale[30]["userName"]);
                score31.text = "" + jsonvale[30]["score"];
                rands[30] = "" + jsonvale[30]["randomCode"];
            }

            if (jsonvale.Count > 31)
            {
                Rank32.text = Fa.faConvert("" + jsonvale[31]["userName"]);
                score32.text = "" + jsonvale[31]["score"];
                rands[31] = "" + jsonvale[31]["randomCode"];
            }
            if (jsonvale.Count > 32)
            {
                Rank33.text = Fa.faConvert("" + jsonvale[32]["userName"]);
                score33.text = "" + jsonvale[32]["score"];
                rands[32] = "" + jsonvale[32]["randomCode"];
            }
            if (jsonvale.Count > 33)
            {
                Rank34.text = Fa.faConvert("" + jsonvale[33]["userName"]);
                score34.text = "" + jsonvale[33]["score"];
                rands[33] = "" + jsonvale[33]["randomCode"];
            }
            if (jsonvale.Count > 34)
            {
                Rank35.text = Fa.faConvert("" + jsonvale[34]["userName"]);
                score35.text = "" + jsonvale[34]["score"];
                rands[34] = "" + jsonvale[34]["randomCode"];
            }
            if (jsonvale.Count > 35)
            {
                Rank36.text = Fa.faConvert("" + jsonvale[35]["userName"]);
                score36.text = "" + jsonvale[35]["score"];
                rands[35] = "" + jsonvale[35]["randomCode"];
            }
            if (jsonvale.Count > 36)
            {
                Rank37.text = Fa.faConvert("" + jsonvale[36]["userName"]);
                score37.text = "" + jsonvale[36]["score"];
                rands[36] = "" + jsonvale[36]["randomCode"];
            }
            if (jsonvale.Count > 37)
            {
                Rank38.text = Fa.faConvert("" + jsonvale[37]["userName"]);
                score38.text = "" + jsonvale[37]["score"];
                rands[37] = "" + jsonvale[37]["randomCode"];
            }
            if (jsonvale.Count > 38)
            {
                Rank39.text = Fa.faConvert("" + jsonvale[38]["userName"]);
                score39.text = "" + jsonvale[38]["score"];
                rands[38] = "" + jsonvale[38]["randomCode"];
            }
            if (jsonvale.Count > 39)
            {
                Rank40.text = Fa.faConvert("" + jsonvale[39]["userName"]);
                score40.text = "" + jsonvale[39]["score"];
                rands[39] = "" + jsonvale[39]["randomCode"];
            }
            if (jsonvale.Count > 40)
            {
                Rank41.text = Fa.faConvert("" + jsonvale[40]["userName"]);
                score41.text = "" + jsonvale[40]["score"];
                rands[40] = "" + jsonvale[40]["randomCode"];
            }
            if (jsonvale.Count > 41)
            {
                Rank42.text = Fa.faConvert("" + jsonvale[41]["userName"]);
                score42.text = "" + jsonvale[41]["score"];
                rands[41] = "" + jsonvale[41]["randomCode"];
            }
            if (jsonvale.Count > 42)
            {
                Rank43.text = Fa.faConvert("" + jsonvale[42]["userName"]);
                score43.text = "" + jsonvale[42]["score"];
                rands[42] = "" + jsonvale[42]["randomCode"];
            }
            if (jsonvale.Count > 43)
            {
                Rank44.text = Fa.faConvert("" + jsonvale[43]["userName"]);
                score44.text = "" + jsonvale[43]["score"];
                rands[43] = "" + jsonvale[43]["randomCode"];
            }
            if (jsonvale.Count > 44)
            {
                Rank45.text = Fa.faConvert("" + jsonvale[44]["userName"]);
                score45.text = "" + jsonvale[44]["score"];
                rands[44] = "" + jsonvale[44]["randomCode"];
            }
            if (jsonvale.Count > 45)
            {
                Rank46.text = Fa.faConvert("" + jsonvale[45]["userName"]);
                score46.text = "" + jsonvale[45]["score"];
                rands[45] = "" + jsonvale[45]["randomCode"];
            }
            if (jsonvale.Count > 46)
            {
                Rank47.text = Fa.faConvert("" + jsonvale[46]["userName"]);
                score47.text = "" + jsonvale[46]["score"];
                rands[46] = "" + jsonvale[46]["randomCode"];
            }
            if (jsonvale.Count > 47)
            {
                Rank48.text = Fa.faConvert("" + jsonvale[47]["userName"]);
                score48.text = "" + jsonvale[47]["score"];
                rands[47] = "" + jsonvale[47]["randomCode"];
            }
            if (jsonvale.Count > 48)
            {
                Rank49.text = Fa.faConvert("" + jsonvale[48]["userName"]);
                score49.text = "" + jsonvale[48]["score"];
                rands[48] = "" + jsonvale[48]["randomCode"];
            }
            if (jsonvale.Count > 49)
            {
                Rank50.text = Fa.faConvert("" + jsonvale[49]["userName"]);
                score50.text = "" + jsonvale[49]["score"];
                rands[49] = "" + jsonvale[49]["randomCode"];
            }
           



            // The search compares the raw userName and randomCode strings with the saved user and
            // id. Both must match, and the first match wins.
            saveClass.gamesaver.LoadGameData();
            int index = -1;

            for (int i = 0;i < jsonvale.Count;i ++)
            {
                if ((jsonvale[i]["userName"] + "").Equals(saveClass.gamesaver.user)
                  && (jsonvale[i]["randomCode"] + "").Equals(saveClass.gamesaver.id))
                {
                    index = i;
                    break;
                }
            }

            // If the player is not in the list, no highlight is lit and the coroutine ends.
            if (index == -1)
            {
                yield break;
            }


            // The id field is parsed as an integer, and a non-numeric id makes int.Parse throw and
            // ends the coroutine. Ids 1 to 3 have empty blocks and light nothing.
            if (int.Parse((jsonvale[index]["id"] + "")) == 1)
            {
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 2)
            {
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 3)
            {
            }
			
			
            // From id 4 on, id n lights imgGreen(n - 3): id 4 lights imgGreen1 and id 12 lights
            // imgGreen9. Ids above 50 match no block.
            if (int.Parse((jsonvale[index]["id"] + "")) == 4)
            {
                imgGreen1.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 5)
            {
                imgGreen2.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 6)
            {
                imgGreen3.SetActive(true);;
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 7)
            {
                imgGreen4.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 8)
            {
                imgGreen5.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 9)
            {
                imgGreen6.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 10)
            {
                imgGreen7.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 11)
            {
                imgGreen8.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 12)
            {
                imgGreen9.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 13)
            {
                imgGreen10.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 14)
            {
                // Id 14 lights imgGreen11, and the same n - 3 offset continues up to id 50 and
                // imgGreen47.
                imgGreen11.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 15)
            {
                imgGreen12.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 16)
            {
                imgGreen13.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 17)
            {
                imgGreen14.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 18)
            {
                imgGreen15.SetActive(true);
            }


            if (int.Parse((jsonvale[index]["id"] + "")) == 19)
            {
                imgGreen16.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 20)
            {
                imgGreen17.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 21)
            {
                imgGreen18.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 22)
            {
                imgGreen19.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 23)
            {
                imgGreen20.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 24)
            {
                imgGreen21.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 25)
            {
                imgGreen22.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 26)
            {
                imgGreen23.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 27)
            {
                imgGreen24.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 28)
            {
                imgGreen25.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 29)
            {
                imgGreen26.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 30)
            {
                imgGreen27.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 31)
            {
                imgGreen28.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 32)
            {
                imgGreen29.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 33)
            {
                imgGreen30.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 34)
            {
                imgGreen31.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 35)
            {
                imgGreen32.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 36)
            {
                imgGreen33.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 37)
            {
                imgGreen34.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 38)
            {
                imgGreen35.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 39)
            {
                imgGreen36.SetActive(true);
            }

            if (int.Parse((jsonvale[index]["id"] + "")) == 40)
            {
                imgGreen37.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 41)
            {
                imgGreen38.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 42)
            {
                imgGreen39.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 43)
            {
                imgGreen40.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 44)
            {
                imgGreen41.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 45)
            {
                imgGreen42.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 46)
            {
                imgGreen43.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 47)
            {
                imgGreen44.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 48)
            {
                imgGreen45.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 49)
            {
                imgGreen46.SetActive(true);
            }
            if (int.Parse((jsonvale[index]["id"] + "")) == 50)
            {
                imgGreen47.SetActive(true);
            }

        }

    }

    /// <summary>
    /// Retry button handler for the error panel. It hides NoInternet, restarts the connectivity
    /// probe, loads save data and resets the highlights, then reruns checkUser only if
    /// rankingBtn.total is set. Unlike Update it does not clear the row texts, so old entries stay
    /// until the new list overwrites them.
    /// </summary>
    public void retryConnect()
    {
        NoInternet.gameObject.SetActive(false);
        StartCoroutine(IsConnected());
        saveClass.gamesaver.LoadGameData();
        imgGreen1.gameObject.SetActive(false);
        imgGreen2.gameObject.SetActive(false);
        imgGreen3.gameObject.SetActive(false);

        imgGreen4.gameObject.SetActive(false);
        imgGreen5.gameObject.SetActive(false);
        imgGreen6.gameObject.SetActive(false);

        imgGreen7.gameObject.SetActive(false);
        imgGreen8.gameObject.SetActive(false);
        imgGreen9.gameObject.SetActive(false);

        imgGreen10.gameObject.SetActive(false);
        imgGreen11.gameObject.SetActive(false);

        imgGreen12.gameObject.SetActive(false);
        imgGreen13.gameObject.SetActive(false);
        imgGreen14.gameObject.SetActive(false);
        imgGreen15.gameObject.SetActive(false);
        imgGreen16.gameObject.SetActive(false);
        imgGreen17.gameObject.SetActive(false);
        imgGreen18.gameObject.SetActive(false);
        imgGreen19.gameObject.SetActive(false);
        imgGreen20.gameObject.SetActive(false);
        imgGreen21.gameObject.SetActive(false);
        imgGreen22.gameObject.SetActive(false);
        imgGreen23.gameObject.SetActive(false);
        imgGreen24.gameObject.SetActive(false);
        imgGreen25.gameObject.SetActive(false);
        imgGreen26.gameObject.SetActive(false);
        imgGreen27.gameObject.SetActive(false);
        imgGreen28.gameObject.SetActive(false);
        imgGreen29.gameObject.SetActive(false);
        imgGreen30.gameObject.SetActive(false);
        imgGreen31.gameObject.SetActive(false);
        imgGreen32.gameObject.SetActive(false);
        imgGreen33.gameObject.SetActive(false);
        imgGreen34.gameObject.SetActive(false);
        imgGreen35.gameObject.SetActive(false);
        imgGreen36.gameObject.SetActive(false);
        imgGreen37.gameObject.SetActive(false);
        imgGreen38.gameObject.SetActive(false);
        imgGreen39.gameObject.SetActive(false);
        imgGreen40.gameObject.SetActive(false);
        imgGreen41.gameObject.SetActive(false);
        imgGreen42.gameObject.SetActive(false);
        imgGreen43.gameObject.SetActive(false);
        imgGreen44.gameObject.SetActive(false);
        imgGreen45.gameObject.SetActive(false);
        imgGreen46.gameObject.SetActive(false);
        imgGreen47.gameObject.SetActive(false);
        rankeYou.gameObject.SetActive(true);

        // Without total, only the probe runs and no leaderboard request is sent.
        if (rankingBtn.total)
        {
            StartCoroutine(checkUser());
        }
    }
    /// <summary>
    /// Closes the error panel together with the wait, ranking and name-entry panels. Running
    /// coroutines are not stopped and may show WaitPanel or NoInternet again.
    /// </summary>
    public void closePanelErrorNet()
    {
        NoInternet.gameObject.SetActive(false);
        WaitPanel.SetActive(false);
        rankingPanel.SetActive(false);
        enterName.SetActive(false);
    }

    /// <summary>
    /// Starts the probe and checkUser together without checking rankingBtn.total and without
    /// resetting highlights or rows, so an earlier highlight can stay lit next to a new one.
    /// </summary>
    public void whenEnterName()
    {
        StartCoroutine(IsConnected());
        StartCoroutine(checkUser());

    }

    // Update is called once per frame
    void Update ()
    {
        // Polled every frame; the refresh runs only on a frame where both rankingBtn.total and
        // isChoice are true.
        if (rankingBtn.total)
        {
            
            if (isChoice)
            {
                print("update");
                // Both coroutines are started before the reset below, but they first yield on
                // their requests, so the clearing here is done before any response is written.
                StartCoroutine(IsConnected());
                StartCoroutine(checkUser());
                imgGreen1.gameObject.SetActive(false);
                imgGreen2.gameObject.SetActive(false);
                imgGreen3.gameObject.SetActive(false);

                imgGreen4.gameObject.SetActive(false);
                imgGreen5.gameObject.SetActive(false);
                imgGreen6.gameObject.SetActive(false);

                imgGreen7.gameObject.SetActive(false);
                imgGreen8.gameObject.SetActive(false);
                imgGreen9.gameObject.SetActive(false);

                imgGreen10.gameObject.SetActive(false);
                imgGreen11.gameObject.SetActive(false);

                imgGreen12.gameObject.SetActive(false);
                imgGreen13.gameObject.SetActive(false);
                imgGreen14.gameObject.SetActive(false);
                imgGreen15.gameObject.SetActive(false);
                imgGreen16.gameObject.SetActive(false);
                imgGreen17.gameObject.SetActive(false);
                imgGreen18.gameObject.SetActive(false);
                imgGreen19.gameObject.SetActive(false);
                imgGreen20.gameObject.SetActive(false);
                imgGreen21.gameObject.SetActive(false);
                imgGreen22.gameObject.SetActive(false);
                imgGreen23.gameObject.SetActive(false);
                imgGreen24.gameObject.SetActive(false);
                imgGreen25.gameObject.SetActive(false);
                imgGreen26.gameObject.SetActive(false);
                imgGreen27.gameObject.SetActive(false);
                imgGreen28.gameObject.SetActive(false);
                imgGreen29.gameObject.SetActive(false);
                imgGreen30.gameObject.SetActive(false);
                imgGreen31.gameObject.SetActive(false);
                imgGreen32.gameObject.SetActive(false);
                imgGreen33.gameObject.SetActive(false);
                imgGreen34.gameObject.SetActive(false);
                imgGreen35.gameObject.SetActive(false);
                imgGreen36.gameObject.SetActive(false);
                imgGreen37.gameObject.SetActive(false);
                imgGreen38.gameObject.SetActive(false);
                imgGreen39.gameObject.SetActive(false);
                imgGreen40.gameObject.SetActive(false);
                imgGreen41.gameObject.SetActive(false);
                imgGreen42.gameObject.SetActive(false);
                imgGreen43.gameObject.SetActive(false);
                imgGreen44.gameObject.SetActive(false);
                imgGreen45.gameObject.SetActive(false);
                imgGreen46.gameObject.SetActive(false);
                imgGreen47.gameObject.SetActive(false);
                rankeYou.gameObject.SetActive(true);
                // All fifty list cells are emptied so that rows beyond a shorter new list show
                // nothing; Rank11 and score11 are not cleared.
                Rank1.text = "";
                Rank2.text = "";
                Rank3.text = "";
                score1.text = "";
                score2.text = "";
                score3.text = "";
                Rank4.text = "";
                Rank5.text = "";
                Rank6.text = "";
                score4.text = "";
                score5.text = "";
                score6.text = "";
                Rank7.text = "";
                Rank8.text = "";
                Rank9.text = "";
                score7.text = "";
                score8.text = "";
                score9.text = "";


                Rank10.text = "";
                Rank111.text = "";
                Rank12.text = "";
                score10.text = "";
                score111.text = "";
                score12.text = "";
                Rank13.text = "";
                Rank14.text = "";
                Rank15.text = "";
                score13.text = "";
                score14.text = "";
                score15.text = "";
                Rank16.text = "";
                Rank17.text = "";
                Rank18.text = "";
                score16.text = "";
                score17.text = "";
                score18.text = "";
                Rank19.text = "";
                Rank20.text = "";
                Rank21.text = "";
                score19.text = "";
                score20.text = "";
                score21.text = "";
                Rank22.text = "";
                Rank23.text = "";
                Rank24.text = "";
                score22.text = "";
                score23.text = "";
                score24.text = "";
                Rank25.text = "";
                Rank26.text = "";
                Rank27.text = "";
                score25.text = "";
                score26.text = "";
                score27.text = "";

                Rank28.text = "";
                Rank29.text = "";
                Rank30.text = "";
                score28.text = "";
                score29.text = "";
                score30.text = "";
                Rank31.text = "";
                Rank32.text = "";
                Rank33.text = "";
                score31.text = "";
                score32.text = "";
                score33.text = "";
                Rank34.text = "";
                Rank35.text = "";
                Rank36.text = "";
                score34.text = "";
                score35.text = "";
                score36.text = "";
                Rank37.text = "";
                Rank38.text = "";
                Rank39.text = "";
                score37.text = "";
                score38.text = "";
                score39.text = "";
                Rank40.text = "";
                Rank41.text = "";
                Rank42.text = "";
                score40.text = "";
                score41.text = "";
                score42.text = "";
                Rank43.text = "";
                Rank44.text = "";
                Rank45.text = "";
                score43.text = "";
                score44.text = "";
                score45.text = "";
                Rank46.text = "";
                Rank47.text = "";
                Rank48.text = "";
                Rank49.text = "";
                Rank50.text = "";
                score46.text = "";
                score47.text = "";
                score48.text = "";
                score49.text = "";
                score50.text = "";
                // Clearing the flag makes this a single refresh; without it a new pair of requests
                // would start on every frame.
                isChoice = false;
            }
        }
    }
}
