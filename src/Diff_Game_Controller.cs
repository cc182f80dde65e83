/*
 * Keeps a spot's sprite and effects hidden until the first click while no dialog is open. That
 * click reveals this sprite, its paired sprite and both effects, plays a sound, and lowers the
 * shared remaining count.
 */
using System;
using UnityEngine;
[Serializable]
public class Diff_Game_Controller : MonoBehaviour
{
	public SpriteRenderer otherSpriteRenderer;
	public ParticleSystem appearFX;
	public ParticleSystem appearFX_Other;
	private SpriteRenderer mySpriteRenderer;
	public AudioClip soundClick;
	public Transform soundSource;
	
	public virtual void Start()
	{
		mySpriteRenderer = this.GetComponent<SpriteRenderer>();
		mySpriteRenderer.enabled = false;
		this.appearFX.gameObject.SetActive(false);
		this.appearFX_Other.gameObject.SetActive(false);
	}
	
	public virtual void OnMouseDown()
	{
		// The enabled check ignores repeat clicks, so each spot lowers the count only once, and
		// the guard below stops it at zero.
		if (Diff_HUD_Manager.dialogDisplayStatus == 0 && mySpriteRenderer != null && !mySpriteRenderer.enabled)
		{
			mySpriteRenderer.enabled = true;
			otherSpriteRenderer.enabled = true;
			appearFX.gameObject.SetActive(true);
			appearFX_Other.gameObject.SetActive(true);
			soundSource.GetComponent<AudioSource>()
				.PlayOneShot(soundClick);
			if (Diff_HUD_Manager.diffRemaining > 0)
			{
				Diff_HUD_Manager.diffRemaining--;
			}
		}
	}
}
