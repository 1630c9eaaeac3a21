/*
 * Button handlers for scene changes. Start caches the persistent button-sound source and, if
 * present, the menu music source. Each handler plays the button sound and loads a scene
 * asynchronously. goplay also shows the menu's loading panel and destroys the menu music;
 * egg_gobag saves EggControl.NewSn as the chosen snake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScenesContorol : MonoBehaviour {

    public AudioSource ButtonMusic;
    public AudioSource IndexMusic;

    void Start()
    {
        // This assumes the menu or the tutorial already made "ButtonMusic(Clone)"; without it, the
        // GetComponent call throws.
        GameObject bt = GameObject.Find("ButtonMusic(Clone)");
        ButtonMusic = bt.GetComponent<AudioSource>();
        if (GameObject.Find("IndexMusic(Clone)"))
        {
            GameObject ie = GameObject.Find("IndexMusic(Clone)");
            IndexMusic = ie.GetComponent<AudioSource>();
        }
    }
    public void goplay()
    {
        IndexControl.Loading.SetActive(true);
        ButtonMusic.Play();
        if (GameObject.Find("IndexMusic(Clone)"))
        {
            Destroy(GameObject.Find("IndexMusic(Clone)"));
        }
        SceneManager.LoadSceneAsync("playing");
    }
    public void goindex()
    {
        ButtonMusic.Play();
        SceneManager.LoadSceneAsync("index");
    }
    public void gobag()
    {
        ButtonMusic.Play();
        SceneManager.LoadSceneAsync("Bag");
    }
    public void restart()
    {
        ButtonMusic.Play();
        SceneManager.LoadSceneAsync("playing");
    }
    public void egg_gobag()
    {
        PlayerPrefs.SetString("MySnake",EggControl.NewSn);
        PlayerPrefs.Save();
        ButtonMusic.Play();
        // With no menu music there is nothing to resume, so it goes to index; otherwise the music
        // is unpaused and the bag opens.
        if (this.IndexMusic == null)
        {
            SceneManager.LoadSceneAsync("index");
        }
        else
        {
            this.IndexMusic.UnPause();
            SceneManager.LoadSceneAsync("Bag");
        }
    }
}
