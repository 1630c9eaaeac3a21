/*
 * Runs the same charge-then-fire cycle as the other powers: 20 seconds of charge, then 5 seconds
 * of giant form with double scale, a raised y, a trigger collider, a cleared tag, point 3 and
 * speed 0.04. While it is a trigger, touching garbage, wood, money or candy destroys it for 5
 * score. The end branch restores the "snake" tag, a solid collider, normal size and height, speed
 * 0.05 and point 1.
 */
using UnityEngine;
public class GiantPower : MonoBehaviour {
	public static float maxh;
	public static float minh;
	public static float timer;
	public static float powertime;
	public bool ing;
	// Use this for initialization
	void Start () {
		maxh = 20;
		minh = 5;
		timer = 0;
		powertime = 0;	
		ing = false;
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
					SnakeControl.point = 3;
					// With the tag cleared, MusicS's check for "snake" does not fire on the giant.
					gameObject.tag = "Untagged";
					gameObject.GetComponent<PolygonCollider2D>().isTrigger = true;
					gameObject.transform.position = new Vector3(gameObject.transform.position.x, -3.207f, 0);
					gameObject.transform.localScale = new Vector3(2, 2, 2);
					SnakeControl.Speed = 0.04f;
					// With maxh at 0 the power stays active until powertime passes minh, and HP_G
					// reads this as the draining phase.
					maxh = 0;
				}else if(powertime >= minh){
					SnakeControl.point = 1;
					gameObject.tag = "snake";
					gameObject.GetComponent<PolygonCollider2D>().isTrigger = false;
					gameObject.transform.position = new Vector3(gameObject.transform.position.x, -3.975f, 0);
					gameObject.transform.localScale = new Vector3(1, 1, 1);
					SnakeControl.Speed = 0.05f;
					timer = 0;
					powertime = 0;
					maxh = 20;
					ing = false;
				}
			}
		}
	}
	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "garbage" || col.tag == "Onwood" || col.tag == "money" || col.tag == "candy") {
			Destroy (col.gameObject);
			// powertime is nonzero only from the power's start until its reset, so the Boom
			// appears only in giant form, but the 5 points are added either way.
			if (powertime != 0) {
				Object g = Resources.Load("GarbageEmpty/Boom");
				Instantiate(g,new Vector2(col.transform.position.x, col.transform.position.y),new Quaternion(0,0,0,0));
			}
			CameraControl.Score+=5;
		}
	}

	/// <summary>
	/// Repeats the Enter handling, so objects that are still inside the collider are also
	/// destroyed, not only ones that are entering it.
	/// </summary>
	void OnTriggerStay2D (Collider2D col) {
		if (col.tag == "garbage" || col.tag == "Onwood" || col.tag == "money" || col.tag == "candy") {
			Destroy (col.gameObject);
			if (powertime != 0) {
				Object g = Resources.Load("GarbageEmpty/Boom");
				Instantiate(g,new Vector2(col.transform.position.x, col.transform.position.y),new Quaternion(0,0,0,0));
			}
			CameraControl.Score+=5;
		}
	}
}
