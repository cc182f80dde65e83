/*
 * Shows a level's saved star rating on a level map. At Start it builds a PlayerPrefs key from
 * levelNumber and the puzzle type, reads the count, and keeps that many of five star objects
 * visible while hiding the lock.
 */
using UnityEngine;

[System.Serializable]
public class LevelMapStarsLoader : MonoBehaviour {
	
	public int levelNumber;
	
	public GameObject star5GameObject;
	public GameObject star4GameObject;
	public GameObject star3GameObject;
	public GameObject star2GameObject;
	public GameObject star1GameObject;
	public GameObject lockGameObject;
	
	private int starsCount;
	
	public void Start(){
		// Each mode offsets levelNumber in place to form the key: type 1 adds 22 from level 23 up
		// (25 reads key "47"), type 2 always adds 48 (3 reads "51"), and type 3 adds 22 below 23
		// (5 reads "27"). Any other type leaves starsCount at 0.
		if(GameModeUtils2.PuzzleTypeJS==1)
		 {
			if(levelNumber < 23)
				starsCount = PlayerPrefs.GetInt(levelNumber.ToString(),0);
		    else
		    {
				levelNumber += 22;
				starsCount = PlayerPrefs.GetInt(levelNumber.ToString(),0);	
		    }
		
		  }
		else if (GameModeUtils2.PuzzleTypeJS==2) {
			levelNumber += 48;
			starsCount = PlayerPrefs.GetInt(levelNumber.ToString(),0);	
		} 
		else if(GameModeUtils2.PuzzleTypeJS==3)
		{
			if(levelNumber < 23)
				levelNumber = levelNumber +22; 
			starsCount = PlayerPrefs.GetInt(levelNumber.ToString(),0);
		}
	
		// All stars are shown first and then hidden from the top down; a count of 5, or any value
		// outside 0 to 4, leaves all five visible.
		star1GameObject.SetActive(true);
		star2GameObject.SetActive(true);
		star3GameObject.SetActive(true);							
		star4GameObject.SetActive(true);
		star5GameObject.SetActive(true);
		lockGameObject.SetActive(false);
		
		if(starsCount == 4){
			star5GameObject.SetActive(false);
		}
		else if(starsCount == 3){
			star5GameObject.SetActive(false);
			star4GameObject.SetActive(false);
		}
		else if(starsCount == 2){
			star5GameObject.SetActive(false);
			star4GameObject.SetActive(false);
			star3GameObject.SetActive(false);
		}
		else if(starsCount == 1){
			star5GameObject.SetActive(false);
			star4GameObject.SetActive(false);
			star3GameObject.SetActive(false);
			star2GameObject.SetActive(false);
		}
		else if(starsCount == 0){
			star5GameObject.SetActive(false);
			star4GameObject.SetActive(false);
			star3GameObject.SetActive(false);
			star2GameObject.SetActive(false);
			star1GameObject.SetActive(false);
		}
	}
}
