using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OpenSelectWindows : MonoBehaviour {
	// Use this for initialization
	public static string who;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnMouseDown(){
		// Ignores clicks over UI and while a window is already open, so background snakes can't be
		// clicked through it.
		if(!EventSystem.current.IsPointerOverGameObject() && !BagControl.SelectWindows.activeSelf){
			who = name;
			// Clone names end in "(Clone)", seven characters, so stripping them leaves the snake
			// name, e.g. "Ben(Clone)" becomes "Ben".
			who = who.Substring(0, who.Length-7);
			BagControl.who = who;
			BagControl.SelectWindows.SetActive(true);
		}
	}
}
