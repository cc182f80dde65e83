using UnityEngine;

/// <summary>
/// The hint marker: PointOut moves it onto the first object of the GameManager's list that is
/// still in the scene, and shows it.
/// </summary>
public class Hint : MonoBehaviour
{
	public void PointOut()
	{
		GameManager gameManager = (GameManager)FindObjectOfType(typeof(GameManager));
		foreach (ListElement element in gameManager.objectsToFind)
		{
			GameObject target = GameObject.Find(element.objectId);
			if (target)
			{
				transform.position = target.transform.position;
				gameObject.SetActive(true);
				return;
			}
		}
	}
}
