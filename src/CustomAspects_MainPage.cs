/*
 * A serializable layout for one screen aspect, holding the camera size and the positions and
 * scales of the main scene, both top bars, the bottom bar and the side bar. The constructor
 * defaults to 16:9, size 5, zero positions and unit scales, and an entry keeps every default it
 * does not override.
 */
using UnityEngine;

[System.Serializable]
public class CustomAspects_MainPage {
	public Vector2 aspect;
	public float cameraSize;
	public Vector3 mainScenePosition; public Vector3 mainSceneScale;
	public Vector3 topBarPosition; public Vector3 topBarScale;
	public Vector3 topBar2Position; public Vector3 topBar2Scale;
	public Vector3 bottomBarPosition; public Vector3 bottomBarScale;
	public Vector3 sideBarPosition; public Vector3 sideBarScale;
	
	public CustomAspects_MainPage(){
		this.aspect = new Vector2(16, 9);
		cameraSize = 5;
		mainScenePosition = Vector3.zero;
		mainSceneScale = new Vector3(1, 1, 1);
		topBarPosition = Vector3.zero; topBarScale = new Vector3(1, 1, 1);
		topBar2Position = Vector3.zero; topBar2Scale = new Vector3(1, 1, 1);
		bottomBarPosition = Vector3.zero; bottomBarScale = new Vector3(1, 1, 1);
		sideBarPosition = Vector3.zero; sideBarScale = new Vector3(1, 1, 1);
	}
}
