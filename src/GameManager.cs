using UnityEngine;

/// <summary>
/// The hidden-object level's state: the objects still to find, the clock and the game state that
/// the HUD and the buttons read and set.
/// </summary>
[System.Serializable]
public class GameManager : MonoBehaviour
{
	public ListElement[] objectsToFind;
	
	/* Seconds to find everything; 0 means no timer */
	public int allottedTime;
	
	/* 0 while no dialog is open */
	public int dialogDisplayStatus;
	
	/* Hint presses counted toward the ads menu */
	public int adsCount;
	
	private TriggeredAction triggeredAction;
	private int remainingObjectsNum;
	private float endTime;
	private Vector3 lastFoundObjectPosition;
	
	void Start()
	{
		remainingObjectsNum = objectsToFind.Length;
		triggeredAction = TriggeredAction.Game_PreStart;
	}
	
	void LateUpdate()
	{
		// Game_PreStart, set at the start and by every menu, starts the clock again. Won, lost and
		// paused stay as they are.
		if (triggeredAction == TriggeredAction.Game_PreStart)
		{
			endTime = Time.time + allottedTime;
			triggeredAction = TriggeredAction.None;
		}
		else if (triggeredAction == TriggeredAction.None || triggeredAction == TriggeredAction.Hint_Activated)
		{
			if (allottedTime > 0 && Time.time >= endTime)
				triggeredAction = TriggeredAction.Game_Lost;
			else if (remainingObjectsNum == 0)
				triggeredAction = TriggeredAction.Game_Won;
		}
	}
	
	/// <summary>
	/// While no dialog is open, a listed object still in the scene is found: it and its side bar
	/// entry are hidden. Any other object is ignored.
	/// </summary>
	public void ObjectFound(GameObject foundObject)
	{
		if (dialogDisplayStatus != 0 || !foundObject.activeSelf)
			return;
		foreach (ListElement element in objectsToFind)
		{
			if (element.objectId == foundObject.name)
			{
				lastFoundObjectPosition = foundObject.transform.position;
				foundObject.SetActive(false);
				element.hudObject.SetActive(false);
				remainingObjectsNum--;
				return;
			}
		}
	}
	
	public TriggeredAction GetTriggeredAction()
	{
		return triggeredAction;
	}
	
	public void SetTriggeredAction(TriggeredAction action)
	{
		triggeredAction = action;
	}
	
	public Vector3 GetLastFoundObjectPosition()
	{
		return lastFoundObjectPosition;
	}
	
	public int GetRemainingObjectsNum()
	{
		return remainingObjectsNum;
	}
	
	public int GetTotalObjectsNum()
	{
		return objectsToFind.Length;
	}
	
	/* Whole seconds left on the clock */
	public int GetRemainingTime()
	{
		return (int)(endTime - Time.time);
	}
}
