/*
 * Runs the field-day event selection screen. Start reads the current group's member count and
 * spawns one member card per idol in a row. It then dresses five preview figures from the selected
 * idol's hair and the group's stick colour, and fills every label from text_controll.data. Ok_Btn
 * steps the Ah_ panels from 0 to 2 on timers. Each sport button stores its choice in the static
 * Sports_N, highlights its button, runs only its own animator and opens the explanation window.
 * StartBtn opens the confirmation prefab only once a sport was chosen.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class AhYukDae_Select : MonoBehaviour {
	public GameObject[] Ah_;
	public GameObject Idol_parent;
	public Image[] SelectedIdol_Hair; 
	public Image[] SelectedIdol_Clo; 
	public Image[] SelectedIdol_Leg1;
	public Image[] SelectedIdol_Leg2;
	public GameObject ex_window;
	public Image[] Game_Btn;
	public static int Game_N;
	int NumofIdols;
	public Text goText;
	public Text idol_dield_day_text;
	public Text talk;
	public Text gold;
	public Text sliver;
	public Text Bronze;
	public Text talk_2;
	public Text participation;
	public Text competition_text;
	public Text race_text;
	public Text archery_text;
	public Text hurdles_text;
	public Text ssireum_text;
	public Text idol_star_text;
	public Text race_etc_text;
	public Text field_day;
	public Text logo_ex_Text;

	public static String Color;
	public static String SelectedIdol_Numbers;
	public static String NowSelectIdol;
	public static String SelecetedIdol_Name;
	/// <summary>
	/// Set true by any of the four sport buttons and never cleared here; StartBtn will not open the
	/// confirmation while it is false.
	/// </summary>
	bool Sports_b;
	public static int Sports_N; // 0 race 1 archery 2 hurdles 3 ssireum
	public Animator Race_anim;
	public Animator Archery_anim;
	public Animator Hurdle_anim;
	public Animator Ssireum_anim;
	public GameObject Information;
    public GameObject[] deco = new GameObject[4];
	public Text ex_text;
	public GameObject img_archery;



	void Start () {

		GameObject.Find ("Main Camera").GetComponent<Camera>().backgroundColor = new Color32(44,224,212,255);
		 
		// Must be read before InstantMember runs below, since that method spawns this many
		// members. The group number used here is whatever IdolGroup.NowGroup_N already holds;
		// SetIdolImg reloads it from PlayerPrefs afterwards.
		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().title_sound ();
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();

		shop_controll.BUFF_AD = PlayerPrefs.GetInt ("BUFF_AD");
		// With BUFF_AD at 0 and the banner not hidden, the four decorations sit at y 1612.9;
		// otherwise they sit at y 1902. Their x positions are the same in both cases.
		if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner()) {
            deco[0].GetComponent<Transform>().localPosition = new Vector3(-695.29f, 1612.9f, 0f);
            deco[1].GetComponent<Transform>().localPosition = new Vector3(-165.88f, 1612.9f, 0f);
            deco[2].GetComponent<Transform>().localPosition = new Vector3(363.53f, 1612.9f, 0f);
            deco[3].GetComponent<Transform>().localPosition = new Vector3(892.94f, 1612.9f, 0f);
        } else {
            deco[0].GetComponent<Transform>().localPosition = new Vector3(-695.29f, 1902f, 0f);
            deco[1].GetComponent<Transform>().localPosition = new Vector3(-165.88f, 1902f, 0f);
            deco[2].GetComponent<Transform>().localPosition = new Vector3(363.53f, 1902f, 0f);
            deco[3].GetComponent<Transform>().localPosition = new Vector3(892.94f, 1902f, 0f);
        }
			
			

		// Publishes this screen object's name through the shared Main_controll.GameOBJ_name.
		Main_controll.GameOBJ_name = this.gameObject.name;
		goText.text = string.Format("{0}", LanguageNative.instance.GetText ("Go"));


		// The screen opens on panel 0; Ok_Btn moves on to panels 1 and 2.
		Ah_[0].SetActive (true);
		Ah_[1].SetActive (false);

		// Member slot 0 is the one SetIdolImg previews.
		NowSelectIdol = "0";
		Sports_b = false;
		InstantMember ();
		SetIdolImg ();
		ex_window.SetActive (false);
		img_archery.SetActive (false);

		// change_lang indexes every text row by this language string, so the string is loaded
		// again just before the call.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();

		change_lang ();
	}
		
	void change_lang(){
		// Each label takes the row for its text and the column for the current language. The gold,
		// silver and bronze lines append a fixed amount and row 542: gold reads as row 587, then "
		// : 500", then row 542. Silver uses 200 and bronze uses 50.
		idol_dield_day_text.text = string.Format("{0}",(string)text_controll.data[585][setting_controll.lang_int]);
		talk.text = string.Format("{0}",(string)text_controll.data[586][setting_controll.lang_int]);
		gold.text = string.Format("{0} : {1}{2}",(string)text_controll.data[587][setting_controll.lang_int],500,(string)text_controll.data[542][setting_controll.lang_int]);
		sliver.text = string.Format("{0} : {1}{2}",(string)text_controll.data[588][setting_controll.lang_int],200,(string)text_controll.data[542][setting_controll.lang_int]);
		Bronze.text = string.Format("{0} : {1}{2}",(string)text_controll.data[589][setting_controll.lang_int],50,(string)text_controll.data[542][setting_controll.lang_int]);
		talk_2.text = string.Format("{0}",(string)text_controll.data[590][setting_controll.lang_int]);
		participation.text = string.Format("{0}",(string)text_controll.data[591][setting_controll.lang_int]);
		competition_text.text = string.Format("{0}",(string)text_controll.data[592][setting_controll.lang_int]);
		race_text.text = string.Format("{0}",(string)text_controll.data[593][setting_controll.lang_int]);
		archery_text.text = string.Format("{0}",(string)text_controll.data[594][setting_controll.lang_int]);
		hurdles_text.text = string.Format("{0}",(string)text_controll.data[595][setting_controll.lang_int]);
		ssireum_text.text = string.Format("{0}",(string)text_controll.data[596][setting_controll.lang_int]);
		idol_star_text.text = string.Format("{0}",(string)text_controll.data[735][setting_controll.lang_int]);
		// Joins the four sport names from rows 593 to 596 with single spaces.
		race_etc_text.text = string.Format("{0} {1} {2} {3}",(string)text_controll.data[593][setting_controll.lang_int],(string)text_controll.data[594][setting_controll.lang_int],(string)text_controll.data[595][setting_controll.lang_int],(string)text_controll.data[596][setting_controll.lang_int]);
		field_day.text = string.Format("{0}",(string)text_controll.data[736][setting_controll.lang_int]);
		logo_ex_Text.text = string.Format("{0}",(string)text_controll.data[737][setting_controll.lang_int]);
	}


	/// <summary>
	/// Timeline: at 0 s panel 0 hides and panel 1 shows. At 1 s OpenAh_2 shows panel 1 again and
	/// schedules OpenAh_3. At 4 s panel 1 hides and panel 2 shows. During the tutorial (Tutorial_N
	/// 0) the arrow is hidden here, and OpenAh_3 advances the tutorial step.
	/// </summary>
	public void Ok_Btn(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
		if (Tutorial_controll.Tutorial_N == 0) {
			TUTORIAL.TutorialArrow.SetActive (false);
		}
		Ah_[0].SetActive (false);
		Ah_[1].SetActive (true);
		Invoke ("OpenAh_2",1f);

	}
	public void OpenAh_2(){

		Ah_[1].SetActive (true);
		Invoke ("OpenAh_3", 3);
	}
	public void OpenAh_3(){
		Ah_[1].SetActive (false);
		Ah_[2].SetActive (true);

		if (Tutorial_controll.Tutorial_N == 0) {
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
		}
			
	}

	/// <summary>
	/// Lays the members out left to right at x = -1467 + 312 × i, so member 2 sits at -843. Each
	/// instance is named "Idol/&lt;slot&gt;/&lt;stored member number&gt;". SetParent keeps the
	/// world transform, so the prefab's own localScale is copied back afterwards.
	/// </summary>
	public void InstantMember(){
		float best_num = -1467f;
		String name;
		GameObject MemberObjPref;	
		GameObject MemberObj;
		for (int i = 0; i < NumofIdols; i++) {
		

			name = PlayerPrefs.GetString ("Idol_Member_Numbers_" + IdolGroup.NowGroup_N+ "_" + i);
			MemberObjPref = (GameObject)Resources.Load ("Prefab/AhYukDae/Member_AhYukDae");
			MemberObj = (GameObject)Instantiate (Resources.Load ("Prefab/AhYukDae/Member_AhYukDae"));
			MemberObj.transform.SetParent (Idol_parent.transform);	
			MemberObj.transform.localPosition = new Vector3 (best_num + 312 * i, 0, 0);
			MemberObj.transform.localScale = MemberObjPref.transform.localScale;
			MemberObj.name = "Idol/" + i + "/" + name;
		
		}
			
	}
	 
	/// <summary>
	/// Resolves the preview idol's number, display name and look from PlayerPrefs. A stored stage
	/// name wins when it is non-empty. Otherwise the default name for language "1" to "9" is read,
	/// and any other language value leaves SelecetedIdol_Name as it was.
	/// </summary>
	public void SetIdolImg(){ 
		IdolGroup.NowGroup_N =  PlayerPrefs.GetInt ("NowGroup_N", 0);
		SelectedIdol_Numbers = PlayerPrefs.GetString ("Idol_Member_Numbers_" + IdolGroup.NowGroup_N+ "_" + NowSelectIdol);
		String realName = PlayerPrefs.GetString("Me_Idol_stagename"+SelectedIdol_Numbers);
		if (realName.Length > 0) {
			SelecetedIdol_Name = PlayerPrefs.GetString ("Me_Idol_stagename" + SelectedIdol_Numbers);
		} 
		else 
		{
			if (setting_controll.lang_int == "1") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_kr");
			}
			if (setting_controll.lang_int == "2") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_eng");
			}
			if (setting_controll.lang_int == "3") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_port");
			}
			if (setting_controll.lang_int == "4") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_jp");
			}
			if (setting_controll.lang_int == "5") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_ch");
			}
			if (setting_controll.lang_int == "6") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_ch_b");
			}
			if (setting_controll.lang_int == "7") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_tl");
			}
			if (setting_controll.lang_int == "8") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_ind");
			}
			if (setting_controll.lang_int == "9") {
				SelecetedIdol_Name = PlayerPrefs.GetString ("BCD_N_" + SelectedIdol_Numbers + "_stagename_esp");
			}
		}
	 
	 
		String SelectedIdol_NumbersString = SelectedIdol_Numbers;
		// int.Parse throws a FormatException if the stored member number is empty or not numeric,
		// and the rest of this method then does not run.
		int SelectedIdol_NumbersInt = int.Parse (SelectedIdol_NumbersString);
	 	
	 

		String FCshair = PlayerPrefs.GetString ("IdolHair" + (SelectedIdol_NumbersInt));
		String BasicHair =	MainPlayerprefs.BCD_Basic_Hair[(SelectedIdol_NumbersInt)];
		String CheckNewHair =  PlayerPrefs.GetString ("NewHair" + (SelectedIdol_NumbersInt));

		// When the idol still wears the basic hair from MainPlayerprefs.BCD_Basic_Hair, the
		// trainee hair sprite is used; otherwise the sprite named by NewHair is used. All five
		// preview images get the same sprite, so each array needs at least five entries.
		if (BasicHair == FCshair) {
	 
			for (int i = 0; i < 5; i++) {
				SelectedIdol_Hair [i].sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHair + "_a");
			}
		} else {
			for (int i = 0; i < 5; i++) {
				SelectedIdol_Hair [i].sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + CheckNewHair + "_a");

			}
		}

		//기둥 몸칼라
		String ColorCode	= PlayerPrefs.GetString("ResultStick_ID_"+IdolGroup.NowGroup_N);

		// The stick id is split on underscores, and its second part picks a colour name: "x_3"
		// gives "pink". A second part outside "1" to "10" leaves the static Color at its previous
		// value. An id without an underscore makes Color_set[1] throw IndexOutOfRangeException.
		// With no stored id, Color becomes "defalt".
		if(PlayerPrefs.HasKey("ResultStick_ID_"+IdolGroup.NowGroup_N)){
			String[] Color_set	= ColorCode.Split('_');
			if (Color_set [1] == "1") {
				Color = "red";
			}
			if (Color_set [1] == "2") {
				Color = "orange";
			}
			if (Color_set [1] == "3") {
				Color = "pink";
			}
			if (Color_set [1] == "4") {
				Color = "yellow";
			}
			if (Color_set [1] == "5") {
				Color = "green";
			}
			if (Color_set [1] == "6") {
				Color = "lightblue";
			}
			if (Color_set [1] == "7") {
				Color = "blue";
			}
			if (Color_set [1] == "8") {
				Color = "purple";
			}
			if (Color_set [1] == "9") {
				Color = "mint";
			}
			if (Color_set [1] == "10") {
				Color = "white";
			}
		}else{
			Color = "defalt";
		}

 
		
 
		// The colour name picks the body sprite, e.g. "AhyukDae/pink_clo_b". Both leg images
		// always use "AhyukDae/clo_d".
		for (int i = 0; i < 5; i++) {
			SelectedIdol_Clo[i].sprite = Resources.Load<Sprite>("AhyukDae/"+Color+"_clo_b");
			SelectedIdol_Leg1[i].sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			SelectedIdol_Leg2[i].sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
		}
	}


	public void SetInformation(){
		Information.SetActive (true);
	}

		
	/// <summary>
	/// The text row is 730 plus Sports_N, so hurdles (2) shows row 732. Only archery shows
	/// img_archery and adds row 734 on a second line. For any other Sports_N value, the window
	/// opens with its previous text.
	/// </summary>
	public void ex_window_controll(){
		ex_window.SetActive (true);
		if (Sports_N == 0) {
			img_archery.SetActive (false);
			ex_text.text = string.Format ("{0}", (string)text_controll.data[730][setting_controll.lang_int]);
		}
		if (Sports_N == 1) {
			img_archery.SetActive (true);
			ex_text.text = string.Format ("{0}\n{1}", (string)text_controll.data[731][setting_controll.lang_int],(string)text_controll.data[734][setting_controll.lang_int]);
		}
		if (Sports_N == 2) {
			img_archery.SetActive (false);
			ex_text.text = string.Format ("{0}",(string)text_controll.data[732][setting_controll.lang_int]);
		}
		if (Sports_N == 3) {
			img_archery.SetActive (false);
			ex_text.text = string.Format ("{0}", (string)text_controll.data[733][setting_controll.lang_int]);
		}


	}
	/// <summary>
	/// During the tutorial, shows the arrow and gray panel and spawns the "TUTO_pro_next_go" prompt
	/// under the tutorial object. The name lookup keeps it to one copy across repeated presses.
	/// Then button 0 gets "_5_1", the others get "_5_g", and only the race animator runs.
	/// </summary>
	public void Btn_Race(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N == 0) {
			TUTORIAL.TutorialArrow.SetActive (true);
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (597, -1153, 0);
			TUTORIAL tuto = GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ();
			if (tuto.Gray_panel != null) {
				tuto.Gray_panel.SetActive (true);
			}
			if (!GameObject.Find ("TUTO_pro_next_go")) {
				GameObject tuto_pro;
				GameObject parent;
				GameObject tuto_pro_pref;
				tuto_pro_pref = (GameObject)Resources.Load ("Prefab/TUTORIAL/TUTO_pro_next");
				parent = GameObject.Find ("TUTORIAL(Clone)");
				tuto_pro = (GameObject)Instantiate (Resources.Load ("Prefab/TUTORIAL/TUTO_pro_next"));
				tuto_pro.transform.SetParent (parent.transform);
				tuto_pro.transform.localPosition = new Vector3 (617f, -1350, 0);
				tuto_pro.transform.localScale = tuto_pro_pref.transform.localScale;
				tuto_pro.name = "TUTO_pro_next_go";
			}
		}
		Sports_b = true;
		Game_Btn[0].sprite = Resources.Load<Sprite>("AhyukDae/_5_1");
		Game_Btn[1].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[2].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[3].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Race_anim.enabled = true;
		Archery_anim.enabled = false;
		Hurdle_anim.enabled = false;
		Ssireum_anim.enabled = false;
		// ex_window_controll reads Sports_N, so it must be set before the call below.
		Sports_N = 0;
		SetInformation ();
		ex_window_controll ();
	}
	/// <summary>
	/// Same steps as Btn_Race, with archery at index 1.
	/// </summary>
	public void Btn_Archery(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N == 0) {
			TUTORIAL.TutorialArrow.SetActive (true);
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (597, -1153, 0);
			TUTORIAL tuto = GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ();
			tuto.Gray_panel.SetActive (true);
			if (!GameObject.Find ("TUTO_pro_next_go")) {
				GameObject tuto_pro;
				GameObject parent;
				GameObject tuto_pro_pref;
				tuto_pro_pref = (GameObject)Resources.Load ("Prefab/TUTORIAL/TUTO_pro_next");
				parent = GameObject.Find ("TUTORIAL(Clone)");
				tuto_pro = (GameObject)Instantiate (Resources.Load ("Prefab/TUTORIAL/TUTO_pro_next"));
				tuto_pro.transform.SetParent (parent.transform);
				tuto_pro.transform.localPosition = new Vector3 (617f, -1350, 0);
				tuto_pro.transform.localScale = tuto_pro_pref.transform.localScale;
				tuto_pro.name = "TUTO_pro_next_go";
			}
		}
		Sports_b = true;
		Game_Btn[0].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[1].sprite = Resources.Load<Sprite>("AhyukDae/_5_1");
		Game_Btn[2].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[3].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Race_anim.enabled = false;
		Archery_anim.enabled = true;
		Hurdle_anim.enabled = false;
		Ssireum_anim.enabled = false;
		Sports_N = 1;
		SetInformation ();
		ex_window_controll ();
	}
	/// <summary>
	/// Same steps as Btn_Race, with hurdles at index 2.
	/// </summary>
	public void Btn_Hurdles(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N == 0) {
			TUTORIAL.TutorialArrow.SetActive (true);
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (597, -1153, 0);
			TUTORIAL tuto = GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ();
			tuto.Gray_panel.SetActive (true);
			if (!GameObject.Find ("TUTO_pro_next_go")) {
				GameObject tuto_pro;
				GameObject parent;
				GameObject tuto_pro_pref;
				tuto_pro_pref = (GameObject)Resources.Load ("Prefab/TUTORIAL/TUTO_pro_next");
				parent = GameObject.Find ("TUTORIAL(Clone)");
				tuto_pro = (GameObject)Instantiate (Resources.Load ("Prefab/TUTORIAL/TUTO_pro_next"));
				tuto_pro.transform.SetParent (parent.transform);
				tuto_pro.transform.localPosition = new Vector3 (617f, -1350, 0);
				tuto_pro.transform.localScale = tuto_pro_pref.transform.localScale;
				tuto_pro.name = "TUTO_pro_next_go";
			}
		}
		Sports_b = true;
		Game_Btn[0].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[1].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[2].sprite = Resources.Load<Sprite>("AhyukDae/_5_1");
		Game_Btn[3].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Race_anim.enabled = false;
		Archery_anim.enabled = false;
		Hurdle_anim.enabled = true;
		Ssireum_anim.enabled = false;
		Sports_N = 2;
		SetInformation ();
		ex_window_controll ();
	}
	/// <summary>
	/// Same steps as Btn_Race, with ssireum at index 3.
	/// </summary>
	public void Btn_Ssireum(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N == 0) {
			TUTORIAL.TutorialArrow.SetActive (true);
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (597, -1153, 0);
			TUTORIAL tuto = GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ();
			tuto.Gray_panel.SetActive (true);
			if (!GameObject.Find ("TUTO_pro_next_go")) {
				GameObject tuto_pro;
				GameObject parent;
				GameObject tuto_pro_pref;
				tuto_pro_pref = (GameObject)Resources.Load ("Prefab/TUTORIAL/TUTO_pro_next");
				parent = GameObject.Find ("TUTORIAL(Clone)");
				tuto_pro = (GameObject)Instantiate (Resources.Load ("Prefab/TUTORIAL/TUTO_pro_next"));
				tuto_pro.transform.SetParent (parent.transform);
				tuto_pro.transform.localPosition = new Vector3 (617f, -1350, 0);
				tuto_pro.transform.localScale = tuto_pro_pref.transform.localScale;
				tuto_pro.name = "TUTO_pro_next_go";
			}
		}
		Sports_b = true;
		Game_Btn[0].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[1].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[2].sprite = Resources.Load<Sprite>("AhyukDae/_5_g");
		Game_Btn[3].sprite = Resources.Load<Sprite>("AhyukDae/_5_1");
		Race_anim.enabled = false;
		Archery_anim.enabled = false;
		Hurdle_anim.enabled = false;
		Ssireum_anim.enabled = true;
		Sports_N = 3;
		SetInformation ();
		ex_window_controll ();
	}
	/// <summary>
	/// With a sport chosen, sets AkYukDae_confirm.Notice_N to 1 and spawns the confirmation prefab
	/// under Money_panel, copying the prefab's position and scale. ExitBtn spawns the same prefab
	/// with Notice_N 0. Without a choice, it spawns NOTIFICATION with notifi_N 17 instead.
	/// </summary>
	public void StartBtn(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Sports_b) {
			AkYukDae_confirm.Notice_N = 1;
			GameObject tuto_pro;
			GameObject parent;
			GameObject tuto_pro_pref;
			tuto_pro_pref = (GameObject)Resources.Load ("Prefab/AhYukDae/AhYukDae_confirm");
			parent = GameObject.Find ("Money_panel");
			tuto_pro = (GameObject)Instantiate (Resources.Load ("Prefab/AhYukDae/AhYukDae_confirm"));
			tuto_pro.transform.SetParent (parent.transform);
			tuto_pro.transform.localPosition = tuto_pro_pref.transform.localPosition;
			tuto_pro.transform.localScale = tuto_pro_pref.transform.localScale;
			if (Tutorial_controll.Tutorial_N == 0) {
				// Moving the arrow to the last sibling draws it above the newly added confirmation
				// window; the next-step prompt is then removed.
				TUTORIAL.TutorialArrow.transform.SetAsLastSibling();
				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (521, -301, 0);
				if (GameObject.Find ("TUTO_pro_next_go")) {
					Destroy (GameObject.Find ("TUTO_pro_next_go"));
				}
			}
		} else {
			notification_controll.notifi_N = 17;
			GameObject tuto_pro;
			GameObject parent;
			GameObject tuto_pro_pref;
			tuto_pro_pref = (GameObject)Resources.Load ("Prefab/NOTIFICATION");
			parent = GameObject.Find ("Money_panel");
			tuto_pro = (GameObject)Instantiate (Resources.Load ("Prefab/NOTIFICATION"));
			tuto_pro.transform.SetParent (parent.transform);
			tuto_pro.transform.localPosition = tuto_pro_pref.transform.localPosition;
			tuto_pro.transform.localScale = tuto_pro_pref.transform.localScale;
		}
	}
	public void ExitBtn(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Runs only outside the tutorial; during the tutorial this button just plays its click
		// sound.
		if (Tutorial_controll.Tutorial_N != 0) {
			
			AkYukDae_confirm.Notice_N = 0;
			GameObject tuto_pro;
			GameObject parent;
			GameObject tuto_pro_pref;
			tuto_pro_pref = (GameObject)Resources.Load ("Prefab/AhYukDae/AhYukDae_confirm");
			parent = GameObject.Find ("Money_panel");
			tuto_pro = (GameObject)Instantiate (Resources.Load ("Prefab/AhYukDae/AhYukDae_confirm"));
			tuto_pro.transform.SetParent (parent.transform);
			tuto_pro.transform.localPosition = tuto_pro_pref.transform.localPosition;
			tuto_pro.transform.localScale = tuto_pro_pref.transform.localScale;
		} 
	}
	/// <summary>
	/// Switches the music back to the main song and removes the whole selection screen.
	/// </summary>
	public void DestoryGameobj(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().main_song ();
		Destroy (this.gameObject);
	}
}
