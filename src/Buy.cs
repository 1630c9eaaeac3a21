/*
 * Handles the shop button. It plays the click sound and opens the "egg" scene only when the player
 * has at least 100 money and owns fewer than MaxSnake snakes. Otherwise it shows a message for a
 * full collection or for too little money. The money is deducted by EggControl in the egg scene,
 * not here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Buy : MonoBehaviour {
	public Text Buytext;
	public AudioSource ButtonMusic,IndexMusic;
	// Use this for initialization
	void Start () {
	 	  // Looks the audio objects up by their "(Clone)" names, so they must already have been
	 	  // instantiated before this Start runs.
	 	  GameObject ButtonM  = GameObject.Find("ButtonMusic(Clone)");
		  ButtonMusic = ButtonM.GetComponent<AudioSource> ();
		  GameObject IndexM  = GameObject.Find("IndexMusic(Clone)");
		  IndexMusic  = IndexM.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void buy()
    {
        ButtonMusic.Play();
        if (PlayerPrefs.GetInt("MyMoney") >= 100 && PlayerPrefs.GetInt("Total") < BagControl.MaxSnake)
        {
            SceneManager.LoadScene("egg");
            IndexMusic.Pause();
        }
        else  if (PlayerPrefs.GetInt("Total") == BagControl.MaxSnake)
        {
            Buytext.text = "抽光了喔";
        }
        else if (PlayerPrefs.GetInt("MyMoney") < 100)
        {
            Buytext.text = "需100金幣";
        }
    }
}
