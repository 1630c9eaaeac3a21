/*
 * Destroys the object it sits on when AnimationEnd is invoked, such as the explosion that Garbage
 * spawns at ground level.
 */
using UnityEngine;

public class Boom : MonoBehaviour {

	void AnimationEnd(){
		Destroy(this.gameObject);
	}
}
