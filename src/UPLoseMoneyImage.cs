using UnityEngine;

public class UPLoseMoneyImage : MonoBehaviour {

    void Update () {
        gameObject.transform.position += new Vector3(0, 0.02f, 0);
        // The popup spawns at y -2.8 and rises 0.02 per frame, so it lasts about 45 frames.
        if (gameObject.transform.position.y > -1.9f)
        {
            Destroy(gameObject);
        }
	}
}
