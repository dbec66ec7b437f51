/// <summary>
/// Whether a game is in play; a new game model starts in Menu.
/// </summary>
public enum GameState
{
	Menu,
	Playing
}
