/*
 * Loads the saved language key, prepares text_controll's data, shows entry 370 in that language,
 * and destroys itself after half a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class probability_up_controll : MonoBehaviour {
    public Text up_text;
    // Use this for initialization
    void Start () {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();

        up_text.text = string.Format("{0}",  text_controll.data[370][setting_controll.lang_int]);
        Destroy (gameObject, 0.5f);
    }
}
