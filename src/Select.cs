/*
 * Buttons of the snake detail window: one closes it, the other picks the shown snake and returns
 * to "index".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Select : MonoBehaviour {
	public AudioSource ButtonMusic;
	void Start () {
		GameObject ButtonM  = GameObject.Find("ButtonMusic(Clone)");
		  ButtonMusic = ButtonM.GetComponent<AudioSource> ();
	}

	public void CloseWindows(){
		BagControl.SelectWindows.SetActive(false);
		// Places the window 550 above the canvas position that SelectWindows stored. When the
		// window is reopened, SelectWindows' Update pulls it 20% of the remaining distance toward
		// the canvas each frame, so it slides in from above.
		BagControl.SelectWindows.transform.position = new Vector3(SelectWindows.canV3.x,SelectWindows.canV3.y + 550f,SelectWindows.canV3.z);
		OpenSelectWindows.who = null;
	}
	public void SelectSnake(){
		ButtonMusic.Play();
		string snake = OpenSelectWindows.who;
		// CameraControl.Awake reads this key in the next round to spawn the chosen snake.
		PlayerPrefs.SetString("MySnake", snake);
		PlayerPrefs.Save();
		SceneManager.LoadScene ("index");
	}
}
