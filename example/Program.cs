// The game's start. Unity is not here: this does the host's part (see README) and prints what the
// screen would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    const string usage = "usage: dotnet run --project example -- [MENU|TITLE|CREDIT|MAIN] [STEP ...]\n" +
        "  STEP: KEY[+KEY...][*FRAMES] holds the keys for FRAMES frames (1 if not given), then one frame with none;\n" +
        "        -*FRAMES waits FRAMES frames. KEY: Z, X, Escape, LeftShift, UpArrow, DownArrow, LeftArrow, RightArrow";

    static int Main(string[] args)
    {
        // The first argument is the scene only when it is one of Scenes.names; otherwise MENU is
        // used and every argument counts as a step, so "Z*3" alone plays MENU with one step.
        string scene = args.Length > 0 && Scenes.names.Contains(args[0]) ? args[0] : "MENU";
        // The first argument is dropped only when it was taken as the scene: "TITLE Z*2" gives the
        // steps ["Z*2"], while "Z*2" keeps ["Z*2"], and no arguments give MENU with no steps.
        string[] steps = args.Skip(args.Length > 0 && args[0] == scene ? 1 : 0).ToArray();
        // Every step is checked before the game starts, so a single unreadable step runs nothing
        // and exits with code 2.
        if (!steps.All(step => Scenes.parse(step, out _, out _)))
        {
            Console.Error.WriteLine(usage);
            return 2;
        }

        Scenes.start(scene);
        // The first frame, so that the scene's scripts start even when no step is given.
        Engine.Frame();
        foreach (var step in steps) Scenes.play(step);

        Console.WriteLine("scene: " + Engine.scene);
        foreach (var game_object in Engine.objects)
        {
            var text = game_object.GetComponent<Text>();
            // Only objects with a Text are printed; each further line of a text is indented four
            // spaces under its object's name, and a null text prints as nothing after the colon.
            if (text != null) Console.WriteLine(game_object.name + ": " + text.text?.Replace("\n", "\n    "));
        }
        var gm = GM.instance;
        Console.WriteLine($"GM: stage {gm.stage}, bl_pattern {gm.bl_pattern}, count {gm.count}, enemyHP {gm.enemyHP}, " +
            $"char_num {gm.char_num}, char_bomb {gm.char_bomb}, graze {gm.graze}, result_flag {gm.result_flag}, char_muteki_cnt {gm.char_muteki_cnt}");
        var (x, y) = Window.position();
        Console.WriteLine($"window: ({x}, {y}), " + (Window.borderless() ? "borderless" : "with its caption"));
        var ship = GameObject.Find("char");
        // Only MAIN builds "char", and Find sees only active objects, so other scenes print no
        // ship line; the coordinates are rounded to whole numbers.
        if (ship != null) Console.WriteLine($"ship: ({Math.Round(ship.transform.position.x)}, {Math.Round(ship.transform.position.y)})");
        // The names are sorted ordinally before counting, so the list reads in that order, for
        // example "a(Clone) x2, b(Clone) x1".
        Console.WriteLine("on the field: " + counts(Scenes.on_field().Select(game_object => game_object.name).OrderBy(name => name, StringComparer.Ordinal)));
        Console.WriteLine("enemy bullets live: " + Scenes.enemy_bullets());
        Console.WriteLine("sounds: " + counts(AudioSource.played));
        Console.WriteLine("exceptions: " + Engine.exceptions);
        return 0;
    }

    // "NAME xN, ..." in the order the names first come.
    static string counts(IEnumerable<string> names) =>
        string.Join(", ", names.GroupBy(name => name).Select(group => group.Key + " x" + group.Count()));
}
