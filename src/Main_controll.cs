/*
 * Drives the main game screen. At startup it applies the saved sound setting, asks a server for
 * feature flags, restores countdown timers and badge states from PlayerPrefs, and spawns the
 * office. Most button handlers follow one pattern: close any open sell popup, play a click sound,
 * then instantiate a panel prefab from Resources under a named parent. Per-second Invoke timers
 * count down shop, casting, quest, concert and producing cooldowns, saving each tick to
 * PlayerPrefs so they survive a restart, and turn notice badges on when they run out. Static
 * fields share the last spawned panel, this instance and the server flags with other scripts, and
 * many handlers branch on Tutorial_N being 0 together with a TUTORIAL step number.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// Scene controller for the main screen. Several static helpers reach back into the scene instance
/// through _Main_controll2, so they need Start to have run first.
/// </summary>
public class Main_controll : MonoBehaviour {

	/// <summary>
	/// Default value. check() replaces it with the server's key3 whenever the response carries a
	/// non-empty value.
	/// </summary>
	public static string key3 = "zalrelix_gams";

	/// <summary>
	/// Scratch references shared by every open_* helper. _child is the last instantiated panel and
	/// _child2 is the prefab asset it came from, so each call overwrites both.
	/// </summary>
	public static GameObject _parent;
	public static GameObject _child;
	public static GameObject _child2;
	/// <summary>
	/// Loaded in Start from the "notice_int_17" PlayerPrefs key.
	/// </summary>
	public static int notice_int;

	public GameObject btn_money;
	public GameObject btn_gam;

	public GameObject InventoryNotice;
	public GameObject QuestNotice;
	public GameObject CastingNotice;
	public GameObject ShopNotice;
	public GameObject GemsNotice;
	public GameObject Notice;
	public Text Notice_t; //defoult = gold not enough

	/// <summary>
	/// Set in Start to this component. Static methods such as SetFalse_Train_Btn call instance
	/// methods through it.
	/// </summary>
	public static Main_controll _Main_controll2;
	public Animator producing_CD;

	public static int company_lv;
	public GameObject btn_concert;

	public GameObject logo_page;
	public GameObject fac_btn;
	public GameObject tiw_btn;


	public Text version_text;
	int NumofIdols;
	/// <summary>
	/// The office panel spawned by open_Office. The HP buttons check activeInHierarchy on it to
	/// tell whether the office or the idol home is showing.
	/// </summary>
	public static GameObject OFFICE_OBj; 

	/// <summary>
	/// The four server flags are only ever set to true, by check() when the matching response field
	/// is "ON". Nothing in this class resets them to false.
	/// </summary>
	public static bool purchaseState;
	public static bool adState;
	public static bool key1;
	public static bool key2;



	public GameObject main;
	public GameObject Loading;

	/// <summary>
	/// Parsed server response, filled by check().
	/// </summary>
	Dictionary<string, string> result;

	/// <summary>
	/// Seconds counter saved under "PetPoint_9". Count100hours adds one per second until it reaches
	/// 360000 (100 hours).
	/// </summary>
	public static int PetPoint_9;

	/// <summary>
	/// The tip banner below is turned on by SetTipText, and Update swaps its text when it reaches
	/// one end of its scroll.
	/// </summary>
	[Space(20.0f)]

	public GameObject TipText;
	public GameObject scroll_tip;

	[Space(20.0f)]

	public GameObject MailNotice;


	/// <summary>
	/// Name of the panel currently open, read by Update to decide what the Escape/Q key should
	/// close. An empty string means no panel is open.
	/// </summary>
	public static string GameOBJ_name;
	public static bool NotificationOpened;
	public static bool CashShopOpen;
	/// <summary>
	/// The three flags below are shared with other scripts through their static fields. Only
	/// NotificationOpened is written here, reset to false in Start.
	/// </summary>
	public static bool EscapeOK; //means Escape key can be opend IN CASH_SHOP

	/// <summary>
	/// Latch for the tip scroll in Update. It is cleared once the banner reaches x = 1537, and set
	/// again after a new tip is chosen at x = -1537, so each pass picks one new tip.
	/// </summary>
	bool ChangeTipText;

	[Space(20.0f)]

	public static int Quest_Tq ;
	public static int Quest_Dq ;
	public static int Quest_Rq ;

	[Space(20.0f)]

	public Text concert_cool_time;
	/// <summary>
	/// Remaining concert cooldown in seconds. It is saved under "time_int" on each tick so Start
	/// can resume the countdown after a restart.
	/// </summary>
	public int time_int;

	[Space(20.0f)]

	public GameObject btn_interior;
	public Image icon_interior;

	[Space(20.0f)]

	bool HPCheck;

	public GameObject ProducingBtn;
	public Text ProducingTime_t;
	/// <summary>
	/// Producing countdown in seconds. Minus_Second only counts it down while the value is between
	/// 1 and 60.
	/// </summary>
	public static int Producing_Sec;

	[Space(20.0f)]

	public static string SelectHPIdol_N;
	public GameObject HPBtn_obj;
	public GameObject All_HPBtn_obj;
	public Image HpItemImg;
	public Image AllHPItemImg;
	public Text HpPlus_t;
	public Text AllHpPlus_t;
	/// <summary>
	/// Cost to refill every idol, computed by SetAll_Hp_Living_t and charged by All_HPBtn.
	/// </summary>
	public static long AllHP_Price;
	public static float LackAllHP;
	public static float LackHP;
	public Text bever_price_text;

	float IdolHP;
	float Idol_HPmax;
	public long bever_price;

	/// <summary>
	/// Holds whichever idol group (office or home) HPBtn searches for the selected idol.
	/// </summary>
	GameObject ParentObj;

	[Space(20.0f)]

	public GameObject[] sound_cont = new GameObject[4];

	public void Awake(){

		// Shows the application version with a fixed prefix.
		version_text.text = string.Format ("a"+"V" + "{0}",Application.version);
		// 0 means sound on and 1 means muted. A missing key reads as 0, so sound is on by default.
		setting_controll.sound_int = PlayerPrefs.GetInt ("sound_int");

		// Sets all four named audio sources to full volume and unmuted. Each GameObject.Find
		// requires that object to exist in the scene at Awake.
		if (setting_controll.sound_int == 0) {

			Invoke ("sound_on", 2f);

			GameObject.Find ("BGM_cont").GetComponent<AudioSource> ().volume = 1f;
			GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().volume = 1f;
			GameObject.Find ("Extra_sound").GetComponent<AudioSource> ().volume = 1f;
			GameObject.Find ("Extra_sound_2").GetComponent<AudioSource> ().volume = 1f;
			GameObject.Find ("BGM_cont").GetComponent<AudioSource>().mute = false;
			GameObject.Find ("Effect_sound").GetComponent<AudioSource>().mute = false;
			GameObject.Find ("Extra_sound").GetComponent<AudioSource>().mute = false;
			GameObject.Find ("Extra_sound_2").GetComponent<AudioSource>().mute = false;

			sound_cont [0].SetActive (true);
			sound_cont [1].SetActive (false);
			sound_cont [2].SetActive (false);
			sound_cont [3].SetActive (false);
		}

		// Silences the same four sources twice over: volume 0 and mute.
		if (setting_controll.sound_int == 1) {
			GameObject.Find ("BGM_cont").GetComponent<AudioSource> ().volume = 0f;
			GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().volume = 0f;
			GameObject.Find ("Extra_sound").GetComponent<AudioSource> ().volume = 0f;
			GameObject.Find ("Extra_sound_2").GetComponent<AudioSource> ().volume = 0f;
			GameObject.Find ("BGM_cont").GetComponent<AudioSource>().mute = true;
			GameObject.Find ("Effect_sound").GetComponent<AudioSource>().mute = true;
			GameObject.Find ("Extra_sound").GetComponent<AudioSource>().mute = true;
			GameObject.Find ("Extra_sound_2").GetComponent<AudioSource>().mute = true;

			sound_cont [0].SetActive (true);
			sound_cont [1].SetActive (false);
			sound_cont [2].SetActive (false);
			sound_cont [3].SetActive (false);
		}
		main.SetActive (true);
		// The server request runs in the coroutine's first step, before its only yield. It
		// therefore runs during Awake's StartCoroutine call rather than across frames.
		StartCoroutine(check());
	}

	/// <summary>
	/// Posts the app name, platform, language and distribution channel, then reads flags from the
	/// JSON reply. Each "ON" value sets its static flag, and key3 replaces the default when
	/// present.
	/// </summary>
	private IEnumerator check() {
		HttpClient.HttpClients httpClient = new HttpClient.HttpClients ();
		Dictionary<string,string> data = new Dictionary<string,string> ();
		
		string channel=U8SDKInterface.Instance.GetChannel();
		Debug.Log("alex 获取渠道的值"+channel);
		data.Add("appName","idol");
        data.Add("platform","android");
        data.Add("language","chinese");
        data.Add("channel",channel);
        HttpClient.ResultResponse response = httpClient.OpenPostUrl("http://203.0.113.10:8080/zalrelixstudio/zalrelix/cross",null,data);
        string resultString = response.GetContent ("utf-8").ToString ();
        Debug.Log ("数据解析：" + resultString);
        result = httpClient.JsonToDict (resultString);
        // A resultCode other than 0 leaves every flag and key3 untouched. The parse and the
        // dictionary lookups expect each named field to be in the reply.
        int resultCode = int.Parse(result["resultCode"]);
        if(resultCode == 0){
        	string adState_val = result["adState"];
        	string purchaseState_val = result["purchaseState"];
        	string key1_val = result["key1"];
        	string key2_val = result["key2"];
        	string key3_val= result["key3"];
        	if(adState_val == "ON"){
        		adState = true;
               }
               if(purchaseState_val == "ON"){
                   purchaseState = true;
               }
               if(key1_val == "ON"){
                   key1 = true;
               }
               if(key2_val == "ON"){
                   key2 = true;
               }
               // Both conditions must hold for key3 to be replaced.
               if(key3_val != string.Empty&&key3_val !=null){
               key3 =key3_val;
               }
           
        }
        yield return null;
	}

	public void ShowLoadingPage() {
		Loading.SetActive(true);
	}

	public void HideLoadingPage() {
		Loading.SetActive(false);
	}

	/// <summary>
	/// Left empty, so connection results from outside callers change nothing here.
	/// </summary>
	public void HandleConnectSuccess() {
		
	}
	
	public void HandleConnectFailure() {
		
	}

	/// <summary>
	/// Records a trophy for a random idol of the current group. The fields are joined with '/': a
	/// leading 0, the sport number, a random value from 0 to 3, year, month, group name and idol
	/// number.
	/// </summary>
	public void TestTrophy(){

		string group_name = PlayerPrefs.GetString ("GroupName_" + IdolGroup.NowGroup_N);

		int NumofIdols_ = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);

		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// NumofIdols_ - 1. An empty group gives the range (0, 0), which returns 0.
		int Random_Idol = UnityEngine.Random.Range (0, NumofIdols_);

		int Idol_num = int.Parse (setIdolsinOffice.Idol_Numbers [Random_Idol]);

		string info = "0" + "/" + AhYukDae_Select.Sports_N + "/" + UnityEngine.Random.Range (0, 4) + "/" + date_controll.year + "/" + date_controll.month + "/" + group_name + "/" + Idol_num;


		// The trophy is stored at the current count before the count is increased. With
		// NumofTrophy 3, the info goes to "TrophyInfo3" and the saved count becomes 4.
		PlayerPrefs.SetString("TrophyInfo" + Trophy_controll.NumofTrophy,info);

		Trophy_controll.NumofTrophy++;

		PlayerPrefs.SetInt ("NumofTrophy", Trophy_controll.NumofTrophy);

	}

	/// <summary>
	/// Restores the whole main screen. The order matters: the HP button and office come first, then
	/// notices, and the Get_* loaders must run before the time_first_check comparisons further down
	/// that depend on them.
	/// </summary>
	public void Start(){

		string leader_n = PlayerPrefs.GetString ("Leader_N" + IdolGroup.NowGroup_N);
		DebugExtension.DebugLog ("Sdfsdf" + leader_n);

		NotificationOpened = false;
		// Must be set before anything reaches SetFalse_Train_Btn, which calls back into this
		// instance.
		_Main_controll2 = gameObject.GetComponent<Main_controll> ();
		Notice.gameObject.SetActive (false);

		SetImgHPBtn ();
		open_Office ();

		notice_int = PlayerPrefs.GetInt ("notice_int_17");

		SetInvenNotice ();
		concert_respwan ();

		Producing_controll.ProducingNow = PlayerPrefs.GetInt ("ProducingNow");

		// State 3 means an album is ready to sell. The sell popup is spawned only if one is not
		// already in the scene.
		if (Producing_controll.ProducingNow == 3 && !GameObject.Find ("Album_sell(Clone)")) {
			_child2 = (GameObject)Resources.Load ("Prefab/Album_sell");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/Album_sell"));
			_child.transform.SetParent (GameObject.Find ("_Album_sell").transform); 
			_child.transform.localPosition = new Vector3 (-1.1765f, -163f, 0);
			_child.transform.localScale = _child2.transform.localScale;
		}

		Invoke_QuestPlayTime ();
		SetQuestNotice ();
		SetProducingNow ();

		int cat_love = PlayerPrefs.GetInt ("cat_love");

		// The random "go to living" prompt is scheduled only while cat_love is below 100.
		if (cat_love < 100) {
			Random_SetGotoLiving ();
		}

		time_int = PlayerPrefs.GetInt ("time_int");

		// A cooldown saved as above zero resumes counting right away.
		if (time_int > 0) {
			InvokeRepeating ("concert_time_check", 0f, 1f);
		}

		MailNotice_Controll ();
		SetTipText ();

		GetFancySHOP_Time ();
		Get_CASH_1_Time ();
		Get_CASH_2_Time ();
		Get_CASH_3_Time ();
		Get_CASH_4_Time ();
		Get_CAST_Time ();

		// A first-check flag of 0 means the product timer has never started. It is given 1800
		// seconds, and the flag is saved as 1 so this happens only once.
		if (FancyShop.time_first_check_product_1 == 0) {
			FancyShop.event_time_product_1 = 1800;
			PlayerPrefs.SetInt ("time_first_check_product_1", 1);
		}

		if (FancyShop.time_first_check_product_2 == 0) {
			FancyShop.event_time_product_2 = 1800;
			PlayerPrefs.SetInt ("time_first_check_product_2", 1);
		}

		// For each cash item, flag 0 starts the timer at 300 seconds without running it, and flag
		// 1 resumes the per-second countdown. Flag 2 (expired) does neither, which leaves the
		// item's badge state to SetGemsNotice.
		if (cashshop_controll.time_first_check_Cash_1 == 0) {
			cashshop_controll.event_time_Cash_1 = 300;
		}
		if (cashshop_controll.time_first_check_Cash_1 == 1) {
			RepeatCount_CASH_1_Time ();
		}

		if (cashshop_controll.time_first_check_Cash_2 == 0) {
			cashshop_controll.event_time_Cash_2 = 300;
		}
		if (cashshop_controll.time_first_check_Cash_2 == 1) {
			RepeatCount_CASH_2_Time ();
		}

		if (cashshop_controll.time_first_check_Cash_3 == 0) {
			cashshop_controll.event_time_Cash_3 = 300;
		}
		if (cashshop_controll.time_first_check_Cash_3 == 1) {
			RepeatCount_CASH_3_Time ();
		}

		if (cashshop_controll.time_first_check_Cash_4 == 0) {
			cashshop_controll.event_time_Cash_4 = 300;
		}
		if (cashshop_controll.time_first_check_Cash_4 == 1) {
			RepeatCount_CASH_4_Time ();
		}

		// The casting timer follows the same flag scheme with a 600-second first value.
		if (casting_controll.time_first_check_Casting == 0) {
			casting_controll.event_time_Casting = 600;
		}
		if (casting_controll.time_first_check_Casting == 1) {
			RepeatCount_CAST_Time ();
		}

		RepeatCountFancyTime ();
		RepeatDQTime ();
		MakeZeroCONCEPTpoint ();

		PetPoint_9 = PlayerPrefs.GetInt ("PetPoint_9", 0);
		InvokeRepeating ("Count100hours", 0f, 1f);

		int reward_times = PlayerPrefs.GetInt ("Tq_main_reward_Times", 1);
		int first_once = PlayerPrefs.GetInt ("FirstOnce", 0);

		// LastPresent shows the reward card once for players whose saved reward count is above its
		// default of 1. Everyone else is marked with FirstOnce = 1.
		if (reward_times > 1 && first_once == 0) {
			LastPresent ();
		} else {
			PlayerPrefs.SetInt ("FirstOnce", 1);
		}

		// Badges for shop, casting and gems are shown only when Tutorial_N is not 0.
		if (Tutorial_controll.Tutorial_N != 0) {
			SetShopNotice ();
			SetCastingNotice ();
			SetGemsNotice ();
		}
	}

	/// <summary>
	/// Walks every idol of every group and rewrites any cool, cute, pretty or sexy stat at or below
	/// zero as "0". Each stored stat must parse as an integer or int.Parse throws.
	/// </summary>
	public void MakeZeroCONCEPTpoint(){

		manage_company.NumOfGroups = PlayerPrefs.GetInt ("NumOfGroups");

		for (int g = 0; g < manage_company.NumOfGroups; g++) {

			int NumofIdols_ = PlayerPrefs.GetInt ("NumofIdols_" + g);

			for (int i = 0; i < NumofIdols_; i++) {

				string Idol_N = PlayerPrefs.GetString ("Idol_Member_Numbers_" + g + "_" + i);

				string cool = PlayerPrefs.GetString ("Char_N_" + Idol_N + "_cool");
				string cute = PlayerPrefs.GetString ("Char_N_" + Idol_N + "_cute");
				string pretty = PlayerPrefs.GetString ("Char_N_" + Idol_N + "_pretty");
				string sexy = PlayerPrefs.GetString ("Char_N_" + Idol_N + "_sexy");

				if (int.Parse (cool) <= 0) {
					PlayerPrefs.SetString ("Char_N_" + Idol_N + "_cool", "0");
				}
				if (int.Parse (cute) <= 0) {
					PlayerPrefs.SetString ("Char_N_" + Idol_N + "_cute", "0");
				}
				if (int.Parse (pretty) <= 0) {
					PlayerPrefs.SetString ("Char_N_" + Idol_N + "_pretty", "0");
				}
				if (int.Parse (sexy) <= 0) {
					PlayerPrefs.SetString ("Char_N_" + Idol_N + "_sexy", "0");
				}
			}
		}
	}

	/// <summary>
	/// Called once per second by InvokeRepeating from Start, and saves on every tick. At 360000 it
	/// cancels itself, so the stored value stays at 360000 (100 hours).
	/// </summary>
	public void Count100hours(){

		PetPoint_9++;
		PlayerPrefs.SetInt ("PetPoint_9", PetPoint_9);

		if (PetPoint_9 >= 360000) {
			CancelInvoke ("Count100hours");
		}
	}

	/// <summary>
	/// Spawns the reward card under Money_panel and copies the prefab's local position and scale
	/// onto it.
	/// </summary>
	public void LastPresent(){

		GameObject _child_03;
		GameObject _child_02 = (GameObject)Resources.Load ("Prefab/LuckyResultCard");

		_child_03 = (GameObject)Instantiate (Resources.Load ("Prefab/LuckyResultCard"));
		_child_03.transform.SetParent (GameObject.Find ("Money_panel").transform);
		// SetParent keeps the world position by default, so the local position and scale are then
		// reset to the prefab's own values to place the panel correctly.
		_child_03.transform.localPosition = _child_02.transform.localPosition;
		_child_03.transform.localScale = _child_02.transform.localScale;
	}

	public void RepeatDQTime(){
		// Counts down the daily quest limit once per second. open_quest cancels it.
		InvokeRepeating ("CountDQTime", 0f, 1f);
	}

	public void CountDQTime(){
		QUEST.DQ_LimitTime_Sec--;
	}

	public void RepeatCountFancyTime(){
		InvokeRepeating ("CountFancyTime", 0f, 1f);
	}

	/// <summary>
	/// Loads every fancy shop timer and first-check flag. A missing key reads as 0, which Start
	/// treats as never started.
	/// </summary>
	public void GetFancySHOP_Time(){
		FancyShop.time_first_check_product_1 = PlayerPrefs.GetInt ("time_first_check_product_1");
		FancyShop.time_first_check_product_2 = PlayerPrefs.GetInt ("time_first_check_product_2");
		FancyShop.event_time_Clo = PlayerPrefs.GetInt ("event_time_Clo");
		FancyShop.event_time_Hair = PlayerPrefs.GetInt ("event_time_Hair");
		FancyShop.time_first_check_Hair = PlayerPrefs.GetInt ("time_first_check_Hair");
		FancyShop.time_first_check_clo = PlayerPrefs.GetInt ("time_first_check_Clo");
		FancyShop.event_time_product_1 = PlayerPrefs.GetInt ("event_time_product_1");
		FancyShop.event_time_product_2 = PlayerPrefs.GetInt ("event_time_product_2");
	}

	/// <summary>
	/// One-second tick for the four fancy shop timers, which are saved after each tick. Product
	/// timers reset to 1800 at exactly 0 and clear their stored random product. Clothes and hair
	/// reset to 300 and mark their first-check flag as 2.
	/// </summary>
	public void CountFancyTime(){

		FancyShop.event_time_Clo--;
		FancyShop.event_time_Hair--;
		FancyShop.event_time_product_1--;
		FancyShop.event_time_product_2--;

		if (FancyShop.event_time_product_1 == 0) {
			FancyShop.event_time_product_1 = 1800;
			PlayerPrefs.SetInt ("RanProduct_1", 0);
		}

		if (FancyShop.event_time_product_2 == 0) {
			FancyShop.event_time_product_2 = 1800;
			PlayerPrefs.SetInt ("RanProduct_2_", 0);
		}

		if (FancyShop.event_time_Clo == 0) {
			FancyShop.event_time_Clo = 300;
			PlayerPrefs.SetInt ("time_first_check_Clo", 2);
		}

		if (FancyShop.event_time_Hair == 0) {
			FancyShop.event_time_Hair = 300;
			PlayerPrefs.SetInt ("time_first_check_Hair", 2);
		}

		PlayerPrefs.SetInt ("event_time_Clo", FancyShop.event_time_Clo);
		PlayerPrefs.SetInt ("event_time_Hair", FancyShop.event_time_Hair);
		PlayerPrefs.SetInt ("event_time_product_1", FancyShop.event_time_product_1);
		PlayerPrefs.SetInt ("event_time_product_2", FancyShop.event_time_product_2);
	}

	public void Get_CASH_1_Time(){
		cashshop_controll.time_first_check_Cash_1 = PlayerPrefs.GetInt ("time_first_check_Cash_1");
		cashshop_controll.event_time_Cash_1 = PlayerPrefs.GetInt ("event_time_Cash_1");
	}

	public void RepeatCount_CASH_1_Time(){
		InvokeRepeating ("Count_CASH_1_Time", 0f, 1f);
	}

	/// <summary>
	/// Counts down cash item 1 once per second, saving each tick. At 0 or below it marks the flag 2
	/// and refreshes the gems badge. It keeps running past 0 until a cash shop opener cancels it.
	/// </summary>
	public void Count_CASH_1_Time(){

		cashshop_controll.event_time_Cash_1--;
		PlayerPrefs.SetInt ("event_time_Cash_1", cashshop_controll.event_time_Cash_1);

		if (cashshop_controll.event_time_Cash_1 <= 0) {
			PlayerPrefs.SetInt ("time_first_check_Cash_1", 2);
			SetGemsNotice ();
		}
	}

	public void Get_CASH_2_Time(){
		cashshop_controll.time_first_check_Cash_2 = PlayerPrefs.GetInt ("time_first_check_Cash_2");
		cashshop_controll.event_time_Cash_2 = PlayerPrefs.GetInt ("event_time_Cash_2");
	}

	public void RepeatCount_CASH_2_Time(){
		InvokeRepeating ("Count_CASH_2_Time", 0f, 1f);
	}

	public void Count_CASH_2_Time(){

		cashshop_controll.event_time_Cash_2--;
		PlayerPrefs.SetInt ("event_time_Cash_2", cashshop_controll.event_time_Cash_2);

		if (cashshop_controll.event_time_Cash_2 <= 0) {
			PlayerPrefs.SetInt ("time_first_check_Cash_2", 2);
			SetGemsNotice ();
		}
	}

	public void Get_CASH_3_Time(){
		cashshop_controll.time_first_check_Cash_3 = PlayerPrefs.GetInt ("time_first_check_Cash_3");
		cashshop_controll.event_time_Cash_3 = PlayerPrefs.GetInt ("event_time_Cash_3");
	}

	public void RepeatCount_CASH_3_Time(){
		InvokeRepeating ("Count_CASH_3_Time", 0f, 1f);
	}

	public void Count_CASH_3_Time(){

		cashshop_controll.event_time_Cash_3--;
		PlayerPrefs.SetInt ("event_time_Cash_3", cashshop_controll.event_time_Cash_3);

		if (cashshop_controll.event_time_Cash_3 <= 0) {
			PlayerPrefs.SetInt ("time_first_check_Cash_3", 2);
			SetGemsNotice ();
		}
	}

	public void Get_CASH_4_Time(){
		cashshop_controll.time_first_check_Cash_4 = PlayerPrefs.GetInt ("time_first_check_Cash_4");
		cashshop_controll.event_time_Cash_4 = PlayerPrefs.GetInt ("event_time_Cash_4");
	}

	public void RepeatCount_CASH_4_Time(){
		InvokeRepeating ("Count_CASH_4_Time", 0f, 1f);
	}

	public void Count_CASH_4_Time(){

		cashshop_controll.event_time_Cash_4--;
		PlayerPrefs.SetInt ("event_time_Cash_4", cashshop_controll.event_time_Cash_4);

		if (cashshop_controll.event_time_Cash_4 <= 0) {
			PlayerPrefs.SetInt ("time_first_check_Cash_4", 2);
			SetGemsNotice ();
		}
	}

	public void Get_CAST_Time(){
		casting_controll.time_first_check_Casting = PlayerPrefs.GetInt ("time_first_check_Casting");
		casting_controll.event_time_Casting = PlayerPrefs.GetInt ("event_time_Casting");
	}

	public void RepeatCount_CAST_Time(){
		InvokeRepeating ("Count_CAST_Time", 0f, 1f);
	}

	/// <summary>
	/// Counts down the casting timer. On expiry it stores flag 2, and refreshes the casting badge
	/// only outside the tutorial.
	/// </summary>
	public void Count_CAST_Time(){

		casting_controll.event_time_Casting--;
		PlayerPrefs.SetInt ("event_time_Casting", casting_controll.event_time_Casting);

		if (casting_controll.event_time_Casting <= 0) {
			PlayerPrefs.SetInt ("time_first_check_Casting", 2);

			if (Tutorial_controll.Tutorial_N != 0) {
				SetCastingNotice ();
			}
		}
	}

	public void SetTipText(){
		TipText.SetActive (true);
		SetTipTextString ();
	}

	/// <summary>
	/// Picks one of 16 tips from text table rows 1228 to 1243 in the current language. For language
	/// codes "5" and "6" it also hides the two social buttons and widens the tip scroll area.
	/// </summary>
	public void SetTipTextString(){

		int tip_n = UnityEngine.Random.Range (0, 16);
		TipText.GetComponent<Text> ().text = string.Format ("{0}", (string)text_controll.data[1228 + tip_n][setting_controll.lang_int]);

		if (setting_controll.lang_int == "5" || setting_controll.lang_int == "6") {
			fac_btn.SetActive (false);
			tiw_btn.SetActive (false);
			scroll_tip.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1790f, 111f);
			scroll_tip.GetComponent<RectTransform> ().localPosition = new Vector3 (4.2f, -4.8f, 0);
		}
	}

	public void SetFalseTipText(){
		TipText.SetActive (false);
	}

	/// <summary>
	/// Builds a one-mail list whose only mail has number 14, then updates the mail badge from its
	/// saved state.
	/// </summary>
	public void MailNotice_Controll(){

		mail_text.NumofMails = 1;

		mail_text.Info_content = new string[mail_text.NumofMails];
		mail_text.mail_TitleT = new string[mail_text.NumofMails];
		mail_text.GemAmount = new int[mail_text.NumofMails];
		mail_text.MailOwnNumber = new int[mail_text.NumofMails];

		mail_text.MailOwnNumber [0] = 14;

		SetMailNotice ();
	}

	/// <summary>
	/// Mail state 0 (unclaimed, and the default) selects that mail and shows the badge, then stops
	/// scanning. State 1 hides the badge and sets NoAwards.
	/// </summary>
	public void SetMailNotice(){

		for (int i = 0; i < mail_text.NumofMails; i++) {

			int mail_state = PlayerPrefs.GetInt ("Mail_" + mail_text.MailOwnNumber [i], 0);

			if (mail_state == 0) {
				mail_text.SelectedMail_N = i;
				mail_text.NoAwards = false;
				MailNotice.SetActive (true);
				break;
			}

			if (mail_state == 1) {
				mail_text.NoAwards = true;
				MailNotice.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Escape or Q acts as a back key only outside the tutorial and when neither the MAIN nor
	/// COMPANY_LOGO object is present.
	/// </summary>
	public void Update(){

		if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Q)) {

			if (Tutorial_controll.Tutorial_N != 0 && !GameObject.Find ("MAIN") && !GameObject.Find ("COMPANY_LOGO")) {

				// With no panel recorded and no cash shop open, the key opens the quit dialog.
				if (GameOBJ_name == string.Empty && !CashShopOpen) {
					open_GameQuit ();
				} else {
					// "PRODUCING_Undo" closes even if no object has that name. Otherwise the
					// recorded panel must exist in the scene.
					if (GameOBJ_name == "PRODUCING_Undo" || GameObject.Find (GameOBJ_name)) {
						Exit.ExitBtn ();
					}

					// While the cash shop is open, the key also closes when the recorded panel is
					// gone.
					if (!GameObject.Find (GameOBJ_name) && CashShopOpen) {
						Exit.ExitBtn ();
					}
				}
			}
		}

		if (ChangeTipText) {
			// Exact float positions are the two ends of the tip banner's scroll.
			if (TipText.transform.localPosition.x == 1537f) {
				ChangeTipText = false;
			}
		}

		if (!ChangeTipText) {
			if (TipText.transform.localPosition.x == -1537f && text_controll.CallText) {
				SetTipTextString ();
				ChangeTipText = true;
			}
		}
	}

	/// <summary>
	/// Plays the click sound, calls NoEventTrue, and shows the quit dialog under Money_panel.
	/// </summary>
	public static void open_GameQuit(){

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		Event_controller.NoEventTrue ();

		_child2 = (GameObject)Resources.Load("Prefab/GameQuit");
		_child = (GameObject)Instantiate(Resources.Load("Prefab/GameQuit"));
		_child.transform.SetParent(GameObject.Find("Money_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	/// <summary>
	/// concert_chcek_int 1 means a concert result is waiting. The sell popup is spawned and the
	/// schedule button is greyed and disabled. Any other value re-enables and whitens the concert
	/// and schedule buttons.
	/// </summary>
	public void concert_respwan(){

		if(concert_notifi.concert_chcek_int == 1){

			_child2 = (GameObject)Resources.Load("Prefab/Concert_sell");
			_child = (GameObject)Instantiate(Resources.Load("Prefab/Concert_sell"));
			_child.transform.SetParent(GameObject.Find("_Concert_sell").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			GameObject.Find ("schedule").GetComponent<Button> ().enabled = false;
			GameObject.Find ("schedule").GetComponent<Image> ().color = new Color32 (120, 120, 120, 255);
		}else{
			GameObject.Find ("concert").GetComponent<Button> ().enabled = true;
			GameObject.Find ("concert").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("schedule").GetComponent<Button> ().enabled = true;
			GameObject.Find ("schedule").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("schedule_img").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			btn_concert.SetActive(true);
		}
	}

	public static void Random_LuckyBox(){

		InvokeSetLuckyBox ();
	}

	public void Random_SetGotoLiving(){

		// A single random value from 100 to 300 seconds is used both as the first delay and as the
		// repeat period.
		float Start = UnityEngine.Random.Range (100f, 300f);
		InvokeRepeating("InvokeSetGotoLiving",Start,Start);
	}

	public void CanelInvokeSetGotoLiving(){
		CancelInvoke ("InvokeSetGotoLiving");
	}

	/// <summary>
	/// Clears the daily quest badge flag and every daily quest progress value and index key back to
	/// 0.
	/// </summary>
	public static void ResetDqQuest(){

		PlayerPrefs.SetInt ("Quest_Dq", 0);

		PlayerPrefs.SetFloat ("DQ_0_main_pt", 0);
		PlayerPrefs.SetFloat ("DQ_0_schedule_pt", 0);
		PlayerPrefs.SetFloat ("DQ_1_adWatch_pt", 0);
		PlayerPrefs.SetFloat ("DQ_2_luckybox_pt", 0);
		PlayerPrefs.SetFloat ("DQ_3_acess_pt", 0);
		PlayerPrefs.SetFloat ("DQ_4_playtime_pt", 0);
		PlayerPrefs.SetFloat ("DQ_5_Share_pt", 0);

		PlayerPrefs.SetInt ("DQ_0_main_i", 0);
		PlayerPrefs.SetInt ("DQ_0_schedule_i", 0);
		PlayerPrefs.SetInt ("DQ_1_adWatch_i", 0);
		PlayerPrefs.SetInt ("DQ_2_luckybox_i", 0);
		PlayerPrefs.SetInt ("DQ_3_acess_i", 0);
		PlayerPrefs.SetInt ("DQ_4_playtime_i", 0);
		PlayerPrefs.SetInt ("DQ_5_Share_i", 0);

	}

	public void Invoke_QuestPlayTime(){
		Invoke ("QuestPlayTime", 1);
	}
	/// <summary>
	/// Adds one second of play time toward the daily play-time quest and schedules itself again
	/// while progress is under 3600. Reaching 3600 sets the daily quest badge. With progress 3599,
	/// one call saves 3600, which triggers the badge in the same call.
	/// </summary>
	public void QuestPlayTime(){
		QUEST.DQ_4_playtime_pt = PlayerPrefs.GetFloat ("DQ_4_playtime_pt");
		QUEST.DQ_4_playtime_i = PlayerPrefs.GetInt ("DQ_4_playtime_i");

		// An index other than 0 means the quest is already done, so no time is added.
		if (QUEST.DQ_4_playtime_i == 0) {

			if (QUEST.DQ_4_playtime_pt < 3600) {
				QUEST.DQ_4_playtime_pt ++;
				PlayerPrefs.SetFloat ("DQ_4_playtime_pt",QUEST.DQ_4_playtime_pt);
				Invoke_QuestPlayTime ();
			}

			if (QUEST.DQ_4_playtime_pt >= 3600) {
				PlayerPrefs.SetInt ("Quest_Dq", 1);
				SetQuestNotice ();
				CancelInvoke ("QuestPlayTime");
			}
		}

		// If a QUEST panel is open under this object, its play-time display is refreshed.
		foreach(Transform Child in gameObject.transform){
			if (Child.name == "QUEST(Clone)") {
				Child.GetComponent<QUEST> ().SetPlaytimeQuestData ();
				return;
			}
		}
	}

	public void SetQuestNotice(){

		Quest_Tq  = PlayerPrefs.GetInt ("Quest_Tq", 0);
		Quest_Dq  = PlayerPrefs.GetInt ("Quest_Dq", 0);
		Quest_Rq  = PlayerPrefs.GetInt ("Quest_Rq", 0);

		if (Quest_Tq == 1 || Quest_Dq == 1 || Quest_Rq == 1) {
			QuestNotice.SetActive(true);
		}

		// The badge is hidden only when all three flags are 0. Other values leave it unchanged.
		if (Quest_Tq == 0 && Quest_Dq == 0 && Quest_Rq == 0) {
			QuestNotice.SetActive(false);
		}
	}

	public void SetCastingNotice(){
		Debug.Log("alex测试time first："+PlayerPrefs.GetInt ("time_first_check_Casting", 0));
		// Flag 0 (never started) and 2 (expired) both count as a casting reward being ready.
		if (PlayerPrefs.GetInt ("time_first_check_Casting", 0) == 2 || PlayerPrefs.GetInt ("time_first_check_Casting", 0) == 0) {
			CastingNotice.SetActive(true);
		}else{
			CastingNotice.SetActive(false);
		}
	}

	public void SetShopNotice(){
		
		// The shop badge stays until all three starter keys are non-zero.
		if (PlayerPrefs.GetInt ("starter1", 0) == 0 || PlayerPrefs.GetInt ("starter2", 0) == 0 || PlayerPrefs.GetInt ("starter3", 0) == 0) {
			ShopNotice.SetActive(true);
		}else{
			ShopNotice.SetActive(false);
		}
	}

	public void SetGemsNotice(){
		// The gems badge shows if any of the four cash items has flag 0 or 2. It hides only when
		// all four are at 1, meaning counting.
		if (PlayerPrefs.GetInt ("time_first_check_Cash_1", 0) == 2|| PlayerPrefs.GetInt ("time_first_check_Cash_1", 0) == 0|| 
			PlayerPrefs.GetInt ("time_first_check_Cash_2", 0) == 2|| PlayerPrefs.GetInt ("time_first_check_Cash_2", 0) == 0|| 
			PlayerPrefs.GetInt ("time_first_check_Cash_3", 0) == 2|| PlayerPrefs.GetInt ("time_first_check_Cash_3", 0) == 0|| 
			PlayerPrefs.GetInt ("time_first_check_Cash_4", 0) == 2|| PlayerPrefs.GetInt ("time_first_check_Cash_4", 0) == 0) {
			GemsNotice.SetActive(true);
		}else{
			GemsNotice.SetActive(false);
		}
	}

	/// <summary>
	/// Gender "m" or "f" selects which fancy shop inventory flag applies. A set flag shows the
	/// badge and returns.
	/// </summary>
	public void SetInvenNotice(){
		String gender = PlayerPrefs.GetString ("Group_Gender_" + IdolGroup.NowGroup_N);
		RandomShop.S_InvenNotice = PlayerPrefs.GetInt ("S_InvenNotice");

		if (gender == "m") {

			FancyShop.InvenNotice_m = PlayerPrefs.GetInt ("InvenNotice_m");
			if (FancyShop.InvenNotice_m == 1) {
				InventoryNotice.SetActive (true);
				return;
			} else {
				InventoryNotice.SetActive (false);
			}
		}
		if (gender == "f") {

			FancyShop.InvenNotice_f = PlayerPrefs.GetInt ("InvenNotice_f");

			if (FancyShop.InvenNotice_f == 1) {
				InventoryNotice.SetActive (true);
				return;
			} else {
				InventoryNotice.SetActive (false);
			}
		}



		// When the gender flag is not set, this random shop flag decides last and can override the
		// hide from above.
		if (RandomShop.S_InvenNotice == 1) {
			InventoryNotice.SetActive (true);
		} else {
			InventoryNotice.SetActive (false);
		}
	}

	/// <summary>
	/// Clears the idol selection, hides every non-PET idol arrow in the office and home groups, and
	/// destroys any training buttons. Each destroyed button also hides the HP buttons through the
	/// scene instance.
	/// </summary>
	public static void SetFalse_Train_Btn(){

		if (Select_IdolInOffice.Me_Selected) {
			Select_IdolInOffice.Me_Selected = false;
		}

		if (GameObject.Find ("Idols_grp")) {
			foreach (Transform child in GameObject.Find ("Idols_grp").transform) {
				if (child.name != "PET") {
					child.GetComponent<Select_IdolInOffice> ().Arrow.SetActive (false);
				}
			}

			foreach (Transform child in GameObject.Find ("Train_Btns").transform) {
					if (child != null) {
						Destroy (child.gameObject);
						_Main_controll2.SetFalseHPBtn ();
					}
			}
		}

		if (GameObject.Find ("HOMEIdols_grp")) {
			foreach (Transform child in GameObject.Find ("HOMEIdols_grp").transform) {
				if (child.name != "PET") {
					child.GetComponent<Select_IdolInOffice> ().Arrow.SetActive (false);
				}
			}
		}
	}

	public static void Attendance_open(){

		if (Tutorial_controll.Tutorial_N != 0) {
			Event_controller.NoEventTrue ();

			_child2 = (GameObject)Resources.Load ("Prefab/ATTENDANCE");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/ATTENDANCE"));
			_child.transform.SetParent (GameObject.Find ("Money_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;
		}
	}

	/// <summary>
	/// Opens the concert panel. In the tutorial this happens only at step 87.
	/// </summary>
	public void concert_open(){
		

		GPGS_controll.Btn_Leaderboard ();

		if (GameObject.Find ("event_get_hair(Clone)")) {
			GameObject.Find ("event_get_hair(Clone)").GetComponent<Event_get_hair>().close();
		}

		produ_concert_sell_controll ();

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();


		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 87) {
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();

			Event_controller.NoEventTrue ();

			_child2 = (GameObject)Resources.Load ("Prefab/CONCERT");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/CONCERT"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}

		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);

		// HPCheck becomes true as soon as the loop runs once, so any group with at least one idol
		// opens the panel. With no idols, the field keeps its earlier value.
		if( Tutorial_controll.Tutorial_N != 0 ){
			for (int i = 0; i < NumofIdols; i++) {

				string Idol_N = setIdolsinOffice.Idol_Numbers [i];

				float Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_" + Idol_N);
				float Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + Idol_N);

				HPCheck = true;


			}
			if (HPCheck) {
				Event_controller.NoEventTrue ();

				_child2 = (GameObject)Resources.Load ("Prefab/CONCERT");
				_child = (GameObject)Instantiate (Resources.Load ("Prefab/CONCERT"));
				_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
				_child.transform.localPosition = _child2.transform.localPosition;
				_child.transform.localScale = _child2.transform.localScale;

				SetFalse_Train_Btn ();
			}
		}
	}

	/// <summary>
	/// Starts a 180-second concert cooldown. concert_time_start_2 starts a 300-second one.
	/// </summary>
	public void concert_time_start(){
		time_int = 180;
		InvokeRepeating("concert_time_check", 0f, 1f);
	}

	public void concert_time_start_2(){
		time_int = 300;
		InvokeRepeating ("concert_time_check", 0f, 1f);
	}

	/// <summary>
	/// Called each second. It greys and disables the concert button, decrements time_int, and shows
	/// it as minutes:seconds. At 0 it stops itself and restores the button and label.
	/// </summary>
	public void concert_time_check(){

		if (time_int > 0) {
			GameObject.Find ("concert").GetComponent<Image> ().color = new Color32(120,120,120,255);
			GameObject.Find ("concert").GetComponent<Button> ().enabled = false;

			concert_cool_time.GetComponent<Text> ().resizeTextForBestFit = false; 
			concert_cool_time.GetComponent<Text> ().fontSize = 60;


			time_int--;

			int number_01;
			int number_02;
			int number_03;

			// With 179 left: 179 / 60 = 2 minutes, 179 - 120 = 59 seconds, split into digits 5 and
			// 9, giving "02:59".
			number_01 = time_int / 60;
			number_02 = time_int - (number_01 * 60);
			number_03 = number_02 / 10;

			int number_04;

			number_04 = number_02 % 10;


			// Only a value of exactly 600 is shown without the leading zero.
			if (time_int == 600) {
				concert_cool_time.text =  string.Format ( number_01.ToString () + ":" + number_03.ToString () + number_04.ToString (), "");
			} else {
				concert_cool_time.text =  "0" + string.Format ( number_01.ToString () + ":" + number_03.ToString () + number_04.ToString (), "");
			}

			PlayerPrefs.SetInt("time_int", time_int);
		}

		if (time_int == 0) {
			concert_cool_time.GetComponent<Text> ().resizeTextForBestFit = true;

			CancelInvoke ("concert_time_check");
			GameObject.Find ("concert").GetComponent<Button> ().enabled = true;
			concert_cool_time.text =  string.Format("{0}", (string)text_controll.data[6][setting_controll.lang_int]);

			GameObject.Find ("concert").GetComponent<Image> ().color = new Color32(255,255,255,255);

			concert_cool_time.GetComponent<Text> ().fontSize = 70;
		}
	}

	/// <summary>
	/// Spawns the office panel under Office_Parent and stores it in OFFICE_OBj for the HP buttons.
	/// </summary>
	public void open_Office(){
	
		produ_concert_sell_controll ();

		_child2 = (GameObject)Resources.Load ("Prefab/OFFICE");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/OFFICE"));
		_child.transform.SetParent (GameObject.Find ("Office_Parent").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;

		OFFICE_OBj = _child;
	}

	/// <summary>
	/// Stops the daily quest countdown before showing the quest panel.
	/// </summary>
	public void open_quest(){
		CancelInvoke ("CountDQTime");

		produ_concert_sell_controll ();

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		if (Tutorial_controll.Tutorial_N != 0) {
			Event_controller.NoEventTrue ();

			_child2 = (GameObject)Resources.Load ("Prefab/QUEST");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/QUEST"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}
	}

	/// <summary>
	/// At tutorial step 8 it opens the manage panel, moves the tutorial arrow and advances the
	/// tutorial. Outside the tutorial it opens the panel directly.
	/// </summary>
	public void open_manage(){

		produ_concert_sell_controll ();

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 8) {
			Event_controller.NoEventTrue ();

			_child2 = (GameObject)Resources.Load ("Prefab/MANAGE");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/MANAGE"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform);
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();

			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (-691, 945, 0);
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
		}

		if (Tutorial_controll.Tutorial_N != 0) {
			Event_controller.NoEventTrue ();

			_child2 = (GameObject)Resources.Load ("Prefab/MANAGE");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/MANAGE"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform);
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}
	}

	/// <summary>
	/// Pauses all four cash timers while the shop is open and sets cash_shop_N to 1 for the money
	/// tab. It disables the three top currency buttons so the shop cannot be opened twice.
	/// </summary>
	public void open_cashshop_money(){

		produ_concert_sell_controll ();

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		if (Tutorial_controll.Tutorial_N != 0) {
			CancelInvoke ("Count_CASH_1_Time");
			CancelInvoke ("Count_CASH_2_Time");
			CancelInvoke ("Count_CASH_3_Time");
			CancelInvoke ("Count_CASH_4_Time");

			Event_controller.NoEventTrue ();
			cashshop_controll.cash_shop_N = 1;
			_child2 = (GameObject)Resources.Load ("Prefab/CASH_SHOP");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/CASH_SHOP"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			GameObject.Find ("bbtn_money").GetComponent<Button> ().enabled = false;
			GameObject.Find ("bbtn_gam").GetComponent<Button> ().enabled = false;
			GameObject.Find ("bbtn_pinkgam").GetComponent<Button> ().enabled = false;

			SetFalse_Train_Btn ();
		}

	}

	public void open_cashshop_money_2(){

		open_cashshop_money ();
	}

	/// <summary>
	/// Same as open_cashshop_money, but for tab 2.
	/// </summary>
	public void open_cashshop_gamstone(){

		produ_concert_sell_controll ();

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		if (Tutorial_controll.Tutorial_N != 0) {
			CancelInvoke ("Count_CASH_1_Time");
			CancelInvoke ("Count_CASH_2_Time");
			CancelInvoke ("Count_CASH_3_Time");
			CancelInvoke ("Count_CASH_4_Time");

			Event_controller.NoEventTrue ();
			cashshop_controll.cash_shop_N = 2;
			_child2 = (GameObject)Resources.Load ("Prefab/CASH_SHOP");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/CASH_SHOP"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;


			GameObject.Find ("bbtn_money").GetComponent<Button> ().enabled = false;
			GameObject.Find ("bbtn_gam").GetComponent<Button> ().enabled = false;
			GameObject.Find ("bbtn_pinkgam").GetComponent<Button> ().enabled = false;

			SetFalse_Train_Btn ();
		}
	}

	public void open_cashshop_gamstone_2(){
		open_cashshop_gamstone ();
	}

	/// <summary>
	/// Same as open_cashshop_money, but for tab 3.
	/// </summary>
	public void open_cashshop_pinkgamstone(){

		produ_concert_sell_controll ();

		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		if (Tutorial_controll.Tutorial_N != 0) {
			CancelInvoke ("Count_CASH_1_Time");
			CancelInvoke ("Count_CASH_2_Time");
			CancelInvoke ("Count_CASH_3_Time");
			CancelInvoke ("Count_CASH_4_Time");

			Event_controller.NoEventTrue ();
			cashshop_controll.cash_shop_N = 3;
			_child2 = (GameObject)Resources.Load ("Prefab/CASH_SHOP");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/CASH_SHOP"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			GameObject.Find ("bbtn_money").GetComponent<Button> ().enabled = false;
			GameObject.Find ("bbtn_gam").GetComponent<Button> ().enabled = false;
			GameObject.Find ("bbtn_pinkgam").GetComponent<Button> ().enabled = false;

			SetFalse_Train_Btn ();
		}
	}

	public void open_cashshop_pinkgamstone_2(){

		open_cashshop_pinkgamstone ();
	}


	/// <summary>
	/// Settings open under Money_panel and only outside the tutorial. There the click sound and
	/// popup closing are skipped too.
	/// </summary>
	public void open_setting(){

		if (Tutorial_controll.Tutorial_N != 0) {
			produ_concert_sell_controll ();

			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

			Event_controller.NoEventTrue ();
			_child2 = (GameObject)Resources.Load ("Prefab/SETTING");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/SETTING"));
			_child.transform.SetParent (GameObject.Find ("Money_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}
	}

	public static void open_notice(){

		if (Tutorial_controll.Tutorial_N != 0) {
			Event_controller.NoEventTrue ();
			_child2 = (GameObject)Resources.Load ("Prefab/NOTICE");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/NOTICE"));
			_child.transform.SetParent (GameObject.Find ("Money_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}
	}

	/// <summary>
	/// Stops the fancy shop tick once the shop is open.
	/// </summary>
	public void open_shop_2(){

		produ_concert_sell_controll ();

		open_shop ();
		CancelInvoke ("CountFancyTime");
		GPGS_controll.Btn_Leaderboard ();
	}

	/// <summary>
	/// The furniture inventory opens only outside the tutorial and when the company level is at
	/// least 10.
	/// </summary>
	public void open_interior(){

		if (Tutorial_controll.Tutorial_N != 0 && Company_controll.Company_Lv >= 10) {

			_child2 = (GameObject)Resources.Load ("Prefab/INVENTORY_FURNI");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/INVENTORY_FURNI"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

		}
	}

	/// <summary>
	/// Opens the shop. During the tutorial this happens only at step 30, which also advances the
	/// tutorial.
	/// </summary>
	public static void open_shop(){
		
		
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 30) {
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
			Event_controller.NoEventTrue ();

			_child2 = (GameObject)Resources.Load ("Prefab/SHOP");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/SHOP"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}

		if (Tutorial_controll.Tutorial_N != 0) {
			Event_controller.NoEventTrue ();
			_child2 = (GameObject)Resources.Load ("Prefab/SHOP");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/SHOP"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}
	}

	public void open_mail2(){
		
		produ_concert_sell_controll ();

		open_mail ();
	}

	public static void open_mail(){

		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		if (Tutorial_controll.Tutorial_N != 0) {
			Event_controller.NoEventTrue ();
			_child2 = (GameObject)Resources.Load ("Prefab/MAIL");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/MAIL"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}
	}

	/// <summary>
	/// At tutorial step 4 it opens casting, moves the arrow and advances the tutorial. Outside the
	/// tutorial it also pauses the casting timer while the panel is open.
	/// </summary>
	public void open_casting(){

		produ_concert_sell_controll ();

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 4) {
			Event_controller.NoEventTrue ();
			_child2 = (GameObject)Resources.Load ("Prefab/CASTING");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/CASTING"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();

			GameObject.Find ("Tuto_arrow(Clone)").transform.localPosition = new Vector3 (-298, 624, 0);
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
		}

		if (Tutorial_controll.Tutorial_N != 0) {
			CancelInvoke ("Count_CAST_Time");

			Event_controller.NoEventTrue ();
			_child2 = (GameObject)Resources.Load ("Prefab/CASTING");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/CASTING"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;

			SetFalse_Train_Btn ();
		}

		CancelInvoke ("CountSSTime");
	}

	/// <summary>
	/// Opens the schedule only if every idol in the group has more than 30% HP. The first idol at
	/// or below that shows the "No_HP" notice and returns. HP 25 with max 100 gives 25 &lt;= 30,
	/// which blocks.
	/// </summary>
	public void open_schedule2(){
		
		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
		GPGS_controll.Btn_Leaderboard ();
		produ_concert_sell_controll ();

		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 58) {
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();

			Event_controller.NoEventTrue ();

			for( int i = 0; i < NumofIdols; i++ ){

				string Idol_N = setIdolsinOffice.Idol_Numbers[i];

				float Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_" + Idol_N);
				float Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + Idol_N);

				if (Idol_HP <= Idol_HPmax * 0.3f) {

					_child2 = (GameObject)Resources.Load ("Prefab/SCHE_NOTIFI");
					_child = (GameObject)Instantiate (Resources.Load ("Prefab/SCHE_NOTIFI"));
					// All_HPBtn looks for this name to choose which not-enough-money notice to
					// show.
					_child.name = "No_HP";
					_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
					_child.transform.localPosition = _child2.transform.localPosition;
					_child.transform.localScale = _child2.transform.localScale;

					HPCheck = false;
					return;

				} else {
					HPCheck = true;
				}
			}

			if (HPCheck) {
				open_schedule ();
			}
		}

		if (Tutorial_controll.Tutorial_N != 0) {

			NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);

			Event_controller.NoEventTrue ();

			for (int i = 0; i < NumofIdols; i++) {

				string Idol_N = setIdolsinOffice.Idol_Numbers [i];

				float Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_" + Idol_N);
				float Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + Idol_N);

				if (Idol_HP <= Idol_HPmax * 0.3f) {

					_child2 = (GameObject)Resources.Load ("Prefab/SCHE_NOTIFI");
					_child = (GameObject)Instantiate (Resources.Load ("Prefab/SCHE_NOTIFI"));
					_child.name = "No_HP";
					_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
					_child.transform.localPosition = _child2.transform.localPosition;
					_child.transform.localScale = _child2.transform.localScale;

					HPCheck = false;
					return;

				} else {
					HPCheck = true;
				}
			}

			if (HPCheck) {
				open_schedule ();
			}
		}
	}

	/// <summary>
	/// Spawns the schedule panel. During the tutorial it moves the tutorial's gray overlay inside
	/// that panel.
	/// </summary>
	public static void open_schedule(){

		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		Event_controller.NoEventTrue ();

		_child2 = (GameObject)Resources.Load ("Prefab/SCHEDULE");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/SCHEDULE"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;

		SetFalse_Train_Btn ();

		if (Tutorial_controll.Tutorial_N == 0) {
			TUTORIAL tutorial_script = GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ();
			tutorial_script.Gray_panel.transform.SetParent (GameObject.Find ("SCHEDULE(Clone)").transform);
		}
	}

	/// <summary>
	/// Producing state 0 opens a new production and clears the saved concept, topic and title.
	/// State 2 opens the finished album. During the tutorial only steps 50 and 73 do either.
	/// </summary>
	public void open_Producing2(){
		
		produ_concert_sell_controll ();

		GPGS_controll.Btn_Leaderboard ();
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		if (Tutorial_controll.Tutorial_N == 0) {

			if (TUTORIAL.Tuto_Step_N == 50) {//open_producing
				GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();

				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (787, 553, 0);
				Event_controller.NoEventTrue ();

				Producing_controll.ProducingNow = PlayerPrefs.GetInt ("ProducingNow");

				if (Producing_controll.ProducingNow == 0) {
					open_Producing ();
					PlayerPrefs.SetString ("concetp_string", null);
					PlayerPrefs.SetInt ("topic_select_N", 0);
					PlayerPrefs.SetInt ("title_N", 0);
				} 
			}


			if (TUTORIAL.Tuto_Step_N == 73) {//open_producing_done

				GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();

				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (787, 553, 0);
				Event_controller.NoEventTrue ();

				Producing_controll.ProducingNow = PlayerPrefs.GetInt ("ProducingNow");

				if (Producing_controll.ProducingNow == 2) {
					open_producing_done ();
				} 
			}
		}

		if (Tutorial_controll.Tutorial_N != 0) {
			Event_controller.NoEventTrue ();

			Producing_controll.ProducingNow = PlayerPrefs.GetInt ("ProducingNow");

			if (Producing_controll.ProducingNow == 0) {
				open_Producing ();
				PlayerPrefs.SetString ("concetp_string", null);
				PlayerPrefs.SetInt ("topic_select_N", 0);
				PlayerPrefs.SetInt ("title_N", 0);
			} 


			if (Producing_controll.ProducingNow == 2) {
				open_producing_done ();
			} 
		}
	}

	/// <summary>
	/// Sets the producing button for the saved state. 0 means ready to start, 1 means in progress
	/// with a countdown, 2 means the album is done, and 3 means it is already made and waiting to
	/// sell.
	/// </summary>
	public void SetProducingNow(){

		Producing_controll.ProducingNow = PlayerPrefs.GetInt ("ProducingNow");

		if (Producing_controll.ProducingNow == 0) {
			GameObject.Find ("producing").GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Image 6");
			producing_CD.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Chartbuster_2");

			ProducingBtn.GetComponent<Button> ().enabled = true;
			ProducingBtn.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			ProducingTime_t.text =  string.Format("{0}", (string)text_controll.data[4][setting_controll.lang_int]);

			// The countdown is zeroed and any pending tick is cancelled, so idle state has no
			// timer running.
			PlayerPrefs.SetInt("Producing_Sec", 0);
			CancelInvoke ("Minus_Second");

		}
		if (Producing_controll.ProducingNow == 1) {
			GameObject.Find ("producing").GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Image 6");
			producing_CD.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Image 6");

			ProducingBtn.GetComponent<Button> ().enabled = false;
			ProducingTime_t.GetComponent<Text> ().resizeTextForBestFit = false;
			ProducingTime_t.GetComponent<Text> ().fontSize = 60;
			ProducingBtn.GetComponent<Image> ().color = new Color32 (131, 131, 131, 255);

			// Resumes the countdown straight away.
			Minus_Second ();
		}
		if (Producing_controll.ProducingNow == 2) {
			GameObject.Find ("producing").GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/producing");
			producing_CD.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Image 6");

			ProducingBtn.GetComponent<Button> ().enabled = true;
			ProducingBtn.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			ProducingTime_t.text =  string.Format("{0}", (string)text_controll.data[484][setting_controll.lang_int]);//ALBUM DONE!!

		}
		if (Producing_controll.ProducingNow == 3) {
			GameObject.Find ("producing").GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Image 6");
			producing_CD.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/Image 6");
			ProducingBtn.GetComponent<Image> ().color = new Color32 (131, 131, 131, 255);
			GameObject.Find ("producing").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_7");


			ProducingBtn.GetComponent<Button> ().enabled = false;
			ProducingTime_t.text =  string.Format("{0}", (string)text_controll.data[464][setting_controll.lang_int]);//Already Made

		}
	}

	public void Invoke_Minus_Second(){
		Invoke ("Minus_Second", 1);
	}
	/// <summary>
	/// Reads the saved seconds and decrements them while they are between 1 and 60, scheduling
	/// another tick each time. At 9 the label shows "00:09", at 12 it shows "00:12". At 0 it saves
	/// state 2 and rebuilds the button through SetProducingNow.
	/// </summary>
	public void Minus_Second(){

		Producing_Sec = PlayerPrefs.GetInt("Producing_Sec");

		if (Producing_Sec > 0 && Producing_Sec <= 60) {

			Producing_Sec--;
			PlayerPrefs.SetInt("Producing_Sec", Producing_Sec);

			Invoke_Minus_Second ();

			if (Producing_Sec >= 10) {
				ProducingTime_t.text =  string.Format("00:{0}", Producing_Sec);
			}

			if (Producing_Sec < 10) {
				ProducingTime_t.text =  string.Format("00:0{0}", Producing_Sec);
			}
		}

		if (Producing_Sec <= 0) {
			PlayerPrefs.SetInt("Producing_Sec", 0);
			ProducingTime_t.text =  string.Format("{0}", (string)text_controll.data[484][setting_controll.lang_int]);
			ProducingTime_t.GetComponent<Text> ().resizeTextForBestFit = true;
			PlayerPrefs.SetInt("ProducingNow", 2);
			SetProducingNow ();
		}
	}

	public static void open_Producing(){

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		Event_controller.NoEventTrue ();
		_child2 = (GameObject)Resources.Load ("Prefab/PRODUCING");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/PRODUCING"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;

		SetFalse_Train_Btn ();
	}

	/// <summary>
	/// Removes the tutorial helper overlay if present, then shows the album title panel.
	/// </summary>
	public static void open_producing_title(){

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		Event_controller.NoEventTrue ();

		if (Tutorial_controll.Tutorial_N == 0) {

			if (GameObject.Find ("TUTO_pro_COOL(Clone)")) {
				Destroy (GameObject.Find ("TUTO_pro_COOL(Clone)"));
			}
		}

		_child2 = (GameObject)Resources.Load ("Prefab/ALBUM_TITLE");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/ALBUM_TITLE"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	public static void open_producing_topic(){

		if (Tutorial_controll.Tutorial_N == 0) {

			if (GameObject.Find ("TUTO_pro_COOL(Clone)")) {
				Destroy (GameObject.Find ("TUTO_pro_COOL(Clone)"));
			}

		}

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		_child2 = (GameObject)Resources.Load ("Prefab/TOPIC");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/TOPIC"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	public static void open_sub_concept_select(){

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		_child2 = (GameObject)Resources.Load ("Prefab/PRODU_CONCEPT");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/PRODU_CONCEPT"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	public void open_producing_done2(){

		open_producing_done ();
	}

	public static void open_producing_done(){

		Event_controller.NoEventTrue ();

		_child2 = (GameObject)Resources.Load ("Prefab/PRODUCING_DONE");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/PRODUCING_DONE"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	public void open_inventory(){

		produ_concert_sell_controll ();

		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		if (Tutorial_controll.Tutorial_N != 0) {

			Event_controller.NoEventTrue ();

			_child2 = (GameObject)Resources.Load ("Prefab/INVENTORY");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/INVENTORY"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;
		}
	}

	public static void open_trainee_select(){

		_child2 = (GameObject)Resources.Load ("Prefab/TRAINEE_SELECT");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/TRAINEE_SELECT"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}


	public static void open_MakeGroup(){

		_child2 = (GameObject)Resources.Load ("Prefab/MAKE_GROUP");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/MAKE_GROUP"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	public static void PRODU_NOTIFI(){

		_child2 = (GameObject)Resources.Load ("Prefab/PRODU_NOTIFI");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/PRODU_NOTIFI"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;
	}

	/// <summary>
	/// Sets notification type 5 before spawning, and the notification panel reads it.
	/// </summary>
	public static void notifi_1(){
		
		notification_controll.notifi_N = 5;

		_child2 = (GameObject)Resources.Load ("Prefab/NOTIFICATION");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/NOTIFICATION"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;

	}

	public static void notifi_7(){
		
		notification_controll.notifi_N = 7;

		_child2 = (GameObject)Resources.Load ("Prefab/NOTIFICATION");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/NOTIFICATION"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;

	}

	public static void notifi_12(){
		
		notification_controll.notifi_N = 12;

		_child2 = (GameObject)Resources.Load ("Prefab/NOTIFICATION");
		_child = (GameObject)Instantiate (Resources.Load ("Prefab/NOTIFICATION"));
		_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
		_child.transform.localPosition = _child2.transform.localPosition;
		_child.transform.localScale = _child2.transform.localScale;

	}

	/// <summary>
	/// Shows the single HP button. The all-HP button appears only when the AllHP_b flag is set and
	/// the computed price is not zero.
	/// </summary>
	public void SetHPBtn(){

		HPBtn_obj.SetActive (true);

		if(Select_IdolInOffice.AllHP_b){
			SetAll_Hp_Living_t ();
			if (AllHP_Price != 0) {
				All_HPBtn_obj.SetActive (true);
			}
		}else{
			All_HPBtn_obj.SetActive (false);
		}
	}

	public void SetFalseHPBtn(){
		HPBtn_obj.SetActive (false);
		All_HPBtn_obj.SetActive (false);
	}

	/// <summary>
	/// Adds up the missing HP of every idol in the group, plus the special idol when
	/// SpecialIdol_Int is 1. The price is 5000 per two full HP points: missing 7 gives (int)(7 / 2)
	/// = 3, so 15000. The text turns red when living money is short.
	/// </summary>
	public void SetAll_Hp_Living_t(){

		LackAllHP = 0;
		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
		{
			float Idol_HP, Idol_HPmax;
			string Idol_N;
			for (int i = 0; i < NumofIdols; i++) {

				Idol_N = setIdolsinOffice.Idol_Numbers [i];

				Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_" + Idol_N);
				Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + Idol_N);

				if (Idol_HP < Idol_HPmax) {
					LackAllHP += Idol_HPmax - Idol_HP;
				}
			}
		}

		int SpecialIdol_Int = PlayerPrefs.GetInt ("SpecialIdol_Int");
		string SpecialIdol_Numbers = PlayerPrefs.GetString ("SpecialIdol_Numbers");

		if (SpecialIdol_Int == 1) {			
			float Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_" + SpecialIdol_Numbers);
			float Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + SpecialIdol_Numbers);

			if (Idol_HP < Idol_HPmax) {
				LackAllHP += Idol_HPmax - Idol_HP;
			}
		}


		AllHP_Price = (int)(LackAllHP / 2) * 5000;
		AllHpPlus_t.text =  string.Format ("{0:n0}", AllHP_Price);

		// Nothing to refill hides both HP buttons.
		if (AllHP_Price <= 0) {
			SetFalseHPBtn ();
		}

		if (Money_controll.living >= AllHP_Price) {
			AllHpPlus_t.color = Color.black;
		} else {
			AllHpPlus_t.color = Color.red;
		}
	}

	/// <summary>
	/// Charges AllHP_Price and sets every member's and the special idol's HP to its max. It then
	/// plays the full-HP effect on each non-PET idol in the office, or in the home if that is open.
	/// </summary>
	public void All_HPBtn(){

		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);

		if (Tutorial_controll.Tutorial_N != 0) {

			OFFICE_OBj.GetComponent<training_controll> ().HP_Btn_dontselect ();

			if (Money_controll.living >= AllHP_Price) {

				Money_controll.living -= AllHP_Price;
				Money_controll.G_controll ();

				{
					float Idol_HPmax;
					string Idol_N;
					for (int i = 0; i < NumofIdols; i++) {

						// Members are read here from the group keys, while the price used
						// setIdolsinOffice.Idol_Numbers.
						Idol_N = PlayerPrefs.GetString ("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i);

						Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + Idol_N);

						PlayerPrefs.SetFloat ("Me_Idol_HP_" + Idol_N, Idol_HPmax);
					}
				}


				int SpecialIdol_Int = PlayerPrefs.GetInt ("SpecialIdol_Int");
				string SpecialIdol_Numbers = PlayerPrefs.GetString ("SpecialIdol_Numbers");

				if (SpecialIdol_Int == 1) {			
					float Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + SpecialIdol_Numbers);
					PlayerPrefs.SetFloat ("Me_Idol_HP_" + SpecialIdol_Numbers, Idol_HPmax);
				}


				if (OFFICE_OBj.activeInHierarchy) {
					foreach (Transform child in GameObject.Find ("Idols_grp").transform) {
						if (child.name != "PET") {
							PlusTrainPoint.Icon_N = 7;
							child.gameObject.GetComponent<Select_IdolInOffice> ().FullPlusPrefab ();
							child.gameObject.GetComponent<Select_IdolInOffice> ().SettingHPrefs ();
						}
					}
				} else if (GameObject.Find ("IDOLHOME(Clone)")) {
					foreach (Transform child in GameObject.Find ("HOMEIdols_grp").transform) {
						if (child.name != "PET") {
							PlusTrainPoint.Icon_N = 7;
							child.gameObject.GetComponent<Select_IdolInOffice> ().FullPlusPrefab ();
							child.gameObject.GetComponent<Select_IdolInOffice> ().SettingHPrefs ();
						}
					}
				}

				SetFalseHPBtn ();

			} else {

				// When the low-HP schedule notice is open, the money panel's own notice is used
				// instead of the timed text.
				if (GameObject.Find ("No_HP")) {
					GameObject.Find ("Money_panel").GetComponent<Money_controll> ().set_dont_money_true ();

				} else {
					Notice.gameObject.SetActive (true);
					setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
					Notice_t.text =  string.Format("{0}", (string)text_controll.data[100][setting_controll.lang_int]);
					Invoke ("SetFalseNotice_t", 1.2f);
				}
			}
		}
	}

	/// <summary>
	/// The drink price is 5000 times the beverage level, and the HP gain is twice the level. Level
	/// 7 gives a price of 35000, HP +14 and icon_77. The icon steps up every 5 levels, from icon_76
	/// to icon_85 at levels 45 to 50.
	/// </summary>
	public void SetImgHPBtn(){

		shop_controll.beverage_lv = PlayerPrefs.GetInt ("beverage_lv", 1);
		bever_price = (shop_controll.beverage_lv * 5000);
		bever_price_text.text =  string.Format ("{0:n0}", bever_price);

		if (shop_controll.beverage_lv == 0) {
			shop_controll.beverage_lv = 1;
		}

		if (shop_controll.beverage_lv >= 1 && shop_controll.beverage_lv < 5) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_76");
		}

		if (shop_controll.beverage_lv >= 5 && shop_controll.beverage_lv < 10) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_77");
		}

		if (shop_controll.beverage_lv >= 10 && shop_controll.beverage_lv < 15) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_78");
		}

		if (shop_controll.beverage_lv >= 15 && shop_controll.beverage_lv < 20) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_79");
		}

		if (shop_controll.beverage_lv >= 20 && shop_controll.beverage_lv < 25) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_80");
		}

		if (shop_controll.beverage_lv >= 25 && shop_controll.beverage_lv < 30) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_81");
		}

		if (shop_controll.beverage_lv >= 30 && shop_controll.beverage_lv < 35) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_82");
		}

		if (shop_controll.beverage_lv >= 35 && shop_controll.beverage_lv < 40) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_83");
		}

		if (shop_controll.beverage_lv >= 40 && shop_controll.beverage_lv < 45) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_84");
		}

		if (shop_controll.beverage_lv >= 45 && shop_controll.beverage_lv <= 50) {
			HpItemImg.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("icon_85");
		}

		AllHPItemImg.sprite = HpItemImg.sprite;

		shop_controll.beverage_lv_hp = shop_controll.beverage_lv * 2;
		HpPlus_t.text =  string.Format ("HP +" + "{0:n0}", shop_controll.beverage_lv_hp);
	}

	/// <summary>
	/// Refills the selected idol by the drink's HP, capped at max. It checks money first, then
	/// whether HP is already full, so a full idol with too little money gets the money notice.
	/// </summary>
	public void HPBtn(){
		
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 110) {
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
		}

		OFFICE_OBj.GetComponent<training_controll> ().HP_Btn_dontselect ();

		IdolHP = PlayerPrefs.GetFloat ("Me_Idol_HP_" + SelectHPIdol_N);
		Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + SelectHPIdol_N);

		if (Money_controll.living < bever_price) {
			Notice.gameObject.SetActive (true);
			setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
			Notice_t.text =  string.Format("{0}", (string)text_controll.data[100][setting_controll.lang_int]);
			Invoke ("SetFalseNotice_t", 1.2f);
		} 
		else if (IdolHP >= Idol_HPmax) 
		{
			Notice.gameObject.SetActive (true);
			setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
			Notice_t.text =  string.Format("{0}", (string)text_controll.data[415][setting_controll.lang_int]);
			SetFalseHPBtn ();
			Invoke ("SetFalseNotice_t", 1.2f);
		}
		else { 

			IdolHP = PlayerPrefs.GetFloat ("Me_Idol_HP_" + SelectHPIdol_N);
			Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + SelectHPIdol_N);

			if (IdolHP >= Idol_HPmax) {
				Notice.gameObject.SetActive (true);
				setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
				Notice_t.text =  string.Format("{0}", (string)text_controll.data[415][setting_controll.lang_int]);
				Invoke ("SetFalseNotice_t", 1.2f);
			}

			if (IdolHP < Idol_HPmax) {

				Money_controll.living -= bever_price;
				Money_controll.G_controll ();

				_child2 = (GameObject)Resources.Load ("Prefab/money_ani");
				_child = (GameObject)Instantiate (Resources.Load ("Prefab/money_ani"));
				_child.transform.SetParent (GameObject.Find ("content").transform);
				_child.transform.localPosition = new Vector3 (222, -235, 0);
				_child.transform.localScale = _child2.transform.localScale;

				// The gain is capped. HP 95 of 100 with +14 gives 100.
				IdolHP += shop_controll.beverage_lv_hp;

				if (IdolHP >= Idol_HPmax) {
					IdolHP = Idol_HPmax;
				}

				PlayerPrefs.SetFloat ("Me_Idol_HP_" + SelectHPIdol_N, IdolHP);

				IdolHP = PlayerPrefs.GetFloat ("Me_Idol_HP_" + SelectHPIdol_N);
				DebugExtension.DebugLog (IdolHP + "/HPPPPPP");

					string[] t;
					char delimiter = '/';

					if (OFFICE_OBj.activeInHierarchy) {
						ParentObj = GameObject.Find("Idols_grp");
					}else if (GameObject.Find ("IDOLHOME(Clone)")) {
						ParentObj = GameObject.Find("HOMEIdols_grp");
					}

					// Idol object names are split on '/', and the third part must equal the
					// selected idol number. Only the first match gets the effect.
					foreach (Transform child in ParentObj.transform) {
						t = child.gameObject.name.Split (delimiter);

						if (child.name != "PET" && t[2] == SelectHPIdol_N) {
								
								PlusTrainPoint.Icon_N = 0;
								PlusTrainPoint.PlusPoint_HP = shop_controll.beverage_lv_hp;
								GameObject g;
								GameObject _child_02 = (GameObject)Resources.Load ("Prefab/PlusTrainPoint");
								g = (GameObject)Instantiate (Resources.Load ("Prefab/PlusTrainPoint"));
								g.transform.SetParent (child.gameObject.transform);
								g.transform.localPosition = _child_02.transform.localPosition;
								g.transform.localScale = _child_02.transform.localScale;
								child.gameObject.GetComponent<Select_IdolInOffice> ().SettingHPrefs ();

							return;
							}
					}
			}
		}
	}

	public void NotEnoughHP(){

		Notice.gameObject.SetActive (true);
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		Notice_t.text =  string.Format("{0}", (string)text_controll.data[490][setting_controll.lang_int]);
		Invoke ("SetFalseNotice_t", 1.2f);
	}

	public void SetFalseNotice_t(){
		Notice.gameObject.SetActive (false);
	}

	/// <summary>
	/// Spawns a lucky box only when none already exists.
	/// </summary>
	public static void InvokeSetLuckyBox(){

		if (!GameObject.Find ("LuckyBox(Clone)")) {
			SetLuckyBox ();
		}
	}

	/// <summary>
	/// The box is added only if LuckyBox_parent is in the scene.
	/// </summary>
	public static void SetLuckyBox(){

		GameObject _child_03;

		if (GameObject.Find ("LuckyBox_parent")) {
			GameObject _child_02 = (GameObject)Resources.Load ("Prefab/LuckyBox");

			_child_03 = (GameObject)Instantiate (Resources.Load ("Prefab/LuckyBox"));
			_child_03.transform.SetParent (GameObject.Find ("LuckyBox_parent").transform);
			_child_03.transform.localPosition = _child_02.transform.localPosition;
			_child_03.transform.localScale = _child_02.transform.localScale;
		}
	}

	bool GotoLiving_b;
	/// <summary>
	/// Called on the repeating random timer. It spawns the living-room prompt only when one is not
	/// already showing.
	/// </summary>
	public void InvokeSetGotoLiving(){

		GotoLiving_b = true;

		if (GameObject.Find ("GotoLiving(Clone)")) {
			GotoLiving_b = true;
		} else {
			GotoLiving_b = false;
		}

		if (!GotoLiving_b) {
			SetGotoLiving();
		}
	}

	public void SetGotoLiving(){

		GameObject _child_03;

		if (GameObject.Find ("LuckyBox_parent")) {
			GameObject _child_02 = (GameObject)Resources.Load ("Prefab/GotoLiving");

			_child_03 = (GameObject)Instantiate (Resources.Load ("Prefab/GotoLiving"));
			_child_03.transform.SetParent (GameObject.Find ("LuckyBox_parent").transform);
			_child_03.transform.localPosition = _child_02.transform.localPosition;
			_child_03.transform.localScale = _child_02.transform.localScale;
		}
	}

	/// <summary>
	/// Closes any open concert or album sell popup through its own button handler, before another
	/// panel opens on top.
	/// </summary>
	public void produ_concert_sell_controll(){

		if (GameObject.Find("Concert_sell(Clone)")) {
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_1();
		}
		if (GameObject.Find ("Album_sell(Clone)")) {
			GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().btn_2();
		}
	}

	/// <summary>
	/// Shows the move confirmation notice, outside the tutorial only.
	/// </summary>
	public void move_btn(){

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		if (Tutorial_controll.Tutorial_N != 0) {
			_child2 = (GameObject)Resources.Load ("Prefab/MOVE_NOTIFI");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/MOVE_NOTIFI"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform); 
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;
		}
	}
}
