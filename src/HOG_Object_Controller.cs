using UnityEngine;

/// <summary>
/// Sits on each hidden object: a tap hands the object to the GameManager, which decides whether
/// it counts as found.
/// </summary>
public class HOG_Object_Controller : MonoBehaviour
{
	private GameManager gameManager;
	
	void Start()
	{
		gameManager = (GameManager)FindObjectOfType(typeof(GameManager));
	}
	
	void OnMouseDown()
	{
		gameManager.ObjectFound(gameObject);
	}
}
