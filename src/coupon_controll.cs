/*
 * Redeems coupon codes typed into the Coupon_Number field. btn_okey first compares the text
 * against a key from Main_controll and six fixed codes. On a match it checks that code's own int
 * flag: at 0 it grants a currency amount, an item set or a trainee card, sets the flag to 1 and
 * calls coupon_check_set, and at 1 it shows Notifi_3. Any other text goes to check(), which posts
 * it to a server and routes the reply's resultCode to CheckCouponSuccess or a notification. Awake
 * clears the field and calls coupon_check_get, and Start sets the trainee cap, the Main_controll
 * reference and the CJ node list.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Xml;

public partial class coupon_controll : MonoBehaviour
{
	public Text Coupon_Number;
	public GameObject _parent;
	public GameObject _child;
	public GameObject _child2;

	public static int test_coupon;

	private int CP_SpHair_0;
	private int CP_SpHair_1;
	private int CP_SpHair_2;
	private int CP_SpHair_3;
	private int CP_SpHair_4;
	private int CP_SpHair_5;
	private int CP_SpHair_6;
	private int CP_SpHair_7;
	private int CP_SpHair_8;
	private int CP_SpHair_9;

	private int CP_SpClo_0;
	private int CP_SpClo_1;
	private int CP_SpClo_2;
	private int CP_SpClo_3;
	private int CP_SpClo_4;
	private int CP_SpClo_5;
	private int CP_SpClo_6;
	private int CP_SpClo_7;
	private int CP_SpClo_8;
	private int CP_SpClo_9;

	private int HPMAXRESET;
	private int buff_body;
	private int buff_speed;
	private int buff_auto;
	private int buff_exp;
	private int buff_income;
	private int buff_ads;
	private int buff_pack_1;
	private int NewItemPackage;

	private int ALONE51;
	private int ALONE251;
	private int ALONE1251;
	private int ALONE7251;
	private int ALONE9251;
	private int ALONE19251;
	private int ALONE75251;
	private int ALONE95251;

	private int LIV51;
	private int LIV251;
	private int LIV1251;
	private int LIV12513;
	private int LIV125130;
	private int LIV2513;
	private int PLIV5112;
	private int PLIV251234;
	private int PLIV12513455;

	private int F100event;

	private int SHAP1000GEM;
	private int RTEVENTGEM;

	private int bethebest;
	private int goodwinter;
	private int lastmonth;
	private int newyear2019;
	private int PMLOUNSEY;
	private int GSSETSIX;
	private int HOJUN_7;
	private int SSOSORRYBUG;
	private int GSSETRSsS;
	private int GSSETRA;
	private int GSSETRBA;
	private int GSSETRCB;
	private int GSSETRSsS3;
	private int GSSETRSsSPP;
	private int CONGRATSDD;
	private int THANKTARA;
	private int FIXITEM;
	private int CONGRATSDD0;
	private int NorvenoHead;

	private int f_0;
	private int f_1;
	private int f_2;
	private int f_3;
	private int f_4;
	private int f_5;
	private int f_6;
	private int f_7;
	private int f_8;
	private int f_9;
	private int f_10;
	private int f_11;
	private int f_12;
	private int f_13;
	private int f_14;

	private int m_0;
	private int m_1;
	private int m_2;
	private int m_3;
	private int m_4;
	private int m_5;
	private int m_6;
	private int m_7;
	private int m_8;
	private int m_9;
	private int m_10;
	private int m_11;
	private int m_12;
	private int m_13;
	private int m_14;

	private int Theme_G;
	private int Theme_B;

	private int Black_th_g;
	private int Black_th_b;

	private int Yellow_th_g;
	private int Yellow_th_b;

	private int Blue_th_g;
	private int Blue_th_b;

	private int STARTER1;
	private int STARTER2;
	private int STARTER3;

	private int BM_0;
	private int BM_1;
	private int BM_2;
	private int BM_3;

	private int BM_1_0;
	private int BM_1_1;
	private int BM_1_2;
	private int BM_1_3;

	private int Skin_0;
	private int Skin_1;
	private int Skin_2;
	private int Skin_3;

	private int FP_I;
	private int aa;

	private int asDestroy;
	private int sDestroy;
	private int csDestroy;
	private int checkintreset;

	private int asDestroyAG;
	private int sDestroyAG;
	private int csDestroyAG;
	private int checkintresetAG;

	private int buff_auto_delet;
	private int buff_speed_delet;
	private int buff_all_delet;
	private int buff_ads_delet;

	/// <summary>
	/// These four fields and the three after them are per-code flags for the local branches in
	/// btn_okey. A value of 0 means not yet redeemed, and 1 blocks a second redemption with
	/// Notifi_3.
	/// </summary>
	private int zalrelix_gems50;
	private int Zyum4UuVVKbyT9;
	private int zYcx9jZ3uTuWqe;
	private int DwUL38qXIebm6H;

	private int GgnzrbIZ6hYLe6;
	private int W6mK6fXWEQmNX2;

	private int cyEk6hWWPMun99;

	private int AllMaxP;

	private int geTAranK;
	private int geTBranK;
	private int geTCranK;

	private int SpCouponWG;
	private int GETTOPICEWG1;

	private int gem_0;
	private int PRESTCHRIST;

	private int CONTESTGP;
	private int CONTESTG1;
	private int CONTESTG2;
	private int CONTESTG3;
	private int CONTESTG31;

	private int CONTESTSLP;
	private int CONTESTSL1;
	private int CONTESTSL2;
	private int CONTESTSL3;
	private int CONTESTSL31;

	private int CONTEST_25;
	private int CONTEST_10;
	private int CONTEST_5;
	private int CONTEST_2;

	//XML
	private TextAsset textAsset;
	private XmlDocument xmlDoc;
	private XmlNodeList nodes;

	private string CouponN;

	private string com_lv_Text;

	private string CJ_Coupon;
	private int CJ_AlreadyUSE;

	private char sp = '_';

	/// <summary>
	/// This holds the reply fields from the last check(). The existing instance is cleared, then
	/// replaced by the newly parsed dictionary on each call.
	/// </summary>
	private Dictionary<string, string> result;
	public static string CastingList;

	private GameObject Card;
	private GameObject Card_r;

	private int ResultHair_N;
	private int ResultClo_N;

	public int NewSHair;
	public int NewSClo;

	private Main_controll _Main_controll;

	private float fan_f;

	private GameObject Noti;
	private GameObject Noti_r;
	private GameObject parent;

	private int ExpulsionCouponN;

	private int q;
	private int w;

	public static string result_hair_cool;
	public static string result_hair_cute;
	public static string result_hair_pretty;
	public static string result_hair_sexy;

	private int SelectGenderItem;

	public static string result_clo_cool;
	public static string result_clo_cute;
	public static string result_clo_pretty;
	public static string result_clo_sexy;

	private string get_BackTraineeNum;

	/// <summary>
	/// check() posts to this endpoint, sending the fields appName and redeemCode.
	/// </summary>
	private string SERVER_URL = "http://203.0.113.10:8080/couponstudio/coupon/verify";

	/// <summary>
	/// Awake runs before Start, so coupon_check_get is called before TraineeMaxint and
	/// _Main_controll have been set.
	/// </summary>
	void Awake(){
		Coupon_Number.text = string.Empty;
		coupon_check_get ();
	}
	public void Start ()
	{
		// The trainee cap is read from PlayerPrefs and is 30 when the key is unset. The
		// cyEk6hWWPMun99 branch in btn_okey compares against it, so Start must run before that
		// button is used.
		manage_Trainee.TraineeMaxint = PlayerPrefs.GetInt ("TraineeMaxint", 30);
		_Main_controll = GameObject.Find ("Main_panel").GetComponent<Main_controll> ();
		LoadFile ();
	}

	public void LoadFile ()
	{
		// Loads the Xml/CJ resource as text and keeps its dataroot/CJ elements in nodes. Because
		// the XPath starts at the document root, a file with a different root element yields an
		// empty list.
		textAsset = (TextAsset)Resources.Load ("Xml/CJ");
		xmlDoc = new XmlDocument ();
		xmlDoc.LoadXml (textAsset.text);
		nodes = xmlDoc.SelectNodes ("dataroot/CJ");

	}

	public void btn_okey ()
	{

		DebugExtension.DebugLog("测试版本：兑换码"+Main_controll.key3+"输入值"+Coupon_Number.text);
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		// Each code check is a separate if rather than else-if. The guard at the end of the method
		// alone decides whether the server is queried.
		if (Coupon_Number.text == Main_controll.key3) {

			// The flag goes from 0 to 1 and coupon_check_set is called before the 50 alone is
			// added. For example, a second entry of the same key finds 1 and shows Notifi_3 with
			// no reward.
			if (zalrelix_gems50 == 0) {
				zalrelix_gems50 = 1;
				coupon_check_set();
				Money_controll.alone += 50;
				Money_controll.G_controll();
				btn_exit ();
				Notifi_5 ();}

			else {

				Notifi_3 ();

			}

		}


		if (Coupon_Number.text == "Zyum4UuVVKbyT9") {

			if (Zyum4UuVVKbyT9== 0) {
				Zyum4UuVVKbyT9 = 1;
				coupon_check_set();
				Money_controll.alone += 500;
				Money_controll.G_controll();
				btn_exit ();
				Notifi_5 ();}

			else {

				Notifi_3 ();

			}

		}


		if (Coupon_Number.text == "zYcx9jZ3uTuWqe") {

			if (zYcx9jZ3uTuWqe == 0) {
				zYcx9jZ3uTuWqe = 1;
				coupon_check_set();
				Money_controll.idol += 1000;
				Money_controll.G_controll();
				btn_exit ();
				Notifi_5 ();}

			else {

				Notifi_3 ();

			}

		}

		if (Coupon_Number.text == "DwUL38qXIebm6H") {

			if (DwUL38qXIebm6H == 0) {
				DwUL38qXIebm6H = 1;
				coupon_check_set();
				Money_controll.alone += 50;
				Money_controll.G_controll();
				btn_exit ();
				Notifi_5 ();}

			else {

				Notifi_3 ();

			}

		}

		if (Coupon_Number.text == "GgnzrbIZ6hYLe6") {

			// Unlike the currency codes, this branch runs the item grant, exit and notification
			// first and sets the flag to 1 last. SelectGenderItem is 1 here and 0 in the next
			// branch, paired with the Girl and Boy item calls.
			if (GgnzrbIZ6hYLe6 == 0) {
				SelectGenderItem = 1;
				RED_InAppItem_Girl ();
				btn_exit ();
				Notifi_5 ();
				GgnzrbIZ6hYLe6 = 1;
				coupon_check_set();
			} else {

				Notifi_3 ();

			}

		}

		if (Coupon_Number.text == "W6mK6fXWEQmNX2") {

			if (W6mK6fXWEQmNX2 == 0) {
				SelectGenderItem = 0;
				RED_InAppItem_Boy ();
				btn_exit ();
				Notifi_5 ();
				W6mK6fXWEQmNX2 = 1;
				coupon_check_set();
			} else {

				Notifi_3 ();

			}

		}

		if (Coupon_Number.text == "cyEk6hWWPMun99") {

			// The trainee count is reread from PlayerPrefs, defaulting to 0, so the cap test uses
			// the stored value. When the count has reached the cap, CannotCasting runs whether or
			// not the code was already used.
			manage_Trainee.NumofTrainees = PlayerPrefs.GetInt ("NumofTrainees", 0);

			if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint) {

				if (cyEk6hWWPMun99 == 0) {
					// The int overload of Range excludes its upper bound, so the roll is 140 to
					// 145. Rolls of 143, 144 and 145 set sex "f", and 140, 141 and 142 set "m";
					// for example, a roll of 142 gives "m".
					gacha_controll.Result_Numbers_i = UnityEngine.Random.Range (140, 146);
					//设置稀有度SS
					gacha_controll.Result_Rank = "ss";

					if (gacha_controll.Result_Numbers_i >= 143) {
						gacha_controll.Result_Sex = "f";
					} else {
						gacha_controll.Result_Sex = "m";
					}

					// Result_Numbers_i, Result_Rank and Result_Sex are all assigned before
					// CheckResult and SetResultCard are called.
					CheckResult ();
					SetResultCard ();
					btn_exit ();

					cyEk6hWWPMun99 = 1;
					coupon_check_set();
				} else {

					Notifi_3 ();

				}

			} else {
				CannotCasting ();
			}

		}

		// The server is asked only when the text matches none of the seven local codes. A local
		// code that was already used therefore ends at Notifi_3 without a request.
		if (Coupon_Number.text != Main_controll.key3 && Coupon_Number.text != "Zyum4UuVVKbyT9"
			&& Coupon_Number.text != "zYcx9jZ3uTuWqe" && Coupon_Number.text != "DwUL38qXIebm6H"
			&& Coupon_Number.text != "GgnzrbIZ6hYLe6" && Coupon_Number.text != "W6mK6fXWEQmNX2"
			&& Coupon_Number.text != "cyEk6hWWPMun99"){
			Debug.Log("开始验证");
			check ();
		}
	}
    
	/// <summary>
	/// Posts the entered text to SERVER_URL, and the response comes back as the return value of the
	/// same call. The body is decoded as UTF-8 and parsed as JSON into result.
	/// </summary>
	void check(){
		HttpClient.HttpClients http = new HttpClient.HttpClients ();
		Dictionary<string, string> sd = new Dictionary<string, string> ();
		if (result == null) {
			result = new Dictionary<string, string> ();
		} else {
			result.Clear ();
		}
		sd.Add ("appName", "idol");
		sd.Add ("redeemCode", Coupon_Number.text);
		HttpClient.ResultResponse xmlresponse = http.OpenPostUrl (SERVER_URL, null, sd);
		string str = xmlresponse.GetContent ("utf-8");

		Debug.Log("数据解析："+str.ToString ());

		result = http.JsonToDict(str);
		// The reply must contain resultCode as an integer string for int.Parse, and its value
		// picks the case below.
		int resultCode = int.Parse(result["resultCode"]);
		switch(resultCode){
		// For code 0, a non-empty type is passed to CheckCouponSuccess, and an empty or null type
		// falls back to "F100event". When the reply has no type key, nothing is called or shown.
		case 0:
			//如果包含键名type
			if(result.ContainsKey("type")){
				string type = result["type"];
				if(type != null && type != string.Empty){

					//对优惠券类型类似于switch的判断

					CheckCouponSuccess (type);
				}else{
					CheckCouponSuccess ("F100event");
				}
			}
			break;
		case 1:
			Notifi_4(); 
			break;
		// Code 2 shows Notifi_3, the same notice the local branches use for an already-used code.
		// Codes 1 and 3, and any other value, show Notifi_4.
		case 2:
			Notifi_3 ();
			break;
		case 3:
			Notifi_4();
			break;
		default:
			Notifi_4 ();
			break;
		}

	}
}
