using UnityEngine;

public class GhostControl : MonoBehaviour {
	// Use this for initialization
	void Start () {
		SnakeControl.Speed = 0.04f;	
	}
	
	// Update is called once per frame
	void Update () {
		// Clamps x to [-13.08, 15.07] by subtracting the overshoot.
		if(gameObject.transform.position.x >15.07f){
			gameObject.transform.position -= new Vector3(gameObject.transform.position.x-15.07f,0,0);
		}
		if(gameObject.transform.position.x < -13.08f){
			gameObject.transform.position -= new Vector3(gameObject.transform.position.x+13.08f,0,0);
		}
	}
}
