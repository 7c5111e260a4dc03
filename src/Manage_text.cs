/*
 * Fills the labels of a management screen with text in the player's chosen language. On Start it
 * reads the stored language key into setting_controll.lang_int and has the text_controll component
 * on the scene object named Text_cont run CustomProcess_2. It then calls change_lang. change_lang
 * looks up each label's string in text_controll.data by a fixed row number and the current
 * language key, while five labels take their text from LanguageNative.instance instead.
 * change_lang is public and reads the shared key each time, so calling it again relabels the
 * screen after that key changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Manage_text : MonoBehaviour
{
	/// <summary>
	/// Each single Text field below is set in the Inspector and written by change_lang, so any that
	/// is left unassigned makes change_lang throw a NullReferenceException partway through, leaving
	/// later labels unchanged.
	/// </summary>
	public Text manage_text;

	public Text trainee_text;

	public Text company_text;

	public Text manager_text;

	public Text name_text;

	public Text stagename_text;

	public Text age_text;

	public Text gender_text;

	public Text passion_text;

	public Text vocal_text;

	public Text dance_text;

	public Text enter_text;

	public Text acting_text;

	public Text lyr_text;

	public Text com_text;

	public Text fan_text;

	public Text expulsion_text;

	public Text rank_text;

	public Text sns_text;

	public Text level_up_text;

	public Text special_text;

	public Text idolg_text;

	public Text light_text;

	public Text disbandment_text;

	public Text level_text;

	public Text company_name_text;

	public Text totalprofit_text;

	public Text total_album_text;

	public Text tatalfan_text;

	public Text company_info_text;

	public Text operating_text;

	public Text group_N_text;

	public Text company_name_2_text;

	public Text total_profit_2_text;

	public Text Array_text;

	public Text new_RS;

	public Text new_MS;

	public Text new_YV;

	public Text group_text;

	public Text album_total_text;

	public Text fan_club_text;

	public Text History_t;

	public Text SelectExpulsionBtn_t;

	public Text SelectABTransferBtn_t;

	public Text SelectExpulsionOK_t;

	public Text select_t;

	public Text select_ok_t;

	public Text groupRank;

	/// <summary>
	/// Every element gets the same string from row 51. The loop follows the array's length, so any
	/// size works, including empty.
	/// </summary>
	public Text[] manager_name_text;

	/// <summary>
	/// change_lang writes indexes 0 to 9 directly, so this array needs at least ten elements.
	/// Element i gets row 1635 plus i, and any extra elements are left untouched.
	/// </summary>
	public Text[] real_manager_name_text;

	/// <summary>
	/// Every element gets row 314; any length, including zero, is handled by the loop.
	/// </summary>
	public Text[] select_text;

	/// <summary>
	/// Needs at least ten elements, since indexes 0 to 9 are written directly. Index 0 shows a
	/// plain dash, and the rest combine rows 76 and 376 around a fixed literal.
	/// </summary>
	public Text[] company_lv_text;

	/// <summary>
	/// Shows rows 330 and 51 joined by a space, the same two rows used alone by manager_text and
	/// name_text.
	/// </summary>
	public Text manager_name_text2;

	/// <summary>
	/// These four labels and groupRank take their text from LanguageNative rather than from
	/// text_controll.data.
	/// </summary>
	public Text sexyText;

	public Text coolText;

	public Text prettyText;

	public Text cuteText;

	/// <summary>
	/// The order matters: the language key must be stored and CustomProcess_2 must run before
	/// change_lang reads text_controll.data with that key.
	/// </summary>
	private void Start()
	{
		// lang_int holds a string despite its name, and it is the second key in every
		// text_controll.data lookup below.
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		// GameObject.Find matches by name and returns null when no active object has that name, in
		// which case this line throws and change_lang never runs.
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		this.change_lang();
	}

	/// <summary>
	/// Rewrites every label from scratch, so it can be called any number of times; each call
	/// reflects whatever setting_controll.lang_int holds at that moment.
	/// </summary>
	public void change_lang()
	{
		// Keeps each lookup inside the loop, so every element gets a fresh Format result from the
		// same row.
		for (int i = 0; i < this.manager_name_text.Length; i++)
		{
			this.manager_name_text[i].text = string.Format("{0}", text_controll.data[51][setting_controll.lang_int]);
		}
		for (int j = 0; j < this.select_text.Length; j++)
		{
			this.select_text[j].text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
		}
		// If row 330 yields A and row 51 yields B, the label reads "A B".
		this.manager_name_text2.text = string.Format("{0} {1}", text_controll.data[330][setting_controll.lang_int], text_controll.data[51][setting_controll.lang_int]);
		// With no placeholders and no arguments, Format returns the dash unchanged.
		this.company_lv_text[0].text = string.Format("-", new object[0]);
		// The characters between {0} and {1} are literal and stay the same in every language; only
		// the two looked-up parts change. Indexes 1 to 3 share one literal, 4 to 6 share another,
		// and 7, 8 and 9 each have their own.
		this.company_lv_text[1].text = string.Format("{0} 等级20{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		this.company_lv_text[2].text = string.Format("{0} 等级20{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		this.company_lv_text[3].text = string.Format("{0} 等级20{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		this.company_lv_text[4].text = string.Format("{0} 等级30{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		this.company_lv_text[5].text = string.Format("{0} 等级30{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		this.company_lv_text[6].text = string.Format("{0} 等级30{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		this.company_lv_text[7].text = string.Format("{0} 等级40{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		this.company_lv_text[8].text = string.Format("{0} 等级60{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		this.company_lv_text[9].text = string.Format("{0} 等级80{1}", text_controll.data[76][setting_controll.lang_int], text_controll.data[376][setting_controll.lang_int]);
		// The rows run in order, so index 3, for example, reads row 1638.
		this.real_manager_name_text[0].text = string.Format("{0}", text_controll.data[1635][setting_controll.lang_int]);
		this.real_manager_name_text[1].text = string.Format("{0}", text_controll.data[1636][setting_controll.lang_int]);
		this.real_manager_name_text[2].text = string.Format("{0}", text_controll.data[1637][setting_controll.lang_int]);
		this.real_manager_name_text[3].text = string.Format("{0}", text_controll.data[1638][setting_controll.lang_int]);
		this.real_manager_name_text[4].text = string.Format("{0}", text_controll.data[1639][setting_controll.lang_int]);
		this.real_manager_name_text[5].text = string.Format("{0}", text_controll.data[1640][setting_controll.lang_int]);
		this.real_manager_name_text[6].text = string.Format("{0}", text_controll.data[1641][setting_controll.lang_int]);
		this.real_manager_name_text[7].text = string.Format("{0}", text_controll.data[1642][setting_controll.lang_int]);
		this.real_manager_name_text[8].text = string.Format("{0}", text_controll.data[1643][setting_controll.lang_int]);
		this.real_manager_name_text[9].text = string.Format("{0}", text_controll.data[1644][setting_controll.lang_int]);
		// From here on, most labels read one row each. Several rows are shared: 153 feeds both
		// profit labels, 154 both album labels, 147 both group labels, 1448 both select buttons,
		// and 103 both confirm labels.
		this.manager_text.text = string.Format("{0}", text_controll.data[330][setting_controll.lang_int]);
		this.manage_text.text = string.Format("{0}", text_controll.data[134][setting_controll.lang_int]);
		this.trainee_text.text = string.Format("{0}", text_controll.data[135][setting_controll.lang_int]);
		this.company_text.text = string.Format("{0}", text_controll.data[136][setting_controll.lang_int]);
		this.name_text.text = string.Format("{0}", text_controll.data[51][setting_controll.lang_int]);
		this.stagename_text.text = string.Format("{0}", text_controll.data[137][setting_controll.lang_int]);
		this.age_text.text = string.Format("{0}", text_controll.data[123][setting_controll.lang_int]);
		this.gender_text.text = string.Format("{0}", text_controll.data[124][setting_controll.lang_int]);
		this.passion_text.text = string.Format("{0}", text_controll.data[138][setting_controll.lang_int]);
		this.vocal_text.text = string.Format("{0}", text_controll.data[125][setting_controll.lang_int]);
		this.dance_text.text = string.Format("{0}", text_controll.data[126][setting_controll.lang_int]);
		this.enter_text.text = string.Format("{0}", text_controll.data[127][setting_controll.lang_int]);
		this.acting_text.text = string.Format("{0}", text_controll.data[128][setting_controll.lang_int]);
		this.lyr_text.text = string.Format("{0}", text_controll.data[129][setting_controll.lang_int]);
		this.com_text.text = string.Format("{0}", text_controll.data[130][setting_controll.lang_int]);
		this.fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]);
		this.expulsion_text.text = string.Format("{0}", text_controll.data[133][setting_controll.lang_int]);
		// Joins row 131, which fan_text shows alone, with row 132, separated by a space.
		this.rank_text.text = string.Format("{0} {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[132][setting_controll.lang_int]);
		this.sns_text.text = string.Format("{0}", text_controll.data[139][setting_controll.lang_int]);
		this.level_up_text.text = string.Format("{0}", text_controll.data[144][setting_controll.lang_int]);
		this.special_text.text = string.Format("{0}", text_controll.data[146][setting_controll.lang_int]);
		this.idolg_text.text = string.Format("{0}", text_controll.data[147][setting_controll.lang_int]);
		this.light_text.text = string.Format("{0}", text_controll.data[148][setting_controll.lang_int]);
		this.disbandment_text.text = string.Format("{0}", text_controll.data[149][setting_controll.lang_int]);
		// company_name_text reads row 364 while company_name_2_text reads row 152, so the two
		// company name labels can differ.
		this.company_name_text.text = string.Format("{0}", text_controll.data[364][setting_controll.lang_int]);
		this.totalprofit_text.text = string.Format("{0}", text_controll.data[153][setting_controll.lang_int]);
		this.total_album_text.text = string.Format("{0}", text_controll.data[154][setting_controll.lang_int]);
		this.tatalfan_text.text = string.Format("{0}", text_controll.data[155][setting_controll.lang_int]);
		this.level_text.text = string.Format("{0}", text_controll.data[150][setting_controll.lang_int]);
		this.company_info_text.text = string.Format("{0}", text_controll.data[361][setting_controll.lang_int]);
		this.operating_text.text = string.Format("{0}", text_controll.data[362][setting_controll.lang_int]);
		this.group_N_text.text = string.Format("{0}", text_controll.data[363][setting_controll.lang_int]);
		this.company_name_2_text.text = string.Format("{0}", text_controll.data[152][setting_controll.lang_int]);
		this.total_profit_2_text.text = string.Format("{0}", text_controll.data[153][setting_controll.lang_int]);
		this.Array_text.text = string.Format("{0}", text_controll.data[400][setting_controll.lang_int]);
		this.new_RS.text = string.Format("{0}", text_controll.data[718][setting_controll.lang_int]);
		this.new_MS.text = string.Format("{0}", text_controll.data[719][setting_controll.lang_int]);
		this.new_YV.text = string.Format("{0}", text_controll.data[720][setting_controll.lang_int]);
		this.group_text.text = string.Format("{0}", text_controll.data[147][setting_controll.lang_int]);
		this.album_total_text.text = string.Format("{0}", text_controll.data[154][setting_controll.lang_int]);
		this.fan_club_text.text = string.Format("{0}", text_controll.data[767][setting_controll.lang_int]);
		this.History_t.text = string.Format("{0}", text_controll.data[1362][setting_controll.lang_int]);
		this.SelectExpulsionBtn_t.text = string.Format("{0}", text_controll.data[1448][setting_controll.lang_int]);
		this.SelectABTransferBtn_t.text = string.Format("{0}", text_controll.data[1448][setting_controll.lang_int]);
		this.SelectExpulsionOK_t.text = string.Format("{0}", text_controll.data[103][setting_controll.lang_int]);
		this.select_t.text = string.Format("{0}", text_controll.data[440][setting_controll.lang_int]);
		this.select_ok_t.text = string.Format("{0}", text_controll.data[103][setting_controll.lang_int]);
		// LanguageNative.instance must already exist when change_lang runs; these lookups use
		// fixed keys and do not read lang_int here.
		this.coolText.text = string.Format("{0}", LanguageNative.instance.GetText("Cool"));
		this.cuteText.text = string.Format("{0}", LanguageNative.instance.GetText("Cute"));
		this.prettyText.text = string.Format("{0}", LanguageNative.instance.GetText("Pretty"));
		this.sexyText.text = string.Format("{0}", LanguageNative.instance.GetText("Sexy"));
		this.groupRank.text = string.Format("{0}", LanguageNative.instance.GetText("GroupRank"));
	}
}
