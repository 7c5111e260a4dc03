/*
 * Drives one selectable idol card in the concert member picker. The card's GameObject name is
 * split on '/', and its third segment is the idol number that keys every PlayerPrefs read for
 * stats, stage name, outfit and fan count. Start finds the Concert and concert_controll components
 * on the concert window, marks the card unselected and draws it. A tap goes through CheckIdol to
 * RealCheckIdol, which toggles the card and updates the static member list and count. LoadData
 * then adds or subtracts the idol's cached stats from Concert's static totals and has both
 * components recompute.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class concert_member : MonoBehaviour {

	/// <summary>
	/// Index 0 is the unchecked sprite and index 1 the checked one. The card's selection state is
	/// kept only as which of the two Check shows.
	/// </summary>
	public Sprite[] Check_sp;
	public Text Name_t;
	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;
	public Image Check;
	public Image SpHair;
	public Image SpClo;
	Concert _Concert;
	public GameObject RedLine;
	concert_controll _concert_controll;

	int NumofIdols;
	string[] name_N;
	string BasicHairID, BasicCloID;
	string NewHairID, NewCloID;
	string Fan_rate_str;
	long Fan_rate;
	/// <summary>
	/// This is 0 when the last toggle selected the idol and LoadData should add its stats, and 1
	/// when it deselected and LoadData should subtract them.
	/// </summary>
	int plusminus;
	/// <summary>
	/// These are raw stat strings cached by SetImage. LoadData parses them later, so SetImage must
	/// run before any toggle.
	/// </summary>
	string sing, dance, vera, act, fan;
	char sp = '/';

	void Start () {
		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		text_controll.CustomProcess ();
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();

		_Concert = GameObject.Find("CONCERT(Clone)").GetComponent<Concert> ();
		_concert_controll = GameObject.Find("CONCERT(Clone)").GetComponent<concert_controll> ();
		// Every card starts unselected, and RealCheckIdol relies on this to pick its branch.
		Check.sprite = Check_sp [0];
		SetImage ();
		RedLine.SetActive (false);
	}

	public void SetImage(){
		// For a name such as "card/x/07" the idol number is "07". A name with fewer than three
		// segments throws IndexOutOfRangeException here.
		name_N = this.gameObject.name.Split( sp );
		sing = PlayerPrefs.GetString ("Char_N_" + name_N [2] + "_sing");
		dance = PlayerPrefs.GetString ("Char_N_" + name_N [2] + "_dance");
		vera = PlayerPrefs.GetString ("Char_N_" + name_N [2] + "_variety");
		act = PlayerPrefs.GetString ("Char_N_" + name_N [2] + "_act");
		fan = PlayerPrefs.GetString ("Char_N_" + name_N [2] + "_fan");
		string stagenamecheck = PlayerPrefs.GetString ("Me_Idol_stagename" + name_N [2]);
		// A stage name set by the player wins. Otherwise the built-in stage name is read with a
		// key suffix chosen by lang_int "1" to "9", and any other value leaves Name_t unchanged.
		if (stagenamecheck.Length > 0) {
			Name_t.text = PlayerPrefs.GetString ("Me_Idol_stagename" + name_N [2]);
		} else {
			if (setting_controll.lang_int == "1") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_kr");
			}
			if (setting_controll.lang_int == "2") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_eng");
			}
			if (setting_controll.lang_int == "3") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_port");
			}
			if (setting_controll.lang_int == "4") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_jp");
			}
			if (setting_controll.lang_int == "5") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_ch");
			}
			if (setting_controll.lang_int == "6") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_ch_b");
			}
			if (setting_controll.lang_int == "7") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_tl");
			}
			if (setting_controll.lang_int == "8") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_ind");
			}
			if (setting_controll.lang_int == "9") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + name_N [2] + "_stagename_esp");
			}
		}

		SetIdolImg ();
		InvenSetRankImg ();
	}

	public void SetIdolImg(){
		// The basic outfit tables are indexed by the idol number parsed as an integer, so "07"
		// reads entry 7.
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(name_N[2])];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(name_N[2])];
		NewHairID = PlayerPrefs.GetString ("NewHair"+name_N[2]);
		NewCloID = PlayerPrefs.GetString ("NewClo"+name_N[2]);
		string NowHairID = PlayerPrefs.GetString ("IdolHair" + name_N [2]);
		string NowCloID = PlayerPrefs.GetString ("IdolClo" + name_N [2]);
		string NowSpHairID = PlayerPrefs.GetString ("IdolSpHair" + name_N [2], null);
		string NowSpCloID = PlayerPrefs.GetString ("IdolSpClo" + name_N [2], null);

		// While the worn hair is still the basic one, the Trains sprite is used. Otherwise the
		// sprite for the ID stored under the NewHair key is loaded.
		if (BasicHairID == NowHairID) {
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/"+BasicHairID+"_b");
		} else {
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/"+NewHairID+"_b");
		}
		// Clothing follows the same rule, and both legs share the "_d" sprite of that outfit.
		if (BasicCloID == NowCloID) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/"+NewCloID+"_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/"+NewCloID+"_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/"+NewCloID+"_d");
		}

		// Two special hair IDs are animated, so their controller is swapped in. Any other ID shows
		// a static sprite with the animator off, and an empty ID shows the transparent sprite.
		if (NowSpHairID.Length > 0) {
			if (NowSpHairID == "Sh_co_3" || NowSpHairID == "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = true;
				SpHair.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Hair/Anim/" + NowSpHairID);
			}
			if (NowSpHairID != "Sh_co_3" && NowSpHairID != "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = false;
				SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/" + NowSpHairID + "_b");
			}
		} else {
			SpHair.GetComponent<Animator> ().enabled = false;
			SpHair.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}
		// Special clothing works the same way, with a single animated ID.
		if (NowSpCloID.Length > 0) {
			if (NowSpCloID == "Sc_co_0") {
				SpClo.GetComponent<Animator> ().enabled = true;
				SpClo.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Clo/Anim/" + NowSpCloID);
			} else {
				SpClo.GetComponent<Animator> ().enabled = false;
				SpClo.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/" + NowSpCloID + "_a");
			}
		} else {
			SpClo.GetComponent<Animator> ().enabled = false;
			SpClo.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}

	}

	public void InvenSetRankImg(){
		Fan_rate_str = PlayerPrefs.GetString("Char_N_"+name_N[2]+"_fan");
		// The fan count is stored as text that may hold a fraction. It is parsed as a float and
		// truncated, so "1500.7" becomes 1500.
		float Fan_rate_float = float.Parse (Fan_rate_str);
		Fan_rate = (long)Fan_rate_float;
		// The ranks are contiguous ranges. For example, 45000 falls in 30000 to 199999 and gets
		// "_70_c", while counts below 1000, negatives included, get "_70_f".
		if (Fan_rate < 1000) {
			GetComponent<Animator> ().enabled = false;
			GetComponent<Image> ().sprite = Resources.Load<Sprite>("_70_f");
		}
		if (Fan_rate >= 1000 && Fan_rate < 30000) {
			GetComponent<Animator> ().enabled = false;
			GetComponent<Image> ().sprite = Resources.Load<Sprite>("_70_d");
		}
		if (Fan_rate >= 30000 && Fan_rate < 200000) {
			GetComponent<Animator> ().enabled = false;
			GetComponent<Image> ().sprite = Resources.Load<Sprite>("_70_c");
		}
		if (Fan_rate >= 200000 && Fan_rate < 3000000) {
			GetComponent<Animator> ().enabled = false;
			GetComponent<Image> ().sprite = Resources.Load<Sprite>("_70_b");
		}
		if (Fan_rate >= 3000000 && Fan_rate < 20000000) {
			GetComponent<Animator> ().enabled = false;
			GetComponent<Image> ().sprite = Resources.Load<Sprite>("_70_a");
		}
		// From 20000000 up, the background is an animator controller rather than a static sprite,
		// so the animator is switched on here and off in the lower ranks.
		if (Fan_rate >= 20000000 && Fan_rate < 200000000) {
			GetComponent<Animator> ().enabled = true;
			GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Manage_member_backImg_S");
		}
		if (Fan_rate >= 200000000 && Fan_rate < 2000000000) {
			GetComponent<Animator> ().enabled = true;
			GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Manage_member_backImg_SS");
		}
		if (Fan_rate >= 2000000000) {
			GetComponent<Animator> ().enabled = true;
			GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Manage_member_backImg_P");
		}
	}

	public void CheckIdol(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		// At tutorial step 89, a tap also advances the tutorial before the toggle runs.
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 89) {
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
		}
		RealCheckIdol ();
	}

	public void RealCheckIdol(){
		name_N = this.gameObject.name.Split( sp );
		string name_N_ = name_N [2];//이 아이돌의 고유번호 00

		// Each branch returns, so only one can run per tap. A Check sprite matching neither entry
		// leaves the card untouched.
		if (Check.sprite == Check_sp [0]) {
			plusminus = 0;
			Check.sprite = Check_sp [1];
			RedLine.SetActive (true);
			Concert.ConcertMember.Add (name_N_);
			concert_controll.member_N++;
			// The select-all button shows checked only when the static count reaches this group's
			// idol total, read in Start.
			if(NumofIdols == concert_controll.member_N){
				_Concert.AllSelectBtn.sprite = Check_sp [1];
			}
			LoadData ();
			return;
		}
		if (Check.sprite == Check_sp [1]) {
			plusminus = 1;
			concert_controll.member_N--;
			Check.sprite = Check_sp [0];
			RedLine.SetActive (false);
			Concert.ConcertMember.Remove (name_N_);
			// Removing any member always clears the select-all check.
			_Concert.AllSelectBtn.sprite = Check_sp [0];
			LoadData ();
			return;
		}

	}

	public void LoadData(){
		name_N = this.gameObject.name.Split( sp );
		// fan is parsed as a float and truncated, as in InvenSetRankImg, while the other four
		// stats must parse as whole numbers.
		float fan_temp = float.Parse (fan);
		if (plusminus == 0) {
			Concert.Vocal_p += long.Parse (sing);
			Concert.Dance_p += long.Parse (dance);
			Concert.Vera_p += long.Parse (vera);
			Concert.Act_p += long.Parse (act);
			Concert.Fan_p += (long)(fan_temp);
		}
		if (plusminus == 1) {
			Concert.Vocal_p -= long.Parse (sing);
			Concert.Dance_p -= long.Parse (dance);
			Concert.Vera_p -= long.Parse (vera);
			Concert.Act_p -= long.Parse (act);
			Concert.Fan_p -= (long)(fan_temp);
		}
		// The direction is given to Pro_Arrow before SetAbility and ticket_price_controll
		// recompute from the updated static sums.
		Pro_Arrow.Arrow_plusminus = plusminus;
		_Concert.SetAbility ();
		_concert_controll.ticket_price_controll ();
	}







}
