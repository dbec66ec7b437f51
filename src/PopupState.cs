/// <summary>
/// The popup open over the game; None when no popup is open.
/// </summary>
public enum PopupState
{
	None,
	Welcome,
	LevelUp,
	GameOver,
	Paused,
	ConfirmQuit,
	HighScores,
	ConfirmShuffle,
	ConfirmSuggest,
	ConfirmMoreTime,
	PickLevel
}
