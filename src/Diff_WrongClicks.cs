/*
 * Counts misses. A click on this object while no dialog is open plays the click sound and adds one
 * to Diff_HUD_Manager.wrongClicksCounter, but only if diffRemaining is unchanged between mouse
 * down and mouse up. The HUD manager reads that counter and resets it.
 */
using UnityEngine;

public class Diff_WrongClicks : MonoBehaviour {

	public AudioClip soundClick;
	public Transform soundSource;
	private int previousDiffRemaining = 0;
    void Start()
    {
    	// Play click sound
        soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick);
        Diff_HUD_Manager.wrongClicksCounter = 0;
    	// Play click sound
        soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick);
    }
    
	void OnMouseDown() 
	{
		if (Diff_HUD_Manager.dialogDisplayStatus == 0)
		previousDiffRemaining = Diff_HUD_Manager.diffRemaining;
	}
	
	void OnMouseUp() 
	{
		if (Diff_HUD_Manager.dialogDisplayStatus == 0)
		{
			if (previousDiffRemaining == Diff_HUD_Manager.diffRemaining)
			{
	        	// Play click sound
		        soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick);
				Diff_HUD_Manager.wrongClicksCounter++;
			}
		}
	}
	
}
