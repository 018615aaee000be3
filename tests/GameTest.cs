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
}
