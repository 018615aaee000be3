// The scene, built in code: what the scene file and the Inspector would hold in Unity (names,
// children, components and field values). Art is left out: crafts, hurdles and points are empty
// objects.
using System;
using System.Collections.Generic;
using System.IO;
using Forge3D;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

/// <summary>
/// build is the scene builder Host registers, so it runs on every load; the static fields then
/// point to the newest scene's objects, which Host uses for clicks, collisions and the printed
/// dialogs.
/// </summary>
public static class Scene
{
    public const string name = "Gameplay";
    public static GameObject selectionButton, playButton, buyButton, videoButton, skipButton, restartButton, pauseRestartButton, homeButton;
    public static GameObject hurdles, points;
    public static List<GameObject> dialogs;

    public static void build(string sceneName)
    {
        var game = make("Game");
        var g = game.AddComponent<gameplayScript>();
        var sound = game.AddComponent<SoundManager>();
        var ui = game.AddComponent<UI_Manager>();
        game.AddComponent<ShowAdd>();
        sound.clickSound = game.AddComponent<AudioSource>();
        sound.planeSelectionLeftRightSound = game.AddComponent<AudioSource>();
        sound.planeBuySound = game.AddComponent<AudioSource>();
        sound.buyingExcuseSound = game.AddComponent<AudioSource>();
        sound.warningSound = game.AddComponent<AudioSource>();
        sound.planeStartingSound = game.AddComponent<AudioSource>();
        sound.planeStartingSound_afterRestart = game.AddComponent<AudioSource>();
        sound.hurdlesBGSound = game.AddComponent<AudioSource>();
        sound.enginesSound = new List<AudioSource>();
        // The version server's stand-in: a file of the example's.
        make("Updater").AddComponent<Updater>().versionUrl = new Uri(Path.Combine(AppContext.BaseDirectory, "version.txt")).AbsoluteUri;

        g.containerMovemnet = make("Asteroid Container");
        g.mainCamera = make("Main Camera");
        g.mainCamera.AddComponent<Animator>();
        g.secondaryCamera = make("Secondary Camera");
        g.secondaryCamera.AddComponent<Animator>();
        g.secondaryCamera.transform.position = new Vector3(0, 25, -6);
        g.secondaryCamera.transform.rotation = Quaternion.Euler(0, 180, 0);
        // The follow starts disabled and gets its target once the craft object exists below; by
        // the stub, an enabled follow keeps the camera 11 units behind on +z and 3 above the
        // target.
        var follow = g.secondaryCamera.AddComponent<SmoothFollow>();
        follow.enabled = false;
        follow.distance = 11;
        follow.height = 3;

        var canvas = make("Canvas");
        var spaceCrafts = make("Space Crafts");
        g.spaceCrafts = new List<GameObject>();
        g.spaceCraftlockIcons = new List<GameObject>();
        // Parallel arrays: names[i] goes with prices[i], so Viper's lock icon reads 500 points and
        // Falcon's 0 points.
        string[] names = { "Falcon", "Viper", "Phantom" };
        int[] prices = { 0, 500, 1500 };
        for (int i = 0; i < names.Length; i++)
        {
            // Crafts after the selected one wait on the left, those before it on the right.
            var craft = make(names[i], spaceCrafts);
            // Falcon, first in the list, starts at x 0; Viper and Phantom start at x -12.
            craft.transform.position = new Vector3(i == 0 ? 0 : -12, 25, 12);
            craft.AddComponent<Animator>();
            add<ParticleSystem>("Left Engine", craft);
            add<ParticleSystem>("Right Engine", craft);
            make("Body", craft);
            make("Wings", craft);
            add<SpriteRenderer>("Shadow", craft).enabled = false;
            g.spaceCrafts.Add(craft);
            // Adding the engine sound in the same loop keeps enginesSound in step with
            // spaceCrafts, as SoundManager expects.
            sound.enginesSound.Add(game.AddComponent<AudioSource>());
            // Lock icons start inactive on the canvas, so none shows until something turns one on.
            var lockIcon = make(names[i] + " Lock", canvas, false);
            label("Price", lockIcon, prices[i] + " points");
            g.spaceCraftlockIcons.Add(lockIcon);
        }

        // The flight component sits on its own object and starts disabled, and the camera follow
        // targets this same object.
        g.spaceCraftObject = make("Space Craft Object", spaceCrafts);
        var flight = g.spaceCraftObject.AddComponent<PlayerFlightControl>();
        flight.enabled = false;
        flight.turnspeed = 20;
        follow.target = g.spaceCraftObject.transform;
        // The generator is an inactive child 300 units ahead of the craft object on -z, so it
        // moves with it; with spacing 60 it places a hurdle every 60 units and a point 30 units
        // past each hurdle.
        g.platformGeneratorPoint = make("Platform Generator Point", g.spaceCraftObject, false);
        g.platformGeneratorPoint.transform.localPosition = new Vector3(0, 0, -300);
        var generator = g.platformGeneratorPoint.AddComponent<PlatformGenerator>();
        // The Hurdle and Point tags are the ones PlayerFlightControl.OnTriggerEnter tests, and the
        // BoxCollider is the Collider that Host.collide passes to it.
        generator.hurdle = prefab("Asteroid", "Hurdle");
        generator.point = prefab("Coin", "Point");
        // Clones go under Hurdles and Points, the two parents Host.collide searches for the
        // nearest active child.
        generator.hurdleCloneObject = hurdles = make("Hurdles");
        generator.pointCloneObject = points = make("Points");
        generator.spacing = 60;
        g.ObjectPooler = make("Object Pooler", null, false);
        g.planeController = make("Joystick", canvas, false);
        g.AsteroidsVolume = make("Asteroids Volume", null, false);

        g.glowparticle = add<ParticleSystem>("Glow");
        g.secondaryGlowParticle = add<ParticleSystem>("Secondary Glow");
        g.moveableParticles = add<ParticleSystem>("Speed Dust");
        g.explosionParticles = add<ParticleSystem>("Explosion");
        g.rewardedParticles = add<ParticleSystem>("Reward Sparkles");
        g.planeBuyParticles = add<ParticleSystem>("Purchase Sparkles");
        g.plasmaBeam = make("Plasma Beam", null, false);
        g.plasmaBeam.AddComponent<F3DBeam>();
        g.plasmaBeam.AddComponent<LineRenderer>();
        make("Beam Impact", g.plasmaBeam, false);
        g.getParticles = make("Get Particles", null, false);
        g.secondLight = make("Second Light");
        g.skyBoxes = new List<Material> { new Material { name = "Nebula" }, new Material { name = "Deep Space" }, new Material { name = "Red Giant" } };
        g.playBtnSprite = new Sprite { name = "Play" };
        g.unlockBtnSprite = new Sprite { name = "Unlock" };
        g.spaceCameraAnimation = new RuntimeAnimatorController { name = "Space Camera" };
        g.planeSpeed = -90;
        g.planeTurnSpeed = g.actualturnspeed = 20;
        // Each line sets both boxes alike: boundaryValue_* bounds where PlatformGenerator places
        // clones and planeBoundaryValue_* where PlayerFlightControl clamps the craft, x -15 to 15
        // and y -5 to 35, so every clone lies within the craft's reach.
        g.boundaryValue_negativeX = g.planeBoundaryValue_negativeX = -15;
        g.boundaryValue_positiveX = g.planeBoundaryValue_positiveX = 15;
        g.boundaryValue_negativeY = g.planeBoundaryValue_negativeY = -5;
        g.boundaryValue_positiveY = g.planeBoundaryValue_positiveY = 35;

        // gamePlayButtons: 0 play, 1 selection, 2 next, 3 back, 4 settings, 5 coins; all hidden
        // until the intro ends.
        playButton = make("Play Button", canvas);
        // Only the play button carries an Image, holding playBtnSprite, so it is made with make
        // and two components rather than button().
        playButton.AddComponent<Image>().sprite = g.playBtnSprite;
        playButton.AddComponent<Button>();
        selectionButton = button("Selection Button", canvas);
        g.nextBtn = button("Next Button", canvas).GetComponent<Button>();
        g.nextBtn.transform.localPosition = new Vector3(1832, 0, 0);
        g.backBtn = button("Back Button", canvas).GetComponent<Button>();
        g.backBtn.transform.localPosition = new Vector3(-1832, 0, 0);
        // Back starts not interactable, so the back command reports it unavailable at first.
        g.backBtn.interactable = false;
        var coins = make("Coins", canvas);
        // The list order is the index order named above, so entries can't be moved without
        // changing those indices.
        g.gamePlayButtons = new List<GameObject> { playButton, selectionButton, g.nextBtn.gameObject, g.backBtn.gameObject, make("Settings Button", canvas), coins };
        g.pointsText = label("Points", coins);
        g.highScoreText = label("High Score", canvas);
        g.gamePlayDistance = label("Distance", canvas);
        ui.pauseBtn = button("Pause Button", canvas);
        // Hiding scales to zero instead of deactivating, so the objects stay active while
        // Host.click and Host.screen, which test the x of lossyScale, treat them as hidden.
        hide(g.gamePlayButtons.ToArray());
        hide(g.gamePlayDistance.gameObject, ui.pauseBtn);
        ui.settingsButtons = new List<GameObject> { make("Sound Button", canvas), make("Rate Button", canvas) };

        g.warningDialog = dialog("Warning Dialog", canvas, "This craft is locked");
        // The buy button goes under the warning dialog's child 0, the panel that dialog() scales
        // to zero.
        buyButton = button("Buy Button", g.warningDialog.transform.GetChild(0).gameObject);
        g.pointsExcuseDialog = dialog("Not Enough Points Dialog", canvas, "Not enough points");
        // The results dialog is built without dialog(), so its child 0 is the distance label, not
        // a panel.
        g.gameOverDialog = make("Results Dialog", canvas, false);
        g.distanceCalculated = label("Result Distance", g.gameOverDialog);
        g.distanceCalculated.gameObject.AddComponent<Animator>().enabled = false;
        g.coinsCalculated = label("Result Coins", g.gameOverDialog);
        g.highestScoreImage = make("New Best", g.gameOverDialog);
        hide(g.distanceCalculated.gameObject, g.coinsCalculated.gameObject, g.highestScoreImage);
        restartButton = button("Restart Button", g.gameOverDialog);
        homeButton = button("Home Button", g.gameOverDialog);
        g.secondChanceDialog = make("Second Chance Dialog", canvas, false);
        // This dialog's Panel, unlike the ones dialog() makes, is not scaled to zero.
        label("Message", make("Panel", g.secondChanceDialog), "Watch a video to go on?");
        add<Image>("Countdown", g.secondChanceDialog);
        videoButton = button("Video Button", g.secondChanceDialog);
        skipButton = button("Skip Button", g.secondChanceDialog);
        g.internetPanelDialog = dialog("No Internet Dialog", canvas, "No internet connection");
        g.UpdatePanel = dialog("Update Dialog", canvas, "A new version is out");
        ui.pauseDialog = make("Pause Dialog", canvas, false);
        // Same name as the results dialog's Restart Button; Host chooses between them by whether
        // the pause dialog is open.
        pauseRestartButton = button("Restart Button", ui.pauseDialog);
        ui.rateUsDialog = dialog("Rate Us Dialog", canvas, "Enjoying the game? Rate us!");
        // Only dialogs in this list can be closed by Host's close command or appear on its printed
        // dialogs line.
        dialogs = new List<GameObject> { g.warningDialog, g.pointsExcuseDialog, g.gameOverDialog, g.secondChanceDialog, g.internetPanelDialog, g.UpdatePanel, ui.pauseDialog, ui.rateUsDialog };
    }

    /// <summary>
    /// A null parent leaves the object at the root; the active flag is applied after parenting, and
    /// objects are active unless told otherwise.
    /// </summary>
    static GameObject make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent) g.transform.parent = parent.transform;
        g.SetActive(active);
        return g;
    }

    static T add<T>(string name, GameObject parent = null) where T : Component, new() => make(name, parent).AddComponent<T>();

    static Text label(string name, GameObject parent, string text = "")
    {
        var label = add<Text>(name, parent);
        label.text = text;
        return label;
    }

    static GameObject button(string name, GameObject parent) => add<Button>(name, parent).gameObject;

    static void hide(params GameObject[] objects)
    {
        foreach (var g in objects)
            g.transform.localScale = new Vector3(0, 0, 0);
    }

    // A dialog whose child 0 is the panel that pops in from zero scale.
    static GameObject dialog(string name, GameObject parent, string message)
    {
        // The dialog starts inactive with its panel at zero scale, so even once shown, its message
        // stays off the printed screen until the panel is scaled up.
        var dialog = make(name, parent, false);
        var panel = make("Panel", dialog);
        hide(panel);
        label("Message", panel, message);
        return dialog;
    }

    static GameObject prefab(string name, string tag)
    {
        // The prefab stays an active root object at y -1000, below the -5 to 35 band clones use;
        // it is not under Hurdles or Points, so Host.collide never picks it.
        var prefab = make(name);
        prefab.tag = tag;
        prefab.AddComponent<BoxCollider>();
        prefab.transform.position = new Vector3(0, -1000, 0);
        return prefab;
    }
}
