using System;
using System.IO;
using UnityEngine;
using Xunit;

// One game, one PlayerPrefs file and one set of static instances: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from no saved values, online, and loads the example's scene with Host.start
/// once its own values are saved.
/// </summary>
public abstract class GameTest
{
    protected static gameplayScript game => gameplayScript.instance;

    protected GameTest()
    {
        File.Delete("PlayerPrefs.txt");
        Application.version = "1.0";
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    protected static void run(params string[] commands)
    {
        foreach (var command in commands)
            Host.command(command);
    }

    // Launch, the intro, the selection screen, and a run of the first craft that has begun.
    protected static void startRun()
    {
        Host.start();
        run("wait 10", "select", "wait 1", "play", "wait 2");
    }

    protected static int meters(string label) => int.Parse(label.Split(' ')[0]);

    protected static string output(params string[] commands)
    {
        var console = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try { run(commands); }
        finally { Console.SetOut(console); }
        return writer.ToString();
    }
}
