/// <summary>
/// The game state that GameManager holds and that the HUD and the buttons read and set.
/// </summary>
public enum TriggeredAction
{
	None,
	Game_PreStart,
	Game_Paused,
	Game_Won,
	Game_Lost,
	Hint_Activated
}
