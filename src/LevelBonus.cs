/// <summary>
/// What passing a level awards. Only the heart bonus is granted; the level and time bonuses stay 0.
/// </summary>
public class LevelBonus
{
	public int LevelIndex;
	public int LevelIndexBonus;
	public int LeftTimeBonus;
	public int HeartPointBonus;

	public LevelBonus(int heartPointBonus, int levelIndex)
	{
		HeartPointBonus = heartPointBonus;
		LevelIndex = levelIndex;
	}
}
