/*
 * Fills a result card with six tutorial trainees whose ids come from gacha_controll.TutoTrainee.
 * Start plays a sound, loads the language, and calls SetIdol, which branches on
 * Tutorial_controll.Tutorial_N. In step 0 the card shows basic looks, names and the rank letters
 * from the draw, then points the tutorial arrow at the exit. In step 1 it shows saved stage names,
 * the outfit currently worn, special items, and a rank that SetRankImg computes from each
 * trainee's stored fan count. Exit_Btn advances the tutorial in step 0 and always destroys the
 * card.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tuto_ResultCard_trainee : MonoBehaviour {
	public Text[] Name_t;
	public Image[] Head;
	public Image[] Clo;
	public Image[] Leg1;
	public Image[] Leg2;

	public Image[] SpHair;
	public Image[] SpClo;

	/// <summary>
	/// These hold per-slot appearance ids. Index k matches slot k in the UI arrays and in
	/// gacha_controll.TutoTrainee.
	/// </summary>
	string[] BasicHairID = new string[6];
	string[] BasicCloID = new string[6];
	string[] NewHairID = new string[6];
	string[] NewCloID = new string[6];

	/// <summary>
	/// StageName is a field, so a slot where no branch assigns it keeps the previous slot's name.
	/// </summary>
	string StageName;

	public Text content_text;
	public Text title_t;
	public GameObject ExitBtn;

	public Text[] Rank_t;
	public Image[] Rank_img;
	public GameObject[] New_Obj;
	/// <summary>
	/// These are static per-slot flags that this class only reads. A value of 1 hides that slot's
	/// New_Obj, and any other value shows it.
	/// </summary>
	public static int[] New_I = new int[6];
	/// <summary>
	/// This is the shared slot index. SetRankImg takes no parameter and reads this field to know
	/// which slot to fill, so the step-1 loop must iterate with this field rather than a local.
	/// </summary>
	int i;

	/// <summary>
	/// Fan_rate is the fan count truncated to a whole number. Fan is the raw stored string, and
	/// Rank is the grade label that SetRankImg builds.
	/// </summary>
	long Fan_rate;
	string Fan;
	string Rank;


	// Use this for initialization
	void Start () {
		// Requires an active object named "BGM_cont" carrying audio_controll in the scene.
		GameObject.Find ("BGM_cont").GetComponent<audio_controll>().yeah();
		// The language is loaded before SetIdol because the names and texts it picks depend on
		// lang_int.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		text_controll.CustomProcess ();

		SetIdol ();

		title_t.text = string.Format ("{0}", (string)text_controll.data [368] [setting_controll.lang_int]);
	}

	public void SetIdol(){
		if (Tutorial_controll.Tutorial_N == 0) {
			// This local i shadows the field. The loop never calls SetRankImg, so the field's
			// value is not needed here.
			for (int i = 0; i < 6; i++) {

				BasicHairID [i] = MainPlayerprefs.BCD_Basic_Hair [gacha_controll.TutoTrainee [i]]; // basic 되요~
				BasicCloID [i] = MainPlayerprefs.BCD_Basic_Clo [gacha_controll.TutoTrainee [i]];

				// Sprites are chosen by suffix: "_b" for hair, "_a" for clothing, and "_d" for
				// both legs. All of them come from the trainee's basic ids.
				Head [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID [i] + "_b"); // 트레이니 머리
				Clo [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID [i] + "_a"); // 트레이니 옷

				Leg1 [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID [i] + "_d"); // 트레이니 몸
				Leg2 [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID [i] + "_d"); // 트레이니 몸

				// Each language code from "1" to "9" selects one name table. Any other code leaves
				// the name text as it was.
				if (setting_controll.lang_int == "1") {
					Name_t [i].text = MainPlayerprefs.BCD_name_kr_str [gacha_controll.TutoTrainee [i]];
				}
				if (setting_controll.lang_int == "2") {
					Name_t [i].text = MainPlayerprefs.BCD_name_eng_str [gacha_controll.TutoTrainee [i]];
				}
				if (setting_controll.lang_int == "3") {
					Name_t [i].text = MainPlayerprefs.BCD_name_port_str [gacha_controll.TutoTrainee [i]];
				}
				if (setting_controll.lang_int == "4") {
					Name_t [i].text = MainPlayerprefs.BCD_name_jp_str [gacha_controll.TutoTrainee [i]];
				}
				if (setting_controll.lang_int == "5") {
					Name_t [i].text = MainPlayerprefs.BCD_name_ch_str [gacha_controll.TutoTrainee [i]];
				}
				if (setting_controll.lang_int == "6") {
					Name_t [i].text = MainPlayerprefs.BCD_name_ch_b_str [gacha_controll.TutoTrainee [i]];
				}
				if (setting_controll.lang_int == "7") {
					Name_t [i].text = MainPlayerprefs.BCD_name_tl_str [gacha_controll.TutoTrainee [i]];
				}
				if (setting_controll.lang_int == "8") {
					Name_t [i].text = MainPlayerprefs.BCD_name_ind_str [gacha_controll.TutoTrainee [i]];
				}
				if (setting_controll.lang_int == "9") {
					Name_t [i].text = MainPlayerprefs.BCD_name_esp_str [gacha_controll.TutoTrainee [i]];
				}


				// The label is the drawn letter followed by the localized word for "Rank".
				Rank_t [i].text = string.Format ("{0} {1}", gacha_controll.TutoIdolRank [i], LanguageNative.instance.GetText ("Rank"));


				// The letters F to A show a static sprite with the Animator turned off, so an
				// animation cannot replace it. S and SS turn the Animator on with an animated
				// background controller instead. Any other letter leaves the image as it was.
				if (gacha_controll.TutoIdolRank [i] == "F") {
					Rank_img [i].GetComponent<Animator> ().enabled = false;
					Rank_img [i].sprite = Resources.Load<Sprite> ("_70_f");
				}

				if (gacha_controll.TutoIdolRank [i] == "D") {
					Rank_img [i].GetComponent<Animator> ().enabled = false;
					Rank_img [i].sprite = Resources.Load<Sprite> ("_70_d");
				}

				if (gacha_controll.TutoIdolRank [i] == "C") {
					Rank_img [i].GetComponent<Animator> ().enabled = false;
					Rank_img [i].sprite = Resources.Load<Sprite> ("_70_c");
				}

				if (gacha_controll.TutoIdolRank [i] == "B") {
					Rank_img [i].GetComponent<Animator> ().enabled = false;
					Rank_img [i].sprite = Resources.Load<Sprite> ("_70_b");
				}

				if (gacha_controll.TutoIdolRank [i] == "A") {
					Rank_img [i].GetComponent<Animator> ().enabled = false;
					Rank_img [i].sprite = Resources.Load<Sprite> ("_70_a");
				}

				if (gacha_controll.TutoIdolRank [i] == "S") {
					Rank_img [i].GetComponent<Animator> ().enabled = true;
					Rank_img [i].GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Manage_member_backImg_S");
				}

				if (gacha_controll.TutoIdolRank [i] == "SS") {
					Rank_img [i].GetComponent<Animator> ().enabled = true;
					Rank_img [i].gameObject.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Manage_member_backImg_SS");
				}
			}

			content_text.text = string.Format ("{0}", (string)text_controll.data [369] [setting_controll.lang_int]);
			// Only step 0 points the tutorial arrow at the exit.
			SetExitBtn ();
		} else if (Tutorial_controll.Tutorial_N == 1) {
			// content_text becomes a single space: the format string has no placeholder, so entry
			// 369 is not displayed.
			content_text.text = string.Format (" ", (string)text_controll.data [369] [setting_controll.lang_int]);
			for (i = 0; i < 6; i++) {

				if (New_I [i] == 1) { //새로운 거
					New_Obj [i].SetActive (false);
				} else {
					New_Obj [i].SetActive (true);
				}


				// A saved custom stage name takes priority. If it is empty, the default name is
				// read from the key "BCD_N_<id>_stagename_<suffix>" for the current language code.
				string sname = PlayerPrefs.GetString ("Me_Idol_stagename" + gacha_controll.TutoTrainee [i]);

				if (sname.Length > 0) {
					StageName = PlayerPrefs.GetString ("Me_Idol_stagename" + gacha_controll.TutoTrainee [i]);
				} else {
					if (setting_controll.lang_int == "1") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_kr");
					}
					if (setting_controll.lang_int == "2") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_eng");
					}
					if (setting_controll.lang_int == "3") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_port");
					}
					if (setting_controll.lang_int == "4") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_jp");
					}
					if (setting_controll.lang_int == "5") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_ch");
					}
					if (setting_controll.lang_int == "6") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_ch_b");
					}
					if (setting_controll.lang_int == "7") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_tl");
					}
					if (setting_controll.lang_int == "8") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_ind");
					}
					if (setting_controll.lang_int == "9") {
						StageName = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.TutoTrainee [i] + "_stagename_esp");
					}
				}

				Name_t [i].text = StageName;

				BasicHairID [i] = MainPlayerprefs.BCD_Basic_Hair [gacha_controll.TutoTrainee [i]]; // basic 되요~
				BasicCloID [i] = MainPlayerprefs.BCD_Basic_Clo [gacha_controll.TutoTrainee [i]];

				// NewHair and NewClo supply the ids drawn whenever the worn id differs from the
				// basic one.
				NewHairID [i] = PlayerPrefs.GetString ("NewHair" + gacha_controll.TutoTrainee [i]); //New 외모
				NewCloID [i] = PlayerPrefs.GetString ("NewClo" + gacha_controll.TutoTrainee [i]);

				//현재 착용하고있는 자기꺼
				string IdolHairID = PlayerPrefs.GetString ("IdolHair" + gacha_controll.TutoTrainee [i]);
				string IdolCloID = PlayerPrefs.GetString ("IdolClo" + gacha_controll.TutoTrainee [i]);

				string IdolSpHairID = PlayerPrefs.GetString ("IdolSpHair" + gacha_controll.TutoTrainee [i],null);
				string IdolSpCloID = PlayerPrefs.GetString ("IdolSpClo" + gacha_controll.TutoTrainee [i],null);

				// If the worn hair equals the basic hair, the trainee sprite is used. Otherwise
				// the idol sprite comes from the NewHair id, not from the worn id itself.
				if (BasicHairID [i] == IdolHairID) {
					Head [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID [i] + "_b"); // 트레이니 머리
				} else {
					Head [i].sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID [i] + "_b"); // 졸업생 머리
				}

				// Clothing and both legs follow the same test together, so the body sprites always
				// come from the same outfit as the top.
				if (BasicCloID [i] == IdolCloID) {
					Clo [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID [i] + "_a"); // 트레이니 옷
					Leg1 [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID [i] + "_d"); // 트레이니 몸
					Leg2 [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID [i] + "_d"); // 트레이니 몸
				} else {
					Clo [i].sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID [i] + "_a"); //졸업생 옷
					Leg1 [i].sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID [i] + "_d");
					Leg2 [i].sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID [i] + "_d");
				}

				// Two ids, "Sh_co_3" and "Sh_p_3", are animated through a controller under
				// Sp_Hair/Anim. Any other non-empty id gets a static "_b" sprite with the Animator
				// off. An empty id shows the transparent sprite.
				if (IdolSpHairID.Length > 0) {//스페셜헤어
					if (IdolSpHairID == "Sh_co_3" || IdolSpHairID == "Sh_p_3") {
						SpHair [i].GetComponent<Animator> ().enabled = true;
						SpHair [i].GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Hair/Anim/" + IdolSpHairID);
					}
					if (IdolSpHairID != "Sh_co_3" && IdolSpHairID != "Sh_p_3") {
						SpHair [i].GetComponent<Animator> ().enabled = false;
						SpHair [i].sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/" + IdolSpHairID + "_b"); 
					}
				} else {
					SpHair [i].GetComponent<Animator> ().enabled = false;
					SpHair [i].sprite = Resources.Load<Sprite> ("Character/Transperant");
				}

				// Only "Sc_co_0" is animated. Other special clothing shows its "_a" sprite, and an
				// empty id shows the transparent sprite.
				if (IdolSpCloID.Length > 0) {//스페셜옷
					if (IdolSpCloID == "Sc_co_0") {
						SpClo [i].GetComponent<Animator> ().enabled = true;
						SpClo [i].GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Clo/Anim/" + IdolSpCloID);
					} else {
						SpClo [i].GetComponent<Animator> ().enabled = false;
						SpClo [i].sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/" + IdolSpCloID + "_a");
					}
				} else {
					SpClo [i].GetComponent<Animator> ().enabled = false;
					SpClo [i].sprite = Resources.Load<Sprite> ("Character/Transperant");
				}

				// This runs once per slot, and field i points SetRankImg at the current slot.
				SetRankImg ();

			}
		}
	}


	/// <summary>
	/// Reads slot i's fan count from "Char_N_&lt;id&gt;_fan", chooses a background for its band,
	/// and chooses a "-", plain or "+" grade within that band. For example, "75000.6" truncates to
	/// 75000, which falls in the 30000 to 199999 band and gets sprite _70_c. It is rank "C" because
	/// 50000 ≤ 75000 &lt; 100000.
	/// </summary>
	public void SetRankImg(){

		Fan = PlayerPrefs.GetString ("Char_N_" + gacha_controll.TutoTrainee[i] + "_fan");
		// float.Parse throws on an empty or non-numeric string and uses the current culture's
		// number format. A missing key therefore stops the method here.
		float fanValue = float.Parse (Fan);
		Fan_rate = (long)fanValue;
		// The bands are half-open and adjoin, so exactly one block runs for any count. A negative
		// count gets the F sprite, but no sub-branch matches it, so Rank keeps its earlier value.
		if (Fan_rate < 1000) {
			Rank_img [i].GetComponent<Animator> ().enabled = false;
			Rank_img [i].sprite = Resources.Load<Sprite> ("_70_f");
			if (Fan_rate >= 0 && Fan_rate < 100) {
				Rank = "F-";
			}
			if (Fan_rate >= 100 && Fan_rate < 500) {
				Rank = "F";
			}
			if (Fan_rate >= 500 && Fan_rate < 1000) {
				Rank = "F+";
			}
		}
		if (Fan_rate >= 1000 && Fan_rate < 30000) {
			Rank_img [i].GetComponent<Animator> ().enabled = false;
			Rank_img [i].sprite = Resources.Load<Sprite> ("_70_d");
			if (Fan_rate >= 1000 && Fan_rate < 5000) {
				Rank = "D-";
			}
			if (Fan_rate >= 5000 && Fan_rate < 10000) {
				Rank = "D";
			}
			if (Fan_rate >= 10000 && Fan_rate < 30000) {
				Rank = "D+";
			}
		}
		if (Fan_rate >= 30000 && Fan_rate < 200000) {
			Rank_img [i].GetComponent<Animator> ().enabled = false;
			Rank_img [i].sprite = Resources.Load<Sprite> ("_70_c");
			if (Fan_rate >= 30000 && Fan_rate < 50000) {
				Rank = "C-";
			}
			if (Fan_rate >= 50000 && Fan_rate < 100000) {
				Rank = "C";
			}
			if (Fan_rate >= 100000 && Fan_rate < 200000) {
				Rank = "C+";
			}
		}
		if (Fan_rate >= 200000 && Fan_rate < 3000000) {
			Rank_img [i].GetComponent<Animator> ().enabled = false;
			Rank_img [i].sprite = Resources.Load<Sprite> ("_70_b");
			if (Fan_rate >= 200000 && Fan_rate < 500000) {
				Rank = "B-";
			}
			if (Fan_rate >= 500000 && Fan_rate < 1000000) {
				Rank = "B";
			}
			if (Fan_rate >= 1000000 && Fan_rate < 3000000) {
				Rank = "B+";
			}
		}
		if (Fan_rate >= 3000000 && Fan_rate < 20000000) {
			Rank_img [i].GetComponent<Animator> ().enabled = false;
			Rank_img [i].sprite = Resources.Load<Sprite> ("_70_a");
			if (Fan_rate >= 3000000 && Fan_rate < 5000000) {
				Rank = "A-";
			}
			if (Fan_rate >= 5000000 && Fan_rate < 10000000) {
				Rank = "A";
			}
			if (Fan_rate >= 10000000 && Fan_rate < 20000000) {
				Rank = "A+";
			}
		}
		// From the S band upward, the background is an Animator controller rather than a static
		// sprite.
		if (Fan_rate >= 20000000 && Fan_rate < 200000000) {
			Rank_img [i].GetComponent<Animator> ().enabled = true;
			Rank_img [i].gameObject.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Manage_member_backImg_S");
			if (Fan_rate >= 20000000 && Fan_rate < 50000000) {
				Rank = "S-";
			}
			if (Fan_rate >= 50000000 && Fan_rate < 100000000) {
				Rank = "S";
			}
			if (Fan_rate >= 100000000 && Fan_rate < 200000000) {
				Rank = "S+";
			}
		}
		if (Fan_rate >= 200000000 && Fan_rate < 2000000000) {
			Rank_img [i].GetComponent<Animator> ().enabled = true;
			Rank_img [i].gameObject.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Manage_member_backImg_SS");
			if (Fan_rate >= 200000000 && Fan_rate < 500000000) {
				Rank = "SS-";
			}
			if (Fan_rate >= 500000000 && Fan_rate < 1000000000) {
				Rank = "SS";
			}
			if (Fan_rate >= 1000000000 && Fan_rate < 2000000000) {
				Rank = "SS+";
			}
		}
		// The thresholds from here on exceed int range and are compared as long. P+ has no upper
		// bound.
		if (Fan_rate >= 2000000000) {
			Rank_img [i].GetComponent<Animator> ().enabled = true;
			Rank_img [i].gameObject.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Manage_member_backImg_P");
			if (Fan_rate >= 2000000000 && Fan_rate < 5000000000) {
				Rank = "P-";
			}
			if (Fan_rate >= 5000000000 && Fan_rate < 10000000000) {
				Rank = "P";
			}
			if (Fan_rate >= 10000000000) {
				Rank = "P+";
			}
		}
		Rank_t [i].text = string.Format ("{0} {1}", Rank, LanguageNative.instance.GetText ("Rank"));
	}


	/// <summary>
	/// Shows the shared static TUTORIAL.TutorialArrow and places it at local position (778, 326)
	/// within its parent.
	/// </summary>
	public void SetExitBtn(){
		TUTORIAL.TutorialArrow.SetActive (true);
		TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(778f,326f,0);
	}

	public void Exit_Btn(){
		if (Tutorial_controll.Tutorial_N == 0) {
			// In step 0 the tutorial is advanced and the casting screen removed. Gray_panel is
			// then returned to the TUTORIAL object and made its first sibling, so it draws behind
			// that object's other children. Every Find here needs "TUTORIAL(Clone)" to exist.
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
			Destroy (GameObject.Find ("CASTING(Clone)"));
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().Gray_panel.transform.SetParent (GameObject.Find ("TUTORIAL(Clone)").transform);
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().Gray_panel.transform.SetAsFirstSibling ();
		}
		// The card destroys itself in every tutorial step.
		Destroy (gameObject);
	}
}
