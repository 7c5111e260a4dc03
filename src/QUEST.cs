/*
 * Drives a quest screen with three tabs: cumulative quests whose targets grow after each claim,
 * daily quests with a countdown to the next local midnight, and a trainee book built on first
 * open. Progress, targets and claimed flags live in PlayerPrefs and are mirrored into public
 * static fields. The Set*Data methods reload these through GetPrefs_* and redraw labels and bars.
 * Set_*_BtnTF then decides which claim buttons are enabled and whether a notice shows, persists
 * Quest_Tq or Quest_Dq, and asks the Main_panel object to refresh. A random trainee draw and fixed
 * hair and clothing draws either append a new entry to stored lists or, for a duplicate, add
 * MainPlayerprefs base values again, then spawn a result card.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Text;

/// <summary>
/// MonoBehaviour on the quest panel. It expects sibling QUEST_Trainee and QUEST_ITEM components,
/// and scene objects named Text_cont, BGM_cont, Main_panel, INFO and content, each looked up by
/// name at call time.
/// </summary>
public class QUEST : MonoBehaviour {

	/// <summary>
	/// Tab header images. The selected tab gets sprite "_78" and the other two get "_79", reloaded
	/// from Resources on every tab switch.
	/// </summary>
	public Image Total_Btn;
	public Image Daily_Btn;
	public Image Trainee_Btn;
	/// <summary>
	/// Panels for the three tabs; after any tab handler runs, exactly one of them is active.
	/// </summary>
	public GameObject Total_P;
	public GameObject Daily_P;
	public GameObject Trainee_P;
	/// <summary>
	/// Rewritten once per second by SetRemainTime with the time left until the daily reset.
	/// </summary>
	public Text Dq_Timelimit_t;

	public Sprite[] Icon;

	public GameObject Tq_Notice;
	/// <summary>
	/// True when at least one cumulative reward is claimable. Set_Tq_BtnTF resets it to false and
	/// recomputes it; SetQuest_Tq reads it, so it reflects the last Set_Tq_BtnTF run.
	/// </summary>
	bool Tq_Notice_b;
	public Text Tq_main_info_t, Tq_main_bar_t;
	public Image Tq_main_bar_img;
	public Button Tq_main_Btn;
	public Text Tq_main_reward_text;
	/// <summary>
	/// Tq_main_reward_Times counts main claims (stored, default 1). Tq_main_reward_Gem is the
	/// amount the next main claim grants, computed in SetTQData.
	/// </summary>
	int Tq_main_reward_Times,Tq_main_reward_Gem;
	public Sprite[] Tq_main_sp;

	/// <summary>
	/// Row widgets for the ten cumulative quests. Index n matches the TQ_n_* fields, and
	/// Set_Tq_BtnTF indexes up to 9, so each array needs ten elements.
	/// </summary>
	public Image[] Tq_Bar_img;
	public Text[] Tq_info_t, Tq_money_t, Tq_Bar_t;
	public Button[] Tq_Btn;
	/// <summary>
	/// Cumulative targets plus the main progress. Being static, they are shared by every instance
	/// and readable as QUEST.TQ_*. GetPrefs_TQData overwrites them from PlayerPrefs, so any change
	/// not saved to PlayerPrefs is lost on the next refresh.
	/// </summary>
	public static float
		TQ_0_main_pt,TQ_0_main_max,
		TQ_0_traineePick_max,
		TQ_1_schedule_max,
		TQ_2_concert_max,
		TQ_3_Album_max,
		TQ_4_Training_max,
		TQ_5_Fancy_max,
		TQ_6_companyLv_max,
		TQ_7_companyIncome_max,
		TQ_8_GameAcess_max,
		TQ_9_adWatch_max;
	/// <summary>
	/// Cumulative progress values. Each is reloaded from its own PlayerPrefs key, except
	/// TQ_7_companyIncome_pt, which comes from the "TotalProfit" string.
	/// </summary>
	public static float
		TQ_0_traineePick_pt,
		TQ_1_schedule_pt,
		TQ_2_concert_pt,
		TQ_3_Album_pt,
		TQ_4_Training_pt,
		TQ_5_Fancy_pt,
		TQ_6_companyLv_pt,
		TQ_7_companyIncome_pt,
		TQ_8_GameAcess_pt,
		TQ_9_adWatch_pt;
	public GameObject Dq_Notice;
	/// <summary>
	/// Daily counterpart of Tq_Notice_b, recomputed from false in Set_Dq_BtnTF and read by
	/// SetQuest_Dq.
	/// </summary>
	bool Dq_Notice_b;
	public Text Dq_main_info_t, Dq_main_bar_t, Dq_main_btn_t;
	public Image Dq_main_bar_img;
	public Button Dq_main_Btn;
	public Text Dq_main_Reward_t;
	/// <summary>
	/// Shown daily main reward, (Company_Lv + 1) * 10. In this class it only feeds the reward
	/// label.
	/// </summary>
	int Dq_main_Reward_Amount;
		/// <summary>
		/// Daily row widgets; index 0 to 5 follows DQ_0_schedule through DQ_5_Share.
		/// </summary>
		public Image[] Dq_Bar_img;
		public Text[] Dq_info_t, Dq_money_t, Dq_Bar_t;
		public Button[] Dq_Btn;
		/// <summary>
		/// Daily targets, with defaults set in GetPrefs_DQData. Playtime is counted in seconds, as
		/// SetPlaytimeQuestData shows pt / 60 against 60.
		/// </summary>
		public static float
			DQ_0_main_pt,DQ_0_main_max,
			DQ_0_schedule_max,
			DQ_1_adWatch_max,
			DQ_2_luckybox_max,
			DQ_3_acess_max,
			DQ_4_playtime_max,
			DQ_5_Share_max;
		public static float
			DQ_0_schedule_pt,
			DQ_1_adWatch_pt,
			DQ_2_luckybox_pt,
			DQ_3_acess_pt,
			DQ_4_playtime_pt,
			DQ_5_Share_pt;
		/// <summary>
		/// Claimed flags for the daily rows, set to 1 once a reward is taken. The Btn_Dq_* handlers
		/// write them and Set_Dq_BtnTF reloads them; this class only ever sets them to 1.
		/// </summary>
		public static int
			DQ_0_main_i = 0,
			DQ_0_schedule_i = 0,
			DQ_1_adWatch_i = 0,
			DQ_2_luckybox_i = 0,
			DQ_3_acess_i = 0,
			DQ_4_playtime_i = 0,
			DQ_5_Share_i = 0;

	/// <summary>
	/// Fixed header labels filled by change_lang.
	/// </summary>
	public Text quest_text,total_q_text,daily_q_text,trainee_book_text;

	/// <summary>
	/// DQ_LimitTime is the span from CallTime.local to the next local midnight. DQ_LimitTime_Sec
	/// holds its whole seconds and is counted down by SetRemainTime.
	/// </summary>
	public static TimeSpan DQ_LimitTime;
	public static int DQ_LimitTime_Hour, DQ_LimitTime_Min,DQ_LimitTime_Sec;
	/// <summary>
	/// Stays 0 until the trainee book tab is first opened, so SETITEMBOOK runs once per panel
	/// instance.
	/// </summary>
	int goin;
	/// <summary>
	/// Last roll made by GetRandomTrainee, between 0 and 100.
	/// </summary>
	float Probability_i;

	/// <summary>
	/// CheckHairType and CheckCloType set these to 1 for the style of a newly obtained item,
	/// mirroring PlayerPrefs keys of the same names. This class never clears them.
	/// </summary>
	public static int
		NewHair_Cool_m, NewHair_Cute_m, NewHair_Pretty_m, NewHair_Sexy_m,
		NewHair_Cool_f, NewHair_Cute_f, NewHair_Pretty_f, NewHair_Sexy_f,
		NewClo_Cool_m, NewClo_Cute_m, NewClo_Pretty_m, NewClo_Sexy_m,
		NewClo_Cool_f, NewClo_Cute_f, NewClo_Pretty_f, NewClo_Sexy_f;
	/// <summary>
	/// Summed stat strings from the last duplicate hair or clothing draw; the same values are
	/// written back to PlayerPrefs.
	/// </summary>
	public static string
		result_hair_cool, result_hair_cute, result_hair_pretty, result_hair_sexy,
		result_clo_cool, result_clo_cute, result_clo_pretty, result_clo_sexy;

	/// <summary>
	/// Five book labels; change_lang writes indexes 0 to 4.
	/// </summary>
	public Text[] book_text = new Text[5];
	/// <summary>
	/// Separator used to split hair and clothing IDs in CheckHairType and CheckCloType.
	/// </summary>
	char sp = '_';

	/// <summary>
	/// Runs once when the panel is created, and the order matters. Language is read before any
	/// label is formatted. GameOBJ_name is set so ExitBtn can clear it. The stored notice flags are
	/// read before the tabs recompute them.
	/// </summary>
	void Start () {

		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent <text_controll>().CustomProcess_2();

		Main_controll.GameOBJ_name = gameObject.name;

		Main_controll.Quest_Dq = PlayerPrefs.GetInt ("Quest_Dq", 0);
		Main_controll.Quest_Rq = PlayerPrefs.GetInt ("Quest_Rq", 0);

		// Opens the cumulative tab first, which loads and draws the TQ data and updates Quest_Tq.
		TotalQuest_Btn ();
		GetComponent<QUEST_Trainee>().Rq_Start();
		// Daily buttons are recomputed at start only if the stored Quest_Dq flag is 1; otherwise
		// they wait for DailyQuest_Btn.
		if (Main_controll.Quest_Dq == 1)
			Set_Dq_BtnTF ();
		CallTime.GetNetworkTime ();
		// Example: if CallTime.local is 22:30:00, the next midnight is 1 h 30 min away, so
		// DQ_LimitTime_Sec starts at 5400.
		DQ_LimitTime = CallTime.local.AddDays (1).Date - CallTime.local;
		DQ_LimitTime_Sec = (int)DQ_LimitTime.TotalSeconds;
		change_lang ();

		// CancelInvoke runs first so that calling Start's sequence again never leaves two timers
		// each decrementing the same count.
		CancelInvoke ("SetRemainTime");
		InvokeRepeating ("SetRemainTime",0,1);
	}

	/// <summary>
	/// Called every second by InvokeRepeating. When offline it shows one localized text and does
	/// not decrement, so the countdown pauses until the network is reachable again.
	/// </summary>
	public void SetRemainTime()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			Dq_Timelimit_t.text = string.Format ("{0}", text_controll.data [808] [setting_controll.lang_int]);
		}
		else
		{
			// Decrements before formatting. For example, 3725 becomes 3724, giving hours 1,
			// minutes (3724 - 3600) / 60 = 2 and seconds 4.
			DQ_LimitTime_Sec--;
			int hours = DQ_LimitTime_Sec / 3600;
			int minutes = (DQ_LimitTime_Sec - hours * 3600) / 60;
			int seconds = DQ_LimitTime_Sec - hours * 3600 - minutes * 60;
			// Splitting seconds into tens and ones pads them to two digits: 4 prints as "04", 37
			// as "37". Hours and minutes are not padded.
			int secondsTens = seconds / 10;
			int secondsOnes = seconds % 10;

			// Order is label, hours, unit, minutes, unit, two-digit seconds, unit, each unit taken
			// from text_controll.data for the current language.
			Dq_Timelimit_t.text =
				string.Format("{0} : {1}{2} {3}{4} {5}{6}",
					text_controll.data [514] [setting_controll.lang_int],
					hours,text_controll.data [785] [setting_controll.lang_int],
					minutes,text_controll.data [519] [setting_controll.lang_int],
					"" + secondsTens.ToString() + secondsOnes.ToString(),text_controll.data [786] [setting_controll.lang_int]);

			// At zero, the span to the next midnight is recomputed from fresh network time, which
			// restarts the countdown near 86400.
			if(DQ_LimitTime_Sec <= 0)
			{
				CallTime.GetNetworkTime ();
				DQ_LimitTime = CallTime.local.AddDays (1).Date - CallTime.local;
				DQ_LimitTime_Sec = (int)DQ_LimitTime.TotalSeconds;
			}
		}
	}

	/// <summary>
	/// Switches to the cumulative tab. Data is reloaded on every switch, so progress recorded
	/// elsewhere since the last view is shown.
	/// </summary>
	public void TotalQuest_Btn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Total_Btn.sprite = Resources.Load<Sprite>("_78");
		Daily_Btn.sprite = Resources.Load<Sprite>("_79");
		Trainee_Btn.sprite = Resources.Load<Sprite>("_79");
		Total_P.SetActive (true);
		Daily_P.SetActive (false);
		Trainee_P.SetActive (false);
		SetTQData();
		Set_Tq_BtnTF ();
	}

	/// <summary>
	/// Switches to the daily tab, reloading and redrawing before the buttons are recomputed, since
	/// Set_Dq_BtnTF uses the static progress values as they are.
	/// </summary>
	public void DailyQuest_Btn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Total_Btn.sprite = Resources.Load<Sprite>("_79");
		Daily_Btn.sprite = Resources.Load<Sprite>("_78");
		Trainee_Btn.sprite = Resources.Load<Sprite>("_79");
		Total_P.SetActive (false);
		Daily_P.SetActive (true);
		Trainee_P.SetActive (false);
		SetDQData ();
		Set_Dq_BtnTF ();
	}
	/// <summary>
	/// Trainee book tab. The book is built only on the first visit, guarded by goin; later visits
	/// just show the panel.
	/// </summary>
	public void TraineeBook_Btn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Total_Btn.sprite = Resources.Load<Sprite>("_79");
		Daily_Btn.sprite = Resources.Load<Sprite>("_79");
		Trainee_Btn.sprite = Resources.Load<Sprite>("_78");
		Total_P.SetActive (false);
		Daily_P.SetActive (false);
		Trainee_P.SetActive (true);
		if(goin == 0)
		{
			GetComponent<QUEST_ITEM>().SETITEMBOOK ();
			goin = 1;
		}
	}

	/// <summary>
	/// Reloads every cumulative value from PlayerPrefs. Progress defaults to 0 and targets to 10,
	/// except game access (5) and income (1,000,000). The main target default of 10 matches the one
	/// used in Btn_Tq_main.
	/// </summary>
	public void GetPrefs_TQData()
	{
		TQ_0_main_pt = PlayerPrefs.GetFloat ("TQ_0_main_pt", 0);
		TQ_0_main_max = PlayerPrefs.GetFloat ("TQ_0_main_max", 10);
		
		TQ_0_traineePick_pt = PlayerPrefs.GetFloat ("TQ_0_traineePick_pt", 0);
		TQ_1_schedule_pt = PlayerPrefs.GetFloat ("TQ_1_schedule_pt", 0);
		TQ_2_concert_pt = PlayerPrefs.GetFloat ("TQ_2_concert_pt", 0);
		TQ_3_Album_pt = PlayerPrefs.GetFloat ("TQ_3_Album_pt", 0);
		TQ_4_Training_pt = PlayerPrefs.GetFloat ("TQ_4_Training_pt", 0);
		TQ_5_Fancy_pt = PlayerPrefs.GetFloat ("TQ_5_Fancy_pt", 0);
		TQ_6_companyLv_pt = PlayerPrefs.GetFloat ("TQ_6_companyLv_pt", 0);
		// Income progress is the stored TotalProfit string, default "0". long.Parse throws on
		// anything that is not an integer, so that key must hold digits only.
		string totalProfit = PlayerPrefs.GetString("TotalProfit", "0");
		TQ_7_companyIncome_pt = long.Parse(totalProfit);
		TQ_8_GameAcess_pt = PlayerPrefs.GetFloat ("TQ_8_GameAcess_pt", 0);
		TQ_9_adWatch_pt = PlayerPrefs.GetFloat ("TQ_9_adWatch_pt", 0);


		TQ_0_traineePick_max = PlayerPrefs.GetFloat ("TQ_0_traineePick_max", 10);
		TQ_1_schedule_max = PlayerPrefs.GetFloat ("TQ_1_schedule_max", 10);
		TQ_2_concert_max = PlayerPrefs.GetFloat ("TQ_2_concert_max", 10);
		TQ_3_Album_max = PlayerPrefs.GetFloat ("TQ_3_Album_max", 10);
		TQ_4_Training_max = PlayerPrefs.GetFloat ("TQ_4_Training_max", 10);
		TQ_5_Fancy_max = PlayerPrefs.GetFloat ("TQ_5_Fancy_max", 10);
		TQ_6_companyLv_max = PlayerPrefs.GetFloat ("TQ_6_companyLv_max", 10);
		TQ_7_companyIncome_max = PlayerPrefs.GetFloat ("TQ_7_companyIncome_max", 1000000);
		TQ_8_GameAcess_max = PlayerPrefs.GetFloat ("TQ_8_GameAcess_max", 5);
		TQ_9_adWatch_max = PlayerPrefs.GetFloat ("TQ_9_adWatch_max", 10);
	}
	/// <summary>
	/// Daily counterpart of GetPrefs_TQData. Defaults are 5 for main and schedule, 10 for ads, 3
	/// for lucky box and access, 3600 for playtime, and 1 for share.
	/// </summary>
	public void GetPrefs_DQData()
	{
		DQ_0_main_pt = PlayerPrefs.GetFloat ("DQ_0_main_pt", 0);
		DQ_0_main_max = PlayerPrefs.GetFloat ("DQ_0_main_max", 5);

		DQ_0_schedule_pt = PlayerPrefs.GetFloat ("DQ_0_schedule_pt", 0);
		DQ_1_adWatch_pt = PlayerPrefs.GetFloat ("DQ_1_adWatch_pt", 0);
		DQ_2_luckybox_pt = PlayerPrefs.GetFloat ("DQ_2_luckybox_pt", 0);
		DQ_3_acess_pt = PlayerPrefs.GetFloat ("DQ_3_acess_pt", 0);
		DQ_4_playtime_pt = PlayerPrefs.GetFloat ("DQ_4_playtime_pt", 0);
		DQ_5_Share_pt = PlayerPrefs.GetFloat ("DQ_5_Share_pt", 0);


		DQ_0_schedule_max = PlayerPrefs.GetFloat ("DQ_0_schedule_max", 5);
		DQ_1_adWatch_max = PlayerPrefs.GetFloat ("DQ_1_adWatch_max", 10);
		DQ_2_luckybox_max = PlayerPrefs.GetFloat ("DQ_2_luckybox_max", 3);
		DQ_3_acess_max = PlayerPrefs.GetFloat ("DQ_3_acess_max", 3);
		DQ_4_playtime_max = PlayerPrefs.GetFloat ("DQ_4_playtime_max", 3600);
		DQ_5_Share_max = PlayerPrefs.GetFloat ("DQ_5_Share_max", 1);
	}

	/// <summary>
	/// Reloads the TQ values, then redraws every cumulative label and bar. It does not touch button
	/// state; Set_Tq_BtnTF does that and must follow it.
	/// </summary>
	public void SetTQData()
	{	
		GetPrefs_TQData ();

		// The main reward grows by 100 per completed main claim, capped at 1000. Three claims give
		// 300; twelve give 1200, which is cut to 1000.
		Tq_main_reward_Times = PlayerPrefs.GetInt ("Tq_main_reward_Times", 1);
		Tq_main_reward_Gem = Tq_main_reward_Times * 100;
		if(Tq_main_reward_Gem >= 1000)
			Tq_main_reward_Gem = 1000;

		Tq_main_reward_text.text = string.Format ("{0:n0}", Tq_main_reward_Gem);


		Tq_main_info_t.text = string.Format ("{0} : {1}{2}", text_controll.data [503] [setting_controll.lang_int], TQ_0_main_max, text_controll.data [502] [setting_controll.lang_int]);
		Tq_main_bar_t.text = string.Format("{0:n0}/{1:n0}",TQ_0_main_pt, TQ_0_main_max);
		// fillAmount is pt / max. Image.fillAmount clamps to the range 0 to 1, so progress above
		// the target shows a full bar.
		Tq_main_bar_img.fillAmount = TQ_0_main_pt / TQ_0_main_max;

		Tq_info_t [0].text = string.Format("{0} : {1}{2}", text_controll.data [504] [setting_controll.lang_int], TQ_0_traineePick_max, text_controll.data [502] [setting_controll.lang_int]);
		Tq_info_t [1].text = string.Format("{0} : {1}{2}", text_controll.data [505] [setting_controll.lang_int], TQ_1_schedule_max, text_controll.data [502] [setting_controll.lang_int]);
		Tq_info_t [2].text = string.Format("{0} : {1}{2}", text_controll.data [506] [setting_controll.lang_int], TQ_2_concert_max, text_controll.data [502] [setting_controll.lang_int]);
		Tq_info_t [3].text = string.Format("{0} : {1}{2}", text_controll.data [507] [setting_controll.lang_int], TQ_3_Album_max, text_controll.data [502] [setting_controll.lang_int]);
		Tq_info_t [4].text = string.Format("{0} : {1}{2}", text_controll.data [508] [setting_controll.lang_int], TQ_4_Training_max, text_controll.data [502] [setting_controll.lang_int]);
		Tq_info_t [5].text = string.Format("{0} : {1}{2}", text_controll.data [509] [setting_controll.lang_int], TQ_5_Fancy_max, text_controll.data [502] [setting_controll.lang_int]);
		// The company level row shows "LV" plus the target instead of the count suffix used by the
		// other rows.
		Tq_info_t [6].text = string.Format("{0} : LV{1}", text_controll.data [510] [setting_controll.lang_int], TQ_6_companyLv_max);
		// The income target uses n0 formatting with group separators, followed by
		// text_controll.G_text instead of the count suffix.
		Tq_info_t [7].text = string.Format("{0} : {1:n0}{2}", text_controll.data [511] [setting_controll.lang_int], TQ_7_companyIncome_max, text_controll.G_text);
		Tq_info_t [8].text = string.Format("{0} : {1}{2}", text_controll.data [512] [setting_controll.lang_int], TQ_8_GameAcess_max, text_controll.data [502] [setting_controll.lang_int]);
		Tq_info_t [9].text = string.Format("{0} : {1}{2}", text_controll.data [513] [setting_controll.lang_int], TQ_9_adWatch_max, text_controll.data [502] [setting_controll.lang_int]);

		Tq_Bar_img [0].fillAmount = TQ_0_traineePick_pt / TQ_0_traineePick_max;
		Tq_Bar_img [1].fillAmount = TQ_1_schedule_pt / TQ_1_schedule_max;
		Tq_Bar_img [2].fillAmount = TQ_2_concert_pt / TQ_2_concert_max;
		Tq_Bar_img [3].fillAmount = TQ_3_Album_pt / TQ_3_Album_max;
		Tq_Bar_img [4].fillAmount = TQ_4_Training_pt / TQ_4_Training_max;
		Tq_Bar_img [5].fillAmount = TQ_5_Fancy_pt / TQ_5_Fancy_max;
		Tq_Bar_img [6].fillAmount = TQ_6_companyLv_pt / TQ_6_companyLv_max;
		Tq_Bar_img [7].fillAmount = TQ_7_companyIncome_pt / TQ_7_companyIncome_max;
		Tq_Bar_img [8].fillAmount = TQ_8_GameAcess_pt / TQ_8_GameAcess_max;
		Tq_Bar_img [9].fillAmount = TQ_9_adWatch_pt / TQ_9_adWatch_max;

		// Bar texts show progress and target rounded to whole numbers with group separators, for
		// example 12/40.
		Tq_Bar_t [0].text = string.Format ("{0:n0}/{1:n0}", TQ_0_traineePick_pt, TQ_0_traineePick_max);
		Tq_Bar_t [1].text = string.Format ("{0:n0}/{1:n0}", TQ_1_schedule_pt, TQ_1_schedule_max);
		Tq_Bar_t [2].text = string.Format ("{0:n0}/{1:n0}", TQ_2_concert_pt, TQ_2_concert_max);
		Tq_Bar_t [3].text = string.Format ("{0:n0}/{1:n0}", TQ_3_Album_pt, TQ_3_Album_max);
		Tq_Bar_t [4].text = string.Format ("{0:n0}/{1:n0}", TQ_4_Training_pt, TQ_4_Training_max);
		Tq_Bar_t [5].text = string.Format ("{0:n0}/{1:n0}", TQ_5_Fancy_pt, TQ_5_Fancy_max);
		Tq_Bar_t [6].text = string.Format ("{0:n0}/{1:n0}", TQ_6_companyLv_pt, TQ_6_companyLv_max);
		Tq_Bar_t [7].text = string.Format ("{0:n0}/{1:n0}", TQ_7_companyIncome_pt, TQ_7_companyIncome_max);
		Tq_Bar_t [8].text = string.Format ("{0:n0}/{1:n0}", TQ_8_GameAcess_pt, TQ_8_GameAcess_max);
		Tq_Bar_t [9].text = string.Format ("{0:n0}/{1:n0}", TQ_9_adWatch_pt, TQ_9_adWatch_max);

	}

	/// <summary>
	/// Reloads the daily values and redraws labels and bars. The playtime row (index 4) is drawn at
	/// the end by SetPlaytimeQuestData, because it is shown in minutes.
	/// </summary>
	public void SetDQData()
	{
		GetPrefs_DQData ();
		// Company level is reloaded here (default 1) because the shown main reward depends on it:
		// level 4 gives (4 + 1) * 10 = 50.
		Company_controll.Company_Lv = PlayerPrefs.GetInt ("Company_Lv", 1);
		Dq_main_Reward_Amount = (Company_controll.Company_Lv + 1) * 10;
		Dq_main_Reward_t.text = string.Format ("exp{0:n0}", Dq_main_Reward_Amount);

		Dq_main_info_t.text = string.Format ("{0} : {1}{2}", text_controll.data [518] [setting_controll.lang_int], DQ_0_main_max, text_controll.data [502] [setting_controll.lang_int]);
		// Daily texts use plain {0} formatting, so a fractional value would print with decimals,
		// unlike the n0 cumulative texts.
		Dq_main_bar_t.text = string.Format("{0}/{1}",DQ_0_main_pt, DQ_0_main_max);
		Dq_main_bar_img.fillAmount = DQ_0_main_pt / DQ_0_main_max;

		Dq_info_t [0].text = string.Format("{0} : {1}{2}", text_controll.data [505] [setting_controll.lang_int], DQ_0_schedule_max, text_controll.data [502] [setting_controll.lang_int]);
		Dq_info_t [1].text = string.Format("{0} : {1}{2}", text_controll.data [513] [setting_controll.lang_int], DQ_1_adWatch_max, text_controll.data [502] [setting_controll.lang_int]);
		Dq_info_t [2].text = string.Format("{0} : {1}{2}", text_controll.data [515] [setting_controll.lang_int], DQ_2_luckybox_max, text_controll.data [502] [setting_controll.lang_int]);
		Dq_info_t [3].text = string.Format("{0} : {1}{2}", text_controll.data [517] [setting_controll.lang_int], DQ_3_acess_max, text_controll.data [502] [setting_controll.lang_int]);
		// The playtime info row always shows 60, followed by the same text that follows minutes in
		// SetRemainTime, rather than DQ_4_playtime_max.
		Dq_info_t [4].text = string.Format("{0} : {1}{2}", text_controll.data [516] [setting_controll.lang_int], 60, text_controll.data [519] [setting_controll.lang_int]);
		Dq_info_t [5].text = string.Format("{0} : {1}{2}", text_controll.data [1225] [setting_controll.lang_int], DQ_5_Share_max, text_controll.data [502] [setting_controll.lang_int]);

		Dq_Bar_img [0].fillAmount = DQ_0_schedule_pt / DQ_0_schedule_max;
		Dq_Bar_img [1].fillAmount = DQ_1_adWatch_pt / DQ_1_adWatch_max;
		Dq_Bar_img [2].fillAmount = DQ_2_luckybox_pt / DQ_2_luckybox_max;
		Dq_Bar_img [3].fillAmount = DQ_3_acess_pt / DQ_3_acess_max;
		Dq_Bar_img [5].fillAmount = DQ_5_Share_pt / DQ_5_Share_max;

		Dq_Bar_t [0].text = string.Format ("{0}/{1}", DQ_0_schedule_pt, DQ_0_schedule_max);
		Dq_Bar_t [1].text = string.Format ("{0}/{1}", DQ_1_adWatch_pt, DQ_1_adWatch_max);
		Dq_Bar_t [2].text = string.Format ("{0}/{1}", DQ_2_luckybox_pt, DQ_2_luckybox_max);
		Dq_Bar_t [3].text = string.Format ("{0}/{1}", DQ_3_acess_pt, DQ_3_acess_max);
		Dq_Bar_t [5].text = string.Format ("{0}/{1}", DQ_5_Share_pt, DQ_5_Share_max);

		SetPlaytimeQuestData ();
	}
	/// <summary>
	/// Playtime progress is in seconds against a fixed 3600. For example, 1800 gives a half bar and
	/// the text 30/60. The (int) cast truncates, so 1799 shows 29.
	/// </summary>
	public void SetPlaytimeQuestData()
	{
		Dq_Bar_img [4].fillAmount = DQ_4_playtime_pt / 3600;
		Dq_Bar_t [4].text = string.Format ("{0}{1}/{2}{3}", (int)(DQ_4_playtime_pt / 60), text_controll.data [519] [setting_controll.lang_int], 60, text_controll.data [519] [setting_controll.lang_int]);
	}

	/// <summary>
	/// Enables a claim button when its progress has reached its target, and raises the notice when
	/// any is claimable. The flag starts false, so a claim that used up the last ready quest hides
	/// the notice. Ends by persisting the result through SetQuest_Tq.
	/// </summary>
	public void Set_Tq_BtnTF()
	{
		Tq_Notice_b = false;

		if(TQ_0_main_pt >= TQ_0_main_max)
		{
			Tq_main_Btn.interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_main_Btn.interactable = false;

		if(TQ_0_traineePick_pt >= TQ_0_traineePick_max)
		{
			Tq_Btn[0].interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_Btn[0].interactable = false;

		if(TQ_1_schedule_pt >= TQ_1_schedule_max)
		{
			Tq_Btn[1].interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_Btn[1].interactable = false;
		
		if(TQ_2_concert_pt >= TQ_2_concert_max)
		{
			Tq_Btn[2].interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_Btn[2].interactable = false;
		
		if(TQ_3_Album_pt >= TQ_3_Album_max)
		{
			Tq_Btn[3].interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_Btn[3].interactable = false;
		
		if(TQ_5_Fancy_pt >= TQ_5_Fancy_max)
		{
			Tq_Btn[5].interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_Btn[5].interactable = false;
		
		if(TQ_6_companyLv_pt >= TQ_6_companyLv_max)
		{
			Tq_Btn[6].interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_Btn[6].interactable = false;

		if(TQ_8_GameAcess_pt >= TQ_8_GameAcess_max)
		{
			Tq_Btn[8].interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_Btn[8].interactable = false;

		// Income targets grow 500-fold per claim: 1,000,000, 5e8, 2.5e11, 1.25e14, 6.25e16, then
		// 3.125e19. Once the target is above 9E+18, near the long maximum of about 9.22e18 that
		// TotalProfit can hold, the row is frozen as finished. That happens after the fifth income
		// claim.
		if(TQ_7_companyIncome_max <= 9E+18F)
		{
			if(TQ_7_companyIncome_pt >= TQ_7_companyIncome_max)
			{
				Tq_Btn[7].interactable = true;
				Tq_Notice_b = true;
			}
			else Tq_Btn[7].interactable = false;
		}
		else
		{
			// The frozen row shows a disabled button, a full gray bar, and the info and bar texts
			// replaced by one localized text.
			Tq_Btn[7].interactable = false;
			Tq_Bar_t[7].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
			Tq_Bar_img[7].fillAmount = 1;
			Tq_Bar_img[7].color = Color.gray;
			Tq_info_t[7].text = string.Format ("{0} : {1}", text_controll.data[511][setting_controll.lang_int],text_controll.data[520][setting_controll.lang_int]);
		}
		
		if(TQ_9_adWatch_pt >= TQ_9_adWatch_max)
		{
			Tq_Btn[9].interactable = true;
			Tq_Notice_b = true;
		}
		else Tq_Btn[9].interactable = false;
		Tq_Notice.SetActive(Tq_Notice_b);
		SetQuest_Tq ();
	}
	/// <summary>
	/// Saves the notice as Quest_Tq 1 or 0, reads it back into Main_controll.Quest_Tq, and has
	/// Main_panel refresh its quest notice. It relies on Tq_Notice_b being current, so it belongs
	/// after Set_Tq_BtnTF.
	/// </summary>
	public void SetQuest_Tq()
	{
		if (Tq_Notice_b)
		{
			PlayerPrefs.SetInt ("Quest_Tq", 1);
		}
		if (!Tq_Notice_b)
		{
			PlayerPrefs.SetInt ("Quest_Tq", 0);
		}
		Main_controll.Quest_Tq = PlayerPrefs.GetInt ("Quest_Tq", 0);
		GameObject.Find ("Main_panel").GetComponent<Main_controll> ().SetQuestNotice ();
	}


	/// <summary>
	/// Reloads the claimed flags, grays claimed rows, and enables an unclaimed row's button when
	/// its progress has reached the target. Claimed rows get a disabled button and the same text
	/// the claim handlers write. Progress statics are used as they are, so SetDQData should run
	/// first for current values.
	/// </summary>
	public void Set_Dq_BtnTF()
	{
		DQ_0_main_i = PlayerPrefs.GetInt ("DQ_0_main_i", 0);
		DQ_0_schedule_i = PlayerPrefs.GetInt ("DQ_0_schedule_i", 0);
		DQ_1_adWatch_i = PlayerPrefs.GetInt ("DQ_1_adWatch_i", 0);
		DQ_2_luckybox_i = PlayerPrefs.GetInt ("DQ_2_luckybox_i", 0);
		DQ_3_acess_i = PlayerPrefs.GetInt ("DQ_3_acess_i", 0);
		DQ_4_playtime_i = PlayerPrefs.GetInt ("DQ_4_playtime_i", 0);
		DQ_5_Share_i = PlayerPrefs.GetInt ("DQ_5_Share_i", 0);

		Dq_Notice_b = false;

		// A row is tinted gray only when its progress equals the target exactly and its claimed
		// flag is 1.
		if (DQ_0_schedule_max == DQ_0_schedule_pt && DQ_0_schedule_i == 1) 
			Dq_Bar_img[0].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		if (DQ_1_adWatch_max == DQ_1_adWatch_pt && DQ_1_adWatch_i == 1) 
			Dq_Bar_img[1].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		if (DQ_2_luckybox_pt == DQ_2_luckybox_max && DQ_2_luckybox_i == 1) 
			Dq_Bar_img[2].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		if (DQ_3_acess_pt == DQ_3_acess_max && DQ_3_acess_i == 1) 
			Dq_Bar_img[3].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		if (DQ_4_playtime_pt == DQ_4_playtime_max && DQ_4_playtime_i == 1) 
			Dq_Bar_img[4].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		if (DQ_5_Share_pt == DQ_5_Share_pt && DQ_5_Share_i == 1) 
			Dq_Bar_img[5].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		if (DQ_0_main_pt == DQ_0_main_max && DQ_0_main_i == 1)
			Dq_main_bar_img.GetComponent<Image>().color = new Color32(120, 120, 120, 255);

		// Counts the claimed sub-quests, 0 to 6. The main reward opens at 5, so one of the six
		// rows may stay unclaimed. For example, five claims with the main reward unclaimed enables
		// Dq_main_Btn and the notice.
		int i = DQ_0_schedule_i + DQ_1_adWatch_i + DQ_2_luckybox_i + DQ_3_acess_i + DQ_4_playtime_i + DQ_5_Share_i;
		//--------------------------------------- 일간 --------------------------------------------
		if (DQ_0_main_i == 0) 
		{
			if (i >= 5) {
				Dq_main_Btn.interactable = true;
				Dq_Notice_b = true;
			}
			else Dq_main_Btn.interactable = false;
		} else {
			// Once the main reward has been claimed, its button stays off and its label shows the
			// claimed text.
			Dq_main_Btn.interactable = false;
			Dq_main_btn_t.text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		}
		if(DQ_0_schedule_i == 0)
		{
			if (DQ_0_schedule_pt >= DQ_0_schedule_max) {
				Dq_Btn [0].interactable = true;
				Dq_Notice_b = true;
			} else
				Dq_Btn [0].interactable = false;
		} else {
			Dq_Btn [0].interactable = false;
			Dq_money_t [0].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		}
		
		
		if(DQ_1_adWatch_i == 0)
		{
			if (DQ_1_adWatch_pt >= DQ_1_adWatch_max) {
				Dq_Btn [1].interactable = true;
				Dq_Notice_b = true;
			} else
				Dq_Btn [1].interactable = false;
		} else {
			Dq_Btn [1].interactable = false;
			Dq_money_t [1].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		}
		
		
		if(DQ_2_luckybox_i == 0)
		{
			if (DQ_2_luckybox_pt >= DQ_2_luckybox_max) {
				Dq_Btn [2].interactable = true;
				Dq_Notice_b = true;
			} else
				Dq_Btn [2].interactable = false;
		} else {
			Dq_Btn [2].interactable = false;
			Dq_money_t [2].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		}
		
		
		if(DQ_3_acess_i == 0)
		{
			if (DQ_3_acess_pt >= DQ_3_acess_max) {
				Dq_Btn [3].interactable = true;
				Dq_Notice_b = true;
			} else
				Dq_Btn [3].interactable = false;
		} else {
			Dq_Btn [3].interactable = false;
			Dq_money_t [3].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		}
		
		
		if(DQ_4_playtime_i == 0)
		{
			if (DQ_4_playtime_pt >= DQ_4_playtime_max) {
				Dq_Btn [4].interactable = true;
				Dq_Notice_b = true;
			} else
				Dq_Btn [4].interactable = false;
		}
		else {
			Dq_Btn [4].interactable = false;
			Dq_money_t [4].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		}
		
		
		if(DQ_5_Share_i == 0)
		{
			if (DQ_5_Share_pt >= DQ_5_Share_max) {
				Dq_Btn [5].interactable = true;
				Dq_Notice_b = true;
			} else
				Dq_Btn [5].interactable = false;
		}
		else {
			Dq_Btn [5].interactable = false;
			Dq_money_t [5].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		}

		Dq_Notice.SetActive (Dq_Notice_b);
		SetQuest_Dq ();
	}
	/// <summary>
	/// Daily counterpart of SetQuest_Tq, writing Quest_Dq from Dq_Notice_b; it belongs after
	/// Set_Dq_BtnTF.
	/// </summary>
	public void SetQuest_Dq()
	{
		if (Dq_Notice_b) {
			PlayerPrefs.SetInt ("Quest_Dq", 1);
		}
		if (!Dq_Notice_b) {
			PlayerPrefs.SetInt ("Quest_Dq", 0);
		}
		Main_controll.Quest_Dq = PlayerPrefs.GetInt ("Quest_Dq", 0);
		GameObject.Find ("Main_panel").GetComponent<Main_controll> ().SetQuestNotice ();
	}
	

	
	//---------------------------------------------TQ-----------------------------------------------
	public void Plus_TQ_mainpt()
	{
		TQ_0_main_pt++;
		PlayerPrefs.SetFloat ("TQ_0_main_pt", TQ_0_main_pt);
		GetPrefs_TQData ();
		SetTQData ();
		Set_Tq_BtnTF ();
	}
	
	/// <summary>
	/// Claim for the main cumulative quest. The target rises by 20 (10, 30, 50, …), the shown
	/// reward is granted, and the claim counter grows, so the next reward is 100 more, up to 1000.
	/// With a counter of 2, the claim grants 200 and the next label shows 300.
	/// </summary>
	public void Btn_Tq_main()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		// The raised target is saved before the reload below so the redraw and button check see
		// it. In the other order, progress would still meet the old target and the button would
		// stay enabled.
		TQ_0_main_max = PlayerPrefs.GetFloat ("TQ_0_main_max", 10);
		PlayerPrefs.SetFloat ("TQ_0_main_max", TQ_0_main_max + 20);
		
		// Grants Tq_main_reward_Gem from the last SetTQData, which was computed before the counter
		// is incremented.
		Money_controll.alone += Tq_main_reward_Gem;
		Money_controll.G_controll ();
		Tq_main_reward_Times = PlayerPrefs.GetInt("Tq_main_reward_Times", 1);
		Tq_main_reward_Times ++;
		PlayerPrefs.SetInt ("Tq_main_reward_Times", Tq_main_reward_Times);
		GetPrefs_TQData ();
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		gem_effect();
	}

	/// <summary>
	/// Draws a trainee number. A roll below 30 picks rank "a" with a number from 110 to 129;
	/// otherwise rank "b" with 90 to 109 (the int Random.Range excludes its upper bound). The upper
	/// half of each range, 120 to 129 and 100 to 109, is marked "f"; the rest are "m".
	/// </summary>
	public void GetRandomTrainee()
	{
		Probability_i = UnityEngine.Random.Range (0f, 100f);
		if (Probability_i >= 0f && Probability_i < 30f)
		{
			gacha_controll.Result_Numbers_i = UnityEngine.Random.Range (110, 130);
			gacha_controll.Result_Rank = "a";
			if (gacha_controll.Result_Numbers_i >= 120) gacha_controll.Result_Sex = "f";
			else gacha_controll.Result_Sex = "m";
		} 
		else if (Probability_i >= 30f && Probability_i < 100f)
		{
			gacha_controll.Result_Numbers_i = UnityEngine.Random.Range (90, 110);
			gacha_controll.Result_Rank = "b";
			if (gacha_controll.Result_Numbers_i >= 100) gacha_controll.Result_Sex = "f";
			else gacha_controll.Result_Sex = "m";
		}
		// CheckResult stores the outcome, either a new trainee or a stat boost for a duplicate,
		// before the card is shown.
		CheckResult ();
		// The loaded prefab is kept so its local position and scale can be copied onto the
		// instance. SetParent keeps the world position by default, which would otherwise change
		// them.
		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/ResultCard_trainee");
		Main_controll._child = (GameObject)Instantiate (Resources.Load ("Prefab/ResultCard_trainee"));
		Main_controll._child.transform.SetParent (GameObject.Find ("Main_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}
	
	//------------------------------------------------- 가챠(Member) ----------------------------------------------
	public void CheckResult()
	{	
		IdolGroup.NowGroup_N = PlayerPrefs.GetInt ("NowGroup_N");
		manage_company.NumOfGroups = PlayerPrefs.GetInt ("NumOfGroups");
		if (manage_company.NumOfGroups > 0) {
			for (int k = 0; k < manage_company.NumOfGroups; k++) {
				int TMP_NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + k);
				for (int i = 0; i < TMP_NumofIdols; i++) {
					string TMP_Idol_Member_Num = PlayerPrefs.GetString ("Idol_Member_Numbers_" + k + "_" + i);
					if (gacha_controll.Result_Numbers_i.ToString () == TMP_Idol_Member_Num) {
						PlusSameData (); 
						gacha_controll.GotoResult = false;
						return;
					} else {
						gacha_controll.GotoResult = true;
					}
				}
			} 
		}
		// With no trainees there is nothing left to match, so the draw is added directly.
		if (manage_Trainee.NumofTrainees > 0) {
			for (int j = 0; j < manage_Trainee.NumofTrainees; j++) {
				string TMP_Trainee_Num = PlayerPrefs.GetString ("Trainee_Numbers_" + j);
				if (gacha_controll.Result_Numbers_i.ToString () == TMP_Trainee_Num) {
					PlusSameData (); 
					gacha_controll.GotoResult = false;
					return;
				} else {
					gacha_controll.GotoResult = true;
				}
			}
			if (gacha_controll.GotoResult) {
				ResultIdolAdd ();
			}
		} else {
			ResultIdolAdd ();
		}
	}
	/// <summary>
	/// Adds the character's base values from MainPlayerprefs again to each stored stat, indexed by
	/// the drawn number. Stats are stored as strings, so a stored sing of "40" with a base of 15
	/// becomes "55". The fan value is parsed as float and truncated to long, so "12.7" counts as
	/// 12; the others need integer strings for long.Parse.
	/// </summary>
	public void PlusSameData()
	{	
		gacha_controll.GotoResult = false;
		string TMP_Result_N_sing = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_sing"); long singFoo = long.Parse (TMP_Result_N_sing);
		string TMP_Result_N_dance = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_dance");long danceFoo = long.Parse (TMP_Result_N_dance);
		string TMP_Result_N_variety = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_variety");long varietyFoo = long.Parse (TMP_Result_N_variety);
		string TMP_Result_N_act = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_act");long actFoo = long.Parse (TMP_Result_N_act);
		string TMP_Result_N_write = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_write");long writeFoo = long.Parse (TMP_Result_N_write);
		string TMP_Result_N_comp = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_comp");long compFoo = long.Parse (TMP_Result_N_comp);
		string TMP_Result_N_fan = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_fan"); long fanFoo = (long)float.Parse (TMP_Result_N_fan);
		string TMP_Result_N_cool = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_cool");long coolFoo = long.Parse (TMP_Result_N_cool);
		string TMP_Result_N_cute = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_cute");long cuteFoo = long.Parse (TMP_Result_N_cute);
		string TMP_Result_N_pretty = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_pretty");long prettyFoo = long.Parse (TMP_Result_N_pretty);
		string TMP_Result_N_sexy = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_sexy");long sexyFoo = long.Parse (TMP_Result_N_sexy);

		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_sing", (singFoo + MainPlayerprefs.BCD_sing [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_dance", (danceFoo + MainPlayerprefs.BCD_dance [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_variety", (varietyFoo + MainPlayerprefs.BCD_variety [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_act", (actFoo + MainPlayerprefs.BCD_act [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_write", (writeFoo + MainPlayerprefs.BCD_write [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_comp", (compFoo + MainPlayerprefs.BCD_comp [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_cool", (coolFoo + MainPlayerprefs.BCD_cool [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_cute", (cuteFoo + MainPlayerprefs.BCD_cute [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_pretty", (prettyFoo + MainPlayerprefs.BCD_pretty [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_sexy", (sexyFoo + MainPlayerprefs.BCD_sexy [gacha_controll.Result_Numbers_i]).ToString ());
		PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan", (fanFoo + MainPlayerprefs.BCD_fan [gacha_controll.Result_Numbers_i]).ToString());
	}
	/// <summary>
	/// Records a new trainee. It marks the number for the collection quests and appends it to the
	/// trainee list. It seeds each stat with its base value, sets HP, max HP and passion to 100,
	/// and sets the base age, a stage name for the current language, default hair and clothes, and
	/// SNS flags of 0.
	/// </summary>
	public void ResultIdolAdd()
	{
		QuestCheck ();
		gacha_controll.GotoResult = true;
		// The count is incremented and saved first, so the new entry lands at index count - 1.
		// With 3 trainees, the number goes to Trainee_Numbers_3 and the count becomes 4.
		manage_Trainee.NumofTrainees ++; PlayerPrefs.SetInt ("NumofTrainees", manage_Trainee.NumofTrainees);
		PlayerPrefs.SetString ("Trainee_Numbers_" + (manage_Trainee.NumofTrainees - 1), gacha_controll.Result_Numbers_i.ToString ());
		PlayerPrefs.SetString ("Trainee_Sex_" + (manage_Trainee.NumofTrainees - 1), gacha_controll.Result_Sex);
		
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_sing", MainPlayerprefs.BCD_sing [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_dance", MainPlayerprefs.BCD_dance [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_variety", MainPlayerprefs.BCD_variety [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_act", MainPlayerprefs.BCD_act [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_write", MainPlayerprefs.BCD_write [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_comp", MainPlayerprefs.BCD_comp [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_cool", MainPlayerprefs.BCD_cool [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_cute", MainPlayerprefs.BCD_cute [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_pretty", MainPlayerprefs.BCD_pretty [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_sexy", MainPlayerprefs.BCD_sexy [gacha_controll.Result_Numbers_i].ToString ());
		PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan", MainPlayerprefs.BCD_fan [gacha_controll.Result_Numbers_i].ToString());
		
		PlayerPrefs.SetFloat("Me_Idol_HP_" + gacha_controll.Result_Numbers_i, 100);
		PlayerPrefs.SetFloat("Me_Idol_HPmax_" + gacha_controll.Result_Numbers_i, 100);
		PlayerPrefs.SetFloat("Me_Idol_Passion_" + gacha_controll.Result_Numbers_i, 100);
		PlayerPrefs.SetInt("Me_Idol_age_"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_age[gacha_controll.Result_Numbers_i]);
		
		// lang_int is a string. Only "1" to "9" select a stage-name table; any other value writes
		// no stage name.
		if (setting_controll.lang_int == "1")
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_StageName_str [gacha_controll.Result_Numbers_i]);
		if (setting_controll.lang_int == "2")
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_EngStageName_str [gacha_controll.Result_Numbers_i]);
		if (setting_controll.lang_int == "3") 
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_portStageName_str [gacha_controll.Result_Numbers_i]);
		if (setting_controll.lang_int == "4") 
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_jpStageName_str [gacha_controll.Result_Numbers_i]);
		if (setting_controll.lang_int == "5") 
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_chStageName_str [gacha_controll.Result_Numbers_i]);
		if (setting_controll.lang_int == "6") 
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_ch_bStageName_str [gacha_controll.Result_Numbers_i]);
		if (setting_controll.lang_int == "7") 
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_tlStageName_str [gacha_controll.Result_Numbers_i]);
		if (setting_controll.lang_int == "8")
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_indStageName_str [gacha_controll.Result_Numbers_i]);
		if (setting_controll.lang_int == "9") 
			PlayerPrefs.SetString("Me_Idol_stagename"+ gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_espStageName_str [gacha_controll.Result_Numbers_i]);
			
		PlayerPrefs.SetString ("IdolHair" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_Basic_Hair [gacha_controll.Result_Numbers_i]);
		PlayerPrefs.SetString ("IdolClo" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_Basic_Clo [gacha_controll.Result_Numbers_i]);

		PlayerPrefs.SetInt ("SNS_have_Insta" +gacha_controll.Result_Numbers_i, 0);
		PlayerPrefs.SetInt ("SNS_have_Face" + gacha_controll.Result_Numbers_i, 0);
		PlayerPrefs.SetInt ("SNS_have_Twi" + gacha_controll.Result_Numbers_i, 0);
		PlayerPrefs.SetInt ("SNS_have_You" + gacha_controll.Result_Numbers_i, 0);

		// GPGS_Casting_N<number> marks each number once, so GPGS_Achieve_1 increments and
		// Achieve_casting runs only the first time a given number is added.
		GPGS_controll.GPGS_Achieve_1 = PlayerPrefs.GetInt ("GPGS_Achieve_1", 0);
		int TMP_GPGS_Casting = PlayerPrefs.GetInt ("GPGS_Casting_N" + gacha_controll.Result_Numbers_i,0);
		if (TMP_GPGS_Casting == 0) {
			GPGS_controll.GPGS_Achieve_1++;
			PlayerPrefs.SetInt ("GPGS_Achieve_1", GPGS_controll.GPGS_Achieve_1);
			PlayerPrefs.SetInt ("GPGS_Casting_N" + gacha_controll.Result_Numbers_i, 1);
			GPGS_controll.Achieve_casting ();
		}
	}
//------------------------------Quest update--------------------------------
	public void QuestCheck()
	{
		PlayerPrefs.SetInt ("Quest_Idol_N_" + gacha_controll.Result_Numbers_i, 1);
	}
	/// <summary>
	/// Recomputes the collection notice flag, then has Main_panel refresh its quest notice.
	/// </summary>
	public void QuestCheck_Notice()
	{
		SetQuest_notice ();
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
	}
	/// <summary>
	/// Sets Quest_Rq to 1 when a collection is complete and its Complete_k_i flag is still 0. The
	/// sets are {3,6,9,11}, {5,15,16,17}, {7,11,22,23}, {8,12,14,24} and {3,19}; 11 and 3 each
	/// count for two sets through the reused Q_3 and Q_0. Only 1 is ever written here.
	/// </summary>
	public void SetQuest_notice()
	{
		int COM_0 = PlayerPrefs.GetInt ("Complete_0_i",0);
		int Q_0 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 3,0);
		int Q_1 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 6,0);
		int Q_2 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 9,0);
		int Q_3 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 11,0);
		if (COM_0 == 0 && Q_0 == 1 && Q_1 == 1 && Q_2 == 1 && Q_3 == 1 ) {
			PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
		
		int COM_1 = PlayerPrefs.GetInt ("Complete_1_i",0);
		int Q_4 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 5,0);
		int Q_5 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 15,0);
		int Q_6 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 16,0);
		int Q_7 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 17,0);
		if (COM_1 == 0 && Q_4 == 1 && Q_5 == 1 && Q_6 == 1 && Q_7 == 1 ) {
			PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
		
		int COM_2 = PlayerPrefs.GetInt ("Complete_2_i",0);
		int Q_8 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 7,0);
		int Q_9 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 22,0);
		int Q_10 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 23,0);
		if (COM_2 == 0 && Q_8 == 1 && Q_3 == 1 && Q_9 == 1 && Q_10 == 1 ) {
			PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
		
		int COM_3 = PlayerPrefs.GetInt ("Complete_3_i",0);
		int Q_11 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 8,0);
		int Q_12 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 12,0);
		int Q_13 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 14,0);
		int Q_14 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 24,0);
		if (COM_3 == 0 && Q_11 == 1 && Q_12 == 1 && Q_13 == 1 && Q_14 == 1 ) {
			PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
		
		int COM_4 = PlayerPrefs.GetInt ("Complete_4_i",0);
		int Q_15 = PlayerPrefs.GetInt ("Quest_Idol_N_" + 19,0);
		if (COM_4 == 0 && Q_0 == 1 && Q_15 == 1) {
			PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
	}
	//------------------------------------------------- 가챠(Fancy) ----------------------------------------------
	public void GatchaHair()
	{
		FancyShop.ResultHairOrClo = true;
		if(FancyShop.ProductGender == "m") FancyShop.ResultHair_N = 1;
		if(FancyShop.ProductGender == "f") FancyShop.ResultHair_N = 100;
		CheckHair ();
	}
	/// <summary>
	/// Scans the owned list MyHair_0 to MyHair_(NumOfHair-1). A match adds stats and returns; no
	/// match appends a new entry. An empty inventory goes straight to ResultNewHair.
	/// </summary>
	public void CheckHair()
	{	
		if (Inventory.NumOfHair > 0) {
			for (int i = 0; i < Inventory.NumOfHair; i++) {
				int result_hairNum = PlayerPrefs.GetInt ("MyHair_" + i);
				if (result_hairNum == FancyShop.ResultHair_N) {
					FancyShop.GotoResultHair = false;
					PlusHairData ();
					return;
				} else {
					FancyShop.GotoResultHair = true;
				}
			}
			if (FancyShop.GotoResultHair) {
				ResultNewHair();
			}
		} else { FancyShop.GotoResultHair = true; ResultNewHair(); }
	}
	/// <summary>
	/// Duplicate hair: each stored stat string is parsed as int, increased by the BHD_* base value
	/// for that number, and saved. The sums also stay in the static result_hair_* fields. Ends by
	/// showing the result card.
	/// </summary>
	public void PlusHairData()
	{
		string result_N_cool = PlayerPrefs.GetString ("Hair_N_" + FancyShop.ResultHair_N + "_cool");
		string result_N_cute = PlayerPrefs.GetString ("Hair_N_" + FancyShop.ResultHair_N + "_cute");
		string result_N_pretty = PlayerPrefs.GetString ("Hair_N_" + FancyShop.ResultHair_N + "_pretty");
		string result_N_sexy = PlayerPrefs.GetString ("Hair_N_" + FancyShop.ResultHair_N + "_sexy");
		result_hair_cool = (int.Parse(result_N_cool) + MainPlayerprefs.BHD_cool [FancyShop.ResultHair_N]).ToString ();
		result_hair_cute = (int.Parse(result_N_cute) + MainPlayerprefs.BHD_cute [FancyShop.ResultHair_N]).ToString ();
		result_hair_pretty = (int.Parse(result_N_pretty) + MainPlayerprefs.BHD_pretty [FancyShop.ResultHair_N]).ToString ();
		result_hair_sexy = (int.Parse(result_N_sexy) + MainPlayerprefs.BHD_sexy [FancyShop.ResultHair_N]).ToString ();
		PlayerPrefs.SetString ("Hair_N_" + FancyShop.ResultHair_N + "_cool", result_hair_cool);
		PlayerPrefs.SetString ("Hair_N_" + FancyShop.ResultHair_N + "_cute", result_hair_cute);
		PlayerPrefs.SetString ("Hair_N_" + FancyShop.ResultHair_N + "_pretty", result_hair_pretty);
		PlayerPrefs.SetString ("Hair_N_" + FancyShop.ResultHair_N + "_sexy", result_hair_sexy);
		OpenWindow ();
	}
	/// <summary>
	/// Splits the stored HairID on '_' and tests its second part. "co", "ct", "p" and "s" set the
	/// cool, cute, pretty and sexy new-item flags for the current gender, in PlayerPrefs and the
	/// static field. The ID needs at least one '_' or index 1 is out of range. Other tags set
	/// nothing, but the card still opens.
	/// </summary>
	public void CheckHairType()
	{
		string result_hairType = PlayerPrefs.GetString ("Hair_N_" + FancyShop.ResultHair_N + "_HairID");
		string[] result_hair_type = result_hairType.Split(sp);
		
		//-----------------------------Hair Check--------------------------
		if(FancyShop.ProductGender == "m")
		{
			if (result_hair_type[1] == "co")
			{
				PlayerPrefs.SetInt("NewHair_Cool_m", 1);
				NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m");
			}

			if (result_hair_type[1] == "ct")
			{
				PlayerPrefs.SetInt("NewHair_Cute_m", 1);
				NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m");
			}

			if (result_hair_type[1] == "p")
			{
				PlayerPrefs.SetInt("NewHair_Pretty_m", 1);
				NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m");
			}

			if (result_hair_type[1] == "s")
			{
				PlayerPrefs.SetInt("NewHair_Sexy_m", 1);
				NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m");
			}
		}
		if(FancyShop.ProductGender == "f")
		{
			if (result_hair_type[1] == "co")
			{
				PlayerPrefs.SetInt("NewHair_Cool_f", 1);
				NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f");
			}

			if (result_hair_type[1] == "ct")
			{
				PlayerPrefs.SetInt("NewHair_Cute_f", 1);
				NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f");
			}

			if (result_hair_type[1] == "p")
			{
				PlayerPrefs.SetInt("NewHair_Pretty_f", 1);
				NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f");
			}

			if (result_hair_type[1] == "s")
			{
				PlayerPrefs.SetInt("NewHair_Sexy_f", 1);
				NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f");
			}
		}
		OpenWindow ();
	}

	/// <summary>
	/// Writes the number at index NumOfHair, then increments. With 2 items, it goes to MyHair_2 and
	/// the count becomes 3. Then it sets the style flag, opens the card and raises the inventory
	/// notice.
	/// </summary>
	public void ResultNewHair()
	{	
		PlayerPrefs.SetInt ("MyHair_" + Inventory.NumOfHair, FancyShop.ResultHair_N);
		Inventory.NumOfHair++; PlayerPrefs.SetInt ("NumOfHair", Inventory.NumOfHair);
		CheckHairType ();
		SetInvenNotice ();
	}

	/// <summary>
	/// Clothing draw like GatchaHair, fixed at 0 for "m" and 100 for "f"; ResultHairOrClo set to
	/// false marks a clothing result.
	/// </summary>
	public void GatchaClo()
	{
		FancyShop.ResultHairOrClo = false;
		if(FancyShop.ProductGender == "m") FancyShop.ResultClo_N = 0;
		if(FancyShop.ProductGender == "f") FancyShop.ResultClo_N = 100;
		CheckClo ();
	}
	/// <summary>
	/// Clothing counterpart of CheckHair, scanning MyClo_0 to MyClo_(NumOfClo-1).
	/// </summary>
	public void CheckClo()
	{	
		if (Inventory.NumOfClo > 0) {
			for (int i = 0; i < Inventory.NumOfClo; i++) {
				int result_cloNum = PlayerPrefs.GetInt ("MyClo_" + i);
				if (result_cloNum == FancyShop.ResultClo_N) {
					FancyShop.GotoResultClo = false;
					PlusCloData ();
					return;
				} else {
					FancyShop.GotoResultClo = true;
				}
			}
			if (FancyShop.GotoResultClo) {
				ResultNewClo();
			}
		} else { FancyShop.GotoResultClo = true; ResultNewClo(); }
	}
	/// <summary>
	/// Duplicate clothing: adds the BAD_* base values to the stored cool, cute, pretty and sexy
	/// strings, parsed as int, and keeps the sums in result_clo_*.
	/// </summary>
	public void PlusCloData()
	{
		string result_N_cool = PlayerPrefs.GetString ("Clo_N_" + FancyShop.ResultClo_N + "_cool");
		string result_N_cute = PlayerPrefs.GetString ("Clo_N_" + FancyShop.ResultClo_N + "_cute");
		string result_N_pretty = PlayerPrefs.GetString ("Clo_N_" + FancyShop.ResultClo_N + "_pretty");
		string result_N_sexy = PlayerPrefs.GetString ("Clo_N_" + FancyShop.ResultClo_N + "_sexy");
		result_clo_cool = (int.Parse(result_N_cool) + MainPlayerprefs.BAD_cool [FancyShop.ResultClo_N]).ToString ();
		result_clo_cute = (int.Parse(result_N_cute) + MainPlayerprefs.BAD_cute [FancyShop.ResultClo_N]).ToString ();
		result_clo_pretty = (int.Parse(result_N_pretty) + MainPlayerprefs.BAD_pretty [FancyShop.ResultClo_N]).ToString ();
		result_clo_sexy = (int.Parse(result_N_sexy) + MainPlayerprefs.BAD_sexy [FancyShop.ResultClo_N]).ToString ();
		PlayerPrefs.SetString ("Clo_N_" + FancyShop.ResultClo_N + "_cool", result_clo_cool);
		PlayerPrefs.SetString ("Clo_N_" + FancyShop.ResultClo_N + "_cute", result_clo_cute);
		PlayerPrefs.SetString ("Clo_N_" + FancyShop.ResultClo_N + "_pretty", result_clo_pretty);
		PlayerPrefs.SetString ("Clo_N_" + FancyShop.ResultClo_N + "_sexy", result_clo_sexy);
		OpenWindow ();
	}
	/// <summary>
	/// Clothing counterpart of CheckHairType. It reads the CloID, sets the NewClo_* flags, and
	/// needs the same '_'-separated form.
	/// </summary>
	public void CheckCloType()
	{
		string result_CloType = PlayerPrefs.GetString ("Clo_N_" + FancyShop.ResultClo_N + "_CloID");
		string[] result_Clo_type = result_CloType.Split(sp);
		
		//-----------------------------Clo Check--------------------------
		if(FancyShop.ProductGender == "m")
		{
			if (result_Clo_type[1] == "co")
			{
				PlayerPrefs.SetInt("NewClo_Cool_m", 1);
				NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m");
			}

			if (result_Clo_type[1] == "ct")
			{
				PlayerPrefs.SetInt("NewClo_Cute_m", 1);
				NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m");
			}

			if (result_Clo_type[1] == "p")
			{
				PlayerPrefs.SetInt("NewClo_Pretty_m", 1);
				NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m");
			}

			if (result_Clo_type[1] == "s")
			{
				PlayerPrefs.SetInt("NewClo_Sexy_m", 1);
				NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m");
			}
		}
		if(FancyShop.ProductGender == "f")
		{
			if (result_Clo_type[1] == "co")
			{
				PlayerPrefs.SetInt("NewClo_Cool_f", 1);
				NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f");
			}

			if (result_Clo_type[1] == "ct")
			{
				PlayerPrefs.SetInt("NewClo_Cute_f", 1);
				NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f");
			}

			if (result_Clo_type[1] == "p")
			{
				PlayerPrefs.SetInt("NewClo_Pretty_f", 1);
				NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f");
			}

			if (result_Clo_type[1] == "s")
			{
				PlayerPrefs.SetInt("NewClo_Sexy_f", 1);
				NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f");
			}
		}
		OpenWindow ();
	}
	
	/// <summary>
	/// Same append-then-increment pattern as ResultNewHair, using MyClo_ and NumOfClo.
	/// </summary>
	public void ResultNewClo()
	{	
		PlayerPrefs.SetInt ("MyClo_" + Inventory.NumOfClo, FancyShop.ResultClo_N);
		Inventory.NumOfClo++; PlayerPrefs.SetInt ("NumOfClo", Inventory.NumOfClo);
		CheckCloType ();
		SetInvenNotice ();
	}
	/// <summary>
	/// Raises the inventory notice for the drawn gender, mirrors it into FancyShop, and has
	/// Main_panel refresh. A gender other than "m" or "f" only triggers the refresh.
	/// </summary>
	public void SetInvenNotice()
	{
		if (FancyShop.ProductGender == "m") {
			PlayerPrefs.SetInt ("InvenNotice_m", 1);
			FancyShop.InvenNotice_m = PlayerPrefs.GetInt ("InvenNotice_m");
		}
		if (FancyShop.ProductGender == "f") {
			PlayerPrefs.SetInt ("InvenNotice_f", 1);
			FancyShop.InvenNotice_f = PlayerPrefs.GetInt ("InvenNotice_f");
		}
		GameObject.Find ("Main_panel").GetComponent<Main_controll> ().SetInvenNotice ();
	}
	
	/// <summary>
	/// Spawns the quest result card under Main_panel. It copies the prefab's local position and
	/// scale, because SetParent keeps the world position by default.
	/// </summary>
	public void OpenWindow()
	{
		GameObject resultCardPrefab = (GameObject)Resources.Load ("Prefab/QUEST/Quest_ResultCard");
		GameObject resultCard = (GameObject)Instantiate (Resources.Load("Prefab/QUEST/Quest_ResultCard"));
		resultCard.transform.SetParent (GameObject.Find ("Main_panel").transform);
		resultCard.transform.localPosition = resultCardPrefab.transform.localPosition;
		resultCard.transform.localScale = resultCardPrefab.transform.localScale;
	}
	
//---------------------------------Btn 미션 보상--------------------------------

	public void Btn_Tq_0()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		TQ_0_traineePick_max = PlayerPrefs.GetFloat ("TQ_0_traineePick_max", 10);
		PlayerPrefs.SetFloat ("TQ_0_traineePick_max", TQ_0_traineePick_max + 70);

		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();

		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
	}
	
	/// <summary>
	/// The schedule target steps by 30: 10, 40, 70.
	/// </summary>
	public void Btn_Tq_1()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		TQ_1_schedule_max = PlayerPrefs.GetFloat ("TQ_1_schedule_max", 10);
		PlayerPrefs.SetFloat ("TQ_1_schedule_max", TQ_1_schedule_max + 30);
		
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
	}
	
	/// <summary>
	/// The concert target steps by 30, following the same pattern as Btn_Tq_0.
	/// </summary>
	public void Btn_Tq_2()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		TQ_2_concert_max = PlayerPrefs.GetFloat ("TQ_2_concert_max", 10);
		PlayerPrefs.SetFloat ("TQ_2_concert_max", TQ_2_concert_max + 30);
		
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
	}
	
	/// <summary>
	/// The album target steps by 30, following the same pattern as Btn_Tq_0.
	/// </summary>
	public void Btn_Tq_3()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		TQ_3_Album_max = PlayerPrefs.GetFloat ("TQ_3_Album_max", 10);
		PlayerPrefs.SetFloat ("TQ_3_Album_max", TQ_3_Album_max + 30);
		
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
	}
	
	public void Btn_Tq_4()
	{
	}
	
	/// <summary>
	/// The fancy target steps by 30, following the same pattern as Btn_Tq_0.
	/// </summary>
	public void Btn_Tq_5()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		TQ_5_Fancy_max = PlayerPrefs.GetFloat ("TQ_5_Fancy_max", 10);
		PlayerPrefs.SetFloat ("TQ_5_Fancy_max", TQ_5_Fancy_max + 30);
		
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
	}
	
	/// <summary>
	/// Progress for this row is TQ_6_companyLv_pt, reloaded from its own key, not
	/// Company_controll.Company_Lv.
	/// </summary>
	public void Btn_Tq_6()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		// Each claim adds 5 to the target.
		TQ_6_companyLv_max = PlayerPrefs.GetFloat ("TQ_6_companyLv_max", 10);
		PlayerPrefs.SetFloat ("TQ_6_companyLv_max", TQ_6_companyLv_max + 5);
		
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
		
	}
	
	/// <summary>
	/// Multiplies the income target by 500 instead of adding to it; Set_Tq_BtnTF locks the row once
	/// the target passes 9E+18.
	/// </summary>
	public void Btn_Tq_7()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		TQ_7_companyIncome_max = PlayerPrefs.GetFloat ("TQ_7_companyIncome_max", 1000000);
		PlayerPrefs.SetFloat ("TQ_7_companyIncome_max", TQ_7_companyIncome_max * 500);
		
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
	}
	
	/// <summary>
	/// The game access target steps by 5 from a default of 5: 5, 10, 15.
	/// </summary>
	public void Btn_Tq_8()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		TQ_8_GameAcess_max = PlayerPrefs.GetFloat ("TQ_8_GameAcess_max", 5);
		PlayerPrefs.SetFloat ("TQ_8_GameAcess_max", TQ_8_GameAcess_max + 5);
		
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
	}
	
	/// <summary>
	/// The ad-watch target steps by 20: 10, 30, 50.
	/// </summary>
	public void Btn_Tq_9()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_TQ_mainpt ();
		TQ_9_adWatch_max = PlayerPrefs.GetFloat ("TQ_9_adWatch_max", 10);
		PlayerPrefs.SetFloat ("TQ_9_adWatch_max", TQ_9_adWatch_max + 20);
		
		SetTQData ();
		Set_Tq_BtnTF ();
		SetQuest_Tq ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		gem_effect();
	}
	//---------------------------------Btn 일간 보상--------------------------------
	public void Plus_DQ_mainpt()
	{
		DQ_0_main_pt++;
		PlayerPrefs.SetFloat ("DQ_0_main_pt", DQ_0_main_pt);
		GetPrefs_DQData ();
		SetDQData ();
		Set_Dq_BtnTF ();
	}

	/// <summary>
	/// Grants a fixed 250 to Money_controll.alone and refreshes the INFO panel. It saves
	/// DQ_0_main_i = 1 before Set_Dq_BtnTF reloads the flags, so the recomputation sees the claim
	/// and keeps the button off.
	/// </summary>
	public void Btn_Dq_main()
	{
		// Tints the main bar at claim time when progress is at or above the target, while
		// Set_Dq_BtnTF only tints on exact equality.
		if (DQ_0_main_pt >= DQ_0_main_max) 
			Dq_main_bar_img.GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Money_controll.alone += 250;
		Money_controll.G_controll ();
		GameObject.Find ("INFO").GetComponent<Company_controll> ().SetText ();
		Dq_main_btn_t.text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		PlayerPrefs.SetInt("DQ_0_main_i", 1);
		Dq_main_Btn.interactable = false;
		Set_Dq_BtnTF ();
		SetQuest_Dq ();
		gem_effect();
	}
	
	/// <summary>
	/// Daily sub-claims share this order: tint, sound, main point, 10 currency, claimed text, save
	/// the flag, recompute. Plus_DQ_mainpt runs Set_Dq_BtnTF while the flag is still 0, which
	/// re-enables this button. Saving the flag and calling Set_Dq_BtnTF again is what turns it off.
	/// </summary>
	public void Btn_Dq_0()
	{
		if (DQ_0_schedule_max == DQ_0_schedule_pt) 
			Dq_Bar_img[0].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_DQ_mainpt ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		Dq_money_t [0].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		PlayerPrefs.SetInt("DQ_0_schedule_i", 1);
		Dq_Btn[0].interactable = false;
		Set_Dq_BtnTF ();
		SetQuest_Dq ();
		gem_effect();
	}
	
	/// <summary>
	/// Ad-watch claim, in the same order as Btn_Dq_0; its target defaults to 10.
	/// </summary>
	public void Btn_Dq_1()
	{
		if (DQ_1_adWatch_max == DQ_1_adWatch_pt) 
			Dq_Bar_img[1].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_DQ_mainpt ();
		
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		Dq_money_t [1].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		PlayerPrefs.SetInt("DQ_1_adWatch_i", 1);
		Dq_Btn[1].interactable = false;
		Set_Dq_BtnTF ();
		SetQuest_Dq ();
		gem_effect();
	}
	
	/// <summary>
	/// Lucky box claim, in the same order as Btn_Dq_0; its target defaults to 3.
	/// </summary>
	public void Btn_Dq_2()
	{
		if (DQ_2_luckybox_pt == DQ_2_luckybox_max) 
			Dq_Bar_img[2].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_DQ_mainpt ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		Dq_money_t [2].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		PlayerPrefs.SetInt("DQ_2_luckybox_i", 1);
		Dq_Btn[2].interactable = false;
		Set_Dq_BtnTF ();
		SetQuest_Dq ();
		gem_effect();
	}
	
	/// <summary>
	/// Access claim, in the same order as Btn_Dq_0; its target defaults to 3.
	/// </summary>
	public void Btn_Dq_3()
	{
		if (DQ_3_acess_pt == DQ_3_acess_max) 
			Dq_Bar_img[3].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_DQ_mainpt ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		Dq_money_t [3].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		PlayerPrefs.SetInt("DQ_3_acess_i", 1);
		Dq_Btn[3].interactable = false;
		Set_Dq_BtnTF ();
		SetQuest_Dq ();
		gem_effect();
	}
	
	/// <summary>
	/// Playtime claim, in the same order as Btn_Dq_0. It is tinted only when the seconds equal 3600
	/// exactly.
	/// </summary>
	public void Btn_Dq_4()
	{
		if (DQ_4_playtime_pt == DQ_4_playtime_max) 
			Dq_Bar_img[4].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_DQ_mainpt ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		Dq_money_t [4].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		PlayerPrefs.SetInt("DQ_4_playtime_i", 1);
		Dq_Btn[4].interactable = false;
		Set_Dq_BtnTF ();
		SetQuest_Dq ();
		gem_effect();
	}
	
	/// <summary>
	/// Share claim, in the same order as Btn_Dq_0; its target defaults to 1.
	/// </summary>
	public void Btn_Dq_5()
	{
		if (DQ_5_Share_pt == DQ_5_Share_pt) 
			Dq_Bar_img[5].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().cha_ching ();
		Plus_DQ_mainpt ();
		Money_controll.alone += 10;
		Money_controll.G_controll ();
		Dq_money_t [5].text = string.Format ("{0}",text_controll.data[520][setting_controll.lang_int]);
		PlayerPrefs.SetInt("DQ_5_Share_i", 1);
		Dq_Btn[5].interactable = false;
		Set_Dq_BtnTF ();
		SetQuest_Dq ();
		gem_effect();
	}
	/// <summary>
	/// Closes the panel. It restarts the daily timer on Main_panel, calls
	/// Event_controller.NoEventFalse, and clears the GameOBJ_name set in Start. Destroying this
	/// object also stops the SetRemainTime repeat.
	/// </summary>
	public void ExitBtn()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		GameObject.Find ("Main_panel").GetComponent<Main_controll> ().RepeatDQTime ();
		Event_controller.NoEventFalse ();
		Main_controll.GameOBJ_name = string.Empty;
		Destroy (gameObject);
	}
	/// <summary>
	/// Spawns the gem animation under the object named content, at a fixed local offset and with
	/// the prefab's scale. The one-second Destroy targets whatever GameObject.Find returns for
	/// "gem_ani(Clone)", the name Unity gives instances; if several exist, Find returns one of
	/// them.
	/// </summary>
	public void gem_effect()
	{	
		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/gem_ani");
		Main_controll._child = (GameObject)Instantiate (Resources.Load("Prefab/gem_ani"));
		Main_controll._child.transform.SetParent (GameObject.Find("content").transform);
		Main_controll._child.transform.localPosition = new Vector3 (-146f, -234.4f, 0f);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		Destroy (GameObject.Find ("gem_ani(Clone)"), 1f);
	}
	
	/// <summary>
	/// Fills the fixed labels for the current language. book_text 1 to 4 reuse two rows, told apart
	/// by the "(W)" and "(M)" suffixes.
	/// </summary>
	public void change_lang()
	{	
		quest_text.text = string.Format ("{0}",text_controll.data[3][setting_controll.lang_int]);
		total_q_text.text = string.Format ("{0}",text_controll.data[536][setting_controll.lang_int]);
		daily_q_text.text = string.Format ("{0}",text_controll.data[537][setting_controll.lang_int]);
		book_text [0].text = string.Format ("{0}",text_controll.data[135][setting_controll.lang_int]);
		book_text [1].text = string.Format ("{0}(W)",text_controll.data[171][setting_controll.lang_int]);
		book_text [2].text = string.Format ("{0}(M)",text_controll.data[171][setting_controll.lang_int]);
		book_text [3].text = string.Format ("{0}(W)",text_controll.data[172][setting_controll.lang_int]);
		book_text [4].text = string.Format ("{0}(M)",text_controll.data[172][setting_controll.lang_int]);
		trainee_book_text.text = string.Format ("{0}",text_controll.data[539][setting_controll.lang_int]);

	}
}
