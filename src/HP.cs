/*
 * Places a bar from FlashPower's statics. While charging, x goes from -1.301 to 0, so a timer of 8
 * of 16 gives -0.6505. Once timer reaches maxh, x moves back toward -1.301 as powertime nears
 * minh.
 */
using UnityEngine;
public class HP : MonoBehaviour {
	public float max;
	public float min;
	public float now;
	public float now2;
	public bool g;
	void Awake () {
		g = true;
	}
	// Update is called once per frame
	void Update () {
		now = FlashPower.timer;
		now2 = FlashPower.powertime;
		max = FlashPower.maxh;
		min = FlashPower.minh;
		gche();
		if (now < max && g == true) {
			transform.localPosition = new Vector3(-1.301f+1.301f*(now/max), 0, 0);
		}else if(g == false) {
			transform.localPosition = new Vector3(-1.301f*(now2/min), 0, 0);
		}
	}

	public void gche(){
		if (now >= max) {
			g = false;
		}
		else {
			g = true;
		}
	}
}
