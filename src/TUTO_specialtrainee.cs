/*
 * On start, loads the saved language code and sets t to entries 146 and 408, joined by a space.
 */
using UnityEngine;
using UnityEngine.UI;

public class TUTO_specialtrainee : MonoBehaviour {
	public Text t;

	// Use this for initialization
	void Start () {
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		text_controll.CustomProcess ();

		t.text = string.Format ("{0} {1}", (string)text_controll.data [146] [setting_controll.lang_int], (string)text_controll.data [408] [setting_controll.lang_int]);
	}

}
