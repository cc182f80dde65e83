/*
 * Handles a clicked menu button. A click shrinks the button and springs it back, plays a sound,
 * and after a short pause runs the action chosen by button_ID. Actions either close the parent
 * dialog and reset state on the shared GameManager found at Start, or load another scene by build
 * index, often worked out from the currently loaded one.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HA_OptionsButton_Handler : MonoBehaviour {
	private Transform thisTransform;
	
	public string button_ID;
	public int nJigsawLevel = 0; 
	
	public GameObject parentWindowGameObject;
	
	private GameManager gameManager;
	
	public AudioClip soundClick;
	public Transform soundSource;
	
	public bool clickEffect = true;
	
	private int nCurrentLoadedGameLevel;
	
	public void Start () {
		gameManager = (GameManager) FindObjectOfType(typeof(GameManager));
		if(!gameManager) Debug.LogError("Error Code 3");
		
		// Cached for ClickEffect, which reads and writes the scale on every step.
		thisTransform = transform;
	}
	
	public IEnumerator OnMouseDown(){
		//Click Effect
		StartCoroutine(ClickEffect());
		
		//Sound Click:
		if(soundSource && soundSource.GetComponent<AudioSource>())
			soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick);
		// The 0.2 second wait lets the click effect and sound start before the action runs, since
		// the action may replace the whole scene.
		yield return new WaitForSeconds(0.2f);
		
		TriggerButtonActions();
	}
	
	/// <summary>
	/// Each ID is tested in its own if with an exact, case-sensitive match, so an unmatched ID does
	/// nothing.
	/// </summary>
	public void TriggerButtonActions(){
		
		//CONTINUE:
		if(button_ID.Equals("Continue") == true){
			 
			
			gameManager.SetTriggeredAction(TriggeredAction.None);
			parentWindowGameObject.SetActive(false);
			
			gameManager.dialogDisplayStatus = 0;
			
			GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("EnableZoomFunction");
		}
		
		//RESTART:
		if(button_ID.Equals("Restart") == true){
			
			// Time scale persists across scene loads, so it is reset to 1 before the current scene
			// is reloaded.
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
		}
		
		//MAIN MENU:
		if(button_ID.Equals("Main") == true){
			
			Application.LoadLevel(2);
		}
		
		//AD MENU - YES:
		if(button_ID.Equals("AdMenu_Yes") == true){
			gameManager.dialogDisplayStatus = 0;
			gameManager.adsCount = 0;
			
			parentWindowGameObject.SetActive(false);
			
			GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("ShowIntersitialAd");
			GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("EnableZoomFunction");
		}
		
		//AD MENU - NO:
		if(button_ID.Equals("AdMenu_No") == true){
			gameManager.dialogDisplayStatus = 0;
			gameManager.SetTriggeredAction(TriggeredAction.None);
			
			parentWindowGameObject.SetActive(false);
			
			GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("EnableZoomFunction");
		}
		
		// HOG BUTTON
		if(button_ID.Equals("HOG") == true){ 
			int nCurrentLoadedGameLevel ;
			nCurrentLoadedGameLevel = Application.loadedLevel;
			// Scenes below 22 advance by one, 22 jumps to 45, 23 to 57 advance by one, 58 opens a
			// web page, and higher scenes do nothing.
			if (nCurrentLoadedGameLevel < 22)
					Application.LoadLevel(nCurrentLoadedGameLevel+1);
			else 
			if (nCurrentLoadedGameLevel < 58)
			{    if(nCurrentLoadedGameLevel == 22)
					Application.LoadLevel(45);
				 else
	    			Application.LoadLevel(nCurrentLoadedGameLevel+1);
		    }
			else  // game 7 LAST LEVEL - page link to the next game
			if(nCurrentLoadedGameLevel == 58)
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.nextgame"); 
		}
		
		//DIFF BUTTON
		if(button_ID.Equals("DIFF") == true){
			int nCurrentLoadedGameLevel = Application.loadedLevel; 
			// Scenes below 92 advance by one, 92 returns to scene 2, and higher indexes do
			// nothing.
			if(nCurrentLoadedGameLevel < 92)
				Application.LoadLevel(nCurrentLoadedGameLevel+1);
			else
			 if(nCurrentLoadedGameLevel == 92)
				Application.LoadLevel(2);			        		
		}
		
		//UnblockMe BUTTON
		if(button_ID.Equals("UnblockMe") == true){ 
		    Application.LoadLevel(23); 			
		}
		
		//Jigsaw BUTTON
		if(button_ID.Equals("Jigsaw") == true){ 
			int nCurrentLoadedGameLevel;
			nCurrentLoadedGameLevel = Application.loadedLevel;
			// Switches to a paired scene: below 23 it adds 22 (10 loads 32), above 44 it subtracts
			// 20 (50 loads 30), and 23 to 44 do nothing.
			if(nCurrentLoadedGameLevel < 23 )
				Application.LoadLevel(nCurrentLoadedGameLevel +22);
		    else 
			   if(nCurrentLoadedGameLevel >44 )
				 Application.LoadLevel(nCurrentLoadedGameLevel -20);
		}
		
		//WIN_DIFF BUTTON  - LOAD JIGSAW SCENE ON OBJECT LEVEL AFTER FINISHING FIRST HOG LEVELS 
		if(button_ID.Equals("WIN_DIFF") == true){
			Application.LoadLevel(nJigsawLevel);
		}
	}
	
	/// <summary>
	/// Drops the scale to 80%, then on each fixed step grows x by deltaTime (one unit per second)
	/// and copies x into y until x is back at its start value; from scale 1 this takes about 0.2
	/// seconds.
	/// </summary>
	public IEnumerator ClickEffect(){
		
		Vector3 initScale = thisTransform.localScale;
		thisTransform.localScale = initScale*0.8f;
		
		while(thisTransform.localScale.x < initScale.x*1f){
			yield return new WaitForFixedUpdate();

			Vector3 scale = thisTransform.localScale;
			scale.x = thisTransform.localScale.x+(1f*Time.deltaTime); 
			thisTransform.localScale = scale;
			scale = thisTransform.localScale;
			scale.y = thisTransform.localScale.x;
			thisTransform.localScale = scale;
		}
		
		// Restores the exact start scale, undoing any overshoot and the reduced z.
		thisTransform.localScale = initScale;
	}
}
