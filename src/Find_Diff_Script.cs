/*
 * Diff_HUD_Manager runs one find-the-differences level. Its static fields are shared with the hint
 * and click scripts. OnGUI counts down to a 600-second deadline, updates the found counter and
 * timer text, hides star objects as time passes and flags a loss at zero. LateUpdate turns the
 * stars still active into a star count and saves it in PlayerPrefs under the level index. It also
 * shows the win or game-over dialog, sends ad requests through SendMessage and opens the callout
 * after too many wrong clicks.
 */
using UnityEngine;

public class Diff_HUD_Manager : MonoBehaviour
{
	static public int diffRemaining;
	static public int wrongClicksCounter;
	
	public GameObject GameOverFX;
	public GameObject WinFX;
	public GameObject CalloutFX;

	public Transform sideBar;
	public int allottedTime; 

	public AudioClip soundClick_Win;
	public Transform soundSource;
	
	/// <summary>
	/// Stays 0 while play is active; LateUpdate sets 3 for the win dialog, 4 for game over and 10
	/// for the callout. The timer and wrong-click counting run only at 0.
	/// </summary>
	static public int dialogDisplayStatus;
	
	static public int adsCount;
	
	private int timeRemaining_Minutes;
	private int timeRemaining_Seconds;
	
	private int totalTimeRemaining;
	
	public GameObject star5GameObject;
	public GameObject star4GameObject;
	public GameObject star3GameObject;
	public GameObject star2GameObject;
	
	private int starsObtainedCount;
	
	private bool bAdShown;
	private bool bGameWon;
	private bool bGameLost;
	
	private int nSecondsWhenGameWasWon = 0;
	private int nSecondsAfterGameWasWon;
	
	private int nCurrentSeconds;
	
	/// <summary>
	/// Time.time at which the level runs out, truncated to whole seconds; e.g. Time.time 0.4 plus
	/// 600 gives 600.
	/// </summary>
	private int endTime;
	
    void Start()
    {
		diffRemaining = 6;
		// The shared dialog state and hint count are cleared once, as the scene starts.
		dialogDisplayStatus = 0;
		adsCount = 0;

		allottedTime = 600;
		
		if (allottedTime > 0)
		{
	        endTime = (int)(Time.time + allottedTime);
		}
		if (GameOverFX)
			GameOverFX.SetActive( false ); 
		if (WinFX)
			WinFX.SetActive( false ); 
		
		starsObtainedCount = 1;
		// Records 1 star for this level before play starts, so opening the level saves at least 1
		// star; a better saved result stays.
		PlayerPrefs.SetInt(Application.loadedLevel.ToString(), Mathf.Max(starsObtainedCount, PlayerPrefs.GetInt(Application.loadedLevel.ToString())));
		PlayerPrefs.SetInt("InitialItemNumber_diff", Application.loadedLevel);
		PlayerPrefs.Save();
		
		bGameWon = false;
		bGameLost = false;
		bAdShown = false;
    }
    
    void LateUpdate()
    {
    	// After a win, the steps are paced by whole seconds since the win: the win dialog and
    	// sound at second 1, then the interstitial ad at second 2.
    	if (bGameWon)
    	{
    		nCurrentSeconds = (int)Time.timeSinceLevelLoad;
    		nSecondsAfterGameWasWon = nCurrentSeconds - nSecondsWhenGameWasWon;
    	
    		if ((nSecondsAfterGameWasWon == 1) && (dialogDisplayStatus == 0))
    		{
				WinFX.SetActive( true );
				dialogDisplayStatus = 3; 
				
	        	soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick_Win);
	        }
	        
    		if ((nSecondsAfterGameWasWon == 2) && (!bAdShown))
    		{
    			bAdShown = true;
    			
				GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("ShowIntersitialAd");
			}
    	}
    
    
    	// Needs five or more wrong clicks with no dialog or callout showing; status 10 then stops
    	// the timer and click counting.
    	if ((dialogDisplayStatus == 0) && (!CalloutFX.activeSelf) && (wrongClicksCounter > 4))
		{
			GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("StartLoadingIntersitialAd");
			
			
			dialogDisplayStatus = 10; 
			CalloutFX.SetActive( true );
		}
    
    	// Runs every frame until one of the dialogs is active, so after a win the stars are
    	// recounted and saved each frame until WinFX appears a second later.
    	if (GameOverFX && WinFX && !GameOverFX.activeSelf && !WinFX.activeSelf)
    	{    	
	    	if (diffRemaining == 0) 
			{
				// Stars still active mark thresholds not yet passed, and the highest active one
				// sets the count; e.g. 250 seconds left hides star 5 but not star 4, giving 4.
				if (star5GameObject.active) 
				{
					starsObtainedCount = 5; 
				}
				else if (star4GameObject.active) 
				{
					starsObtainedCount = 4; 
				}
				else if (star3GameObject.active) 
				{
					starsObtainedCount = 3; 
				}
				else if (star2GameObject.active) 
				{
					starsObtainedCount = 2; 
				}
				else
				{
					starsObtainedCount = 1; 
				}
				
				// Only the first winning frame records the time, so the one- and two-second delays
				// count from it.
				if (!bGameWon)
				{
					bGameWon = true;
					nSecondsWhenGameWasWon = (int)Time.timeSinceLevelLoad;
				}
	
				PlayerPrefs.SetInt(Application.loadedLevel.ToString(), Mathf.Max(starsObtainedCount, PlayerPrefs.GetInt(Application.loadedLevel.ToString())));
				// Unlocks the next level only with 2 or more stars, which means winning with at
				// least 100 seconds left; stars it already has stay.
				if (starsObtainedCount > 1)
				{
					PlayerPrefs.SetInt((Application.loadedLevel + 1).ToString(), Mathf.Max(1, PlayerPrefs.GetInt((Application.loadedLevel + 1).ToString())));
			        PlayerPrefs.SetInt("InitialItemNumber_diff", Application.loadedLevel + 1);
				}
				PlayerPrefs.Save();
			}
			else if (bGameLost) 
			{ 
				GameOverFX.SetActive( true );
				// Status 4 stops OnGUI, and GameOverFX being active keeps this branch from running
				// again.
				dialogDisplayStatus = 4; 
				
	   	     	soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick_Win);
	   	     	
	   	     	if (!bAdShown)
				{
					bAdShown = true;
				
					GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("ShowIntersitialAd");
				}
			} 
		 }
    }
	
    void OnGUI() 
    {
 		if (dialogDisplayStatus == 0)
 		{
				// Recomputed on every OnGUI call; e.g. endTime 600 at Time.time 75.3 gives
				// (int)524.7 = 524.
				totalTimeRemaining = (int)(endTime - Time.time);
			
				// These load requests repeat on every OnGUI call while their condition holds.
				if (diffRemaining == 2)
				{
					GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("StartLoadingIntersitialAd");
				}
				
				if (totalTimeRemaining == 3)
				{
					GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("StartLoadingIntersitialAd");
				}
				
				// Shows differences found so far; e.g. diffRemaining 2 shows 4/6.
				sideBar.Find("Objects_To_Find_Value").GetComponent<TextMesh>().text = (6 - diffRemaining).ToString() + "/" + "6";
				
				// Star 5 goes below 270 seconds, star 4 below 230, star 3 below 200 and star 2
				// below 100.
				if (totalTimeRemaining < 100)
				{
					star2GameObject.SetActive(false);
				}
				if (totalTimeRemaining < 200)
				{
					star3GameObject.SetActive(false);
				}
				if (totalTimeRemaining < 230)
				{
					star4GameObject.SetActive(false);
				}
				if (totalTimeRemaining < 270)
				{
					star5GameObject.SetActive(false);
				}
				
				// At zero or below, the timer text is no longer updated and LateUpdate shows game
				// over.
				if (totalTimeRemaining <= 0)
				{
					bGameLost = true;
				}
				else if (totalTimeRemaining > 0)
				{
					// E.g. 524 seconds gives 8 minutes and 44 seconds, shown as 08 and 44.
					timeRemaining_Minutes = (int)(totalTimeRemaining/60.0);
					timeRemaining_Seconds = totalTimeRemaining - (timeRemaining_Minutes * 60);
					
					if (timeRemaining_Minutes < 10)
						sideBar.Find("Time_Remaining_Minutes").GetComponent<TextMesh>().text = "0" + timeRemaining_Minutes.ToString();
					else
						sideBar.Find("Time_Remaining_Minutes").GetComponent<TextMesh>().text = timeRemaining_Minutes.ToString();
					
					if (timeRemaining_Seconds < 10)
						sideBar.Find("Time_Remaining_Seconds").GetComponent<TextMesh>().text = "0" + timeRemaining_Seconds.ToString();
					else
						sideBar.Find("Time_Remaining_Seconds").GetComponent<TextMesh>().text = timeRemaining_Seconds.ToString();
					
					// Zeroes the counter throughout every second ending in 0, such as 8:40, so the
					// misses that open the callout must happen within one ten-second span.
					if ((timeRemaining_Seconds % 10) == 0)
						wrongClicksCounter = 0;
				}
		}
    }
    
}

public class Find_Diff_Script : MonoBehaviour
{
}
