/// <summary>
/// Holds two static values, a float flag and an int, with no logic.
/// </summary>
public class GameModeUtils2
{
	static public float rate_btn_flag = 0;
	
	static public int PuzzleTypeJS;
}
