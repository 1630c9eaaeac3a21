/*
 * Falling coin: while playing it drops 0.06 units per frame. A snake-tagged hit adds 1 to the
 * run's money, plays the coin sound and shows a marker above the snake. Reaching y -4.46 destroys
 * it with a ground burst.
 */
using UnityEngine;

public class Money : MonoBehaviour {

    public AudioSource Up;
    public GameObject snake;

    void Start () {
        Up = GameObject.Find("UpMoney").GetComponent<AudioSource>();
        // The marker position comes from this snake, found by its clone name.
        snake = GameObject.Find(PlayerPrefs.GetString("MySnake") + "(Clone)"); 
    }
	
	// Update is called once per frame
	void Update () {
        if (CameraControl.Playing)
        {
            gameObject.transform.position += new Vector3(0, -0.06f, 0);
        }
        /*怎么还没接住*/
        if (gameObject.transform.position.y <= -4.46f)
        {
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
            Object Om = Resources.Load("Others/U_M");
            Instantiate(Om, new Vector3(snake.transform.position.x, -2.8f, 0), new Quaternion(0, 0, 0, 0));
            CameraControl.Money+=1;
            Up.Play();
            Destroy(gameObject);
        }
    }
    /*接住了*/
}
