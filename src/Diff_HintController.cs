using UnityEngine;

public class Diff_HintController : MonoBehaviour {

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
    	// The first difference's right sprite is visible from the start.
    	diff1RighSpriteRenderer.enabled = true;
    }
    
	/// <summary>
	/// Counts one difference as found and always shows the first right sprite. The guard keeps the
	/// count from going below zero.
	/// </summary>
	public void ShowHint()
	{
		if (Diff_HUD_Manager.diffRemaining > 0) 
		{
			Diff_HUD_Manager.diffRemaining--;
			if (!diff1RighSpriteRenderer.enabled) diff1RighSpriteRenderer.enabled = true;
		}
	}
    
}
