/*
 * Falling log hazard. Start gives it a random tilt, an integer spin of -3 to 2 degrees per frame
 * and a fall speed set by CameraControl.GameTime; Update spins and drops it only while playing. A
 * snake hit ends the run as Stool does. A floor hit spawns a Woodboom and, half the time, an
 * Onwood facing either way.
 */
using UnityEngine;

public class Wood : MonoBehaviour {

    public int range;
    public float woodspeed;
    public int woodtime;
    public AudioSource deadm;

    void Start () {
        deadm = GameObject.Find("DeadMusic").GetComponent<AudioSource>();
        /*不要改代码*/
        gameObject.transform.rotation = Quaternion.Euler(0, 0, Random.Range(0f, 360f));
        /*不要改代码*/
        /*速度条件*/
        range = Random.Range(-3, 3);
        woodspeed = 0.08f;
        woodtime = 15;
        // Checks run from the highest bound down, so the first match wins. For example, GameTime
        // 100 gives 0.120, and 30 or less keeps 0.08. The speed is fixed at spawn.
        if (CameraControl.GameTime > 180)
        {
            woodspeed = 0.165f;
        }
        else if (CameraControl.GameTime > 150)
        {
            woodspeed = 0.150f;
        }
        else if (CameraControl.GameTime > 120)
        {
            woodspeed = 0.135f;
        }
        else if (CameraControl.GameTime > 90)
        {
            woodspeed = 0.120f;
        }
        else if (CameraControl.GameTime > 60)
        {
            woodspeed = 0.105f;
        }
        else if (CameraControl.GameTime > 30)
        {
            woodspeed = 0.095f;
        }
        /*速度条件*/
    }
	
	// Update is called once per frame
	void Update () {
        if (CameraControl.Playing)
        {
            gameObject.transform.Rotate(new Vector3(0, 0, range));
            gameObject.transform.position += new Vector3(0, -woodspeed, 0);
        }
        /*移动*/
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
            // Same suffix strip as Stool: "Ben(Clone)" gives Dead/Ben.
            name = name.Substring(0, name.Length - 7);
            Object OsnakeD = Resources.Load("Dead/" + name);
            Instantiate(OsnakeD,col.transform.position, col.transform.rotation);
            Instantiate(ODizzy, col.transform.position += new Vector3(0, 1.125f, 0), new Quaternion(0, 0, 0, 0));
            Destroy(col.gameObject);/*游戏失败*/
            CameraControl.Playing = false; 
            CameraControl.GameOver = true;
        }
        else if (col.tag == "floor")
        {
            Vector3 V3 = gameObject.transform.position;
            V3 = new Vector3(V3.x, -4.52f, 0);
            Destroy(gameObject);/*木头消失*/
            Object Odw = Resources.Load("Wood/Woodboom");/*消失动画*/
            Instantiate(Odw, V3, new Quaternion(0, 0, 0, 0));/*消失动画*/
            int hm = Random.Range(0, 2);
            if (hm == 1)
            {
                int q = 0;
                // The log is only marked for destruction, so its position is still readable. The
                // Onwood sits at y -4.51 and is mirrored when the second coin flip gives 1.
                Vector3 OnwoodV3 = new Vector3(gameObject.transform.position.x,-4.51f, 0);
                if (Random.Range(0, 2) == 1)
                {
                    q = 180;
                }
                Object OOnwood = Resources.Load("Wood/Onwood");
                Instantiate(OOnwood, OnwoodV3, Quaternion.Euler(0,q,0));
            }
        }
    }
    /*碰到木头消失*/

    void updatespeed()
    {
        // Gentler table than Start's: 0.085 to 0.115 in 30-second bands from 30, then 0.130 from
        // 240; below 30 woodspeed is unchanged.
        if (CameraControl.GameTime >= 30 && CameraControl.GameTime < 60)
        {
            woodspeed = 0.085f;
        }
        else if (CameraControl.GameTime >= 60 && CameraControl.GameTime < 90)
        {
            woodspeed = 0.09f;
        }
        else if (CameraControl.GameTime >= 90 && CameraControl.GameTime < 120)
        {
            woodspeed = 0.095f;
        }
        else if (CameraControl.GameTime >= 120 && CameraControl.GameTime < 150)
        {
            woodspeed = 0.100f;
        }
        else if (CameraControl.GameTime >= 150 && CameraControl.GameTime < 180)
        {
            woodspeed = 0.105f;
        }
        else if (CameraControl.GameTime >= 180 && CameraControl.GameTime < 210)
        {
            woodspeed = 0.110f;
        }
        else if (CameraControl.GameTime >= 210 && CameraControl.GameTime < 240)
        {
            woodspeed = 0.115f;
        }
        else if (CameraControl.GameTime >= 240)
        {
            woodspeed = 0.130f;
        }
    }

}
