/*
 * Holds one serializable layout preset: an aspect ratio, a camera size, and positions and scales
 * for a main scene and top and bottom bars, defaulting to 16:9, size 5, zero positions and unit
 * scales.
 */
using UnityEngine;

[System.Serializable]
public class CustomAspects {
	public Vector2 aspect;
	public float cameraSize;
	public Vector3 mainScenePosition; public Vector3 mainSceneScale;
	public Vector3 topBarPosition; public Vector3 topBarScale;
	public Vector3 botBarPosition; public Vector3 botBarScale;
	
	public CustomAspects(){
		this.aspect = new Vector2(16, 9);
		cameraSize = 5;
		mainScenePosition = Vector3.zero;
		mainSceneScale = new Vector3(1, 1, 1);
		topBarPosition = Vector3.zero; topBarScale = new Vector3(1, 1, 1);
		botBarPosition = Vector3.zero; botBarScale = new Vector3(1, 1, 1);
	}
}
