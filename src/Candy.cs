/*
 * Falling candy pickup: while a run is playing it drops 0.06 units per frame. A snake-tagged hit
 * adds 50 to the score, plays the candy sound and shows a +50 marker. Reaching y -4.57 leaves a
 * ground burst instead.
 */
using UnityEngine;

public class Candy : MonoBehaviour {

    public AudioSource ca;
    public GameObject snake;

    void Start () {
        gameObject.transform.rotation = Quaternion.Euler(0, 0, Random.Range(-45f, 45f));
        ca = GameObject.Find("CandyMusic").GetComponent<AudioSource>();
        // Finds the player's snake by the spawned clone name, so the stored MySnake value must
        // match the prefab that was instantiated.
        snake = GameObject.Find(PlayerPrefs.GetString("MySnake") + "(Clone)");
    }
	
	void Update () {
        if (CameraControl.Playing)
        {
            gameObject.transform.position += new Vector3(0, -0.06f, 0);
        }
        /*怎么还没接住*/
        if (gameObject.transform.position.y <= -4.57f)
        {
            // Destroy takes effect at the end of the frame, so the position is still readable for
            // the burst below.
            Destroy(gameObject);
            Object obm = Resources.Load("GarbageEmpty/Boom");
            Instantiate(obm, new Vector2(gameObject.transform.position.x, -4.666f), gameObject.transform.rotation);
        }
        /*怎么还没接住*/
    }
    /*接住了*/
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "snake")
        {
            Object up50 = Resources.Load("Others/U_P50");
            Instantiate(up50, new Vector3(snake.transform.position.x, -2.8f, 0), new Quaternion(0, 0, 0, 0));
            ca.Play();
            CameraControl.Score += 50;
            Destroy(gameObject);
        }
    }
    /*接住了*/
}
