// The start: Unity is the host and can't run here, so this program does the host's part. It loads
// the scene, drives frames at 60 a second of game time, turns each command on standard input into
// the taps, swipes, joystick and collisions that the engine would deliver, and prints the screen.
using System;
using System.Linq;
using System.Text;
using ControlFreak2;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// LoadScene only records the name, so the builder must be set first; the frame run here is
    /// what builds the scene.
    /// </summary>
    public static void start()
    {
        SceneManager.sceneBuilder = Scene.build;
        SceneManager.LoadScene(Scene.name);
        PlayerLoop.RunFrame();
    }

    public static void frames(float seconds)
    {
        // Frames are counted at 60 per second of game time and rounded: wait 0.5 runs 30 frames,
        // wait 0.01 gives 0.6 and runs 1, and wait 0.008 gives 0.48 and runs none.
        for (int i = 0; i < Math.Round(seconds * 60); i++)
            PlayerLoop.RunFrame();
    }

    // Each command but wait is one frame.
    public static void command(string line)
    {
        // Repeated spaces give no empty words, and Main skips blank lines, so words[0] always
        // exists here.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var game = gameplayScript.instance;
        var ui = UI_Manager.instance;
        switch (words[0])
        {
            case "wait": frames(float.Parse(words[1])); return;
            case "select": click(Scene.selectionButton, game.SelectionBtn); break;
            case "next": click(game.nextBtn.gameObject, game.nextBtnFun); break;
            case "back": click(game.backBtn.gameObject, game.backBtnFun); break;
            case "play": click(Scene.playButton, game.startBtnFun); break;
            case "buy": click(Scene.buyButton, game.buySpaceCraftBtn); break;
            case "watch": click(Scene.videoButton, ShowAdd.Instance.videoBtn); break;
            case "skip": click(Scene.skipButton, () => game.videoSkipButton(game.secondChanceDialog)); break;
            // The results dialog and the pause dialog each have a Restart Button; while the pause
            // dialog is open its own button is the one tested, otherwise the results one must be
            // clickable.
            case "restart": click(ui.pauseDialog.activeInHierarchy ? Scene.pauseRestartButton : Scene.restartButton, () => game.restartBtn(0)); break;
            case "pause": click(ui.pauseBtn, ui.pauseBtnFun); break;
            case "home": click(Scene.homeButton, () => game.loadNextScene(Scene.name)); break;
            // Only the reachability flag changes; the ad stub's IsReady reads it, so going offline
            // also makes every ad placement unready.
            case "offline": Application.internetReachability = NetworkReachability.NotReachable; break;
            case "online": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; break;
            case "collect": collide(Scene.points); break;
            case "crash": collide(Scene.hurdles); break;
            case "steer":
                // The axes stay set until the next steer, so the craft keeps turning every frame;
                // steer 0 0 stops it.
                CF2Input.axes["Horizontal"] = float.Parse(words[1]);
                CF2Input.axes["Vertical"] = float.Parse(words[2]);
                break;
            case "close":
                // The name is the rest of the words joined by single spaces, so close Pause Dialog
                // finds the pause dialog, but only while it is open.
                var dialog = Scene.dialogs.FirstOrDefault(d => d.name == string.Join(" ", words.Skip(1)) && d.activeInHierarchy);
                if (dialog) game.backBtnFun(dialog); else Console.WriteLine("(no such dialog open)");
                break;
            case "swipe":
                // The touch starts at x 500 and ends at 400 for left or 600 for any other word,
                // with y fixed at 500.
                float x = words[1] == "left" ? 400 : 600;
                // One frame per phase lets the game see Began, Moved and Ended in turn; afterwards
                // the touches are cleared and no extra frame runs.
                foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended })
                {
                    CF2Input.touches = new[] { new InputRig.Touch { phase = phase, position = new Vector2(phase == TouchPhase.Began ? 500 : x, 500) } };
                    PlayerLoop.RunFrame();
                }
                CF2Input.touches = new InputRig.Touch[0];
                return;
            default: Console.WriteLine("(unknown command)"); return;
        }
        // One frame so the command's effects run before Main prints the screen.
        PlayerLoop.RunFrame();
    }

    // A button answers only while it is shown, enabled and interactable. As in Unity, an exception
    // in its handler is logged and the game goes on.
    static void click(GameObject button, Action handler)
    {
        var b = button.GetComponent<Button>();
        // A zero x scale counts as hidden, since Scene hides buttons by scaling them to zero while
        // they stay active.
        if (!button.activeInHierarchy || button.transform.lossyScale.x == 0 || !b.enabled || !b.interactable)
            Console.WriteLine("(" + button.name + " is not available)");
        else
            try { handler(); }
            catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
    }

    // The engine's trigger: the craft meets the nearest active one of these.
    static void collide(GameObject clones)
    {
        var craft = gameplayScript.instance.spaceCraftObject;
        // Inactive children are skipped because a collected point or hit hurdle is deactivated;
        // the nearest by straight-line distance gets the trigger message.
        var nearest = Enumerable.Range(0, clones.transform.childCount).Select(i => clones.transform.GetChild(i).gameObject)
            .Where(g => g.activeSelf).OrderBy(g => Vector3.Distance(g.transform.position, craft.transform.position)).FirstOrDefault();
        if (nearest == null)
            Console.WriteLine("(nothing there)");
        else
            craft.SendMessage("OnTriggerEnter", nearest.GetComponent<Collider>());
    }

    public static string screen()
    {
        var screen = new StringBuilder();
        foreach (var text in UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.transform.lossyScale.x != 0))
            screen.AppendLine(text.gameObject.name + ": " + text.text);
        screen.AppendLine("dialogs: " + string.Join(", ", Scene.dialogs.Where(d => d.activeInHierarchy).Select(d => d.name)));
        var craft = PlayerFlightControl.instance.spaceShip;
        // A craft is owned only when PlayerPrefs holds 1 under its name; a missing key reads 0 and
        // prints locked.
        screen.AppendLine("craft: " + craft.name + (PlayerPrefs.GetInt(craft.name) == 1 ? "" : " (locked)"));
        screen.AppendLine("speed: " + PlayerFlightControl.instance.speed);
        return screen.ToString();
    }
}

public static class Program
{
    public static void Main()
    {
        Application.version = "1.0";
        Host.start();
        Console.WriteLine(Host.screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Blank or all-space lines are neither echoed nor run.
            if (line.Trim() == "") continue;
            Console.WriteLine("> " + line);
            Host.command(line);
            Console.WriteLine(Host.screen());
        }
    }
}
