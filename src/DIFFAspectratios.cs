/*
 * Lays out the scene once at start according to the screen's aspect ratio, read from the Camera on
 * the same GameObject. It first shrinks the second top bar and the bottom bar to zero scale. It
 * then applies at most one of three non-overlapping aspect bands. A band sets the camera's
 * orthographic size and fixed world positions and local scales for whichever of the four
 * transforms it covers, skipping any that are unassigned. Aspects outside every band keep the
 * inspector values for camera size, top bar and main scene, and the two shrunk bars stay hidden.
 */
using System;
using UnityEngine;
[Serializable]
public class DIFFAspectratios : MonoBehaviour
{
	/// <summary>
	/// Filled in Start from this GameObject; if the GameObject has no Camera, reading its aspect in
	/// Start throws.
	/// </summary>
	internal Camera cameraObject;
	public Transform topBarObject;
	public Transform topBar2Object;
	public Transform mainSceneObject;
	public Transform bottomBarObject;
	/// <summary>
	/// Width divided by height, read once in Start; later window resizes are not followed because
	/// nothing reads it again.
	/// </summary>
	private float aspect_ratio;
	
	public virtual void Start()
	{
		this.cameraObject = this.GetComponent<Camera>();
		this.aspect_ratio = this.cameraObject.aspect;
		// Unity's object test is false for an unassigned or destroyed reference, so each transform
		// can be left empty in the inspector.
		if (topBar2Object)
		{
			
			{
				// Transform.position returns a copy of the vector, so each axis is read, changed
				// and written back; the zero scale set below keeps this bar invisible unless a
				// band gives it a size.
				var RNvar0 = topBar2Object.position;
				RNvar0.x = 0;
				this.topBar2Object.position = RNvar0;
			}
			{
				var RNvar0 = topBar2Object.position;
				RNvar0.y = 0;
				this.topBar2Object.position = RNvar0;
			}
			{
				var RNvar0 = topBar2Object.position;
				RNvar0.z = 0;
				this.topBar2Object.position = RNvar0;
			}
			{
				var RNvar0 = topBar2Object.localScale;
				RNvar0.x = 0;
				this.topBar2Object.localScale = RNvar0;
			}
			{
				var RNvar0 = topBar2Object.localScale;
				RNvar0.y = 0;
				this.topBar2Object.localScale = RNvar0;
			}
			{
				var RNvar0 = topBar2Object.localScale;
				RNvar0.z = 0;
				this.topBar2Object.localScale = RNvar0;
			}
		}
		// Same shrinking for the bottom bar, except that it is parked at z = -20.
		if (bottomBarObject)
		{
			
			{
				var RNvar2 = bottomBarObject.position;
				RNvar2.x = 0;
				this.bottomBarObject.position = RNvar2;
			}
			{
				var RNvar2 = bottomBarObject.position;
				RNvar2.y = 0;
				this.bottomBarObject.position = RNvar2;
			}
			{
				var RNvar2 = bottomBarObject.position;
				RNvar2.z = -20;
				this.bottomBarObject.position = RNvar2;
			}
			{
				var RNvar2 = bottomBarObject.localScale;
				RNvar2.x = 0;
				this.bottomBarObject.localScale = RNvar2;
			}
			{
				var RNvar2 = bottomBarObject.localScale;
				RNvar2.y = 0;
				this.bottomBarObject.localScale = RNvar2;
			}
			{
				var RNvar2 = bottomBarObject.localScale;
				RNvar2.z = 0;
				this.bottomBarObject.localScale = RNvar2;
			}
		}
		// Rounds to two decimals and compares with 2.00, so this band takes every aspect of about
		// 1.995 or more: 1.996 rounds to 2.00 and enters, while 1.994 rounds to 1.99 and does not.
		if (!(Mathf.Round(this.aspect_ratio * 100f) / 100f < Mathf.Round(200f) / 100f))
		{
			// Orthographic size is half the visible height in world units, so 372.2 shows 744.4
			// units tall and, at aspect 2.0, about 1488.8 units wide.
			this.cameraObject.orthographicSize = 372.2f;
			if (topBarObject)
			{
				
				{
					var RNvar4 = topBarObject.position;
					RNvar4.x = 945f;
					this.topBarObject.position = RNvar4;
				}
				{
					var RNvar4 = topBarObject.position;
					RNvar4.y = -222f;
					this.topBarObject.position = RNvar4;
				}
				{
					var RNvar4 = topBarObject.position;
					RNvar4.z = -20f;
					this.topBarObject.position = RNvar4;
				}
				{
					var RNvar4 = topBarObject.localScale;
					RNvar4.x = 158f;
					this.topBarObject.localScale = RNvar4;
				}
				{
					var RNvar4 = topBarObject.localScale;
					RNvar4.y = 63.2f;
					this.topBarObject.localScale = RNvar4;
				}
				{
					var RNvar4 = topBarObject.localScale;
					RNvar4.z = 1f;
					this.topBarObject.localScale = RNvar4;
				}
			}
			if (mainSceneObject)
			{
				
				{
					var RNvar6 = mainSceneObject.position;
					RNvar6.x = 11f;
					this.mainSceneObject.position = RNvar6;
				}
				{
					var RNvar6 = mainSceneObject.position;
					RNvar6.y = -49f;
					this.mainSceneObject.position = RNvar6;
				}
				{
					var RNvar6 = mainSceneObject.position;
					RNvar6.z = 200f;
					this.mainSceneObject.position = RNvar6;
				}
				{
					var RNvar6 = mainSceneObject.localScale;
					RNvar6.x = 1.108f;
					this.mainSceneObject.localScale = RNvar6;
				}
				{
					var RNvar6 = mainSceneObject.localScale;
					RNvar6.y = 1.001f;
					this.mainSceneObject.localScale = RNvar6;
				}
				{
					var RNvar6 = mainSceneObject.localScale;
					RNvar6.z = 1f;
					this.mainSceneObject.localScale = RNvar6;
				}
			}
			// Only this band and the 1.39 to 1.5 band give the second top bar and the bottom bar a
			// nonzero scale, undoing the shrinking at the top of Start.
			if (topBar2Object)
			{
				
				{
					var RNvar8 = topBar2Object.position;
					RNvar8.x = 1657f;
					this.topBar2Object.position = RNvar8;
				}
				{
					var RNvar8 = topBar2Object.position;
					RNvar8.y = -549f;
					this.topBar2Object.position = RNvar8;
				}
				{
					var RNvar8 = topBar2Object.position;
					RNvar8.z = -400f;
					this.topBar2Object.position = RNvar8;
				}
				{
					var RNvar8 = topBar2Object.localScale;
					RNvar8.x = 15f;
					this.topBar2Object.localScale = RNvar8;
				}
				{
					var RNvar8 = topBar2Object.localScale;
					RNvar8.y = 300f;
					this.topBar2Object.localScale = RNvar8;
				}
				{
					var RNvar8 = topBar2Object.localScale;
					RNvar8.z = 1f;
					this.topBar2Object.localScale = RNvar8;
				}
			}
			if (bottomBarObject)
			{
				
				{
					var RNvar10 = bottomBarObject.position;
					RNvar10.x = 233f;
					this.bottomBarObject.position = RNvar10;
				}
				{
					var RNvar10 = bottomBarObject.position;
					RNvar10.y = -533f;
					this.bottomBarObject.position = RNvar10;
				}
				{
					var RNvar10 = bottomBarObject.position;
					RNvar10.z = -400f;
					this.bottomBarObject.position = RNvar10;
				}
				{
					var RNvar10 = bottomBarObject.localScale;
					RNvar10.x = 15f;
					this.bottomBarObject.localScale = RNvar10;
				}
				{
					var RNvar10 = bottomBarObject.localScale;
					RNvar10.y = 300f;
					this.bottomBarObject.localScale = RNvar10;
				}
				{
					var RNvar10 = bottomBarObject.localScale;
					RNvar10.z = 1f;
					this.bottomBarObject.localScale = RNvar10;
				}
			}
		}
		// Strict bounds on the unrounded value: 1.85 enters, while 16:9 (about 1.778), exactly 1.8
		// and anything from 1.9 up to the wide band match no band.
		if (this.aspect_ratio > 1.8f && this.aspect_ratio < 1.9f)
		{
			// Smaller than the wide band's size, so objects look larger; this band leaves the
			// second top bar and the bottom bar shrunk to zero.
			this.cameraObject.orthographicSize = 356.27f;
			if (topBarObject)
			{
				
				{
					var RNvar12 = topBarObject.position;
					RNvar12.x = 947f;
					this.topBarObject.position = RNvar12;
				}
				{
					var RNvar12 = topBarObject.position;
					RNvar12.y = -222f;
					this.topBarObject.position = RNvar12;
				}
				{
					var RNvar12 = topBarObject.position;
					RNvar12.z = -20f;
					this.topBarObject.position = RNvar12;
				}
				{
					var RNvar12 = topBarObject.localScale;
					// Top bar width follows the bands: 158 in the wide band, 155.2 here and 148.4
					// in the narrowest.
					RNvar12.x = 155.2f;
					this.topBarObject.localScale = RNvar12;
				}
				{
					var RNvar12 = topBarObject.localScale;
					RNvar12.y = 63.2f;
					this.topBarObject.localScale = RNvar12;
				}
				{
					var RNvar12 = topBarObject.localScale;
					RNvar12.z = 1f;
					this.topBarObject.localScale = RNvar12;
				}
			}
			if (mainSceneObject)
			{
				
				{
					var RNvar14 = mainSceneObject.position;
					// Main scene x moves right as the band narrows, 11, 28 and 68 across the three
					// bands, while its x scale goes 1.108, 1.092 and 1.05.
					RNvar14.x = 28f;
					this.mainSceneObject.position = RNvar14;
				}
				{
					var RNvar14 = mainSceneObject.position;
					RNvar14.y = -50f;
					this.mainSceneObject.position = RNvar14;
				}
				{
					var RNvar14 = mainSceneObject.position;
					RNvar14.z = 200f;
					this.mainSceneObject.position = RNvar14;
				}
				{
					var RNvar14 = mainSceneObject.localScale;
					RNvar14.x = 1.092f;
					this.mainSceneObject.localScale = RNvar14;
				}
				{
					var RNvar14 = mainSceneObject.localScale;
					RNvar14.y = 1.001f;
					this.mainSceneObject.localScale = RNvar14;
				}
				{
					var RNvar14 = mainSceneObject.localScale;
					RNvar14.z = 1f;
					this.mainSceneObject.localScale = RNvar14;
				}
			}
		}
		// Also strict bounds: 4:3 (about 1.333) and exactly 1.5 match no band, while 1.45 enters.
		if (this.aspect_ratio > 1.39f && this.aspect_ratio < 1.5f)
		{
			// The largest of the three sizes, 908 units tall, so narrower screens see more height.
			this.cameraObject.orthographicSize = 454f;
			if (topBarObject)
			{
				
				{
					var RNvar16 = topBarObject.position;
					RNvar16.x = 947f;
					this.topBarObject.position = RNvar16;
				}
				{
					var RNvar16 = topBarObject.position;
					RNvar16.y = -222f;
					this.topBarObject.position = RNvar16;
				}
				{
					var RNvar16 = topBarObject.position;
					RNvar16.z = -20f;
					this.topBarObject.position = RNvar16;
				}
				{
					var RNvar16 = topBarObject.localScale;
					RNvar16.x = 148.4f;
					this.topBarObject.localScale = RNvar16;
				}
				{
					var RNvar16 = topBarObject.localScale;
					RNvar16.y = 60f;
					this.topBarObject.localScale = RNvar16;
				}
				{
					var RNvar16 = topBarObject.localScale;
					RNvar16.z = 1f;
					this.topBarObject.localScale = RNvar16;
				}
			}
			if (mainSceneObject)
			{
				
				{
					var RNvar18 = mainSceneObject.position;
					RNvar18.x = 68f;
					this.mainSceneObject.position = RNvar18;
				}
				{
					var RNvar18 = mainSceneObject.position;
					RNvar18.y = -50f;
					this.mainSceneObject.position = RNvar18;
				}
				{
					var RNvar18 = mainSceneObject.position;
					RNvar18.z = 200f;
					this.mainSceneObject.position = RNvar18;
				}
				{
					var RNvar18 = mainSceneObject.localScale;
					RNvar18.x = 1.05f;
					this.mainSceneObject.localScale = RNvar18;
				}
				{
					var RNvar18 = mainSceneObject.localScale;
					RNvar18.y = 1f;
					this.mainSceneObject.localScale = RNvar18;
				}
				{
					var RNvar18 = mainSceneObject.localScale;
					RNvar18.z = 1f;
					this.mainSceneObject.localScale = RNvar18;
				}
			}
			if (topBar2Object)
			{
				
				{
					var RNvar20 = topBar2Object.position;
					RNvar20.x = 1057f;
					this.topBar2Object.position = RNvar20;
				}
				{
					var RNvar20 = topBar2Object.position;
					RNvar20.y = -129f;
					this.topBar2Object.position = RNvar20;
				}
				{
					var RNvar20 = topBar2Object.position;
					RNvar20.z = 198f;
					this.topBar2Object.position = RNvar20;
				}
				{
					var RNvar20 = topBar2Object.localScale;
					// Here both bars are 300 wide and 50 tall, whereas the wide band makes them 15
					// wide and 300 tall.
					RNvar20.x = 300f;
					this.topBar2Object.localScale = RNvar20;
				}
				{
					var RNvar20 = topBar2Object.localScale;
					RNvar20.y = 50f;
					this.topBar2Object.localScale = RNvar20;
				}
				{
					var RNvar20 = topBar2Object.localScale;
					RNvar20.z = 1f;
					this.topBar2Object.localScale = RNvar20;
				}
			}
			if (bottomBarObject)
			{
				
				{
					var RNvar22 = bottomBarObject.position;
					// Same x as the second top bar, 1057, with y -967 against its -129, so the two
					// bars line up vertically.
					RNvar22.x = 1057f;
					this.bottomBarObject.position = RNvar22;
				}
				{
					var RNvar22 = bottomBarObject.position;
					RNvar22.y = -967f;
					this.bottomBarObject.position = RNvar22;
				}
				{
					var RNvar22 = bottomBarObject.position;
					RNvar22.z = 0;
					this.bottomBarObject.position = RNvar22;
				}
				{
					var RNvar22 = bottomBarObject.localScale;
					RNvar22.x = 300f;
					this.bottomBarObject.localScale = RNvar22;
				}
				{
					var RNvar22 = bottomBarObject.localScale;
					RNvar22.y = 50f;
					this.bottomBarObject.localScale = RNvar22;
				}
				{
					var RNvar22 = bottomBarObject.localScale;
					RNvar22.z = 1f;
					this.bottomBarObject.localScale = RNvar22;
				}
			}
		}
	}
}
