/*
 * Drives the board rules through the game model alone. Each test starts a scene and deals a board
 * with NewGame or lays one by hand through Lay and Restore. It then checks tiles with their Check
 * commands and reads back tile flags, score, hearts, popups and the table's matched way, which Way
 * flattens into one string.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests : SceneTest
{
    /// <summary>
    /// Positions print as "(x, y)", so a way reads like "(0, 0) (2, 0)" and a theory can compare a
    /// whole path at once.
    /// </summary>
    static string Way(PikachuGameViewModel game) => string.Join(" ", game.Table.MatchedWay.Positions);

    [Fact]
    public void ANewGameDealsAFullBoard()
    {
        var game = StartScene();
        game.NewGame.Execute();
        var animals = game.Table.Animals.ToList();

        Assert.Equal(144, animals.Count);
        Assert.Equal(144, animals.Select(a => a.Position).Distinct().Count());
        Assert.All(animals, a => Assert.True(a.Position.x < 16 && a.Position.y < 9 && a.Active && a.Alive == Alive.Alive));
        Assert.Equal(Enumerable.Repeat(4, 36), animals.GroupBy(a => a.Type).Select(g => g.Count()));
    }

    [Fact]
    public void CheckingClearsOnlyALinkedPairOfOneType()
    {
        var game = StartScene();
        // Row y = 0 holds two 1s around an empty cell. Each 4, at (1, 2) and (1, 4), is walled in
        // by 3s at its sides and 2s above and below, so the two cannot link.
        Lay(game, "1.1|222|343|222|343");

        // Checking an unlinkable pair leaves only the newer tile checked and scores nothing.
        Tile(game, 1, 2).Check.Execute();
        Tile(game, 1, 4).Check.Execute();
        Assert.False(Tile(game, 1, 2).IsChecked);
        Assert.True(Tile(game, 1, 4).IsChecked);

        // A tile of another type takes over the check instead of pairing.
        Tile(game, 0, 2).Check.Execute();
        Assert.False(Tile(game, 1, 4).IsChecked);
        Assert.True(Tile(game, 0, 2).IsChecked);
        Assert.Equal(0, game.Score);

        // The 1s link straight through the empty (1, 0) with no turn. Both start dying, the score
        // rises by 10, and that score is stored as the best.
        Tile(game, 0, 0).Check.Execute();
        Tile(game, 2, 0).Check.Execute();
        Assert.Equal(Alive.Dying, Tile(game, 0, 0).Alive);
        Assert.Equal(Alive.Dying, Tile(game, 2, 0).Alive);
        Assert.Equal(10, game.Score);
        Assert.Equal(10, PlayerPrefs.GetInt(PreferenceIds.BEST_SCORE));
        Assert.Equal("(0, 0) (2, 0)", Way(game));
    }

    /// <summary>
    /// Rows are laid from y = 0, so "1221|2332" links its 1s through y = -1, one step outside the
    /// board. In the last case the route through the gaps, down, right, up and right again, needs
    /// three turns.
    /// </summary>
    [Theory]
    [InlineData("1..1", "(0, 0) (3, 0)")]
    [InlineData("1.|21", "(0, 0) (1, 0) (1, 1)")]
    [InlineData("1.2|3.1", "(0, 0) (1, 0) (1, 1) (2, 1)")]
    [InlineData("1221|2332", "(0, 0) (0, -1) (3, -1) (3, 0)")]
    [InlineData("222|212|222|212|222", null)]
    [InlineData("9999999|918..19|9.8.8.9|9...8.9|9999999", null)]
    public void AWayHasAtMostTwoTurnsThroughEmptyCells(string rows, string way)
    {
        var game = StartScene();
        Lay(game, rows);
        var ones = game.Table.Animals.Where(a => a.Type == 1).ToList();
        ones[0].Check.Execute();
        ones[1].Check.Execute();

        Assert.Equal(way != null, ones[1].Alive == Alive.Dying);
        if (way != null) Assert.Equal(way, Way(game));
    }

    [Fact]
    public void ClearingTheBoardPassesTheLevel()
    {
        var game = StartScene();
        game.NewGame.Execute();
        Lay(game, "1.1");
        Tile(game, 0, 0).Check.Execute();
        Tile(game, 2, 0).Check.Execute();

        // Clearing the last pair opens the level-up popup and pays one heart, 15 + 1 = 16. The
        // countdown halts, so two seconds later 600 still remains.
        Assert.Equal(PopupState.LevelUp, game.CurrentPopup);
        Assert.Equal(0, game.LevelBonus.LevelIndex);
        Assert.Equal(1, game.LevelBonus.HeartPointBonus);
        Assert.Equal(16, game.HeatPoint);
        Wait(2f);
        Assert.Equal(600, game.LeftTime);

        // The next level starts with ten seconds less, 600 - 10 = 590, and a full new deal. From
        // level index 48, NextLevel ends the game instead.
        game.NextLevel.Execute();
        Assert.Equal(1, game.LevelIndex);
        Assert.Equal(590, game.LeftTime);
        Assert.Equal(144, game.Table.Animals.Count);

        game.NewGameFrom.Execute(48);
        game.NextLevel.Execute();
        Assert.Equal(GameState.Menu, game.GameState);
        Assert.Equal(PopupState.GameOver, game.CurrentPopup);
    }

    [Fact]
    public void SuggestChecksOneTileOfALinkedPairAndLaysItsWay()
    {
        var game = StartScene();
        game.NewGame.Execute();
        // The suggestion costs one heart and checks one tile. Its way runs from that tile to a
        // partner of the same type, and checking the partner clears both.
        game.UseSuggest.Execute();

        Assert.Equal(14, game.HeatPoint);
        var first = game.Table.Animals.Single(a => a.IsChecked);
        var way = game.Table.MatchedWay.Positions.ToList();
        Assert.Equal(first.Position, way[0]);
        var partner = Tile(game, way.Last().x, way.Last().y);
        Assert.Equal(first.Type, partner.Type);

        partner.Check.Execute();
        Assert.Equal(Alive.Dying, first.Alive);
        Assert.Equal(Alive.Dying, partner.Alive);
    }

    [Fact]
    public void ShuffleKeepsCellsAndTypeCounts()
    {
        var game = StartScene();
        game.NewGame.Execute();
        var cells = game.Table.Animals.Select(a => a.Position).ToList();
        var counts = game.Table.Animals.GroupBy(a => a.Type).ToDictionary(g => g.Key, g => g.Count());
        var types = game.Table.Animals.Select(a => a.Type).ToList();
        // Shuffling costs a heart. It keeps every position in its order and every type's count,
        // and changes only which type sits where.
        game.UseShuffle.Execute();

        Assert.Equal(14, game.HeatPoint);
        Assert.Equal(cells, game.Table.Animals.Select(a => a.Position));
        Assert.Equal(counts, game.Table.Animals.GroupBy(a => a.Type).ToDictionary(g => g.Key, g => g.Count()));
        Assert.NotEqual(types, game.Table.Animals.Select(a => a.Type));
    }

    [Fact]
    public void AfterGameOverTilesIgnoreChecks()
    {
        var game = StartScene();
        game.NewGame.Execute();
        // Game over deactivates every tile, and a check on an inactive tile does nothing.
        game.GameOver.Execute();

        Assert.All(game.Table.Animals, a => Assert.False(a.Active));
        game.Table.Animals[0].Check.Execute();
        Assert.False(game.Table.Animals[0].IsChecked);
    }

    [Fact]
    public void RestoreBringsBackASavedBoard()
    {
        var game = StartScene();
        game.NewGame.Execute();
        game.UseSuggest.Execute();
        var way = game.Table.MatchedWay.Positions.Last();
        Tile(game, way.x, way.y).Check.Execute();
        // The save holds the two dying tiles as well. Restore brings back only the living ones,
        // 144 - 2 = 142, in saved order.
        var saved = new SavedGame(game);
        game.NewGame.Execute();
        game.Table.Restore.Execute(saved);

        var alive = saved.Animals.Where(a => a.Alive == Alive.Alive).Select(a => (a.Type, a.Position)).ToList();
        Assert.Equal(142, alive.Count);
        Assert.Equal(alive, game.Table.Animals.Select(a => (a.Type, a.Position)));
    }
}
