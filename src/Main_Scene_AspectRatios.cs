/*
 * Lays out a scene for the screen shape of the camera on the same GameObject, once, in Start. It
 * does this by setting the orthographic size and the positions and scales of up to four assigned
 * transforms. Both side bars are first collapsed to zero scale. Three built-in aspect ranges then
 * apply hard-coded layouts. Last, every matching inspector-supplied CustomAspects entry overrides
 * them in array order.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Main_Scene_AspectRatios : MonoBehaviour {
	/// <summary>
	/// Filled in Start, which needs a Camera component on this GameObject.
	/// </summary>
	internal UnityEngine.Camera cameraObject;
	public Transform mainSceneObject;
	public Transform topBarObject;
	public Transform bottomBarObject;
	public Transform topBar2Object;
	public CustomAspects[] customAspect;
	/// <summary>
	/// Read once in Start, so later window resizes do not re-run the layout.
	/// </summary>
	private float aspect_ratio;
	
	public void Start() {
		cameraObject = this.GetComponent<UnityEngine.Camera>();
		aspect_ratio = cameraObject.aspect;
		
		// Zero scale hides the bar; for aspects that no branch matches it stays hidden.
		if (topBar2Object != null) {
			topBar2Object.position = new Vector3(0f, 0f, 0f);
			topBar2Object.localScale = new Vector3(0f, 0f, 0f);
		}

		if (bottomBarObject != null) {
			bottomBarObject.position = new Vector3(0f, 0f, -20f);
			bottomBarObject.localScale = new Vector3(0f, 0f, 0f);
		}

		// Rounds to two decimals before comparing with 2.00. For example, an aspect of 1.996
		// becomes 2.00 and takes this wide layout, while 1.994 becomes 1.99 and does not.
		if (!((Mathf.Round(aspect_ratio*100f)/100f) < (Mathf.Round(200f)/100f))) {
			cameraObject.orthographicSize = 3.7f;
			if (topBarObject != null) {
				topBarObject.position = new Vector3(0f, 6.04f, 0f);
				topBarObject.localScale = new Vector3(1f, 1f, 1f);
			}

			if (mainSceneObject != null) {
				mainSceneObject.position = new Vector3(0.13f, -0.027f, 0f);
				mainSceneObject.localScale = new Vector3(1.092f, 1.018f, 1f);
			}

			if (topBar2Object != null) {
				topBar2Object.position = new Vector3(7.785f, 1.63f, 10f);
				topBar2Object.localScale = new Vector3(0.3f, 4f, 1f);
			}

			if (bottomBarObject != null) {
				bottomBarObject.position = new Vector3(-7.785f, 1.63f, 10f);
				bottomBarObject.localScale = new Vector3(0.3f, 4f, 1f);
			}
		}

		// Both bounds are exclusive, and none of the three built-in ranges overlap, so at most one
		// built-in layout runs.
		if ((aspect_ratio > 1.8f) && (aspect_ratio < 1.9f)) {
			cameraObject.orthographicSize = 3.7f;
			if (topBarObject != null) {
				topBarObject.position = new Vector3(0f, 6.04f, 0f);
				topBarObject.localScale = new Vector3(1f, 1f, 1f);
			}

			if (mainSceneObject != null) {
				mainSceneObject.position = new Vector3(0.13f, -0.027f, 0f);
				mainSceneObject.localScale = new Vector3(1.071f, 1.018f, 1f);
			}

			if (topBar2Object != null) {
				topBar2Object.position = new Vector3(7.72f, 1.63f, 10f);
				topBar2Object.localScale = new Vector3(0.3f, 4f, 1f);
			}

			if (bottomBarObject != null) {
				bottomBarObject.position = new Vector3(-7.72f, 1.63f, 10f);
				bottomBarObject.localScale = new Vector3(0.3f, 4f, 1f);
			}
		}

		// In this range the bottom bar moves to sit below the scene, matching the wide, flat top
		// bar, instead of standing at the side.
		if ((aspect_ratio > 1.39f) && (aspect_ratio < 1.5f)) {
			cameraObject.orthographicSize = 4.93f;
			if (topBarObject != null) {
				topBarObject.position = new Vector3(0.02f, 5.58f, 0f);
				topBarObject.localScale = new Vector3(4f, 0.6f, 1f);
			}

			if (mainSceneObject != null) {
				mainSceneObject.position = new Vector3(0.13f, -0.027f, 0f);
				mainSceneObject.localScale = new Vector3(1.071f, 1.04f, 1f);
			}

			if (topBar2Object != null) {
				topBar2Object.position = new Vector3(7.72f, 1.63f, 10f);
				topBar2Object.localScale = new Vector3(0.3f, 4f, 1f);
			}

			if (bottomBarObject != null) {
				bottomBarObject.position = new Vector3(0.02f, -3.52f, 10f);
				bottomBarObject.localScale = new Vector3(4f, 0.6f, 1f);
			}
		}

		// No loop exit is taken on a match, so a later matching entry overwrites an earlier one.
		// The top bar 2 transform is never set here.
		for (int index = 0; index < customAspect.Length; index++) {
			CustomAspects custom = customAspect[index];
			// Both sides are compared at one decimal. For example, an entry of 16 by 9 gives
			// 1.777, which becomes 1.8 and matches a camera aspect of 1.78.
			if ((Mathf.Round(cameraObject.aspect*10f)/10f) == Mathf.Round(custom.aspect.x/custom.aspect.y*10f)/10f) {
				cameraObject.orthographicSize = custom.cameraSize;
				if (mainSceneObject != null) {
					mainSceneObject.position = new Vector3(custom.mainScenePosition.x, custom.mainScenePosition.y, custom.mainScenePosition.z);
					mainSceneObject.localScale = new Vector3(custom.mainSceneScale.x, custom.mainSceneScale.y, custom.mainSceneScale.z);
				}

				if (topBarObject != null) {
					topBarObject.position = new Vector3(custom.topBarPosition.x, custom.topBarPosition.y, custom.topBarPosition.z);
					topBarObject.localScale = new Vector3(custom.topBarScale.x, custom.topBarScale.y, custom.topBarScale.z);
				}

				if (bottomBarObject != null) {
					bottomBarObject.position = new Vector3(custom.botBarPosition.x, custom.botBarPosition.y, custom.botBarPosition.z);
					bottomBarObject.localScale = new Vector3(custom.botBarScale.x, custom.botBarScale.y, custom.botBarScale.z);
				}
			}
		}
	}
}
