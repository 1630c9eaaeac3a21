using UnityEngine;
public class FatPower : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Slower than the base 0.05, but scoring ticks every 0.12 s, about 8 per second.
		SnakeControl.Speed = 0.04f;
        SnakeControl.wtime = 0.12f;
	}
}
