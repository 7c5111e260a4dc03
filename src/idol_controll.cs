/*
 * Dresses and animates one idol figure in a UI scene. It picks sprites and animator controllers
 * from PlayerPrefs saves, from static game state, and from which scene prefab clones currently
 * exist. Unity runs Awake first, which picks a motion (concept dance, random gesture, crying or
 * none) from the active clone and this week's schedule choice, and in concert modes starts polling
 * motion_check. Start then loads the language key and group gender and calls setImg. setImg reads
 * the idol number from the object's name and layers hair, clothes, legs and special items,
 * applying schedule and event outfit overrides. trophy_ture only sets the award trophy and is not
 * called from here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System;

public class idol_controll : MonoBehaviour 
{
	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;
	/// <summary>
	/// SpHair and SpClo each need an Animator component, because setImg toggles it every time it
	/// fills these slots.
	/// </summary>
	public Image SpHair;
	public Image SpClo;
	public Animator idol_motion;
	public GameObject TTTrophy;
	public GameObject item;
	public GameObject stick;
	public GameObject item2;
	public GameObject tears;
	/// <summary>
	/// Compared against "m" and "f" for the gendered outfits in setImg. Start loads it for the
	/// current group before calling setImg.
	/// </summary>
	string GroupGender;
	string BasicHairID;
	string BasicCloID;
	string NewHairID;
	string NewCloID;
	/// <summary>
	/// Static, so every idol instance shares it. Each setImg call overwrites it, so it holds the
	/// number of whichever idol ran setImg last.
	/// </summary>
	public static int Idol_N;
	string[] Idol_Number;
	char sp = '/';
	/// <summary>
	/// Hair-style prefix picked at random for the autograph-session special hair in setImg.
	/// </summary>
	public string con;
	public string LightStick_ID;
	public GameObject talk_box;
	public Text talk_text;
	/// <summary>
	/// Awake has already run by now. GroupGender must be loaded before setImg, because the schedule
	/// outfit overrides compare it.
	/// </summary>
	public void Start()
	{
		// Language key used to pick the column of text_controll.data when motion_check shows a
		// talk line.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();
		// When the MAIN object exists, the concept dance plays here, and setImg skips all outfit
		// overrides.
		if (GameObject.Find ("MAIN")) {
			dance_1 ();
		}
		GroupGender = PlayerPrefs.GetString ("Group_Gender_" + IdolGroup.NowGroup_N);
		talk_box.SetActive (false);
		setImg ();
	}
	/// <summary>
	/// Requires the object name to hold the idol number after the first '/'. For example "Idol/3"
	/// gives Idol_N = 3. A name without '/' throws IndexOutOfRangeException, and a non-numeric part
	/// throws FormatException.
	/// </summary>
	public void setImg()
	{
		// Comparing a found GameObject to this flag uses Unity's implicit bool conversion. So
		// "Find(x) == check" is true exactly when an active object named x exists.
		bool check = true;
		Idol_Number = name.Split (sp);
		Idol_N = int.Parse (Idol_Number [1]);
		string Idol_Hair = PlayerPrefs.GetString ("IdolHair" + Idol_N);
		string Idol_Clo = PlayerPrefs.GetString ("IdolClo" + Idol_N);
		string Idol_SpHair = PlayerPrefs.GetString ("IdolSpHair" + Idol_N, null);
		string Idol_SpClo = PlayerPrefs.GetString ("IdolSpClo" + Idol_N, null);
		// The basic IDs come from static arrays indexed by Idol_N, so the idol number must be
		// within their bounds.
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [Idol_N];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo [Idol_N];
		NewHairID = PlayerPrefs.GetString ("NewHair" + Idol_N);
		NewCloID = PlayerPrefs.GetString ("NewClo" + Idol_N);
			// The saved IdolHair value only decides the branch. When it differs from the basic ID,
			// the sprite path is built from the separate NewHair key.
			if (BasicHairID == Idol_Hair) {
					Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b");
				} else {		
					Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID + "_b");
				}
		// The body uses the "_a" sprite and both legs share the same "_d" sprite. The
		// basic-versus-new choice follows the same rule as the hair.
		if (BasicCloID == Idol_Clo) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}
			// An empty string means no special hair. Two IDs are animated through a controller
			// named after the ID. Every other ID gets a static "_b" sprite with the Animator
			// disabled.
			if (Idol_SpHair.Length > 0) {
			if (Idol_SpHair == "Sh_co_3"|| Idol_SpHair == "Sh_p_3" ) {
				SpHair.GetComponent<Animator> ().enabled = true;
				SpHair.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Hair/Anim/" + Idol_SpHair);
				}
			if (Idol_SpHair != "Sh_co_3"&& Idol_SpHair != "Sh_p_3" ) {
					SpHair.GetComponent<Animator> ().enabled = false ;
					SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/" + Idol_SpHair + "_b");
				}
			} else {
			SpHair.GetComponent<Animator> ().enabled = false ;
					// The transparent sprite keeps the slot but shows nothing. The autograph
					// branch below tests for exactly this sprite to decide whether random hair may
					// be added.
					SpHair.sprite = Resources.Load<Sprite> ("Character/Transperant");
				}
		// Only Sc_co_0 is animated; any other special clothing ID is a static "_a" sprite.
		if (Idol_SpClo.Length >0) {
			if (Idol_SpClo == "Sc_co_0") {
				SpClo.GetComponent<Animator> ().enabled = true;
				SpClo.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Clo/Anim/" + Idol_SpClo);
			} else
			{
				SpClo.GetComponent<Animator> ().enabled = false ;
				SpClo.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/" + Idol_SpClo + "_a");
			}

		} else {
			SpClo.GetComponent<Animator> ().enabled = false ;				SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
		}

		// While the contract clone or any listed ending clone exists, the saved outfit stays and
		// no overrides or autograph hair apply.
		if (GameObject.Find ("norveno_contract(Clone)") == check || GameObject.Find ("ending_0(Clone)") == check || GameObject.Find ("ending_1(Clone)") == check || GameObject.Find ("ending_2(Clone)") == check || GameObject.Find ("ending_5(Clone)") == check ||
			GameObject.Find ("ending_4(Clone)") == check || GameObject.Find ("ending_5(Clone)") == check || GameObject.Find ("ending_6(Clone)") == check || GameObject.Find ("ending_7(Clone)") == check || GameObject.Find ("ending_8(Clone)") == check ||
			GameObject.Find ("ending_9(Clone)") == check || GameObject.Find ("ending_10(Clone)") == check || GameObject.Find ("ending_11(Clone)") == check ||
			GameObject.Find ("ending_5(Clone)") == check || GameObject.Find ("ending_12(Clone)") == check) {
		}

		else {

			if (GameObject.Find ("MAIN") == false) {

				// Outfit overrides are skipped when the concert check flag is 1.
				if (concert_notifi.concert_chcek_int != 1) {
					// CONCERT and ENDING keep the saved outfit. The contract clone returns at
					// once, which also skips the autograph hair below.
					if (GameObject.Find ("CONCERT(Clone)")) {
					} else if (GameObject.Find ("norveno_contract(Clone)")) {
						return;
					} else if (GameObject.Find ("ENDING(Clone)")) {
					} else {
						// The schedule index is the week minus one, so week 1 reads choice_N[0];
						// what_week_int must be at least 1. Choices 10 and 27 swap in a gendered
						// costume, and a gender other than "m" or "f" leaves the outfit unchanged.
						if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 10) {
							if (GroupGender == "m") {
								Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/mc_p_4_a");
								Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/mc_p_4_d");
								Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/mc_p_4_d");
							}
							if (GroupGender == "f") {
								Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/fc_p_11_a");
								Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/fc_p_11_d");
								Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/fc_p_11_d");
							}
						}
						if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 27) {
							if (GroupGender == "m") {
								Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/mc_p_4_a");
								Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/mc_p_4_d");
								Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/mc_p_4_d");
							}
							if (GroupGender == "f") {
								Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/fc_p_11_a");
								Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/fc_p_11_d");
								Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/fc_p_11_d");
							}
						}
						// Choices 17 and 33 put every idol back in the basic training outfit,
						// regardless of gender.
						if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 17) {
							Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/basic_c_a");
							Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/basic_c_d");
							Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/basic_c_d");
						}
						if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 33) {
							Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/basic_c_a");
							Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/basic_c_d");
							Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/basic_c_d");
						}
					}
				}				
				// Both sides load the same asset path, so this comparison holds only while no
				// special hair is shown.
				if (GameObject.Find ("pre_Autograph_session(Clone)") && SpHair.sprite== Resources.Load<Sprite> ("Character/Transperant")) {
					// The upper bound is exclusive, so check_int is 0 or 1 and half the calls add
					// nothing. When it is 1 the file number is always 1. For example, rand 2 loads
					// "Sh_p_1_b".
					int check_int = UnityEngine.Random.RandomRange (0, 2);
					if (check_int != 0) {
						int rand = UnityEngine.Random.Range (0, 4);
						if (rand == 0) {
							con = "co_";
						}
						if (rand == 1) {
							con = "ct_";
						}
						if (rand == 2) {
							con = "p_";
						}
						if (rand == 3) {
							con = "s_";
						}
						SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/Sh_" + con + check_int + "_b");
					}
				}
			} 
		}
	}
	/// <summary>
	/// Used by Awake for the ending_1 and ending_2 clones.
	/// </summary>
	public void crying()
	{
		idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_9");

	}
	/// <summary>
	/// Reloads the concept from PlayerPrefs on every call. An empty concept dances like COOL, and
	/// any other unlisted value leaves the current controller unchanged.
	/// </summary>
	public void dance_1()
	{
		Producing_controll.concetp_string = PlayerPrefs.GetString ("concetp_string");
		// The ending_0 clone also shows tears while dancing.
		if (GameObject.Find ("ending_0(Clone)")) {
			tears.SetActive (true);
		}
		if (Producing_controll.concetp_string == string.Empty) {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_7");
		}
		if (Producing_controll.concetp_string == "COOL") {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_7");
		}
		if (Producing_controll.concetp_string == "CUTE") {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_12");
		}
		if (Producing_controll.concetp_string == "PRETTY") {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_13");
		}
		if (Producing_controll.concetp_string == "SEXY") {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_11");
		}
	}

	/// <summary>
	/// Clears the controller, then picks one of five gestures, because Range(0, 5) yields 0 to 4.
	/// </summary>
	public void motion_1()
	{
		idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
		int rand = UnityEngine.Random.Range (0, 5);
		if (rand == 0) {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_1");

		}
		if (rand == 1) {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_2");

		}
		if (rand == 2) {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_3");

		}
		if (rand == 3) {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_4");

		}
		if (rand == 4) {
			idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_idol_5");

		}
		// Concert only: shows the group's saved light stick in the idol's hand.
		if (GameObject.Find ("CONCERT(Clone)")) {
			LightStick_ID = PlayerPrefs.GetString ("ResultStick_ID_" + IdolGroup.NowGroup_N);
			stick.GetComponent<Image> ().enabled = true;
			// An empty saved ID deactivates the stick. Otherwise it is tinted white so the sprite
			// shows in its own colours.
			if (LightStick_ID == string.Empty) {
				stick.SetActive (false);
			} else {
				stick.GetComponent<Image> ().color = Color.white;
				stick.GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + LightStick_ID);
			}

			// This coin flip runs last, so it decides the stick's final visibility in both
			// branches above, including when the ID is empty.
			int rand_2 = UnityEngine.Random.Range (0, 2);
			if (rand_2 == 0) {
				stick.SetActive (false);
				}
			if (rand_2 == 1) {
				stick.SetActive (true);
			}

		}
	}

	/// <summary>
	/// Awake polls this once per second, starting after 10 seconds, in concert modes. When con_time
	/// reaches 5, every child of Idol_folder plays "jump", and each polling instance repeats this
	/// for all idols.
	/// </summary>
	public void motion_check(){
		if (concert_controll.con_time == 5) {
			foreach (Transform child in GameObject.Find ("Idol_folder").transform) {
				child.GetComponent<Animator> ().Play ("jump");
			}
		} else if (concert_notifi.concert_chcek_int_ending == 1) {
			// For the ending flag, this gives a random gesture plus tears.
			motion_1 ();
			tears.SetActive (true);

			// Stopping the repeat makes the ending gesture, tears and possible line happen only
			// once per idol.
			CancelInvoke ("motion_check");
			// Values 0 to 2 out of 0 to 9 give a 3 in 10 chance of a line, drawn from text rows
			// 318, 319 or 325 in the language loaded by Start.
			int rand = UnityEngine.Random.Range (0, 10);
			if (rand == 0) {
				talk_box.SetActive (true);
				talk_text.text =string.Format("{0}",text_controll.data [318] [setting_controll.lang_int]) ;
			}
			if (rand == 1) {
				talk_box.SetActive (true);
				talk_text.text =string.Format("{0}",text_controll.data [319] [setting_controll.lang_int]) ;

			}
			if (rand == 2) {
				talk_box.SetActive (true);
				talk_text.text =string.Format("{0}",text_controll.data [325] [setting_controll.lang_int]) ;

			}
			}
		}
	/// <summary>
	/// Requires a pre_award clone in the scene. award_select 0 to 3 map to fixed trophy sprites, 4
	/// and 5 use main_prize_img_int, and any other value keeps the current sprite.
	/// </summary>
	public void trophy_ture()
	{
		GameObject.Find ("pre_award(Clone)").GetComponent<pre_award> ().trophy_setting_blank ();
		// The trophy must be activated before the lookups below, since GameObject.Find only
		// returns active objects.
		TTTrophy.SetActive (true);
		if (
			talk_box_talk_controll.award_select == 0) {
			GameObject.Find ("TTTrophy").GetComponent<Image>().sprite  = Resources.Load<Sprite>("Light_Stick/trophy_12");
		}
		if (
			talk_box_talk_controll.award_select == 1) {
			GameObject.Find ("TTTrophy").GetComponent<Image>().sprite  = Resources.Load<Sprite>("Light_Stick/trophy_11");
		}
		if (
			talk_box_talk_controll.award_select == 2) {
			GameObject.Find ("TTTrophy").GetComponent<Image>().sprite  = Resources.Load<Sprite>("Light_Stick/trophy_10");
		}
		if (
			talk_box_talk_controll.award_select == 3) {
			GameObject.Find ("TTTrophy").GetComponent<Image>().sprite  = Resources.Load<Sprite>("Light_Stick/trophy_13");
		}
		if (talk_box_talk_controll.award_select == 4) {
			// With main_prize_img_int 3, select 4 loads "Light_Stick/trophy_3_1" and select 5
			// loads "Light_Stick/trophy_3".
			GameObject.Find ("TTTrophy").GetComponent<Image>().sprite  = Resources.Load<Sprite>("Light_Stick/trophy_" + talk_box_talk_controll.main_prize_img_int  + "_1");
		}
		if (talk_box_talk_controll.award_select == 5) {
			GameObject.Find ("TTTrophy").GetComponent<Image>().sprite  = Resources.Load<Sprite>("Light_Stick/trophy_" + talk_box_talk_controll.main_prize_img_int);
		}

		}
	/// <summary>
	/// Runs before Start, so the motion chosen here is in place before setImg dresses the idol.
	/// </summary>
	private void Awake()
	{
		bool check = true;
		tears.SetActive (false);
		// After a prize, each idol independently has a 1 in 3 chance of crying.
		if (talk_box_talk_controll.prize_get_int == 1) {
			int rand = UnityEngine.Random.Range (0, 3);
			if (rand == 0) {
				tears.SetActive (true);
			}
		}
	 	// Concert modes 1 and 2 refresh the buff, dance to the concept, and start motion_check
	 	// polling.
	 	if (concert_notifi.concert_chcek_int == 2 || concert_notifi.concert_chcek_int == 1) {
			schedule_controll.buff_check ();
				// The buff is added to the animator's current speed, not assigned, so it stacks on
				// the prefab's default speed.
				idol_motion.speed = idol_motion.speed + schedule_controll.speed_buff_f;

			dance_1 ();

			InvokeRepeating ("motion_check", 10f, 1f);

		}
		else {

			schedule_controll.buff_check ();
			 // The award scene keeps normal animation speed.
			 if (GameObject.Find ("pre_award(Clone)")) {
			}
			else{
					idol_motion.speed = idol_motion.speed + schedule_controll.speed_buff_f;
			}
			// Only this branch reloads the week from PlayerPrefs. Concert modes keep the static
			// value, which setImg also indexes with.
			schedule_controll.what_week_int = PlayerPrefs.GetInt ("what_week_int");
			item.SetActive (false);
			// The beverage commercial clone shows a hand item with one of three random drink
			// sprites.
			if (GameObject.Find ("pre_bever_CF(Clone)")) {
				item.SetActive (true);
				int rand = UnityEngine.Random.Range (0, 3);
				if (rand == 0) {
					item.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("schedule/bever_1");
				}
				if (rand == 1) {
					item.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("schedule/bever_2");
				}
				if (rand == 2) {
					item.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("schedule/bever_3");
				}

				}
			if (GameObject.Find ("norveno_contract(Clone)")) {
				motion_1 ();
			} else {
				if (GameObject.Find ("pre_runinng_w(Clone)")) {

					// During the running schedule, choice values of 20 or more show the second
					// item.
					if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
						item2.SetActive (true);
					} else {
						item2.SetActive (false);
					}
					} 



				// The first matching clone wins. ending_20 clears the controller so the idol stays
				// still.
				if (GameObject.Find ("ending_20(Clone)")) {
					idol_motion.runtimeAnimatorController = null;
				}else if (GameObject.Find ("ending_0(Clone)")) {
					dance_1 ();
				}
				
				else if (GameObject.Find ("ending_9(Clone)") == check || GameObject.Find ("ending_10(Clone)") == check || GameObject.Find ("ending_11(Clone)") == check ||
					GameObject.Find ("ending_14(Clone)") == check || GameObject.Find ("ending_17(Clone)") == check || GameObject.Find ("ending_18(Clone)") == check || GameObject.Find ("ending_19(Clone)") == check) {
					motion_1 ();
				}


				else if (GameObject.Find ("ending_1(Clone)") == check || GameObject.Find ("ending_2(Clone)") == check) {
					crying ();
				} 


				else {
					// Off the MAIN scene, the listed endings return without a schedule motion.
					if (GameObject.Find ("MAIN") == false) {
						if (GameObject.Find ("ending_0(Clone)") == check || GameObject.Find ("ending_1(Clone)") == check || GameObject.Find ("ending_2(Clone)") == check || GameObject.Find ("ending_5(Clone)") == check ||
							GameObject.Find ("ending_4(Clone)") == check || GameObject.Find ("ending_5(Clone)") == check || GameObject.Find ("ending_6(Clone)") == check || GameObject.Find ("ending_7(Clone)") == check || GameObject.Find ("ending_8(Clone)") == check ||
							GameObject.Find ("ending_9(Clone)") == check || GameObject.Find ("ending_10(Clone)") == check || GameObject.Find ("ending_11(Clone)") == check ||
							GameObject.Find ("ending_5(Clone)") == check || GameObject.Find ("ending_12(Clone)") == check) {
							return;
						}
							
						{
							
							// These choices play the concept dance. A choice in neither list keeps
							// the prefab's default controller.
							if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 1 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 3 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 5 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 7 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 8 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 15 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 16 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 17 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 18 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 19 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 21 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 25||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 32) {
								dance_1 ();
							}
							// These choices play a random gesture. This test runs after the dance
							// test, so a choice in both lists ends with the gesture.
							if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 2 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 4 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 6 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 9 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 10 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 11 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 12 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 13 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 14 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 20 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 22 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 24 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 25 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 26 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 27 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 28 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 29 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 30 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 31 || schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 33 ||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 34||
								schedule_controll.choice_N [schedule_controll.what_week_int - 1] == 33) {
								motion_1 ();
							}
						}
					}
				}}}
	}


}
