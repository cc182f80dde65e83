/*
 * Reveals the six difference pairs as hints, one pair per call. Each pair is a right and a left
 * SpriteRenderer set in the Inspector. ShowHint takes one from the shared remaining count in
 * Diff_HUD_Manager, which lowers the HUD's found counter and can trigger its win. It then turns on
 * the first pair whose right sprite is still off, so pairs are revealed in order from 1 to 6.
 */
using UnityEngine;

public class Diff_HintController : MonoBehaviour {

    /// <summary>
    /// The right sprite of each pair is the one ShowHint tests; the left sprite is turned on
    /// together with it.
    /// </summary>
    public SpriteRenderer diff1RighSpriteRenderer;
    public SpriteRenderer diff1LeftSpriteRenderer;
    public SpriteRenderer diff2RighSpriteRenderer;
    public SpriteRenderer diff2LeftSpriteRenderer;
    public SpriteRenderer diff3RighSpriteRenderer;
    public SpriteRenderer diff3LeftSpriteRenderer;
    public SpriteRenderer diff4RighSpriteRenderer;
    public SpriteRenderer diff4LeftSpriteRenderer;
    public SpriteRenderer diff5RighSpriteRenderer;
    public SpriteRenderer diff5LeftSpriteRenderer;
    public SpriteRenderer diff6RighSpriteRenderer;
    public SpriteRenderer diff6LeftSpriteRenderer;
    
    void Start()
    {
    	diff1RighSpriteRenderer.enabled = true;
    }
    
	/// <summary>
	/// Counts one difference as found and shows both sprites of the first pair whose right sprite
	/// is still hidden. The guard keeps the count from going below zero.
	/// </summary>
	public void ShowHint()
	{
		if (Diff_HUD_Manager.diffRemaining > 0) 
		{
			Diff_HUD_Manager.diffRemaining--;
			// The chain stops at the first hidden pair, so one call reveals at most one pair; if
			// all six right sprites are already on, the count still drops and nothing else
			// changes.
			if (!diff1RighSpriteRenderer.enabled) { diff1RighSpriteRenderer.enabled = true; diff1LeftSpriteRenderer.enabled = true; }
			else if (!diff2RighSpriteRenderer.enabled) { diff2RighSpriteRenderer.enabled = true; diff2LeftSpriteRenderer.enabled = true; }
			else if (!diff3RighSpriteRenderer.enabled) { diff3RighSpriteRenderer.enabled = true; diff3LeftSpriteRenderer.enabled = true; }
			else if (!diff4RighSpriteRenderer.enabled) { diff4RighSpriteRenderer.enabled = true; diff4LeftSpriteRenderer.enabled = true; }
			else if (!diff5RighSpriteRenderer.enabled) { diff5RighSpriteRenderer.enabled = true; diff5LeftSpriteRenderer.enabled = true; }
			else if (!diff6RighSpriteRenderer.enabled) { diff6RighSpriteRenderer.enabled = true; diff6LeftSpriteRenderer.enabled = true; }
		}
	}
    
}
