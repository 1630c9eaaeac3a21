/*
 * Adds 100 saved money, marks the first game as done, saves, and opens the egg scene once money
 * reaches 100.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class FreeEgg : MonoBehaviour {
	public void Free () {
		PlayerPrefs.SetInt("MyMoney" ,PlayerPrefs.GetInt ("MyMoney")+100);
		PlayerPrefs.SetString ("FristGame", "No");
		PlayerPrefs.Save ();
		if (PlayerPrefs.GetInt ("MyMoney") >= 100) {
			SceneManager.LoadScene("egg");
		}
	}
}
