/*
 * Keeps a sound object alive across scene loads for the length of its clip, then destroys it.
 */
using UnityEngine;

public class MusicDestroy : MonoBehaviour {

    public float timer;
    public AudioClip sound;
	void Start () {
        DontDestroyOnLoad(gameObject);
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
