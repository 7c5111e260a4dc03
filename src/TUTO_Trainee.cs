/*
 * On start, loads the saved language code, then sets t to text_controll.data entry 135 in that
 * language.
 */
using UnityEngine;
using UnityEngine.UI;

public class TUTO_Trainee : MonoBehaviour {
	public Text t;

	// Use this for initialization
	void Start () {
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		text_controll.CustomProcess ();



		t.text = string.Format ("{0}", (string)text_controll.data [135] [setting_controll.lang_int]);
	}

}
