/*
 * Pause menu buttons. Stopgame and T_StopGame clear Playing, swap the stop button for the resume
 * button, show the overlay and pause the music; only Stopgame also shows the home button.
 * Startgame undoes Stopgame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class StopGame : MonoBehaviour {
	public GameObject zhauo;
	public AudioSource backmusic;
	public GameObject stop_button;
	public GameObject stop_startbutton;
	public GameObject home_button;
	public AudioSource ButtonMusic;
	// Use this for initialization
	void Start () {
		// Needs a "ButtonMusic(Clone)" object to exist at Start, such as the one TeacherControl's
		// Awake creates.
		GameObject g = GameObject.Find ("ButtonMusic(Clone)");
		ButtonMusic = g.GetComponent<AudioSource>();
	}

	public void Stopgame(){
		ButtonMusic.Play();
		stop_button.SetActive (false);
		CameraControl.Playing = false;
		stop_startbutton.SetActive (true);
		zhauo.SetActive (true);
		home_button.SetActive (true);
		backmusic.Pause();
	}

	public void Startgame(){
		ButtonMusic.Play();
		stop_button.SetActive (true);
		CameraControl.Playing = true;
		stop_startbutton.SetActive (false);
		zhauo.SetActive (false);
		home_button.SetActive (false);
		backmusic.UnPause();
	}

	public void GoIndex(){
		ButtonMusic.Play();
		SceneManager.LoadScene ("index");
	}

	public void T_StopGame(){
		ButtonMusic.Play();
		stop_button.SetActive (false);
		CameraControl.Playing = false;
		stop_startbutton.SetActive (true);
		zhauo.SetActive (true);
		backmusic.Pause();
	}
}
