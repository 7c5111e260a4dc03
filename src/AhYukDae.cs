/*
 * Runs a three-stage sports event picked by AhYukDae_Select.Sports_N: 0 is a race, 1 archery, 2
 * hurdles and 3 ssireum, judged by which ground object SetGround switches on. Start reads the
 * current group from PlayerPrefs, builds the fan images and cheering row, opens the chosen ground,
 * spawns the player's and rival idols, and starts a countdown that ends in Game_Start. Play then
 * runs through GameBtn and the idol and bar components until Game_Finish_win, Game_Finish_lose or
 * Game_Finish_draw opens the finish panel. From there NextBtn replays or advances the stage, while
 * GameEnd_Btn opens the reward podium after ResultReward has saved gems, company experience, fans
 * and passion. Stage levels, start flags and archery and ssireum scores are public statics shared
 * with those components, so Start and NextBtn reset them before each round.
 */
using UnityEngine;
using UnityEngine.UI;

public class AhYukDae : MonoBehaviour
{
	public Text Stage_t;

	public Text LED_t;

	public Text Enemy_name_t;

	public Text EnemyResult_t;

	public Text Me_Name_t;

	public Text Me_Result_t;

	/// <summary>
	/// Five per-shot score labels for the rival archer. Archery_SetBar hides all five at the start
	/// of each archery stage.
	/// </summary>
	public Text[] Enemy_Score;

	/// <summary>
	/// Five per-shot score labels for the player's archer, hidden together with the rival's by
	/// Archery_SetBar.
	/// </summary>
	public Text[] Me_Score;

	public GameObject race_obj;

	public GameObject archery_obj;

	public GameObject Ssireum_obj;

	public GameObject Hurdle_obj;

	public GameObject Archery_LED;

	public GameObject bar;

	public Image[] Fan_img;

	private Ah_Enemy_Idol _Ah_Enemy_Idol;

	private AhYukDae_MeIdol _AhYukDae_MeIdol;

	private string GroupName;

	public Text next_text;

	public Text result_text;

	public Text click_text;

	/// <summary>
	/// Member count of the current group, read in Start. GetAllFanAverage divides by it, and
	/// SetCheeringIdols uses it to centre the cheering row.
	/// </summary>
	private int NumofIdols;

	private string SportName;

	/// <summary>
	/// Tier letter taken from the average fan count, one of f, d, c, b, a, s, ss or p.
	/// GetAllFanAverage sets it and SetFansImg turns it into Rank_times.
	/// </summary>
	private string GroupRank;

	private bool OtherColor;

	private bool OtherImg;

	/// <summary>
	/// How many of the nine fan images get the selected colour: 1 for tier f, rising by one per
	/// tier to 8 for tier p.
	/// </summary>
	private int Rank_times;

	/// <summary>
	/// Horizontal gap between cheering members, set to 200 units before each one is placed.
	/// </summary>
	private float CheeringPlusX;

	public GameObject CheeringParent;

	private bool SameIdol;

	/// <summary>
	/// Slot index of the next cheering member. It only grows, and SetCheeringIdols runs once from
	/// Start.
	/// </summary>
	private int CheeringCount;

	private GameObject Me_Idol;

	private GameObject Me_Idol_r;

	private GameObject Enemy_Idol;

	private GameObject Enemy_Idol_r;

	/// <summary>
	/// Per-shot archery scores with five entries per side. Archery_SetBar zeroes both arrays, and
	/// as public statics they can be written from other types.
	/// </summary>
	public static int[] Archery_EnemyScore = new int[5];

	public static int[] Archery_MeScore = new int[5];

	/// <summary>
	/// Current stage, 1 to 3. Start sets it to 1, and NextBtn raises it only after a result that is
	/// not a draw, and never past 3.
	/// </summary>
	public static int Stage_Lv;

	/// <summary>
	/// Set true when the race ground opens.
	/// </summary>
	public static bool Race_start;

	/// <summary>
	/// Set true when the archery ground opens.
	/// </summary>
	public static bool Arhery_start;

	/// <summary>
	/// Gate for hurdle scrolling in FixedUpdate. Start and every StartCountDown call set it to
	/// false, so the hurdles hold still during a countdown.
	/// </summary>
	public static bool Hurdle_start;

	/// <summary>
	/// Set true when the ssireum ground opens.
	/// </summary>
	public static bool Ssireum_start;

	public GameObject ArcheryBarImg;

	/// <summary>
	/// True while it is the player's archery turn. MeShoot sets it and EnemyShoot clears it, and
	/// GameBtn ignores archery presses while it is false.
	/// </summary>
	public static bool MeShoot_b;

	/// <summary>
	/// Archery stage counter, set back to 0 by Start and by NextBtn.
	/// </summary>
	public static int ArcheryStageLv;

	public GameObject[] Moving_Hurdle;

	public GameObject[] Moving_Race;

	public GameObject[] Target_IdolParent;

	/// <summary>
	/// Running x position of the last hurdle on the upper lane. Each new hurdle adds a random gap
	/// to it, and NextBtn resets it to 0.
	/// </summary>
	private float Hurdle_en_position_x;

	/// <summary>
	/// Running x position of the last hurdle on the lower lane. It is kept apart from the upper
	/// lane's, so the two lanes get different gaps.
	/// </summary>
	private float Hurdle_position_x;

	/// <summary>
	/// Is 0 until the first hurdle of a stage is placed at x 0 on both lanes. It is then 1, so
	/// every later hurdle goes a random gap past the one before.
	/// </summary>
	private int Hurdle_firstInstant;

	/// <summary>
	/// Counts HurdleGame ticks in the current stage. Its value decides whether a tick spawns
	/// hurdles, places the end markers or stops the timer.
	/// </summary>
	private int NumofHurdles;

	private GameObject Hurdle_en;

	private GameObject Hurdle_en_r;

	private GameObject Hurdle;

	private GameObject Hurdle_r;

	public GameObject[] GamerPresents;

	public GameObject Referee;

	/// <summary>
	/// True once a ssireum bout has started. GameBtn only sends pushes while it is set.
	/// </summary>
	public static bool SsireumPlaying;

	/// <summary>
	/// Ssireum bout counter. Game_Ssireum reads it to decide whether the match goes on, and Start
	/// and NextBtn set it back to 1.
	/// </summary>
	public static int SsireumStageLv;

	/// <summary>
	/// Player's ssireum bout wins. Game_Ssireum only reads it and shows it, and NextBtn sets it
	/// back to 0.
	/// </summary>
	public static int Ssireum_Me_score;

	public static int Ssireum_Enemy_score;

	public Text Ssireumme_name;

	public Text Ssireum_enemy_name;

	public Text Ssireum_me_score_t;

	public Text Ssireum_Enemy_score_t;

	public GameObject StartCount;

	public GameObject Finish_obj;

	public GameObject Next_Btn;

	public GameObject Ending_Btn;

	public Text CountDown_t;

	public Text Stage_Lv_t;

	public Text Finish_t;

	public Text TotalRank_t;

	public GameObject[] SsireumCol;

	/// <summary>
	/// Outcome flag of the latest ssireum bout. Game_Ssireum reads it: when true, the player's idol
	/// plays SsireumLose, the rival plays SsireumWin and the referee plays referee_lose. When
	/// false, the reverse animations play.
	/// </summary>
	public static bool Me_Win;

	/// <summary>
	/// Set by Game_Finish_draw and cleared by Game_Start. While it is set, NextBtn keeps Stage_Lv
	/// and the archery opponent, and StartCountDown adds an extra line under the stage label.
	/// </summary>
	private bool Draw;

	/// <summary>
	/// Final placing from the last finish: 1 for a third-stage win, and 4, 3 or 2 for a loss at
	/// stage 1, 2 or 3. SetIdolsMedal builds the podium from it and saves a trophy only for 1 to 3.
	/// </summary>
	private int RankReult;

	public GameObject RewardPanel;

	/// <summary>
	/// Reward amounts set by the finish methods and applied and shown by ResultReward. They all
	/// start at zero in Start.
	/// </summary>
	private int RewardGem;

	private float RewardCompanyEXP;

	private float RewardPassion;

	/// <summary>
	/// Fan reward, drawn from an integer Random.Range whose upper bound is excluded.
	/// </summary>
	private long RewardFan;

	public Text MainTitle_t;

	public Text RweardGem_title;

	public Text RewardCompanyEXP_title;

	public Text RewardFan_title;

	public Text RewardPassion_title;

	public Text RewardGem_t;

	public Text RewardCompanyEXP_t;

	public Text RewardFan_t;

	public Text RewardPassion_t;

	public Text prizr_text;

	public Text inc_fan_text;

	public Text total_exp_text;

	public Text Medal_t;

	public GameObject Gold_medal;

	public GameObject Silver_medal;

	public GameObject Bronze_medal;

	public GameObject Gold_medal_bb;

	public GameObject Silver_medal_bb;

	public GameObject Bronze_medal_bb;

	public GameObject First_Idol;

	public GameObject Second_Idol;

	public GameObject Thrid_Idol;

	public GameObject Out_Idol;

	public Image First_head;

	public Image First_clo;

	public Image First_leg1;

	public Image First_leg2;

	public Image FirstSpHair;

	public Image FirstSpClo;

	public Image Second_head;

	public Image Second_clo;

	public Image Second_leg1;

	public Image Second_leg2;

	public Image SecondSpHair;

	public Image SecondSpClo;

	public Image Third_head;

	public Image Third_clo;

	public Image Third_leg1;

	public Image Third_leg2;

	public Image ThirdSpHair;

	public Image ThirdSpClo;

	public Image Out_head;

	public Image Out_clo;

	public Image Out_leg1;

	public Image Out_leg2;

	public Image OutSpHair;

	public Image OutSpClo;

	/// <summary>
	/// Gender prefix for generated hair ids, mh_ or fh_, taken from the group's saved gender.
	/// </summary>
	private string HairGender;

	private string Type;

	/// <summary>
	/// Outputs of RandomEnemyHair. SetIdolsMedal copies them into the rival look statics on
	/// Ah_Enemy_Idol right after each call.
	/// </summary>
	private string randomHairID;

	private string RandomColor;

	public GameObject talk_box;

	/// <summary>
	/// Slash-separated trophy record built in SetIdolsMedal and saved under a numbered TrophyInfo
	/// key.
	/// </summary>
	private string TrophyInformation;

	private int Number;

	private string National;

	/// <summary>
	/// Opponent stage name picked by SetEnemyName_Rnadom. Despite its name, ssireum uses it too.
	/// </summary>
	private string Archery_EnemyName;

	private bool DeffrentName;

	/// <summary>
	/// Seconds left in the start countdown. Start and NextBtn set it to 3, and each
	/// CountDownTimeMinus call lowers it by one.
	/// </summary>
	private int CountDown_int;

	public GameObject Bar_Point;

	/// <summary>
	/// True from Game_Start until any finish method runs. GameBtn accepts race runs and hurdle
	/// jumps only while it is set.
	/// </summary>
	private bool Playing_RaceNow;

	public static bool RaceMoveStart;

	public GameObject Btn_img;

	/// <summary>
	/// Four decorations whose height Start chooses from the ad buff and banner state.
	/// </summary>
	public GameObject[] deco = new GameObject[4];

	/// <summary>
	/// Eight decorations used as four pairs: 0 with 4, 1 with 5, 2 with 6 and 3 with 7. dummy_spwan
	/// switches on one of each pair.
	/// </summary>
	public GameObject[] _dummy = new GameObject[8];

	/// <summary>
	/// Base hurdle scroll speed. FixedUpdate adds 0.4, 0.8 or 1.0 to it for stages 1, 2 and 3.
	/// </summary>
	public static float HurdleGameSpeed = 1.4f;

	public static float RaceGameSpeed = 1.5f;

	/// <summary>
	/// Ten fan colour names. SetFansImg builds the sprite path AhyukDae/16_fan_ plus a name from
	/// this list, so every name needs a matching sprite.
	/// </summary>
	public string[] color_array = new string[10]
	{
		"red", "orange", "pink", "yellow", "green", "lightblue", "blue", "purple", "mint", "white"
	};

	private void Start()
	{
		// Removes leftover objects with these two names if any are present.
		if ((bool)GameObject.Find("cash_sell_itempackage(Clone)"))
		{
			Object.Destroy(GameObject.Find("cash_sell_itempackage(Clone)"));
		}
		if ((bool)GameObject.Find("cash_sell(Clone)"))
		{
			Object.Destroy(GameObject.Find("cash_sell(Clone)"));
		}
		// Member count is saved per group, so the key carries the current group number.
		NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().title_sound();
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
		// With BUFF_AD at 0 and the banner not hidden, the four decorations sit at y 1612.9.
		// Otherwise they sit at y 1902. Their x positions are the same either way.
		if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
		{
			deco[0].GetComponent<Transform>().localPosition = new Vector3(-695.29f, 1612.9f, 0f);
			deco[1].GetComponent<Transform>().localPosition = new Vector3(-165.88f, 1612.9f, 0f);
			deco[2].GetComponent<Transform>().localPosition = new Vector3(363.53f, 1612.9f, 0f);
			deco[3].GetComponent<Transform>().localPosition = new Vector3(892.94f, 1612.9f, 0f);
		}
		else
		{
			deco[0].GetComponent<Transform>().localPosition = new Vector3(-695.29f, 1902f, 0f);
			deco[1].GetComponent<Transform>().localPosition = new Vector3(-165.88f, 1902f, 0f);
			deco[2].GetComponent<Transform>().localPosition = new Vector3(363.53f, 1902f, 0f);
			deco[3].GetComponent<Transform>().localPosition = new Vector3(892.94f, 1902f, 0f);
		}
		RewardPassion_title.text = string.Format(LanguageNative.instance.GetText("Rank2"));
		click_text.text = string.Format(LanguageNative.instance.GetText("Click"));
		// Records this object as the active game screen. RewardPanelExitBtn clears it and
		// GameEnd_Btn replaces it.
		Main_controll.GameOBJ_name = "AhYukDae";
		next_text.text = (string)text_controll.data[164][setting_controll.lang_int];
		result_text.text = (string)text_controll.data[520][setting_controll.lang_int];
		RewardGem = 0;
		RewardCompanyEXP = 0f;
		RewardFan = 0L;
		RewardPassion = 0f;
		GroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
		// Stage_Lv must be 1 before SetStage_t reads it, or the header would be built for a stale
		// stage.
		Stage_Lv = 1;
		SetStage_t();
		Playing_RaceNow = false;
		Hurdle_start = false;
		RaceMoveStart = false;
		CountDown_int = 3;
		if (AhYukDae_Select.Sports_N == 3)
		{
			SsireumStageLv = 1;
		}
		// The order matters here. GetAllFanAverage sets GroupRank, which SetFansImg needs.
		// SetGround opens the ground and calls SetGamers. StartCountDown only schedules work, so
		// Game_Start comes at least a second after Start returns.
		GetAllFanAverage();
		SetCheeringIdols();
		SetGround();
		StartCountDown();
		// Hides all eight decorations first, so dummy_spwan leaves exactly one of each pair
		// visible.
		for (int i = 0; i < _dummy.Length; i++)
		{
			_dummy[i].SetActive(false);
		}
		dummy_spwan();
		// These static resets run after SetGround and StartCountDown in the same call. They still
		// come before Game_Start, which only arrives through Invoke.
		Ah_Enemy_Idol.AllScore = 0;
		AhYukDaeBarPoint.AllScore = 0;
		ArcheryStageLv = 0;
		SsireumStageLv = 1;
		Ssireum_Me_score = 0;
		Ssireum_Enemy_score = 0;
	}

	/// <summary>
	/// Picks one decoration from each of four pairs, with independent draws.
	/// </summary>
	public void dummy_spwan()
	{
		// The integer Random.Range(0, 2) returns only 0 or 1. For example, draws of 1, 0, 0 and 1
		// turn on indices 4, 1, 2 and 7.
		int num = Random.Range(0, 2);
		if (num == 0)
		{
			_dummy[0].SetActive(true);
		}
		if (num == 1)
		{
			_dummy[4].SetActive(true);
		}
		int num2 = Random.Range(0, 2);
		if (num2 == 0)
		{
			_dummy[1].SetActive(true);
		}
		if (num2 == 1)
		{
			_dummy[5].SetActive(true);
		}
		int num3 = Random.Range(0, 2);
		if (num3 == 0)
		{
			_dummy[2].SetActive(true);
		}
		if (num3 == 1)
		{
			_dummy[6].SetActive(true);
		}
		int num4 = Random.Range(0, 2);
		if (num4 == 0)
		{
			_dummy[3].SetActive(true);
		}
		if (num4 == 1)
		{
			_dummy[7].SetActive(true);
		}
	}

	/// <summary>
	/// Builds the scoreboard line as group name, cheer phrase, idol name, cheer phrase. SetGround
	/// calls it every 9 seconds for the race, hurdles and ssireum.
	/// </summary>
	public void SetLED_t()
	{
		// Two separate draws over the twelve text rows 317 to 328, since the integer upper bound
		// of 12 is excluded. The two phrases may come out the same.
		int num = Random.Range(0, 12);
		int num2 = Random.Range(0, 12);
		LED_t.text = string.Format("{0} {1}! {2} {3}!", GroupName, (string)text_controll.data[317 + num2][setting_controll.lang_int], AhYukDae_Select.SelecetedIdol_Name, (string)text_controll.data[317 + num][setting_controll.lang_int]);
	}

	/// <summary>
	/// Writes the sport name and the stage label to the header. A Sports_N outside 0 to 3 keeps the
	/// old SportName, and a Stage_Lv outside 1 to 3 leaves the header as it was.
	/// </summary>
	public void SetStage_t()
	{
		if (AhYukDae_Select.Sports_N == 0)
		{
			SportName = (string)text_controll.data[593][setting_controll.lang_int];
		}
		if (AhYukDae_Select.Sports_N == 1)
		{
			SportName = (string)text_controll.data[594][setting_controll.lang_int];
		}
		if (AhYukDae_Select.Sports_N == 2)
		{
			SportName = (string)text_controll.data[595][setting_controll.lang_int];
		}
		if (AhYukDae_Select.Sports_N == 3)
		{
			SportName = (string)text_controll.data[596][setting_controll.lang_int];
		}
		if (Stage_Lv == 1)
		{
			Stage_t.text = string.Format("{0}\n{1}", SportName, (string)text_controll.data[739][setting_controll.lang_int]);
		}
		if (Stage_Lv == 2)
		{
			Stage_t.text = string.Format("{0}\n{1}", SportName, (string)text_controll.data[740][setting_controll.lang_int]);
		}
		if (Stage_Lv == 3)
		{
			Stage_t.text = string.Format("{0}\n{1}", SportName, (string)text_controll.data[741][setting_controll.lang_int]);
		}
	}

	/// <summary>
	/// Averages the saved fan counts of the group's members, stores the average per group and turns
	/// it into a tier letter.
	/// </summary>
	public void GetAllFanAverage()
	{
		long totalFans = 0L;
		for (int i = 0; i < NumofIdols; i++)
		{
			string idolNumber = setIdolsinOffice.Idol_Numbers[i];
			string fanText = PlayerPrefs.GetString("Char_N_" + idolNumber + "_fan");
			// Each member's count is saved as a string, parsed as a float and cut to a long, so
			// any fraction is dropped before summing.
			float memberFans = float.Parse(fanText);
			totalFans += (long)memberFans;
		}
		// The division is between long values and is cut off before it becomes a float. For
		// example, 2500, 1000 and 2 fans over 3 members give 1167, not 1167.33. A NumofIdols of 0
		// throws DivideByZeroException.
		float averageFans = totalFans / NumofIdols;
		PlayerPrefs.SetString("AllFanAverage_" + IdolGroup.NowGroup_N, averageFans.ToString());
		// Each tier covers the range from its lower bound up to, but not including, the next
		// bound. An average of 45000 falls between 30000 and 200000 and gives c. 2E+09 and above
		// gives p.
		if (averageFans >= 0f && averageFans < 1000f)
		{
			GroupRank = "f";
		}
		if (averageFans >= 1000f && averageFans < 30000f)
		{
			GroupRank = "d";
		}
		if (averageFans >= 30000f && averageFans < 200000f)
		{
			GroupRank = "c";
		}
		if (averageFans >= 200000f && averageFans < 3000000f)
		{
			GroupRank = "b";
		}
		if (averageFans >= 3000000f && averageFans < 2E+07f)
		{
			GroupRank = "a";
		}
		if (averageFans >= 2E+07f && averageFans < 2E+08f)
		{
			GroupRank = "s";
		}
		if (averageFans >= 2E+08f && averageFans < 2E+09f)
		{
			GroupRank = "ss";
		}
		if (averageFans >= 2E+09f)
		{
			GroupRank = "p";
		}
		// Called last so it reads the GroupRank just set.
		SetFansImg();
	}

	/// <summary>
	/// Fills nine fan images with random colours, then recolours Rank_times distinct images in the
	/// player's selected colour.
	/// </summary>
	public void SetFansImg()
	{
		for (int i = 0; i < 9; i++)
		{
			OtherColor = false;
			// Draws again until the colour differs from the selected one. Only one of the ten
			// names can match, so each draw has at least a nine-in-ten chance to pass.
			while (!OtherColor)
			{
				int num = Random.Range(0, 10);
				if (color_array[num] != AhYukDae_Select.Color)
				{
					Fan_img[i].sprite = Resources.Load<Sprite>("AhyukDae/16_fan_" + color_array[num]);
					OtherColor = true;
				}
			}
		}
		if (GroupRank == "f")
		{
			Rank_times = 1;
		}
		if (GroupRank == "d")
		{
			Rank_times = 2;
		}
		if (GroupRank == "c")
		{
			Rank_times = 3;
		}
		if (GroupRank == "b")
		{
			Rank_times = 4;
		}
		if (GroupRank == "a")
		{
			Rank_times = 5;
		}
		if (GroupRank == "s")
		{
			Rank_times = 6;
		}
		if (GroupRank == "ss")
		{
			Rank_times = 7;
		}
		if (GroupRank == "p")
		{
			Rank_times = 8;
		}
		// Recolours Rank_times different images. A draw that lands on an image already in the
		// selected colour is retried. Rank_times is at most 8 of 9, so a free image always
		// remains, and tier c leaves 3 of the 9 images in the group colour.
		for (int j = 0; j < Rank_times; j++)
		{
			OtherImg = false;
			while (!OtherImg)
			{
				int num2 = Random.Range(0, 9);
				// Resources.Load gives back the same loaded sprite for the same path, so this test
				// tells whether the image already shows the group colour.
				if (Fan_img[num2].sprite != Resources.Load<Sprite>("AhyukDae/16_fan_" + AhYukDae_Select.Color))
				{
					Fan_img[num2].sprite = Resources.Load<Sprite>("AhyukDae/16_fan_" + AhYukDae_Select.Color);
					OtherImg = true;
				}
			}
		}
	}

	/// <summary>
	/// Adds one cheering figure for each member except the competing idol. Each is named Cheering/
	/// plus its idol number and placed in a row at y -367.
	/// </summary>
	public void SetCheeringIdols()
	{
		for (int i = 0; i < NumofIdols; i++)
		{
			string text = setIdolsinOffice.Idol_Numbers[i];
			if (AhYukDae_Select.SelectedIdol_Numbers != text)
			{
				// The prefab is loaded only to copy its localScale. SetParent keeps the world
				// transform by default, so the clone's local scale would otherwise change.
				GameObject gameObject = (GameObject)Resources.Load("Prefab/AhYukDae/Ah_CheeringMember");
				GameObject gameObject2 = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Ah_CheeringMember"));
				gameObject2.transform.SetParent(CheeringParent.transform);
				gameObject2.transform.localScale = gameObject.transform.localScale;
				gameObject2.name = "Cheering/" + text;
				CheeringPlusX = 200f;
				// Starts at (NumofIdols - 2) * -100 and steps 200 per member. With 5 members, the
				// four cheering figures land at -300, -100, 100 and 300, centred on 0.
				gameObject2.transform.localPosition = new Vector3((NumofIdols - 2) * -100 + CheeringCount * CheeringPlusX, -367f, 0f);
				CheeringCount++;
			}
		}
	}

	/// <summary>
	/// Lays 11 track markers on each race lane, 2057 units apart from x 0 to 20570. The upper lane
	/// uses y 41 and the lower lane y -334.
	/// </summary>
	public void InstantParting()
	{
		for (int i = 0; i < 11; i++)
		{
			GameObject gameObject = (GameObject)Resources.Load("Prefab/AhYukDae/parting");
			GameObject gameObject2 = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/parting"));
			gameObject2.transform.SetParent(Moving_Race[0].transform);
			gameObject2.transform.localPosition = new Vector3(2057 * i, 41f, 0f);
			gameObject2.transform.localScale = gameObject.transform.localScale;
			GameObject gameObject3 = (GameObject)Resources.Load("Prefab/AhYukDae/parting");
			GameObject gameObject4 = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/parting"));
			gameObject4.transform.SetParent(Moving_Race[1].transform);
			gameObject4.transform.localPosition = new Vector3(2057 * i, -334f, 0f);
			gameObject4.transform.localScale = gameObject3.transform.localScale;
		}
	}

	/// <summary>
	/// Switches on only the ground for the chosen sport and sets up its scoreboard, opponent name
	/// and timers.
	/// </summary>
	public void SetGround()
	{
		if (AhYukDae_Select.Sports_N == 0)
		{
			race_obj.SetActive(true);
			archery_obj.SetActive(false);
			Hurdle_obj.SetActive(false);
			Ssireum_obj.SetActive(false);
			// For the race, hurdles and ssireum, the parent of the scoreboard text is shown and
			// refreshed every 9 seconds. Archery hides it and shows its own LED and bar instead.
			LED_t.transform.parent.gameObject.SetActive(true);
			InvokeRepeating("SetLED_t", 0f, 9f);
			Archery_LED.SetActive(false);
			bar.SetActive(false);
			Race_start = true;
			// Markers and the finish line are placed on the moving lanes before the idols are
			// added.
			InstantParting();
			RaceGame();
		}
		if (AhYukDae_Select.Sports_N == 1)
		{
			race_obj.SetActive(false);
			archery_obj.SetActive(true);
			Hurdle_obj.SetActive(false);
			Ssireum_obj.SetActive(false);
			Me_Name_t.text = string.Format("{0}", AhYukDae_Select.SelecetedIdol_Name);
			SetEnemyName_Rnadom();
			LED_t.transform.parent.gameObject.SetActive(false);
			Archery_LED.SetActive(true);
			bar.SetActive(true);
			Arhery_start = true;
		}
		if (AhYukDae_Select.Sports_N == 2)
		{
			race_obj.SetActive(false);
			archery_obj.SetActive(false);
			Hurdle_obj.SetActive(true);
			Ssireum_obj.SetActive(false);
			LED_t.transform.parent.gameObject.SetActive(true);
			InvokeRepeating("SetLED_t", 0f, 9f);
			Archery_LED.SetActive(false);
			bar.SetActive(false);
			Hurdle_firstInstant = 0;
			NumofHurdles = 0;
			// The hurdle spawner starts at once and ticks every second, during the countdown as
			// well. Hurdle_start stays false until the scrolling is switched on.
			InvokeRepeating("HurdleGame", 0f, 1f);
		}
		if (AhYukDae_Select.Sports_N == 3)
		{
			race_obj.SetActive(false);
			archery_obj.SetActive(false);
			Hurdle_obj.SetActive(false);
			Ssireum_obj.SetActive(true);
			Ssireumme_name.text = string.Format("{0}", AhYukDae_Select.SelecetedIdol_Name);
			SetEnemyName_Rnadom();
			LED_t.transform.parent.gameObject.SetActive(true);
			InvokeRepeating("SetLED_t", 0f, 9f);
			Archery_LED.SetActive(false);
			bar.SetActive(false);
			Ssireum_start = true;
		}
		// Runs after the ground is activated, because GameObject.Find in SetGamers only returns
		// active objects.
		SetGamers();
	}

	/// <summary>
	/// Places the two competitors for the chosen sport and caches their components. The race and
	/// hurdles instantiate only the player's idol and reuse the rival already in the scene, named
	/// Ah_Enemy_Idol. Archery and ssireum instantiate both.
	/// </summary>
	public void SetGamers()
	{
		if (AhYukDae_Select.Sports_N == 0)
		{
			Me_Idol_r = (GameObject)Resources.Load("Prefab/AhYukDae/Ah_Me_Idol");
			Me_Idol = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Ah_Me_Idol"));
			Me_Idol.transform.SetParent(Moving_Race[1].transform);
			Me_Idol.transform.localPosition = new Vector3(-736f, -297f, 0f);
			Me_Idol.transform.localScale = Me_Idol_r.transform.localScale;
			Me_Idol.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
			// Unity names an instance after its prefab with (Clone) added. This lookup therefore
			// assumes there is exactly one active player clone.
			_AhYukDae_MeIdol = GameObject.Find("Ah_Me_Idol(Clone)").GetComponent<AhYukDae_MeIdol>();
			_Ah_Enemy_Idol = GameObject.Find("Ah_Enemy_Idol").GetComponent<Ah_Enemy_Idol>();
			// Called once the rival component is cached, so its look is set before the countdown.
			_Ah_Enemy_Idol.set_MeImg();
			Enemy_Idol = GameObject.Find("Ah_Enemy_Idol");
			Enemy_Idol.transform.localPosition = new Vector3(-736f, 77f, 0f);
			// Starts the rival's pre-race pose at the same start x as the player, one lane higher.
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().RunningStartAnim();
		}
		if (AhYukDae_Select.Sports_N == 1)
		{
			Enemy_Idol_r = (GameObject)Resources.Load("Prefab/AhYukDae/Ah_Enemy_Idol");
			Enemy_Idol = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Ah_Enemy_Idol"));
			Enemy_Idol.transform.SetParent(Target_IdolParent[0].transform);
			Enemy_Idol.transform.localPosition = new Vector3(-736f, 77f, 0f);
			Enemy_Idol.transform.localScale = Enemy_Idol_r.transform.localScale;
			Enemy_Idol.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
			Me_Idol_r = (GameObject)Resources.Load("Prefab/AhYukDae/Ah_Me_Idol");
			Me_Idol = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Ah_Me_Idol"));
			Me_Idol.transform.SetParent(Target_IdolParent[1].transform);
			Me_Idol.transform.localPosition = new Vector3(-736f, -297f, 0f);
			Me_Idol.transform.localScale = Me_Idol_r.transform.localScale;
			Me_Idol.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
			_AhYukDae_MeIdol = GameObject.Find("Ah_Me_Idol(Clone)").GetComponent<AhYukDae_MeIdol>();
			_Ah_Enemy_Idol = GameObject.Find("Ah_Enemy_Idol(Clone)").GetComponent<Ah_Enemy_Idol>();
			_Ah_Enemy_Idol.set_MeImg();
			// Resets the archery score labels and arrays for the first stage.
			Archery_SetBar();
		}
		if (AhYukDae_Select.Sports_N == 2)
		{
			Me_Idol_r = (GameObject)Resources.Load("Prefab/AhYukDae/Ah_Me_Idol");
			Me_Idol = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Ah_Me_Idol"));
			Me_Idol.transform.SetParent(Moving_Hurdle[1].transform);
			Me_Idol.transform.localPosition = new Vector3(-736f, -297f, 0f);
			Me_Idol.transform.localScale = Me_Idol_r.transform.localScale;
			Me_Idol.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
			_AhYukDae_MeIdol = GameObject.Find("Ah_Me_Idol(Clone)").GetComponent<AhYukDae_MeIdol>();
			_Ah_Enemy_Idol = GameObject.Find("Ah_Enemy_Idol").GetComponent<Ah_Enemy_Idol>();
			_Ah_Enemy_Idol.set_MeImg();
			Enemy_Idol = GameObject.Find("Ah_Enemy_Idol");
			Enemy_Idol.transform.localPosition = new Vector3(-736f, 77f, 0f);
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().RunningStartAnim();
		}
		if (AhYukDae_Select.Sports_N == 3)
		{
			Enemy_Idol_r = (GameObject)Resources.Load("Prefab/AhYukDae/Ah_Enemy_Idol");
			Enemy_Idol = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Ah_Enemy_Idol"));
			Enemy_Idol.transform.SetParent(GamerPresents[0].transform);
			Enemy_Idol.transform.localPosition = new Vector3(-325f, 122.2f, 0f);
			Enemy_Idol.transform.localScale = Enemy_Idol_r.transform.localScale;
			Enemy_Idol.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
			Me_Idol_r = (GameObject)Resources.Load("Prefab/AhYukDae/Ah_Me_Idol");
			Me_Idol = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Ah_Me_Idol"));
			Me_Idol.transform.SetParent(GamerPresents[1].transform);
			Me_Idol.transform.localPosition = new Vector3(325f, 122.2f, 0f);
			Me_Idol.transform.localScale = Me_Idol_r.transform.localScale;
			Me_Idol.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
			_AhYukDae_MeIdol = GameObject.Find("Ah_Me_Idol(Clone)").GetComponent<AhYukDae_MeIdol>();
			_Ah_Enemy_Idol = GameObject.Find("Ah_Enemy_Idol(Clone)").GetComponent<Ah_Enemy_Idol>();
			_Ah_Enemy_Idol.set_MeImg();
			// Both wrestlers start their ssireum animation, with the player at x 325 facing the
			// rival at x -325.
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().SetSsireum_Anim();
			Me_Idol.GetComponent<AhYukDae_MeIdol>().SetSsireum_Anim();
		}
	}

	/// <summary>
	/// Hides every per-shot and total score label, zeroes both score arrays and calls SetBarSpeed
	/// on the bar point. SetBarSpeed is called once on each of the five loop passes.
	/// </summary>
	public void Archery_SetBar()
	{
		for (int i = 0; i < 5; i++)
		{
			Enemy_Score[i].gameObject.SetActive(false);
			Me_Score[i].gameObject.SetActive(false);
			Me_Score[i].gameObject.SetActive(false);
			EnemyResult_t.gameObject.SetActive(false);
			Me_Result_t.gameObject.SetActive(false);
			Archery_EnemyScore[i] = 0;
			Archery_MeScore[i] = 0;
			Bar_Point.GetComponent<AhYukDaeBarPoint>().SetBarSpeed();
		}
	}

	/// <summary>
	/// Gives the archery turn to the rival. It clears MeShoot_b, freezes the bar's Animator, shows
	/// the rival's turn marker, starts the rival's shot and greys the button. MeShoot undoes each
	/// of these switches.
	/// </summary>
	public void EnemyShoot()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().shoot();
		MeShoot_b = false;
		Bar_Point.GetComponent<Animator>().enabled = false;
		_Ah_Enemy_Idol.Trun.SetActive(true);
		_AhYukDae_MeIdol.Trun.SetActive(false);
		_Ah_Enemy_Idol.ArcheryShoot();
		Btn_img.GetComponent<Image>().color = Color.gray;
	}

	public void MeShoot()
	{
		MeShoot_b = true;
		Bar_Point.GetComponent<Animator>().enabled = true;
		_Ah_Enemy_Idol.Trun.SetActive(false);
		_AhYukDae_MeIdol.Trun.SetActive(true);
		// The bar image moves to a random x between -795 and 795, while its y stays the same.
		float x = Random.Range(-795f, 795f);
		ArcheryBarImg.transform.localPosition = new Vector3(x, ArcheryBarImg.transform.localPosition.y, 0f);
		Btn_img.GetComponent<Image>().color = Color.white;
	}

	/// <summary>
	/// Reads the two total scores from their labels and finishes the stage. int.Parse throws if
	/// either label does not hold an integer.
	/// </summary>
	public void CompareScore()
	{
		int enemyScore = int.Parse(EnemyResult_t.text);
		int myScore = int.Parse(Me_Result_t.text);
		Btn_img.GetComponent<Image>().color = Color.gray;
		// The three comparisons do not overlap, so exactly one finish runs. For example, 27
		// against 25 wins, and 25 against 25 is a draw.
		if (myScore > enemyScore)
		{
			Game_Finish_win();
		}
		if (myScore < enemyScore)
		{
			Game_Finish_lose();
		}
		if (myScore == enemyScore)
		{
			Game_Finish_draw();
		}
	}

	/// <summary>
	/// Scrolls the lanes under the idols, which move the idols as their children.
	/// </summary>
	public void FixedUpdate()
	{
		// The race lanes move left by 10 world units per second, but only while the player is
		// running and RaceMoveStart is set.
		if (AhYukDae_Select.Sports_N == 0 && AhYukDae_MeIdol.Idol_Running && RaceMoveStart)
		{
			Moving_Race[0].transform.position += Vector3.left * Time.deltaTime * 10f;
			Moving_Race[1].transform.position += Vector3.left * Time.deltaTime * 10f;
		}
		// Everything below this applies to the hurdles only, and only while both Hurdle_start and
		// the player's running flag are set.
		if (AhYukDae_Select.Sports_N != 2 || !(Hurdle_start && AhYukDae_MeIdol.Idol_Running))
		{
			return;
		}
		// The speeds are 1.8 units per second at stage 1, 2.2 at stage 2 and 2.4 at stage 3, given
		// the base of 1.4.
		if (Stage_Lv == 1)
		{
			Moving_Hurdle[0].transform.position += Vector3.left * Time.deltaTime * (HurdleGameSpeed + 0.4f);
			Moving_Hurdle[1].transform.position += Vector3.left * Time.deltaTime * (HurdleGameSpeed + 0.4f);
		}
		if (Stage_Lv == 2)
		{
			Moving_Hurdle[0].transform.position += Vector3.left * Time.deltaTime * (HurdleGameSpeed + 0.8f);
			Moving_Hurdle[1].transform.position += Vector3.left * Time.deltaTime * (HurdleGameSpeed + 0.8f);
		}
		if (Stage_Lv == 3)
		{
			Moving_Hurdle[0].transform.position += Vector3.left * Time.deltaTime * (HurdleGameSpeed + 1f);
			Moving_Hurdle[1].transform.position += Vector3.left * Time.deltaTime * (HurdleGameSpeed + 1f);
		}
	}

	/// <summary>
	/// Places the finish markers at x 19963 on the upper lane and x 20000 on the lower lane, just
	/// short of the last track marker at 20570.
	/// </summary>
	public void RaceGame()
	{
		GameObject gameObject = (GameObject)Resources.Load("Prefab/AhYukDae/rail_end_en");
		GameObject gameObject2 = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/rail_end_en"));
		gameObject2.transform.SetParent(Moving_Race[0].transform);
		gameObject2.transform.localScale = gameObject.transform.localScale;
		gameObject2.transform.localPosition = new Vector3(19963f, 40.8f, 0f);
		GameObject gameObject3 = (GameObject)Resources.Load("Prefab/AhYukDae/rail_end");
		GameObject gameObject4 = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/rail_end"));
		gameObject4.transform.SetParent(Moving_Race[1].transform);
		gameObject4.transform.localScale = gameObject3.transform.localScale;
		gameObject4.transform.localPosition = new Vector3(20000f, -333f, 0f);
	}

	/// <summary>
	/// Called once a second by InvokeRepeating. Ticks 1 to 7 each add two hurdles per lane, which
	/// makes 14 per lane. Tick 8 adds nothing, tick 9 places the end markers and tick 10 stops the
	/// timer.
	/// </summary>
	public void HurdleGame()
	{
		NumofHurdles++;
		if (NumofHurdles < 8)
		{
			for (int i = 0; i < 2; i++)
			{
				Hurdle_en_r = (GameObject)Resources.Load("Prefab/AhYukDae/Huddle_en");
				Hurdle_en = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Huddle_en"));
				Hurdle_en.transform.SetParent(Moving_Hurdle[0].transform);
				Hurdle_en.transform.localScale = Hurdle_en_r.transform.localScale;
				// The very first hurdle on each lane goes at x 0. Hurdle_firstInstant becomes 1
				// after that first pass, so every later hurdle goes further along.
				if (Hurdle_firstInstant == 0)
				{
					Hurdle_en.transform.localPosition = new Vector3(0f, 65f, 0f);
				}
				else
				{
					// The gap is 650 to 1199 units, since the integer upper bound is excluded. For
					// example, gaps of 800 and then 700 put hurdles at 0, 800 and 1500.
					int num = Random.Range(650, 1200);
					Hurdle_en_position_x += num;
					Hurdle_en.transform.localPosition = new Vector3(Hurdle_en_position_x, 65f, 0f);
				}
				Hurdle_r = (GameObject)Resources.Load("Prefab/AhYukDae/Huddle");
				Hurdle = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/Huddle"));
				Hurdle.transform.SetParent(Moving_Hurdle[1].transform);
				Hurdle.transform.localScale = Hurdle_r.transform.localScale;
				if (Hurdle_firstInstant == 0)
				{
					Hurdle.transform.localPosition = new Vector3(0f, -310f, 0f);
				}
				else
				{
					int num2 = Random.Range(650, 1200);
					Hurdle_position_x += num2;
					Hurdle.transform.localPosition = new Vector3(Hurdle_position_x, -310f, 0f);
				}
				Hurdle_firstInstant = 1;
			}
		}
		// Both end markers go 1618 units past the last hurdle of the lower lane, so the upper
		// lane's marker may not line up with its own last hurdle.
		if (NumofHurdles == 9)
		{
			GameObject gameObject = (GameObject)Resources.Load("Prefab/AhYukDae/rail_end_en");
			GameObject gameObject2 = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/rail_end_en"));
			gameObject2.transform.SetParent(Moving_Hurdle[0].transform);
			gameObject2.transform.localScale = gameObject.transform.localScale;
			gameObject2.transform.localPosition = new Vector3(Hurdle.transform.localPosition.x + 1618f, 40f, 0f);
			GameObject gameObject3 = (GameObject)Resources.Load("Prefab/AhYukDae/rail_end");
			GameObject gameObject4 = (GameObject)Object.Instantiate(Resources.Load("Prefab/AhYukDae/rail_end"));
			gameObject4.transform.SetParent(Moving_Hurdle[1].transform);
			gameObject4.transform.localScale = gameObject3.transform.localScale;
			gameObject4.transform.localPosition = new Vector3(Hurdle.transform.localPosition.x + 1618f, -333f, 0f);
		}
		if (NumofHurdles > 9)
		{
			CancelInvoke("HurdleGame");
		}
	}

	/// <summary>
	/// Settles one ssireum bout. It disables both wrestler colliders, updates the score labels, and
	/// then either starts the next bout 3 seconds later through SetSsireum_First or ends the match.
	/// </summary>
	public void Game_Ssireum()
	{
		SsireumCol[0].SetActive(false);
		SsireumCol[1].SetActive(false);
		AhYukDae_MeIdol.SsireumPush_b = false;
		Ssireum_me_score_t.text = $"{Ssireum_Me_score}";
		Ssireum_Enemy_score_t.text = $"{Ssireum_Enemy_score}";
		// Bouts 1 and 2 never end the match. They play the bout animations and move on.
		if (SsireumStageLv <= 2)
		{
			if (Me_Win)
			{
				Referee.GetComponent<Animator>().Play("referee_lose");
				_AhYukDae_MeIdol.SsireumLose();
				_Ah_Enemy_Idol.SsireumWin();
			}
			if (!Me_Win)
			{
				Referee.GetComponent<Animator>().Play("referee_win");
				_Ah_Enemy_Idol.SsireumLose();
				_AhYukDae_MeIdol.SsireumWin();
			}
			Btn_img.GetComponent<Image>().color = Color.gray;
			SsireumStageLv++;
			Invoke("SetSsireum_First", 3f);
		}
		else if (SsireumStageLv == 3)
		{
			// After bout 3, a score of 0 on either side ends the match with the higher score
			// winning, for example 3 to 0. If both scores are 0, neither finish method runs.
			if (Ssireum_Me_score == 0 || Ssireum_Enemy_score == 0)
			{
				if (Ssireum_Me_score > Ssireum_Enemy_score)
				{
					Game_Finish_win();
					Referee.GetComponent<Animator>().Play("referee_win");
				}
				if (Ssireum_Me_score < Ssireum_Enemy_score)
				{
					Game_Finish_lose();
					Referee.GetComponent<Animator>().Play("referee_lose");
				}
				Btn_img.GetComponent<Image>().color = Color.gray;
			}
			if (Ssireum_Me_score != 0 && Ssireum_Enemy_score != 0)
			{
				if (Me_Win)
				{
					Referee.GetComponent<Animator>().Play("referee_lose");
					_AhYukDae_MeIdol.SsireumLose();
					_Ah_Enemy_Idol.SsireumWin();
				}
				if (!Me_Win)
				{
					Referee.GetComponent<Animator>().Play("referee_win");
					_Ah_Enemy_Idol.SsireumLose();
					_AhYukDae_MeIdol.SsireumWin();
				}
				Btn_img.GetComponent<Image>().color = Color.gray;
				Invoke("SetSsireum_First", 3f);
				SsireumStageLv++;
			}
		}
		else if (SsireumStageLv == 4)
		{
			// After bout 4, a tie such as 2 to 2 goes to a fifth bout. Any other score, such as 3
			// to 1, ends the match.
			if (Ssireum_Me_score == Ssireum_Enemy_score)
			{
				if (Me_Win)
				{
					Referee.GetComponent<Animator>().Play("referee_lose");
					_AhYukDae_MeIdol.SsireumLose();
					_Ah_Enemy_Idol.SsireumWin();
				}
				if (!Me_Win)
				{
					Referee.GetComponent<Animator>().Play("referee_win");
					_Ah_Enemy_Idol.SsireumLose();
					_AhYukDae_MeIdol.SsireumWin();
				}
				Btn_img.GetComponent<Image>().color = Color.gray;
				Invoke("SetSsireum_First", 3f);
				SsireumStageLv++;
			}
			else
			{
				if (Ssireum_Me_score > Ssireum_Enemy_score)
				{
					Game_Finish_win();
					Referee.GetComponent<Animator>().Play("referee_win");
				}
				if (Ssireum_Me_score < Ssireum_Enemy_score)
				{
					Game_Finish_lose();
					Referee.GetComponent<Animator>().Play("referee_lose");
				}
				Btn_img.GetComponent<Image>().color = Color.gray;
			}
		}
		else if (SsireumStageLv == 5)
		{
			if (Ssireum_Me_score > Ssireum_Enemy_score)
			{
				Game_Finish_win();
				Referee.GetComponent<Animator>().Play("referee_win");
			}
			if (Ssireum_Me_score < Ssireum_Enemy_score)
			{
				Game_Finish_lose();
				Referee.GetComponent<Animator>().Play("referee_lose");
			}
			Btn_img.GetComponent<Image>().color = Color.gray;
		}
	}

	/// <summary>
	/// Puts both wrestlers back in their start spots and re-enables the colliders for a new bout.
	/// </summary>
	public void SetSsireum_First()
	{
		SsireumCol[0].SetActive(true);
		SsireumCol[1].SetActive(true);
		Enemy_Idol.transform.localPosition = new Vector3(-325f, 122.2f, 0f);
		Me_Idol.transform.localPosition = new Vector3(325f, 122.2f, 0f);
		Me_Idol.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
		// Turning each object off and on again restarts its Animator from the default state before
		// the ssireum animations are set again.
		Referee.SetActive(false);
		Referee.SetActive(true);
		Enemy_Idol.SetActive(false);
		Enemy_Idol.SetActive(true);
		Me_Idol.SetActive(false);
		Me_Idol.SetActive(true);
		Enemy_Idol.GetComponent<Ah_Enemy_Idol>().SetSsireum_Anim();
		Me_Idol.GetComponent<AhYukDae_MeIdol>().SetSsireum_Anim();
	}

	/// <summary>
	/// Ends a stage in a draw, which only CompareScore triggers. It offers only the Next button and
	/// grants no reward. The success sound plays on every call, but the guard stops a second
	/// finish.
	/// </summary>
	public void Game_Finish_draw()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().success();
		if (!Finish_obj.activeInHierarchy)
		{
			Playing_RaceNow = false;
			Draw = true;
			Finish_t.text = string.Format("{0}", (string)text_controll.data[746][setting_controll.lang_int]);
			Finish_obj.SetActive(true);
			Next_Btn.SetActive(true);
			Ending_Btn.SetActive(false);
		}
	}

	public void Game_Finish_win()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().success();
		// If the finish panel is already open, a second finish call returns before changing any
		// state. The sound has still played.
		if (Finish_obj.activeInHierarchy)
		{
			return;
		}
		Playing_RaceNow = false;
		Finish_t.text = string.Format("{0}", (string)text_controll.data[744][setting_controll.lang_int]);
		Enemy_Idol.GetComponent<Ah_Enemy_Idol>().SetFinalPose_Lose();
		Me_Idol.GetComponent<AhYukDae_MeIdol>().SetFinalPose_Win();
		if (AhYukDae_Select.Sports_N == 3)
		{
			Enemy_Idol.transform.localPosition = new Vector3(-373f, 77f, 0f);
			Me_Idol.transform.localPosition = new Vector3(373f, 77f, 0f);
		}
		Finish_obj.SetActive(true);
		// A win at stage 1 or 2 offers Next. A win at stage 3 shows the ending button and the gold
		// reward: 100 gems, 20 company experience, 10000 to 49999 fans and 30 passion.
		if (Stage_Lv < 3)
		{
			TotalRank_t.gameObject.SetActive(false);
			Next_Btn.SetActive(true);
			Ending_Btn.SetActive(false);
		}
		if (Stage_Lv >= 3)
		{
			TotalRank_t.gameObject.SetActive(true);
			TotalRank_t.text = string.Format("{0}", (string)text_controll.data[587][setting_controll.lang_int]);
			Next_Btn.SetActive(false);
			Ending_Btn.SetActive(true);
			RankReult = 1;
			RewardGem = 100;
			RewardCompanyEXP = 20f;
			RewardFan = Random.Range(10000, 50000);
			RewardPassion = 30f;
			ResultReward();
			// Counts gold finishes and stops counting at 20. Once the count reaches 20, including
			// the call that moves it from 19 to 20, topic 17 is created if Topic_17 is still 0.
			int num = PlayerPrefs.GetInt("HowManyGold", 0);
			if (num < 20)
			{
				num++;
				PlayerPrefs.SetInt("HowManyGold", num);
			}
			if (num >= 20)
			{
				int @int = PlayerPrefs.GetInt("Topic_17", 0);
				if (@int == 0)
				{
					NewTopic.NewTopic_N = 17;
					date_controll.InstantNewTopic();
				}
			}
		}
		foreach (Transform item in CheeringParent.transform)
		{
			item.GetComponent<Animator>().Play("cheering_win");
		}
	}

	/// <summary>
	/// A loss at any stage ends the event. The stage reached sets the placing: out of rank at stage
	/// 1, third at stage 2 and second at stage 3.
	/// </summary>
	public void Game_Finish_lose()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
		if (!Finish_obj.activeInHierarchy)
		{
			Playing_RaceNow = false;
			Finish_t.text = string.Format("{0}", (string)text_controll.data[745][setting_controll.lang_int]);
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().SetFinalPose_Win();
			Me_Idol.GetComponent<AhYukDae_MeIdol>().SetFinalPose_Lose();
			if (AhYukDae_Select.Sports_N == 3)
			{
				Enemy_Idol.transform.localPosition = new Vector3(-373f, 77f, 0f);
				Me_Idol.transform.localPosition = new Vector3(373f, 77f, 0f);
			}
			if (Stage_Lv == 1)
			{
				// Stage 1 loss: 10 gems, 1 company experience, 0 to 999 fans and a passion change
				// of -10.
				TotalRank_t.text = string.Format("{0}", (string)text_controll.data[742][setting_controll.lang_int]);
				RewardGem = 10;
				RewardCompanyEXP = 1f;
				RewardFan = Random.Range(0, 1000);
				RewardPassion = -10f;
				RankReult = 4;
			}
			if (Stage_Lv == 2)
			{
				// Stage 2 loss: 50 gems, 3 company experience, 1000 to 4999 fans and +10 passion.
				TotalRank_t.text = string.Format("{0}", (string)text_controll.data[589][setting_controll.lang_int]);
				RewardGem = 50;
				RewardCompanyEXP = 3f;
				RewardFan = Random.Range(1000, 5000);
				RewardPassion = 10f;
				RankReult = 3;
			}
			if (Stage_Lv >= 3)
			{
				// Stage 3 loss: 200 gems, 5 company experience, 5000 to 9999 fans and +20 passion.
				TotalRank_t.text = string.Format("{0}", (string)text_controll.data[588][setting_controll.lang_int]);
				RewardGem = 200;
				RewardCompanyEXP = 5f;
				RewardFan = Random.Range(5000, 10000);
				RewardPassion = 20f;
				RankReult = 2;
			}
			TotalRank_t.gameObject.SetActive(true);
			Finish_obj.SetActive(true);
			Next_Btn.SetActive(false);
			Ending_Btn.SetActive(true);
			foreach (Transform item in CheeringParent.transform)
			{
				item.GetComponent<Animator>().Play("cheering_lose");
			}
			ResultReward();
		}
	}

	/// <summary>
	/// Applies the reward fields to the saved state, fills the reward labels, marks the event as
	/// seen for this group and reactivates the scene matching the current place.
	/// </summary>
	public void ResultReward()
	{
		MainTitle_t.text = (string)text_controll.data[585][setting_controll.lang_int] + " " + (string)text_controll.data[1363][setting_controll.lang_int];
		prizr_text.text = string.Format("{0}", (string)text_controll.data[747][setting_controll.lang_int]);
		inc_fan_text.text = string.Format("{0}", (string)text_controll.data[339][setting_controll.lang_int]);
		total_exp_text.text = string.Format("{0}", (string)text_controll.data[151][setting_controll.lang_int]);
		// Gems go into Money_controll.alone, and G_controll is called right after.
		Money_controll.alone += RewardGem;
		Money_controll.G_controll();
		// Company experience is read back from PlayerPrefs before the reward is added, so the
		// saved value is the base, not any value held in memory.
		Company_controll.Company_Exp = PlayerPrefs.GetFloat("Company_Exp");
		Company_controll.Company_Exp += RewardCompanyEXP;
		PlayerPrefs.SetFloat("Company_Exp", Company_controll.Company_Exp);
		// The idol's fan count is saved as text. It is parsed as a float, cut to a long, and the
		// reward is added to it.
		string text = PlayerPrefs.GetString("Char_N_" + AhYukDae_Select.SelectedIdol_Numbers + "_fan");
		float num = float.Parse(text);
		long num2 = (long)num;
		num2 += RewardFan;
		// A total above 900000000000000000 is stored as that ceiling.
		if (num2 > 900000000000000000L)
		{
			PlayerPrefs.SetString("Char_N_" + AhYukDae_Select.SelectedIdol_Numbers + "_fan", "900000000000000000");
		}
		else if (num2 < -1000)
		{
			PlayerPrefs.SetString("Char_N_" + AhYukDae_Select.SelectedIdol_Numbers + "_fan", "900000000000000000");
		}
		else
		{
			PlayerPrefs.SetString("Char_N_" + AhYukDae_Select.SelectedIdol_Numbers + "_fan", num2.ToString());
		}
		// Passion is kept between 0 and 100. For example, 95 plus 30 is stored as 100, and 5 minus
		// 10 as 0.
		float num3 = PlayerPrefs.GetFloat("Me_Idol_Passion_" + AhYukDae_Select.SelectedIdol_Numbers);
		num3 += RewardPassion;
		if (num3 >= 100f)
		{
			num3 = 100f;
		}
		if (num3 <= 0f)
		{
			num3 = 0f;
		}
		PlayerPrefs.SetFloat("Me_Idol_Passion_" + AhYukDae_Select.SelectedIdol_Numbers, num3);
		// The n0 format prints whole numbers with group separators for the current culture.
		RewardGem_t.text = string.Format("{0:n0}", RewardGem);
		RewardCompanyEXP_t.text = string.Format("{0:n0}", RewardCompanyEXP);
		RewardFan_t.text = string.Format("{0:n0}{1}", RewardFan, (string)text_controll.data[156][setting_controll.lang_int]);
		// A plus sign is written only for non-negative passion. The sign of a negative value
		// already comes from its formatting.
		if (RewardPassion >= 0f)
		{
			RewardPassion_t.text = $"{(string)text_controll.data[138][setting_controll.lang_int]} +{RewardPassion:n0}";
		}
		else
		{
			RewardPassion_t.text = $"{(string)text_controll.data[138][setting_controll.lang_int]} {RewardPassion:n0}";
		}
		// Saves the flag for the current group and reads it back, so the static matches what is
		// stored.
		date_controll.AkYukDaeApear = 1;
		PlayerPrefs.SetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N, date_controll.AkYukDaeApear);
		date_controll.AkYukDaeApear = PlayerPrefs.GetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N);
		canvas_controll._info_check();
		// At place 0, the loop returns as soon as it meets CAFETERIA(Clone), so children after it
		// are not visited. An OFFICE(Clone) met earlier is switched on and its trophies refreshed.
		// At place 1, only IDOLHOME(Clone) is switched on.
		foreach (Transform item in GameObject.Find("Office_Parent").transform)
		{
			if (Move_notifi.NowPLACE == 0)
			{
				if (item.name == "CAFETERIA(Clone)")
				{
					item.gameObject.SetActive(true);
					return;
				}
				if (item.name == "OFFICE(Clone)")
				{
					item.gameObject.SetActive(true);
					item.GetComponent<office_controll>().SetTrophy();
				}
			}
			if (Move_notifi.NowPLACE == 1 && item.name == "IDOLHOME(Clone)")
			{
				item.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Leaves the event. It restores the camera colour (255, 191, 15) and the main song, moves the
	/// tutorial on when Tutorial_N is 0, clears the active screen name and destroys this object.
	/// </summary>
	public void RewardPanelExitBtn()
	{
		GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = new Color32(byte.MaxValue, 191, 15, byte.MaxValue);
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N == 0)
		{
			GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
		}
		Main_controll.GameOBJ_name = string.Empty;
		Event_controller.NoEventFalse();
		Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// Builds the podium with SetIdolsMedal before showing the reward panel, so the panel opens
	/// already filled.
	/// </summary>
	public void GameEnd_Btn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		SetIdolsMedal();
		RewardPanel.SetActive(true);
		Main_controll.GameOBJ_name = "Ahyukdae_RESULT";
		Out_Idol.GetComponent<Animator>().Play("Lose");
		if (Tutorial_controll.Tutorial_N == 0)
		{
			GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
			if ((bool)GameObject.Find("Gray_panel"))
			{
				GameObject.Find("Gray_panel").SetActive(false);
			}
		}
	}

	/// <summary>
	/// Makes a rival look that does not match the player's. The hair id is the gender prefix, one
	/// of four type prefixes and a number from 0 to 24, for example fh_p_7. It is drawn again while
	/// it equals AhYukDae_MeIdol.HairID.
	/// </summary>
	public void RandomEnemyHair()
	{
		bool flag = false;
		bool flag2 = false;
		string text = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
		if (text == "m")
		{
			HairGender = "mh_";
		}
		if (text == "f")
		{
			HairGender = "fh_";
		}
		while (!flag)
		{
			int num = Random.Range(0, 4);
			int num2 = Random.Range(0, 25);
			if (num == 0)
			{
				Type = "co_";
			}
			if (num == 1)
			{
				Type = "ct_";
			}
			if (num == 2)
			{
				Type = "p_";
			}
			if (num == 3)
			{
				Type = "s_";
			}
			randomHairID = HairGender + Type + num2;
			if (randomHairID != AhYukDae_MeIdol.HairID)
			{
				flag = true;
			}
		}
		// The colour is drawn from 11 values, the ten fan colours plus defalt, and drawn again
		// while it equals the selected colour.
		while (!flag2)
		{
			int num3 = Random.Range(0, 11);
			if (num3 == 0)
			{
				RandomColor = "red";
			}
			if (num3 == 1)
			{
				RandomColor = "orange";
			}
			if (num3 == 2)
			{
				RandomColor = "pink";
			}
			if (num3 == 3)
			{
				RandomColor = "yellow";
			}
			if (num3 == 4)
			{
				RandomColor = "green";
			}
			if (num3 == 5)
			{
				RandomColor = "lightblue";
			}
			if (num3 == 6)
			{
				RandomColor = "blue";
			}
			if (num3 == 7)
			{
				RandomColor = "purple";
			}
			if (num3 == 8)
			{
				RandomColor = "mint";
			}
			if (num3 == 9)
			{
				RandomColor = "white";
			}
			if (num3 == 10)
			{
				RandomColor = "defalt";
			}
			if (AhYukDae_Select.Color != RandomColor)
			{
				flag2 = true;
			}
		}
	}

	/// <summary>
	/// Places the player on the podium slot for RankReult and fills the other slots with rivals,
	/// then saves a trophy for placings 1 to 3.
	/// </summary>
	public void SetIdolsMedal()
	{
		string text = PlayerPrefs.GetString("IdolHair" + AhYukDae_Select.SelectedIdol_Numbers);
		string text2 = PlayerPrefs.GetString("IdolSpHair" + AhYukDae_Select.SelectedIdol_Numbers, null);
		string text3 = PlayerPrefs.GetString("IdolSpClo" + AhYukDae_Select.SelectedIdol_Numbers, null);
		// The basic hair for this idol number. When the saved hair equals it, the sprite comes
		// from the Train_hair folder. Otherwise it comes from Idol_Hair using the NewHair value.
		string text4 = MainPlayerprefs.BCD_Basic_Hair[int.Parse(AhYukDae_Select.SelectedIdol_Numbers)];
		string text5 = PlayerPrefs.GetString("NewHair" + AhYukDae_Select.SelectedIdol_Numbers);
		Trophy_controll.NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);
		// The date stamped on the trophy: year defaults to 0 and month to 1.
		int num = PlayerPrefs.GetInt("year_" + IdolGroup.NowGroup_N, 0);
		int num2 = PlayerPrefs.GetInt("month_" + IdolGroup.NowGroup_N, 1);
		// Out of rank: the player stands in the out slot and no medal shows. The stage 1 rival
		// takes third, and two newly generated rivals take second and first.
		if (RankReult == 4)
		{
			talk_box.GetComponent<Transform>().localPosition = new Vector3(583f, 259f, 0f);
			Gold_medal.SetActive(false);
			Gold_medal_bb.SetActive(false);
			Silver_medal.SetActive(false);
			Silver_medal_bb.SetActive(false);
			Bronze_medal.SetActive(false);
			Bronze_medal_bb.SetActive(false);
			if (text4 == text)
			{
				Out_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + text4 + "_b");
			}
			else
			{
				Out_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + text5 + "_b");
			}
			Out_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + AhYukDae_Select.Color + "_clo_a");
			Out_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Out_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			if (text2.Length > 0)
			{
				// Only the hair ids Sh_co_3 and Sh_p_3 get an animator controller. Other special
				// hair shows a still sprite with the _b suffix, and an empty id shows the
				// transparent sprite.
				if (text2 == "Sh_co_3" || text2 == "Sh_p_3")
				{
					OutSpHair.GetComponent<Animator>().enabled = true;
					OutSpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + text2);
				}
				if (text2 != "Sh_co_3" && text2 != "Sh_p_3")
				{
					OutSpHair.GetComponent<Animator>().enabled = false;
					OutSpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + text2 + "_b");
				}
			}
			else
			{
				OutSpHair.GetComponent<Animator>().enabled = false;
				OutSpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
			}
			if (text3.Length > 0)
			{
				// Only the clothing id Sc_co_0 is animated. Other special clothes show a still
				// sprite with the _a suffix.
				if (text3 == "Sc_co_0")
				{
					OutSpClo.GetComponent<Animator>().enabled = true;
					OutSpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + text3);
				}
				else
				{
					OutSpClo.GetComponent<Animator>().enabled = false;
					OutSpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + text3 + "_a");
				}
			}
			else
			{
				OutSpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
			}
			Third_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_1 + "_b");
			Third_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_1 + "_clo_a");
			Third_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Third_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			// Each RandomEnemyHair call overwrites randomHairID and RandomColor. The results are
			// copied into the stage statics right after each call, before the next draw.
			RandomEnemyHair();
			Ah_Enemy_Idol.HairIDstage_2 = randomHairID;
			Ah_Enemy_Idol.Colorstage_2 = RandomColor;
			Second_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_2 + "_b");
			Second_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_2 + "_clo_a");
			Second_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Second_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			RandomEnemyHair();
			Ah_Enemy_Idol.HairIDstage_3 = randomHairID;
			Ah_Enemy_Idol.Colorstage_3 = RandomColor;
			First_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_3 + "_b");
			First_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_3 + "_clo_a");
			First_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			First_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Medal_t.text = string.Format("{0}", LanguageNative.instance.GetText("Out of Rank"));
		}
		// Bronze: the player takes third. The stage 1 rival stands out, the stage 2 rival takes
		// second, and a newly generated rival takes first.
		if (RankReult == 3)
		{
			talk_box.GetComponent<Transform>().localPosition = new Vector3(261f, 438f, 0f);
			Gold_medal.SetActive(false);
			Gold_medal_bb.SetActive(false);
			Silver_medal.SetActive(false);
			Silver_medal_bb.SetActive(false);
			Bronze_medal.SetActive(true);
			Bronze_medal_bb.SetActive(true);
			if (text4 == text)
			{
				Third_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + text4 + "_b");
			}
			else
			{
				Third_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + text5 + "_b");
			}
			Third_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + AhYukDae_Select.Color + "_clo_a");
			Third_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Third_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			if (text2.Length > 0)
			{
				if (text2 == "Sh_co_3" || text2 == "Sh_p_3")
				{
					ThirdSpHair.GetComponent<Animator>().enabled = true;
					ThirdSpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + text2);
				}
				if (text2 != "Sh_co_3" && text2 != "Sh_p_3")
				{
					ThirdSpHair.GetComponent<Animator>().enabled = false;
					ThirdSpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + text2 + "_b");
				}
			}
			else
			{
				ThirdSpHair.GetComponent<Animator>().enabled = false;
				ThirdSpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
			}
			if (text3.Length > 0)
			{
				if (text3 == "Sc_co_0")
				{
					ThirdSpClo.GetComponent<Animator>().enabled = true;
					ThirdSpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + text3);
				}
				else
				{
					ThirdSpClo.GetComponent<Animator>().enabled = false;
					ThirdSpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + text3 + "_a");
				}
			}
			else
			{
				ThirdSpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
			}
			Out_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_1 + "_b");
			Out_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_1 + "_clo_a");
			Out_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Out_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Second_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_2 + "_b");
			Second_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_2 + "_clo_a");
			Second_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Second_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			RandomEnemyHair();
			Ah_Enemy_Idol.HairIDstage_3 = randomHairID;
			Ah_Enemy_Idol.Colorstage_3 = RandomColor;
			First_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_3 + "_b");
			First_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_3 + "_clo_a");
			First_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			First_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Medal_t.text = string.Format("{0}", (string)text_controll.data[589][setting_controll.lang_int]);
		}
		// Silver: the player takes second. The stage 1 rival stands out, the stage 2 rival takes
		// third and the stage 3 rival takes first.
		if (RankReult == 2)
		{
			talk_box.GetComponent<Transform>().localPosition = new Vector3(-257f, 458f, 0f);
			Gold_medal.SetActive(false);
			Gold_medal_bb.SetActive(false);
			Silver_medal.SetActive(true);
			Silver_medal_bb.SetActive(true);
			Bronze_medal.SetActive(false);
			Bronze_medal_bb.SetActive(false);
			if (text4 == text)
			{
				Second_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + text4 + "_b");
			}
			else
			{
				Second_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + text5 + "_b");
			}
			Second_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + AhYukDae_Select.Color + "_clo_a");
			Second_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Second_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			if (text2.Length > 0)
			{
				if (text2 == "Sh_co_3" || text2 == "Sh_p_3")
				{
					SecondSpHair.GetComponent<Animator>().enabled = true;
					SecondSpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + text2);
				}
				if (text2 != "Sh_co_3" && text2 != "Sh_p_3")
				{
					SecondSpHair.GetComponent<Animator>().enabled = false;
					SecondSpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + text2 + "_b");
				}
			}
			else
			{
				SecondSpHair.GetComponent<Animator>().enabled = false;
				SecondSpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
			}
			if (text3.Length > 0)
			{
				if (text3 == "Sc_co_0")
				{
					SecondSpClo.GetComponent<Animator>().enabled = true;
					SecondSpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + text3);
				}
				else
				{
					SecondSpClo.GetComponent<Animator>().enabled = false;
					SecondSpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + text3 + "_a");
				}
			}
			else
			{
				SecondSpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
			}
			Out_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_1 + "_b");
			Out_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_1 + "_clo_a");
			Out_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Out_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Third_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_2 + "_b");
			Third_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_2 + "_clo_a");
			Third_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Third_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			First_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_3 + "_b");
			First_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_3 + "_clo_a");
			First_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			First_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Medal_t.text = string.Format("{0}", (string)text_controll.data[588][setting_controll.lang_int]);
		}
		// Gold: the player takes first. The stage 3 rival takes second, the stage 2 rival third
		// and the stage 1 rival the out slot.
		if (RankReult == 1)
		{
			talk_box.GetComponent<Transform>().localPosition = new Vector3(2f, 458f, 0f);
			Gold_medal.SetActive(true);
			Gold_medal_bb.SetActive(true);
			Silver_medal.SetActive(false);
			Silver_medal_bb.SetActive(false);
			Bronze_medal.SetActive(false);
			Bronze_medal_bb.SetActive(false);
			if (text4 == text)
			{
				First_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + text4 + "_b");
			}
			else
			{
				First_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + text5 + "_b");
			}
			First_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + AhYukDae_Select.Color + "_clo_a");
			First_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			First_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			if (text2.Length > 0)
			{
				if (text2 == "Sh_co_3" || text2 == "Sh_p_3")
				{
					FirstSpHair.GetComponent<Animator>().enabled = true;
					FirstSpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + text2);
				}
				if (text2 != "Sh_co_3" && text2 != "Sh_p_3")
				{
					FirstSpHair.GetComponent<Animator>().enabled = false;
					FirstSpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + text2 + "_b");
				}
			}
			else
			{
				FirstSpHair.GetComponent<Animator>().enabled = false;
				FirstSpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
			}
			if (text3.Length > 0)
			{
				if (text3 == "Sc_co_0")
				{
					FirstSpClo.GetComponent<Animator>().enabled = true;
					FirstSpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + text3);
				}
				else
				{
					FirstSpClo.GetComponent<Animator>().enabled = false;
					FirstSpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + text3 + "_a");
				}
			}
			else
			{
				FirstSpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
			}
			Second_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_3 + "_b");
			Second_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_3 + "_clo_a");
			Second_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Second_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Third_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_2 + "_b");
			Third_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_2 + "_clo_a");
			Third_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Third_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Out_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Ah_Enemy_Idol.HairIDstage_1 + "_b");
			Out_clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Ah_Enemy_Idol.Colorstage_1 + "_clo_a");
			Out_leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Out_leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
			Medal_t.text = string.Format("{0}", (string)text_controll.data[587][setting_controll.lang_int]);
		}
		// The record has the form 0/sport/rank/year/month/group/idol, for example 0/1/2/1/4/
		// followed by the group name and idol number for archery silver in year 1, month 4. It is
		// saved under the next TrophyInfo index, and the count is raised and saved.
		if (RankReult < 4)
		{
			TrophyInformation = string.Concat("0/", AhYukDae_Select.Sports_N, "/", RankReult, "/", num, "/", num2, "/", GroupName, "/", AhYukDae_Select.SelectedIdol_Numbers);
			PlayerPrefs.SetString("TrophyInfo" + Trophy_controll.NumofTrophy, TrophyInformation);
			Trophy_controll.NumofTrophy++;
			PlayerPrefs.SetInt("NumofTrophy", Trophy_controll.NumofTrophy);
		}
	}

	/// <summary>
	/// Starts the next stage, or replays the current one after a draw. It resets the countdown and
	/// the objects of the chosen sport.
	/// </summary>
	public void NextBtn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		CountDown_int = 3;
		Finish_obj.SetActive(false);
		if (!Draw && Stage_Lv < 3)
		{
			Stage_Lv++;
		}
		// The countdown is started before the per-sport resets below. Game_Start still runs after
		// them, because it arrives through Invoke at least a second later.
		StartCountDown();
		if (AhYukDae_Select.Sports_N == 0)
		{
			_Ah_Enemy_Idol.set_MeImg();
			Moving_Race[0].transform.localPosition = new Vector3(0f, 0f, 0f);
			Moving_Race[1].transform.localPosition = new Vector3(0f, 0f, 0f);
			Enemy_Idol.transform.localPosition = new Vector3(-736f, 77f, 0f);
			Me_Idol.transform.localPosition = new Vector3(-736f, -297f, 0f);
			Me_Idol.GetComponent<AhYukDae_MeIdol>().RunningStartAnim();
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().RunningStartAnim();
		}
		if (AhYukDae_Select.Sports_N == 1)
		{
			Ah_Enemy_Idol.AllScore = 0;
			AhYukDaeBarPoint.AllScore = 0;
			Enemy_Idol.transform.localPosition = new Vector3(-736f, 77f, 0f);
			Me_Idol.transform.localPosition = new Vector3(-736f, -297f, 0f);
			// After a draw, the archery opponent's name and look stay the same. After a win, a new
			// opponent is picked.
			if (!Draw)
			{
				SetEnemyName_Rnadom();
				_Ah_Enemy_Idol.set_MeImg();
			}
			_Ah_Enemy_Idol.Trun.SetActive(false);
			_AhYukDae_MeIdol.Trun.SetActive(false);
			_AhYukDae_MeIdol.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Archery_shoot");
			_Ah_Enemy_Idol.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Archery_shoot");
			_AhYukDae_MeIdol.GetComponent<Animator>().Play("Archery_stay");
			_Ah_Enemy_Idol.GetComponent<Animator>().Play("Archery_stay");
			Archery_SetBar();
			ArcheryStageLv = 0;
		}
		if (AhYukDae_Select.Sports_N == 2)
		{
			_Ah_Enemy_Idol.set_MeImg();
			// Object.Destroy takes effect at the end of the frame. The positions and counters are
			// reset, and the spawner restarts for a new set of hurdles.
			GameObject[] array = GameObject.FindGameObjectsWithTag("Hurdle");
			GameObject[] array2 = array;
			foreach (GameObject gameObject in array2)
			{
				Object.Destroy(gameObject);
			}
			Hurdle_en_position_x = 0f;
			Hurdle_position_x = 0f;
			Moving_Hurdle[0].transform.localPosition = new Vector3(0f, 0f, 0f);
			Moving_Hurdle[1].transform.localPosition = new Vector3(0f, 0f, 0f);
			Enemy_Idol.transform.localPosition = new Vector3(-736f, 77f, 0f);
			Me_Idol.transform.localPosition = new Vector3(-736f, -297f, 0f);
			Me_Idol.GetComponent<AhYukDae_MeIdol>().RunningStartAnim();
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().RunningStartAnim();
			Hurdle_firstInstant = 0;
			NumofHurdles = 0;
			InvokeRepeating("HurdleGame", 0f, 1f);
		}
		if (AhYukDae_Select.Sports_N == 3)
		{
			_Ah_Enemy_Idol.set_MeImg();
			SsireumCol[0].SetActive(true);
			SsireumCol[1].SetActive(true);
			// Ssireum always restarts from bout 1 with both scores at 0 and a new opponent name.
			SetSsireum_First();
			Ssireum_Me_score = 0;
			Ssireum_Enemy_score = 0;
			Ssireum_me_score_t.text = string.Format("{0}", Ssireum_Me_score);
			Ssireum_Enemy_score_t.text = string.Format("{0}", Ssireum_Enemy_score);
			SsireumStageLv = 1;
			SetEnemyName_Rnadom();
		}
		Me_Idol.GetComponent<AhYukDae_MeIdol>().set_MeImg();
		// Every cheering member's animation is reset after the win or lose cheer.
		foreach (Transform item in CheeringParent.transform)
		{
			item.GetComponent<Ah_CheeringMember>().SetAnim();
		}
	}

	/// <summary>
	/// Picks a rival stage name from saved BCD entries for the current language, for example the
	/// key BCD_N_17_stagename_jp, and writes it to the archery or ssireum label.
	/// </summary>
	public void SetEnemyName_Rnadom()
	{
		DeffrentName = false;
		// Language codes 1 to 9 map to the name-key suffix. Any other code keeps the previous
		// suffix.
		if (setting_controll.lang_int == "1")
		{
			National = "kr";
		}
		if (setting_controll.lang_int == "2")
		{
			National = "eng";
		}
		if (setting_controll.lang_int == "3")
		{
			National = "port";
		}
		if (setting_controll.lang_int == "4")
		{
			National = "jp";
		}
		if (setting_controll.lang_int == "5")
		{
			National = "ch";
		}
		if (setting_controll.lang_int == "6")
		{
			National = "ch_b";
		}
		if (setting_controll.lang_int == "7")
		{
			National = "tl";
		}
		if (setting_controll.lang_int == "8")
		{
			National = "ind";
		}
		if (setting_controll.lang_int == "9")
		{
			National = "eps";
		}
		string text = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
		// A male group draws numbers 0 to 14 and a female group 15 to 29. A name equal to the
		// selected idol's name is drawn again.
		while (!DeffrentName)
		{
			if (text == "m")
			{
				Number = Random.Range(0, 15);
			}
			if (text == "f")
			{
				Number = Random.Range(15, 30);
			}
			Archery_EnemyName = PlayerPrefs.GetString("BCD_N_" + Number + "_stagename_" + National);
			if (AhYukDae_Select.SelecetedIdol_Name != Archery_EnemyName)
			{
				DeffrentName = true;
			}
		}
		if (AhYukDae_Select.Sports_N == 1)
		{
			Enemy_name_t.text = string.Format(Archery_EnemyName);
		}
		if (AhYukDae_Select.Sports_N == 3)
		{
			Ssireum_enemy_name.text = string.Format(Archery_EnemyName);
		}
	}

	/// <summary>
	/// Shows the stage label and the current count, and stops all movement. Stage_Lv_t gets the
	/// stage label, with an extra line under it while Draw is set. Each call also refreshes the
	/// header with SetStage_t.
	/// </summary>
	public void StartCountDown()
	{
		if (!Draw)
		{
			if (Stage_Lv == 1)
			{
				Stage_Lv_t.text = string.Format("{0}", (string)text_controll.data[739][setting_controll.lang_int]);
			}
			if (Stage_Lv == 2)
			{
				Stage_Lv_t.text = string.Format("{0}", (string)text_controll.data[740][setting_controll.lang_int]);
			}
			if (Stage_Lv == 3)
			{
				Stage_Lv_t.text = string.Format("{0}", (string)text_controll.data[741][setting_controll.lang_int]);
			}
		}
		if (Draw)
		{
			if (Stage_Lv == 1)
			{
				Stage_Lv_t.text = string.Format("{0}\n{1}", (string)text_controll.data[739][setting_controll.lang_int], (string)text_controll.data[743][setting_controll.lang_int]);
			}
			if (Stage_Lv == 2)
			{
				Stage_Lv_t.text = string.Format("{0}\n{1}", (string)text_controll.data[740][setting_controll.lang_int], (string)text_controll.data[743][setting_controll.lang_int]);
			}
			if (Stage_Lv == 3)
			{
				Stage_Lv_t.text = string.Format("{0}\n{1}", (string)text_controll.data[741][setting_controll.lang_int], (string)text_controll.data[743][setting_controll.lang_int]);
			}
		}
		SetStage_t();
		StartCount.SetActive(true);
		// Every tick clears the running and movement flags, so nothing moves until the game
		// starts.
		Hurdle_start = false;
		AhYukDae_MeIdol.Idol_Running = false;
		Ah_Enemy_Idol.Idol_en_Running = false;
		RaceMoveStart = false;
		CountDown_t.text = string.Format("{0}", CountDown_int);
		// From 3, the label shows 3, 2 and 1, each a second apart through CountDownTimeMinus. At 0
		// it shows the start text, and SetFalseCountDown runs a second later: four seconds in all.
		// The button stays grey while counting.
		if (CountDown_int >= 1)
		{
			Invoke("CountDownTimeMinus", 1f);
			Btn_img.GetComponent<Image>().color = Color.gray;
		}
		if (CountDown_int == 0)
		{
			CountDown_t.text = string.Format("{0}", (string)text_controll.data[294][setting_controll.lang_int]);
			Invoke("SetFalseCountDown", 1f);
		}
	}

	/// <summary>
	/// One countdown tick: lowers the count and calls StartCountDown again, which schedules the
	/// next tick.
	/// </summary>
	private void CountDownTimeMinus()
	{
		CountDown_int--;
		StartCountDown();
	}

	/// <summary>
	/// Hides the countdown panel and starts play.
	/// </summary>
	public void SetFalseCountDown()
	{
		StartCount.SetActive(false);
		Game_Start();
	}

	/// <summary>
	/// Begins play for the chosen sport once the countdown ends.
	/// </summary>
	public void Game_Start()
	{
		// Draw is cleared only here, so the draw line stays on the countdown label until play
		// starts.
		Draw = false;
		// Stage_Lv never goes above 3 through NextBtn, so this always sets Playing_RaceNow.
		if (Stage_Lv <= 3)
		{
			Playing_RaceNow = true;
		}
		if (AhYukDae_Select.Sports_N == 0)
		{
			// Only the rival's running flag is set here. The race lanes also need the player's
			// running flag and RaceMoveStart before FixedUpdate moves them.
			Ah_Enemy_Idol.Idol_en_Running = true;
			Me_Idol.GetComponent<AhYukDae_MeIdol>().RunningAnim();
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().RunningAnim();
			Btn_img.GetComponent<Image>().color = Color.white;
		}
		if (AhYukDae_Select.Sports_N == 1)
		{
			// Clears the archery labels again, and the rival always shoots first.
			Archery_SetBar();
			EnemyShoot();
		}
		if (AhYukDae_Select.Sports_N == 2)
		{
			// Cancels any pending stop on both runners before their run animations restart.
			Me_Idol.GetComponent<AhYukDae_MeIdol>().CancelInvokeStop();
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().CancelInvokeStop();
			Me_Idol.GetComponent<AhYukDae_MeIdol>().RunningAnim();
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().RunningAnim();
			Btn_img.GetComponent<Image>().color = Color.white;
		}
		if (AhYukDae_Select.Sports_N == 3)
		{
			SsireumPlaying = true;
			// Sets SsireumPlaying and starts the rival's pushing.
			Enemy_Idol.GetComponent<Ah_Enemy_Idol>().SsireumPushInvoke();
			Btn_img.GetComponent<Image>().color = Color.white;
		}
	}

	/// <summary>
	/// The single action button. Its effect depends on the sport, and each sport checks its own
	/// gate first.
	/// </summary>
	public void GameBtn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (AhYukDae_Select.Sports_N == 0 && Playing_RaceNow)
		{
			Me_Idol.GetComponent<AhYukDae_MeIdol>().Run();
		}
		// The shoot sound plays on every archery press. The shot only counts on the player's turn,
		// and the button is then greyed.
		if (AhYukDae_Select.Sports_N == 1)
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().shoot();
			if (MeShoot_b)
			{
				Bar_Point.GetComponent<AhYukDaeBarPoint>().GameBtn();
				_AhYukDae_MeIdol.ArcheryShoot();
				Btn_img.GetComponent<Image>().color = Color.gray;
			}
		}
		if (AhYukDae_Select.Sports_N == 2 && Playing_RaceNow)
		{
			Me_Idol.GetComponent<AhYukDae_MeIdol>().Jump();
		}
		if (AhYukDae_Select.Sports_N == 3 && SsireumPlaying)
		{
			Me_Idol.GetComponent<AhYukDae_MeIdol>().SsireumPush();
		}
	}
}
