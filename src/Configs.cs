/// <summary>
/// The game's levels: 49 tables of 16 x 9 cells with 36 animal types; the first lasts 600 seconds
/// and each next one 10 seconds less.
/// </summary>
public static class Configs
{
	public static readonly Level[] LEVELS = CreateLevels();

	static Level[] CreateLevels()
	{
		var levels = new Level[49];
		for (int i = 0; i < levels.Length; ++i)
		{
			levels[i] = new Level(new VectorTable(16, 9), 36, 600 - 10 * i);
		}
		return levels;
	}
}
