/*
 * Turns on the waterback object when a snake touches the spray; AnimatonEnd hides the spray again.
 */
using UnityEngine;

public class Pwatter : MonoBehaviour {

    public GameObject waterback;
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "snake")
        {
            waterback.SetActive(true);
        }
    }

    void AnimatonEnd()
    {
        gameObject.SetActive(false);
    }
}
