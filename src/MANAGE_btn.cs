/*
 * Labels a button with entry 1 of the text table, in the language saved in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MANAGE_btn : MonoBehaviour
{
    public Text t;
    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // The text table is processed before data is read, so the label lookup can find entry 1.
        text_controll.CustomProcess();
        t.text = string.Format("{0}", text_controll.data[1][setting_controll.lang_int]);
    }
}
