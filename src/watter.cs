/*
 * Drops a spray droplet 0.05 units per frame, even when not playing. Below y -4.66 a
 * Firehy/Watterboom splash replaces it.
 */
using UnityEngine;

public class watter : MonoBehaviour {

	void Update () {
        transform.position += new Vector3(0, -0.05f, 0);
        if (gameObject.transform.position.y < -4.66)
        {
            Object OWatterboom = Resources.Load("Firehy/Watterboom");
            Instantiate(OWatterboom, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
        }
    }
}
