/*
 * Sets a title label from a shared index. SetData reloads the language code, calls CustomProcess_2
 * on the Text_cont object and copies Title_N, then maps values 0–3 to text rows 472–475. Callers
 * set the static Title_N first; any other value leaves the label unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
public class Idol_Title : MonoBehaviour {
    public Sprite[] Icon;
    public Text Title_text;
    public static int Title_N;
    int Title_N_pv;

    public void SetData() {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        Title_N_pv = Title_N;
        if(Title_N == 0) {
            Title_text.text = string.Format("{0}", string.Format("{0}", text_controll.data[472][setting_controll.lang_int]));
        }
        if(Title_N == 1) {
            Title_text.text = string.Format("{0}", string.Format("{0}", text_controll.data[473][setting_controll.lang_int]));
        }
        if(Title_N == 2) {
            Title_text.text = string.Format("{0}", string.Format("{0}", text_controll.data[474][setting_controll.lang_int]));
        }
        if(Title_N == 3) {
            Title_text.text = string.Format("{0}", string.Format("{0}", text_controll.data[475][setting_controll.lang_int]));
        }
    }
}
