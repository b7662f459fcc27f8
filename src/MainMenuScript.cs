using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{
    //Initializing scenes
    public const string groundscene = "PlayGround";
    public const string menuscene = "MainMenuScene";
    public const string net_menu_scene = "NetworkPlayGround";

    //Score text for mainmenu
    public Text ScoreTxt;
    public GameObject Exitpanel;

    //PlayerPrefs are used to save the data on android device
    public static int game_mode
    {
        get
        {
            return PlayerPrefs.GetInt("Mode");
        }
        set
        {
            PlayerPrefs.SetInt("Mode", value);
        }
    }

    public static int solo_score
    {
        get
        {
            return PlayerPrefs.GetInt("soloscore");
        }
        set
        {
           PlayerPrefs.SetInt("soloscore", value);
        }
    }

    public static int multi_score
    {
        get
        {
            return PlayerPrefs.GetInt("mulMode");
        }
        set
        {
            PlayerPrefs.SetInt("mulMode", value);
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        Exitpanel.SetActive(false);

        //Default single player mode
        game_mode = 0;
        ScoreTxt.text = string.Empty + solo_score;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Exitpanel.SetActive(true);
        }
    }

    //Callbacks for singleplayer
    public void ground()
    {
        game_mode = 0;
        SceneManager.LoadScene(groundscene);
    }

    public void mainScene()
    {
        SceneManager.LoadScene(menuscene);
    }

    //Callbacks for multiplayer
    public void NetScene()
    {
       
        game_mode = 1;
        SceneManager.LoadScene(net_menu_scene);
    }

    //Exit panel text function call
    public void ExitYes()
    {
        Application.Quit();
    }

    public void ExitNo()
    {
        Exitpanel.SetActive(false);
    }
}
