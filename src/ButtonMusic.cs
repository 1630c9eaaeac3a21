using UnityEngine;

public class ButtonMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Persists so ScenesContorol can always find "ButtonMusic(Clone)".
        DontDestroyOnLoad(gameObject);
    }
}
