/*
 * Charges for 18 seconds of play. For the next 4 seconds it spawns an Others/Jfire every 0.25
 * seconds at a random x from -14 to 8.1 and height 7.18, tilted -45 degrees, then resets and
 * charges again.
 */
using UnityEngine;
public class JackPower : MonoBehaviour {
	public static float maxh;
	public static float minh;
	public static float timer;
	public static float powertime;
	public float timrf;
	public bool powering;
	// Use this for initialization
	void Start () {
		maxh = 18;
		minh = 4;
		timer = 0;
		powertime = 0;
		timrf = 0;
		powering = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (CameraControl.Playing) {
			if (timer < maxh) {
				timer+=Time.deltaTime;
			}
			if (timer >= maxh) {
				powering = true;
			}
			if (powering) {
				powertime+=Time.deltaTime;
				if(powertime < minh){
					timrf+=Time.deltaTime;
					if(timrf > 0.25f){		
						Object g = Resources.Load("Others/Jfire");
						Instantiate(g,new Vector2(Random.Range(-14.0f,8.1f), 7.18f), Quaternion.Euler (0, 0, -45));
						timrf = 0;			
					}
					// maxh at 0 keeps powering set for the whole burst; 4 seconds at one shot per
					// 0.25 seconds gives about 15 fires.
					maxh = 0;
				}else if(powertime >= minh){
					powering = false;
					timer = 0;
					powertime = 0;
					maxh = 18;	
				}
			}
		}
	}

}
