/*
 * Shows a weekly leaderboard: it sends the locally saved player name, id and weekly score to a
 * ranking server, then fills up to fifty name and score labels and a separate line for the player.
 * Update starts this once, when rankingBtn.weekly is true and isChoice is still true, by launching
 * a connectivity probe and checkUser and blanking every row. checkUser waits for a score update or
 * insert, chosen from the server's reply, then starts LoadUserRank and LoadRanking 0.2 seconds
 * apart. LoadRanking finds the player in the list and marks their position with a flag or an
 * imgGreen highlight. All coroutines share WaitPanel and NoInternet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
 
using LitJson;

public class RankingWeekly : MonoBehaviour {

	/// <summary>
	/// Source of the locally saved player data. Every request reloads it through
	/// gamesaver.LoadGameData before reading user, id or scoreWeekly, so values saved elsewhere
	/// since the last call are picked up.
	/// </summary>
	public SaveClass saveClass;
	/// <summary>
	/// Only its weekly flag is read here. Update waits for it to become true, and ExitPanel reruns
	/// checkUser only while it is true.
	/// </summary>
	public RankingBtn rankingBtn;
	/// <summary>
	/// LoadRanking sets this to true when the player's position id is 1; secoend and third do the
	/// same for 2 and 3. Nothing in this class sets any of the three back to false, and positions 1
	/// to 3 get no imgGreen highlight, so these flags are the only mark for them.
	/// </summary>
	public bool first;
	public bool secoend;
	public bool third;
	/// <summary>
	/// Starts true so that the first Update in which rankingBtn.weekly is true runs the load.
	/// Update then sets it to false and nothing in this class sets it back, so that block runs at
	/// most once.
	/// </summary>
	public bool isChoice = true ;
	/// <summary>
	/// Shown while a request is pending. IsConnected, checkUser and LoadRanking all toggle it, so
	/// its final state depends on which coroutine finishes last.
	/// </summary>
	public GameObject WaitPanel;
	/// <summary>
	/// Shown when a request fails or returns nothing. ExitPanel hides it again and restarts the
	/// checks.
	/// </summary>
	public GameObject NoInternet;

	//Rank 1 to 50
	public Text Rank1;
	public Text Rank2;
	public Text Rank3;

	public Text score1;
	public Text score2;
	public Text score3;


	public Text Rank4;
	public Text Rank5;
	public Text Rank6;

	public Text score4;
	public Text score5;
	public Text score6;


	public Text Rank7;
	public Text Rank8;
	public Text Rank9;


	public Text score7;
	public Text score8;
	public Text score9;


	public Text Rank10;
	/// <summary>
	/// Receives list row 11 (index 10) from LoadRanking. The names Rank11 and score11 are taken by
	/// the player's own line at the end of the field list.
	/// </summary>
	public Text Rank111;
	public Text Rank12;

	public Text score10;
	public Text score111;
	public Text score12;


	public Text Rank13;
	public Text Rank14;
	public Text Rank15;

	public Text score13;
	public Text score14;
	public Text score15;



	public Text Rank16;
	public Text Rank17;
	public Text Rank18;


	public Text score16;
	public Text score17;
	public Text score18;
	

	public Text Rank19;
	public Text Rank20;
	public Text Rank21;

	public Text score19;
	public Text score20;
	public Text score21;


	public Text Rank22;
	public Text Rank23;
	public Text Rank24;


	public Text score22;
	public Text score23;
	public Text score24;
	

	public Text Rank25;
	public Text Rank26;
	public Text Rank27;

	public Text score25;
	public Text score26;
	public Text score27;


	public Text Rank28;
	public Text Rank29;
	public Text Rank30;


	public Text score28;
	public Text score29;
	public Text score30;
	


	public Text Rank31;
	public Text Rank32;
	public Text Rank33;

	public Text score31;
	public Text score32;
	public Text score33;


	public Text Rank34;
	public Text Rank35;
	public Text Rank36;


	public Text score34;
	public Text score35;
	public Text score36;


	public Text Rank37;
	public Text Rank38;
	public Text Rank39;

	public Text score37;
	public Text score38;
	public Text score39;


	public Text Rank40;
	public Text Rank41;
	public Text Rank42;


	public Text score40;
	public Text score41;
	public Text score42;


	public Text Rank43;
	public Text Rank44;
	public Text Rank45;

	public Text score43;
	public Text score44;
	public Text score45;


	public Text Rank46;
	public Text Rank47;
	public Text Rank48;
	public Text Rank49;
	public Text Rank50;

	public Text score46;
	public Text score47;
	public Text score48;
	public Text score49;
	public Text score50;




	//Images Green For Show in Ranking
	public GameObject imgGreen1;
	public GameObject imgGreen2;
	public GameObject imgGreen3;
	public GameObject imgGreen4;
	public GameObject imgGreen5;
	public GameObject imgGreen6;
	public GameObject imgGreen7;
	public GameObject imgGreen8;
	public GameObject imgGreen9;
	public GameObject imgGreen10;
	/// <summary>
	/// Turned on in Awake, ExitPanel and Update, each time alongside hiding the highlights. Nothing
	/// in this class turns it off.
	/// </summary>
	public GameObject rankeYou;
	
	/// <summary>
	/// Each imgGreenN marks list position N plus 3, so imgGreen1 is position 4, imgGreen11 is
	/// position 14 and imgGreen47 is position 50. LoadRanking shows at most one of them per run.
	/// </summary>
	public GameObject imgGreen11;
	public GameObject imgGreen12;
	public GameObject imgGreen13;
	public GameObject imgGreen14;
	public GameObject imgGreen15;
	public GameObject imgGreen16;
	public GameObject imgGreen17;
	public GameObject imgGreen18;
	public GameObject imgGreen19;
	public GameObject imgGreen20;
	public GameObject imgGreen21;
	public GameObject imgGreen22;
	public GameObject imgGreen23;
	public GameObject imgGreen24;
	public GameObject imgGreen25;
	public GameObject imgGreen26;
	public GameObject imgGreen27;
	public GameObject imgGreen28;
	public GameObject imgGreen29;
	public GameObject imgGreen30;
	public GameObject imgGreen31;
	public GameObject imgGreen32;
	public GameObject imgGreen33;
	public GameObject imgGreen34;
	public GameObject imgGreen35;
	public GameObject imgGreen36;
	public GameObject imgGreen37;
	public GameObject imgGreen38;
	public GameObject imgGreen39;
	public GameObject imgGreen40;
	public GameObject imgGreen41;
	public GameObject imgGreen42;
	public GameObject imgGreen43;
	public GameObject imgGreen44;
	public GameObject imgGreen45;
	public GameObject imgGreen46;
	public GameObject imgGreen47;

	//Player's own rank and score
	public Text Rank11;
	/// <summary>
	/// Filled by LoadUserRank. The score comes from the locally saved scoreWeekly rather than from
	/// the server reply, while Rank11 combines the user name with the server's id value.
	/// </summary>
	public Text score11;
	
	// Use this for initialization
	void Awake ()
	{

		
		// Loads saved data before anything reads gamesaver. Every serialized reference used here
		// must be assigned in the inspector, or these calls throw a NullReferenceException at
		// startup.
		saveClass.gamesaver.LoadGameData ();
		
		// Starts with every highlight hidden so that no position is marked until LoadRanking has
		// found the player.
		imgGreen1.gameObject.SetActive (false);
		imgGreen2.gameObject.SetActive (false);
		imgGreen3.gameObject.SetActive (false);
		imgGreen4.gameObject.SetActive (false);
		imgGreen5.gameObject.SetActive (false);
		imgGreen6.gameObject.SetActive (false);
		imgGreen7.gameObject.SetActive (false);
		imgGreen8.gameObject.SetActive (false);
		imgGreen9.gameObject.SetActive (false);
		imgGreen10.gameObject.SetActive (false);
		imgGreen11.gameObject.SetActive (false);
		imgGreen12.gameObject.SetActive (false);
		imgGreen13.gameObject.SetActive (false);
		imgGreen14.gameObject.SetActive (false);
		imgGreen15.gameObject.SetActive (false);
		imgGreen16.gameObject.SetActive (false);
		imgGreen17.gameObject.SetActive (false);
		imgGreen18.gameObject.SetActive (false);
		imgGreen19.gameObject.SetActive (false);
		imgGreen20.gameObject.SetActive (false);
		imgGreen21.gameObject.SetActive (false);
		imgGreen22.gameObject.SetActive (false);
		imgGreen23.gameObject.SetActive (false);
		imgGreen24.gameObject.SetActive (false);
		imgGreen25.gameObject.SetActive (false);
		imgGreen26.gameObject.SetActive (false);
		imgGreen27.gameObject.SetActive (false);
		imgGreen28.gameObject.SetActive (false);
		imgGreen29.gameObject.SetActive (false);
		imgGreen30.gameObject.SetActive (false);
		imgGreen31.gameObject.SetActive (false);
		imgGreen32.gameObject.SetActive (false);
		imgGreen33.gameObject.SetActive (false);
		imgGreen34.gameObject.SetActive (false);
		imgGreen35.gameObject.SetActive (false);
		imgGreen36.gameObject.SetActive (false);
		imgGreen37.gameObject.SetActive (false);
		imgGreen38.gameObject.SetActive (false);
		imgGreen39.gameObject.SetActive (false);
		imgGreen40.gameObject.SetActive (false);
		imgGreen41.gameObject.SetActive (false);
		imgGreen42.gameObject.SetActive (false);
		imgGreen43.gameObject.SetActive (false);
		imgGreen44.gameObject.SetActive (false);
		imgGreen45.gameObject.SetActive (false);
		imgGreen46.gameObject.SetActive (false);
		imgGreen47.gameObject.SetActive (false);
		
		rankeYou.gameObject.SetActive (true);
		
}


	//Exit Networking Panel
	public void ExitPanel(){

        // Hides the error panel first so that IsConnected can show it again if the retry also
        // fails.
        NoInternet.gameObject.SetActive(false);
        
        // Starts a fresh connectivity probe. It runs alongside checkUser below rather than before
        // it, since neither coroutine is awaited.
        StartCoroutine (IsConnected ());
		
		
		// Reloads saved data and clears every highlight, as Awake does, so a mark from an earlier
		// run disappears before LoadRanking sets a new one. Unlike Update, this does not blank the
		// name and score labels, so old rows stay visible until they are replaced.
		saveClass.gamesaver.LoadGameData ();
		
		imgGreen1.gameObject.SetActive (false);
		imgGreen2.gameObject.SetActive (false);
		imgGreen3.gameObject.SetActive (false);
		imgGreen4.gameObject.SetActive (false);
		imgGreen5.gameObject.SetActive (false);
		imgGreen6.gameObject.SetActive (false);
		imgGreen7.gameObject.SetActive (false);
		imgGreen8.gameObject.SetActive (false);
		imgGreen9.gameObject.SetActive (false);
		imgGreen10.gameObject.SetActive (false);
		imgGreen11.gameObject.SetActive (false);
		imgGreen12.gameObject.SetActive (false);
		imgGreen13.gameObject.SetActive (false);
		imgGreen14.gameObject.SetActive (false);
		imgGreen15.gameObject.SetActive (false);
		imgGreen16.gameObject.SetActive (false);
		imgGreen17.gameObject.SetActive (false);
		imgGreen18.gameObject.SetActive (false);
		imgGreen19.gameObject.SetActive (false);
		imgGreen20.gameObject.SetActive (false);
		imgGreen21.gameObject.SetActive (false);
		imgGreen22.gameObject.SetActive (false);
		imgGreen23.gameObject.SetActive (false);
		imgGreen24.gameObject.SetActive (false);
		imgGreen25.gameObject.SetActive (false);
		imgGreen26.gameObject.SetActive (false);
		imgGreen27.gameObject.SetActive (false);
		imgGreen28.gameObject.SetActive (false);
		imgGreen29.gameObject.SetActive (false);
		imgGreen30.gameObject.SetActive (false);
		imgGreen31.gameObject.SetActive (false);
		imgGreen32.gameObject.SetActive (false);
		imgGreen33.gameObject.SetActive (false);
		imgGreen34.gameObject.SetActive (false);
		imgGreen35.gameObject.SetActive (false);
		imgGreen36.gameObject.SetActive (false);
		imgGreen37.gameObject.SetActive (false);
		imgGreen38.gameObject.SetActive (false);
		imgGreen39.gameObject.SetActive (false);
		imgGreen40.gameObject.SetActive (false);
		imgGreen41.gameObject.SetActive (false);
		imgGreen42.gameObject.SetActive (false);
		imgGreen43.gameObject.SetActive (false);
		imgGreen44.gameObject.SetActive (false);
		imgGreen45.gameObject.SetActive (false);
		imgGreen46.gameObject.SetActive (false);
		imgGreen47.gameObject.SetActive (false);
		
		rankeYou.gameObject.SetActive (true);

		// Reloads the ranking only while the weekly tab is active. Otherwise the panel is just
		// hidden and the probe runs on its own.
		if(rankingBtn.weekly){
		StartCoroutine(checkUser());
		}
	

	}



	//Load Networking
	IEnumerator IsConnected() {
		// Requests an external page only to test reachability. The response body is never read,
		// only the number of bytes received.
		WWW www = new WWW("https://www.google.com");
		
		// Waits until the request finishes, whether it succeeds or fails.
		yield return www;
		
		// The wait panel is raised after the probe completes, whatever the result. Only the
		// success branch below hides it again.
		WaitPanel.gameObject.SetActive (true);
		
		// Any received bytes count as connected. For example, a 200-byte reply hides NoInternet,
		// keeps the wait panel up for 1.5 seconds and then hides it.
		if(www.isDone && www.bytesDownloaded>0){
			NoInternet.gameObject.SetActive(false);
			
			WaitPanel.gameObject.SetActive (true);
			
			yield return new WaitForSeconds (1.5f);
			
			WaitPanel.gameObject.SetActive (false);
			
		}else if(www.isDone && www.bytesDownloaded==0){
			// Zero bytes counts as offline, and the error panel appears after a one-second pause.
			yield return new WaitForSeconds (1.0f);
			NoInternet.gameObject.SetActive (true);
		}
				
		
	}

	
	
	//Check User is in the Scoreboard or New
	IEnumerator checkUser() {
		
		// Identifies the player by the saved user name and id, sent as the form fields "user" and
		// "rand". LoadUserRank, insertUser and UpdateUser send the same pair, and LoadRanking
		// matches rows against it.
		WWWForm form = new WWWForm();
		form.AddField("user",saveClass.gamesaver.user);
		form.AddField("rand",saveClass.gamesaver.id);
		
		WWW www = new  WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/check_user_Weekly.php", form);
		
		// The wait panel is raised before the first yield. When Update starts this coroutine, the
		// panel is therefore visible in that same frame.
		WaitPanel.gameObject.SetActive (true);
		
		yield return www;

		print (www.text);

		// A transport error skips every later step: no score write, no user rank and no ranking
		// load, only the error panel.
		if (www.error == null)
		{


			// Only the exact, case-sensitive reply "YES" means the player already exists. Any
			// other text, including an empty body, "yes" or trailing whitespace, takes the insert
			// path.
			if(www.text.Equals("YES")){
				// Waiting on the nested coroutine makes the score write finish before the reads
				// start, so the list fetched next can already include the new score. The
				// 0.2-second pauses then stagger the two reads.
				yield return StartCoroutine (UpdateUser());
				yield return new WaitForSeconds (0.2f);
				// Started without waiting, so LoadUserRank and LoadRanking can overlap. Each
				// writes its own labels, so the order in which they finish does not change the
				// display.
				StartCoroutine (LoadUserRank());
				yield return new WaitForSeconds (0.2f);
				StartCoroutine(LoadRanking());
			}else{

				
				// Same sequence as the branch above, except that insertUser creates the player's
				// first row before the reads.
				yield return StartCoroutine(insertUser());
				yield return new WaitForSeconds (0.2f);
				StartCoroutine (LoadUserRank());
				yield return new WaitForSeconds (0.2f);
				StartCoroutine(LoadRanking());
			}
			
		
		}else{
			WaitPanel.gameObject.SetActive (false);
			NoInternet.gameObject.SetActive (true);
		}
		
	}
	
	
	//Load Score Player
	IEnumerator  LoadUserRank() {
		
		// Posts the same user and rand pair as checkUser and expects a JSON array whose first
		// element carries an id field.
		WWWForm form = new WWWForm();
		form.AddField("user",saveClass.gamesaver.user);
		form.AddField("rand",saveClass.gamesaver.id);
		
		WWW www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/ranking_user_Weekly.php",form);
		
		yield return www;
		
		print("json ranking user "+www.text);
		
		// Errors are ignored here, and the player's line keeps its previous text.
		if (www.error == null)
		{
			
			// The reply must be valid JSON; otherwise parsing fails and no label is written.
			JsonData jasonObject =  JsonMapper.ToObject(www.text);
			
			if(jasonObject.Count>0){
				// Builds the player's line from the converted user name, a dot and the server's
				// id. With an id of 12, the label reads the converted name followed by ".12". Only
				// element 0 is read; any further elements are ignored.
				Rank11.text = (saveClass.gamesaver.user).faConvert()+"."+jasonObject[0]["id"];
				// The score label shows the locally saved weekly score, reloaded just before it is
				// read, rather than a server value.
				saveClass.gamesaver.LoadGameData ();
				score11.text = saveClass.gamesaver.scoreWeekly+"";
			}
			
		}
		
	}
	
	
	//Insert User
	IEnumerator insertUser()
	{
		// Reloads so that the posted score is the latest saved weekly score.
		saveClass.gamesaver.LoadGameData ();
		WWWForm form = new WWWForm();
		form.AddField("user",saveClass.gamesaver.user);
		// insertUser and UpdateUser post the same three fields and differ only in the endpoint.
		form.AddField("score",saveClass.gamesaver.scoreWeekly);
		form.AddField("rand",saveClass.gamesaver.id);

		
		WWW www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/insert_user_Weekly.php",form);
		yield return www;

		// A failure shows the error panel but does not stop checkUser, which still goes on to the
		// reads once this coroutine ends.
		if (www.error != null){
			NoInternet.gameObject.SetActive (true);
		}else{
			print ("instert shod");
		}

	}
	
	//Update User
	IEnumerator UpdateUser()
	{
		// Posts the same three fields as insertUser, reloading first so the score is the latest
		// saved one.
		saveClass.gamesaver.LoadGameData ();
		WWWForm form = new WWWForm();
		
		form.AddField("user",saveClass.gamesaver.user);
		form.AddField("score",saveClass.gamesaver.scoreWeekly);
		form.AddField("rand",saveClass.gamesaver.id);

		WWW www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/update_user_Weekly.php",form);
		yield return www;
		// The reply is only printed. There is no error branch, so a failed update is silent and
		// checkUser continues with the reads.
		print (www.text);
	}
	
	
	
	
	
	
	//Load Rank
	IEnumerator LoadRanking(){

		string[] rands = new string[51];
		
		for(int i=0;i<rands.Length;i++){
			
			rands[i]=string.Empty;
		}
		
		
		// Requests the sorted weekly list with no form data, so every player receives the same
		// list. The player is then found in it by name and id.
		WWW www = new WWW("http://203.0.113.10/moshtary/PorsoonPorsoon/Ranking/sort_in_data_Weekly.php");
		
		yield return www;
		
		
		print (www.text);

		// After the yield the request is done, so the wait panel is hidden here even when the
		// request failed.
		if(www.isDone){
			WaitPanel.gameObject.SetActive (false);
		}
		
		// An empty body shows the error panel. The error check below runs independently of this
		// one.
		if(www.text.Equals(string.Empty)){
			NoInternet.gameObject.SetActive (true);
		}

		if (www.error == null)
		{
			
			// Expects an array of rows in rank order, each with userName, score, randomCode and id
			// fields.
			JsonData jasonObject =  JsonMapper.ToObject(www.text);
			
			
			// Each block copies row i into label i+1 only when the array has more than i rows.
			// With 7 rows, labels 1 to 7 are filled and labels 8 to 50 keep what they held, which
			// after Update is empty text.
			if(jasonObject.Count>0){
				
				// Names pass through faConvert before display, while scores are shown exactly as
				// received.
				Rank1.text=(jasonObject[0]["userName"]).ToString().faConvert();
				
				score1.text=(jasonObject[0]["score"]).ToString();
				
				rands[0]= (jasonObject[0]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>1){
				
				Rank2.text=(jasonObject[1]["userName"]).ToString().faConvert();
				
				score2.text=(jasonObject[1]["score"]).ToString();
				
				rands[1]= (jasonObject[1]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>2){
				
				Rank3.text=(jasonObject[2]["userName"]).ToString().faConvert();
				
				score3.text=(jasonObject[2]["score"]).ToString();
				
				rands[2]= (jasonObject[2]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>3){
				
				Rank4.text=(jasonObject[3]["userName"]).ToString().faConvert();
				
				score4.text=(jasonObject[3]["score"]).ToString();
				
				rands[3]= (jasonObject[3]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>4){
				
				Rank5.text=(jasonObject[4]["userName"]).ToString().faConvert();
				
				score5.text=(jasonObject[4]["score"]).ToString();
				
				rands[4]= (jasonObject[4]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>5){
				
				Rank6.text=(jasonObject[5]["userName"]).ToString().faConvert();
				
				score6.text=(jasonObject[5]["score"]).ToString();
				
				rands[5]= (jasonObject[5]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>6){
				
				Rank7.text=(jasonObject[6]["userName"]).ToString().faConvert();
				
				score7.text=(jasonObject[6]["score"]).ToString();
				
				rands[6]= (jasonObject[6]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>7){
				
				Rank8.text=(jasonObject[7]["userName"]).ToString().faConvert();
				
				score8.text=(jasonObject[7]["score"]).ToString();
				
				rands[7]= (jasonObject[7]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>8){
				
				Rank9.text=(jasonObject[8]["userName"]).ToString().faConvert();
				
				score9.text=(jasonObject[8]["score"]).ToString();
				
				rands[8]= (jasonObject[8]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>9){
				
				Rank10.text=(jasonObject[9]["userName"]).ToString().faConvert();
				
				score10.text=(jasonObject[9]["score"]).ToString();
				
				rands[9]= (jasonObject[9]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>10){
				
				// Row index 10 goes to Rank111 and score111, not to Rank11 and score11, which hold
				// the player's own line.
				Rank111.text=(jasonObject[10]["userName"]).ToString().faConvert();
				
				score111.text=(jasonObject[10]["score"]).ToString();
				
				rands[10]= (jasonObject[10]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>11){
				
				Rank12.text=(jasonObject[11]["userName"]).ToString().faConvert();
				
				score12.text=(jasonObject[11]["score"]).ToString();
				
				rands[11]= (jasonObject[11]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>12){
				
				Rank13.text=(jasonObject[12]["userName"]).ToString().faConvert();
				
				score13.text=(jasonObject[12]["score"]).ToString();
				
				rands[12]= (jasonObject[12]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>13){
				
				Rank14.text=(jasonObject[13]["userName"]).ToString().faConvert();
				
				score14.text=(jasonObject[13]["score"]).ToString();
				
				rands[13]= (jasonObject[13]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>14){
				
				Rank15.text=(jasonObject[14]["userName"]).ToString().faConvert();
				
				score15.text=(jasonObject[14]["score"]).ToString();
				
				rands[14]= (jasonObject[14]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>15){
				
				Rank16.text=(jasonObject[15]["userName"]).ToString().faConvert();
				
				score16.text=(jasonObject[15]["score"]).ToString();
				
				rands[15]= (jasonObject[15]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>16){
				
				Rank17.text=(jasonObject[16]["userName"]).ToString().faConvert();
				
				score17.text=(jasonObject[16]["score"]).ToString();
				
				rands[16]= (jasonObject[16]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>17){
				
				Rank18.text=(jasonObject[17]["userName"]).ToString().faConvert();
				
				score18.text=(jasonObject[17]["score"]).ToString();
				
				rands[17]= (jasonObject[17]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>18){
				
				Rank19.text=(jasonObject[18]["userName"]).ToString().faConvert();
				
				score19.text=(jasonObject[18]["score"]).ToString();
				
				rands[18]= (jasonObject[18]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>19){
				
				Rank20.text=(jasonObject[19]["userName"]).ToString().faConvert();
				
				score20.text=(jasonObject[19]["score"]).ToString();
				
				rands[19]= (jasonObject[19]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>20){
				
				Rank21.text=(jasonObject[20]["userName"]).ToString().faConvert();
				
				score21.text=(jasonObject[20]["score"]).ToString();
				
				rands[20]= (jasonObject[20]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>21){
				
				Rank22.text=(jasonObject[21]["userName"]).ToString().faConvert();
				
				score22.text=(jasonObject[21]["score"]).ToString();
				
				rands[21]= (jasonObject[21]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>22){
				
				Rank23.text=(jasonObject[22]["userName"]).ToString().faConvert();
				
				score23.text=(jasonObject[22]["score"]).ToString();
				
				rands[22]= (jasonObject[22]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>23){
				
				Rank24.text=(jasonObject[23]["userName"]).ToString().faConvert();
				
				score24.text=(jasonObject[23]["score"]).ToString();
				
				rands[23]= (jasonObject[23]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>24){
				
				Rank25.text=(jasonObject[24]["userName"]).ToString().faConvert();
				
				score25.text=(jasonObject[24]["score"]).ToString();
				
				rands[24]= (jasonObject[24]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>25){
				
				Rank26.text=(jasonObject[25]["userName"]).ToString().faConvert();
				
				score26.text=(jasonObject[25]["score"]).ToString();
				
				rands[25]= (jasonObject[25]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>26){
				
				Rank27.text=(jasonObject[26]["userName"]).ToString().faConvert();
				
				score27.text=(jasonObject[26]["score"]).ToString();
				
				rands[26]= (jasonObject[26]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>27){
				
				Rank28.text=(jasonObject[27]["userName"]).ToString().faConvert();
				
				score28.text=(jasonObject[27]["score"]).ToString();
				
				rands[27]= (jasonObject[27]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>28){
				
				Rank29.text=(jasonObject[28]["userName"]).ToString().faConvert();
				
				score29.text=(jasonObject[28]["score"]).ToString();
				
				rands[28]= (jasonObject[28]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>29){
				
				Rank30.text=(jasonObject[29]["userName"]).ToString().faConvert();
				
				score30.text=(jasonObject[29]["score"]).ToString();
				
				rands[29]= (jasonObject[29]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>30){
				
				Rank31.text=(jasonObject[30]["userName"]).ToString().faConvert();
				
				score31.text=(jasonObject[30]["score"]).ToString();
				
				rands[30]= (jasonObject[30]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>31){
				
				Rank32.text=(jasonObject[31]["userName"]).ToString().faConvert();
				
				score32.text=(jasonObject[31]["score"]).ToString();
				
				rands[31]= (jasonObject[31]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>32){
				
				Rank33.text=(jasonObject[32]["userName"]).ToString().faConvert();
				
				score33.text=(jasonObject[32]["score"]).ToString();
				
				rands[32]= (jasonObject[32]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>33){
				
				Rank34.text=(jasonObject[33]["userName"]).ToString().faConvert();
				
				score34.text=(jasonObject[33]["score"]).ToString();
				
				rands[33]= (jasonObject[33]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>34){
				
				Rank35.text=(jasonObject[34]["userName"]).ToString().faConvert();
				
				score35.text=(jasonObject[34]["score"]).ToString();
				
				rands[34]= (jasonObject[34]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>35){
				
				Rank36.text=(jasonObject[35]["userName"]).ToString().faConvert();
				
				score36.text=(jasonObject[35]["score"]).ToString();
				
				rands[35]= (jasonObject[35]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>36){
				
				Rank37.text=(jasonObject[36]["userName"]).ToString().faConvert();
				
				score37.text=(jasonObject[36]["score"]).ToString();
				
				rands[36]= (jasonObject[36]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>37){
				
				Rank38.text=(jasonObject[37]["userName"]).ToString().faConvert();
				
				score38.text=(jasonObject[37]["score"]).ToString();
				
				rands[37]= (jasonObject[37]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>38){
				
				Rank39.text=(jasonObject[38]["userName"]).ToString().faConvert();
				
				score39.text=(jasonObject[38]["score"]).ToString();
				
				rands[38]= (jasonObject[38]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>39){
				
				Rank40.text=(jasonObject[39]["userName"]).ToString().faConvert();
				
				score40.text=(jasonObject[39]["score"]).ToString();
				
				rands[39]= (jasonObject[39]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>40){
				
				Rank41.text=(jasonObject[40]["userName"]).ToString().faConvert();
				
				score41.text=(jasonObject[40]["score"]).ToString();
				
				rands[40]= (jasonObject[40]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>41){
				
				Rank42.text=(jasonObject[41]["userName"]).ToString().faConvert();
				
				score42.text=(jasonObject[41]["score"]).ToString();
				
				rands[41]= (jasonObject[41]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>42){
				
				Rank43.text=(jasonObject[42]["userName"]).ToString().faConvert();
				
				score43.text=(jasonObject[42]["score"]).ToString();
				
				rands[42]= (jasonObject[42]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>43){
				
				Rank44.text=(jasonObject[43]["userName"]).ToString().faConvert();
				
				score44.text=(jasonObject[43]["score"]).ToString();
				
				rands[43]= (jasonObject[43]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>44){
				
				Rank45.text=(jasonObject[44]["userName"]).ToString().faConvert();
				
				score45.text=(jasonObject[44]["score"]).ToString();
				
				rands[44]= (jasonObject[44]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>45){
				
				Rank46.text=(jasonObject[45]["userName"]).ToString().faConvert();
				
				score46.text=(jasonObject[45]["score"]).ToString();
				
				rands[45]= (jasonObject[45]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>46){
				
				Rank47.text=(jasonObject[46]["userName"]).ToString().faConvert();
				
				score47.text=(jasonObject[46]["score"]).ToString();
				
				rands[46]= (jasonObject[46]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>47){
				
				Rank48.text=(jasonObject[47]["userName"]).ToString().faConvert();
				
				score48.text=(jasonObject[47]["score"]).ToString();
				
				rands[47]= (jasonObject[47]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>48){
				
				Rank49.text=(jasonObject[48]["userName"]).ToString().faConvert();
				
				score49.text=(jasonObject[48]["score"]).ToString();
				
				rands[48]= (jasonObject[48]["randomCode"]).ToString();
				
			}
			
			if(jasonObject.Count>49){
				
				// Row index 49 is the last row displayed. Rows beyond 50 are not shown, but the
				// search below still covers them.
				Rank50.text=(jasonObject[49]["userName"]).ToString().faConvert();
				
				score50.text=(jasonObject[49]["score"]).ToString();
				
				rands[49]= (jasonObject[49]["randomCode"]).ToString();
				
			}
			
			// Reloads the saved data so that the name and id compared below are current.
			saveClass.gamesaver.LoadGameData ();
			
			
			// Stays -1 unless a row matches, in which case the coroutine ends without any
			// highlight.
			int index=-1;
			
			for(int i=0;i<jasonObject.Count;i++){
				
				// Compares the raw userName with the saved user name, not the faConvert form used
				// for display. The randomCode must also equal the saved id, so two players with
				// the same name are told apart. The first matching row wins.
				if((jasonObject[i]["userName"]).ToString().Equals(saveClass.gamesaver.user) && (jasonObject[i]["randomCode"]).ToString().Equals(saveClass.gamesaver.id)){
					
					index=i;
					break;
				}
			}
			
			// If the player is absent from the list, for instance because the insert failed, every
			// flag and highlight stays as it was.
			if(index==-1){
				
				yield break;
			}
			
			
			// The row's id, not its index in the array, is taken as the player's position.
			// Concatenating with string.Empty turns the JSON value into text for int.Parse, which
			// throws if that text is not an integer.
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==1){
				
				first=true;
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==2){
				
				secoend=true;
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==3){
				
				third=true;
			}
			
			// Positions 4 to 50 show the imgGreen numbered position minus 3. For instance,
			// position 4 shows imgGreen1 and position 10 shows imgGreen7. A position outside 1 to
			// 50 matches no branch and marks nothing.
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==4){
				
				imgGreen1.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==5){
				
				imgGreen2.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==6){
				
				imgGreen3.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==7){
				
				imgGreen4.SetActive (true);
			}
			
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==8){
				
				imgGreen5.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==9){
				
				imgGreen6.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==10){
				
				imgGreen7.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==11){
				
				imgGreen8.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==12){
				
				imgGreen9.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==13){
				
				imgGreen10.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==14){
				
				imgGreen11.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==15){
				
				imgGreen12.SetActive (true);
			}
			
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==16){
				
				imgGreen13.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==17){
				
				imgGreen14.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==18){
				
				imgGreen15.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==19){
				
				imgGreen16.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==20){
				
				imgGreen17.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==21){
				
				imgGreen18.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==22){
				
				imgGreen19.SetActive (true);
			}
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==23){
				
				imgGreen20.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==24){
				
				imgGreen21.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==25){
				
				imgGreen22.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==26){
				
				imgGreen23.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==27){
				
				imgGreen24.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==28){
				
				imgGreen25.SetActive (true);
			}
			
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==29){
				
				imgGreen26.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==30){
				
				imgGreen27.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==31){
				
				imgGreen28.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==32){
				
				imgGreen29.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==33){
				
				imgGreen30.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==34){
				
				imgGreen31.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==35){
				
				imgGreen32.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==36){
				
				imgGreen33.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==37){
				
				imgGreen34.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==38){
				
				imgGreen35.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==39){
				
				imgGreen36.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==40){
				
				imgGreen37.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==41){
				
				imgGreen38.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==42){
				
				imgGreen39.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==43){
				
				imgGreen40.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==44){
				
				imgGreen41.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==45){
				
				imgGreen42.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==46){
				
				imgGreen43.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==47){
				
				imgGreen44.SetActive (true);
			}	
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==48){
				
				imgGreen45.SetActive (true);
			}
			
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==49){
				
				imgGreen46.SetActive (true);
			}	
			// Position 50 is the last one handled and shows imgGreen47.
			if(int.Parse(jasonObject[index]["id"]+string.Empty)==50){
				
				imgGreen47.SetActive (true);
			}
			
			
		}
		
		
		
	}
	
	/// <summary>
	/// Runs every frame but does work only in a frame where rankingBtn.weekly is true and isChoice
	/// is still true.
	/// </summary>
	void Update () {
		if (rankingBtn.weekly&&isChoice) {
			
			print("update");
			// Both coroutines start in the same frame and are not chained, so the connectivity
			// probe and the ranking requests run in parallel.
			StartCoroutine (IsConnected ());

			// checkUser runs immediately up to its first yield, raising the wait panel. The label
			// clearing below therefore happens before any server data arrives and cannot erase
			// freshly loaded rows.
			StartCoroutine (checkUser());


			// Same reset as Awake and ExitPanel: reload the saved data and hide every position
			// highlight.
			saveClass.gamesaver.LoadGameData ();
			
			imgGreen1.gameObject.SetActive (false);
			imgGreen2.gameObject.SetActive (false);
			imgGreen3.gameObject.SetActive (false);
			imgGreen4.gameObject.SetActive (false);
			imgGreen5.gameObject.SetActive (false);
			imgGreen6.gameObject.SetActive (false);
			imgGreen7.gameObject.SetActive (false);
			imgGreen8.gameObject.SetActive (false);
			imgGreen9.gameObject.SetActive (false);
			imgGreen10.gameObject.SetActive (false);
			imgGreen11.gameObject.SetActive (false);
			imgGreen12.gameObject.SetActive (false);
			imgGreen13.gameObject.SetActive (false);
			imgGreen14.gameObject.SetActive (false);
			imgGreen15.gameObject.SetActive (false);
			imgGreen16.gameObject.SetActive (false);
			imgGreen17.gameObject.SetActive (false);
			imgGreen18.gameObject.SetActive (false);
			imgGreen19.gameObject.SetActive (false);
			imgGreen20.gameObject.SetActive (false);
			imgGreen21.gameObject.SetActive (false);
			imgGreen22.gameObject.SetActive (false);
			imgGreen23.gameObject.SetActive (false);
			imgGreen24.gameObject.SetActive (false);
			imgGreen25.gameObject.SetActive (false);
			imgGreen26.gameObject.SetActive (false);
			imgGreen27.gameObject.SetActive (false);
			imgGreen28.gameObject.SetActive (false);
			imgGreen29.gameObject.SetActive (false);
			imgGreen30.gameObject.SetActive (false);
			imgGreen31.gameObject.SetActive (false);
			imgGreen32.gameObject.SetActive (false);
			imgGreen33.gameObject.SetActive (false);
			imgGreen34.gameObject.SetActive (false);
			imgGreen35.gameObject.SetActive (false);
			imgGreen36.gameObject.SetActive (false);
			imgGreen37.gameObject.SetActive (false);
			imgGreen38.gameObject.SetActive (false);
			imgGreen39.gameObject.SetActive (false);
			imgGreen40.gameObject.SetActive (false);
			imgGreen41.gameObject.SetActive (false);
			imgGreen42.gameObject.SetActive (false);
			imgGreen43.gameObject.SetActive (false);
			imgGreen44.gameObject.SetActive (false);
			imgGreen45.gameObject.SetActive (false);
			imgGreen46.gameObject.SetActive (false);
			imgGreen47.gameObject.SetActive (false);
			
			rankeYou.gameObject.SetActive (true);
			
			// Blanks all fifty rows, so that when the new list is shorter, the rows past its end
			// show nothing instead of old entries. The player's own line is not cleared here.
			Rank1.text=string.Empty;Rank2.text=string.Empty;Rank3.text=string.Empty;
			score1.text=string.Empty;score2.text=string.Empty;score3.text=string.Empty;
			Rank4.text=string.Empty;Rank5.text=string.Empty;Rank6.text=string.Empty;
			score4.text=string.Empty;score5.text=string.Empty;score6.text=string.Empty;
			Rank7.text=string.Empty;Rank8.text=string.Empty;Rank9.text=string.Empty;
			score7.text=string.Empty;score8.text=string.Empty;score9.text=string.Empty;
			Rank10.text=string.Empty;Rank111.text=string.Empty;Rank12.text=string.Empty;
			score10.text=string.Empty;score111.text=string.Empty;score12.text=string.Empty;
			Rank13.text=string.Empty;Rank14.text=string.Empty;Rank15.text=string.Empty;
			score13.text=string.Empty;score14.text=string.Empty;score15.text=string.Empty;
			Rank16.text=string.Empty;Rank17.text=string.Empty;Rank18.text=string.Empty;
			score16.text=string.Empty;score17.text=string.Empty;score18.text=string.Empty;
			Rank19.text=string.Empty;Rank20.text=string.Empty;Rank21.text=string.Empty;
			score19.text=string.Empty;score20.text=string.Empty;score21.text=string.Empty;
			Rank22.text=string.Empty;Rank23.text=string.Empty;Rank24.text=string.Empty;
			score22.text=string.Empty;score23.text=string.Empty;score24.text=string.Empty;
			Rank25.text=string.Empty;Rank26.text=string.Empty;Rank27.text=string.Empty;
			score25.text=string.Empty;score26.text=string.Empty;score27.text=string.Empty;
			Rank28.text=string.Empty;Rank29.text=string.Empty;Rank30.text=string.Empty;
			score28.text=string.Empty;score29.text=string.Empty;score30.text=string.Empty;
			Rank31.text=string.Empty;Rank32.text=string.Empty;Rank33.text=string.Empty;
			score31.text=string.Empty;score32.text=string.Empty;score33.text=string.Empty;
			Rank34.text=string.Empty;Rank35.text=string.Empty;Rank36.text=string.Empty;
			score34.text=string.Empty;score35.text=string.Empty;score36.text=string.Empty;
			Rank37.text=string.Empty;Rank38.text=string.Empty;Rank39.text=string.Empty;
			score37.text=string.Empty;score38.text=string.Empty;score39.text=string.Empty;
			Rank40.text=string.Empty;Rank41.text=string.Empty;Rank42.text=string.Empty;
			score40.text=string.Empty;score41.text=string.Empty;score42.text=string.Empty;
			Rank43.text=string.Empty;Rank44.text=string.Empty;Rank45.text=string.Empty;
			score43.text=string.Empty;score44.text=string.Empty;score45.text=string.Empty;
			Rank46.text=string.Empty;Rank47.text=string.Empty;Rank48.text=string.Empty;Rank49.text=string.Empty;Rank50.text=string.Empty;
			score46.text=string.Empty;score47.text=string.Empty;score48.text=string.Empty;score49.text=string.Empty;score50.text=string.Empty;
			


// Clearing the flag keeps this block from running again on later frames.
isChoice=false;	}
	}
}
