/*
 * Drives a clickable button: a looping pulse while animateButton is set, and on click a sound, a
 * scale bounce and, after functionDelay seconds, an action chosen by functionName. Actions read
 * and write the static dialogDisplayStatus and adsCount on Diff_HUD_Manager, where 0 means no
 * dialog is open, 1 the options menu and 2 the ads menu.
 */
using System.Collections;
using System;
using UnityEngine;
[Serializable]
public class Diff_Button_Handler_Mivolio : MonoBehaviour
{
	private Transform thisTransform;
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
	/// Set while AnimationEffect runs, so Update starts only one pulse at a time.
	/// </summary>
	private bool currentlyAnimating;
	public virtual void Start()
	{
		this.thisTransform = this.transform;
		this.currentlyAnimating = false;
	}
	
	public virtual void OnDestroy()
	{
	}
	
	public virtual void Update()
	{
		if (animateButton && !currentlyAnimating)
		{
			StartCoroutine(AnimationEffect());
		}
	}
	
	/// <summary>
	/// Grows x at 0.04 per second to 1.06 times its start, then shrinks to 1.01 times and snaps
	/// back; from x 1 that takes about 1.5 s and 1.25 s, with y copied from x at each step.
	/// </summary>
	public virtual IEnumerator AnimationEffect()
	{
		currentlyAnimating = true;
		Vector3 initScale = this.thisTransform.localScale;
		while (this.thisTransform.localScale.x < initScale.x * 1.06f)
		{
			yield return new WaitForFixedUpdate();
			{
				var scale = this.thisTransform.localScale;
				scale.x = scale.x + 0.04f * Time.deltaTime;
				this.thisTransform.localScale = scale;
			}
			{
				var scale = this.thisTransform.localScale;
				scale.y = scale.x;
				this.thisTransform.localScale = scale;
			}
		}

		while (this.thisTransform.localScale.x > initScale.x * 1.01f)
		{
			yield return new WaitForFixedUpdate();
			{
				var scale = this.thisTransform.localScale;
				scale.x = scale.x - 0.04f * Time.deltaTime;
				this.thisTransform.localScale = scale;
			}
			{
				var scale = this.thisTransform.localScale;
				scale.y = scale.x;
				this.thisTransform.localScale = scale;
			}
		}
		this.thisTransform.localScale = initScale;
		currentlyAnimating = false;
	}
	
	/// <summary>
	/// Returning IEnumerator lets Unity run this as a coroutine that waits out the delay; the
	/// status is checked again afterwards, so a dialog opened meanwhile cancels the action.
	/// </summary>
	public virtual IEnumerator OnMouseDown()
	{
		if (Diff_HUD_Manager.dialogDisplayStatus == 0)
		{
			if (soundSource && soundSource.GetComponent<AudioSource>())
			{
				soundSource.GetComponent<AudioSource>().PlayOneShot(soundClick);
			}
			StartCoroutine(this.ClickEffect());
			{
				yield return new WaitForSeconds(functionDelay);
			}
		}
		// When an options menu is assigned, the hint branch is never reached, whatever
		// functionName holds.
		if (OptionMenuTransform && Diff_HUD_Manager.dialogDisplayStatus == 0)
		{
			if (functionName.Equals("ToggleOptions"))
			{
				OptionMenuTransform.SetActive(true);
				Diff_HUD_Manager.dialogDisplayStatus = 1;
			}
		}
		else if (functionName.Equals("ActivateHints") && Diff_HUD_Manager.dialogDisplayStatus == 0)
		{
			if (Diff_HUD_Manager.dialogDisplayStatus == 0)
			{
				// adsCount is static, so presses add up across buttons: count 1 shows a hint and
				// loads an ad, and every later press opens the ads menu.
				Diff_HUD_Manager.adsCount++;
			}
			if (Diff_HUD_Manager.adsCount > 1)
			{
				if (AdsMenuTransform)
				{
					Diff_HUD_Manager.dialogDisplayStatus = 2;
					AdsMenuTransform.SetActive(true);
				}
			}
			else if (Diff_HUD_Manager.adsCount == 1)
			{
				GetComponent<Diff_HintController>()
					.ShowHint();
				GameObject.Find("AdMobObject")
					.GetComponent("admob_script")
					.SendMessage("StartLoadingIntersitialAd");
			}
		}
	}
	
	/// <summary>
	/// Jumps to 1.2 times (0.9 when reversed) and moves x back at 1 unit per second; from x 1 that
	/// is about 0.19 s (or 0.1 s) before the snap back.
	/// </summary>
	public virtual IEnumerator ClickEffect()
	{
		Vector3 initScale = this.thisTransform.localScale;
		if (!reverseClickEffect)
		{
			this.thisTransform.localScale = initScale * 1.2f;
			while (this.thisTransform.localScale.x > initScale.x * 1.01f)
			{
				yield return new WaitForFixedUpdate();
				{
					var scale = this.thisTransform.localScale;
					scale.x = scale.x - 1 * Time.deltaTime;
					this.thisTransform.localScale = scale;
				}
				{
					var scale = this.thisTransform.localScale;
					scale.y = scale.x;
					this.thisTransform.localScale = scale;
				}
			}
		}
		else
		{
			this.thisTransform.localScale = initScale * 0.9f;
			while (this.thisTransform.localScale.x < initScale.x * 1f)
			{
				yield return new WaitForFixedUpdate();
				{
					var scale = this.thisTransform.localScale;
					scale.x = scale.x + 1 * Time.deltaTime;
					this.thisTransform.localScale = scale;
				}
				{
					var scale = this.thisTransform.localScale;
					scale.y = scale.x;
					this.thisTransform.localScale = scale;
				}
			}
		}
		this.thisTransform.localScale = initScale;
	}
}
