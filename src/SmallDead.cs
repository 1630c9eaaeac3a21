using UnityEngine;

public class SmallDead : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Snaps to this character's ground height, keeping x.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, -4.131f,0);
	}
}
