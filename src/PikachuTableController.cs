/*
 * Builds and plays the board of a level. Generate and Restore fill the table with tile models,
 * each watched so that checking it runs the match rule. FindWay joins two checked tiles of one
 * type with at most two turns, through empty cells or the ring just outside the table. A joined
 * pair's way goes into MatchedWay.Positions for display, both tiles die, 10 points are added, and
 * clearing the last living tile runs PassedLevel. Shuffle and Suggest work on living tiles only,
 * and both clear the checks and the shown way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;

public class PikachuTableController : PikachuTableControllerBase
{
    /// <summary>
    /// One shared generator is used throughout; ordering by random keys is how Generate and Shuffle
    /// shuffle their lists.
    /// </summary>
    private static readonly Random _Random = new Random();

    #region implemented abstract members of PikachuTableControllerBase

    public override void InitializePikachuTable(PikachuTableViewModel table)
    {
        // MatchedWay is created once and then kept; Clean, ShowWay and ClearChecks all use its
        // Positions list.
        if (table.MatchedWay == null)
        {
            table.MatchedWay = MatchedWayController.CreateMatchedWay();
        }
    }

    #endregion

    public override void Generate(PikachuTableViewModel table, Level level)
    {
        base.Generate(table, level);

        Clean(table);
        table.Size = level.Size;

        // Types are dealt in pairs, so each type can be cleared to the last tile.
        var types = new List<int>();
        // A 16 x 9 level has 144 cells, so 72 pairs. With 36 types, pair 0 and pair 36 both get
        // type 0, giving four tiles of each type.
        for (int pair = 0; pair < level.Size.x * level.Size.y / 2; ++pair)
        {
            types.Add(pair % level.TypeCount);
            types.Add(pair % level.TypeCount);
        }
        types = types.OrderBy(type => _Random.Next()).ToList();

        for (int x = 0; x < level.Size.x; ++x)
        {
            for (int y = 0; y < level.Size.y; ++y)
            {
                // Types are taken column by column: cell (x, y) uses index x * height + y, so (1,
                // 0) on a height of 9 takes index 9.
                AddAnimal(table, types[x * level.Size.y + y], new VectorTable(x, y));
            }
        }
    }

    public override void Clean(PikachuTableViewModel table)
    {
        base.Clean(table);

        table.Animals.Clear();
        table.MatchedWay.Positions.Clear();
    }

    public override void Shuffle(PikachuTableViewModel table)
    {
        base.Shuffle(table);

        var alive = AliveAnimals(table).ToList();
        // Only types move between living tiles. Positions stay, and each type keeps its count.
        var types = alive.Select(animal => animal.Type).OrderBy(type => _Random.Next()).ToList();
        for (int i = 0; i < alive.Count; ++i)
        {
            alive[i].Type = types[i];
        }
        ClearChecks(table);
    }

    /// <summary>
    /// Lays the way of the first linked pair and checks its first tile, so the player sees where
    /// to start.
    /// </summary>
    public override void Suggest(PikachuTableViewModel table)
    {
        base.Suggest(table);

        ClearChecks(table);
        var alive = AliveAnimals(table).ToList();
        foreach (var first in alive)
        {
            // Pairs are tried in board order and the first pair FindWay links wins. If none is
            // linked, nothing is checked and no way shows.
            foreach (var second in alive.Where(animal => animal != first && animal.Type == first.Type))
            {
                var way = FindWay(table, first.Position, second.Position);
                if (way != null)
                {
                    ShowWay(table, way);
                    first.IsChecked = true;
                    return;
                }
            }
        }
    }

    public override void ActiveAllItems(PikachuTableViewModel table, bool active)
    {
        base.ActiveAllItems(table, active);

        foreach (var animal in table.Animals)
        {
            animal.Active = active;
        }
    }

    public override void SetVisible(PikachuTableViewModel table, bool visible)
    {
        base.SetVisible(table, visible);

        table.IsVisible = visible;
    }

    public override void Restore(PikachuTableViewModel table, SavedGame savedGame)
    {
        base.Restore(table, savedGame);

        Clean(table);
        table.Size = savedGame.Size;
        // Clean empties the table first, and only tiles saved as alive are added back, so dying
        // and dead ones are left out.
        foreach (var saved in savedGame.Animals.Where(saved => saved.Alive == Alive.Alive))
        {
            AddAnimal(table, saved.Type, saved.Position);
        }
    }

    void AddAnimal(PikachuTableViewModel table, int type, VectorTable position)
    {
        var animal = AnimalController.CreateAnimal();
        animal.Type = type;
        animal.Position = position;
        // The filter passes only changes to true, so unchecking a tile never runs OnChecked.
        animal.IsCheckedProperty
            .Where(isChecked => isChecked)
            .Subscribe(isChecked => OnChecked(table, animal));
        table.Animals.Add(animal);
    }

    /// <summary>
    /// A second checked tile of the same type with a way to the first clears both; otherwise the
    /// first is unchecked and the new one stays checked.
    /// </summary>
    void OnChecked(PikachuTableViewModel table, AnimalViewModel animal)
    {
        var other = AliveAnimals(table).FirstOrDefault(a => a != animal && a.IsChecked);
        if (other == null)
        {
            return;
        }

        var way = other.Type == animal.Type ? FindWay(table, other.Position, animal.Position) : null;
        if (way == null)
        {
            other.IsChecked = false;
            return;
        }

        ShowWay(table, way);
        ExecuteCommand(other.Die);
        ExecuteCommand(animal.Die);
        PikachuGame.Score = PikachuGame.Score + 10;

        if (!AliveAnimals(table).Any())
        {
            ExecuteCommand(PikachuGame.PassedLevel);
        }
    }

    /// <summary>
    /// The corner points, both ends included, of a way from one cell to another with at most two
    /// turns, through cells with no living tile; it may run one cell outside the table. Null when
    /// there is none.
    /// </summary>
    List<VectorTable> FindWay(PikachuTableViewModel table, VectorTable from, VectorTable to)
    {
        // The grid has a one-cell border on each side, so every array index is the cell plus one.
        // A 16 x 9 table gives an 18 x 11 grid, with cell (-1, -1) at [0, 0].
        int width = table.Size.x + 2, height = table.Size.y + 2;
        var blocked = new bool[width, height];
        foreach (var animal in AliveAnimals(table))
        {
            blocked[animal.Position.x + 1, animal.Position.y + 1] = true;
        }

        // Cells reached with one more segment each round; each remembers where its segment began.
        var origin = new VectorTable?[width, height];
        origin[from.x + 1, from.y + 1] = from;
        var reached = new List<VectorTable> { from };
        int[] dx = { 1, -1, 0, 0 }, dy = { 0, 0, 1, -1 };
        // Each round extends every reached cell by one straight run in each of the four
        // directions. Three runs allow at most two turns, and a run stops at the grid edge or at a
        // living tile.
        for (int segment = 0; segment < 3; ++segment)
        {
            var next = new List<VectorTable>();
            foreach (var start in reached)
            {
                for (int d = 0; d < 4; ++d)
                {
                    for (var cell = new VectorTable(start.x + dx[d], start.y + dy[d]);
                         cell.x >= -1 && cell.x <= table.Size.x && cell.y >= -1 && cell.y <= table.Size.y;
                         cell = new VectorTable(cell.x + dx[d], cell.y + dy[d]))
                    {
                        // The target is tested before the blocked check because in every call here
                        // the target cell holds a living tile and so is blocked too.
                        if (cell.x == to.x && cell.y == to.y)
                        {
                            var way = new List<VectorTable> { to };
                            // Walks back through origin from the run's start to the first cell,
                            // inserting at the front. From (0,0) to (1,1) via an empty (1,0): the
                            // first round reaches (1,0) with origin (0,0), and the second finds
                            // (1,1) from (1,0), giving (0,0), (1,0), (1,1).
                            for (var corner = start; corner.x != from.x || corner.y != from.y; corner = origin[corner.x + 1, corner.y + 1].Value)
                            {
                                way.Insert(0, corner);
                            }
                            way.Insert(0, from);
                            return way;
                        }
                        if (blocked[cell.x + 1, cell.y + 1])
                        {
                            break;
                        }
                        // A cell keeps the first origin it gets, from the round with the fewest
                        // runs. Later runs pass through it without adding it again.
                        if (origin[cell.x + 1, cell.y + 1] == null)
                        {
                            origin[cell.x + 1, cell.y + 1] = start;
                            next.Add(cell);
                        }
                    }
                }
            }
            reached = next;
        }
        return null;
    }

    void ShowWay(PikachuTableViewModel table, List<VectorTable> way)
    {
        table.MatchedWay.Positions.Clear();
        foreach (var position in way)
        {
            table.MatchedWay.Positions.Add(position);
        }
    }

    void ClearChecks(PikachuTableViewModel table)
    {
        foreach (var animal in table.Animals)
        {
            animal.IsChecked = false;
        }
        table.MatchedWay.Positions.Clear();
    }

    static IEnumerable<AnimalViewModel> AliveAnimals(PikachuTableViewModel table)
    {
        return table.Animals.Where(animal => animal.Alive == Alive.Alive);
    }
}
