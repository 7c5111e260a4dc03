/*
 * Fills the production screen's labels in the player's chosen language. Start_1 restores the topic
 * index, album title, per-group album number and language code from PlayerPrefs, calls
 * CustomProcess_2 on the Text_cont object, then runs change_lang. change_lang builds the album
 * heading from the album number and optional title, and fills every other label from
 * text_controll.data rows or LanguageNative keys. setting_controll.lang_int is the column key for
 * every data lookup, so it is set before change_lang runs, and SetTopic_t later replaces the topic
 * label using the chosen topic's row.
 */
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class producing_text : MonoBehaviour
{
	public Text producing1_text;
	public Text budget_text;
	public Text album_title_text;
	public Text album_genre_text;
	public Text album_concept_text;
	public Text selectm_text;
	public Text lyrP_select_text;
	public Text comP_select_text;
	public Text vocalP_select_text;
	public Text danceP_select_text;
	public Text hair_text;
	public Text clo_text;
	public Text producing_start_text;
	
	/// <summary>
	/// Title text restored from PlayerPrefs; the heading shows it only when
	/// album_title_controll.title_N is 1.
	/// </summary>
	public static string album_title_string;
	public Text select_album_title_text;
	
	/// <summary>
	/// Copy of the topic label's text, taken at the start of change_lang.
	/// </summary>
	public static string stopic_string;
	public Text select_album_topic_text;

	/// <summary>
	/// Arrays of repeated labels; change_lang writes one data row into every entry of each array.
	/// </summary>
	public Text[] next_text;
	public Text[] discount_text;
	public Text[] select_all_text;
	public Text[] duplicate_text;
	public Text discount;
	public Text mv_filming;
	public Text select_idol_text;
	public Text select_text;

	public Text sexyText;
	public Text coolText;
	public Text prettyText;
	public Text cuteText;
	
	/// <summary>
	/// Extra copies of the cool, cute, pretty and sexy labels; each set gets the same
	/// LanguageNative text as the first.
	/// </summary>
	public Text sexyText1;
	public Text coolText1;
	public Text prettyText1;
	public Text cuteText1;
	
	public Text sexyText2;
	public Text coolText2;
	public Text prettyText2;
	public Text cuteText2;
	
	public Text sexyText3;
	public Text coolText3;
	public Text prettyText3;
	public Text cuteText3;
	/// <summary>
	/// Start_1 runs first, so change_lang copies the topic label into stopic_string before the
	/// label is reset to a dash.
	/// </summary>
	public void Start ()
	{
		Start_1();
		select_album_topic_text.text = string.Format("-");
	}

	public void Start_1 ()
	{
		topic_pick_controll.topic_select_N = PlayerPrefs. GetInt("topic_select_N");
	
		album_title_string = PlayerPrefs.GetString("title_text");
		album_title_controll.title_N = PlayerPrefs.GetInt("title_N");
		
		

		// The album number is kept per group. PlayerPrefs returns 0 for a missing key, and 0 is
		// raised to 1, so a group's first album shows as number 1.
		Producing_controll.album_N = PlayerPrefs.GetInt("album_N" + IdolGroup.NowGroup_N);
		
		
		if (Producing_controll.album_N == 0)
		{
			Producing_controll.album_N = 1;
		}
			
		
		// The language code is a string such as "2". It is used both in the branch tests of
		// change_lang and as the column key of text_controll.data.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();
		change_lang ();
	}
	/// <summary>
	/// Topic rows begin at row 174 of text_controll.data, so topic index 2 reads row 176 in the
	/// current language.
	/// </summary>
	public void SetTopic_t()
	{
		select_album_topic_text.text = (string)text_controll.data [topic_pick_controll.topic_select_N + 174] [setting_controll.lang_int];
	}

	/// <summary>
	/// Rebuilds the heading and all labels from lang_int as it stands at call time.
	/// </summary>
	public void change_lang ()
	{
		stopic_string = select_album_topic_text.text;
		
		
		// Each language code from "1" to "7" has its own heading format, and any other code leaves
		// the heading unchanged. title_N 0 shows <-> in place of a title, title_N 1 shows the
		// stored title, and other values change nothing. For example, code "2" with album 3 titled
		// Blue gives Album3 <Blue>.
		if (setting_controll.lang_int == "5") {
			if (album_title_controll.title_N == 0)
			{
				select_album_title_text.text = string.Format("第{0}张专辑 <->" , Producing_controll.album_N);
			}
			if (album_title_controll.title_N == 1)
			{
				select_album_title_text.text = album_title_string;

				select_album_title_text.text = string.Format("第{0}张专辑 <{1}>" , Producing_controll.album_N,album_title_string);
			}
			
			
			
		}
		
		if (setting_controll.lang_int == "6") {
			if (album_title_controll.title_N == 0)
			{
				select_album_title_text.text = string.Format("第{0}張專輯 <->" , Producing_controll.album_N);
			}
			if (album_title_controll.title_N == 1)
			{
				select_album_title_text.text = album_title_string;

				select_album_title_text.text = string.Format("第{0}張專輯 <{1}>" , Producing_controll.album_N,album_title_string);
			}
			
			
			
		}

		
		if (setting_controll.lang_int == "1") {

			if (album_title_controll.title_N == 0)
			{
				select_album_title_text.text = string.Format("{0}집 앨범 <->" , Producing_controll.album_N);
			}
			if (album_title_controll.title_N == 1)
			{
				select_album_title_text.text = album_title_string;

				select_album_title_text.text = string.Format("{0}집 앨범 <{1}>" , Producing_controll.album_N,album_title_string);
			}
			
	}
		if (setting_controll.lang_int == "3") {

			if (album_title_controll.title_N == 0)
			{
				select_album_title_text.text = string.Format("Álbum{0} <->" , Producing_controll.album_N);
			}
			if (album_title_controll.title_N == 1)
			{
				select_album_title_text.text = album_title_string;

				select_album_title_text.text = string.Format("Álbum{0} <{1}>" , Producing_controll.album_N,album_title_string);
			}
			
		}
		if (setting_controll.lang_int == "4") {

			if (album_title_controll.title_N == 0)
			{
				select_album_title_text.text = string.Format("{0}枚目のアルバム <->" , Producing_controll.album_N);
			}
			if (album_title_controll.title_N == 1)
			{
				select_album_title_text.text = album_title_string;

				select_album_title_text.text = string.Format("{0}枚目のアルバム <{1}>" , Producing_controll.album_N,album_title_string);
			}
			
		}
		if (setting_controll.lang_int == "7") {

			if (album_title_controll.title_N == 0)
			{
				select_album_title_text.text = string.Format("อัลบั้ม{0} <->" , Producing_controll.album_N);
			}
			if (album_title_controll.title_N == 1)
			{
				select_album_title_text.text = album_title_string;

				select_album_title_text.text = string.Format("อัลบั้ม{0} <{1}>" , Producing_controll.album_N,album_title_string);
			}
			
		}
		if (setting_controll.lang_int == "2") {

			if (album_title_controll.title_N == 0)
			{
				select_album_title_text.text = string.Format("Album{0} <->" , Producing_controll.album_N);
			}
			if (album_title_controll.title_N == 1)
			{
				select_album_title_text.text = album_title_string;

				select_album_title_text.text = string.Format("Album{0} <{1}>" , Producing_controll.album_N,album_title_string);
			}
			
		}

		// Each label array takes one fixed row: 164 for next_text, 163 for discount_text, 162 for
		// select_all_text and 167 for duplicate_text. Every entry of an array shows the same text.
		for (int i = 0; i < next_text.Length; i++)
		{
			next_text [i].text = string.Format ("{0}", (string)text_controll.data [164] [setting_controll.lang_int]);
		}
		
		for (int i = 0; i < discount_text.Length; i++)
		{
			discount_text [i].text = string.Format ("{0}", (string)text_controll.data [163] [setting_controll.lang_int]);
		}
		
		for (int i = 0; i < select_all_text.Length; i++)
		{
			select_all_text [i].text = string.Format ("{0}", (string)text_controll.data [162] [setting_controll.lang_int]);
		}
		
		for (int i = 0; i < duplicate_text.Length; i++)
		{
			duplicate_text [i].text = string.Format ("{0}", (string)text_controll.data [167] [setting_controll.lang_int]);
		}
		
		// The single labels read row 4, rows 157 to 173 except 162 to 164, 167 and 170, then rows
		// 481, 482, 440 and 314, all in the column for lang_int.
		producing1_text.text = string.Format ("{0}", (string)text_controll.data [4] [setting_controll.lang_int]);
		budget_text.text = string.Format ("{0}", (string)text_controll.data [157] [setting_controll.lang_int]);
		album_title_text.text = string.Format ("{0}", (string)text_controll.data [158] [setting_controll.lang_int]);
		album_genre_text.text = string.Format ("{0}", (string)text_controll.data [159] [setting_controll.lang_int]);
		album_concept_text.text = string.Format ("{0}", (string)text_controll.data [160] [setting_controll.lang_int]);
		selectm_text.text = string.Format ("{0}", (string)text_controll.data [161] [setting_controll.lang_int]);
		lyrP_select_text.text = string.Format ("{0}", (string)text_controll.data [165] [setting_controll.lang_int]);
		comP_select_text.text = string.Format ("{0}", (string)text_controll.data [166] [setting_controll.lang_int]);
		vocalP_select_text.text = string.Format ("{0}", (string)text_controll.data [168] [setting_controll.lang_int]);
		danceP_select_text.text = string.Format ("{0}", (string)text_controll.data [169] [setting_controll.lang_int]);
		hair_text.text = string.Format ("{0}", (string)text_controll.data [171] [setting_controll.lang_int]);
		clo_text.text = string.Format ("{0}", (string)text_controll.data [172] [setting_controll.lang_int]);
		producing_start_text.text = string.Format ("{0}", (string)text_controll.data [173] [setting_controll.lang_int]);
			discount.text = string.Format ("{0}", (string)text_controll.data [481] [setting_controll.lang_int]);
			mv_filming.text = string.Format ("{0}", (string)text_controll.data [482] [setting_controll.lang_int]);
			select_idol_text.text = string.Format ("{0}", (string)text_controll.data [440] [setting_controll.lang_int]);
			select_text.text = string.Format ("{0}", (string)text_controll.data [314] [setting_controll.lang_int]);

			// The look labels use LanguageNative keys instead of data rows, and the same four keys
			// fill all four label sets.
			coolText.text = string.Format("{0}",LanguageNative.instance.GetText("Cool"));
			cuteText.text = string.Format("{0}",LanguageNative.instance.GetText("Cute"));
			prettyText.text = string.Format("{0}",LanguageNative.instance.GetText("Pretty"));
			sexyText.text = string.Format("{0}",LanguageNative.instance.GetText("Sexy"));
			
			coolText1.text = string.Format("{0}",LanguageNative.instance.GetText("Cool"));
			cuteText1.text = string.Format("{0}",LanguageNative.instance.GetText("Cute"));
			prettyText1.text = string.Format("{0}",LanguageNative.instance.GetText("Pretty"));
			sexyText1.text = string.Format("{0}",LanguageNative.instance.GetText("Sexy"));
			
			coolText2.text = string.Format("{0}",LanguageNative.instance.GetText("Cool"));
			cuteText2.text = string.Format("{0}",LanguageNative.instance.GetText("Cute"));
			prettyText2.text = string.Format("{0}",LanguageNative.instance.GetText("Pretty"));
			sexyText2.text = string.Format("{0}",LanguageNative.instance.GetText("Sexy"));
			
			coolText3.text = string.Format("{0}",LanguageNative.instance.GetText("Cool"));
			cuteText3.text = string.Format("{0}",LanguageNative.instance.GetText("Cute"));
			prettyText3.text = string.Format("{0}",LanguageNative.instance.GetText("Pretty"));
			sexyText3.text = string.Format("{0}",LanguageNative.instance.GetText("Sexy"));
		}
}
