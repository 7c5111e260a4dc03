/*
 * Drives the settings panel. On Start it lays out and hides controls, then reads the saved
 * language code, sound flag and weather flag from PlayerPrefs. It fills every label from
 * text_controll.data, keyed by the static lang_int. Button handlers then mute or unmute the four
 * named AudioSources, open external pages, spawn panels from Resources prefabs under _parent, and
 * switch language. A language switch stores the new code, resets the money unit words, relabels
 * this panel and any open sale or event panels, and reloads national data through
 * CallLanguage_Prefs. The data reset wipes PlayerPrefs, keeps the purchased buff flags, and quits.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class setting_controll : MonoBehaviour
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

	public Text reset_text;

	public Text notification_text;

	public Text content_Text;

	public Text cloudload_text;

	public Text save_text;

	public Text load_text;

	public Text Caution_T;

	public Text language_text;

	public Text language_text2;

	public Text howtoclioud_text;

	public GameObject obj_soundon;

	public GameObject obj_soundoff;

	public GameObject obj_lang;

	public GameObject obj_langon;

	public GameObject obj_langoff;

	/// <summary>
	/// Mirrors the PlayerPrefs key "sound_int": 0 means sound on and 1 means sound off.
	/// btn_Sound_on and btn_Sound_off write both this field and the key.
	/// </summary>
	public static int sound_int;

	/// <summary>
	/// Language code as a string, "1" through "7", set by the btn_lang_* handlers and saved under
	/// "lang_int". Every table lookup in this class indexes text_controll.data[n] with it.
	/// </summary>
	public static string lang_int;

	/// <summary>
	/// Parent transform for the panels that the button handlers instantiate. Notification is the
	/// one exception and parents to this object instead.
	/// </summary>
	public GameObject _parent;

	public GameObject save_notice;

	/// <summary>
	/// Hold the last instantiated panel and its prefab template. btn_ThnaksTo and Notification use
	/// locals, so these fields keep whatever the other panel buttons last opened.
	/// </summary>
	private GameObject _child;

	private GameObject _child2;

	public Text Version_t;

	private MainPlayerprefs _MainPlayerprefs;

	/// <summary>
	/// Start hides every element and then addresses indexes 0 and 1 directly. The array set in the
	/// inspector therefore needs at least two entries, or Start throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] btn_switch = new GameObject[4];

	public GameObject Login_btn;

	public GameObject could_btn1;

	public GameObject could_btn2;

	public GameObject could_btn3;

	public GameObject cafe_btn;

	public GameObject fac_btn;

	public GameObject ins_btn;

	public GameObject twi_btn;

	public Text about;

	public GameObject[] buttons;

	public GameObject cooking_icon;

	public Text ads_text;

	/// <summary>
	/// Weather toggle pair. Stored flag 0 shows _12_on and any other value shows _12_off, in Start
	/// as well as in weather_on and weather_off.
	/// </summary>
	public GameObject _12_on;

	public GameObject _12_off;

	/// <summary>
	/// Raised by btn_Attendence before the ATTENDANCE panel is created; nothing in this class
	/// resets it.
	/// </summary>
	public static bool Attend_Setting;

	private xmlcont _xmlcont;

	public GameObject btn_save_true;

	public GameObject btn_load_true;

	public GameObject btn_korea_cafe;

	public Text explain_cloud;

	public Text korea_cafe_text;

	public Text achive_ios_text;

	public Text leader_ios_text;

	public Text cafe2_text;

	public Text weather_on_t;

	public Text weather_off_t;

	public GameObject ios_window;

	public GameObject window_reset;

	public GameObject btn_go_1;

	public GameObject btn_go_2;

	public Text manager_text;

	public Text conten_Text;

	public Text go_text;

	public void Start()
	{
		ios_window.SetActive(false);
		for (int i = 0; i < btn_switch.Length; i++)
		{
			btn_switch[i].SetActive(false);
		}
		btn_switch[0].SetActive(false);
		btn_switch[1].SetActive(false);
		// These offsets are added to the current positions, so they assume Start runs once per
		// instance. The sound-on and lang-off toggles move 130 units right, and each entry of
		// buttons moves 135 units left.
		obj_soundon.transform.localPosition += new Vector3(130f, 0f, 0f);
		obj_langoff.transform.localPosition += new Vector3(130f, 0f, 0f);
		could_btn1.SetActive(false);
		could_btn2.SetActive(false);
		could_btn3.SetActive(false);
		Login_btn.SetActive(false);
		for (int j = 0; j < buttons.Length; j++)
		{
			buttons[j].transform.localPosition += new Vector3(-135f, 0f, 0f);
		}
		// Wraps a table entry in three exclamation marks on each side for the caution label.
		Caution_T.text = $"!!!{(string)text_controll.data[1381][lang_int]}!!!";
		DebugExtension.DebugLog("测试：" + lang_int);
		// The promotional text and the cafe button depend only on code "1". Every other code gets
		// the English text and a hidden cafe button.
		if (lang_int == "1")
		{
			cafe_btn.SetActive(value: true);
			ads_text.text = string.Format("사장님들!!\n>> 자취생키우기 <<\n다운받아 보세요!!");
		}
		else
		{
			cafe_btn.SetActive(value: false);
			ads_text.text = string.Format("Boss!!\n>> LivingAlone <<\nDownLoad Now!!");
		}
		// Codes "5" and "6" hide the three social buttons here, as btn_lang_ch_g and btn_lang_ch_b
		// do. btn_lang_tai is the only handler that shows them again; the other language buttons
		// leave them as they are.
		if (lang_int == "5" | (lang_int == "6"))
		{
			fac_btn.SetActive(value: false);
			ins_btn.SetActive(value: false);
			twi_btn.SetActive(value: false);
		}
		// Records this object's name in Main_controll. btn_exit sets it back to string.Empty when
		// the panel closes.
		Main_controll.GameOBJ_name = base.gameObject.name;
		// Both components come from the object named Main_panel. CallLanguage_Prefs dereferences
		// them, so it needs Start to have run first.
		_MainPlayerprefs = GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>();
		_xmlcont = GameObject.Find("Main_panel").GetComponent<xmlcont>();
		obj_lang.SetActive(value: false);
		string text = Application.systemLanguage.ToString();
		// The saved code replaces the static value. The steps after this (sound, text processing,
		// font, labels) all read the loaded code.
		lang_int = PlayerPrefs.GetString("lang_int");
		sound_check();
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		setting_font_controll();
		change_lang();
		Version_t.text = $"V{Application.version}";
		// GetInt returns 0 for a missing key, so a fresh install shows _12_on.
		date_controll.weather_on_off = PlayerPrefs.GetInt("weather_on_off");
		if (date_controll.weather_on_off == 0)
		{
			_12_on.SetActive(true);
			_12_off.SetActive(false);
		}
		else
		{
			_12_on.SetActive(false);
			_12_off.SetActive(true);
		}
		// The about label is visible only while Main_controll.key2 is true.
		if (Main_controll.key2)
		{
			((Component)about).gameObject.SetActive(value: true);
		}
		else
		{
			((Component)about).gameObject.SetActive(value: false);
		}
		GPGS_controll.Btn_Leaderboard();
	}

	/// <summary>
	/// Stored 0, which is also what a missing key reads as, routes to btn_Sound_on. Stored 1 routes
	/// to btn_Sound_off. Any other stored number matches neither branch and leaves the toggles and
	/// AudioSources untouched.
	/// </summary>
	public void sound_check()
	{
		sound_int = PlayerPrefs.GetInt("sound_int");
		if (sound_int == 0)
		{
			btn_Sound_on();
		}
		if (sound_int == 1)
		{
			btn_Sound_off();
		}
	}

	/// <summary>
	/// Plays the click through audio_controll.btn_1, then opens one of two external pages: the
	/// first for code "1", the second for every other code.
	/// </summary>
	public void cooking()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (lang_int == "1")
		{
			Application.OpenURL("https://www.taptap.com/app/153583");
		}
		else
		{
			Application.OpenURL("https://www.taptap.com/app/151370");
		}
	}

	/// <summary>
	/// The static flag is set and saved before date_controll.weather_controll runs, so that method
	/// sees the new value. Here 1 shows _12_off; weather_off stores 0 and reverses the toggles.
	/// </summary>
	public void weather_on()
	{
		date_controll.weather_on_off = 1;
		PlayerPrefs.SetInt("weather_on_off", date_controll.weather_on_off);
		GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
		_12_on.SetActive(false);
		_12_off.SetActive(true);
	}

	public void weather_off()
	{
		date_controll.weather_on_off = 0;
		PlayerPrefs.SetInt("weather_on_off", date_controll.weather_on_off);
		GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
		_12_on.SetActive(true);
		_12_off.SetActive(false);
	}

	public void cafe_on()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Application.OpenURL("https://cafe.naver.com/examplecafe");
	}

	/// <summary>
	/// Sets volume 1 and unmutes each AudioSource found by name: BGM_cont, Effect_sound,
	/// Extra_sound and Extra_sound_2. GameObject.Find returns null for absent or inactive objects,
	/// so all four must be active. Then it stores 0 in the static field and the pref.
	/// </summary>
	public void btn_Sound_on()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		obj_soundon.SetActive(value: true);
		obj_soundoff.SetActive(value: false);
		GameObject.Find("BGM_cont").GetComponent<AudioSource>().volume = 1f;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().volume = 1f;
		GameObject.Find("Extra_sound").GetComponent<AudioSource>().volume = 1f;
		GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().volume = 1f;
		GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = false;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().mute = false;
		GameObject.Find("Extra_sound").GetComponent<AudioSource>().mute = false;
		GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().mute = false;
		sound_int = 0;
		PlayerPrefs.SetInt("sound_int", 0);
	}

	/// <summary>
	/// Attend_Setting is set before the prefab is instantiated. Any setup code in the new
	/// ATTENDANCE panel that reads it will therefore see true.
	/// </summary>
	public void btn_Attendence()
	{
		Attend_Setting = true;
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The prefab is loaded once as a template and once more for Instantiate. SetParent keeps
		// world position, which alters local values, so local position and scale are copied back
		// from the template afterwards. This places the panel inside _parent as the prefab defines
		// it. The other panel buttons repeat this pattern.
		_child2 = (GameObject)Resources.Load("Prefab/ATTENDANCE");
		_child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/ATTENDANCE"));
		_child.transform.SetParent(_parent.transform);
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	/// <summary>
	/// Mirror of btn_Sound_on: it mutes and zeroes the same four AudioSources and stores 1. Unlike
	/// the on handler, it plays no click.
	/// </summary>
	public void btn_Sound_off()
	{
		obj_soundon.SetActive(value: false);
		obj_soundoff.SetActive(value: true);
		GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = true;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().mute = true;
		GameObject.Find("Extra_sound").GetComponent<AudioSource>().mute = true;
		GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().mute = true;
		GameObject.Find("BGM_cont").GetComponent<AudioSource>().volume = 0f;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().volume = 0f;
		GameObject.Find("Extra_sound").GetComponent<AudioSource>().volume = 0f;
		GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().volume = 0f;
		sound_int = 1;
		PlayerPrefs.SetInt("sound_int", 1);
	}

	/// <summary>
	/// Reads the stored key rather than sound_int, so it returns the last saved choice even when no
	/// instance has run Start.
	/// </summary>
	public static int GetSoundInt()
	{
		return PlayerPrefs.GetInt("sound_int");
	}

	/// <summary>
	/// Mutes the same four sources as btn_Sound_off but writes neither sound_int nor the pref. A
	/// later sound_check therefore restores the saved state.
	/// </summary>
	public static void SoundOff()
	{
		GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = true;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().mute = true;
		GameObject.Find("Extra_sound").GetComponent<AudioSource>().mute = true;
		GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().mute = true;
		GameObject.Find("BGM_cont").GetComponent<AudioSource>().volume = 0f;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().volume = 0f;
		GameObject.Find("Extra_sound").GetComponent<AudioSource>().volume = 0f;
		GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().volume = 0f;
	}

	/// <summary>
	/// Same unmuting as btn_Sound_on, without touching toggles or saving. It plays the click first,
	/// while the sources may still be muted.
	/// </summary>
	public static void SoundOn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		GameObject.Find("BGM_cont").GetComponent<AudioSource>().volume = 1f;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().volume = 1f;
		GameObject.Find("Extra_sound").GetComponent<AudioSource>().volume = 1f;
		GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().volume = 1f;
		GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = false;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().mute = false;
		GameObject.Find("Extra_sound").GetComponent<AudioSource>().mute = false;
		GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().mute = false;
	}

	/// <summary>
	/// Calls GPGS_controll.Login, then Authenticate, whose callback runs when authentication
	/// finishes. Success opens the achievements UI; failure calls Login again.
	/// </summary>
	public void btn_Achiver()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		GPGS_controll.Login();
		Social.localUser.Authenticate(delegate(bool success)
		{
			if (success)
			{
				Social.ShowAchievementsUI();
			}
			else
			{
				GPGS_controll.Login();
			}
		});
	}

	/// <summary>
	/// Same shape as btn_Achiver, but it calls GPGS_controll.Btn_Leaderboard first and shows the
	/// leaderboard UI on success.
	/// </summary>
	public void btn_Ranking()
	{
		GPGS_controll.Btn_Leaderboard();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Social.localUser.Authenticate(delegate(bool success)
		{
			if (success)
			{
				Social.ShowLeaderboardUI();
			}
			else
			{
				GPGS_controll.Login();
			}
		});
	}

	public void btn_BugReport()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// notifi_N is assigned before the NOTIFICATION panel exists. Any code in that panel that
		// reads the static sees 24.
		notification_controll.notifi_N = 24;
		_child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
		_child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/NOTIFICATION"));
		_child.transform.SetParent(_parent.transform);
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	/// <summary>
	/// Opens a fixed external link. Unlike the other link buttons, it plays no click.
	/// </summary>
	public void GotoKakao()
	{
		Application.OpenURL("https://open.kakao.com/o/example");
	}

	/// <summary>
	/// Each social link button plays the click and then opens one fixed page: this one, btn_Insta
	/// and btn_Twitter.
	/// </summary>
	public void btn_Facebook()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Application.OpenURL("https://www.facebook.com/examplestudio/");
	}

	public void btn_Insta()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Application.OpenURL("https://www.instagram.com/examplestudio/");
	}

	public void btn_Twitter()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Application.OpenURL("https://twitter.com/examplestudio");
	}

	public void btn_Counpon()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		_child2 = (GameObject)Resources.Load("Prefab/COUPON");
		_child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/COUPON"));
		_child.transform.SetParent(_parent.transform);
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	public void btn_ThnaksTo()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Uses locals instead of _child and _child2, so those fields still refer to the panel
		// opened earlier.
		GameObject prefab = (GameObject)Resources.Load("Prefab/THANKSTO");
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/THANKSTO"));
		gameObject.transform.SetParent(_parent.transform);
		gameObject.transform.localPosition = prefab.transform.localPosition;
		gameObject.transform.localScale = prefab.transform.localScale;
	}

	public void btn_Notice()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		_child2 = (GameObject)Resources.Load("Prefab/NOTICE");
		_child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/NOTICE"));
		_child.transform.SetParent(_parent.transform);
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	public void btn_LogIn()
	{
	}

	/// <summary>
	/// Parents the panel to this object rather than _parent and plays no click. notifi_N is not set
	/// here, so the panel gets whatever value the static last held.
	/// </summary>
	public void Notification()
	{
		GameObject prefab = (GameObject)Resources.Load("Prefab/NOTIFICATION");
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/NOTIFICATION"));
		gameObject.transform.SetParent(base.gameObject.transform);
		gameObject.transform.localPosition = prefab.transform.localPosition;
		gameObject.transform.localScale = prefab.transform.localScale;
	}

	/// <summary>
	/// Shows the language list obj_lang and swaps the on and off toggles. btn_Language_off reverses
	/// all three.
	/// </summary>
	public void btn_Language_on()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		obj_lang.SetActive(value: true);
		obj_langon.SetActive(value: false);
		obj_langoff.SetActive(value: true);
	}

	public void btn_Language_off()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		obj_lang.SetActive(value: false);
		obj_langon.SetActive(value: true);
		obj_langoff.SetActive(value: false);
	}

	/// <summary>
	/// Switch sequence: set the code, rebuild money words, save the pref, and relabel this panel.
	/// Then run canvas_controll.loop_check and text processing, refresh any open sale or event
	/// panels, update the tip text, and reload national data.
	/// </summary>
	public void btn_lang_korean()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		lang_int = "1";
		// Runs after lang_int holds the newly chosen language.
		money_word_check();
		PlayerPrefs.SetString("lang_int", lang_int);
		change_lang();
		canvas_controll.loop_check();
		text_controll.CustomProcess();
		setting_font_controll();
		// Album_sell(Clone) is looked up without an existence check, so the ProducingNow == 3 test
		// is its only guard. If the object is absent, Find returns null and GetComponent throws.
		if (Producing_controll.ProducingNow == 3)
		{
			GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().text_check();
		}
		// These three panels are optional. The bool cast on the Find result skips each one when no
		// clone exists.
		if ((bool)GameObject.Find("Concert_sell(Clone)"))
		{
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().lang();
		}
		if ((bool)GameObject.Find("event_get_gem(Clone)"))
		{
			GameObject.Find("event_get_gem(Clone)").GetComponent<event_get_gem>().text_cont();
		}
		if ((bool)GameObject.Find("cash_sell(Clone)"))
		{
			GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().text_cont();
		}
		// The Korean and English handlers call the static text_controll.CustomProcess and update
		// the tip text before CallLanguage_Prefs. The other five call CustomProcess_2 on Text_cont
		// and run CallLanguage_Prefs first.
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetTipTextString();
		CallLanguage_Prefs();
	}

	/// <summary>
	/// Reloads the xml data, then calls SetNationalInfo before GetNationalInfo on MainPlayerprefs.
	/// Both components were cached in Start.
	/// </summary>
	public void CallLanguage_Prefs()
	{
		_xmlcont.LoadFile();
		_MainPlayerprefs.SetNationalInfo();
		_MainPlayerprefs.GetNationalInfo();
		// "Topic_14" reads 0 when unset, which queues topic 14 through NewTopic_N and
		// date_controll.InstantNewTopic.
		int @int = PlayerPrefs.GetInt("Topic_14");
		if (@int == 0)
		{
			NewTopic.NewTopic_N = 14;
			date_controll.InstantNewTopic();
		}
		// When Tutorial_N is 0, TUTORIAL(Clone) must exist in the scene, because its Find result
		// is used without a check.
		if (Tutorial_controll.Tutorial_N == 0)
		{
			GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().SetPrafab();
		}
	}

	/// <summary>
	/// Same sequence as btn_lang_korean, with code "2".
	/// </summary>
	public void btn_lang_English()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		lang_int = "2";
		money_word_check();
		PlayerPrefs.SetString("lang_int", lang_int);
		change_lang();
		canvas_controll.loop_check();
		text_controll.CustomProcess();
		setting_font_controll();
		if (Producing_controll.ProducingNow == 3)
		{
			GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().text_check();
		}
		if ((bool)GameObject.Find("Concert_sell(Clone)"))
		{
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().lang();
		}
		if ((bool)GameObject.Find("event_get_gem(Clone)"))
		{
			GameObject.Find("event_get_gem(Clone)").GetComponent<event_get_gem>().text_cont();
		}
		if ((bool)GameObject.Find("cash_sell(Clone)"))
		{
			GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().text_cont();
		}
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetTipTextString();
		CallLanguage_Prefs();
	}

	/// <summary>
	/// Code "3". Same as the English handler, except that CallLanguage_Prefs runs before the tip
	/// text update.
	/// </summary>
	public void btn_lang_Portuguese()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		lang_int = "3";
		money_word_check();
		PlayerPrefs.SetString("lang_int", lang_int);
		change_lang();
		canvas_controll.loop_check();
		text_controll.CustomProcess();
		setting_font_controll();
		if (Producing_controll.ProducingNow == 3)
		{
			GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().text_check();
		}
		if ((bool)GameObject.Find("Concert_sell(Clone)"))
		{
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().lang();
		}
		if ((bool)GameObject.Find("event_get_gem(Clone)"))
		{
			GameObject.Find("event_get_gem(Clone)").GetComponent<event_get_gem>().text_cont();
		}
		if ((bool)GameObject.Find("cash_sell(Clone)"))
		{
			GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().text_cont();
		}
		CallLanguage_Prefs();
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetTipTextString();
	}

	/// <summary>
	/// Code "4". It uses the instance CustomProcess_2 on Text_cont instead of the static
	/// CustomProcess.
	/// </summary>
	public void btn_lang_japaness()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		lang_int = "4";
		money_word_check();
		PlayerPrefs.SetString("lang_int", lang_int);
		change_lang();
		canvas_controll.loop_check();
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		setting_font_controll();
		if (Producing_controll.ProducingNow == 3)
		{
			GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().text_check();
		}
		if ((bool)GameObject.Find("Concert_sell(Clone)"))
		{
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().lang();
		}
		if ((bool)GameObject.Find("event_get_gem(Clone)"))
		{
			GameObject.Find("event_get_gem(Clone)").GetComponent<event_get_gem>().text_cont();
		}
		if ((bool)GameObject.Find("cash_sell(Clone)"))
		{
			GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().text_cont();
		}
		CallLanguage_Prefs();
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetTipTextString();
	}

	/// <summary>
	/// Code "5". It hides the three social buttons before switching, matching what Start does for
	/// this code.
	/// </summary>
	public void btn_lang_ch_g()
	{
		fac_btn.SetActive(value: false);
		ins_btn.SetActive(value: false);
		twi_btn.SetActive(value: false);
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		lang_int = "5";
		money_word_check();
		PlayerPrefs.SetString("lang_int", lang_int);
		change_lang();
		canvas_controll.loop_check();
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		setting_font_controll();
		if (Producing_controll.ProducingNow == 3)
		{
			GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().text_check();
		}
		if ((bool)GameObject.Find("Concert_sell(Clone)"))
		{
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().lang();
		}
		if ((bool)GameObject.Find("event_get_gem(Clone)"))
		{
			GameObject.Find("event_get_gem(Clone)").GetComponent<event_get_gem>().text_cont();
		}
		if ((bool)GameObject.Find("cash_sell(Clone)"))
		{
			GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().text_cont();
		}
		CallLanguage_Prefs();
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetTipTextString();
	}

	/// <summary>
	/// Code "6". Same steps as btn_lang_ch_g, and also hides the social buttons.
	/// </summary>
	public void btn_lang_ch_b()
	{
		fac_btn.SetActive(value: false);
		ins_btn.SetActive(value: false);
		twi_btn.SetActive(value: false);
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		lang_int = "6";
		money_word_check();
		PlayerPrefs.SetString("lang_int", lang_int);
		change_lang();
		canvas_controll.loop_check();
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		setting_font_controll();
		if (Producing_controll.ProducingNow == 3)
		{
			GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().text_check();
		}
		if ((bool)GameObject.Find("Concert_sell(Clone)"))
		{
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().lang();
		}
		if ((bool)GameObject.Find("event_get_gem(Clone)"))
		{
			GameObject.Find("event_get_gem(Clone)").GetComponent<event_get_gem>().text_cont();
		}
		if ((bool)GameObject.Find("cash_sell(Clone)"))
		{
			GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().text_cont();
		}
		CallLanguage_Prefs();
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetTipTextString();
	}

	/// <summary>
	/// Code "7". It re-enables the three social buttons, then runs the same switch steps.
	/// </summary>
	public void btn_lang_tai()
	{
		fac_btn.SetActive(value: true);
		ins_btn.SetActive(value: true);
		twi_btn.SetActive(value: true);
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		lang_int = "7";
		money_word_check();
		PlayerPrefs.SetString("lang_int", lang_int);
		change_lang();
		canvas_controll.loop_check();
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		setting_font_controll();
		if (Producing_controll.ProducingNow == 3)
		{
			GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().text_check();
		}
		if ((bool)GameObject.Find("Concert_sell(Clone)"))
		{
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().lang();
		}
		if ((bool)GameObject.Find("event_get_gem(Clone)"))
		{
			GameObject.Find("event_get_gem(Clone)").GetComponent<event_get_gem>().text_cont();
		}
		if ((bool)GameObject.Find("cash_sell(Clone)"))
		{
			GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().text_cont();
		}
		CallLanguage_Prefs();
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetTipTextString();
	}

	/// <summary>
	/// Builds the explanation from two table entries on separate lines, opens the cloud window with
	/// the save button shown and the load button hidden. The extra cafe button and its label appear
	/// only for code "1".
	/// </summary>
	public void ios_window_save()
	{
		explain_cloud.text = $"{(string)text_controll.data[1446][lang_int]}\n{(string)text_controll.data[1447][lang_int]}";
		ios_window.SetActive(value: true);
		btn_save_true.SetActive(value: true);
		btn_load_true.SetActive(value: false);
		if (lang_int == "1")
		{
			btn_korea_cafe.SetActive(value: true);
			korea_cafe_text.text = $"{(string)text_controll.data[1263][lang_int]}";
		}
		else
		{
			btn_korea_cafe.SetActive(value: false);
		}
	}

	public void cafe_go()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Application.OpenURL("https://blog.naver.com/examplestudio/221378118265");
	}

	public void ios_window_save_btn()
	{
		// Invoke looks the method up by its name string. Renaming ios_window_esc would stop the
		// window from closing two seconds later, without any compile error.
		Invoke("ios_window_esc", 2f);
	}

	/// <summary>
	/// Reuses the cloud window in load mode. It sets its own two labels and leaves explain_cloud
	/// with whatever text it last had.
	/// </summary>
	public void ios_window_load()
	{
		ios_window.SetActive(value: true);
		btn_save_true.SetActive(value: false);
		btn_load_true.SetActive(value: true);
		notification_text.text = $"{(string)text_controll.data[99][lang_int]}";
		load_text.text = $"{(string)text_controll.data[103][lang_int]}";
	}

	public void ios_window_load_btn()
	{
		// Takes GPGS_controll from this same GameObject, not from Main_panel.
		GetComponent<GPGS_controll>().icloud_Load();
	}

	public void ios_window_esc()
	{
		ios_window.SetActive(value: false);
	}

	/// <summary>
	/// Each label is text_controll.data[index][lang_int]. ranking_text and leader_ios_text share
	/// entry 30, and both weather labels use entry 1722 with " ON" or " OFF" appended. achiver_text
	/// and reset_text come from LanguageNative by key instead of the table.
	/// </summary>
	public void change_lang()
	{
		weather_on_t.text = $"{(string)text_controll.data[1722][lang_int]} ON";
		weather_off_t.text = $"{(string)text_controll.data[1722][lang_int]} OFF";
		setting_text1.text = $"{(string)text_controll.data[26][lang_int]}";
		soundon_text.text = $"{(string)text_controll.data[27][lang_int]}";
		soundoff_text.text = $"{(string)text_controll.data[28][lang_int]}";
		achiver_text.text = $"{LanguageNative.instance.GetText("daily")}";
		ranking_text.text = $"{(string)text_controll.data[30][lang_int]}";
		bugreport_text.text = $"{(string)text_controll.data[31][lang_int]}";
		facebook_text.text = $"{(string)text_controll.data[32][lang_int]}";
		cafe_text.text = $"{(string)text_controll.data[33][lang_int]}";
		twitter_text.text = $"{(string)text_controll.data[34][lang_int]}";
		coupon_text.text = $"{(string)text_controll.data[35][lang_int]}";
		notice_text.text = $"{(string)text_controll.data[36][lang_int]}";
		cloudsave_text.text = $"{(string)text_controll.data[37][lang_int]}";
		cloudload_text.text = $"{(string)text_controll.data[38][lang_int]}";
		language_text.text = $"{(string)text_controll.data[39][lang_int]}";
		language_text2.text = $"{(string)text_controll.data[40][lang_int]}";
		cafe2_text.text = $"{(string)text_controll.data[1373][lang_int]}";
		achive_ios_text.text = $"{(string)text_controll.data[29][lang_int]}";
		leader_ios_text.text = $"{(string)text_controll.data[30][lang_int]}";
		howtoclioud_text.text = $"{(string)text_controll.data[1445][lang_int]}";
		reset_text.text = $"{LanguageNative.instance.GetText("reset")}";
	}

	/// <summary>
	/// Sets the three unit words that Money_controll uses. Code "1" gets one set; "4" and "5" share
	/// another; "6" gets a third with different middle and small units.
	/// </summary>
	public void money_word_check()
	{
		if (lang_int == "1")
		{
			Money_controll.jo_s = "조";
			Money_controll.eok_s = "억";
			Money_controll.man_s = "만";
		}
		if (lang_int == "4" | (lang_int == "5"))
		{
			Money_controll.jo_s = "兆";
			Money_controll.eok_s = "亿";
			Money_controll.man_s = "万";
		}
		if (lang_int == "6")
		{
			Money_controll.jo_s = "兆";
			Money_controll.eok_s = "億";
			Money_controll.man_s = "萬";
		}
		// This test is the exact complement of the three above, so exactly one set is assigned for
		// any value. For example, "2", "3" and "7" all get B, M and K, as does any unrecognized
		// code or null.
		if (lang_int != "1" && lang_int != "4" && lang_int != "5" && lang_int != "6")
		{
			Money_controll.jo_s = "B";
			Money_controll.eok_s = "M";
			Money_controll.man_s = "K";
		}
	}

	public void setting_font_controll()
	{
		Canvas[] array = UnityEngine.Object.FindObjectsOfType<Canvas>();
		Font font = Resources.Load<Font>("ARIALNB");
	}

	/// <summary>
	/// Plays the click, calls Event_controller.NoEventFalse, and clears the name that Start stored.
	/// It then destroys the object named SETTING(Clone), found by name rather than through this
	/// component.
	/// </summary>
	public void btn_exit()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Event_controller.NoEventFalse();
		Main_controll.GameOBJ_name = string.Empty;
		UnityEngine.Object.Destroy(GameObject.Find("SETTING(Clone)"));
	}

	/// <summary>
	/// First stage of a two-step confirmation: it shows the first message with btn_go_1.
	/// btn_next_go swaps in the second message and btn_go_2.
	/// </summary>
	public void window_data_reset()
	{
		window_reset.SetActive(value: true);
		manager_text.text = $"{(string)text_controll.data[330][lang_int]}";
		conten_Text.text = $"{(string)text_controll.data[1433][lang_int]}";
		go_text.text = $"{(string)text_controll.data[103][lang_int]}";
		btn_go_1.SetActive(value: true);
		btn_go_2.SetActive(value: false);
	}

	public void btn_next_go()
	{
		conten_Text.text = $"{(string)text_controll.data[1434][lang_int]}";
		btn_go_1.SetActive(value: false);
		btn_go_2.SetActive(value: true);
	}

	/// <summary>
	/// Reads six saved buffs into shop_controll statics, but the branches test and restore only the
	/// five other than BUFF_HP.
	/// </summary>
	public void btn_real_reset()
	{
		shop_controll.BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
		shop_controll.BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
		shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
		shop_controll.BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO");
		shop_controll.BUFF_HP = PlayerPrefs.GetInt("BUFF_HP");
		shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
		// The 32 blocks cover each 0/1 combination of the five flags exactly once. Their
		// conditions read statics that the PlayerPrefs calls do not change, so at most one block
		// runs. That block deletes all prefs and rewrites 1 for each flag that was 1. For example,
		// AUTO=1 and SPEED=1 with the rest 0 matches only the block that restores those two keys.
		// A flag holding any other value, such as 2, matches no block, so nothing is deleted.
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_EXP", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			shop_controll.BUFF_SPEED = 1;
			PlayerPrefs.SetInt("BUFF_SPEED", shop_controll.BUFF_SPEED);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
		}
		if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("BUFF_PROFIT", 1);
			PlayerPrefs.SetInt("BUFF_AUTO", 1);
			PlayerPrefs.SetInt("BUFF_SPEED", 1);
			PlayerPrefs.SetInt("BUFF_AD", 1);
			PlayerPrefs.SetInt("BUFF_EXP", 1);
		}
		// Runs whether or not a block matched. Application.Quit has no effect in the Unity Editor.
		Application.Quit();
	}

	/// <summary>
	/// Closes the reset window without touching any saved data.
	/// </summary>
	public void esc_reset_window()
	{
		window_reset.SetActive(value: false);
	}
}
