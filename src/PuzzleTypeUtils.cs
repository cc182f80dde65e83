using UnityEngine;

/// <summary>
/// Records the puzzle type chosen on the main menu, numbered as GameModeUtils2.PuzzleTypeJS:
/// 1 hidden objects, 2 spot the differences, 3 jigsaw puzzles.
/// </summary>
public class PuzzleTypeUtils : MonoBehaviour
{
	public int puzzleType;
	
	void SetForHiddenObjects()
	{
		puzzleType = 1;
	}
	
	void SetForSpotDifferences()
	{
		puzzleType = 2;
	}
	
	void SetForJigsawPuzzles()
	{
		puzzleType = 3;
	}
}
