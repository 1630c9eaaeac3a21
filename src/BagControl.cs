/*
 * Builds the snake collection screen and its detail window. Awake shows the saved money, hides the
 * detail window and lays out one icon per snake: the owned prefab if PlayerPrefs holds "Yes" under
 * that snake's name, otherwise the shared "No" prefab. Clicking an icon runs OpenSelectWindows,
 * which stores the snake name and opens the window. While the window is open, Update reloads that
 * snake's sprite, name and intro from Resources every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Text;

public class BagControl : MonoBehaviour
{
    public static int MaxSnake = 12;
    /// <summary>
    /// Order and length matter: EggControl and PrintSnake index this array from 0 up to MaxSnake,
    /// so MaxSnake must not exceed its length.
    /// </summary>
    public static string[] SnakeName = new string[] { "Ben", "Fat", "Pink", "Zebra", "Mel", "Zombie", "Small", "Ghost", "Music", "Flash", "Giant","Jack" };
    public int i;
    public float Fwidth;  
    public float Fheight;
    /// <summary>
    /// Shared with OpenSelectWindows, Select and SelectWindows, which open, close and move this
    /// window through this static reference.
    /// </summary>
    public static GameObject SelectWindows;
    public static string NowSelect;
    public Text Mymoney;
    public Image snakeimg;
    public static string who;
    public TextAsset textfile;
    public Text SName;
    public Text SIntro;
    void Awake()
    {
        Mymoney.text = "" + PlayerPrefs.GetInt("MyMoney");
        Fwidth = -1.8f;
        Fheight = 3.5f;
        // Find runs before SetActive(false) because GameObject.Find does not return inactive
        // objects.
        SelectWindows = GameObject.Find("SelectWindows");
        SelectWindows.SetActive(false);
        // Fwidth and Fheight must be set first, because PrintSnake starts its grid from these
        // values.
        PrintSnake();
        snakeimg = snakeimg.GetComponent<Image>();
    }
    void Start(){
    }
    void Update(){
        if(SelectWindows.activeSelf){
            who = OpenSelectWindows.who;
            Sprite sp = Resources.Load("Snake/Window/" + who, typeof(Sprite)) as Sprite;
            snakeimg.sprite = sp;
            string n = Resources.Load<TextAsset>("Text/"+ who +"/Name").text;
            string t = Resources.Load<TextAsset>("Text/"+ who +"/Intro").text;
            SName.text = "【" + n + "】";
            SIntro.text = t;
        }
    }
    public void PrintSnake()
    {
        // Lays the icons out three per row, 1.8 units apart. For example, x takes -1.8, 0 and 1.8;
        // the next pass sees 3.6, resets x to -1.8 and lowers y by 1.8. Twelve icons fill four
        // rows, at y 3.5, 1.7, -0.1 and -1.9.
        for(i = 0;i < MaxSnake;i++)
        {
            if (Fwidth <= 1.8f)
            {
                string state = PlayerPrefs.GetString(SnakeName[i]);
                if (state == "Yes")
                {
                    Object sn = Resources.Load("Snake/BagShow/" + SnakeName[i]);
                    Instantiate(sn, new Vector3(Fwidth, Fheight, 0), new Quaternion(0, 0, 0, 0));
                }
                else
                {
                    Object sn = Resources.Load("Snake/BagShow/No");
                    Instantiate(sn, new Vector3(Fwidth, Fheight, 0), new Quaternion(0, 0, 0, 0));
                }
                Fwidth += 1.8f;
            }
            else if (Fwidth > 1.8f)
            {
                Fwidth = -1.8f;
                Fheight -= 1.8f;
                string state = PlayerPrefs.GetString(SnakeName[i]);
                if (state == "Yes")
                {
                    Object sn = Resources.Load("Snake/BagShow/" + SnakeName[i]);
                    Instantiate(sn, new Vector3(Fwidth, Fheight, 0), new Quaternion(0, 0, 0, 0));
                }
                else
                {
                    Object sn = Resources.Load("Snake/BagShow/No");
                    Instantiate(sn, new Vector3(Fwidth, Fheight, 0), new Quaternion(0, 0, 0, 0));
                }
                Fwidth += 1.8f;
            }
        }
    }
}
