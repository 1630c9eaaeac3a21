using UnityEngine;

public class PickMoney : MonoBehaviour {

    public float timer;
    public AudioClip sound;
	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(gameObject);
        // This matches MusicDestroy: it lives for the clip length and survives scene changes.
        timer = sound.length;
    }
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {
            Destroy(gameObject);
        }
    }
}
