/*
 * Fills the coupon screen's four labels with text in the saved language. Start loads the language
 * key, has the text_controll on the Text_cont object run CustomProcess_2, and then calls
 * change_lang.
 */
using UnityEngine;
using UnityEngine.UI;

public class coupon_text : MonoBehaviour {

	public Text coupon1_text;
    public Text number_text;
    public Text ok_text;
    public Text number_text_text;




    void Start()
    {
        // The language key is stored as a string; if it was never saved, GetString returns an
        // empty string, and that is the key used to index the text table.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();
    }


    public void change_lang()
    {
        // Each label takes row 35, 102, 103 or 104 of text_controll.data, picked by the lang_int
        // key. Because change_lang is public, it can be called again to refresh the labels after
        // the language changes.
        coupon1_text.text = string.Format("{0}",((string)text_controll.data[35][setting_controll.lang_int]));
        number_text.text = string.Format("{0}", ((string)text_controll.data[102][setting_controll.lang_int]));
        ok_text.text = string.Format("{0}", ((string)text_controll.data[103][setting_controll.lang_int]));
        number_text_text.text = string.Format("{0}", ((string)text_controll.data[104][setting_controll.lang_int]));
    }
}
