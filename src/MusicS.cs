/*
 * Falls 0.07 per frame while playing and bursts at y -4.29. When the snake catches it, it shows
 * U_P20 above the player snake, plays the candy sound and adds 20 score.
 */
using UnityEngine;
public class MusicS : MonoBehaviour {
	public GameObject snake;
	// Use this for initialization
	void Start () {
		// Finds the player by the saved MySnake name plus "(Clone)", so that prefab must already
		// be spawned when this Start runs.
		snake = GameObject.Find(PlayerPrefs.GetString ("MySnake")+"(Clone)");
	}

	// Update is called once per frame
	void Update () {
		if (CameraControl.Playing) {
			gameObject.transform.position += new Vector3 (0, -0.07f, 0);
		}
		if(gameObject.transform.position.y <= -4.29f){
			Destroy(gameObject);
			Object g = Resources.Load("GarbageEmpty/Boom");
			Instantiate(g ,new Vector2(gameObject.transform.position.x, -4.666f),gameObject.transform.rotation);
		}
	}

	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "snake") {
			Object g = Resources.Load("Others/U_P20");
			Instantiate(g ,new Vector3(snake.transform.position.x, -2.8f,0), new Quaternion(0,0,0,0));
			Object h = Resources.Load("Music/CandyMusic");
			Instantiate(h);
			CameraControl.Score += 20;
			Destroy (gameObject);
		}
	}
}
