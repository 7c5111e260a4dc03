/*
 * On Start, the text labels of a trainee window are filled in the chosen language. The language
 * key is read from PlayerPrefs, and CustomProcess_2 is run on the Text_cont object. Then
 * change_lang looks up rows of text_controll.data by fixed numbers, using the language string as
 * the column key. The four style labels come from LanguageNative instead. The selection-notice
 * labels are set only on an instance named "Trainee_window(Clone)".
 */
using System.Runtime.CompilerServices;
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class trainee_window_text : MonoBehaviour
{
	public Text trainee_mana_text;

	public Text name_text;

	public Text nationailty_text;

	public Text age_text;

	public Text gender_text;

	public Text vocal_text;

	public Text dance_text;

	public Text enter_text;

	public Text acting_text;

	public Text lyr_Text;

	public Text com_text;

	public Text fan_text;

	public Text rank_text;

	public Text expulsion_text;

	public Text SelectIdol_Notice_t;

	public Text Feed_text;

	public Text select_idol_text;

	public Text select;

	public Text sexyText;

	public Text coolText;

	public Text prettyText;

	public Text cuteText;

	private void Start()
	{
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		// This runs before change_lang, which reads text_controll.data and
		// setting_controll.lang_int set just above.
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		change_lang();
	}

	public void change_lang()
	{
		trainee_mana_text.text = $"{(string)text_controll.data[121][setting_controll.lang_int]}";
		name_text.text = $"{(string)text_controll.data[51][setting_controll.lang_int]}";
		nationailty_text.text = $"{(string)text_controll.data[122][setting_controll.lang_int]}";
		age_text.text = $"{(string)text_controll.data[123][setting_controll.lang_int]}";
		gender_text.text = $"{(string)text_controll.data[124][setting_controll.lang_int]}";
		vocal_text.text = $"{(string)text_controll.data[125][setting_controll.lang_int]}";
		dance_text.text = $"{(string)text_controll.data[126][setting_controll.lang_int]}";
		enter_text.text = $"{(string)text_controll.data[127][setting_controll.lang_int]}";
		acting_text.text = $"{(string)text_controll.data[128][setting_controll.lang_int]}";
		lyr_Text.text = $"{(string)text_controll.data[129][setting_controll.lang_int]}";
		com_text.text = $"{(string)text_controll.data[130][setting_controll.lang_int]}";
		fan_text.text = $"{(string)text_controll.data[131][setting_controll.lang_int]}";
		// The rank label reuses the fan row (131) and appends row 132 after a space.
		rank_text.text = $"{(string)text_controll.data[131][setting_controll.lang_int]} {(string)text_controll.data[132][setting_controll.lang_int]}";
		expulsion_text.text = $"{(string)text_controll.data[133][setting_controll.lang_int]}";
		coolText.text = $"{LanguageNative.instance.GetText("Cool")}";
		cuteText.text = $"{LanguageNative.instance.GetText("Cute")}";
		prettyText.text = $"{LanguageNative.instance.GetText("Pretty")}";
		sexyText.text = $"{LanguageNative.instance.GetText("Sexy")}";
		// Unity gives instances made by Instantiate the "(Clone)" suffix, as when TraineeBox
		// instantiates the Trainee_window prefab. Any other instance skips these four labels, so
		// they need not be assigned there.
		if (base.gameObject.name == "Trainee_window(Clone)")
		{
			SelectIdol_Notice_t.text = $"{(string)text_controll.data[432][setting_controll.lang_int]}";
			Feed_text.text = $"{(string)text_controll.data[433][setting_controll.lang_int]}";
			select_idol_text.text = $"{(string)text_controll.data[440][setting_controll.lang_int]}";
			select.text = $"{(string)text_controll.data[314][setting_controll.lang_int]}";
		}
	}
}
