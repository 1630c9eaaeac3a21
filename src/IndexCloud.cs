/*
 * Drifts a menu cloud sideways by up to 0.005 units per frame. Once it leaves the band from x -4.5
 * to 4.5, it gets a new height and a speed pointing back inward, so it bounces between the edges.
 */
using UnityEngine;

public class IndexCloud : MonoBehaviour {

    public float ragmove;
    public float c_x;
    public float c_y;

    void Start () {
        c_x = Random.Range(-3f, 3.1f);
        c_y = Random.Range(1.7f, 4.71f);
        ragmove = Random.Range(-0.005f, 0.005f);
        gameObject.transform.position = new Vector3(c_x, c_y, 0);
    }
	
	void Update () {
        gameObject.transform.position += new Vector3(ragmove, 0, 0);
        if (gameObject.transform.position.x < -4.5f)
        {
            ragmove = Random.Range(0.001f, 0.005f);
            c_y = Random.Range(1.7f, 4.71f);
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, c_y, 0);
        }
        if (gameObject.transform.position.x > 4.5f)
        {
            ragmove = Random.Range(-0.005f, -0.001f);
            c_y = Random.Range(1.7f, 4.71f);
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, c_y, 0);
        }
    }
}
