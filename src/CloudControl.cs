/*
 * Moves a background cloud sideways at a random speed while Playing; the speed is a distance per
 * frame. Awake places it at a random x from -14 to 14 and a random y from 3.3 to 5.8. Past x -16
 * it gets a rightward speed and a new height, and past 18 a leftward one, so it swings back and
 * forth instead of wrapping around.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloudControl : MonoBehaviour {
   public float ragmove;
   public float c_x,c_y;
	// Use this for initialization
    void Awake(){
        c_x = Random.Range(-14,15);
        c_y = Random.Range(3.3f,5.8f);
        ragmove = Random.Range(-0.005f,0.005f);
        gameObject.transform.position = new Vector3(c_x,c_y,0);
    }
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		 if(CameraControl.Playing){
            gameObject.transform.position += new Vector3(ragmove,0,0);
         }


        if(gameObject.transform.position.x < -16f){
            ragmove = Random.Range(0.001f,0.005f);
            c_y = Random.Range(3.3f,5.8f);
            gameObject.transform.position = new Vector3(gameObject.transform.position.x,c_y,0);
        }
        if(gameObject.transform.position.x > 18f){
            ragmove = Random.Range(-0.005f,-0.001f);
            c_y = Random.Range(3.3f,5.8f);
            gameObject.transform.position = new Vector3(gameObject.transform.position.x,c_y,0);
        }
	}
}
