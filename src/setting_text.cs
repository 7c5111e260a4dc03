/*
 * Fills the settings screen's labels in the current language. Start reads the saved language key
 * from PlayerPrefs into the static setting_controll.lang_int, then calls change_lang. change_lang
 * looks up each label's string in text_controll.data by a fixed row number and that key. Since it
 * is public, it can be called again to relabel the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class setting_text : MonoBehaviour
{
    public Text setting_text1;
    public Text soundon_text;
    public Text soundoff_text;
    public Text achiver_text;
	public Text ranking_text;
    public Text bugreport_text;
    public Text facebook_text;
    public Text cafe_text;
    public Text twitter_text;
    public Text coupon_text;
    public Text notice_text;
    public Text cloudsave_text;
    public Text cloudload_text;

	public Text language_text;
	public Text language_text2;
    // Use this for initialization
    void Start()
    {
		// This must come before change_lang, because every lookup below is keyed by this shared
		// static value.
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		change_lang();
    }
	/// <summary>
	/// Each label takes its fixed row, from 26 to 40, and the column for the current language key.
	/// </summary>
	public void change_lang (){

			setting_text1.text = string.Format("{0}", text_controll.data[26][setting_controll.lang_int] );
			soundon_text.text = string.Format("{0}", text_controll.data[27][setting_controll.lang_int] );
			soundoff_text.text = string.Format("{0}", text_controll.data[28][setting_controll.lang_int] );
			// The achievement label uses LanguageNative's "daily" entry, not row 29.
			achiver_text.text = string.Format("{0}", LanguageNative.instance.GetText("daily"));
        ranking_text.text = string.Format("{0}", text_controll.data[30][setting_controll.lang_int] );
			bugreport_text.text = string.Format("{0}", text_controll.data[31][setting_controll.lang_int] );
			facebook_text.text = string.Format("{0}", text_controll.data[32][setting_controll.lang_int] );
			cafe_text.text = string.Format("{0}", text_controll.data[33][setting_controll.lang_int] );
			twitter_text.text = string.Format("{0}", text_controll.data[34][setting_controll.lang_int] );
        coupon_text.text = string.Format("{0}", text_controll.data[35][setting_controll.lang_int]);
        notice_text.text = string.Format("{0}", text_controll.data[36][setting_controll.lang_int]);

			cloudsave_text.text = string.Format("{0}", text_controll.data[37][setting_controll.lang_int] );
			cloudload_text.text = string.Format("{0}", text_controll.data[38][setting_controll.lang_int] );

			// Rows 39 and 40 supply the two language labels.
			language_text.text = string.Format("{0}", text_controll.data[39][setting_controll.lang_int] );
			language_text2.text = string.Format("{0}", text_controll.data[40][setting_controll.lang_int] );
				
			
	}
}
