using System.Collections.Generic;

/// <summary>
/// Snapshot of a game in play. Its values are public fields so that ES2 writes them.
/// </summary>
public class SavedGame
{
	public int LevelIndex;
	public int Score;
	public int HeatPoint;
	public int LeftTime;
	public int TotalTime;
	public VectorTable Size;
	public List<SavedAnimal> Animals = new List<SavedAnimal>();

	public SavedGame(PikachuGameViewModel game)
	{
		LevelIndex = game.LevelIndex;
		Score = game.Score;
		HeatPoint = game.HeatPoint;
		LeftTime = game.LeftTime;
		TotalTime = game.TotalTime;
		Size = game.Table.Size;
		foreach (var animal in game.Table.Animals)
		{
			Animals.Add(new SavedAnimal { Type = animal.Type, Position = animal.Position, Alive = animal.Alive });
		}
	}

	public class SavedAnimal
	{
		public int Type;
		public VectorTable Position;
		public Alive Alive;
	}
}
