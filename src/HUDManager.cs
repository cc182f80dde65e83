using UnityEngine;
using System;

[Serializable]
public class HUDManager : MonoBehaviour

{
	/* Game Over FX */
	public GameObject GameOverFX;

	/* Win FX */
	public GameObject WinFX;

	/* Side bar */
	public Transform sideBar;
	
	/* Time Remaining Minutes */
	int timeRemaining_Minutes;
	
	/* Time Remaining Seconds */
	int timeRemaining_Seconds;
	
	/* Total Time Remaining */
	int totalTimeRemaining;
	
	/* Game Manager object */
	GameManager gameManager = null;
	
	/* Star 5 */
	public GameObject star5GameObject;

	/* Star 4 */
	public GameObject star4GameObject;
	
	/* Stars 3 */
	public GameObject star3GameObject;
	
	/* Stars 2 */
	public GameObject star2GameObject;
	
	/* Stars obtained to complete a level */
	private int starsObtainedCount;
	
	/* Stars obtained from previous game play */
	private int previousStarsObtainedCount;

	/* For showing AdMob Ad */
	bool bAdShown;
	
	/* If the game has been won */
	bool bGameWon;
	
	/* When the Game was won (in seconds) */
	int nSecondsWhenGameWasWon;
	
	/* How many seconds have passed from the time the game was won*/
	int nSecondsAfterGameWasWon;
	
	/* Current time in seconds */
	int nCurrentSeconds;
	
	/* Current loaded game level */
	int nCurrentLoadedGameLevel;
	
	void Start() 
	{
		/* Get the Game Manager */	
		gameManager = (GameManager)FindObjectOfType(typeof(GameManager));
		
		// LateUpdate and OnGUI return early when no GameManager is found.
		if(!gameManager)
			Debug.LogError("Error Code 1");
			
		/* Defensive */	
		if(GameOverFX)		
			GameOverFX.SetActive(false);   

		if(WinFX)
            WinFX.SetActive(false);    

		previousStarsObtainedCount = 0;	
		
		previousStarsObtainedCount = PlayerPrefs.GetInt(Application.loadedLevel.ToString());
		PlayerPrefs.SetInt("InitialItemNumber", Application.loadedLevel);
		PlayerPrefs.Save();
		
		bGameWon = false;
		bAdShown = false;
	}
	
	void LateUpdate()
	{
		/* Donnot proceed if we could not find any reference to the GameManager*/
		if(!gameManager)
			return;
				
		/* Check if the game has been won */
		if(bGameWon)
		{
			/* Get time since level loaded */
			nCurrentSeconds = (int)Time.timeSinceLevelLoad;
			
			/* Compare the time and do stuff */
			nSecondsAfterGameWasWon = (nCurrentSeconds - nSecondsWhenGameWasWon);
			
			// show the AdMob ad
            if ( nSecondsAfterGameWasWon == 3 && !bAdShown ) //bAdShown is used to ensure the ad is only shown once
            {
                bAdShown = true;
                // This needs a scene object named "AdMobObject". Find returns null without it.
                GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("ShowIntersitialAd");
            }
			
			/* More than 11 seconds after the win, switch to next level */
			if(nSecondsAfterGameWasWon > 11)
			{
				nCurrentLoadedGameLevel = Application.loadedLevel;
				
				// Level order: below 22 goes to the next index, 22 jumps to 45, 23 to 55 go to the
				// next index, and 56 goes back to 25. Above 56 nothing loads.
				if(nCurrentLoadedGameLevel < 22)
					Application.LoadLevel(nCurrentLoadedGameLevel + 1);
				else if(nCurrentLoadedGameLevel < 56)
				{
					if(nCurrentLoadedGameLevel == 22)
						Application.LoadLevel(45);
					else
						Application.LoadLevel(nCurrentLoadedGameLevel + 1);
				}
				else if(nCurrentLoadedGameLevel == 56)
					Application.LoadLevel(25);
				

			}
		}
		    
        /* Get the game state */
		TriggeredAction gameState = gameManager.GetTriggeredAction();
		
		Vector3 lastObjectPosition = gameManager.GetLastFoundObjectPosition();
		
		/* If this position is zero vector, no need to change z component */
		if(lastObjectPosition != Vector3.zero)
			lastObjectPosition.z = -1;        
		
		/* Check if the game is won */
		if(GameOverFX && WinFX && star5GameObject != null)
		{
			// Turning WinFX on below makes this branch false on later frames, so the saving runs
			// only once per win.
			if(GameOverFX.activeSelf == false && WinFX.activeSelf == false && gameState == TriggeredAction.Game_Won)
			{
				// The count is the highest star still active, and 1 if stars 2 to 5 are all off.
				if(star5GameObject.activeSelf == true)
					starsObtainedCount = 5;
				else if(star4GameObject.activeSelf == true)
					starsObtainedCount = 4;
				else if(star3GameObject.activeSelf == true)
					starsObtainedCount = 3;
				else if(star2GameObject.activeSelf == true)
					starsObtainedCount = 2;
				else 
					starsObtainedCount = 1;
				
				/* Switch on the win FX */
				WinFX.SetActive(true);
				
				/* disable zoom */
				gameManager.dialogDisplayStatus = 1;
				GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("DisableZoomFunction");
		          
				if(!bGameWon)
				{
					bGameWon = true;
					// Set once, so the delay counts from the first win frame.
					nSecondsWhenGameWasWon = (int)Time.timeSinceLevelLoad;
				}		          

		        // Keeps the best result, keyed by the level index as a string. A level with no
		        // saved key reads as 0 in Start.
		        if(starsObtainedCount >= previousStarsObtainedCount)
				{ 
					/* Save the stars for this level */
					PlayerPrefs.SetInt(Application.loadedLevel.ToString(), starsObtainedCount);
				}
				
				// The next level is unlocked only with at least two stars.
				if(starsObtainedCount > 1)
				{
					/* Unlock the next level, keeping the stars it already has */
					PlayerPrefs.SetInt((Application.loadedLevel + 1).ToString(), Mathf.Max(1, PlayerPrefs.GetInt((Application.loadedLevel + 1).ToString())));
					PlayerPrefs.SetInt("InitialItemNumber", Application.loadedLevel + 1);
				}
				
				PlayerPrefs.Save();
			}
			else if(GameOverFX.activeSelf == false && WinFX.activeSelf == false && gameState == TriggeredAction.Game_Lost)
			{
				/* Switch on the game finish FX */
				GameOverFX.SetActive(true);
				
				/* disable zoom */
				gameManager.dialogDisplayStatus = 1;
				GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("DisableZoomFunction");
				
				// show the AdMob ad
	            if (!bAdShown) 
	            { //bAdShown is used to ensure the ad is only shown once
	                bAdShown = true;
	                GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("ShowIntersitialAd");
	            }

			}
		}		
	}
	
	void OnGUI()
	{
		/* Donnot proceed if we could not find any reference to the GameManager*/
		if(!gameManager)
			return;
		
		/* Get the game state */
		TriggeredAction gameState = gameManager.GetTriggeredAction();
		
		if(gameState != TriggeredAction.Game_Paused)
		{
			// Loading starts when three objects or three seconds remain. OnGUI can run several
			// times a frame, so this repeats while the value stays at 3.
			if (gameManager.GetRemainingObjectsNum() == 3)
            {
                GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("StartLoadingIntersitialAd");
            }

			if (gameManager.GetRemainingTime() == 3)
            {
                GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("StartLoadingIntersitialAd");
            }
			/* Objects count -- Remaining / Total */
			sideBar.Find("Objects_To_Find_Value").GetComponent<TextMesh>().text = (gameManager.GetTotalObjectsNum() - gameManager.GetRemainingObjectsNum()).ToString() + "/" + gameManager.GetTotalObjectsNum().ToString();

			/* Timer stuff */
			if(gameManager.allottedTime > 0)
			{
				if(gameState != TriggeredAction.Game_Lost && gameState != TriggeredAction.Game_Won && gameState != TriggeredAction.Game_PreStart)
				{
					totalTimeRemaining = gameManager.GetRemainingTime();

					// Each frame disables at most one of stars 2 to 4, but a star once disabled
					// stays off, so they vanish in order as time falls. At 150 s left, star 3
					// goes; star 4 went below 250 and star 5 below 300.
					if(totalTimeRemaining < 100)
						star2GameObject.SetActive(false);
					else if(totalTimeRemaining < 200)
						star3GameObject.SetActive(false);
					else if(totalTimeRemaining < 250)
						star4GameObject.SetActive(false);
					
					if(totalTimeRemaining < 300)
						star5GameObject.SetActive(false);					
				}
				else
				{
					/* Total seconds */
					totalTimeRemaining = 0;
				}
			}		
		}
	} 
}

[Serializable]
public class ListElement
{
	public string objectId;
	public GameObject hudObject;
	public string description;
	public Vector2 renderSize;
}
