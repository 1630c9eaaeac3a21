/*
 * Pays for and picks a new snake when the egg scene loads, as long as the collection is
 * incomplete. If the balance is at least 100, 100 is taken off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class EggControl : MonoBehaviour
{
    public int news;
    public static string NewSn;
    public string Newsnake;
    public bool fid = false;
    public int i;
    void Awake()
    {
        if (PlayerPrefs.GetInt("Total") < BagControl.MaxSnake)
        {
            i = PlayerPrefs.GetInt("MyMoney");
            if (i >= 100)
            {
                PlayerPrefs.SetInt("MyMoney", i - 100);
            }
            PlayerPrefs.Save();
        }
        fid = false;
        boomnewsnake();
    }

    void boomnewsnake()
    {
        if (PlayerPrefs.GetInt("Total") < BagControl.MaxSnake)
        {
            // Draws random indices until it finds a name not marked "Yes". It then marks it, adds
            // one to Total and saves. The loop ends only if an unowned name exists; a Total below
            // MaxSnake is taken to mean one does.
            while (!fid)
            {
                news = Random.Range(0, BagControl.MaxSnake);
                NewSn = BagControl.SnakeName[news];
                Newsnake = PlayerPrefs.GetString(NewSn);
                if (Newsnake != "Yes")
                {
                    PlayerPrefs.SetString(NewSn, "Yes");
                    PlayerPrefs.SetInt("Total", PlayerPrefs.GetInt("Total") + 1);
                    PlayerPrefs.Save();
                    fid = true;
                    Debug.Log(NewSn);
                    Debug.Log(PlayerPrefs.GetInt("Total"));
                    break;
                }
            }
        }
    }
}
