/*
 * Splash scene: Start reads the FristGame preference. On a first run it seeds a default Ben snake
 * and picks the teacher scene; when the flag is No it picks index. A coroutine then waits two
 * seconds and loads the chosen scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IconControl : MonoBehaviour {

    public string bb;
    public string Fsnake;
    public string Go;

    void Start()
    {

        // A stored value other than Yes or No leaves Go as whatever the inspector set.
        if (PlayerPrefs.GetString("FristGame", "Yes") == "Yes")
        {
            /*第一次玩*/
            FristGame();
            /*第一次玩*/
            Go = "teacher";
        }
        else if (PlayerPrefs.GetString("FristGame") == "No")
        {
            /*不是第一次玩*/
            Go = "index";
            /*不是第一次玩*/
        }
        StartCoroutine(HelloUnity());
    }

    IEnumerator HelloUnity()
    {
        yield return new WaitForSeconds(2.0f);
        SceneManager.LoadSceneAsync(Go);
    }

    void FristGame()
    {
        // Seeds only when Ben was never stored, so repeated first-run launches keep the existing
        // Total and MySnake.
        bb = PlayerPrefs.GetString("Ben", "No");
        if (bb == "No")
        {
            PlayerPrefs.SetString("MySnake", "Ben");
            PlayerPrefs.SetString("Ben", "Yes");
            PlayerPrefs.SetInt("Total", 1);
            PlayerPrefs.Save();
        }
    }

    void dele()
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
        PlayerPrefs.DeleteKey("Mel");
        PlayerPrefs.DeleteKey("Total");
        PlayerPrefs.DeleteKey("MySnake");
        PlayerPrefs.DeleteKey("MyScore");
        PlayerPrefs.SetInt("MyMoney", 0);
        PlayerPrefs.DeleteKey("FristGame");
        PlayerPrefs.Save();
    }
}
