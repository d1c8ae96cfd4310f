// The example host: does Unity's part for the game's scripts and no more. It builds the five
// scenes in code, as the engine would load them, and takes the typed commands. Each object is
// named after the script field that holds it; art is a blank placeholder.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each private builder below fills one scene, and Engine.Load runs it by the build index that
/// Start registers it under.
/// </summary>
public static class Host
{
    // Starts the game afresh at the main menu, and runs its first frame.
    public static void Start()
    {
        // Engine.Reset clears objects, saved values, timers and time scale, so calling Start again
        // begins from nothing.
        Engine.Reset();
        // The keys are the build indices the scripts pass to Application.LoadLevel, so this order
        // fixes which number opens which scene.
        Engine.Scenes[0] = MainMenu;
        Engine.Scenes[1] = AnimalSelection;
        Engine.Scenes[2] = LevelSelection;
        Engine.Scenes[3] = Loading;
        Engine.Scenes[4] = Gameplay;
        // Load runs the builder with waking held off, then calls Awake on the active root objects,
        // so every Awake sees its fields already set.
        Engine.Load(0);
        // One frame, since Math.Round(0.02 / 0.02) is 1; Start methods run only inside a frame,
        // never during Load.
        Engine.Run(Engine.Step);
    }

    public static void Command(string line)
    {
        // RemoveEmptyEntries makes extra spaces harmless; a blank line gives no words and is
        // ignored without the usage message.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The word count is checked with the verb, so "click" alone or with three words falls
        // through to the usage text.
        if (words.Length == 2 && words[0] == "click")
            Click(words[1]);
        else if (words.Length == 3 && words[0] == "hit")
            Hit(words[1], words[2]);
        else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            Engine.Run(seconds);
        else if (words.Length == 1 && words[0] == "look")
            Look();
        else if (words.Length > 0)
            Console.WriteLine("commands: click NAME, hit NAME TARGET, wait SECONDS, look");
    }

    // NGUI's click: the "OnClick" message to the button, when its collider takes clicks.
    static void Click(string name)
    {
        // Find looks only at shown objects, so a button that is hidden, or whose parent panel is
        // hidden, reads as "no such object".
        GameObject button = GameObject.Find(name);
        // The implicit bool is false for null and for a destroyed object alike.
        if (!button)
            Console.WriteLine("no such object: " + name);
        else if (!button.collider || !button.collider.enabled)
            Console.WriteLine(name + " takes no clicks");
        else
            button.SendMessage("OnClick");
    }

    // The contact physics would report between the two objects.
    static void Hit(string name, string target)
    {
        // Both names are looked up first, so nothing happens unless both objects are shown.
        GameObject a = GameObject.Find(name), b = GameObject.Find(target);
        // When both names are missing, only the first is reported.
        if (a && b)
            Engine.Contact(a, b);
        else
            Console.WriteLine("no such object: " + (a ? target : name));
    }

    /// <summary>
    /// Prints the scene index, the active objects and the saved values.
    /// </summary>
    static void Look()
    {
        Console.WriteLine("scene " + Application.loadedLevel);
        Console.WriteLine("shown: " + string.Join(", ", Engine.Shown()));
        // Sorting by key keeps the output in the same order each time.
        Console.WriteLine("saved: " + string.Join(", ", Engine.Prefs.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
    }

    /// <summary>
    /// The new object is listed in the engine from the moment it is built; with no parent it is a
    /// root object that Load will wake.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
    {
        GameObject made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        return made;
    }

    // An object for each named field of the script, set into it, as the inspector does; a button
    // has a BoxCollider.
    static void Fields(MonoBehaviour script, GameObject parent, bool buttons, params string[] fields)
    {
        // GetField matches public fields by exact name, so each string must spell its field as
        // declared, odd spellings included.
        foreach (string field in fields)
        {
            GameObject made = Make(field, parent);
            // The collider is what Click checks; objects made without one answer "takes no
            // clicks".
            if (buttons)
                made.AddComponent<BoxCollider>();
            script.GetType().GetField(field).SetValue(script, made);
        }
    }

    static void MainMenu()
    {
        Make("Main Camera", null, "MainCamera").AddComponent<AudioListener>();
        GameObject music = Make("Music", null, "bgmusic");
        music.AddComponent<AudioSource>();
        music.AddComponent<forever>();
        MainGUI menu = Make("MainGUI").AddComponent<MainGUI>();
        Fields(menu, null, true, "playButton", "musiconButon", "musicoffButton", "soundOnBtton", "soundOffButton");
        // These two start hidden: Find cannot reach them and Load does not wake them until
        // SetActive(true).
        menu.musicoffButton.SetActive(false);
        menu.soundOffButton.SetActive(false);
        Make("LoadingScreen").AddComponent<LoadingScreen>().texture = new Texture2D();
        Make("screenshot").AddComponent<screenshot>();
    }

    static void AnimalSelection()
    {
        StageSelectionUi animals = Make("StageSelectionUi").AddComponent<StageSelectionUi>();
        Fields(animals, null, true, "lionButton", "boreButton", "stageButton", "rihnoButton", "wolfButton", "HomeButton");
        Fields(animals, null, false, "CounterLabel");
    }

    static void LevelSelection()
    {
        LevelGUI levels = Make("LevelGUI").AddComponent<LevelGUI>();
        // Range(1, 9) gives Lock1 to Lock9, plus LoadingScene: ten fields, none clickable.
        Fields(levels, null, false, Enumerable.Range(1, 9).Select(i => "Lock" + i).Append("LoadingScene").ToArray());
        Fields(levels, null, true, "oneButton", "twoButton", "threeButton", "fourButton", "fiveButton", "sixButton", "sevenButton", "eightButton", "nineButton", "tenButton", "homeButton");
        levels.Slider = Make("Slider").AddComponent<UISlider>();
    }

    static void Loading()
    {
        Make("loading_Scene").AddComponent<loading_Scene>().slider = Make("Slider").AddComponent<UISlider>();
        Make("loadingScen").AddComponent<loadingScen>();
    }

    static void Gameplay()
    {
        GameObject player = Make("Player", null, "Player");
        player.AddComponent<CharacterController>();
        player.AddComponent<AudioSource>();
        playerHealth health = player.AddComponent<playerHealth>();
        health.DeathClip = new AudioClip { name = "PlayerDeath" };
        health.bloodsplash = Engine.Prefab("BloodSplash");
        // Disabled, so the frame loop never calls its Start or Update; Awake and OnTriggerEnter
        // still reach it.
        player.AddComponent<StagEnemy>().enabled = false;

        // The enemies in the order EnemyManger's comment gives: Lion, Stage, Bore, Rihno, Wolf.
        GameObject blood = Engine.Prefab("Blood");
        EnemyManger enemies = Make("EnemyManger").AddComponent<EnemyManger>();
        // Each entry is a prefab, not shown, so it only joins the scene through Instantiate; index
        // 1 is the stag, tagged "Stage".
        enemies.EnemyArray = new[] { Animal<Enemy>("LION", "Enemy", blood), Animal<StagEnemy>("STAG", "Stage", blood), Animal<Enemy>("BOAR", "Enemy", blood), Animal<Enemy>("RHINO", "Enemy", blood), Animal<Enemy>("WOLF", "Enemy", blood) };
        // Index 2 is the BOAR prefab.
        enemies.EnemyArray[2].AddComponent<BoarAnimator>();
        // Spawn point i sits at (10 * i, 0, 30): SpwanPoint3 at (30, 0, 30).
        enemies.SpwanPoint = Enumerable.Range(0, 5).Select(i => Point("SpwanPoint" + i, i)).ToArray();
        EnemySpwaner spawner = Make("EnemySpwaner").AddComponent<EnemySpwaner>();
        spawner.EnemyObject = enemies.EnemyArray[0];
        // Index 5 puts this point at (50, 0, 30).
        spawner.Spwanpoints = Point("Spwanpoints", 5).gameObject;

        // enemycount starts after EnemyManger, and updates before GamePlayGUI.
        Make("enemycount").AddComponent<enemycount>().gameObject.AddComponent<GUIText>();
        Make("enemynumber").AddComponent<enemynumber>().text1 = Make("EnemiesLabel").AddComponent<UILabel>();
        Make("Scoremanger").AddComponent<Scoremanger>();
        Make("status-bg").AddComponent<timer>();
        GameObject bullet = Make("Bullet", null, "Bullet");
        bullet.AddComponent<BoxCollider>();
        bullet.AddComponent<Damage>().bloodParticals = blood;

        GamePlayGUI menus = Make("GamePlayGUI").AddComponent<GamePlayGUI>();
        Fields(menus, null, true, "PauseButton");
        // The panels are made before their buttons, which are parented to them and so hide with
        // them.
        Fields(menus, null, false, "LevelPaused", "LevelUp", "LevelFailed");
        Fields(menus, menus.LevelPaused, true, "resumButton", "rloadButton", "homeButton");
        Fields(menus, menus.LevelUp, true, "nextButton", "Home1");
        Fields(menus, menus.LevelFailed, true, "Replay1", "exitButton");
        // Hidden while building, so Load skips waking them and Find cannot reach their buttons.
        menus.LevelPaused.SetActive(false);
        menus.LevelUp.SetActive(false);
        menus.LevelFailed.SetActive(false);
        Make("AdmobMIRETRAInterstitialObject").AddComponent<AdmobInterstitial>();
    }

    static Transform Point(string name, int index)
    {
        Transform point = Make(name).transform;
        point.position = new Vector3(10 * index, 0, 30);
        return point;
    }

    // An enemy prefab: health with its death clip, animation, collider, Status and its behaviour,
    // with a "Shield" child and a "Detect" child.
    static GameObject Animal<T>(string name, string tag, GameObject blood) where T : MonoBehaviour, new()
    {
        // A prefab is never active, so none of its behaviours wake until a clone is made and
        // woken.
        GameObject animal = Engine.Prefab(name);
        animal.tag = tag;
        animal.AddComponent<AudioSource>();
        animal.AddComponent<EnemyHealth>()._DeathClip = new AudioClip { name = name + "Death" };
        animal.AddComponent<Animation>();
        animal.AddComponent<BoxCollider>();
        animal.AddComponent<Status>();
        animal.AddComponent<T>();
        // Made a child of the prefab, so Clone copies it along with the animal.
        GameObject shield = Make("Shield", animal, "Shield");
        shield.AddComponent<BoxCollider>();
        shield.AddComponent<Shield>();
        GameObject detect = Make("Detect", animal);
        detect.AddComponent<BoxCollider>();
        // Detect gets the same blood prefab that Bullet's Damage holds.
        detect.AddComponent<DETECT>().Blood = blood;
        return animal;
    }
}
