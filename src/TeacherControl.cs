/*
 * Runs the tutorial through the step counter ts. Clicks advance it while teacher and upmath are
 * true. teachtalk shows each step's line and props. snakemove lets the player walk in steps 1 and
 * 2 and advances ts itself. Step 19 removes the props and starts play, and later a game over shows
 * the free-egg button after one second.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class TeacherControl : MonoBehaviour {
	public bool teacher;
	public bool upmath;
	public int ts;
	public AudioSource button;
	public GameObject zhauo;
	public GameObject stopbutton;
	public GameObject text;
	public GameObject p1;
	public GameObject p2;
	public GameObject g1;
	public GameObject g2;
	public GameObject g3;
	public GameObject g4;
	public GameObject w1;
	public GameObject m1;
	public GameObject m2;
	public GameObject c1;
	public GameObject eg;
	public Text TText;
	public GameObject touchtext;
	public GameObject freeegg;
	public GameObject target;
	public Vector2 V2;
	// Use this for initialization
	void Awake () {
		ts = 0;
		teacher = true;
		upmath = true;
		// Creates the click sound only if none exists; StopGame later looks it up by this clone
		// name.
		if (!GameObject.Find("ButtonMusic(Clone)"))
			Instantiate(Resources.Load("Music/ButtonMusic"));
	}
	void Start () {
		// Playing starts false, so Playing-gated input and falling items wait until step 19.
		if (CameraControl.Playing) {
			CameraControl.Playing = false;
		}
		target = GameObject.Find(PlayerPrefs.GetString ("MySnake")+"(Clone)");
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)&&teacher&&upmath) {
			button.Play();
			ts++;
		}
		teachtalk ();
		teachover ();
		snakemove ();
	}

	void teachtalk(){
		switch (ts) {
		case 1:
			// upmath is false in steps 1 and 2, so clicks cannot skip the walking steps; snakemove
			// advances ts there instead.
			upmath = false;
			touchtext.SetActive (false);
				TText.text = "按住螢幕右半邊往右移動";
				zhauo.SetActive (false);
				p1.SetActive (true);
				break;
		case 2:
				TText.text = "按住螢幕左半邊往左移動";
				p1.SetActive (false);
				p2.SetActive (true);
				break;
		case 3:
			upmath = true;
			touchtext.SetActive (true);
				TText.text = "記得小心頭上的不明物體";
				p2.SetActive (false);
				break;
		case 4:
				TText.text = "像是這個";
				g1.SetActive (true);
				break;
		 case 5:
				TText.text = "還有這個";
				g2.SetActive (true);
				break;
		case 6:
				TText.text = "這些都是垃圾千萬要小心啊";
				g3.SetActive (true);
				g4.SetActive (true);
				break;
		case 7:
				TText.text = "當然你的頭也敵不過木板";
				w1.SetActive (true);
				g1.SetActive (false);
				g2.SetActive (false);
				g3.SetActive (false);
				g4.SetActive (false);
				break;
		case 8:
				TText.text = "落地後可能變成障礙物";
				break;
	 	case 9:
				TText.text = "賺取金幣來獲得其牠廢物蛇";
				w1.SetActive (false);
				m1.SetActive (true);
				break;
		case 10:
				TText.text = "問號金幣有機會拿到更多錢";
				m1.SetActive (false);
				m2.SetActive (true);
				break;
		case 11:
				TText.text = "但也可能扣你更多錢...";
				break;
		case 12:
				TText.text = "糖果能讓你的分數突飛猛進";
				m2.SetActive (false);
				c1.SetActive (true);
				break;
		case 13:
				TText.text = "啊對了..";
				c1.SetActive (false);
				break;
		case 14:
				TText.text = "還有廢物蛇的天敵";
				break;
		case 15:
				TText.text = "兇殘的「阿啾」!!!";
				eg.SetActive (true);
				break;
		case 16:
				TText.text = "別被阿啾的大便給砸到了";
				break;
		case 17:
				TText.text = "我看我也交代得差不多";
				eg.SetActive (false);
				break;
		case 18:
				TText.text = "廢物蛇的冒險之路就靠你啦";
				break;
		case 19:
				stopbutton.SetActive (false);
				Destroy(text);
				Destroy(g1);
				Destroy(g2);
				Destroy(g3);
				Destroy(g4);
				Destroy(c1);
				Destroy(m1);
				Destroy(m2);
				Destroy(eg);
				Destroy(p1);
				Destroy(p2);
				Destroy(w1);
				Destroy(zhauo);
				// ts stays at 19, so this case runs every later frame; the teacher check stops it
				// from turning Playing back on after a pause.
				if(teacher){
					CameraControl.Playing = true;
				}
				teacher = false;
				stopbutton.SetActive (true);
				break;
		}
	}

	void teachover () {
		// Runs each frame once the tutorial is over, so while GameOver holds, coroutines keep
		// turning freeegg on one second later.
		if(teacher == false && CameraControl.GameOver == true){
			StartCoroutine (deadad());
		}
	}

	IEnumerator deadad () {
		yield return new WaitForSeconds (1.0f);
		freeegg.SetActive (true);
	}

	void snakemove (){
		if(Input.GetMouseButton (0)){
			V2 = Camera.main.ScreenToViewportPoint (Input.mousePosition);
			// Also pans the camera by the same fixed 0.05 so the snake stays in view, without
			// using Speed.
			if (V2.x > 0.5&&ts==1) {
				target.transform.rotation = Quaternion.Euler (0, 180, 0);
				target.transform.position += new Vector3 (0.05f, 0, 0);
				Camera.main.transform.position += new Vector3 (0.05f, 0, 0);
				SnakeControl.state = 1;
			} else if (V2.x < 0.5f&&ts==2) {
				target.transform.rotation = Quaternion.Euler (0, 0, 0);
				target.transform.position += new Vector3 (-0.05f, 0, 0);
				Camera.main.transform.position += new Vector3 (-0.05f, 0, 0);
				SnakeControl.state = 1;
			}
		} else {
			SnakeControl.state = 0;
		}
		// Walking right past x 3 ends step 1, and walking back below x 0 ends step 2; after that,
		// clicks resume from step 3.
		if(ts==1 && target.transform.position.x > 3f){
			ts = 2;
		}else if(ts==2 && target.transform.position.x < 0f){
			ts = 3;
		}
	}
}
