/*
 * Moves the player by Speed each frame. Arrow keys always move it; the mouse or touch half of the
 * screen moves it only while playing. Holding the screen adds point to the score every wtime
 * seconds while x stays between -13 and 15.
 */
using UnityEngine;
/// <summary>
/// Static fields act as shared game state. Power components overwrite Speed, point and wtime. Awake
/// resets all three to their base values, so a run never keeps the last run's speed.
/// </summary>
public class SnakeControl : MonoBehaviour {
    public static float Speed = 0.05f;
    public static Animator anim;
    /// <summary>
    /// state is static so TeacherControl can drive the same animator parameter.
    /// </summary>
    public static int state;
    public float time4;
    public static int point;
    public static Vector2 V2;
	public static float wtime;
    public GameObject S_HpCanvs;
    // Use this for initialization
    void Awake () {
        anim = GetComponent<Animator> ();
        point = 1;
		wtime = 0.2f;
		Speed = 0.05f;
        SnakeHp();
    }

    // Update is called once per frame
    void Update () {
        anim.SetInteger ("state", state);
        if (CameraControl.Playing) {
            targetcontrol ();
        }
        // Arrow keys work even when play is stopped and never set state back to 0; only the mouse
        // branch sets the idle state.
        if (Input.GetKey (KeyCode.RightArrow)) {
            gameObject.transform.rotation = Quaternion.Euler (0, 180, 0);
            gameObject.transform.position += new Vector3 (Speed, 0, 0);
            state = 1;
        } else if (Input.GetKey (KeyCode.LeftArrow)) {
            gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
            gameObject.transform.position += new Vector3 (-Speed, 0, 0);
            state = 1;
        }
    }

    void targetcontrol () {
        if (Input.GetMouseButton (0)) {
            V2 = Camera.main.ScreenToViewportPoint (Input.mousePosition);
            if (V2.x > 0.5f) {
                if (S_HpCanvs != null) {
                    S_HpCanvs.transform.localRotation = Quaternion.Euler(0, 180, 0);
                }
                gameObject.transform.rotation = Quaternion.Euler (0, 180, 0);
                gameObject.transform.position += new Vector3 (Speed, 0, 0);
                state = 1;
            } else if (V2.x < 0.5f) {
                if (S_HpCanvs != null) {
                    S_HpCanvs.transform.localRotation = Quaternion.Euler(0, 0, 0);
                }
                gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
                gameObject.transform.position += new Vector3 (-Speed, 0, 0);
                state = 1;
            }	
			time4 += Time.deltaTime;
			// With wtime 0.2 and point 1, a steady hold earns about 5 points per second;
			// FlashPower's point 3 raises that to about 15.
			if(time4 > wtime){
				if(gameObject.transform.position.x < 15f){
					if(gameObject.transform.position.x > -13f){		
						CameraControl.Score += point;
						time4 = 0;
					}
				}
			}
        } else {
            state = 0;
        }
    }

    /// <summary>
    /// If no object tagged "snake" has an HpCanvas child, S_HpCanvs stays null and the canvas flips
    /// are skipped.
    /// </summary>
    void SnakeHp () {
        if (GameObject.FindGameObjectWithTag ("snake")) {
            GameObject snake = GameObject.FindGameObjectWithTag ("snake");
            if (GameObject.Find (snake.name + "/HpCanvas")) {
                S_HpCanvs = GameObject.Find (snake.name + "/HpCanvas");
            }
        }
    }
}
