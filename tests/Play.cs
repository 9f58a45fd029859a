// What every test does as a user would: start a scene of the example, feed keys, run frames, read
// the screen. The engine stand-in is one per process, so the tests run one at a time.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected Play()
    {
        File.Delete(PlayerPrefs.file);
    }

    protected static GM gm => GM.instance;

    // The scene, its first frame, then the steps (see the example's usage).
    protected static void start(string scene, params string[] steps)
    {
        Scenes.start(scene);
        Engine.Frame();
        run(steps);
    }

    protected static void run(params string[] steps)
    {
        foreach (var step in steps) Scenes.play(step);
    }

    protected static void saved(string lines)
    {
        File.WriteAllText(PlayerPrefs.file, lines);
    }

    protected static GameObject find(string name) => Engine.objects.First(game_object => game_object.name == name);

    protected static string text(string name) => find(name).GetComponent<Text>().text;
}
