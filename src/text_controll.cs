/*
 * Loads the shared localized text table, chooses the language code and currency sign at startup,
 * and applies fonts and translated labels to the main UI. Awake reads the CSV into the static data
 * list and caches two components on Main_panel. Start picks setting_controll.lang_int from the
 * system language, stores it in PlayerPrefs, then calls G_text_controll, change_lang and
 * CustomProcess in that order, each moving the loading bar forward (50, 60, 70, 100). Other panels
 * read data and G_text, and call CustomProcess_2 to reapply fonts when they open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class text_controll : MonoBehaviour
{
	public Text level_text;

	public Text manage_text;

	public Text casting_text;

	public Text quest_text;

	public Text producing_text;

	public Text schedule_text;

	public Text concert_text;

	public Text shop_text;

	public Text event_text;

	public Text inven_text;

	public Text HP_FULL_text;

	public Text invest_text;

	public static string G_text;

	public static bool CallText;

	private MainPlayerprefs _MainPlayerprefs;

	private xmlcont _xmlcont;

	/// <summary>
	/// Rows are addressed by index, and each row is read with the language code string, such as "1"
	/// or "5", as the key. Awake replaces the whole list.
	/// </summary>
	public static List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();

	public static void CustomProcess()
	{
		// Canvases are looked up once and reused for each font pass. The true argument to
		// GetComponentsInChildren also reaches inactive labels, so hidden panels get the font too.
		Canvas[] canvases = FindObjectsOfType<Canvas>();
		if (setting_controll.lang_int == "7")
		{
			Font font = Resources.Load<Font>("Garuda");
			foreach (Canvas canvas in canvases)
			{
				foreach (Text label in canvas.GetComponentsInChildren<Text>(true))
				{
					label.font = font;
				}
			}
		}
		// Both lists load ARIALNB, so every code other than 7 in them ends with the same font. A
		// code in none of the lists leaves existing fonts unchanged.
		if (setting_controll.lang_int == "1" || setting_controll.lang_int == "2" || setting_controll.lang_int == "5" || setting_controll.lang_int == "6")
		{
			Font font2 = Resources.Load<Font>("ARIALNB");
			foreach (Canvas canvas in canvases)
			{
				foreach (Text label in canvas.GetComponentsInChildren<Text>(true))
				{
					label.font = font2;
				}
			}
		}
		if (setting_controll.lang_int == "3" || setting_controll.lang_int == "4" || setting_controll.lang_int == "8" || setting_controll.lang_int == "9")
		{
			Font font3 = Resources.Load<Font>("ARIALNB");
			foreach (Canvas canvas in canvases)
			{
				foreach (Text label in canvas.GetComponentsInChildren<Text>(true))
				{
					label.font = font3;
				}
			}
		}
		// This is the last step of the startup chain in Start, so the bar is set to full here.
		MainPlayerprefs.LoadingGage = 100f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();
	}

	/// <summary>
	/// Runs the same font passes as CustomProcess but leaves the loading bar alone, so panels can
	/// call it after startup. If the settings panel is open, it also runs that panel's own font
	/// handling.
	/// </summary>
	public void CustomProcess_2()
	{
		Canvas[] canvases = FindObjectsOfType<Canvas>();
		if (setting_controll.lang_int == "7")
		{
			Font font = Resources.Load<Font>("Garuda");
			foreach (Canvas canvas in canvases)
			{
				foreach (Text label in canvas.GetComponentsInChildren<Text>(true))
				{
					label.font = font;
				}
			}
		}
		if (setting_controll.lang_int == "1" || setting_controll.lang_int == "2")
		{
			Font font2 = Resources.Load<Font>("ARIALNB");
			foreach (Canvas canvas in canvases)
			{
				foreach (Text label in canvas.GetComponentsInChildren<Text>(true))
				{
					label.font = font2;
				}
			}
		}
		if (setting_controll.lang_int == "3" || setting_controll.lang_int == "4" || setting_controll.lang_int == "8" || setting_controll.lang_int == "9" || setting_controll.lang_int == "5" || setting_controll.lang_int == "6")
		{
			Font font3 = Resources.Load<Font>("ARIALNB");
			foreach (Canvas canvas in canvases)
			{
				foreach (Text label in canvas.GetComponentsInChildren<Text>(true))
				{
					label.font = font3;
				}
			}
		}
		if (GameObject.Find("SETTING(Clone)"))
		{
			GameObject.Find("SETTING(Clone)").GetComponent<setting_controll>().setting_font_controll();
		}
	}

	public void Awake()
	{
		// Awake runs before this object's Start, which reads data in change_lang.
		data = CSVReader.Read("langua1");
		_MainPlayerprefs = GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>();
		_xmlcont = GameObject.Find("Main_panel").GetComponent<xmlcont>();
	}

	public void Start()
	{
		string text = Application.systemLanguage.ToString();
		Debug.Log((object)("语言" + text));
		// Each language check writes systemLanguage and lang_int to PlayerPrefs and sets the
		// currency sign G_text. Thai, Indonesian and Spanish use the English settings.
		if (text == "Korean")
		{
			PlayerPrefs.SetString("systemLanguage", "Korean");
			setting_controll.lang_int = "1";
			PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
			G_text = "원";
		}
		if (text == "English")
		{
			PlayerPrefs.SetString("systemLanguage", "English");
			setting_controll.lang_int = "2";
			PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
			G_text = "G";
		}
		if (text == "Portuguese")
		{
			PlayerPrefs.SetString("systemLanguage", "Portuguese");
			setting_controll.lang_int = "3";
			PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
			G_text = "G";
		}
		if (text == "Japanese")
		{
			PlayerPrefs.SetString("systemLanguage", "Japanese");
			setting_controll.lang_int = "4";
			PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
			G_text = "円";
		}
		if (text == "ChineseSimplified" || text == "Chinese")
		{
			PlayerPrefs.SetString("systemLanguage", "ChineseSimplified");
			setting_controll.lang_int = "5";
			// The XML data and national info are reloaded only when the stored code differs.
			// Because the default is "5", a first run with no saved code on a Simplified Chinese
			// system skips the reload.
			if (PlayerPrefs.GetString("lang_int", "5") != setting_controll.lang_int)
			{
				PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
				_xmlcont.LoadFile();
				_MainPlayerprefs.SetNationalInfo();
				_MainPlayerprefs.GetNationalInfo();
			}
			PlayerPrefs.SetString("lang_int", "5");
			G_text = "元";
		}
		if (text == "ChineseTraditional")
		{
			PlayerPrefs.SetString("systemLanguage", "ChineseTraditional");
			setting_controll.lang_int = "6";
			if (PlayerPrefs.GetString("lang_int", "5") != setting_controll.lang_int)
			{
				PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
				_xmlcont.LoadFile();
				_MainPlayerprefs.SetNationalInfo();
				_MainPlayerprefs.GetNationalInfo();
			}
			PlayerPrefs.SetString("lang_int", "6");
			G_text = "元";
		}
		if (text == "Thai")
		{
			PlayerPrefs.SetString("systemLanguage", "English");
			setting_controll.lang_int = "2";
			PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
			G_text = "G";
		}
		if (text == "Indonesian")
		{
			PlayerPrefs.SetString("systemLanguage", "English");
			setting_controll.lang_int = "2";
			PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
			G_text = "G";
		}
		if (text == "Spanish")
		{
			PlayerPrefs.SetString("systemLanguage", "English");
			setting_controll.lang_int = "2";
			PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
			G_text = "G";
		}
		// This block runs last for any system language other than the three Chinese names. For
		// example, Korean first sets "1" and then ends here at "5". As written, only
		// ChineseTraditional keeps "6", and every other system language ends at "5".
		if (text != "Chinese" && text != "ChineseTraditional" && text != "ChineseSimplified")
		{
			PlayerPrefs.SetString("systemLanguage", "ChineseSimplified");
			setting_controll.lang_int = "5";
			if (PlayerPrefs.GetString("lang_int", "5") != setting_controll.lang_int)
			{
				PlayerPrefs.SetString("lang_int", setting_controll.lang_int);
				_xmlcont.LoadFile();
				_MainPlayerprefs.SetNationalInfo();
				_MainPlayerprefs.GetNationalInfo();
			}
			PlayerPrefs.SetString("lang_int", "5");
			G_text = "元";
		}
		// The three calls below each raise the loading bar further, from the 50 set here.
		CallText = true;
		MainPlayerprefs.LoadingGage = 50f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();
		G_text_controll();
		change_lang();
		CustomProcess();
	}

	public static void G_text_controll()
	{
		// Reads the code back from PlayerPrefs, so the static is resynced to the stored value. If
		// the key is missing, GetString returns an empty string, no branch matches, and G_text
		// keeps its old value.
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		if (setting_controll.lang_int == "1")
		{
			G_text = "원";
		}
		if (setting_controll.lang_int == "2")
		{
			G_text = "G";
		}
		if (setting_controll.lang_int == "3")
		{
			G_text = "G";
		}
		if (setting_controll.lang_int == "4")
		{
			G_text = "円";
		}
		if (setting_controll.lang_int == "5")
		{
			G_text = "元";
		}
		if (setting_controll.lang_int == "6")
		{
			G_text = "元";
		}
		if (setting_controll.lang_int == "7")
		{
			G_text = "G";
		}
		if (setting_controll.lang_int == "8")
		{
			G_text = "G";
		}
		if (setting_controll.lang_int == "9")
		{
			G_text = "G";
		}
		MainPlayerprefs.LoadingGage = 60f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();
	}

	public void change_lang()
	{
		// Rows 0 to 7 feed the eight labels after this one in order, and rows 275, 1394 and 1435
		// feed the rest. If a row lacks the current language key, the dictionary indexer throws.
		invest_text.text = $"{(string)data[1435][setting_controll.lang_int]}";
		level_text.text = $"{(string)data[0][setting_controll.lang_int]}";
		manage_text.text = $"{(string)data[1][setting_controll.lang_int]}";
		casting_text.text = $"{(string)data[2][setting_controll.lang_int]}";
		quest_text.text = $"{(string)data[3][setting_controll.lang_int]}";
		producing_text.text = $"{(string)data[4][setting_controll.lang_int]}";
		schedule_text.text = $"{(string)data[5][setting_controll.lang_int]}";
		concert_text.text = $"{(string)data[6][setting_controll.lang_int]}";
		shop_text.text = $"{(string)data[7][setting_controll.lang_int]}";
		event_text.text = $"{(string)data[1394][setting_controll.lang_int]}";
		inven_text.text = $"{(string)data[275][setting_controll.lang_int]}";
		// The HP label does not come from the table. Codes "1" and "5" get literal strings, and
		// every other code gets the English one.
		if (setting_controll.lang_int == "1")
		{
			HP_FULL_text.text = $"{(string)(object)"모든 HP FULL"}";
		}
		else if (setting_controll.lang_int == "5")
		{
			HP_FULL_text.text = $"{(string)(object)"全部HP恢复"}";
		}
		else
		{
			HP_FULL_text.text = $"{(string)(object)"ALL HP FULL"}";
		}
		MainPlayerprefs.LoadingGage = 70f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();
	}

	public void all_font_change()
	{
	}
}
