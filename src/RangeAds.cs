/*
 * When the offer starts active, draws a reward of 5 to 12 (the upper bound is excluded) and writes
 * it into the text. GoAds1 pays this same value.
 */
using UnityEngine;
using UnityEngine.UI;

public class RangeAds : MonoBehaviour {
    public Text mtext;
    public static int rangem;
    private void Start() {
        if(this.gameObject.activeSelf){
            rangem = Random.Range(5,13);
            mtext.text = "看廣告拿" + rangem + "金幣";
            Debug.Log(1);
        }
    }
}
