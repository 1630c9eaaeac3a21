/*
 * Flies an eagle across the top of the screen from a random side and drops stools while a run is
 * playing. Start picks the side and the first drop point, next. Each frame, move shifts it 0.05
 * units and destroys it past the far edge. Then fallstool spawns a stool once the eagle passes
 * next and sets a new next 1.8 to 5 units ahead.
 */
using UnityEngine;

public class EagleControl : MonoBehaviour {

    public int Ee;
    public float now;/*现在老鹰的位置*/
    public float next;/*下次掉落位置*/
    public float andmath;
    void Start () {
        // Integer Random.Range excludes the maximum, so Ee is 0 (enter left, move right) or 1
        // (enter right, mirrored, move left).
        Ee = Random.Range(0, 2);
        andmath = Random.Range(2.2f, 4.5f);
        if (Ee == 0)
        {
            gameObject.transform.position = new Vector2(-16.8f, 3.8f);
            next = gameObject.transform.position.x + andmath;
        }
        else if (Ee == 1)
        {
            gameObject.transform.position = new Vector2(19f, 3.8f);
            gameObject.transform.rotation = Quaternion.Euler(0, 180, 0);
            next = gameObject.transform.position.x - andmath;
        }
        now = gameObject.transform.position.x;
    }
	
	void Update () {
        if (CameraControl.Playing)
        {
            move();
            fallstool();
        }
	}
    public void move()
    {
        if (Ee == 0)
        {
            gameObject.transform.position += new Vector3(0.05f, 0, 0);
            if (gameObject.transform.position.x > 17.25)
            {
                Destroy(gameObject);
            }
        }
        else if (Ee == 1)
        {
            gameObject.transform.position += new Vector3(-0.05f, 0, 0);
            if (gameObject.transform.position.x < -15)
            {
                Destroy(gameObject);
            }
        }
    }
    public void fallstool()
    {
        now = gameObject.transform.position.x;
        andmath = Random.Range(1.8f, 5.0f);
        if (Ee == 0)
        {
            // Example: starting at x -16.8 with andmath 3, next is -13.8. After the eagle passes
            // it a stool drops, and next moves a fresh 1.8 to 5 beyond the eagle's current x.
            if (now > next)
            {
                Object OStool = Resources.Load("Eagle/Stool");
                Vector3 V3 = new Vector3(gameObject.transform.position.x - 0.025f, gameObject.transform.position.y-1.162f, 0);
                Instantiate(OStool, V3, gameObject.transform.rotation);
                next = gameObject.transform.position.x + andmath;
            }
        }
        else if(Ee==1&&now<next)
        {
            Object OStool = Resources.Load("Eagle/Stool");
            Vector3 V3 = new Vector3(gameObject.transform.position.x - 0.025f, gameObject.transform.position.y - 1.162f, 0);
            Instantiate(OStool, V3, gameObject.transform.rotation);
            next = gameObject.transform.position.x - andmath;
        }
    }
}
