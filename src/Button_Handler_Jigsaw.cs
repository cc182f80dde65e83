/*
 * Handles a tap on a sprite button by playing a click sound, running a shrink-and-regrow effect,
 * waiting functionDelay seconds and then acting on functionName. With an options menu assigned,
 * "ToggleOptions" opens it unless the game is paused. Without one, "ActivateHints" only advances a
 * counter. In both cases every second counted tap messages the AdMobObject to show an
 * interstitial. Start caches the GameManager and transform that OnMouseDown and ClickEffect rely
 * on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Button_Handler_Jigsaw : MonoBehaviour
{  
    public string functionName;
    
    public AudioClip soundClick;
    public Transform soundSource;
    
    private GameManager gameManager;
    
    private Transform thisTransform;
    /// <summary>
    /// Counter kept on this button only. It goes 1 (no ad), then 2 (ad shown, reset to 0).
    /// </summary>
    private int adsCount;
    
    public float functionDelay;
    
    public GameObject OptionMenuTransform;
    public virtual void  Start ()
{
  gameManager = (GameManager)FindObjectOfType(typeof(GameManager));
    if(!gameManager)
        Debug.LogError("Error Code 2");
        
    thisTransform = transform;
}

public virtual IEnumerator  OnMouseDown ()
{
        if(soundSource && soundSource.GetComponent<AudioSource>())
            soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick);
        
        // Started without yielding, so the scale effect runs alongside the functionDelay wait.
        StartCoroutine(ClickEffect());
        
        yield return new WaitForSeconds(functionDelay);
        
        if(OptionMenuTransform)
        {
        if(functionName.Equals("ToggleOptions"))
        {
            TriggeredAction tAct = gameManager.GetTriggeredAction();
            if(tAct != TriggeredAction.Game_Paused)
            {
                OptionMenuTransform.SetActive(true);
                gameManager.SetTriggeredAction(TriggeredAction.Game_PreStart);
            }
            adsCount++;
            if(adsCount>1)
            {
                adsCount = 0;
                GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("ShowIntersitialAd");
            }
        }
        }
        else
        {
        if(functionName.Equals("ActivateHints"))
        {
            adsCount++;
            if(adsCount>1)
            {
                adsCount = 0;
                GameObject.Find("AdMobObject").GetComponent("admob_script").SendMessage("ShowIntersitialAd");
            }
        }
        
        }
}

public virtual IEnumerator  ClickEffect ()
{
        Vector3 initScale = thisTransform.localScale;
        // Starts at 85% scale and grows x by one unit per second, with y copied from x and z
        // untouched. For initScale.x 1 it takes about 0.15 s to climb back.
        thisTransform.localScale = initScale*0.85f;
        
        while(thisTransform.localScale.x < initScale.x*1.0f)
        {
            yield return new WaitForFixedUpdate();
            Vector3 scale = thisTransform.localScale;
            scale.x = scale.x + 1*Time.deltaTime;
            scale.y = scale.x;
            thisTransform.localScale = scale;
        }
        
        // Snaps to the exact starting scale, removing the last step's overshoot.
        thisTransform.localScale = initScale;
}
}
