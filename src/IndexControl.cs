/*
 * Sets up the main menu in Awake. It spawns the menu music and button-sound objects when none
 * exist, shows the stored score and money and spawns the chosen snake's menu prefab. It also marks
 * Ben as owned and publishes the loading panel through the static Loading field. Update quits on
 * Escape or Home.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IndexControl : MonoBehaviour {
    public Text ScoreText;
    public Text MoneyText;
    public int fristN;
    public string Fsnake;
    public string Snake;
    public GameObject load;
    public static GameObject Loading;
    public string ye;
    public string bb;

    void Awake()
    {
        /*背景音乐*/
        if (!IndexMusic.musicing && !GameObject.Find("IndexMusic(Clone)"))
        {
            Object Music = Resources.Load("Music/IndexMusic");
            Instantiate(Music);
        }

        if (!GameObject.Find("ButtonMusic(Clone)"))
        {
            Object Music = Resources.Load("Music/ButtonMusic");
            Instantiate(Music);
        }
        /*背景音乐*/

        Fsnake = "Ben";
        // fristN is the fallback when MyScore or MyMoney was never saved; as an int field it is 0
        // unless set in the inspector.
        ScoreText.text = "" + PlayerPrefs.GetInt("MyScore",fristN);
        MoneyText.text = "" + PlayerPrefs.GetInt("MyMoney",fristN);
        Snake = PlayerPrefs.GetString("MySnake", Fsnake);
        Object Snake1 = Resources.Load("Snake/Index/" + Snake);
        Instantiate(Snake1, new Vector3(0, -3.763f, 0), new Quaternion(0, 0, 0, 0));
        Ben();

        // ScenesContorol.goplay reads this static to show the loading panel, so that needs this
        // Awake to have run in the menu first.
        Loading = load;
    }


    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
        {
            Application.Quit();
        }
    }
    void Ben ()
    {
        bb = PlayerPrefs.GetString("Ben", "No");
        if (bb == "No")
        {
            PlayerPrefs.SetString("Ben", "Yes");
            PlayerPrefs.SetInt("Total", 1);
            PlayerPrefs.Save();
        }
    }
    void deletkey()
    {
        PlayerPrefs.DeleteKey("Ben");
        PlayerPrefs.DeleteKey("Flash");
        PlayerPrefs.DeleteKey("Pink");
        PlayerPrefs.DeleteKey("Fat");
        PlayerPrefs.DeleteKey("Small");
        PlayerPrefs.DeleteKey("Zebra");
        PlayerPrefs.DeleteKey("Zombie");
        PlayerPrefs.DeleteKey("Music");
        PlayerPrefs.DeleteKey("Giant");
        PlayerPrefs.DeleteKey("Jack");
        PlayerPrefs.DeleteKey("Ghost");
        PlayerPrefs.DeleteKey("Total");
        PlayerPrefs.DeleteKey("MySnake");
        PlayerPrefs.DeleteKey("MyScore");
        PlayerPrefs.SetInt("MyMoney", 1000);
        PlayerPrefs.Save();
    }
}
