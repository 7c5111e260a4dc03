/*
 * Runs an award-ceremony scene in two phases, picked by the saved award_check value. In phase 1,
 * Start shows the arrival. It sets the van sprite and lays out idol prefabs in one or two rows by
 * member count. It spawns crowds of fan prefabs through timed chains that run longer as
 * schedule_controll.test_tatal_rank grows, and adds camera men and repeating flash effects at a
 * rank-scaled rate. In phase 2, Start clears the phase-1 idols and dresses the stage with randomly
 * styled MCs, a closed curtain and a stream of fans along the bottom; later calls keyed on
 * talk_box_talk_controll.award_int then drive the curtain, light, confetti, MC speech, trophy and
 * prize-idol changes. Every spawn uses the shared Main_controll._child/_child2 pair: it loads the
 * prefab, copies its local scale, and parents a new instance under a folder found by name, so
 * those folders must be active when the spawn runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;


/// <summary>
/// Idol instances are named "sche_idol_1/" plus an id, so set_MC_place and pize_idol_spwan can find
/// them again with GameObject.Find; that lookup only sees active objects and returns the first
/// match.
/// </summary>
public class pre_award : MonoBehaviour 
{
	/// <summary>
	/// Number of idols to lay out. Start sets it from NumofIdols only in phase 1. idol_spwan,
	/// set_MC_place and pize_idol_spwan branch on it: 0 spawns nothing, and only 1 to 10 match a
	/// folder offset.
	/// </summary>
	public int member_N;
	/// <summary>
	/// Fan counter shared by every spawn chain; the ground chain (fan_position_0) and the upper
	/// chain (fan_position_1) both increment it, so a stage limit such as fan_N &gt; 5 counts fans
	/// from both rows together. Phase 2 resets it to 0 for the bottom stream.
	/// </summary>
	public int fan_N, fan_N_up;
	/// <summary>
	/// Position for the next fan: each spawn stage writes randomX (a value between -900 and 900)
	/// and a row height into randomY before calling fan_position_0 or fan_position_1, which read
	/// both.
	/// </summary>
	public float randomX, randomY;
	/// <summary>
	/// panel_0 is shown in phase 1 and panel_1 in phase 2; ven_img shows the van sprite chosen by
	/// the saved Ven_N.
	/// </summary>
	public GameObject panel_0, panel_1, ven_img;
	/// <summary>
	/// Start activates one or both MC dummies in phase 2 and MC_Face styles whichever is active;
	/// Start and curtain_check switch curtain, curtain_open and curtain_close so one of the three
	/// is shown.
	/// </summary>
	public GameObject dummy_MC_M, dummy_MC_W, curtain_open, curtain_close, curtain;
	/// <summary>
	/// Idol count of the current group, read in Start from a PlayerPrefs key built from
	/// IdolGroup.NowGroup_N.
	/// </summary>
	int NumofIdols;
	/// <summary>
	/// curtain_check turns light on at steps 8, 17, 26 and off at 10, 19, 28; ending_effect is only
	/// switched on at step 28.
	/// </summary>
	public GameObject light, ending_effect;
	/// <summary>
	/// Trophy image whose sprite trophy_setting chooses from award_select.
	/// </summary>
	public Image TTrophy;
	/// <summary>
	/// Name of the sprite last put on TTrophy by trophy_setting; being static, it keeps its value
	/// across instances of this component.
	/// </summary>
	public static string PrizeIconName;
	/// <summary>
	/// Group gender read from PlayerPrefs in phase 2 only for solo runs; idol_spwan_2 uses it to
	/// pick the idol's x position.
	/// </summary>
	string gender;
	public Image MC_face_M, MC_face_W;
	public Image MC2_face, MC2_clo,MC2_leg_1, MC2_leg_2;
	/// <summary>
	/// Resource paths of the hair sprites last chosen: mcf_1 for the male dummy, mcf_2 for the
	/// female dummy and mcf_3 for the second MC.
	/// </summary>
	public static string mcf_1, mcf_2, mcf_3;
	/// <summary>
	/// Hair style code from the last random pick, one of "co", "ct", "p" or "s"; each styling pass
	/// overwrites it.
	/// </summary>
	public string con_string;
	public GameObject idol_folder_set, mc_talk;
	public Text mc_talk_text;
	/// <summary>
	/// Id of this week's chosen idol and its display name, set by MC_my_idol_setting; nname keeps
	/// its previous value when lang_int matches none of the listed languages.
	/// </summary>
	private string TalkingIdol_Number;
	private string nname;
	/// <summary>
	/// Id last parsed from schedule_controll.IDolNumberslist, reused by every spawn and sibling
	/// step.
	/// </summary>
	int IdolNumbers;
	/// <summary>
	/// camera_man_cont uses indices up to 11 for ranks below 1000 and up to 13 for ranks 10000 to
	/// 99999, so the array needs at least 14 entries for the middle tier.
	/// </summary>
	public GameObject[] camera_man;

	public void Start()
	{
		// The static skip button is hidden while the ceremony plays.
		schedule_controll.skip_btn_static.SetActive (false);

		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);

		// Stops the schedule's HP invoke through its CancelInvokeHP; an active object named
		// "SCHEDULE(Clone)" must exist here or the lookup fails.
		GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().CancelInvokeHP();

		// The saved value wins; the current static award_check is only the fallback when the key
		// is absent.
		schedule_controll_2.award_check = PlayerPrefs.GetInt ("award_check", schedule_controll_2.award_check);

		// Phase 1: arrival with crowds and idol lineup.
		if (schedule_controll_2.award_check == 1)
		{
			office_controll.Ven_N = PlayerPrefs.GetInt ("Ven_N");
			// The sprite path is built from the saved van number, e.g. Ven_N 3 loads
			// "Ven/vancar_3".
			ven_img.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Ven/vancar_" + office_controll.Ven_N);

			panel_0.SetActive(true);
			panel_1.SetActive(false);

			member_N = NumofIdols;
			// The group size is added to the running sche_member_N total, so every phase-1 start
			// adds it again.
			sche_result_controll.sche_member_N += member_N;

			// Both fan chains start together, each ticking every 0.1 s and sharing fan_N.
			fan_Spwan_open();
			fan_spwan_upstair_open ();

			camera_man_cont ();

			// The lineup is built 0.1 s later; idol_spwan re-reads award_check itself and relies
			// on member_N set just above.
			Invoke("idol_spwan", 0.1f);
			// Starts the repeating flash effect at a rank-based interval; phase 2 cancels it by
			// name.
			rank_check();

			// The award notification appears 7 seconds after the scene starts.
			Invoke ("notifi_controll", 7);
		}

		// Phase 2: the stage with MCs, curtain and bottom fans.
		if (schedule_controll_2.award_check == 2 ) 
		{
			// Destroy takes effect at the end of the frame, so these children still exist for the
			// rest of this call.
			foreach (Transform child in GameObject.Find("idol_folder_0_0_0").transform) 
			{
				Destroy(child.gameObject);
			}
			foreach (Transform child in GameObject.Find("idol_folder_0_1_0").transform) 
			{
				Destroy(child.gameObject);
			}
			// Range with int bounds gives 2 to 9; trophy_setting builds paths from it for
			// award_select 4 and 5, e.g. 7 gives "Light_Stick/trophy_7_1" and
			// "Light_Stick/trophy_7".
			talk_box_talk_controll.main_prize_img_int = UnityEngine.Random.Range(2, 10); 
			light.SetActive (false);
			ending_effect.SetActive (false);
			GameObject.Find("black_panel(Clone)").GetComponent<Animator>().Play("black_panel2_2");
			GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_3 ();
			// Stops effect_drop that rank_check scheduled on this component; CancelInvoke only
			// affects invokes of this MonoBehaviour.
			CancelInvoke ("effect_drop");

			// Resetting the counter lets fan_Spawn_1_2 spawn fans while fan_N stays at 20 or
			// below, i.e. 21 bottom fans counted from zero.
			fan_N = 0;

			panel_0.SetActive(false);
			panel_1.SetActive(true);

			// buff_check refreshes shop_controll.BUFF_HP; when it is 0 the bodyguard is hidden,
			// which needs "bodygaurd" to be active for GameObject.Find to see it.
			schedule_controll.buff_check();
			if (shop_controll.BUFF_HP == 0)
			{
				GameObject.Find("bodygaurd").SetActive(false);
			}

			// In a solo run a gender of "m" shows the female dummy and "f" the male one; any other
			// value leaves both dummies as they were and skips MC_Face.
			if (schedule_controll_2.solo_check == 1)
			{
				gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
				if (gender == "m")
				{
					dummy_MC_M.SetActive(false);
					dummy_MC_W.SetActive(true);
					MC_Face();
				}
				if (gender == "f")
				{
					dummy_MC_M.SetActive(true);
					dummy_MC_W.SetActive(false);
					MC_Face();
				}
				// The solo idol is spawned for any gender, but idol_spwan_2 only sets its position
				// for "m" or "f".
				idol_spwan_2();
			}
			else
			{
				// Group runs show both dummies, and MC_Face gives each its own random hair.
				dummy_MC_M.SetActive(true);
				dummy_MC_W.SetActive(true);
				MC_Face();
			}

			MC_2_setting();

			// A single direct call starts the bottom fan stream; each spawn schedules more calls
			// of itself.
			fan_Spawn_1_2();
			// The stage opens with the closed curtain shown; curtain_check swaps it at later
			// steps.
			curtain.SetActive (true);
			curtain_open.SetActive (false);
			curtain_close.SetActive (false);
		}
	}
	/// <summary>
	/// Reacts only to the current award_int; values not listed do nothing. The cue values in each
	/// group are nine apart (4, 13, 22 and so on), so the same cue fires once in each of three
	/// rounds, while steps 11/20, 28 and 31 fire fewer times.
	/// </summary>
	public void curtain_check()
	{
		if (talk_box_talk_controll.award_int == 4f || talk_box_talk_controll.award_int == 13f||talk_box_talk_controll.award_int == 22f) 
		{
			// Steps 4, 13, 22 show the opening curtain.
			curtain.SetActive (false);
			curtain_open.SetActive (true);
			curtain_close.SetActive (false);
		}
		if (talk_box_talk_controll.award_int == 8f || talk_box_talk_controll.award_int == 17f||talk_box_talk_controll.award_int == 26f) 
		{
			light.SetActive (true);
		}
		if (talk_box_talk_controll.award_int == 10f|| talk_box_talk_controll.award_int == 19f||talk_box_talk_controll.award_int == 28f) 
		{
			// Steps 10, 19, 28 switch the light off, show the closing curtain and drop confetti.
			light.SetActive (false);
			curtain.SetActive (false);
			curtain_open.SetActive (false);
			curtain_close.SetActive (true);
			// The prefab is loaded separately so its local position and scale can be copied onto
			// the instance after it is parented under sche_panel.
			Main_controll._child2 = (GameObject)Resources.Load("Prefab/Confetti/Confetti");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/Confetti/Confetti"));
			Main_controll._child.transform.SetParent(GameObject.Find("sche_panel").transform);
			Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			// Only the third round's closing step also shows the ending effect.
			if (talk_box_talk_controll.award_int == 28f) 
			{
				ending_effect.SetActive (true);
			}
		}
		// At steps 11 and 20, but not 29, the candidate folders and both lineup folder pairs are
		// emptied, so after the third round those folders keep their children.
		if (talk_box_talk_controll.award_int == 11f|| talk_box_talk_controll.award_int == 20f) 
		{
			foreach (Transform child in GameObject.Find("candidate").transform) 
			{
				Destroy(child.gameObject);
			}
			foreach (Transform child in GameObject.Find("candidate_2").transform) 
			{
				Destroy(child.gameObject);
			}
			foreach (Transform child in GameObject.Find("idol_folder_0_0").transform) 
			{
				Destroy(child.gameObject);
			}
			foreach (Transform child in GameObject.Find("idol_folder_0_1").transform) 
			{
				Destroy(child.gameObject);
			}
			foreach (Transform child in GameObject.Find("idol_folder_0_3").transform) 
			{
				Destroy(child.gameObject);
			}
			foreach (Transform child in GameObject.Find("idol_folder_0_4").transform) 
			{
				Destroy(child.gameObject);
			}
		}
		if (talk_box_talk_controll.award_int == 31f) 
		{
			// Step 31 removes the water-splatter instance and shows the award notification one
			// second later.
			Destroy (GameObject.Find ("FX_WaterSplatter(Clone)"));
			Invoke ("notifi_controll", 1f);
		}

	}
	/// <summary>
	/// Puts the sprite loaded from "blank" on the trophy image.
	/// </summary>
	public void trophy_setting_blank()
	{
		TTrophy.GetComponent<Image>().sprite = Resources.Load <Sprite> ("blank");
	}
	/// <summary>
	/// Maps award_select 0 to 5 to trophy sprites; 4 and 5 use main_prize_img_int from Start. Any
	/// other value leaves the current sprite in place. PrizeIconName is then read from whatever
	/// sprite is set, so a sprite must be present.
	/// </summary>
	public void trophy_setting()
	{
		if (talk_box_talk_controll.award_select == 0)
		{
			TTrophy.GetComponent<Image>().sprite = Resources.Load <Sprite> ("Light_Stick/trophy_12");
		}
		if (talk_box_talk_controll.award_select == 1) 
		{
			TTrophy.GetComponent<Image>().sprite = Resources.Load <Sprite> ("Light_Stick/trophy_11");
		}
		if (talk_box_talk_controll.award_select == 2) 
		{
			TTrophy.GetComponent<Image>().sprite = Resources.Load <Sprite> ("Light_Stick/trophy_10");
		}
		if (talk_box_talk_controll.award_select == 3) 
		{
			TTrophy.GetComponent<Image>().sprite = Resources.Load <Sprite> ("Light_Stick/trophy_13");
		}
		if (talk_box_talk_controll.award_select == 4) 
		{
			TTrophy.GetComponent<Image>().sprite = Resources.Load <Sprite> ("Light_Stick/trophy_"+talk_box_talk_controll.main_prize_img_int+"_1");
		}
		if (talk_box_talk_controll.award_select == 5) 
		{
			TTrophy.GetComponent<Image>().sprite = Resources.Load <Sprite> ("Light_Stick/trophy_"+talk_box_talk_controll.main_prize_img_int);
		}
		PrizeIconName = TTrophy.GetComponent<Image>().sprite.name;
	}
	public void MC_2_setting()
	{
		// A coin flip picks the male set (0) or the female set (1) for the second MC.
		int check = UnityEngine.Random.Range(0, 2);
		if (check == 0)
		{
			// The style code and the number 0 to 24 build the hair path; e.g. rand 2 and rand2 7
			// give "Character/Idols/Idol_Hair/mh_p_7_b", worn with outfit mc_p_19 and the same _d
			// sprite on both legs.
			int rand = UnityEngine.Random.Range(0, 4);
			if (rand == 0)
			{
				con_string = "co";
			}
			if (rand == 1)
			{
				con_string = "ct";
			}if (rand == 2)
			{
				con_string = "p";
			}if (rand == 3)
			{
				con_string = "s";
			}
			int rand2 = UnityEngine.Random.Range(0, 25);
			MC2_face.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/mh_"+con_string+"_"+rand2+"_b");
			MC2_clo.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/mc_p_19_a");
			MC2_leg_1.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/mc_p_19_d");
			MC2_leg_2.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/mc_p_19_d");
			// The chosen hair path is kept in the static mcf_3.
			mcf_3 = "Character/Idols/Idol_Hair/mh_"+con_string+"_"+rand2+"_b";
		}
		// Female set: the same pick with the fh_ hair prefix and outfit fc_s_13.
		if (check == 1)
		{
			int rand = UnityEngine.Random.Range(0, 4);
			if (rand == 0)
			{
				con_string = "co";
			}
			if (rand == 1)
			{
				con_string = "ct";
			}if (rand == 2)
			{
				con_string = "p";
			}if (rand == 3)
			{
				con_string = "s";
			}
			int rand2 = UnityEngine.Random.Range(0, 25);
			MC2_face.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/fh_"+con_string+"_"+rand2+"_b");
			MC2_clo.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/fc_s_13_a");
			MC2_leg_1.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/fc_s_13_d");
			MC2_leg_2.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/fc_s_13_d");
			mcf_3 = "Character/Idols/Idol_Hair/fh_"+con_string+"_"+rand2+"_b";
		}
	}
	/// <summary>
	/// At steps 6, 15, 24 the MC names this week's chosen idol: the lineup is hidden, the name plus
	/// localized text 810 is shown for 1.5 s, and steps 11, 20, 29 show the lineup again.
	/// </summary>
	public void MC_my_idol_setting()
	{
		
		if (talk_box_talk_controll.award_int == 6f || talk_box_talk_controll.award_int == 15f||talk_box_talk_controll.award_int == 24f) 
		{
			// The week number is 1-based here: week 1 reads element 0 of choice_N_Idol_N.
			TalkingIdol_Number = schedule_controll.choice_N_Idol_N [schedule_controll.what_week_int -1].ToString();
			string stage_name = PlayerPrefs.GetString ("Me_Idol_stagename" + TalkingIdol_Number);
			// A stored custom stage name is used as is; otherwise the stage name saved for the
			// current language is read.
			if (stage_name.Length > 0)
			{
				nname = PlayerPrefs.GetString ("Me_Idol_stagename" + TalkingIdol_Number);
			}
			else
			{
				// Language codes "1" to "9" each select a key suffix; any other code leaves nname
				// from the previous call.
				if (setting_controll.lang_int == "1")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_kr");
				}
				if (setting_controll.lang_int == "2")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_eng");
				}
				if (setting_controll.lang_int == "3")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_port");
				}
				if (setting_controll.lang_int == "4")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_jp");
				}
				if (setting_controll.lang_int == "5")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_ch");
				}
				if (setting_controll.lang_int == "6")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_ch_b");
				}
				if (setting_controll.lang_int == "7")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_tl");
				}    
				if (setting_controll.lang_int == "8")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_ind");
				}			
				if (setting_controll.lang_int == "9")
				{
					nname = PlayerPrefs.GetString ("BCD_N_" + TalkingIdol_Number + "_stagename_esp");
				}
			}

			idol_folder_set.SetActive (false);
			mc_talk.SetActive (true);
			// The displayed line is the idol name followed by entry 810 of text_controll.data for
			// the current language.
			mc_talk_text.text = nname + text_controll.data[810][setting_controll.lang_int];
			// mc_talk_false hides the speech bubble 1.5 s later.
			Invoke ("mc_talk_false", 1.5f);
		}
		if (talk_box_talk_controll.award_int == 11f|| talk_box_talk_controll.award_int == 20f||talk_box_talk_controll.award_int == 29f) 
		{
			idol_folder_set.SetActive (true);
		}
	}
	public void mc_talk_false()
	{
		mc_talk.SetActive (false);
	}
	/// <summary>
	/// Each active dummy gets its own random hair: male with the mh_ prefix, female with fh_,
	/// recorded in mcf_1 and mcf_2. When both are active, con_string ends with the female pick.
	/// </summary>
	public void MC_Face()
	{
		if (dummy_MC_M.activeSelf)
		{
			int rand = UnityEngine.Random.Range(0, 4);
			if (rand == 0)
			{
				con_string = "co";
			}
			if (rand == 1)
			{
				con_string = "ct";
			}if (rand == 2)
			{
				con_string = "p";
			}if (rand == 3)
			{
				con_string = "s";
			}
			int rand2 = UnityEngine.Random.Range(0, 25);
			MC_face_M.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/mh_"+con_string+"_"+rand2+"_b");
			mcf_1 = "Character/Idols/Idol_Hair/mh_"+con_string+"_"+rand2+"_b";
		}
		if (dummy_MC_W.activeSelf)
		{
			int rand = UnityEngine.Random.Range(0, 4);
			if (rand == 0)
			{
				con_string = "co";
			}
			if (rand == 1)
			{
				con_string = "ct";
			}if (rand == 2)
			{
				con_string = "p";
			}if (rand == 3)
			{
				con_string = "s";
			}
			int rand2 = UnityEngine.Random.Range(0, 25);
			MC_face_W.GetComponent<Image>().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/fh_"+con_string+"_"+rand2+"_b");
			mcf_2 = "Character/Idols/Idol_Hair/fh_"+con_string+"_"+rand2+"_b";
		}
	}
	/// <summary>
	/// Spawns the award notification under Money_panel at the prefab's own local position and
	/// scale. It runs 7 s after phase 1 starts and 1 s after step 31.
	/// </summary>
	public void notifi_controll()
	{
		Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/AWARD_NOTIFI");
		Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/AWARD_NOTIFI"));
		Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}
	/// <summary>
	/// Picks the flash interval from the rank tier, starting at once. For example, rank 50000 falls
	/// in 30000 to 199999 and flashes every 1 s, while 2,500,000,000 flashes every 0.1 s. Negative
	/// ranks match no tier and start nothing, and each call adds another repeating schedule.
	/// </summary>
	public void rank_check()
	{
		if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000)
		{
			InvokeRepeating("effect_drop", 0, 3);
		}
		if (1000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 30000)
		{
			InvokeRepeating("effect_drop", 0, 2);
		}
		if (30000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 200000)
		{
			InvokeRepeating("effect_drop", 0, 1);
		}
		if (200000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 3000000)
		{
			InvokeRepeating("effect_drop", 0, 0.5f);
		}
		if (3000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 20000000)
		{
			InvokeRepeating("effect_drop", 0, 0.4f);
		}
		if (20000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 200000000)
		{
			InvokeRepeating("effect_drop", 0, 0.3f);
		}
		if (200000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 2000000000)
		{
			InvokeRepeating("effect_drop", 0, 0.2f);
		}
		if (2000000000 <= schedule_controll.test_tatal_rank)
		{
			InvokeRepeating("effect_drop", 0, 0.1f);
		}
	}
	/// <summary>
	/// Places one flash effect under effect_fodler at a random local point, x between -863 and 863
	/// and y between -350 and 647, with the prefab's scale.
	/// </summary>
	public void effect_drop()
	{
		float randX = UnityEngine.Random.Range (-863f, 863f);
		float randY = UnityEngine.Random.Range (-350f, 647f);

		Main_controll._child2 = (GameObject)Resources.Load("Prefab/flash_effect");
		Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/flash_effect"));
		Main_controll._child.transform.SetParent(GameObject.Find ("effect_fodler").transform);
		Main_controll._child.transform.localPosition = new Vector3 (randX, randY, 0);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}
	public void idol_spwan()
	{
		// award_check is re-read from PlayerPrefs here so the layout matches the saved phase, not
		// only the value seen at Start.
		schedule_controll_2.award_check = PlayerPrefs.GetInt ("award_check", schedule_controll_2.award_check);
		if (schedule_controll_2.award_check == 1) 
		{
			// Counts 1, 3 and 5 keep the front folder at x 0; 2 and 4 move it 106 to the right.
			// With member_N 2 the idols sit at -7 and -161 in the folder, i.e. 99 and -55 in its
			// parent.
			if (member_N == 1 || member_N == 3 || member_N == 5)
			{
				GameObject.Find ("idol_folder_0_0_0").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);
			}
			if (member_N == 2 || member_N == 4)
			{
				GameObject.Find ("idol_folder_0_0_0").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);
			}
			// Counts 7 and 9 shift the back folder 106 right; 6, 8 and 10 keep both folders at x
			// 0. Counts above 10 match no offset.
			if (member_N == 7 || member_N == 9) 
			{
				GameObject.Find ("idol_folder_0_1_0").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);
				GameObject.Find ("idol_folder_0_0_0").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);
			}
			if (member_N == 6 || member_N == 8 || member_N == 10) 
			{
				GameObject.Find ("idol_folder_0_1_0").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);
				GameObject.Find ("idol_folder_0_0_0").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);
			}
			// Back row: idols 6 to 10 come from list indices 5 to 9 and go into idol_folder_0_1_0
			// at y -24, with x -2, -190, 176, -373, 379. The nesting adds exactly one idol per
			// count step. Each entry must parse as an int, and the list must hold member_N
			// entries.
			if (member_N >= 6)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1_0").transform);
				Main_controll._child.transform.localPosition = new Vector3(-2, -24, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				if (member_N >= 7)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1_0").transform);
					Main_controll._child.transform.localPosition = new Vector3(-190, -24, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					if (member_N >= 8)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1_0").transform);
						Main_controll._child.transform.localPosition = new Vector3(176, -24, 0);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						if (member_N >= 9)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1_0").transform);
							Main_controll._child.transform.localPosition = new Vector3(-373, -24, 0);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

							if (member_N >= 10)
							{
								Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
								Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
								IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
								Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
								Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1_0").transform);
								Main_controll._child.transform.localPosition = new Vector3(379, -24, 0);
								Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
							}
						}
					}
				}
			}
			// Front row: idols 1 to 5 from indices 0 to 4 at y -163, with x -7, -161, 161, -322,
			// 322, so each pair is placed outward from the centre.
			if (member_N >= 1) 
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				// In a solo run the first idol is named from this week's chosen idol rather than
				// from list index 0.
				if (schedule_controll_2.solo_check == 1)
				{
					Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N [schedule_controll.what_week_int -1];
				}
				else
				{
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				}
				Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0_0").transform);
				Main_controll._child.transform.localPosition = new Vector3(-7, -163, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				if (member_N >= 2)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0_0").transform);
					Main_controll._child.transform.localPosition = new Vector3(-161, -163, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					if (member_N >= 3)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0_0").transform);
						Main_controll._child.transform.localPosition = new Vector3(161, -163, 0);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						if (member_N >= 4)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0_0").transform);
							Main_controll._child.transform.localPosition = new Vector3(-322, -163, 0);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

							if (member_N >= 5)
							{
								Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
								Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
								IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
								Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
								Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0_0").transform);
								Main_controll._child.transform.localPosition = new Vector3(322, -163, 0);
								Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
							}
						}
					}
				}
			}
		}	

		// Phase-2 lineup with the same counting rules. It uses folders idol_folder_0_0 (front, y
		// -19) and idol_folder_0_1 (back, y 135), each with x -35, -130, 57, -223, 153; for 7 or 9
		// idols the front folder is shifted to x 38.
		if (schedule_controll_2.award_check == 2)
		{
			if (member_N == 1 || member_N == 3 || member_N == 5)
			{
				GameObject.Find ("idol_folder_0_0").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
			}
			if (member_N == 2 || member_N == 4)
			{
				GameObject.Find ("idol_folder_0_0").GetComponent<Transform>().localPosition = new Vector3(106, 0, 0);
			}
			if (member_N == 7 || member_N == 9) 
			{
				GameObject.Find ("idol_folder_0_1").GetComponent<Transform>().localPosition = new Vector3(106, 0, 0);
				GameObject.Find ("idol_folder_0_0").GetComponent<Transform>().localPosition = new Vector3(38, 0, 0);
			}
			if (member_N == 6 || member_N == 8 || member_N == 10) 
			{
				GameObject.Find ("idol_folder_0_1").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
				GameObject.Find ("idol_folder_0_0").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
			}
			if (member_N >= 6)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1").transform);
				Main_controll._child.transform.localPosition = new Vector3(-35, 135, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				if (member_N >= 7)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1").transform);
					Main_controll._child.transform.localPosition = new Vector3(-130, 135, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					if (member_N >= 8)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1").transform);
						Main_controll._child.transform.localPosition = new Vector3(57, 135, 0);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						if (member_N >= 9)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1").transform);
							Main_controll._child.transform.localPosition = new Vector3(-223, 135, 0);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

							if (member_N >= 10)
							{
								Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
								Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
								IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
								Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
								Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_1").transform);
								Main_controll._child.transform.localPosition = new Vector3(153, 135, 0);
								Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
							}
						}
					}
				}
			}
			if (member_N >= 1) 
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				if (schedule_controll_2.solo_check == 1)
				{
					Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N [schedule_controll.what_week_int -1];
				}
				else
				{
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				}
				Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0").transform);
				Main_controll._child.transform.localPosition = new Vector3(-35, -19, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				if (member_N >= 2)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0").transform);
					Main_controll._child.transform.localPosition = new Vector3(-130, -19, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					if (member_N >= 3)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0").transform);
						Main_controll._child.transform.localPosition = new Vector3(57, -19, 0);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						if (member_N >= 4)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0").transform);
							Main_controll._child.transform.localPosition = new Vector3(-223, -19, 0);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

							if (member_N >= 5)
							{
								Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
								Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
								IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
								Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
								Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_0").transform);
								Main_controll._child.transform.localPosition = new Vector3(153, -19, 0);
								Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
							}
						}
					}
				}
			}
			// Depth ordering runs 0.05 s later, on the idols just named.
			Invoke("set_MC_place", 0.05f);
		}
	}
	/// <summary>
	/// Reorders siblings so uGUI, which draws later siblings on top, layers the lineup. In the
	/// front folder, after a 5-idol spawn the order goes from 0,1,2,3,4 to 4,3,1,2,0: the outermost
	/// idols are drawn behind and idol 0 in front. The back folder ends in reverse creation order.
	/// </summary>
	public void set_MC_place()
	{
		// Idol index 0 becomes the last child of its folder, drawn above the rest of that row.
		IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
		GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsLastSibling();

		if (member_N >= 4)
		{
			IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
			// Each SetAsFirstSibling pushes the earlier ones back one place, so later indices end
			// up further behind.
			GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsFirstSibling();
			if (member_N >= 5)
			{
				IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
				GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsFirstSibling();
				if (member_N >= 6)
				{
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
					GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsFirstSibling();
					if (member_N >= 7)
					{
						IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
						GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsFirstSibling();
						if (member_N >= 8)
						{
							IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
							GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsFirstSibling();
							if (member_N >= 9)
							{
								IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
								GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsFirstSibling();
								if (member_N == 10)
								{
									IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
									GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsFirstSibling();
								}
							}
						}
					}
					// Index 5 ends as the last child of the back folder, e.g. with 10 idols that
					// folder reads 9, 8, 7, 6, 5.
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
					GameObject.Find("sche_idol_1/" + IdolNumbers).transform.SetAsLastSibling();
				}
			}
		}
	}
	/// <summary>
	/// Spawns this week's chosen idol for a solo run under Idol_folder at y -112, x 1135 for gender
	/// "m" or 1328 for "f"; any other value keeps the position it has after SetParent.
	/// </summary>
	public void idol_spwan_2()
	{
		Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
		Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
		Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N [schedule_controll.what_week_int -1];
		Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
		if (gender == "m")
		{
			Main_controll._child.transform.localPosition = new Vector3(1135, -112, 0);
		}
		if (gender == "f")
		{
			Main_controll._child.transform.localPosition = new Vector3(1328, -112, 0);
		}
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}
	/// <summary>
	/// Shows the gem award popup and lays out the prize lineup in idol_folder_0_3 and
	/// idol_folder_0_4, with the phase-2 layout moved to folder y -323.
	/// </summary>
	public void pize_idol_spwan()
	{
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/award_get_gem");
		Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/award_get_gem"));
		Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

		if (member_N == 1 || member_N == 3 || member_N == 5)
		{
			GameObject.Find ("idol_folder_0_3").GetComponent<Transform>().localPosition = new Vector3(0, -323, 0);
		}
		if (member_N == 2 || member_N == 4)
		{
			GameObject.Find ("idol_folder_0_3").GetComponent<Transform>().localPosition = new Vector3(106, -323, 0);
		}
		if (member_N == 7 || member_N == 9) 
		{
			GameObject.Find ("idol_folder_0_4").GetComponent<Transform>().localPosition = new Vector3(106, -323, 0);
			GameObject.Find ("idol_folder_0_3").GetComponent<Transform>().localPosition = new Vector3(38, -323, 0);
		}
		if (member_N == 6 || member_N == 8 || member_N == 10) 
		{
			GameObject.Find ("idol_folder_0_4").GetComponent<Transform>().localPosition = new Vector3(0, -323, 0);
			GameObject.Find ("idol_folder_0_3").GetComponent<Transform>().localPosition = new Vector3(0, -323, 0);
		}
		if (member_N >= 6)
		{
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
			IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
			Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
			Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_4").transform);
			Main_controll._child.transform.localPosition = new Vector3(-35, 135, 0);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			if (member_N >= 7)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_4").transform);
				Main_controll._child.transform.localPosition = new Vector3(-130, 135, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				if (member_N >= 8)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_4").transform);
					Main_controll._child.transform.localPosition = new Vector3(57, 135, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					if (member_N >= 9)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_4").transform);
						Main_controll._child.transform.localPosition = new Vector3(-223, 135, 0);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						if (member_N >= 10)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_4").transform);
							Main_controll._child.transform.localPosition = new Vector3(153, 135, 0);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						}
					}
				}
			}
		}
		// The first idol uses the sche_idol_5 prefab from "schedule/" instead of sche_idol_1, but
		// keeps the "sche_idol_1/" name prefix so the lookups below still find it.
		if (member_N >= 1) 
		{
			Main_controll._child2 = (GameObject)Resources.Load("schedule/sche_idol_5");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/sche_idol_5"));
			if (schedule_controll_2.solo_check == 1)
			{
				Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N [schedule_controll.what_week_int -1];
			}
			else
			{
				IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
			}
			Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_3").transform);
			Main_controll._child.transform.localPosition = new Vector3(-35, -19, 0);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			if (member_N >= 2)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_3").transform);
				Main_controll._child.transform.localPosition = new Vector3(-130, -19, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				if (member_N >= 3)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_3").transform);
					Main_controll._child.transform.localPosition = new Vector3(57, -19, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					if (member_N >= 4)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_3").transform);
						Main_controll._child.transform.localPosition = new Vector3(-223, -19, 0);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						if (member_N >= 5)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("idol_folder_0_3").transform);
							Main_controll._child.transform.localPosition = new Vector3(153, -19, 0);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						}
					}
				}
			}
			// Idol index 0 is given the trophy through its idol_controll; set_MC_place then
			// reorders the rows 0.1 s later.
			IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
			GameObject.Find ("sche_idol_1/" + IdolNumbers).GetComponent<idol_controll> ().trophy_ture ();
			Invoke("set_MC_place", 0.1f);
		}
	}
	/// <summary>
	/// Hides every camera man, then shows some by rank: below 1000 shows indices 0, 5, 11; 10000 to
	/// 99999 shows six; 100000 and above shows all. Ranks 1000 to 9999 leave all hidden.
	/// </summary>
	public void camera_man_cont()
	{
		for (int i = 0; i < camera_man.Length; i++)
		{
			camera_man [i].SetActive (false);
		}

		if (schedule_controll.test_tatal_rank < 1000)
		{
			camera_man [0].SetActive (true);
			camera_man [5].SetActive (true);
			camera_man [11].SetActive (true);
		}
		if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
		{
			camera_man [0].SetActive (true);
			camera_man [2].SetActive (true);
			camera_man [5].SetActive (true);
			camera_man [8].SetActive (true);
			camera_man [11].SetActive (true);
			camera_man [13].SetActive (true);
		}
		if (100000 <= schedule_controll.test_tatal_rank)
		{
			for (int i = 0; i < camera_man.Length; i++)
			{
				camera_man [i].SetActive (true);
			}
		}
	}
	/// <summary>
	/// Spawns one back-row fan under fan_back at (randomX, randomY). Below rank 1000 it picks
	/// sche_fan_1 in 2 of 7 rolls, otherwise sche_fan_2. From 10000 to 99999 it picks sche_fan_1 in
	/// 5 of 7 rolls. From 100000 up it always picks sche_fan_1 and shows all camera men.
	/// </summary>
	public void fan_position_0()
	{
		if (schedule_controll.test_tatal_rank < 1000)
		{
			int rand_1 = UnityEngine.Random.Range (0, 7);
			if (rand_1 == 0 || rand_1 == 1)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
				Main_controll._child.transform.SetParent(GameObject.Find ("fan_back").transform);
				Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
			if (rand_1 == 2 || rand_1 == 3 || rand_1 == 4 || rand_1 == 5 || rand_1 == 6)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2"));
				Main_controll._child.transform.SetParent(GameObject.Find ("fan_back").transform);
				Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
		}
		if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
		{
			int rand_1 = UnityEngine.Random.Range (0, 7);
			if (rand_1 == 0 || rand_1 == 1 || rand_1 == 2 || rand_1 == 3 || rand_1 == 4)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
				Main_controll._child.transform.SetParent(GameObject.Find ("fan_back").transform);
				Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
			if (rand_1 == 5 || rand_1 == 6)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2"));
				Main_controll._child.transform.SetParent(GameObject.Find ("fan_back").transform);
				Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
		}
		if (100000 <= schedule_controll.test_tatal_rank)
		{		
			for (int i = 0; i < camera_man.Length; i++)
			{
				camera_man [i].SetActive (true);
			}
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
			Main_controll._child.transform.SetParent(GameObject.Find ("fan_back").transform);
			Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		}
		// fan_N rises on every call, including ranks 1000 to 9999, which match no branch and spawn
		// nothing.
		fan_N++;
	}
	/// <summary>
	/// Spawns one upper-row fan under fan_front at (randomX, randomY). Both random branches of each
	/// tier load sche_fan_3, so every call adds one sche_fan_3 and increments fan_N for any rank.
	/// </summary>
	public void fan_position_1()
	{
		if (schedule_controll.test_tatal_rank < 500)
		{
			int rand_1 = UnityEngine.Random.Range (0, 7);
			if (rand_1 == 0 || rand_1 == 1)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
				Main_controll._child.transform.SetParent(GameObject.Find ("fan_front").transform);
				Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
			if (rand_1 == 2 || rand_1 == 3 || rand_1 == 4 || rand_1 == 5 || rand_1 == 6)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
				Main_controll._child.transform.SetParent(GameObject.Find ("fan_front").transform);
				Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
		}
		if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
		{
			int rand_1 = UnityEngine.Random.Range (0, 7);
			if (rand_1 == 0 || rand_1 == 1 || rand_1 == 2 || rand_1 == 3 || rand_1 == 4)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
				Main_controll._child.transform.SetParent(GameObject.Find ("fan_front").transform);
				Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
			if (rand_1 == 5 || rand_1 == 6)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
				Main_controll._child.transform.SetParent(GameObject.Find ("fan_front").transform);
				Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
		}
		if (10000 <= schedule_controll.test_tatal_rank)
		{		
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
			Main_controll._child.transform.SetParent(GameObject.Find ("fan_front").transform);
			Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		}
		fan_N++;
	}
	public void fan_Spwan_open()
	{
		// Stage 1 of the ground chain repeats every 0.1 s; later stages re-invoke themselves once
		// per call instead.
		InvokeRepeating ("fan_Spawn_1", 0.0f, 0.1f); 
	}
	/// <summary>
	/// Stage k of the ground chain spawns while fan_N is at most 5k, with limits 5 to 30 for stages
	/// 1 to 6 and 60 for stage 7. It then moves to the next stage only if the rank reaches that
	/// stage's threshold: 500, 10000, 100000, 1000000, 10000000 or 100000000. Example: rank 50000
	/// runs stages 1 to 3 and stops once fan_N passes 15.
	/// </summary>
	public void fan_Spawn_1()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 5) 
		{
			if (schedule_controll.test_tatal_rank < 500)
			{
				CancelInvoke ("fan_Spawn_1");
			}
			if (500 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_1");
				Invoke ("fan_Spawn_2", 0.1f);
			}
		}
		else 
		{
			// Stages 1 to 3 place fans at y -368 and stages 4 to 7 at y -448.
			randomY = -368f;
			fan_position_0();
		}
	}
	public void fan_Spawn_2()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 10) 
		{
			if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
			{
				CancelInvoke ("fan_Spawn_2");
			}
			if (10000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_2");
				Invoke ("fan_Spawn_3", 0.1f);
			}
		}
		else 
		{
			randomY = -368f;
			fan_position_0();
			Invoke ("fan_Spawn_2", 0.1f);
		}
	}
	public void fan_Spawn_3()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 15) 
		{
			if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
			{
				CancelInvoke ("fan_Spawn_3");
			}
			if (100000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_3");
				Invoke ("fan_Spawn_4", 0.1f);
			}
		}
		else 
		{
			randomY = -368f;
			fan_position_0();
			Invoke ("fan_Spawn_3", 0.1f);
		}
	}
	public void fan_Spawn_4()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 20) 
		{
			if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
			{
				CancelInvoke ("fan_Spawn_4");
			}
			if (1000000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_4");
				Invoke ("fan_Spawn_5", 0.1f);
			}
		}
		else 
		{
			randomY = -448f;
			fan_position_0();
			Invoke ("fan_Spawn_4", 0.1f);
		}
	}
	public void fan_Spawn_5()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 25) 
		{
			if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
			{
				CancelInvoke ("fan_Spawn_5");
			}
			if (10000000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_5");
				Invoke ("fan_Spawn_6", 0.1f);
			}
		}
		else 
		{
			randomY = -448f;
			fan_position_0();
			Invoke ("fan_Spawn_5", 0.1f);
		}
	}
	public void fan_Spawn_6()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 30) 
		{
			if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
			{
				CancelInvoke ("fan_Spawn_6");
			}
			if (100000000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_6");
				Invoke ("fan_Spawn_7", 0.1f);
			}
		}
		else 
		{
			randomY = -448f;
			fan_position_0();
			Invoke ("fan_Spawn_6", 0.1f);
		}
	}
	public void fan_Spawn_7()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		// The last stage stops once fan_N passes 60 whatever the rank.
		if (fan_N > 60) 
		{
			CancelInvoke ("fan_Spawn_7");
		}
		else 
		{
			randomY = -448f;
			fan_position_0();
			Invoke ("fan_Spawn_7", 0.1f);
		}
	}

	public void fan_spwan_upstair_open()
	{
		// The upper chain mirrors the ground one with the same rank thresholds, ticking every 0.1
		// s alongside it on the shared fan_N.
		InvokeRepeating ("fan_Spawn_1_f", 0.0f, 0.1f);
	}
	public void fan_Spawn_1_f()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 5) 
		{
			if (schedule_controll.test_tatal_rank < 500)
			{
				CancelInvoke ("fan_Spawn_1_f");
			}
			if (500 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_1_f");
				Invoke ("fan_Spawn_2_f", 0.1f);
			}
		}
		else 
		{
			// Upper stages 1 to 3 place fans at y 597 and stages 4 to 7 at y 458.
			randomY = 597f;
			fan_position_1();
		}
	}
	public void fan_Spawn_2_f()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 10) 
		{
			if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
			{
				CancelInvoke ("fan_Spawn_2_f");
			}
			if (10000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_2_f");
				Invoke ("fan_Spawn_3_f", 0.1f);
			}
		}
		else 
		{
			randomY = 597f;
			fan_position_1();
			Invoke ("fan_Spawn_2_f", 0.1f);
		}
	}
	public void fan_Spawn_3_f()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 15) 
		{
			if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
			{
				CancelInvoke ("fan_Spawn_3_f");
			}
			if (100000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_3_f");
				Invoke ("fan_Spawn_4_f", 0.1f);
			}
		}
		else 
		{
			randomY = 597f;
			fan_position_1();
			Invoke ("fan_Spawn_3_f", 0.1f);
		}
	}
	public void fan_Spawn_4_f()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 20) 
		{
			if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
			{
				CancelInvoke ("fan_Spawn_4_f");
			}
			if (1000000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_4_f");
				Invoke ("fan_Spawn_5_f", 0.1f);
			}
		}
		else 
		{
			randomY = 458f;
			fan_position_1();
			Invoke ("fan_Spawn_4_f", 0.1f);
		}
	}
	public void fan_Spawn_5_f()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		// This stage runs until fan_N passes 40. Stage 6_f starts only after that, so its own
		// limit of 30 is already exceeded: it ends at once and hands to stage 7_f only for ranks
		// of 100000000 or more.
		if (fan_N > 40) 
		{
			if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
			{
				CancelInvoke ("fan_Spawn_5_f");
			}
			if (10000000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_5_f");
				Invoke ("fan_Spawn_6_f", 0.1f);
			}
		}
		else 
		{
			randomY = 458f;
			fan_position_1();
			Invoke ("fan_Spawn_5_f", 0.1f);
		}
	}
	public void fan_Spawn_6_f()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 30) 
		{
			if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
			{
				CancelInvoke ("fan_Spawn_6_f");
			}
			if (100000000 <= schedule_controll.test_tatal_rank)
			{
				CancelInvoke ("fan_Spawn_6_f");
				Invoke ("fan_Spawn_7_f", 0.1f);
			}
		}
		else 
		{
			randomY = 458f;
			fan_position_1();
			Invoke ("fan_Spawn_6_f", 0.1f);
		}
	}
	public void fan_Spawn_7_f()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 60) 
		{
			CancelInvoke ("fan_Spawn_7_f");
		}
		else 
		{
			randomY = 458f;
			fan_position_1();
			Invoke ("fan_Spawn_7_f", 0.1f);
		}
	}
	/// <summary>
	/// Each call adds another 0.1 s repeating schedule of fan_Spawn_1_2 on top of any already
	/// running.
	/// </summary>
	public void fan_Spwan_open_2()
	{
		InvokeRepeating ("fan_Spawn_1_2", 0.0f, 0.1f); 
	}
	/// <summary>
	/// Bottom stream for phase 2: while fan_N is at most 20, each call places a sche_fan_1_1 under
	/// Down_fan at y -725 and starts one more repeating schedule, so spawns speed up with each fan.
	/// Once fan_N passes 20, the scheduled calls keep running but only pick randomX.
	/// </summary>
	public void fan_Spawn_1_2()
	{
		randomX = UnityEngine.Random.Range (-900f, 900f);
		if (fan_N > 20) 
		{
		}
		else 
		{
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1_1");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
			Main_controll._child.transform.SetParent(GameObject.Find ("Down_fan").transform);
			Main_controll._child.transform.localPosition = new Vector3 (randomX, -725, 0);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			fan_N++;
			fan_Spwan_open_2();
		}
	}
}
