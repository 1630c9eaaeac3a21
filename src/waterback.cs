/*
 * While active, eases an overlay a fifth of the way per frame toward y 4.9 above the camera. After
 * six seconds it parks at y 8.6, hides and resets its timer.
 */
using UnityEngine;

public class waterback : MonoBehaviour {

    public Vector2 V2;
    public float time;
	void Start () {
		
	}
	
	void Update () {
        float wb = Camera.main.transform.position.x;
        if (gameObject.activeSelf)
        {
            V2 = new Vector2(wb, 4.9f);
            time += Time.deltaTime;
            gameObject.transform.position = Vector2.Lerp(gameObject.transform.position, V2, 0.2f);
            if (time > 6)
            {
                gameObject.transform.position = new Vector2(wb, 8.6f);
                gameObject.SetActive(false);
                time = 0;
            }
        }
	}
}
