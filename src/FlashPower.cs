/*
 * Charges a timer over 16 seconds of play, then for 4 seconds shows the body flash, sets speed to
 * 0.08 and the score per tick to 3. After that it restores speed 0.05 and point 1 and charges
 * again, while HP reads these statics.
 */
using UnityEngine;
public class FlashPower : MonoBehaviour {
	public static float maxh;
	public static float minh;
	public static float timer;
	public static float powertime;
	public bool ing;
	public GameObject flash;
	// Use this for initialization
	void Start () {
		ing = false;
		maxh = 16;
		minh = 4;
		timer = 0;
		powertime = 0;
		flash = GameObject.Find(gameObject.name + "/BodyFlash");
		flash.SetActive (false);
		gameObject.transform.position = new Vector2(0, -3.99f);
	}
	
	// Update is called once per frame
	void Update () {
		if (CameraControl.Playing) {
			if (timer < maxh) {		
				timer+=Time.deltaTime;
			}
			if (timer >= maxh) {
				ing = true;
			}
			if (ing) {
				powertime+=Time.deltaTime;
				if(powertime < minh){
					flash.SetActive (true);
					SnakeControl.Speed = 0.08f;
					SnakeControl.point = 3;
					// Setting maxh to 0 keeps timer >= maxh true, so ing stays set and the HP bar
					// switches to its draining view.
					maxh = 0;
				}else if(powertime >= minh){
					flash.SetActive (false);
					timer = 0;
					powertime = 0;
					SnakeControl.Speed = 0.05f;
					SnakeControl.point = 1;
					maxh = 16;
					ing = false;

				}
			}
		}
	}
}
