/*
 * Localizes the four labels of a gem confirmation window in Awake. It first loads the stored
 * language code and runs CustomProcess_2 on the text_controll of the Text_cont object, which these
 * lookups depend on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gem_confirm_window : MonoBehaviour {

	public Text notifi_text;
	public Text content_text;
	public Text no_text;
	public Text ok_text;

	void Awake () {
		
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll>().CustomProcess_2 ();

		notifi_text.text = string.Format("{0}", text_controll.data [99] [setting_controll.lang_int]);
		no_text.text = string.Format("{0}", text_controll.data [394] [setting_controll.lang_int]);
		ok_text.text = string.Format("{0}", text_controll.data [393] [setting_controll.lang_int]);
		content_text.text = string.Format("{0}", text_controll.data [416] [setting_controll.lang_int]);
	}
}
