/*
 * Removes its object once it has existed for more than eight seconds.
 */
using UnityEngine;

public class Onwood : MonoBehaviour {

    public float timer;
	void Update () {
        timer += Time.deltaTime;
	    if(timer > 8)
        {
            Destroy(gameObject);
        }
	}
}
