using UnityEngine;

/// <summary>
/// A tap zooms the camera in to half its size and the next tap back out, while zoom is enabled.
/// Menus and dialogs send ReturnToNormalState, DisableZoomFunction and EnableZoomFunction.
/// </summary>
public class Zoom_Button_Handler : MonoBehaviour
{
	public Camera zoomCamera;
	
	private float normalSize;
	private bool zoomed;
	private bool zoomEnabled = true;
	
	void OnMouseDown()
	{
		if (!zoomEnabled)
			return;
		if (zoomed)
			ReturnToNormalState();
		else
		{
			zoomed = true;
			normalSize = zoomCamera.orthographicSize;
			zoomCamera.orthographicSize = normalSize / 2;
		}
	}
	
	void ReturnToNormalState()
	{
		if (zoomed)
			zoomCamera.orthographicSize = normalSize;
		zoomed = false;
	}
	
	void DisableZoomFunction()
	{
		zoomEnabled = false;
	}
	
	void EnableZoomFunction()
	{
		zoomEnabled = true;
	}
}
