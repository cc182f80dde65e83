/*
 * Drives a multi-purpose sprite button. A tap plays a sound, runs a scale effect, waits
 * functionDelay, then branches. The branch is the options menu or hints when the matching panel
 * and functionName are set, and otherwise a choice by currentSceneNumber. That choice covers the
 * speaker toggle, rating effect, quit, puzzle-mode launch and scene loads. Escape opens the
 * options menu the same way a "ToggleOptions" tap does. gameManager.dialogDisplayStatus is shared
 * state: 0 means no dialog, 2 is set when options open and 1 when the ads menu opens. The gates
 * below test it before opening anything else.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Button_Handler_Mivolio : MonoBehaviour
{
    private Transform thisTransform;
    public Sprite newSprite;

    public string functionName;
    public float functionDelay;

    public GameObject OptionMenuTransform;
    public GameObject AdsMenuTransform;
    
    public AudioClip soundClick;
    public Transform soundSource;

    public int GameMode;

    public int currentSceneNumber;
    
    public bool animateButton;
    public bool reverseClickEffect;
    /// <summary>
    /// Set for the whole run of AnimationEffect, so Update never starts a second overlapping pulse.
    /// </summary>
    private bool currentlyAnimating;

    private GameManager gameManager;

    public Hint activatingHint;
    public GameObject parentWindowGameObject;
    public GameObject parentWindowGameObject_Back;
    
    public GameObject thisParentGameObject;
    
    public GameObject rateFX;
    
    //for speaker icon
    bool bVolumeMuted = false;
    public Sprite SpeakerImage, SpeakerMutedImage; //so we can use it to swap sprite when button is clicked.

    /// <summary>
    /// The GameManager is looked up only for "ToggleOptions" and "ActivateHints" buttons. The other
    /// branches that use it assume one of those names.
    /// </summary>
    public virtual void  Start ()
{
    bVolumeMuted = false;
        if(functionName.Equals("ToggleOptions") || functionName.Equals("ActivateHints"))
        {
          gameManager = (GameManager)FindObjectOfType(typeof(GameManager));
          if(!gameManager)
            Debug.LogError("Button Handler Mivolio .js Error Code 2");
        }
        if(gameManager)
        {
        // Every such button resets the shared dialog status and ad counter when it starts, so each
        // start begins with no dialog and zero hint taps.
        gameManager.dialogDisplayStatus = 0;
        gameManager.adsCount = 0; 
        }
    
     thisTransform = transform;
       currentlyAnimating = false;

    //for speaker icon
if(currentSceneNumber == -3)
if(AudioListener.volume == 0)
    {
bVolumeMuted = true;
gameObject.GetComponent<SpriteRenderer>().sprite = SpeakerMutedImage;
    }
else
    {
bVolumeMuted = false;
gameObject.GetComponent<SpriteRenderer>().sprite = SpeakerImage;
    }
}
    
public virtual void  OnDestroy ()
{
}

public virtual void  Update ()
{
      // With animateButton set, a new pulse starts each frame after the previous one ends, giving
      // a continuous loop.
      if(animateButton && !currentlyAnimating)
        {
            StartCoroutine(AnimationEffect());
        }

    if (Input.GetKeyDown (KeyCode.Escape)) {
    if(OptionMenuTransform)
    {
GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("ReturnToNormalState");
GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("DisableZoomFunction");

        TriggeredAction tAct = gameManager.GetTriggeredAction();
        // The menu opens only when the game isn't paused and no other dialog is showing. Marking
        // status 2 then blocks hints and further opens.
        if(tAct != TriggeredAction.Game_Paused && gameManager.dialogDisplayStatus == 0)
        {
        OptionMenuTransform.SetActive(true);
        gameManager.SetTriggeredAction(TriggeredAction.Game_PreStart);
gameManager.dialogDisplayStatus = 2;
        }
    }
   }
}

public virtual IEnumerator  AnimationEffect ()
{
        currentlyAnimating = true;
        Vector3 initScale = thisTransform.localScale;
        // Grows 0.04 per second up to 6% above the start, then shrinks to 1% above and snaps back.
        // For initScale.x 1 that is about 1.5 s up and 1.25 s down.
        while(thisTransform.localScale.x < initScale.x*1.06f)
        {
            yield return new WaitForFixedUpdate();
            Vector3 scale = thisTransform.localScale;
            scale.x = scale.x + 4.0f*0.01f*Time.deltaTime;
            scale.y = scale.x;
            thisTransform.localScale = scale;
        }
        
        while(thisTransform.localScale.x > initScale.x*1.01f)
        {
            yield return new WaitForFixedUpdate();
            Vector3 scale = thisTransform.localScale;
            scale.x = scale.x - 4.0f*0.01f*Time.deltaTime;
            scale.y = scale.x;
            thisTransform.localScale = scale;
        }
        
        thisTransform.localScale = initScale;
        currentlyAnimating = false;
}

public virtual IEnumerator  OnMouseDown ()
{
        if(soundSource && soundSource.GetComponent<AudioSource>())
            soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick);

        // Runs alongside the delay rather than before it.
        StartCoroutine(ClickEffect());
        
        
        yield return new WaitForSeconds(functionDelay);

    if(OptionMenuTransform)
    {
        if(functionName.Equals("ToggleOptions"))
        {
            GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("ReturnToNormalState");
GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("DisableZoomFunction");

        TriggeredAction tAct = gameManager.GetTriggeredAction();
        if(tAct != TriggeredAction.Game_Paused && gameManager.dialogDisplayStatus == 0)
        {
        OptionMenuTransform.SetActive(true);
        gameManager.SetTriggeredAction(TriggeredAction.Game_PreStart);
gameManager.dialogDisplayStatus = 2;
        }

        }
    }
    else
    {
                if(functionName.Equals("ActivateHints"))
                {
GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("ReturnToNormalState");

        // The counter advances only while no dialog is open. On the first tap (count 1) the hint
        // is shown and an interstitial starts loading. From count 2 on, the ads menu opens if not
        // paused and no dialog is up. The counter isn't reset here, so every later tap takes that
        // branch.
        if(gameManager.dialogDisplayStatus == 0)
        gameManager.adsCount = gameManager.adsCount + 1;
        if(gameManager.adsCount > 1) //admob
        {
            if(AdsMenuTransform)
            {
                TriggeredAction tAct = gameManager.GetTriggeredAction();
                if(tAct != TriggeredAction.Game_Paused && gameManager.dialogDisplayStatus == 0)
                {
            GameObject.Find("Zoom_Button").GetComponent("Zoom_Button_Handler").SendMessage("DisableZoomFunction");
gameManager.dialogDisplayStatus = 1;
                AdsMenuTransform.SetActive(true);
                gameManager.SetTriggeredAction(TriggeredAction.Game_PreStart);
                }
            }
        }
        else
        {
            if(gameManager.adsCount == 1) //admob
        {
        GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("StartLoadingIntersitialAd");        
        }
        
            // The hint is pointed out only when no dialog is open.
            if(gameManager.dialogDisplayStatus == 0)
            {
                gameManager.SetTriggeredAction(TriggeredAction.Hint_Activated);
            activatingHint.PointOut();
                }
        }
                }
    else
    {
    
    
    


// Flips the global volume between 0 and 1 and swaps the sprite to match.
if(currentSceneNumber == -3)
if(!bVolumeMuted)
    {
bVolumeMuted = true;
AudioListener.volume = 0;
gameObject.GetComponent<SpriteRenderer>().sprite = SpeakerMutedImage;
    }
else
{
bVolumeMuted = false;
AudioListener.volume = 1.0f;
gameObject.GetComponent<SpriteRenderer>().sprite = SpeakerImage;
}

    

		
		// Shows the rating effect object if one is assigned.
		if(currentSceneNumber == -2)
		{
			if(rateFX)
			rateFX.SetActive(true);
		}

 

 
		if(currentSceneNumber == -1)
		{
		// PlayerPrefs.GetInt returns 0 for a missing key. The first press sets the flag, shows the
		// rating effect and hides the parent, and later presses quit.
		if(PlayerPrefs.GetInt("GAME_PWR") == 0)
			{
		   PlayerPrefs.SetInt("GAME_PWR",1);
		   if(rateFX)
		   rateFX.SetActive(true);
		   if(thisParentGameObject)
		   thisParentGameObject.SetActive(false);
			}
		else
		Application.Quit();
		}



		// Each puzzle-type button sets key "3" to 1 once and stores the type (1, 2 or 3) in a
		// static. It then tells the PuzzleTypeObject before loading scene index 2.
		if(currentSceneNumber == 100)//hidden objects
		{
			if(PlayerPrefs.GetInt("3") == 0)
			PlayerPrefs.SetInt("3",1);
			
			GameModeUtils2.PuzzleTypeJS = 1;
						GameObject.Find("PuzzleTypeObject").GetComponent("PuzzleTypeUtils").SendMessage("SetForHiddenObjects");
						Application.LoadLevel(2);
		}
		if(currentSceneNumber == 101)//spot differences
		{
				if(PlayerPrefs.GetInt("3") == 0)
			PlayerPrefs.SetInt("3",1);
		
		GameModeUtils2.PuzzleTypeJS = 2;
			GameObject.Find("PuzzleTypeObject").GetComponent("PuzzleTypeUtils").SendMessage("SetForSpotDifferences");
						Application.LoadLevel(2);
		}
		if(currentSceneNumber == 102)//jigsaw puzzles
		{
				if(PlayerPrefs.GetInt("3") == 0)
			PlayerPrefs.SetInt("3",1);
			
			
			GameModeUtils2.PuzzleTypeJS = 3;
			
			GameObject.Find("PuzzleTypeObject").GetComponent("PuzzleTypeUtils").SendMessage("SetForJigsawPuzzles");
						Application.LoadLevel(2);
		}

		
		
		// These cases load a scene by build index.
		if(currentSceneNumber == 1)
		{
					Application.LoadLevel(1);
		}
		
		if(currentSceneNumber == -10)
		{
					Application.LoadLevel(24);
		}
		
    }
    
    }



}


public virtual IEnumerator  ClickEffect ()
{
        Vector3 initScale = thisTransform.localScale;
      
      // By default it pops to 120% and shrinks one unit per second until within 1%. For a start of
      // 1 that takes about 0.19 s. Reversed, it starts at 90% and grows back.
      if(!reverseClickEffect)
        {
        
        thisTransform.localScale = initScale*1.2f;
         while(thisTransform.localScale.x > initScale.x*1.01f)
        {
            yield return new WaitForFixedUpdate();
            Vector3 scale = thisTransform.localScale;
            scale.x = scale.x - 1*Time.deltaTime;
            scale.y = scale.x;
            thisTransform.localScale = scale;
        }
    }
    else
    {
  thisTransform.localScale = initScale*0.9f; 
        while(thisTransform.localScale.x < initScale.x*1f) 
        {
            yield return new WaitForFixedUpdate();
            Vector3 scale = thisTransform.localScale;
            scale.x = scale.x + 1*Time.deltaTime;
            scale.y = scale.x;
            thisTransform.localScale = scale;
        }

    }
        // Snaps to the exact starting scale after either loop.
        thisTransform.localScale = initScale;
}
}
