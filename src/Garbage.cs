/*
 * A falling piece of garbage. It moves down at the speed it read on spawn. On reaching ground
 * height it is destroyed and leaves an explosion. If it touches the snake, it replaces the snake
 * with its dead prefab and a dizzy effect, then ends the round through CameraControl's static
 * flags.
 */
using UnityEngine;
public class Garbage : MonoBehaviour {
    public float speed;
    public AudioSource deadm;
    // Use this for initialization
    void Start () {
       speed = CameraControl.garbagespeed;
       deadm = GameObject.Find("DeadMusic").GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
		if(CameraControl.Playing){
           gameObject.transform.position += new Vector3(0,-speed,0);
       }
        if(this.gameObject.transform.position.y <= -4.46f){
            // Destroy takes effect at the end of the frame, so the position read next still gives
            // the explosion's x.
            Destroy(this.gameObject);
            var boom = Resources.Load("GarbageEmpty/Boom");
            Instantiate(boom, new Vector2(this.gameObject.transform.position.x,-4.666f), new Quaternion(0,0,0,0));
        }
	}
	void OnTriggerEnter2D(Collider2D col){
        if(col.tag == "snake"){
		    Destroy(this.gameObject);
             deadm.Play();
            var dizzy = Resources.Load("Others/Dizzy") ;
            string deadsnake = col.name;
            // Removes the seven-character "(Clone)" suffix: "Ben(Clone)" becomes "Ben", which
            // loads "Dead/Ben".
            deadsnake = deadsnake.Substring(0, deadsnake.Length-7);
            var dead = Resources.Load("Dead/" + deadsnake);
            Instantiate(dead, col.transform.position, col.transform.rotation);
            // The += moves the snake's transform up by 1.125, and the dizzy effect is placed at
            // that new position.
            Instantiate(dizzy, (col.transform.position += new Vector3(0, 1.125f, 0)), new Quaternion(0,0,0,0));
            Destroy(col.gameObject);
			CameraControl.Playing = false;
			CameraControl.GameOver = true;
        }



    }

}
