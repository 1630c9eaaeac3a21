/*
 * Uses HP's bar logic with GiantPower's values: 20 seconds of charge move x from -1.301 to 0, so
 * 10 seconds give -0.6505, and the 5-second power then drains it.
 */
using UnityEngine;
public class HP_G : MonoBehaviour {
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
		now = GiantPower.timer;
		now2 = GiantPower.powertime;
		max = GiantPower.maxh;
		min = GiantPower.minh;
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
