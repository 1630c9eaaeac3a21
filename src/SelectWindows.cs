using UnityEngine;
using UnityEngine.SceneManagement;
public class SelectWindows : MonoBehaviour {
	public GameObject canvs;
	public static Vector3 canV3;
	// Use this for initialization
	void Start () {
		canV3 = canvs.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(this.gameObject.activeSelf){
			// Moves 20% of the remaining distance each frame, an eased slide that depends on frame
			// rate.
			BagControl.SelectWindows.transform.position = Vector3.Lerp(BagControl.SelectWindows.transform.position,canvs.transform.position,0.2f);
		}
	}
}
