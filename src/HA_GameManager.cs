using UnityEngine;

/// <summary>
/// Has no behaviour: the constructor, Start and Update are all empty.
/// </summary>
public class HA_GameManager : MonoBehaviour
{
	public HA_GameManager()
	{
	}
	
	
	void Start ()
	{
	}
	
	// Update is called once per frame
	
	void Update ()
	{
	
	}
}
