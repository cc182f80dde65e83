/*
 * Lays out a camera's UI bars and main scene once, in Start, to suit the screen's aspect ratio. It
 * reads the camera aspect a single time, hides the second top bar and the bottom bar, then runs
 * three independent range checks that each set an orthographic size and hard-coded positions and
 * scales. Every entry in customAspect whose ratio matches then writes its own values over the
 * result, in array order, so the last match wins. Later resolution changes are not picked up.
 */
using UnityEngine;

[System.Serializable]
public class HOGAspectRatios : MonoBehaviour {

	/// <summary>
	/// Filled in Start from a Camera on this same GameObject, so that component must be present.
	/// </summary>
	internal Camera cameraObject;
	public Transform topBarObject;
	public Transform topBar2Object;
	public Transform sideBarObject;
	public Transform mainSceneObject;
	public Transform bottomBarObject;
	/// <summary>
	/// Inspector-supplied layouts; an empty array leaves the hard-coded layout in place.
	/// </summary>
	public CustomAspects_MainPage[] customAspect;
	float aspect_ratio;

	public void Start ()
	{
		cameraObject = GetComponent<Camera>();
		aspect_ratio = cameraObject.aspect;		
		// Zero scale hides these two bars unless a later branch or a custom entry places them,
		// which the 1.8–1.9 branch never does.
		if (topBar2Object) 
		{
			topBar2Object.position = new Vector3(0f, 0f, 0f);
			topBar2Object.localScale = new Vector3(0f, 0f, 0f);
		}
		if (bottomBarObject) 
		{
			bottomBarObject.position = new Vector3(0f, 0f, -20f);
			bottomBarObject.localScale = new Vector3(0f, 0f, 0f);
		}
		// Rounds to two decimals and compares with 2.0, so 1.996 becomes 2.00 and takes this
		// branch, while 1.994 becomes 1.99 and does not.
		if (Mathf.Round(aspect_ratio * 100f) / 100f >= Mathf.Round(200f) / 100f)
		{
			cameraObject.orthographicSize = 356.27f;
			if (topBarObject) 
			{
				topBarObject.position = new Vector3(945f, -222f, -20f);
				topBarObject.localScale = new Vector3(158f, 63.2f, 1f);
			}
			if (sideBarObject) 
			{
				sideBarObject.position = new Vector3(1514f, -575.5f, 0f);
				sideBarObject.localScale = new Vector3(101f, 90f, 1f);
			}
			if (mainSceneObject) 
			{
				mainSceneObject.position = new Vector3(11f, -49f, 200f);
				mainSceneObject.localScale = new Vector3(1.108f, 1.001f, 1f);
			}
			if (topBar2Object) 
			{
				topBar2Object.position = new Vector3(1657f, -549f, -400f);
				topBar2Object.localScale = new Vector3(15f, 300f, 1f);
			}
			if (bottomBarObject) 
			{
				bottomBarObject.position = new Vector3(233f, -533f, -400f);
				bottomBarObject.localScale = new Vector3(15f, 300f, 1f);
			}
		}
		// The bounds are strict, so 16:9 (1.777) falls outside this range while 1.85 falls inside
		// it.
		if (aspect_ratio > 1.8f && aspect_ratio < 1.9f)
		{
			cameraObject.orthographicSize = 356.27f;
			if (topBarObject) 
			{
				topBarObject.position = new Vector3(947f, -222f, -20f);
				topBarObject.localScale = new Vector3(155.2f, 63.2f, 1f);
			}
			if (sideBarObject) 
			{
				sideBarObject.position = new Vector3(1507f, -575.5f, 0f);
				sideBarObject.localScale = new Vector3(100f, 90f, 1f);
			}
			if (mainSceneObject) 
			{
				mainSceneObject.position = new Vector3(28f, -50f, 200f);
				mainSceneObject.localScale = new Vector3(1.092f, 1.001f, 1f);
			}
		}
		// The bounds are strict, so 3:2 (exactly 1.5) and 4:3 (1.333) both miss this branch.
		if (aspect_ratio > 1.39f && aspect_ratio < 1.5f)
		{
			cameraObject.orthographicSize = 454f;
			if (topBarObject) 
			{
				topBarObject.position = new Vector3(947f, -222f, -20f);
				topBarObject.localScale = new Vector3(148.4f, 60f, 1f);
			}
			if (sideBarObject) 
			{
				sideBarObject.position = new Vector3(1486.8f, -576.5f, 0f);
				sideBarObject.localScale = new Vector3(91.4f, 90.1f, 1f);
			}
			if (mainSceneObject) 
			{
				mainSceneObject.position = new Vector3(68f, -50f, 200f);
				mainSceneObject.localScale = new Vector3(1.05f, 1f, 1f);
			}
			if (topBar2Object) 
			{
				topBar2Object.position = new Vector3(1057f, -129f, 198f);
				topBar2Object.localScale = new Vector3(300f, 50f, 1f);
			}
			if (bottomBarObject) 
			{
				bottomBarObject.position = new Vector3(1057f, -967f, 0f);
				bottomBarObject.localScale = new Vector3(300f, 50f, 1f);
			}
		}
		
		for (int i = 0; i < customAspect.Length; i++)
		{
			CustomAspects_MainPage custom = customAspect[i];
			// Both sides are rounded to one decimal, so a 1.777 camera and an entry of 16 by 9
			// both give 1.8 and match.
			if (Mathf.Round(aspect_ratio * 10f) / 10f == Mathf.Round(custom.aspect.x / custom.aspect.y * 10f) / 10f)
			{
				cameraObject.orthographicSize = custom.cameraSize;
				if (topBarObject) 
				{
					// Only x and y come from the entry; the bars keep z at -20, the side bar at 0
					// and the main scene at 400, which sets their depth order.
					topBarObject.position = new Vector3(custom.topBarPosition.x, custom.topBarPosition.y, -20f);
					topBarObject.localScale = new Vector3(custom.topBarScale.x, custom.topBarScale.y, custom.topBarScale.z);
				}
				if (topBar2Object) 
				{
					topBar2Object.position = new Vector3(custom.topBar2Position.x, custom.topBar2Position.y, -20f);
					topBar2Object.localScale = new Vector3(custom.topBar2Scale.x, custom.topBar2Scale.y, custom.topBar2Scale.z);
				}
				if (bottomBarObject) 
				{
					bottomBarObject.position = new Vector3(custom.bottomBarPosition.x, custom.bottomBarPosition.y, -20f);
					bottomBarObject.localScale = new Vector3(custom.bottomBarScale.x, custom.bottomBarScale.y, custom.bottomBarScale.z);
				}
				if (sideBarObject) 
				{
					sideBarObject.position = new Vector3(custom.sideBarPosition.x, custom.sideBarPosition.y, 0f);
					sideBarObject.localScale = new Vector3(custom.sideBarScale.x, custom.sideBarScale.y, custom.sideBarScale.z);
				}
				if (mainSceneObject) 
				{
					mainSceneObject.position = new Vector3(custom.mainScenePosition.x, custom.mainScenePosition.y, 400f);
					mainSceneObject.localScale = new Vector3(custom.mainSceneScale.x, custom.mainSceneScale.y, custom.mainSceneScale.z);
				}
			}
		}
	}
}
