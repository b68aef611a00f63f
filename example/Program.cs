/*
 * Main calls Start once, then passes each line of standard input to Command until input ends; the
 * tests call the same two methods directly. Start clears the engine, registers the scene builders
 * in build-index order and asks for scene 0. Each builder creates plain GameObjects and writes
 * them into the public fields of the game's behaviours, so the scripts find their targets without
 * an inspector. Command turns words into 0.02 s engine steps, one step of held input, reflective
 * calls on behaviours, or a dump of objects built by Look.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// The host's part: builds the three scenes in code with the inspector values the scripts read,
// loads scene 0 and runs the commands read from standard input.
public static class Program
{
    // The ball material asset, shared by the menu's LevelSelector and the game's ball.
    static Material ballMaterial = new Material { name = "Ball", color = new Color(1, 1, 1, 1) };

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) {
            Command(line);
        }
    }

    public static void Start()
    {
        Engine.Reset();
        // List order is the build index: Splash 0, Menu 1, SoccerGame 2.
        SceneManager.scenes = new() { ("Splash", Splash), ("Menu", Menu), ("SoccerGame", SoccerGame) };
        // This only records index 0, and the splash is built at the start of the next Engine.Step.
        // Before the first wait or fire no object exists, so a click fails.
        SceneManager.LoadScene(0);
    }

    public static void Command(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (word.FirstOrDefault()) {
            case "wait":
                // Seconds become whole steps by rounding S / 0.02, so wait 3.1 runs 155 steps and
                // a zero or negative S runs none. The invariant culture keeps the dot as the
                // decimal mark in any locale.
                for (int i = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) / 0.02f); i > 0; i--) {
                    Engine.Step();
                }
                break;
            case "fire":
                // Fire1 is held for exactly one step, so Input.GetButton sees it in that step
                // only.
                Input.held.Add("Fire1");
                Engine.Step();
                Input.held.Remove("Fire1");
                break;
            case "click":
                // Takes the active object of that name and its first behaviour with a public
                // method of that name. The method is called between steps, with the optional
                // integer if one is given; an unknown object or method throws.
                MonoBehaviour b = GameObject.Find(word[1]).GetComponents<MonoBehaviour>().First(c => c.GetType().GetMethod(word[2]) != null);
                b.GetType().GetMethod(word[2]).Invoke(b, word.Length > 3 ? new object[] { int.Parse(word[3]) } : null);
                break;
            case "look":
                foreach (GameObject o in Object.FindObjectsOfType<GameObject>()) {
                    Console.WriteLine(Look(o));
                }
                break;
            default:
                Console.WriteLine("commands: wait S, fire, click OBJECT METHOD [N], look");
                break;
        }
    }

    static string Look(GameObject o)
    {
        // Vectors print with two decimals, as in "Arrow (-3.00, 0.00, 0.00) scale (1.00, 1.00,
        // 1.00)", followed by whichever of text, alpha and colour apply.
        string s = o.name + " " + o.transform.position + " scale " + o.transform.localScale;
        Text text = o.GetComponent<Text>();
        Image image = o.GetComponent<Image>();
        Renderer renderer = o.GetComponent<Renderer>();
        if (text != null) {
            s += " text \"" + text.text.Replace("\n", "\\n") + "\"";
        }
        if (image != null) {
            s += " alpha " + image.color.a;
        }
        if (renderer != null) {
            // A disabled renderer prints hidden in place of its material colour.
            s += renderer.enabled ? " colour " + renderer.sharedMaterial.color : " hidden";
        }
        return s;
    }

    static GameObject Make(string name, float x, float y, float z = 0)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static GameObject Label(string name, string text)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<Text>().text = text;
        return o;
    }

    static Transform Button(string name, float x, float y, float alpha)
    {
        GameObject o = Make(name, x, y);
        o.AddComponent<Image>().color = new Color(1, 1, 1, alpha);
        return o.transform;
    }

    static AudioSource Sound(GameObject o, string clip)
    {
        AudioSource source = o.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        return source;
    }

    static void Splash()
    {
        new GameObject("Splash").AddComponent<Load1ScreenLevel>();
    }

    static void Menu()
    {
        GameObject camera = Make("Main Camera", 0, 0, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();

        MoveUI ui = new GameObject("UI").AddComponent<MoveUI>();
        ui.startButton = Button("StartButton", 0, 60, 1);
        // Only StartButton starts opaque; the other three begin at alpha 0, and the tests expect
        // them at 1 once the menu has run.
        ui.moreGamesButton = Button("MoreGamesButton", 0, 20, 0);
        ui.rateButton = Button("RateButton", 0, -20, 0);
        ui.quitButton = Button("QuitButton", 0, -60, 0);
        // The tests see StartButton begin at x -400 and settle at (0, 40, 0), and QuitButton begin
        // at x 400 and settle at (0, -80, 0).
        ui.firstMoveFrom = -400;
        ui.secondMoveFrom = 400;
        ui.thirdMoveFrom = -400;
        ui.fourthMoveFrom = 400;
        ui.firstMoveTO = 40;
        ui.secondMoveTO = 0;
        ui.thirdMoveTO = -40;
        ui.fourthMoveTO = -80;

        GameObject menu = new GameObject("Menu");
        menu.AddComponent<MoveCamera>();
        SlidingMenu slider = menu.AddComponent<SlidingMenu>();
        slider.objOne = Button("Ball0", 0, 0, 1).gameObject;
        slider.objTwo = Button("Ball1", 0, 0, 1).gameObject;
        slider.objThree = Button("Ball2", 0, 0, 1).gameObject;
        slider.objFour = Button("Ball3", 0, 0, 1).gameObject;
        LevelSelector selector = menu.AddComponent<LevelSelector>();
        // Color32 becomes Color by dividing each byte by 255, so the third entry, picked by
        // ChangeLevel 2 in the tests, prints as RGBA(0.000, 1.000, 0.000, 1.000).
        selector.colorArray = new[] { new Color32(255, 0, 0, 255), new Color32(0, 0, 255, 255), new Color32(0, 255, 0, 255), new Color32(255, 255, 0, 255) };
        // The static material is not remade by Engine.Reset or a scene load, so the game's ball,
        // which gets the same material, shows whatever colour the menu sets on it.
        selector.ballMaterial = ballMaterial;
        menu.AddComponent<MoreGamesLink>();

        GameObject ads = new GameObject("Ads");
        ads.AddComponent<UnityADS>();
        ads.AddComponent<adsAnchor>();
    }

    static void SoccerGame()
    {
        GameObject shots = Label("Shots", "5");
        GameObject score = Label("Score", "0");
        GameObject combo = Label("Combo", "COMBO!");
        // While inactive, Combo is invisible to GameObject.Find.
        combo.SetActive(false);
        GameObject arrow = Make("Arrow", -3, 0);
        arrow.AddComponent<Renderer>().sharedMaterial = new Material { name = "Arrow", color = new Color(1, 1, 1, 1) };

        // The ball and the particles are templates: while inactive they never start, move or
        // collide. Their copies from Object.Instantiate are active and carry (Clone) in the name.
        GameObject ball = new GameObject("Ball") { tag = "Ball" };
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<BoxCollider>();
        Sound(ball, "ball");
        ball.AddComponent<BallKiller>();
        ball.AddComponent<Renderer>().sharedMaterial = ballMaterial;
        ball.SetActive(false);
        GameObject particles = new GameObject("Particles");
        particles.AddComponent<KillTimer>();
        particles.SetActive(false);

        ShootScript shoot = new GameObject("_BigBro").AddComponent<ShootScript>();
        shoot.ball = ball;
        shoot.availableShotsGO = shots;
        shoot.arrow = arrow;
        shoot.comboText = combo;
        shoot.gravity = new Vector3(0, -40, 0);

        // The trigger scores for arrow heights of about -1.4 to 0.8; the rim below it is hit from
        // about 0.9 to 1.5.
        GameObject hoop = Make("Basket", 0, 20, 40);
        // With the hoop at (0, 20, 40), the trigger spans y 18.5 to 21.5 and the rim y 17 to 18;
        // both span x -2 to 2 and z 39 to 41.
        BoxCollider trigger = hoop.AddComponent<BoxCollider>();
        trigger.isTrigger = true;
        trigger.size = new Vector3(4, 3, 2);
        BoxCollider rim = hoop.AddComponent<BoxCollider>();
        rim.center = new Vector3(0, -2.5f, 0);
        rim.size = new Vector3(4, 1, 2);
        hoop.AddComponent<AudioSource>();
        Basket basket = hoop.AddComponent<Basket>();
        basket.score = score;
        basket.basketSound = new AudioClip { name = "basket" };
        basket.ropeGoal = new AudioClip { name = "goal" };
        basket.particleObj = particles;
        basket.explosionPosition = hoop.transform.position;
        basket.shootScript = shoot;

        GameObject panel = Label("PausePanel", "");
        PauseMenu pause = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        pause.pausePanel = panel;
        pause.myPauseText = panel.GetComponent<Text>();
        pause.pauseSource = Sound(pause.gameObject, "pause");
        pause.basketScript = basket;
        pause.googleADS = new GameObject("GoogleAds").AddComponent<GoogleMobileAdsDemoScript>();
        pause.directionLight = new GameObject("Directional Light");
        shoot.pauseMenu = pause;
    }
}
