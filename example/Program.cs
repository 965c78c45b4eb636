// The example host: plays Unity's part for the game's scripts and no more. It fills the engine stand-in's
// build list with placeholder scenes wired as their inspectors would be, starts on scene 0 and runs the
// typed commands that README.md lists.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// Its static constructor fills Engine.Scenes before Main first uses Host. A scene's build index is
/// its place in this list: 0 Splash, 1 the main menu, 2 and 4 loaders, 3 and 5 both built by Level.
/// </summary>
public static class Host
{
    /// <summary>
    /// Levels sizes the menu locks, the objectives and the enemy groups. Characters sizes the
    /// player rigs, their info panels and their button sets. Cars sizes the numbered cars, their
    /// cameras and the carIn/carout objects, numbered 1 to Cars.
    /// </summary>
    const int Levels = 4, Characters = 3, Cars = 19;

    static Host()
    {
        // Application.LoadLevel(string) finds a scene with FindIndex on these names, so a repeated
        // name would reach only its first entry. Each lambda runs on a switch to its scene, after
        // the old objects are removed.
        Engine.Scenes.AddRange(new (string, Action)[]
        {
            ("Splash", () => { var l = Add<Loading1>("Loading"); (l.slider, l.progressText) = Bar(); }),
            ("u5bike_MainMenu", Menu),
            ("Loading", () => { var l = Add<Loading>("Loading"); (l.slider, l.progressText) = Bar(); }),
            ("Level", Level),
            ("Loading2", () => { var l = Add<Loading2>("Loading"); (l.slider, l.progressText) = Bar(); }),
            ("Level2", Level),
        });
    }

    public static void Main()
    {
        // Load only queues scene 0. The Step inside Run builds the scene and runs its first Awake,
        // Start and Update before any input is read.
        Run("load 0");
        // ReadLine gives null at the end of input, which ends the host.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // When commands come from a file, echoing them puts each command next to the output it
            // causes.
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            Run(line);
        }
    }

    /// <summary>Runs one typed command; a wrong command or name is said and the run goes on.</summary>
    public static void Run(string line)
    {
        // Text after '#' is dropped as a comment, and repeated spaces collapse. For example, "wait
        // 0.5 # half" gives ["wait", "0.5"], and a comment-only line returns here.
        var w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        // A missing word makes w[1] throw, a bad number throws FormatException, and an unknown key
        // name throws from Enum.Parse. The catch below prints each of these, and the loop goes on.
        try
        {
            switch (w[0])
            {
                case "load":
                    // A number is taken as a build index, anything else as a scene name. An
                    // unknown name gives index -1, which Engine.Load reports. The Step runs one
                    // frame at once, so the switch and the new scene's Awake and Start have
                    // happened when show is next typed.
                    if (int.TryParse(w[1], out int index)) Application.LoadLevel(index);
                    else Application.LoadLevel(w[1]);
                    Engine.Step();
                    break;
                case "click":
                    // This takes the first behaviour on an active object, in creation order, that
                    // has a public instance method with this name. The remaining words are parsed
                    // as ints and passed as arguments, so "click Name 2" passes one int. No frame
                    // runs here; effects that need one wait for the next wait or load.
                    var script = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
                        .FirstOrDefault(b => b.GetType().GetMethod(w[1], BindingFlags.Public | BindingFlags.Instance) != null);
                    if (script == null) Console.WriteLine("no active object has a button for " + w[1]);
                    else Engine.Send(script, w[1], w.Skip(2).Select(a => (object)int.Parse(a)).ToArray());
                    break;
                case "key":
                    // Press only queues the key. Step swaps it into keysDown for one frame, so
                    // Input.GetKeyDown sees it during the next frame's updates and not after.
                    Engine.Press(Enum.Parse<KeyCode>(w[1]));
                    break;
                case "touch":
                case "leave":
                    // Both objects must be active to be found. The contact is delivered at once,
                    // outside any frame.
                    if (!Engine.Contact(Find(w[1]), Find(w[2]), w[0] == "touch")) Console.WriteLine("no contact: both need a collider");
                    break;
                case "move":
                    // This sets the world position. Children keep their offset, since Transform
                    // stores positions relative to the parent.
                    Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
                    break;
                case "wait":
                    // Seconds become frames at FrameStep 0.02, so wait 1 runs 50 frames.
                    // Math.Round rounds halves to even, so wait 0.01 gives 0.5, which rounds to 0
                    // and runs no frame. While timeScale is 0, frames still run Update, but game
                    // time does not move.
                    for (int i = (int)Math.Round(Number(w[1]) / Engine.FrameStep); i > 0; i--) Engine.Step();
                    break;
                case "select":
                    // Only behaviours that have OnDrawGizmosSelected react; Send returns false for
                    // the rest without error.
                    foreach (var b in Find(w[1]).GetComponents<MonoBehaviour>()) Engine.Send(b, "OnDrawGizmosSelected");
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine("unknown command " + w[0] + ": load, click, key, touch, leave, move, wait, select, show");
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine($"cannot run '{line.Trim()}': {e.Message}");
        }
    }

    /// <summary>
    /// GameObject.Find sees only active objects and returns the first match in creation order. Each
    /// character rig has a child named Player, so "Player" always gives the first active one.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);

    /// <summary>
    /// Parsing with the invariant culture makes "1.5" mean the same on any system locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static void Show()
    {
        Console.WriteLine($"scene {Engine.SceneIndex} {Engine.SceneName}");
        // Each line shows only the parts an object holds, so the output lists just the state the
        // scripts can change.
        foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            var line = "  " + g.name;
            if (g.GetComponent<Text>() is { } text) line += $" text=\"{text.text}\"";
            // With the "0.##" format, a fill of 0.3 prints 0.3 and a fill of 1 prints 1.
            if (g.GetComponent<Image>() is { } image) line += " fill=" + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
            if (g.GetComponent<Animator>() is { } anim)
                line += $" anim={anim.state}{(anim.enabled ? "" : "(off)")} " + string.Join(" ", anim.parameters.Select(p => $"{p.Key}={p.Value}"));
            if (g.GetComponent<AudioSource>() is { isPlaying: true }) line += " sound=playing";
            if (g.GetComponent<bl_MiniMap>() is { } map) line += " target=" + map.m_Target?.name;
            if (g.GetComponent<Rigidbody>() is { } body) line += body.isKinematic ? " kinematic" : " free";
            if (g.GetComponent<SkinnedMeshRenderer>() is { } mesh) line += mesh.enabled ? " visible" : " invisible";
            if (g.GetComponent<RCC_CarControllerV3>() is { } car)
                line += (car.enabled ? " controller-on" : "") + (RCC_SceneManager.Instance.activePlayerVehicle == car ? " active-vehicle" : "");
            // Objects at the origin print no position.
            if (g.transform.position.magnitude > 0) line += " pos=" + g.transform.position;
            Console.WriteLine(line);
        }
        // Keys that were never set print 0, the GetInt default.
        Console.WriteLine("prefs: " + string.Join(" ", new[] { "Score", "unlockNum", "unlockPlayerNum", "RopeCount" }.Select(k => k + "=" + PlayerPrefs.GetInt(k))));
    }

    // The scenes: placeholder objects, each holding only what the scripts use.

    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", bool active = true, float x = 0, float z = 0)
    {
        // The parent is set before the position, so x and z are offsets from the parent's
        // position. For example, an enemy at x -20 under a root at the origin gets its patrol
        // point P1 at (-23, 0, 20).
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.position = (parent == null ? default : parent.transform.position) + new Vector3(x, 0, z);
        // An object under an inactive parent stays inactive in the hierarchy whatever its own flag
        // is.
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();

    /// <summary>
    /// A plain Collider is enough for Engine.Contact, so touch and leave can reach these objects.
    /// </summary>
    static GameObject Solid(string name, string tag = "Untagged", float x = 0, float z = 0)
    {
        var g = Obj(name, tag: tag, x: x, z: z);
        g.AddComponent<Collider>();
        return g;
    }

    /// <summary>
    /// make is called with 0 to count - 1 in order, which gives the number in each name.
    /// </summary>
    static GameObject[] Range(int count, Func<int, GameObject> make) => Enumerable.Range(0, count).Select(make).ToArray();

    static (Image, Text) Bar()
    {
        var bar = Add<Image>("Bar");
        // A stub Image starts full, so the bar is set empty before a loader fills it.
        bar.fillAmount = 0;
        return (bar, Add<Text>("Percent"));
    }

    static void Menu()
    {
        // Panels other than StartPanel and RateUsPanel start inactive. The locks, info panels, buy
        // buttons and PlayerBalance are children, so they show only when their panel is active.
        var menu = Add<menuMangaer>("MenuManager");
        menu.gameObject.AddComponent<AudioSource>();
        menu.selects = new AudioClip { name = "select" };
        menu.startPanel = Obj("StartPanel");
        menu.playerSelection = Obj("PlayerSelectionPanel", active: false);
        menu.levelSelectionPanel = Obj("LevelSelectionPanel", active: false);
        menu.locks = Range(Levels, i => Obj("Lock" + i, menu.levelSelectionPanel));
        menu.lockimage = Obj("LockNotice", active: false);
        menu.rateUSPanel = Obj("RateUsPanel");
        menu.displayScore = Add<Text>("Balance");

        var choice = Add<PlayerSelectionManger>("PlayerSelection");
        choice.gameObject.AddComponent<AudioSource>();
        choice.selectPlayer = new AudioClip { name = "selectPlayer" };
        choice.playerInfo = Range(Characters, i => Obj("Info" + i, menu.playerSelection));
        choice.buyButtons = new[] { Obj("BuyP1", menu.playerSelection), Obj("BuyP2", menu.playerSelection) };
        choice.displayScore = Add<Text>("PlayerBalance", menu.playerSelection);
    }

    static void Level()
    {
        // Scenes 3 and 5 both use this builder, so both levels get the same layout.
        var level = Add<LevelController>("LevelController");
        level.gameObject.AddComponent<AudioSource>();
        level.coin = new AudioClip { name = "coin" };
        level.objectivePanel = Obj("ObjectivePanel");
        level.levelObjective = Range(Levels, i => Obj("Objective" + i, level.objectivePanel));
        level.RateUsPanel = Obj("RateUsPanel");
        level.pausePanel = Obj("PausePanel", active: false);
        level.levelComplte = Obj("LevelComplete", active: false);
        level.displayScore = Add<Text>("TotalScore", level.levelComplte);
        level.successPanel = Obj("SuccessPanel", active: false);
        level.currentDisplay = Add<Text>("CurrentScore", level.successPanel);
        level.gainedDisplay = Add<Text>("GainedScore", level.successPanel);
        level.totalEnimes = Add<Text>("EnemiesLeft");
        level.CoinsGet = Add<Text>("Coins");
        // Enemies is called with 0 to Levels - 1, giving inactive roots named Level0 to Level3.
        level.levels = Range(Levels, Enemies);
        level.PlayerButtons = Range(Characters, i => Obj("Buttons" + i));

        var playerCanvas = Obj("PlayerCanvas");
        var playerCamera = Obj("PlayerCamera");
        var carCanvas = Obj("CarCanvas", active: false);
        var carCameras = Range(Cars, i => Obj("CarCamera" + (i + 1), active: false));
        var carIns = Range(Cars, i => Obj("carIn" + (i + 1), active: false));
        var carOuts = Range(Cars, i => Obj("carout" + (i + 1), active: false));
        var bikeCanvas = Obj("BikeCanvas", active: false);
        var bikeCamera = Obj("BikeCamera", active: false);
        var bikeIn = Obj("BikeInButton", active: false);
        var bikeOut = Obj("BikeOutButton", active: false);
        var hand = Obj("Hand", active: false);
        var coinSound = Add<AudioSource>("CoinSound");
        var seatSound = Add<AudioSource>("SeatSound");
        var map = Add<bl_MiniMap>("MiniMap");
        var overPanel = Obj("OverPanel", active: false);
        var gameOverPanel = Obj("GameOverPanel", active: false);
        var blood = Obj("Blood", active: false);
        var healthBar = Add<Image>("HealthBar");

        // Each character gets a rig holding the Rigidbody and myScript, a child tagged Player with
        // PlayerHealht, and a sword grandchild. Because the Rigidbody sits on the rig,
        // Engine.Notify also delivers the Player's trigger contacts to myScript. All three
        // characters share one set of panels, cameras and buttons.
        level.players = Range(Characters, i =>
        {
            var rig = Obj("Character" + i);
            rig.AddComponent<Rigidbody>();
            var player = Obj("Player", rig, "Player");
            player.AddComponent<CapsuleCollider>();
            var health = player.AddComponent<PlayerHealht>();
            (health.overPanel, health.gameOverPanel, health.bloodDamage, health.healthBar, health.RateUsPanel) =
                (overPanel, gameOverPanel, blood, healthBar, level.RateUsPanel);
            Obj("sword", player, "sword").AddComponent<Collider>();
            var s = rig.AddComponent<myScript>();
            (s.Player, s.playercanvas, s.playercamera, s.carcanvas, s.carcamera, s.m_bl_MiniMap) =
                (player, playerCanvas, playerCamera, carCanvas, carCameras, map);
            (s.bikecanvas, s.bikeCame, s.BikeInButton, s.BikeOutButton, s.Hand, s.Coin, s.CarSit) =
                (bikeCanvas, bikeCamera, bikeIn, bikeOut, hand, coinSound, seatSound);
            for (int n = 1; n <= Cars; n++)
            {
                // GetField finds public fields by name, so myScript's carIn1 to carIn19 and
                // carout1 to carout19 are filled here.
                typeof(myScript).GetField("carIn" + n).SetValue(s, carIns[n - 1]);
                typeof(myScript).GetField("carout" + n).SetValue(s, carOuts[n - 1]);
            }
            return rig;
        });
        // Playermanagers, LevelManager and LevelController share one array of rigs.
        Add<Playermanagers>("Playermanagers").players = level.players;
        var spawn = Add<LevelManager>("LevelManager");
        spawn.players = level.players.Select(p => p.transform).ToArray();
        spawn.target = Obj("SpawnPoint", x: 2).transform;

        Add<toMainMenu>("ToMainMenu");
        // This makes three coins, tagged Coin, at x 3, 6 and 9.
        for (int n = 1; n <= 3; n++) Solid("Coin" + n, "Coin", x: 3 * n);
        Solid("Medikit", "medikit", x: -3);
        Solid("Door", "Open Door", z: -5).AddComponent<Animator>().enabled = false;
        Solid("Tornado", z: 30);
        // The name ends with a space, and typed commands split words on spaces, so Find cannot
        // reach this object by name.
        Obj("Rotate ", z: 30);
        Solid("CarKiller", "CarKiller", z: -30);
        var bike = Solid("Bike", "Bike", x: 10, z: -10);
        bike.AddComponent<Rigidbody>().isKinematic = true;
        Add<SkinnedMeshRenderer>("humantorch_2099", bike).enabled = false;
        Obj("BikeRespawn", tag: "BikeRespawn", x: 8, z: -10);
        // This makes Respawn, Respawn1 and Respawn2, at x -10, -15 and -20.
        for (int n = 0; n < 3; n++) Obj("Respawn" + (n == 0 ? "" : n), x: -10 - 5 * n, z: -10);
        for (int n = 1; n <= Cars; n++)
        {
            // Car1 is tagged Car and has its controller disabled. The cars after it are tagged
            // car2 to car19, with their controllers enabled. Each car's child trigger has a name
            // and tag one below the car's number, and Car1's has no number.
            var car = Obj("Car" + n, tag: n == 1 ? "Car" : "car" + n, x: -5 * n, z: -20);
            car.AddComponent<Rigidbody>().isKinematic = true;
            car.AddComponent<RCC_CarControllerV3>().enabled = n > 1;
            var zone = "CarCollider" + (n == 1 ? "" : n - 1);
            Obj(zone, car, zone).AddComponent<Collider>();
        }
    }

    /// <summary>Level N: two enemies, each patrolling between two points of its own.</summary>
    static GameObject Enemies(int number)
    {
        // The root starts inactive, so its enemies get no Awake or updates until it is activated.
        var root = Obj("Level" + number, active: false);
        foreach (var (side, x) in new[] { ("A", -20f), ("B", 20f) })
        {
            var name = "Enemy" + number + side;
            var enemy = Obj(name, root, "Target", x: x, z: 20);
            enemy.AddComponent<CapsuleCollider>();
            enemy.AddComponent<Rigidbody>();
            enemy.AddComponent<NavMeshAgent>().stoppingDistance = 1.5f;
            enemy.AddComponent<Animator>();
            enemy.AddComponent<HitPoints>();
            var ai = enemy.AddComponent<EnemyController>();
            ai.lookRadius = 10;
            // The patrol points sit 3 units to either side of their enemy. They are siblings under
            // the root, so they go away with it.
            ai.targetsPatrol = new[] { Obj(name + "P1", root, x: x - 3, z: 20).transform, Obj(name + "P2", root, x: x + 3, z: 20).transform };
            var hits = enemy.AddComponent<DetectCollision>();
            (hits.mEnemyController, ai.m_DetectCollision, hits.hit) = (ai, hits, enemy.AddComponent<AudioSource>());
            hits.HealthReduse = Add<Image>(name + "Health", enemy);
        }
        return root;
    }
}
