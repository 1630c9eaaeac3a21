/*
 * Falling stool hazard: while playing it drops speed units per frame and bursts on the ground at y
 * -4.292. A snake-tagged hit ends the run. It plays the death sound, replaces the snake with its
 * Dead prefab plus a dizzy effect, destroys the snake and sets Playing false and GameOver true.
 */
using UnityEngine;

public class Stool : MonoBehaviour {

    public float speed;
    public AudioSource deadm;

	void Start () {
        speed = 0.05f;
        deadm = GameObject.Find("DeadMusic").GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
        if (CameraControl.Playing)
        {
            gameObject.transform.position += new Vector3(0, -speed, 0);
        }
        /*自行销毁*/
        if (gameObject.transform.position.y <= -4.292f)
        {
            Destroy(gameObject);
            Object OBoom = Resources.Load("GarbageEmpty/Boom");
            Instantiate(OBoom, new Vector2(gameObject.transform.position.x, -4.666f), new Quaternion(0, 0, 0, 0));
        }
        /*自行销毁*/
    }
    /*游戏失败*/
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "snake")
        {
            Destroy(gameObject);
            deadm.Play();
            Object ODizzy = Resources.Load("Others/Dizzy");/*眩晕*/
            string name = col.name;
            // Strips the seven-character (Clone) suffix, so "Ben(Clone)" loads Dead/Ben.
            name = name.Substring(0, name.Length - 7);
            Object OsnakeD = Resources.Load("Dead/" + name);
            Instantiate(OsnakeD, col.transform.position, col.transform.rotation);
            Instantiate(ODizzy, col.transform.position+=new Vector3(0,1.125f,0), new Quaternion(0, 0, 0, 0));

            Destroy(col.gameObject);
            CameraControl.Playing = false;
            CameraControl.GameOver = true;
        }
    }
    /*游戏失败*/
}
