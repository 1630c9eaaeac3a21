/*
 * Every 3.5 seconds, even while paused, spawns BMusic1 or BMusic2 (the integer range excludes 3)
 * at a random x along the top with a random tilt.
 */
using UnityEngine;

public class MusicPower : MonoBehaviour {
	public float timer;
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if(timer>3.5f){
			int h = Random.Range(1,3);
			Object g = Resources.Load("Others/BMusic"+h);
			Instantiate(g ,new Vector2(Random.Range(-13.23f, 15.2f),7.18f), Quaternion.Euler(0,0,Random.Range(-45, 45)));
			timer=0;
		}
	}
}
