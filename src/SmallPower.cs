using UnityEngine;
public class SmallPower : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Centers the character on the ground and sets its own speed.
		gameObject.transform.position = new Vector3(0, -4.131f,0);
		SnakeControl.Speed = 0.045f;
	}
}
