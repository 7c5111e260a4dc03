/*
 * On start, picks the label for a tutorial button from the name of its own GameObject and writes
 * the localized text into t. Most labels are text_controll.data entries in the saved language. Two
 * come from LanguageNative, and the contract bar builds a countdown from saved date values. A name
 * that matches no branch leaves t unchanged. The language code and CustomProcess are both handled
 * before any branch runs, because every lookup is indexed by setting_controll.lang_int.
 */
using UnityEngine;
using UnityEngine.UI;

public class TUTO_mainbtns : MonoBehaviour {
	public Text t;

	// Use this for initialization
	void Start () {
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		text_controll.CustomProcess ();

		// Names ending in "(Clone)" match objects made with Instantiate, which appends that
		// suffix. The names without it only match objects that carry exactly that name.
		if (gameObject.name == "TUTO_producing(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [4] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_schedule(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [5] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_concert(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [6] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_shop(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [7] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_idol_home(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [1394] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_Hair_0_Btn(Clone)") {
			// The hair and clothing buttons share entry 61, so both show the same text.
			t.text = string.Format ("{0}", (string)text_controll.data [61] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_Clo_0_Btn(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [61] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_ContractBar(Clone)") {

			// The month and contract year are read per group, keyed by IdolGroup.NowGroup_N, with
			// defaults 1 and 0. They are also stored into date_controll's static fields, which
			// other code reading those fields will see.
			date_controll.month = PlayerPrefs.GetInt("month_" + IdolGroup.NowGroup_N, 1);
			date_controll.ContractYear = PlayerPrefs.GetInt("ContractYear" + IdolGroup.NowGroup_N, 0);
			// The remaining time counts down from 4 years and from 13 minus the month. For
			// example, month 3 with ContractYear 1 gives cy 3 and cm 10, and these are placed
			// between three localized pieces of text.
			int cy = 4 - date_controll.ContractYear;
			int cm = 13 - date_controll.month;
			
			t.text = string.Format("{0} {1}{2} {3}{4}", (string)text_controll.data [1351] [setting_controll.lang_int], cy, (string)text_controll.data [389] [setting_controll.lang_int], cm, (string)text_controll.data [1352] [setting_controll.lang_int]);
		} else if (gameObject.name == "TUTO_btn_Joboffer(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [54] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_btn_Foodshop(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [55] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_btn_Buffshop(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [56] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_btn_Realproperty(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [57] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_pro_COOL(Clone)") {
			t.text = string.Format ("{0}", LanguageNative.instance.GetText("COOL"));

		} else if (gameObject.name == "TUTO_pro_next(Clone)") {
			t.text = string.Format ("{0}", (string)text_controll.data [164] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_pro_next_albumstart") {
			t.text = string.Format ("{0}", (string)text_controll.data [173] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_pro_next_sche") {
			t.text = string.Format ("{0}", (string)text_controll.data [294] [setting_controll.lang_int]);

		} else if (gameObject.name == "TUTO_pro_next_go") {
			t.text = string.Format ("{0}", LanguageNative.instance.GetText("Go"));

		} else if (gameObject.name == "TUTO_producing_complete") {
			t.text = string.Format ("{0}", (string)text_controll.data [484] [setting_controll.lang_int]);
			// Besides its text, this label swaps its Animator's controller for the one at
			// Resources "Animation/producing", so the object must carry an Animator.
			gameObject.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/producing");

		} else if (gameObject.name == "TUTO_pro_next_start") {
			t.text = string.Format ("{0}", (string)text_controll.data [294] [setting_controll.lang_int]);

		}
	}
}
