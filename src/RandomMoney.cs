/*
 * Falling mystery coin: while playing it drops 0.05 units per frame, and at y -4.46 it is
 * destroyed with a ground burst. A snake-tagged catch changes the run's money by a random nonzero
 * amount, clamped at zero. The marker and sound match the sign of the change.
 */
using UnityEngine;

public class RandomMoney : MonoBehaviour {
    
    public AudioSource Up;
    public AudioSource Lose;
    public GameObject snake;

    void Start()
    {
        Up = GameObject.Find("UpMoney").GetComponent<AudioSource>();
        Lose = GameObject.Find("LoseMoney").GetComponent<AudioSource>();
        snake = GameObject.Find(PlayerPrefs.GetString("MySnake") + "(Clone)");
    }

    // Update is called once per frame
    void Update()
    {
        if (CameraControl.Playing)
        {
            gameObject.transform.position += new Vector3(0, -0.05f, 0);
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
            // Integer Range(-5, 5) gives -5 to 4 and the loop rerolls 0, so every catch changes
            // money: five losing values, four winning ones.
            int wm=Random.Range(-5, 5);
            while (wm == 0)
            {
                wm = Random.Range(-5, 5);
            }
            Debug.Log(wm);
            // A loss never takes the run's total below 0.
            if (CameraControl.Money + wm >= 0)
            {
                CameraControl.Money += wm;
            }
            else
            {
                // Example: with 3 money and wm -5, the sum is -2, so money is set to 0.
                CameraControl.Money = 0;
            }
            

            if (wm < 0)
            {
                Object Om = Resources.Load("Others/L_M");
                Instantiate(Om, new Vector3(snake.transform.position.x, -2.8f, 0), new Quaternion(0, 0, 0, 0));
                Lose.Play();
            }
            else if (wm > 0)
            {
                Object Om = Resources.Load("Others/U_M");
                Instantiate(Om, new Vector3(snake.transform.position.x, -2.8f, 0), new Quaternion(0, 0, 0, 0));
                Up.Play();
            }
            Destroy(gameObject);
        }
    }
    /*接住了*/
}
