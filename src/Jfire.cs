/*
 * Moves 0.06 right and 0.06 down per frame while playing. On touching garbage, wood, money or
 * candy it destroys both objects, leaves a Boom and adds 3 score.
 */
using UnityEngine;
public class Jfire : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		if (CameraControl.Playing) {
			gameObject.transform.position += new Vector3(0.06f ,-0.06f,0);
		}
		if(gameObject.transform.position.y <= -4.255f){
			// Destroy takes effect at the end of the frame, so the position is still readable for
			// the Boom that follows.
			Destroy(gameObject);
			Object g = Resources.Load("GarbageEmpty/Boom");
			Instantiate(g ,new Vector2(gameObject.transform.position.x, -4.666f),Quaternion.Euler(0,0,0));
		}
	}

	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "garbage" || col.tag == "Onwood" || col.tag == "money" || col.tag == "candy") {
			Destroy (col.gameObject);
			Destroy(gameObject);
			Object g = Resources.Load("GarbageEmpty/Boom");
			Instantiate(g,new Vector2(col.transform.position.x, col.transform.position.y),new Quaternion(0,0,0,0));	
			CameraControl.Score+=3;
		}
	}
}
