/*
 * Sets text t on start to row 2 of the shared text table, in the saved language.
 */
using UnityEngine;
using UnityEngine.UI;

public class Casting_btn : MonoBehaviour
{
    public Text t;

    void Start()
    {

        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        t.text = string.Format("{0}", text_controll.data[2][setting_controll.lang_int]);
    }

}
