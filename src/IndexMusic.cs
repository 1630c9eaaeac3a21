/*
 * Keeps the menu music object alive across scene loads.
 */
using UnityEngine;

public class IndexMusic : MonoBehaviour {

    public static bool musicing=false;

    void Start () {
        DontDestroyOnLoad(gameObject);
	}
}
