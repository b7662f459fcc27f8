// The four scenes of the build order, built as plain objects with the scripts and the inspector
// values that the scripts read; sprites are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Scripts;
using Scripts.Network;

public static class Scenes
{
    // Snake head (board point) -> tail square and last path index, as SnakeCheck rides them.
    static readonly (int head, int tail, int bited)[] snakes =
    {
        (16, 6, 1), (25, 3, 2), (42, 21, 2), (46, 25, 2), (54, 33, 2), (58, 8, 5), (74, 10, 7),
        (96, 73, 4), (105, 1, 9), (110, 89, 2), (112, 109, 2), (118, 95, 3), (120, 99, 2),
    };

    // Ladder tops (square numbers) for the feet on board points 15, 18, 29, 40, 51, 62, 64, 73, 78, 86.
    static readonly int[] LadderTops = { 37, 39, 50, 60, 70, 81, 85, 93, 100, 107 };

    /// <summary>
    /// Registration order is the build order: 0 Splash, 1 the menu, 2 the single board and 3 the
    /// network board. It must run before Engine.LoadScene(0).
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Splash", Splash);
        Engine.AddScene(MainMenuScript.menuscene, MainMenu);
        Engine.AddScene(MainMenuScript.groundscene, () => Board(false));
        Engine.AddScene(MainMenuScript.net_menu_scene, () => Board(true));
    }

    /// <summary>
    /// A new GameObject joins the engine's current object list, so everything made while a scene
    /// builds belongs to that scene.
    /// </summary>
    static GameObject Make(string name, Vector3 at)
    {
        var made = new GameObject(name);
        made.transform.position = at;
        return made;
    }

    static Text Label(string name) { return new GameObject(name).AddComponent<Text>(); }

    static Sprite[] Blank(int count) { return Enumerable.Range(0, count).Select(i => new Sprite()).ToArray(); }

    /// <summary>
    /// Each scene makes its camera first; Camera.main returns the first active object that carries
    /// one.
    /// </summary>
    static GameObject Camera()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        return camera;
    }

    static void Splash()
    {
        Camera().AddComponent<_script_f_screen>();
        var logo = new GameObject("Splash");
        var renderer = logo.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite();
        // The splash script is handed the same renderer that shows the logo sprite.
        logo.AddComponent<splashscreen>().sprite = renderer;
    }

    static void MainMenu()
    {
        Camera();
        var menu = new GameObject("MainMenu");
        var script = menu.AddComponent<MainMenuScript>();
        script.ScoreTxt = Label("ScoreTxt");
        script.Exitpanel = new GameObject("Exitpanel");
        menu.AddComponent<share>();
        menu.AddComponent<LeadAndAchive>();
        menu.AddComponent<adtm>();
    }

    /// <summary>Board point i on a 12 by 11 grid, one unit apart, running back and forth.</summary>
    public static Vector3 Point(int i)
    {
        // Rows hold 12 points; even rows run left to right and odd rows right to left, so point 13
        // is (10, 1) and point 131 is (11, 10).
        int row = i / 12;
        return new Vector3(row % 2 == 0 ? i % 12 : 11 - i % 12, row, 0f);
    }

    static void Board(bool network)
    {
        Camera();
        // Makes 132 points in 11 rows; the index in each name is the board point.
        var points = Enumerable.Range(0, 132).Select(i => Make("boardpoint" + i, Point(i))).ToArray();
        var player = Make("ComPlayer", Point(0));
        player.AddComponent<Animator>();
        player.AddComponent<Myanimation>();
        var computer = Make("ComPlayer (1)", Point(0));
        computer.AddComponent<Animator>();
        computer.AddComponent<CompAnimation>();
        // Index 0 is the player's coin and 1 the computer's, in every script that gets this array.
        var coins = new[] { player, computer };

        var group = new GameObject("BoardpointsGroup");
        group.AddComponent<SetandGetcurpos>();
        var move = group.AddComponent<MovePlayer>();
        move.boardpoints = points;
        move.coin = coins;
        var check = group.AddComponent<SnakeCheck>();
        check.coin = coins;
        foreach (var (head, tail, bited) in snakes)
        {
            // Places bited + 1 markers from the head toward the board point of the tail square
            // (tail - 1), the last one exactly on it: (16, 6, 1) gives snakepath17_1 at (6, 0.5)
            // and snakepath17_2 at (5, 0).
            var path = Enumerable.Range(1, bited + 1).Select(k => Make("snakepath" + (head + 1) + "_" + k,
                Vector3.Lerp(Point(head), Point(tail - 1), k / (float)(bited + 1)))).ToArray();
            // Reflection puts the array into the public field named snake plus head + 1, such as
            // snake17.
            typeof(SnakeCheck).GetField("snake" + (head + 1)).SetValue(check, path);
        }
        var ladder = group.AddComponent<LadderMove>();
        ladder.coin = coins;
        ladder.targetID = LadderTops;
        // Square numbers count from 1, so square 37's target is boardpoint36.
        ladder.TargPos = LadderTops.Select(square => points[square - 1]).ToArray();
        var turn = group.AddComponent<ChangeTurn>();
        turn.msg = Label("msg");
        turn.pscore = Label("pscore");
        turn.ascore = Label("ascore");
        var audio = group.AddComponent<AudioManager>();
        audio.drs = new GameObject("drs").AddComponent<AudioSource>();
        audio.pms = new GameObject("pms").AddComponent<AudioSource>();

        var dieObject = Make("Dice", new Vector3(14f, 5f, 0f));
        var die1Object = Make("Dice (1)", new Vector3(15f, 5f, 0f));
        var config = new GameObject("DicerollConfig");
        // dynamic lets one set of assignments fill either roll script by member name at run time;
        // the object cast gives the conditional a common type.
        dynamic roll = network ? config.AddComponent<NetworkDiceRoll>() : (object)config.AddComponent<DiceRoll>();
        roll.comp_obj = dieObject;
        roll.die1_obj = die1Object;
        roll.Dice = Blank(17);
        roll.Dice1 = Blank(17);
        roll.die = dieObject.AddComponent<SpriteRenderer>();
        roll.die1 = die1Object.AddComponent<SpriteRenderer>();
        // Only the first die gets a Rigidbody, which makes it the target of a tap with no
        // coordinates.
        roll.rp = dieObject.AddComponent<Rigidbody>();
        var ui = config.AddComponent<UI_script>();
        // The four panels sit at height 30, above the 11 rows of the board, while panobj sits at
        // the board's middle.
        foreach (string panel in new[] { "winpanelNB", "lossPanelNB", "losspanel", "pobj" })
            typeof(UI_script).GetField(panel).SetValue(ui, Make(panel, new Vector3(5.5f, 30f, 0f)));
        ui.panobj = Make("panobj", new Vector3(5.5f, 5f, 0f));
        ui.Exitpanel = new GameObject("Exitpanel");
        ui.Exitpanel.SetActive(false);

        var pause = new GameObject("pausedImg").AddComponent<MenuPauseScript>();
        pause.pausedImg = pause.gameObject.AddComponent<Image>();
        pause.paseme = Blank(2);
        var dance = new GameObject("Snakes").AddComponent<SnakeAnim>();
        // Each public GameObject field gets a marker at the board point one below the number after
        // its first five characters, so a field snake17 would sit at Point(16).
        foreach (var field in typeof(SnakeAnim).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            field.SetValue(dance, Make(field.Name, Point(int.Parse(field.Name.Substring(5)) - 1)));

        var netconnect = new GameObject("NetconnectScript");
        netconnect.AddComponent<LeadAndAchive>();
        netconnect.AddComponent<intersial>();
        // Only the network board gets the ad script and the network objects.
        if (network)
        {
            netconnect.AddComponent<admob>();
            var manager = new GameObject("NetworkManager");
            manager.AddComponent<NetworkSendandReceive>();
            manager.AddComponent<StartNetwork>().netpanel = new GameObject("netpanel");
        }
    }
}
