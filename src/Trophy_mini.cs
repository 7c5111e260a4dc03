/*
 * Picks the sprite for a small trophy image from a Trophy_controll.Trophy_Array entry, whose index
 * is encoded in the object's own name. SetImg runs on Start and is public, so it can be called
 * again to refresh the image.
 */
using UnityEngine;
public class Trophy_mini : MonoBehaviour{
	void Start(){
		SetImg ();
	}

	public void SetImg(){
		// The part of the name after the first '/' is the array index. The entry's field 0 selects
		// the sprite folder and field 2 selects the image, so the entry "1/0/5" loads
		// Light_Stick/5. When field 0 is "0" and field 2 is not "1" to "3", the sprite is left
		// unchanged.
		string[] MyID = gameObject.name.Split ('/');
		string[] Trophy_idx = Trophy_controll.Trophy_Array [int.Parse(MyID[1])].Split ('/');

		if (Trophy_idx [0] == "0") {//각모(응원봉없는 버전)
			if (Trophy_idx [2] == "1") {//원드
				gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("AhyukDae/4");
			}
			if (Trophy_idx [2] == "2") {//화염봉
				gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("AhyukDae/4_1");
			}
			if (Trophy_idx [2] == "3") {//광선봉
				gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("AhyukDae/4_2");
			}
		}else if(Trophy_idx[0] == "1"){//응원봉
			gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Light_Stick/"+Trophy_idx[2]);
		}
	}

}
