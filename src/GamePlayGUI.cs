/*
 * Runs the in-level menus. It sends clicks from every menu button to one handler, and each frame
 * it checks PlayerPrefs and static flags to show the level-complete or level-failed panel. Play is
 * paused by setting Time.timeScale to 0 and disabling the player's CharacterController. State is
 * shared with other scripts through PlayerPrefs keys and through static fields on Shield, timer
 * and Enemy. Most exits set the time scale back to 1 before or while loading a scene, because the
 * time scale carries across scene loads.
 */
using UnityEngine;

public class GamePlayGUI : MonoBehaviour
{
    public int Counter;

    public GameObject player;

    public GameObject resumButton;

    public GameObject homeButton;

    public GameObject PauseButton;

    public GameObject pasueLabel;

    public GameObject pauseBack;

    public bool PauseCondtion;

    public GameObject exitButton;

    public GameObject rloadButton;

    public GameObject nextButton;

    public Scoremanger _scoreManager;

    private BoarAnimator _boreScript;

    public Enemy EnemyScript;

    public GameObject Player;

    private playerHealth _playerHealth;

    public GameObject LevelUp;

    public GameObject LevelFailed;

    public GameObject LevelPaused;

    public GameObject Replay1;

    public GameObject Home1;

    public int level;

    public float TimeInterval = 2.5f;

    void Start()
    {

        // Clears any failure flag left from an earlier scene so that Update does not show the
        // failed panel at once.
        PlayerPrefs.SetInt("LevelFailed", 0);

        player = GameObject.FindGameObjectWithTag("Player");

        PauseButton.GetComponent<BoxCollider>().enabled = true;

        _boreScript = GetComponent<BoarAnimator>();
        _playerHealth = GetComponent<playerHealth>();

        // setup the various listener functions for the methods
        UIEventListener.Get(homeButton).onClick += Paused;

        // All buttons share the Paused handler, which tells them apart by name, so the buttons
        // need distinct names.
        UIEventListener.Get(nextButton).onClick += Paused;

        UIEventListener.Get(PauseButton).onClick += Paused;

        UIEventListener.Get(resumButton).onClick += Paused;

        UIEventListener.Get(rloadButton).onClick += Paused;

        UIEventListener.Get(exitButton).onClick += Paused;

        UIEventListener.Get(Replay1).onClick += Paused;

        UIEventListener.Get(Home1).onClick += Paused;


        // First-run setup: Startup reads 0 when it has never been set, so the progress level for
        // each animal is zeroed once and then not again until PlayerPrefs are cleared.
        if (PlayerPrefs.GetInt("Startup") < 2)
        {
            PlayerPrefs.SetInt("Startup", 2);
            PlayerPrefs.SetInt("LevelStag", 0);
            PlayerPrefs.SetInt("LevelLion", 0);
            PlayerPrefs.SetInt("LevelRihno", 0);
            PlayerPrefs.SetInt("LevelBoar", 0);
            PlayerPrefs.SetInt("LevelWolf", 0);

        }

    }

    void Update()
    {

        // LevelSucceed is a one-shot flag set elsewhere. It is reset to 0 at the end of this
        // block, so the level-up menu is handled only once. Time scale 0 freezes play behind the
        // menu. While a menu has time stopped, the else branch leaves the controller and the pause
        // button as that menu set them.
        if (PlayerPrefs.GetInt("LevelSucceed") == 1)
        {
            // Static fields outlive scene loads, so Shield's flags are cleared here so that they
            // do not carry over.
            Shield._Escape = false;
            Shield.Stag_enemy = false;
            player.GetComponent<CharacterController>().enabled = false;
            PauseButton.GetComponent<BoxCollider>().enabled = false;

            LevelUp.SetActive(true);
            player.GetComponent<CharacterController>().enabled = false;
            Time.timeScale = 0;

            PlayerPrefs.SetInt("LevelSucceed", 0);

        }
        else if (PlayerPrefs.GetInt("LevelSucceed") == 0 && Time.timeScale > 0)
        {

            // Runs every frame while time is moving, so it also restores controls and the pause
            // button once a menu sets the time scale back to 1.
            PauseButton.GetComponent<BoxCollider>().enabled = true;
            player.GetComponent<CharacterController>().enabled = true;
            LevelUp.SetActive(false);


        }

        // Failure can come from the LevelFailed preference or from timer.levelFail. The timer flag
        // is cleared here, but LevelFailed stays at 1, so this block repeats every frame until
        // Reload or the exit button resets it.
        if (PlayerPrefs.GetInt("LevelFailed") == 1 || timer.levelFail == true)
        {
            timer.levelFail = false;

            Shield._Escape = false;
            Shield.Stag_enemy = false;
            Enemy.Timout = false;
            PauseButton.GetComponent<BoxCollider>().enabled = false;

            Time.timeScale = 0;

            LevelFailed.SetActive(true);

            player.GetComponent<CharacterController>().enabled = false;


        }
        else if (PlayerPrefs.GetString("LevelFailed") == "false")
        {

        }
    }


    /// <summary>
    /// Restores the time scale and clears the static Shield and timer flags, because statics
    /// survive the reload of the current scene.
    /// </summary>
    void Reload()
    {
        print("reloading");
        Shield._Escape = false;
        Shield.Stag_enemy = false;
        Time.timeScale = 1;
        timer.levelFail = false;
        Application.LoadLevel(Application.loadedLevel);
        PlayerPrefs.SetInt("LevelFailed", 0);
        player.GetComponent<CharacterController>().enabled = true;
        LevelPaused.SetActive(false);
    }

    /// <summary>
    /// Matches the clicked object's name against each button in turn, and only the first match
    /// runs.
    /// </summary>
    void Paused(GameObject btn)
    {

        // With the time scale at 0, the else branch in Update stays idle, so the player remains
        // frozen until resume.
        if (btn.gameObject.name == PauseButton.name)
        {
            LevelPaused.SetActive(true);

            Time.timeScale = 0;
            player.GetComponent<CharacterController>().enabled = false;
        }
        else if (btn.gameObject.name == resumButton.name)
        {


            Time.timeScale = 1;
            player.GetComponent<CharacterController>().enabled = true;
            LevelPaused.SetActive(false);
            // Asks the timer component on the object named status-bg to run ResumeTicking through
            // SendMessage.
            GameObject.Find("status-bg").GetComponent<timer>().SendMessage("ResumeTicking");

        }
        else if (btn.gameObject.name == rloadButton.name)
        {

            Reload();

        }

        else if (btn.gameObject.name == homeButton.name)
        {

            Shield._Escape = false;
            Shield.Stag_enemy = false;

            Time.timeScale = 1;


            PlayerPrefs.SetInt("GoingHome", 1);
            // Home loads build index 3, with the time scale already restored so that the loaded
            // scene is not frozen.
            Application.LoadLevel(3);
            LevelPaused.SetActive(false);
            // A GameObject with this exact name must exist at this point, or Find returns null.
            GameObject.Find("AdmobMIRETRAInterstitialObject").SendMessage("initializeInterstitial");
        }
        else if (btn.gameObject.name == nextButton.name)
        {
            // Loads build index 2. The stored progress level for the current animal is raised only
            // when the level just played is at least that level. For example, with LevelLion 2,
            // LevelNumber 2 raises it to 3, while LevelNumber 1 leaves it at 2.
            Application.LoadLevel(2);

            if (PlayerPrefs.GetString("EnemyName") == "Lion")
            {
                if (PlayerPrefs.GetInt("LevelNumber") >= PlayerPrefs.GetInt("LevelLion"))
                {
                    PlayerPrefs.SetInt("LevelLion", PlayerPrefs.GetInt("LevelLion") + 1);

                }
            }
            else if (PlayerPrefs.GetString("EnemyName") == "Bore")
            {
                if (PlayerPrefs.GetInt("LevelNumber") >= PlayerPrefs.GetInt("LevelBoar"))
                {

                    PlayerPrefs.SetInt("LevelBoar", PlayerPrefs.GetInt("LevelBoar") + 1);
                }
            }
            else if (PlayerPrefs.GetString("EnemyName") == "Stage")
            {
                if (PlayerPrefs.GetInt("LevelNumber") >= PlayerPrefs.GetInt("LevelStag"))
                {

                    PlayerPrefs.SetInt("LevelStag", PlayerPrefs.GetInt("LevelStag") + 1);
                }
            }
            else if (PlayerPrefs.GetString("EnemyName") == "Rihno")
            {
                if (PlayerPrefs.GetInt("LevelNumber") >= PlayerPrefs.GetInt("LevelRihno"))
                {
                    PlayerPrefs.SetInt("LevelRihno", PlayerPrefs.GetInt("LevelRihno") + 1);
                }
            }
            else if (PlayerPrefs.GetString("EnemyName") == "Wolf")
            {
                if (PlayerPrefs.GetInt("LevelNumber") >= PlayerPrefs.GetInt("LevelWolf"))
                {
                    PlayerPrefs.SetInt("LevelWolf", PlayerPrefs.GetInt("LevelWolf") + 1);
                }
            }
        }

        else if (btn.gameObject.name == exitButton.name)
        {
            // Clears LevelFailed so that Update stops re-showing the failed panel, then loads
            // build index 2.
            Time.timeScale = 1;
            //for loss
            PlayerPrefs.SetInt("LevelFailed", 0);
            Application.LoadLevel(2);

            GameObject.Find("AdmobMIRETRAInterstitialObject").SendMessage("initializeInterstitial");
        }

        else if (btn.gameObject.name == Home1.name)
        {
            // Leaving from the level-complete panel also clears LevelSucceed.
            PlayerPrefs.SetInt("LevelSucceed", 0);
            Time.timeScale = 1;

            PlayerPrefs.SetInt("GoingHome", 1);
            Application.LoadLevel(3);

            GameObject.Find("AdmobMIRETRAInterstitialObject").SendMessage("initializeInterstitial");

        }

        else if (btn.gameObject.name == Replay1.name)
        {

            Reload();

        }


    }






}
