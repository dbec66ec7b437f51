using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the container are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with no scene and its own data folder.</summary>
public abstract class SceneTest : IDisposable
{
    protected SceneTest()
    {
        Engine.Clear();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    }

    public void Dispose() => Engine.Clear();

    /// <summary>Loads a scene as the host does: an inactive root holding the scene manager, made active.</summary>
    protected static PikachuGameViewModel StartScene()
    {
        Engine.Clear();
        var root = new GameObject("Scene");
        root.SetActive(false);
        root.AddComponent<MainSceneManagerBase>();
        root.SetActive(true);
        return GameManager.Container.Resolve<PikachuGameViewModel>("PikachuGame");
    }

    /// <summary>Lays a board through Restore: one string a row from y = 0, a digit a tile's type, '.' no tile.</summary>
    protected static void Lay(PikachuGameViewModel game, string rows)
    {
        var lines = rows.Split('|');
        var saved = new SavedGame(game) { Size = new VectorTable(lines[0].Length, lines.Length) };
        saved.Animals.Clear();
        for (int y = 0; y < lines.Length; ++y)
            for (int x = 0; x < lines[y].Length; ++x)
                if (lines[y][x] != '.')
                    saved.Animals.Add(new SavedGame.SavedAnimal { Type = lines[y][x] - '0', Position = new VectorTable(x, y) });
        game.Table.Restore.Execute(saved);
    }

    protected static AnimalViewModel Tile(PikachuGameViewModel game, int x, int y) =>
        game.Table.Animals.Single(a => a.Position.x == x && a.Position.y == y);

    protected static void Wait(float seconds)
    {
        for (float t = 0f; t < seconds; t += 0.25f)
            Engine.RunFrame(0.25f);
    }
}
