/*
 * Shows the snake won from an egg. MakeSnake reads EggControl.NewSn, which EggControl.Awake sets,
 * and loads that snake's sprite and name. It then shows them with a sound and the bag button, and
 * destroys the egg object.
 */
using UnityEngine;
using UnityEngine.UI;
public class EggBoom : MonoBehaviour {
	public AudioSource happy;
	public GameObject GoBagButton;
	public Image SnakeImage;
	public Text SnakeName;
	public GameObject img,sname;
	// Use this for initialization
	void Start () {
	}
	public void MakeSnake(){
		string snakeName = EggControl.NewSn;
		Sprite sp = Resources.Load("Snake/Window/" + snakeName, typeof(Sprite)) as Sprite;
		SnakeImage.sprite = sp;
		SnakeName.text = "【" + Resources.Load<TextAsset>("Text/" + snakeName + "/Name").text + "】";
		img.SetActive(true);
		sname.SetActive(true);
		happy.Play();
		GoBagButton.SetActive(true);
		Destroy(this.gameObject);
	}
}
