// The console host: plays the engine's part for a person, a typed line at a time, and prints what
// the screen shows after each. It holds no game rule.
//   VIEW METHOD [ARG]   a button click calling that public method of that view
//   tap X Y             a click on the tile at column X, row Y
//   key Escape          the key pressed for one frame
//   wait N              N seconds of frames pass (the real time between two lines passes too)
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        bool quit = false;
        Application.quitting += () => quit = true;
        MainScene.Load();
        Engine.RunFrame(0f);
        Print();
        var clock = Stopwatch.StartNew();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Pass(clock.Elapsed.TotalSeconds);
            clock.Restart();
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line);
            if (words[0] == "wait")
                Pass(double.Parse(words[1]));
            else if (words[0] == "key")
                Engine.RunFrame(0f, Enum.Parse<KeyCode>(words[1]));
            else
            {
                if (words[0] == "tap")
                    Tile(int.Parse(words[1]), int.Parse(words[2]))?.SendMessage("OnClick");
                else
                    Click(words);
                Engine.RunFrame(0f);
            }
            if (!quit) Print();
        }
        Console.WriteLine(quit ? "The game quit." : "End of input.");
    }

    static void Pass(double seconds)
    {
        for (; seconds > 0; seconds -= 0.1)
            Engine.RunFrame((float)Math.Min(0.1, seconds));
    }

    static GameObject Tile(int x, int y) => Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<AnimalView>() != null
        && o.transform.localPosition.x == x && o.transform.localPosition.y == y);

    /// <summary>As NGUI: an inactive view gets no click, nor does a disabled button.</summary>
    static void Click(string[] words)
    {
        var type = typeof(MainSceneManagerBase).Assembly.GetType(words[0]);
        var view = type == null ? null : Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        var method = type?.GetMethod(words[1]);
        if (view == null || method == null || (MainScene.LevelButtons.TryGetValue(words[1], out var button) && !button.isEnabled))
        {
            Console.WriteLine("(nothing happens)");
            return;
        }
        var parameters = method.GetParameters();
        var args = parameters.Select((p, i) => p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, words[2 + i]) : Convert.ChangeType(words[2 + i], p.ParameterType)).ToArray();
        method.Invoke(view, args);
    }

    static void Print()
    {
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<AnimalView>() == null && o.name != "way"))
        {
            if (o.GetComponent<UILabel>() is UILabel label) Console.WriteLine($"  {o.name}: \"{label.text}\"");
            if (o.GetComponent<UISprite>() is UISprite sprite) Console.WriteLine($"  {o.name} [{sprite.spriteName}]");
            if (o.GetComponent<UISlider>() is UISlider slider) Console.WriteLine($"  {o.name} = {slider.value:0.00}");
        }
        var table = Engine.Objects.Select(o => o.GetComponent<TableView>()).FirstOrDefault(t => t != null);
        if (table != null && table.Container.activeInHierarchy) PrintBoard(table);
        Console.WriteLine();
    }

    /// <summary>The tiles' types, [checked], "++" on the way, blank where cleared; one cell more around.</summary>
    static void PrintBoard(TableView table)
    {
        var size = table.PikachuTable.Size;
        var ways = Engine.Objects.Where(o => o.name == "way").Select(o => o.transform.localPosition).ToList();
        var header = new StringBuilder("     ");
        for (int x = -1; x <= size.x; ++x) header.Append($"{x,4}");
        Console.WriteLine(header);
        for (int y = size.y; y >= -1; --y)
        {
            var row = new StringBuilder($"  {y,2} ");
            for (int x = -1; x <= size.x; ++x)
            {
                var sprite = Tile(x, y)?.GetComponent<UISprite>();
                if (sprite != null)
                    row.Append(sprite.color.r == 1f && sprite.color.b == 1f ? $" {sprite.spriteName,2} " : $"[{sprite.spriteName,2}]");
                else
                    row.Append(ways.Any(w => w.x == x && w.y == y) ? "  ++" : "    ");
            }
            Console.WriteLine(row);
        }
    }
}
