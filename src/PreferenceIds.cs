/// <summary>
/// Keys of the values kept in PlayerPrefs.
/// </summary>
public static class PreferenceIds
{
	public const string BEST_SCORE = "BestScore";
	public const string BEST_LEVEL_INDEX = "BestLevelIndex";
	public const string IS_SOUND_ON = "IsSoundOn";
	public const string IS_RATED = "IsRated";
}
