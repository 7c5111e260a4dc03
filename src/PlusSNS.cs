/*
 * Shows a short pop-up icon, plays its animation and removes it after one second. The sprite index
 * is the second '/' segment of the object's name, so "x/2" shows Sp[2]. The level-up sound plays
 * only when none of the listed screen objects exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlusSNS : MonoBehaviour {
	public static int SNS_N;

	public Sprite[] Sp;
	public Image Img;
	// Use this for initialization
	void Start () {
		
		SetImg ();
	}

	public void SetImg()
	{
		// The empty branch means that while any of these screens is open, the icon still shows,
		// but silently.
		if ((GameObject.Find ("PRODUCING(Clone)") == true) ||
			(GameObject.Find ("SCHEDULE(Clone)") == true) ||
			(GameObject.Find ("SHOP(Clone)") == true) ||
			(GameObject.Find ("CONCERT(Clone)") == true) ||
			(GameObject.Find ("HOME(Clone)") == true) ||
			(GameObject.Find ("MANAGE(Clone)") == true) ||
			(GameObject.Find ("CASTING(Clone)") == true) ||
			(GameObject.Find ("INVENTORY(Clone)") == true) ||
			(GameObject.Find ("CASHSHOP(Clone)") == true) ||
			(GameObject.Find ("AhYukDae_Select(Clone)") == true) ||
			(GameObject.Find ("AkYukDae(Clone)") == true) ||
			(GameObject.Find ("ENDING(Clone)") == true) ||
			(GameObject.Find ("ENDING") == true)) {

		}else{
			GameObject.Find ("BGM_cont").GetComponent<audio_controll>().levelup();
		}
		GetComponent<Animator> ().Play ("Short_anim");

		string[] SNS_N;

		SNS_N = gameObject.name.Split('/');

		Img.sprite = Sp [int.Parse (SNS_N[1])];
		
		Destroy (gameObject, 1f);
	}
}
