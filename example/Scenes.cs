/*
 * The scene files' part: builds each scene of the game from the real classes, with the values a
 * scene would hold in the Inspector, and lists them with the engine stand-in in build order. Art
 * is left out: every object is a plain one.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A script added to an active object wakes as it is attached, so Awake and OnEnable see its
/// defaults; the fields set after AddComponent reach Start, which runs at the next Host.Step.
/// </summary>
public static class Scenes
{
    /// <summary>A clean engine with the game's scenes, none loaded yet.</summary>
    public static void Start()
    {
        // This order sets the build indices: MainMenu 0, SelectWorldMap 1, Level1 2, Level2 3,
        // Demo 4.
        Host.Reset();
        Host.AddScene("MainMenu", MainMenu);
        Host.AddScene("SelectWorldMap", SelectWorldMap);
        Host.AddScene("Level1", Level1);
        Host.AddScene("Level2", Level2);
        Host.AddScene("Demo", Demo);
    }

    /// <summary>Loads the scene and runs its first frame, so every Start has run.</summary>
    public static void Open(string scene)
    {
        Application.LoadLevel(scene);
        // Host builds a queued scene only at the end of a Step, so its Starts run in the following
        // frame; 0.1 s gives the two frames needed.
        Wait(0.1f);
    }

    /// <summary>Plays frames of 0.05 s for the given time.</summary>
    public static void Wait(float seconds)
    {
        // The frame count is rounded: 4.9 s gives 98 frames, 0.03 s gives 1, and 0.02 s gives
        // none.
        for (int frame = 0; frame < System.Math.Round(seconds / 0.05f); frame++)
        {
            Host.Step(0.05f);
        }
    }

    /// <summary>
    /// An object made inactive before any component is added holds back each component's Awake and
    /// OnEnable until SetActive(true), and GameObject.Find cannot see it meanwhile.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        obj.SetActive(active);
        return obj;
    }

    static Image MoreGameButton(string name)
    {
        GameObject button = Obj(name);
        button.AddComponent<Button>();
        return button.AddComponent<Image>();
    }

    static void MainMenu()
    {
        MenuDemoControl menu = Obj("MenuDemoControl").AddComponent<MenuDemoControl>();
        menu.NextScenes = "SelectWorldMap";
        menu._loading = Obj("Loading", active: false).AddComponent<LoadingScenesControll>();
        menu.MoreGameQuit = Obj("MoreGameQuit", active: false);
        menu.btn_mg1 = MoreGameButton("btn_mg1");
        menu.btn_mg2 = MoreGameButton("btn_mg2");
        menu.btn_mg3 = MoreGameButton("btn_mg3");
        menu.btn_mg4 = MoreGameButton("btn_mg4");
        menu.btn_mg5 = MoreGameButton("btn_mg5");
        menu.btn_mg6 = MoreGameButton("btn_mg6");
        // Only the first three buttons get an itemMoreGame; it is attached before the Animator is
        // created, so its Awake runs with _ani unset.
        foreach (Image button in new[] { menu.btn_mg1, menu.btn_mg2, menu.btn_mg3 })
        {
            button.gameObject.AddComponent<itemMoreGame>()._ani = button.gameObject.AddComponent<Animator>();
        }
        menu.package1 = "com.example.moregame.one";
        menu.package2 = "com.example.moregame.two";
        menu.package3 = "com.example.moregame.three";
        Obj("MainMenuController").AddComponent<MainMenuController>();
        AudioControl audio = Obj("AudioControl").AddComponent<AudioControl>();
        foreach (string sound in new[] { "click", "shot", "win" })
        {
            // As children of AudioControl, the three sounds appear in its GetComponentsInChildren
            // and would outlive a load with it, since Host keeps the children of kept objects.
            Obj(sound).AddComponent<AudioSource>().transform.SetParent(audio.transform);
        }
        RateGameCallColtrol rate = Obj("RateGameCallColtrol").AddComponent<RateGameCallColtrol>();
        // Prefabs are outside Host's scene list: Find skips them, their scripts never wake or
        // update, and only Instantiate copies join the scene.
        rate.hc = Host.Prefab("hc");
        rate.vc = Host.Prefab("vc");
    }

    static void SelectWorldMap()
    {
        Obj("SelectMapController").AddComponent<SelectMapController>().mapForest = Obj("MapForest", active: false);
        for (int level = 1; level <= 2; level++)
        {
            Button1 button = Obj("Level" + level + "Button").AddComponent<Button1>();
            button.idLevel = level;
            button.lockMap = Obj("Lock" + level);
        }
    }

    /// <summary>
    /// The ball on its slingshot at (-6, 0), its two bands, and the main camera at (-1, 1, -10)
    /// following its spring between x -1 and 12.
    /// </summary>
    static GameObject Slingshot(out GameObject point, out LineRenderer leftLine, out LineRenderer rightLine)
    {
        point = Obj("Point", -6, 0);
        leftLine = Obj("LeftBand", -6.3f, 0.2f).AddComponent<LineRenderer>();
        rightLine = Obj("RightBand", -5.7f, 0.2f).AddComponent<LineRenderer>();
        GameObject ball = Obj("Ball", -6, 0);
        // Host.Step moves and drops only Dynamic bodies, so while Kinematic the ball stays where
        // its scripts place it.
        ball.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        ball.AddComponent<CircleCollider2D>().radius = 0.3f;
        ball.AddComponent<TrailRenderer>();
        GameObject camera = Obj("Main Camera");
        camera.transform.position = new Vector3(-1, 1, -10);
        camera.AddComponent<Camera>();
        CameraController follow = camera.AddComponent<CameraController>();
        follow.asteroidSpring = ball.AddComponent<SpringJoint2D>();
        follow.leftMarker = Obj("LeftMarker", -1).transform;
        follow.rightMarker = Obj("RightMarker", 12).transform;
        return ball;
    }

    static void Level1()
    {
        Ballz ballz = Slingshot(out GameObject point, out LineRenderer left, out LineRenderer right).AddComponent<Ballz>();
        ballz.Point = point;
        ballz.leftLine = left;
        ballz.rightLine = right;
        ballz.BallHealth = 3;
        ballz.maxStretch = 2;
        ballz.radius = 0.3f;
        Obj("BallTurns", -9, 5).AddComponent<BallTurnControl>().ball = Host.Prefab("BallIcon");
        GameManager manager = Obj("GameManager").AddComponent<GameManager>();
        manager.WinPanel = Obj("WinPanel", active: false);
        manager.LosePanel = Obj("LosePanel", active: false);
        GameObject broken = Host.Prefab("BrokenBottle");
        // BreakBottle never wakes on the prefab; Instantiate resets awoken and started on each
        // copy, so only the copies run it.
        broken.AddComponent<BreakBottle>();
        foreach (float x in new[] { 5f, 8f, 11f })
        {
            // All three bottles are named Bottle and share one prefab, so Find returns only the
            // first, at x 5.
            Obj("Bottle", x, 3.5f).AddComponent<BottleController>().breakingBottle = broken;
        }
        // The example program passes this object as the other body when a bottle falls.
        Obj("Ground", 0, -4).tag = "Ground";
        Obj("Land", 8, 3).AddComponent<LandMove>();
    }

    static void Level2()
    {
        // Ballz2 gets no BallHealth or radius here; it holds five ballturn objects at x -9 to -5,
        // y 5.
        Ballz2 ballz = Slingshot(out GameObject point, out LineRenderer left, out LineRenderer right).AddComponent<Ballz2>();
        ballz.Point = point;
        ballz.leftLine = left;
        ballz.rightLine = right;
        ballz.maxStretch = 2;
        ballz.ballturn1 = Obj("ballturn1", -9, 5);
        ballz.ballturn2 = Obj("ballturn2", -8, 5);
        ballz.ballturn3 = Obj("ballturn3", -7, 5);
        ballz.ballturn4 = Obj("ballturn4", -6, 5);
        ballz.ballturn5 = Obj("ballturn5", -5, 5);
        ballz.FallPanel = Obj("FallPanel", active: false);
        ballz.WinPanel = Obj("WinPanel", active: false);
        ballz.Star1 = Obj("Star1", active: false);
        ballz.Star2 = Obj("Star2", active: false);
        ballz.Star3 = Obj("Star3", active: false);
        // Twelve plain bottles without scripts on a 4 by 3 grid: i % 4 * 2 gives x 4, 6, 8, 10 and
        // i / 4 gives y 3, 4, 5, so i = 5 lands at (6, 4).
        for (int i = 0; i < 12; i++)
        {
            Obj("Bottle", 4 + i % 4 * 2, 3 + i / 4);
        }
    }

    static void Demo()
    {
        DemoScript demo = Obj("DemoScript").AddComponent<DemoScript>();
        demo.btn_mg1 = MoreGameButton("btn_mg1");
        demo.btn_mg2 = MoreGameButton("btn_mg2");
        demo.btn_mg3 = MoreGameButton("btn_mg3");
    }
}
