/*
 * Puts a sprayer at a random ground x and runs two playing-only timers. Every 1 or 2 seconds a
 * Firehy/Watter drop spawns beside it. The first Pwatter activation comes after 15 to 24 seconds,
 * and later ones after 10 to 19.
 */
using UnityEngine;

public class Firehy : MonoBehaviour {

    public float time;
    public float timer;

    public float pw, w;
    public GameObject Pwatter;

    void Start () {
        w = Random.Range(1, 3);
        pw = Random.Range(15, 25);
        gameObject.transform.position = new Vector2(Random.Range(-12, 13.2f), -4.271f);
    }
	
	void Update () {
        watter();
        if(CameraControl.Playing)
        {
            time += Time.deltaTime;
        }
        if (time > pw)
        {
            Pwatter.SetActive(true);
            pw = Random.Range(10, 20);
            time = 0;
        }
    }
    void watter()
    {
        /*喷浆计时*/
        if (CameraControl.Playing)
        {
            timer += Time.deltaTime;
        }
        if (timer > w)
        {
            float f = 0.321f;
            Object ob = Resources.Load("Firehy/Watter");
            // A positive quaternion y component means it is turned about the y axis, so the drop
            // goes on the other side.
            if (gameObject.transform.rotation.y > 0)
            {
                f = -f;
            }
            Vector2 V2 = new Vector2(gameObject.transform.position.x + f, gameObject.transform.position.y - 0.0527f);
            Instantiate(ob, V2, Quaternion.Euler(0, 0, 0));
            w = Random.Range(1, 3);
            timer = 0;
        }
        /*喷浆计时*/
    }

}
