#pragma warning disable 618
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// A MonoBehaviour meant to sit on a GameObject that also carries an xmlcont component. After a
/// restore it looks up an object named Main_panel with a Main_controll component, so the scene must
/// contain one. Most of the state it touches lives in PlayerPrefs rather than in its own fields, so
/// separate instances read and write the same data.
/// </summary>
public class GPGS_controll : MonoBehaviour {

	/// <summary>
	/// Category values refreshed from PlayerPrefs by the matching Achieve_ method below:
	/// GPGS_Achieve_1 by Achieve_casting, _2 by Achieve_schedule, and so on up to _8 by
	/// Achieve_Office. Being static, a value loaded through any instance is seen by all, and each
	/// stays 0 until its method runs.
	/// </summary>
	public static int GPGS_Achieve_1;
	public static int GPGS_Achieve_2;
	public static int GPGS_Achieve_3;
	public static int GPGS_Achieve_4;
	public static int GPGS_Achieve_5;
	public static int GPGS_Achieve_6;
	public static int GPGS_Achieve_7;
	public static int GPGS_Achieve_8;
	public static int GPGS_Achieve_9;
	/// <summary>
	/// Fan total rebuilt by Btn_Leaderboard on each call: reset to 0, then summed over the group
	/// members listed in PlayerPrefs, so it holds the last reported total.
	/// </summary>
	private static long AllFan;
	/// <summary>
	/// Parsed from the PlayerPrefs string TotalProfit by Btn_Leaderboard just before it is
	/// reported; a missing key counts as 0.
	/// </summary>
	private static long TotalProfit;
	/// <summary>
	/// Parsed from the PlayerPrefs string CompanyTotalRS, the key that Save_GD_Xml fills with "0"
	/// when a backup lacks it, and reported as the album score.
	/// </summary>
	private static long TotalAlbum;

	xmlcont _xmlcont;

	// Use this for initialization
	void Start () {
		// GetComponent returns null if no xmlcont component is on this object. Save_GD_ios uses it.
		_xmlcont = this.gameObject.GetComponent<xmlcont> ();
	}
	/// <summary>
	/// Set to true by Btn_CloudSave and to false by Btn_CloudLoad, but only when the device reports
	/// a network. While offline, both buttons leave it unchanged and show notice 32 instead.
	/// </summary>
	bool isSaving;
	/// <summary>
	/// Holds the notice most recently created by Notification. SetXmlGameData and Save_GD_ios reach
	/// the progress bar and the exit call through it, so a notice must be created first or those
	/// lines throw a NullReferenceException.
	/// </summary>
	public static GameObject Noti;
	/// <summary>
	/// Holds the loaded prefab asset itself, not a copy in the scene; Notification reads only its
	/// local position and scale.
	/// </summary>
	public static GameObject Noti_r;

	public Text GPGSTest_Text;

	/// <summary>
	/// Reads the five category-1 flag keys, GPGS_1_1_b to GPGS_1_5_b, with 0 as the fallback, then
	/// refreshes GPGS_Achieve_1 from its own key. The other Achieve_ methods follow the same shape
	/// for their own category number.
	/// </summary>
	public static void Achieve_casting(){
		int Achieve_1_1_F = PlayerPrefs.GetInt ("GPGS_1_1_b", 0);
		int Achieve_1_2_F = PlayerPrefs.GetInt ("GPGS_1_2_b", 0);
		int Achieve_1_3_F = PlayerPrefs.GetInt ("GPGS_1_3_b", 0);
		int Achieve_1_4_F = PlayerPrefs.GetInt ("GPGS_1_4_b", 0);
		int Achieve_1_5_F = PlayerPrefs.GetInt ("GPGS_1_5_b", 0);

		GPGS_Achieve_1 = PlayerPrefs.GetInt ("GPGS_Achieve_1", 0);
	}

	/// <summary>
	/// Category 2 version: flag keys GPGS_2_1_b to GPGS_2_5_b, then GPGS_Achieve_2 with default 0.
	/// </summary>
	public static void Achieve_schedule(){
		int Achieve_2_1_F = PlayerPrefs.GetInt ("GPGS_2_1_b", 0);
		int Achieve_2_2_F = PlayerPrefs.GetInt ("GPGS_2_2_b", 0);
		int Achieve_2_3_F = PlayerPrefs.GetInt ("GPGS_2_3_b", 0);
		int Achieve_2_4_F = PlayerPrefs.GetInt ("GPGS_2_4_b", 0);
		int Achieve_2_5_F = PlayerPrefs.GetInt ("GPGS_2_5_b", 0);

		GPGS_Achieve_2 = PlayerPrefs.GetInt ("GPGS_Achieve_2", 0);
	}

	/// <summary>
	/// Category 3 version: GPGS_3_1_b to GPGS_3_5_b, then GPGS_Achieve_3 with default 0.
	/// </summary>
	public static void Achieve_concert(){
		int Achieve_3_1_F = PlayerPrefs.GetInt ("GPGS_3_1_b", 0);
		int Achieve_3_2_F = PlayerPrefs.GetInt ("GPGS_3_2_b", 0);
		int Achieve_3_3_F = PlayerPrefs.GetInt ("GPGS_3_3_b", 0);
		int Achieve_3_4_F = PlayerPrefs.GetInt ("GPGS_3_4_b", 0);
		int Achieve_3_5_F = PlayerPrefs.GetInt ("GPGS_3_5_b", 0);

		GPGS_Achieve_3 = PlayerPrefs.GetInt ("GPGS_Achieve_3", 0);
	}

	/// <summary>
	/// Category 4 version, with four flag keys (GPGS_4_1_b to GPGS_4_4_b) instead of five, then
	/// GPGS_Achieve_4.
	/// </summary>
	public static void Achieve_Topic(){
		int Achieve_4_1_F = PlayerPrefs.GetInt ("GPGS_4_1_b", 0);
		int Achieve_4_2_F = PlayerPrefs.GetInt ("GPGS_4_2_b", 0);
		int Achieve_4_3_F = PlayerPrefs.GetInt ("GPGS_4_3_b", 0);
		int Achieve_4_4_F = PlayerPrefs.GetInt ("GPGS_4_4_b", 0);

		GPGS_Achieve_4 = PlayerPrefs.GetInt ("GPGS_Achieve_4", 0);
	}

	/// <summary>
	/// Category 5 version, with six flag keys (GPGS_5_1_b to GPGS_5_6_b), then GPGS_Achieve_5.
	/// </summary>
	public static void Achieve_CompanyLv(){
		int Achieve_5_1_F = PlayerPrefs.GetInt ("GPGS_5_1_b", 0);
		int Achieve_5_2_F = PlayerPrefs.GetInt ("GPGS_5_2_b", 0);
		int Achieve_5_3_F = PlayerPrefs.GetInt ("GPGS_5_3_b", 0);
		int Achieve_5_4_F = PlayerPrefs.GetInt ("GPGS_5_4_b", 0);
		int Achieve_5_5_F = PlayerPrefs.GetInt ("GPGS_5_5_b", 0);
		int Achieve_5_6_F = PlayerPrefs.GetInt ("GPGS_5_6_b", 0);

		GPGS_Achieve_5 = PlayerPrefs.GetInt ("GPGS_Achieve_5", 0);
	}

	/// <summary>
	/// Category 6 version: five flag keys, then GPGS_Achieve_6 with default 0.
	/// </summary>
	public static void Achieve_Attendence(){
		int Achieve_6_1_F = PlayerPrefs.GetInt ("GPGS_6_1_b", 0);
		int Achieve_6_2_F = PlayerPrefs.GetInt ("GPGS_6_2_b", 0);
		int Achieve_6_3_F = PlayerPrefs.GetInt ("GPGS_6_3_b", 0);
		int Achieve_6_4_F = PlayerPrefs.GetInt ("GPGS_6_4_b", 0);
		int Achieve_6_5_F = PlayerPrefs.GetInt ("GPGS_6_5_b", 0);

		GPGS_Achieve_6 = PlayerPrefs.GetInt ("GPGS_Achieve_6", 0);
	}

	/// <summary>
	/// Category 7 version: four flag keys, then GPGS_Achieve_7 with default 0.
	/// </summary>
	public static void Achieve_Expulsion(){
		int Achieve_7_1_F = PlayerPrefs.GetInt ("GPGS_7_1_b", 0);
		int Achieve_7_2_F = PlayerPrefs.GetInt ("GPGS_7_2_b", 0);
		int Achieve_7_3_F = PlayerPrefs.GetInt ("GPGS_7_3_b", 0);
		int Achieve_7_4_F = PlayerPrefs.GetInt ("GPGS_7_4_b", 0);


		GPGS_Achieve_7 = PlayerPrefs.GetInt ("GPGS_Achieve_7", 0);
	}

	/// <summary>
	/// Category 8 version: five flag keys, then GPGS_Achieve_8 with default 0.
	/// </summary>
	public static void Achieve_Office(){
		int Achieve_8_1_F = PlayerPrefs.GetInt ("GPGS_8_1_b", 0);
		int Achieve_8_2_F = PlayerPrefs.GetInt ("GPGS_8_2_b", 0);
		int Achieve_8_3_F = PlayerPrefs.GetInt ("GPGS_8_3_b", 0);
		int Achieve_8_4_F = PlayerPrefs.GetInt ("GPGS_8_4_b", 0);
		int Achieve_8_5_F = PlayerPrefs.GetInt ("GPGS_8_5_b", 0);

		GPGS_Achieve_8 = PlayerPrefs.GetInt ("GPGS_Achieve_8", 0);
	}

	/// <summary>
	/// Reads the category-9 flag keys with 0 as the fallback. Unlike the other Achieve_ methods, it
	/// assigns none of the GPGS_Achieve_ statics, so calling it leaves them as they were.
	/// </summary>
	public static void Achieve_Ending(){
		int Achieve_9_1_F = PlayerPrefs.GetInt ("GPGS_9_1_b", 0);
		int Achieve_9_2_F = PlayerPrefs.GetInt ("GPGS_9_2_b", 0);
		int Achieve_9_3_F = PlayerPrefs.GetInt ("GPGS_9_3_b", 0);
		int Achieve_9_4_F = PlayerPrefs.GetInt ("GPGS_9_4_b", 0);
		int Achieve_9_5_F = PlayerPrefs.GetInt ("GPGS_9_5_b", 0);
		int Achieve_9_6_F = PlayerPrefs.GetInt ("GPGS_9_6_b", 0);
		int Achieve_9_7_F = PlayerPrefs.GetInt ("GPGS_9_7_b", 0);
		int Achieve_9_8_F = PlayerPrefs.GetInt ("GPGS_9_8_b", 0);
		int Achieve_9_9_F = PlayerPrefs.GetInt ("GPGS_9_9_b", 0);
		int Achieve_9_10_F = PlayerPrefs.GetInt ("GPGS_9_10_b", 0);
		int Achieve_9_11_F = PlayerPrefs.GetInt ("GPGS_9_11_b", 0);
		int Achieve_9_12_F = PlayerPrefs.GetInt ("GPGS_9_12_b", 0);
		int Achieve_9_13_F = PlayerPrefs.GetInt ("GPGS_9_13_b", 0);
		int Achieve_9_14_F = PlayerPrefs.GetInt ("GPGS_9_14_b", 0);
		int Achieve_9_15_F = PlayerPrefs.GetInt ("GPGS_9_15_b", 0);
		int Achieve_9_16_F = PlayerPrefs.GetInt ("GPGS_9_16_b", 0);
		int Achieve_9_17_F = PlayerPrefs.GetInt ("GPGS_9_17_b", 0);
		int Achieve_9_18_F = PlayerPrefs.GetInt ("GPGS_9_18_b", 0);
		int Achieve_9_19_F = PlayerPrefs.GetInt ("GPGS_9_19_b", 0);
		int Achieve_9_20_F = PlayerPrefs.GetInt ("GPGS_9_20_b", 0);
		int Achieve_9_21_F = PlayerPrefs.GetInt ("GPGS_9_21_b", 0);
		int Achieve_8_22_F = PlayerPrefs.GetInt ("GPGS_8_22_b", 0);

	}

	/// <summary>
	/// Starts sign-in through Social.localUser.Authenticate with a callback that takes no action on
	/// either result. The call returns before authentication finishes, so any Social call that
	/// follows in the same method is issued without waiting for it.
	/// </summary>
	public static void Login(){
		Social.localUser.Authenticate ((bool success) => {
			if (success) {

			}
		});
	}

	/// <summary>
	/// Calls Login, rebuilds three totals from PlayerPrefs and reports each one to its leaderboard.
	/// Because Login returns at once, the score reports below are sent right away and do not wait
	/// for the sign-in result.
	/// </summary>
	public static void Btn_Leaderboard(){
		Login ();
		AllFan = 0;
		// Refreshes the shared manage_company.NumOfGroups from PlayerPrefs before the loop. With
		// the key missing, GetInt returns 0, the loop adds nothing and AllFan is reported as 0.
		manage_company.NumOfGroups = PlayerPrefs.GetInt ("NumOfGroups");
		int Memeber_N_limit = PlayerPrefs.GetInt ("Memeber_N_limit_" + IdolGroup.NowGroup_N);
		// Walks groups 0 to NumOfGroups-1 and, inside each group, member slots 0 to
		// NumofIdols_{group}-1. Example: NumOfGroups 2, NumofIdols_0 = 3 and NumofIdols_1 = 2 give
		// five member lookups.
		for (int GroupN = 0; GroupN < manage_company.NumOfGroups; GroupN++) {
			int NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + GroupN);
			for (int i = 0; i < NumofIdols; i++) {
				// Each slot holds the member's ID as a string, for example "12". The fan count is
				// then read from Char_N_12_fan, the key that Save_trainee_Xml fills from SV_fan.
				string Idol_Number = PlayerPrefs.GetString ("Idol_Member_Numbers_" + GroupN + "_" + i);
				string fans = PlayerPrefs.GetString ("Char_N_" + Idol_Number + "_fan");
				// Fan counts are stored as text and parsed as float, and the cast to long drops
				// the fraction, so "1520.7" adds 1520. A slot whose fan key is missing gives an
				// empty string, float.Parse throws FormatException and nothing is reported.
				float Fan = float.Parse (fans);
				AllFan += (long)Fan;
			}
		}
		// The "0" fallback makes a missing key parse to 0. long.Parse accepts whole numbers only,
		// so text such as "35.5" throws FormatException before any score is sent.
		string str1 = PlayerPrefs.GetString ("TotalProfit", "0");
		TotalProfit = long.Parse (str1);
		string str2 = PlayerPrefs.GetString ("CompanyTotalRS", "0");
		TotalAlbum = long.Parse (str2);
		// The three reports are independent calls with literal leaderboard IDs. Their callbacks
		// ignore the result, so a failed report leaves no trace here and is not retried.
		Social.ReportScore (AllFan, "LEADERBOARD_ID_FANS", success => {
			if (success) {
			}
		});

		Social.ReportScore (TotalProfit, "LEADERBOARD_ID_PROFIT", success => {
			if (success) {
			}
		});

		Social.ReportScore (TotalAlbum, "LEADERBOARD_ID_ALBUM", success => {
			if (success) {
			}
		});
	}

	/// <summary>
	/// Starts one sign-in through Login and a second Authenticate with its own callback, and only
	/// the second callback acts. On success it opens the achievements screen. On failure it calls
	/// Login again, which retries sign-in but does not open the screen, so the player has to press
	/// the button again.
	/// </summary>
	public void Btn_Achievement(){
		Login ();
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				Social.ShowAchievementsUI (); 
			}else{
				Login ();
			}
		});
	}

	public static void GPGS_Initialization(){
	}

	/// <summary>
	/// Checks only Application.internetReachability, which reports the kind of network available
	/// rather than a working connection. With no network it sets notice code 32 and shows the
	/// notice; otherwise it records isSaving = false, and no data is loaded here.
	/// </summary>
	public void Btn_CloudLoad(){
		DebugExtension.DebugLog ("load" + Application.persistentDataPath);
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			notification_controll.notifi_N = 32;
			Notification ();
		}else{
			isSaving = false;
		}
	}

	/// <summary>
	/// Mirrors Btn_CloudLoad: the same reachability check and notice 32 when offline, otherwise
	/// isSaving = true. No file is written in this method.
	/// </summary>
	public void Btn_CloudSave(){
		DebugExtension.DebugLog ("aaa" + Application.persistentDataPath);
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			notification_controll.notifi_N = 32;
			Notification ();
		}else{
			isSaving = true;
		}
	}

	/// <summary>
	/// Creates a new notice from the Resources prefab Prefab/NOTIFICATION as a child of this object
	/// and stores it in Noti. Callers set notification_controll.notifi_N first, so the value is in
	/// place before the copy is made. Each call adds another instance, and nothing here removes an
	/// earlier one.
	/// </summary>
	public void Notification(){
		// Resources.Load returns null if the path matches no asset. The cast keeps the null, and
		// the Instantiate call on the next line then throws an ArgumentException.
		Noti_r = (GameObject)Resources.Load ("Prefab/NOTIFICATION");
		Noti = (GameObject)Instantiate (Resources.Load ("Prefab/NOTIFICATION"));
		// SetParent with one argument keeps the world position, which changes the local position
		// and scale. The next two lines copy the prefab's own local values back, so the notice
		// sits where the prefab places it relative to this object.
		Noti.transform.SetParent (this.gameObject.transform);
		Noti.transform.localPosition = Noti_r.transform.localPosition;
		Noti.transform.localScale = Noti_r.transform.localScale;
	}

	/// <summary>
	/// Document read by each Save_*_Xml method and by CreateAndSave_Change; icloud_save and
	/// icloud_Load each replace it with a freshly loaded file. It is null until one of those two
	/// runs, and any restore step called before that throws a NullReferenceException.
	/// </summary>
	private XmlDocument xmlDoc;
	/// <summary>
	/// Member ID for the current pass of the group loop in Save_trainee_Xml. It is a field rather
	/// than a local, so it keeps the last ID checked after the method returns.
	/// </summary>
	private string numbers;
	/// <summary>
	/// Number of group slots, 3 or 5, for which Save_GD_Xml restores per-group data; it is chosen
	/// again for each GameData node.
	/// </summary>
	private int GroupInt;
	public string cloud_check;
	/// <summary>
	/// xmlcont's working file under Application.persistentDataPath, which icloud_save loads. Every
	/// start rewrites it from the bundled template.
	/// </summary>
	private string filename = "trainee.xml";
	/// <summary>
	/// The backup under Application.persistentDataPath: Save_GD_ios writes it and icloud_Load reads
	/// it. No start rewrites it.
	/// </summary>
	private string backupname = "backup.xml";
	/// <summary>
	/// Writes the whole loaded backup into PlayerPrefs, then clears production that was in progress
	/// and reloads the scene. It needs xmlDoc loaded and Noti created beforehand, which Load_GD_ios
	/// arranges by calling Notification first. Data dependencies fix the order of sections:
	/// Save_GD_Xml stores the counts and ID lists that CreateAndSave_Change and Save_trainee_Xml
	/// read back, and CreateAndSave_Change stores the trainee IDs that Save_trainee_Xml looks up.
	/// </summary>
	public void SetXmlGameData(){
		// The current group index is forced to 0 both in PlayerPrefs and in the static field.
		PlayerPrefs.SetInt ("NowGroup_N", 0);
		IdolGroup.NowGroup_N = PlayerPrefs.GetInt ("NowGroup_N", 0);

		// Clothing and hair stats, here and in Save_Hair_Xml, depend on nothing else stored in
		// PlayerPrefs, so they can run first.
		Save_Clo_Xml ();
		// The bar and text are set between steps of one synchronous call, and no frame is drawn in
		// between. These values are therefore not shown one by one while the restore runs.
		Noti.GetComponent<notification_controll>().LoadingBar.fillAmount= 0.3f;
		Noti.GetComponent<notification_controll>().LoadingText.text = "30%";

		Save_Hair_Xml ();

		// Must run before CreateAndSave_Change and Save_trainee_Xml. It stores NumOfGroups,
		// NumofIdols_{g}, the member ID lists, NumofTrainees, NumofTrophy, concept_count, the item
		// counts and NumofSupport, all of which those steps read.
		Save_GD_Xml ();

		Save_SpClo_Xml ();
		Noti.GetComponent<notification_controll>().LoadingBar.fillAmount= 0.4f;
		Noti.GetComponent<notification_controll>().LoadingText.text = "40%";

		Save_SpHair_Xml ();

		// Stores Trainee_Numbers_{i}, which the trainee pass of Save_trainee_Xml reads, so this
		// call has to come first.
		CreateAndSave_Change ();
		Noti.GetComponent<notification_controll>().LoadingBar.fillAmount= 0.6f;
		Noti.GetComponent<notification_controll>().LoadingText.text = "60%";

		Save_trainee_Xml ();
		Noti.GetComponent<notification_controll>().LoadingBar.fillAmount= 0.9f;
		Noti.GetComponent<notification_controll>().LoadingText.text = "90%";

		// Production is reset rather than restored: ProducingNow goes to 0 in memory and in
		// PlayerPrefs and is then read back, and the concert check counter is cleared too.
		Producing_controll.ProducingNow = 0;
		concert_notifi.concert_chcek_int = 0;
		PlayerPrefs.SetInt ("ProducingNow", Producing_controll.ProducingNow);
		Producing_controll.ProducingNow = PlayerPrefs.GetInt ("ProducingNow");

		// GameObject.Find returns null when no active object is named Main_panel. GetComponent on
		// that null throws, which stops the method before the scene reload.
		GameObject.Find ("Main_panel").GetComponent<Main_controll> ().SetProducingNow ();
		// Find matches by object name, so only a clone still named exactly Album_sell(Clone) is
		// removed; if several exist, only the first one found is destroyed.
		if (GameObject.Find ("Album_sell(Clone)")) {
			Destroy (GameObject.Find ("Album_sell(Clone)"));
		}
		if (GameObject.Find ("Concert_sell(Clone)")) {
			Destroy (GameObject.Find ("Concert_sell(Clone)"));
		}
		// Reloads the active scene by build index after every restore step has written to
		// PlayerPrefs. icloud_Load additionally invokes reload one second later.
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
	}

	/// <summary>
	/// Copies the four style stats of each owned clothing item from dataroot/CloControll/gotcha_clo
	/// into PlayerPrefs strings keyed by the item's Cnumber. When the path matches nothing,
	/// SelectNodes gives an empty list and no keys are written.
	/// </summary>
	public void Save_Clo_Xml(){
		XmlNodeList gotcha_clo = xmlDoc.SelectNodes ("dataroot/CloControll/gotcha_clo");
		XmlNodeList Cnumber = xmlDoc.GetElementsByTagName ("Cnumber");
		foreach (XmlNode node in gotcha_clo) {
			// SelectSingleNode returns null for a missing child. An item that lacks Cnumber or any
			// of the four stats therefore throws a NullReferenceException here, which stops the
			// whole restore after earlier keys are already written.
			string Cnumber2 = node.SelectSingleNode ("Cnumber").InnerText;
			// Example: Cnumber 7 with cool 12 stores "12" under Clo_N_7_cool. The values stay
			// text, with no number parsing.
			PlayerPrefs.SetString ("Clo_N_" + Cnumber2 + "_cool", node.SelectSingleNode ("cool").InnerText);
			PlayerPrefs.SetString ("Clo_N_" + Cnumber2 + "_cute", node.SelectSingleNode ("cute").InnerText);
			PlayerPrefs.SetString ("Clo_N_" + Cnumber2 + "_pretty", node.SelectSingleNode ("pretty").InnerText);
			PlayerPrefs.SetString ("Clo_N_" + Cnumber2 + "_sexy", node.SelectSingleNode ("sexy").InnerText);
		}
	}

	/// <summary>
	/// Same as Save_Clo_Xml, but for hair: dataroot/HairControll/gotcha_hair items keyed by Hnumber
	/// into Hair_N_{n}_cool, _cute, _pretty and _sexy.
	/// </summary>
	public void Save_Hair_Xml(){
		XmlNodeList gotcha_hair = xmlDoc.SelectNodes ("dataroot/HairControll/gotcha_hair");
		XmlNodeList Hnumber = xmlDoc.GetElementsByTagName ("Hnumber");
		foreach (XmlNode node in gotcha_hair) {
			string Hnumber2 = node.SelectSingleNode ("Hnumber").InnerText;
			PlayerPrefs.SetString ("Hair_N_" + Hnumber2 + "_cool", node.SelectSingleNode ("cool").InnerText);
			PlayerPrefs.SetString ("Hair_N_" + Hnumber2 + "_cute", node.SelectSingleNode ("cute").InnerText);
			PlayerPrefs.SetString ("Hair_N_" + Hnumber2 + "_pretty", node.SelectSingleNode ("pretty").InnerText);
			PlayerPrefs.SetString ("Hair_N_" + Hnumber2 + "_sexy", node.SelectSingleNode ("sexy").InnerText);
		}

	}

	/// <summary>
	/// Special hair: items under dataroot/SpHairControll/SpecialHair keyed by Shnumber and stored
	/// with the SHair_N_ prefix. A missing child throws, as in Save_Clo_Xml.
	/// </summary>
	public void Save_SpHair_Xml(){
		XmlNodeList gotcha_hair = xmlDoc.SelectNodes ("dataroot/SpHairControll/SpecialHair");
		XmlNodeList Hnumber = xmlDoc.GetElementsByTagName ("Shnumber");
		foreach (XmlNode node in gotcha_hair) {
			string Hnumber2 = node.SelectSingleNode ("Shnumber").InnerText;
			PlayerPrefs.SetString ("SHair_N_" + Hnumber2 + "_cool", node.SelectSingleNode ("cool").InnerText);
			PlayerPrefs.SetString ("SHair_N_" + Hnumber2 + "_cute", node.SelectSingleNode ("cute").InnerText);
			PlayerPrefs.SetString ("SHair_N_" + Hnumber2 + "_pretty", node.SelectSingleNode ("pretty").InnerText);
			PlayerPrefs.SetString ("SHair_N_" + Hnumber2 + "_sexy", node.SelectSingleNode ("sexy").InnerText);
		}
	}

	/// <summary>
	/// Special clothing: dataroot/SpCloControll/SpecialClo items keyed by Scnumber into SClo_N_{n}_
	/// keys.
	/// </summary>
	public void Save_SpClo_Xml(){
		XmlNodeList gotcha_clo = xmlDoc.SelectNodes ("dataroot/SpCloControll/SpecialClo");
		XmlNodeList Cnumber = xmlDoc.GetElementsByTagName ("Scnumber");
		foreach (XmlNode node in gotcha_clo) {
			// This local named numbers hides the class field of the same name, so the field is
			// left untouched here.
			string numbers = node.SelectSingleNode ("Scnumber").InnerText;
			PlayerPrefs.SetString ("SClo_N_" + numbers + "_cool", node.SelectSingleNode ("cool").InnerText);
			PlayerPrefs.SetString ("SClo_N_" + numbers + "_cute", node.SelectSingleNode ("cute").InnerText);
			PlayerPrefs.SetString ("SClo_N_" + numbers + "_pretty", node.SelectSingleNode ("pretty").InnerText);
			PlayerPrefs.SetString ("SClo_N_" + numbers + "_sexy", node.SelectSingleNode ("sexy").InnerText);
		}
	}

	/// <summary>
	/// Restores per-character stats from dataroot/CharacterInfo/trainee in two passes: first for
	/// each group member listed in PlayerPrefs, then for each listed trainee. Both lists come from
	/// earlier steps (Save_GD_Xml and CreateAndSave_Change), so this must run after them.
	/// </summary>
	public void Save_trainee_Xml(){
		XmlNodeList Character = xmlDoc.SelectNodes ("dataroot/CharacterInfo/trainee");
		XmlNodeList nickname = xmlDoc.GetElementsByTagName ("name");
		int NumOfGroups = PlayerPrefs.GetInt ("NumOfGroups");
		// Each member ID is matched by scanning all trainee nodes, so the cost is members times
		// nodes: 15 members and 200 nodes make 3000 comparisons.
		for (int GroupN = 0; GroupN < NumOfGroups; GroupN++) {
			int NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + GroupN);
			for (int i = 0; i < NumofIdols; i++) {
				// Writes the class field, not a local, so the ID outlasts the loop.
				numbers = PlayerPrefs.GetString ("Idol_Member_Numbers_" + GroupN + "_" + i);
				foreach (XmlNode node in Character) {
					string numbers2 = node.SelectSingleNode("Number").InnerText;
					// The match is exact string equality on the Number text, so "7" and "07" do
					// not match, and an ID with no node writes nothing for that member. If two
					// nodes share a number, the later node's values are the ones left stored.
					if (numbers2 == numbers) {
						// age goes through int.Parse, and HP, HPmax and Passion go through
						// float.Parse below; text that does not parse throws FormatException and
						// ends the restore. The other stats are copied as strings.
						PlayerPrefs.SetInt ("Me_Idol_age_" + numbers2, int.Parse (node.SelectSingleNode ("age").InnerText));
						// The stage-name key has no separator before the ID: ID 3 gives
						// Me_Idol_stagename3, while the stats use Char_N_3_sing and similar.
						PlayerPrefs.SetString ("Me_Idol_stagename" + numbers2, node.SelectSingleNode ("SV_stagename").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_sing", node.SelectSingleNode ("SV_sing").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_dance", node.SelectSingleNode ("SV_dance").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_variety", node.SelectSingleNode ("SV_variety").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_act", node.SelectSingleNode ("SV_act").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_write", node.SelectSingleNode ("SV_write").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_comp", node.SelectSingleNode ("SV_comp").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_cool", node.SelectSingleNode ("SV_cool").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_cute", node.SelectSingleNode ("SV_cute").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_pretty", node.SelectSingleNode ("SV_pretty").InnerText);
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_sexy", node.SelectSingleNode ("SV_sexy").InnerText);
						// SV_fan is stored as text under Char_N_{id}_fan, which Btn_Leaderboard
						// later parses as float.
						PlayerPrefs.SetString ("Char_N_" + numbers2 + "_fan", node.SelectSingleNode ("SV_fan").InnerText);
						PlayerPrefs.SetFloat ("Me_Idol_HP_" + numbers2, float.Parse(node.SelectSingleNode ("HP").InnerText));
						PlayerPrefs.SetFloat ("Me_Idol_HPmax_" + numbers2, float.Parse(node.SelectSingleNode ("HPmax").InnerText));
						PlayerPrefs.SetFloat ("Me_Idol_Passion_" + numbers2, float.Parse(node.SelectSingleNode ("Passion").InnerText));
						// NewHair and NewClo are each written under two keys with the same value
						// (IdolHair and NewHair, IdolClo and NewClo). The special items go only to
						// IdolSpHair and IdolSpClo.
						PlayerPrefs.SetString ("IdolHair" + numbers2, node.SelectSingleNode ("NewHair").InnerText);
						PlayerPrefs.SetString ("IdolClo" + numbers2, node.SelectSingleNode ("NewClo").InnerText);
						PlayerPrefs.SetString ("NewHair" + numbers2, node.SelectSingleNode ("NewHair").InnerText);
						PlayerPrefs.SetString ("NewClo" + numbers2, node.SelectSingleNode ("NewClo").InnerText);
						PlayerPrefs.SetString ("IdolSpHair" + numbers2, node.SelectSingleNode ("NewSpHair").InnerText);
						PlayerPrefs.SetString ("IdolSpClo" + numbers2, node.SelectSingleNode ("NewSpClo").InnerText);
					}
				}
			}
		}


		// The second pass, over trainees, uses the same field mapping. A character that is both a
		// group member and a listed trainee gets the same values written twice.
		int NumofTrainees = PlayerPrefs.GetInt ("NumofTrainees");
		for (int i = 0; i < NumofTrainees; i++) {
			// This local numbers hides the field, so the field keeps the last group-member ID from
			// the first pass.
			string numbers = PlayerPrefs.GetString ("Trainee_Numbers_" + i);
			foreach (XmlNode node in Character) {
				string numbers2 = node.SelectSingleNode("Number").InnerText;

				if (numbers2 == numbers) {
					PlayerPrefs.SetInt ("Me_Idol_age_" + numbers2, int.Parse (node.SelectSingleNode ("age").InnerText));
					PlayerPrefs.SetString ("Me_Idol_stagename" + numbers2, node.SelectSingleNode ("SV_stagename").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_sing", node.SelectSingleNode ("SV_sing").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_dance", node.SelectSingleNode ("SV_dance").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_variety", node.SelectSingleNode ("SV_variety").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_act", node.SelectSingleNode ("SV_act").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_write", node.SelectSingleNode ("SV_write").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_comp", node.SelectSingleNode ("SV_comp").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_cool", node.SelectSingleNode ("SV_cool").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_cute", node.SelectSingleNode ("SV_cute").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_pretty", node.SelectSingleNode ("SV_pretty").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_sexy", node.SelectSingleNode ("SV_sexy").InnerText);
					PlayerPrefs.SetString ("Char_N_" + numbers2 + "_fan", node.SelectSingleNode ("SV_fan").InnerText);
					PlayerPrefs.SetFloat ("Me_Idol_HP_" + numbers2, float.Parse(node.SelectSingleNode ("HP").InnerText));
					PlayerPrefs.SetFloat ("Me_Idol_HPmax_" + numbers2, float.Parse(node.SelectSingleNode ("HPmax").InnerText));
					PlayerPrefs.SetFloat ("Me_Idol_Passion_" + numbers2, float.Parse(node.SelectSingleNode ("Passion").InnerText));
					PlayerPrefs.SetString ("IdolHair" + numbers2, node.SelectSingleNode ("NewHair").InnerText);
					PlayerPrefs.SetString ("IdolClo" + numbers2, node.SelectSingleNode ("NewClo").InnerText);
					PlayerPrefs.SetString ("NewHair" + numbers2, node.SelectSingleNode ("NewHair").InnerText);
					PlayerPrefs.SetString ("NewClo" + numbers2, node.SelectSingleNode ("NewClo").InnerText);
					PlayerPrefs.SetString ("IdolSpHair" + numbers2, node.SelectSingleNode ("NewSpHair").InnerText);
					PlayerPrefs.SetString ("IdolSpClo" + numbers2, node.SelectSingleNode ("NewSpClo").InnerText);
				}
			}
		}
	}

	/// <summary>
	/// Copies company-wide and per-group values from each dataroot/GameDataControll/GameData node
	/// into PlayerPrefs; with several nodes, later ones overwrite earlier ones. Nodes a save may
	/// lack are handled in three ways. Some fields get a default when absent, some blocks are
	/// skipped and keep what PlayerPrefs already held, and the rest are required, so a missing node
	/// throws and stops the restore partway.
	/// </summary>
	public void Save_GD_Xml(){
		XmlNodeList GameData = xmlDoc.SelectNodes ("dataroot/GameDataControll/GameData");
		foreach (XmlNode node in GameData) {
			// Mail_0 to Mail_10 are required. Mail_11 to Mail_30 are restored further down, and
			// only when Mail_11 exists.
			for (int i = 0; i < 11; i++) {
				PlayerPrefs.SetInt ("Mail_" + i, int.Parse(node.SelectSingleNode ("Mail_" + i).InnerText));
			}
			PlayerPrefs.SetInt ("cat_love", int.Parse(node.SelectSingleNode ("cat_love").InnerText));
			PlayerPrefs.SetInt ("Tutorial_N", int.Parse(node.SelectSingleNode ("Tutorial_N").InnerText));
			PlayerPrefs.SetString ("living_text", node.SelectSingleNode ("living").InnerText);
			PlayerPrefs.SetInt ("alone", int.Parse(node.SelectSingleNode ("alone").InnerText));
			PlayerPrefs.SetInt ("idol", int.Parse(node.SelectSingleNode ("idol").InnerText));
			// When absent, all_sell_check, CompanyTotalRS, DontEncry, PlusTimes and TraineeMaxint
			// are reset to defaults rather than kept: 0, "0", 1, 0 and 30 respectively.
			if (node.SelectSingleNode ("all_sell_check") == null) {
				PlayerPrefs.SetInt ("all_sell_check", 0);
			} else {
				PlayerPrefs.SetInt ("all_sell_check", int.Parse (node.SelectSingleNode ("all_sell_check").InnerText));
			}
			if (node.SelectSingleNode ("CompanyTotalRS") == null) {
				PlayerPrefs.SetString ("CompanyTotalRS", "0");
			} else {
				PlayerPrefs.SetString ("CompanyTotalRS", node.SelectSingleNode("CompanyTotalRS").InnerText);
			}
			if (node.SelectSingleNode ("DontEncry") == null) {
				PlayerPrefs.SetInt ("DontEncry", 1);
			} else {
				PlayerPrefs.SetInt("DontEncry",int.Parse( node.SelectSingleNode("DontEncry").InnerText));
			}
			if (node.SelectSingleNode ("PlusTimes") == null) {
				PlayerPrefs.SetInt ("PlusTimes", 0);
			} else {
				PlayerPrefs.SetInt("PlusTimes",int.Parse( node.SelectSingleNode("PlusTimes").InnerText));
			}
			if (node.SelectSingleNode ("TraineeMaxint") == null) {
				PlayerPrefs.SetInt ("TraineeMaxint", 30);
			} else {
				PlayerPrefs.SetInt("TraineeMaxint",int.Parse( node.SelectSingleNode("TraineeMaxint").InnerText));
			}
			// These three values are copied as text under fixed key names, with no parsing or
			// checking.
			PlayerPrefs.SetString ("Goolgle_SecuritySystem.01.2018", node.SelectSingleNode ("google_security").InnerText);
			PlayerPrefs.SetString ("IOS_SecuritySystem.06.2018", node.SelectSingleNode ("ios_security").InnerText);
			PlayerPrefs.SetString ("WINDOW_SecuritySystem.01.0.2015", node.SelectSingleNode ("window_security").InnerText);

			PlayerPrefs.SetInt ("notice_int_17", int.Parse(node.SelectSingleNode ("notice_int").InnerText));
			PlayerPrefs.SetInt ("Operate_year", int.Parse(node.SelectSingleNode ("Operate_year").InnerText));
			PlayerPrefs.SetInt ("Operate_month", int.Parse(node.SelectSingleNode ("Operate_month").InnerText));
			// NumOfGroups is stored here, but the group loop below is bounded by GroupInt instead.
			// The later steps iterate over NumOfGroups.
			PlayerPrefs.SetInt ("NumOfGroups", int.Parse(node.SelectSingleNode ("NumOfGroups").InnerText));

			PlayerPrefs.SetInt ("MadeFirstGroup", int.Parse(node.SelectSingleNode ("MadeFirstGroup").InnerText));
			// The NumofTrainees value stored here drives the trainee loops in CreateAndSave_Change
			// and Save_trainee_Xml.
			PlayerPrefs.SetInt ("NumofTrainees", int.Parse(node.SelectSingleNode ("NumofTrainees").InnerText));
			PlayerPrefs.SetString ("CompanyName", node.SelectSingleNode ("CompanyName").InnerText);
			PlayerPrefs.SetFloat ("Company_Exp", float.Parse(node.SelectSingleNode ("Company_Exp").InnerText));
			PlayerPrefs.SetInt ("Company_Lv", int.Parse(node.SelectSingleNode ("Company_Lv").InnerText));
			// Names for slots 0 to 2 are required nodes.
			PlayerPrefs.SetString ("GroupName_0", node.SelectSingleNode ("GroupName0").InnerText);
			PlayerPrefs.SetString ("GroupName_1", node.SelectSingleNode ("GroupName1").InnerText);
			PlayerPrefs.SetString ("GroupName_2", node.SelectSingleNode ("GroupName2").InnerText);
			// Slots 3 and 4 are written only when GroupName3 exists, and GroupName4 must then
			// exist too. Without GroupName3, whatever PlayerPrefs held for slots 3 and 4 is kept.
			// FanClubName, Group_Gender, AkYukDaeApear and album_N follow the same rule.
			if (node.SelectSingleNode("GroupName3") != null) {
				PlayerPrefs.SetString ("GroupName_3", node.SelectSingleNode ("GroupName3").InnerText);
				PlayerPrefs.SetString ("GroupName_4", node.SelectSingleNode ("GroupName4").InnerText);
			}
			PlayerPrefs.SetString ("FanClubName_0", node.SelectSingleNode ("FanClubName0").InnerText);
			PlayerPrefs.SetString ("FanClubName_1", node.SelectSingleNode ("FanClubName1").InnerText);
			PlayerPrefs.SetString ("FanClubName_2", node.SelectSingleNode ("FanClubName2").InnerText);
			if (node.SelectSingleNode("FanClubName3") != null) {
				PlayerPrefs.SetString ("FanClubName_3", node.SelectSingleNode ("FanClubName3").InnerText);
				PlayerPrefs.SetString ("FanClubName_4", node.SelectSingleNode ("FanClubName4").InnerText);
			}

			PlayerPrefs.SetString ("Group_Gender_0", node.SelectSingleNode ("Group_Gender_0").InnerText);
			PlayerPrefs.SetString ("Group_Gender_1", node.SelectSingleNode ("Group_Gender_1").InnerText);
			PlayerPrefs.SetString ("Group_Gender_2", node.SelectSingleNode ("Group_Gender_2").InnerText);
			if (node.SelectSingleNode("Group_Gender_3") != null) {
				PlayerPrefs.SetString ("Group_Gender_3", node.SelectSingleNode ("Group_Gender_3").InnerText);
				PlayerPrefs.SetString ("Group_Gender_4", node.SelectSingleNode ("Group_Gender_4").InnerText);
			}
			PlayerPrefs.SetString ("CompanyHistory_st", node.SelectSingleNode ("CompanyHistory_st").InnerText);
			PlayerPrefs.SetInt ("Office_N", int.Parse(node.SelectSingleNode ("Office_N").InnerText));
			PlayerPrefs.SetInt ("Off_N", int.Parse(node.SelectSingleNode ("Off_N").InnerText));

			PlayerPrefs.SetInt ("Reco_N", int.Parse(node.SelectSingleNode ("Reco_N").InnerText));
			PlayerPrefs.SetInt ("Prac_N", int.Parse(node.SelectSingleNode ("Prac_N").InnerText));
			PlayerPrefs.SetInt ("Vera_N", int.Parse(node.SelectSingleNode ("Vera_N").InnerText));
			PlayerPrefs.SetInt ("Act_N", int.Parse(node.SelectSingleNode ("Act_N").InnerText));
			PlayerPrefs.SetInt ("Write_N", int.Parse(node.SelectSingleNode ("Write_N").InnerText));
			PlayerPrefs.SetInt ("Comp_N", int.Parse(node.SelectSingleNode ("Comp_N").InnerText));
			PlayerPrefs.SetInt ("Ven_N", int.Parse(node.SelectSingleNode ("Ven_N").InnerText));

			// How GroupInt is chosen: a node with both Skin_Wallpaper_living_22 and year_3 gives
			// 5. One with Skin_Wallpaper_living_22 but no year_3 gives 3. One without
			// Skin_Wallpaper_living_22 gives 3, even if year_3 exists.
			if (node.SelectSingleNode ("Skin_Wallpaper_living_22") == null) {
				GroupInt = 3;
			}
			if (node.SelectSingleNode ("Skin_Wallpaper_living_22") != null) {
				if (node.SelectSingleNode ("year_3") != null) {
					GroupInt = 5;
				} else {
					GroupInt = 3;
				}
			}
			// In each restored slot, NumofIdols_{g}, Memeber_N_limit_{g} and the title, contract,
			// event, sales and year/month values are required nodes.
			for (int GroupN = 0;GroupN <GroupInt ; GroupN++) {
				// The count is written first and read straight back to bound the member loop; a
				// node value of 4 restores MemberN_{g}_0 to MemberN_{g}_3.
				PlayerPrefs.SetInt ("NumofIdols_" + GroupN, int.Parse(node.SelectSingleNode ("NumofIdols_" + GroupN).InnerText));
				int NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + GroupN);
				for (int i = 0; i < NumofIdols; i++) {
					// Node names MemberN_{g}_{i} map to PlayerPrefs keys
					// Idol_Member_Numbers_{g}_{i}: slot 1, member 2 reads MemberN_1_2 and writes
					// Idol_Member_Numbers_1_2.
					PlayerPrefs.SetString ("Idol_Member_Numbers_" + GroupN + "_" + i, node.SelectSingleNode ("MemberN_" + GroupN + "_" + i).InnerText);
				}
				PlayerPrefs.SetInt ("Memeber_N_limit_" + GroupN, int.Parse (node.SelectSingleNode ("Memeber_N_limit_" + GroupN).InnerText));
				PlayerPrefs.SetString ("GroupTitleNumber" + GroupN, node.SelectSingleNode ("GroupTitleNumber" + GroupN).InnerText);
				PlayerPrefs.SetInt ("NumofTitle" + GroupN, int.Parse(node.SelectSingleNode ("NumofTitle" + GroupN).InnerText));

				PlayerPrefs.SetString ("ResultStick_ID_" + GroupN, node.SelectSingleNode ("ResultStick_ID_" + GroupN).InnerText);
				PlayerPrefs.SetInt ("year_" + GroupN, int.Parse(node.SelectSingleNode ("year_" + GroupN).InnerText));
				PlayerPrefs.SetInt ("month_" + GroupN, int.Parse(node.SelectSingleNode ("month_" + GroupN).InnerText));
				PlayerPrefs.SetInt ("ContractYear" + GroupN, int.Parse(node.SelectSingleNode ("ContractYear" + GroupN).InnerText));
				PlayerPrefs.SetInt ("ContractCheck" + GroupN, int.Parse(node.SelectSingleNode ("ContractCheck" + GroupN).InnerText));

				PlayerPrefs.SetInt ("Eventfestival" + GroupN, int.Parse(node.SelectSingleNode ("Eventfestival" + GroupN).InnerText));
				PlayerPrefs.SetInt ("Eventfestival_b" + GroupN, int.Parse(node.SelectSingleNode ("Eventfestival_b" + GroupN).InnerText));
				PlayerPrefs.SetInt ("EventVera" + GroupN, int.Parse(node.SelectSingleNode ("EventVera" + GroupN).InnerText));
				PlayerPrefs.SetInt ("EventVera_b" + GroupN, int.Parse(node.SelectSingleNode ("EventVera_b" + GroupN).InnerText));
				PlayerPrefs.SetInt ("EventHomeMaster" + GroupN, int.Parse(node.SelectSingleNode ("EventHomeMaster" + GroupN).InnerText));
				PlayerPrefs.SetInt ("EventHomMaster_b" + GroupN, int.Parse(node.SelectSingleNode ("EventHomMaster_b" + GroupN).InnerText));
				PlayerPrefs.SetInt ("FirstRank1" + GroupN, int.Parse(node.SelectSingleNode ("FirstRank1" + GroupN).InnerText));
				// all_RS_ and Group_TotalProfit_ stay text, while the new_all_ values go through
				// float.Parse.
				PlayerPrefs.SetString ("all_RS_" + GroupN, node.SelectSingleNode ("all_RS_" + GroupN).InnerText);
				PlayerPrefs.SetFloat ("new_all_RS_" + GroupN, float.Parse(node.SelectSingleNode ("new_all_RS_" + GroupN).InnerText));
				PlayerPrefs.SetFloat ("new_all_MS_" + GroupN, float.Parse(node.SelectSingleNode ("new_all_MS_" + GroupN).InnerText));
				PlayerPrefs.SetFloat ("new_all_YV_" + GroupN, float.Parse(node.SelectSingleNode ("new_all_YV_" + GroupN).InnerText));
				PlayerPrefs.SetString ("Group_TotalProfit_" + GroupN, node.SelectSingleNode ("Group_TotalProfit_" + GroupN).InnerText);

				// ConcertTimes_{g} is optional; when absent, the existing PlayerPrefs value is
				// kept.
				if (node.SelectSingleNode ("ConcertTimes_" + GroupN) != null) {
					PlayerPrefs.SetInt ("ConcertTimes_" + GroupN, int.Parse(node.SelectSingleNode ("ConcertTimes_" + GroupN).InnerText));
				}
				// Room data for a slot is all-or-nothing. If Living_Wall_N{g} exists, each wall,
				// furniture, selection, supply, HOME_N and room-mate node read in this branch must
				// exist too.
				if (node.SelectSingleNode ("Living_Wall_N" + GroupN) != null) {
					PlayerPrefs.SetInt ("Living_Wall_N" + GroupN, int.Parse(node.SelectSingleNode ("Living_Wall_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Toilet_Wall_N" + GroupN, int.Parse(node.SelectSingleNode ("Toilet_Wall_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room0_Wall_N" + GroupN, int.Parse(node.SelectSingleNode ("Room0_Wall_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room1_Wall_N" + GroupN, int.Parse(node.SelectSingleNode ("Room1_Wall_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room2_Wall_N" + GroupN, int.Parse(node.SelectSingleNode ("Room2_Wall_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room3_Wall_N" + GroupN, int.Parse(node.SelectSingleNode ("Room3_Wall_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room4_Wall_N" + GroupN, int.Parse(node.SelectSingleNode ("Room4_Wall_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Kitchen_Fur_N" + GroupN, int.Parse(node.SelectSingleNode ("Kitchen_Fur_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("TV_Fur_N" + GroupN, int.Parse(node.SelectSingleNode ("TV_Fur_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Toilet_Fur_N" + GroupN, int.Parse(node.SelectSingleNode ("Toilet_Fur_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room0_Fur_N" + GroupN, int.Parse(node.SelectSingleNode ("Room0_Fur_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room1_Fur_N" + GroupN, int.Parse(node.SelectSingleNode ("Room1_Fur_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room2_Fur_N" + GroupN, int.Parse(node.SelectSingleNode ("Room2_Fur_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room3_Fur_N" + GroupN, int.Parse(node.SelectSingleNode ("Room3_Fur_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Room4_Fur_N" + GroupN, int.Parse(node.SelectSingleNode ("Room4_Fur_N" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Fur_living_Select" + GroupN, int.Parse(node.SelectSingleNode ("Fur_living_Select" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Fur_Toilet_Select" + GroupN, int.Parse(node.SelectSingleNode ("Fur_Toilet_Select" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Fur_Room0_Select" + GroupN, int.Parse(node.SelectSingleNode ("Fur_Room0_Select" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Fur_Room1_Select" + GroupN, int.Parse(node.SelectSingleNode ("Fur_Room1_Select" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Fur_Room2_Select" + GroupN, int.Parse(node.SelectSingleNode ("Fur_Room2_Select" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Fur_Room3_Select" + GroupN, int.Parse(node.SelectSingleNode ("Fur_Room3_Select" + GroupN).InnerText));
					PlayerPrefs.SetInt ("Fur_Room4_Select" + GroupN, int.Parse(node.SelectSingleNode ("Fur_Room4_Select" + GroupN).InnerText));

					// Room supply values stay text.
					PlayerPrefs.SetString ("Room0_Sup" + GroupN, node.SelectSingleNode ("Room0_Sup" + GroupN).InnerText);
					PlayerPrefs.SetString ("Room1_Sup" + GroupN, node.SelectSingleNode ("Room1_Sup" + GroupN).InnerText);
					PlayerPrefs.SetString ("Room2_Sup" + GroupN, node.SelectSingleNode ("Room2_Sup" + GroupN).InnerText);
					PlayerPrefs.SetString ("Room3_Sup" + GroupN, node.SelectSingleNode ("Room3_Sup" + GroupN).InnerText);
					PlayerPrefs.SetString ("Room4_Sup" + GroupN, node.SelectSingleNode ("Room4_Sup" + GroupN).InnerText);

					PlayerPrefs.SetInt ("HOME_N" + GroupN, int.Parse(node.SelectSingleNode ("HOME_N" + GroupN).InnerText));
					for (int i = 2; i < 7; i++) {
						for (int j = 0; j < 2; j++) {
							// Key and node name join slot, room and seat, with no separator
							// between the first two: slot 1, room 3, seat 0 gives RoomMate13_0.
							// Rooms 2 to 6 and seats 0 to 1 make ten entries per slot, and with
							// slot numbers below 5 no two names collide.
							PlayerPrefs.SetInt ("RoomMate" + GroupN + i + "_" + j, int.Parse(node.SelectSingleNode ("RoomMate" + GroupN + i + "_" + j).InnerText));
						}
					}
				}
				// Without room data the slot is reset: the numbers go to 0, the supply strings to
				// empty and the room mates to the fixed value below.
				if (node.SelectSingleNode ("Living_Wall_N" + GroupN) == null) {
					PlayerPrefs.SetInt ("Living_Wall_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Toilet_Wall_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room0_Wall_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room1_Wall_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room2_Wall_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room3_Wall_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room4_Wall_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Kitchen_Fur_N" + GroupN, 0);
					PlayerPrefs.SetInt ("TV_Fur_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Toilet_Fur_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room0_Fur_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room1_Fur_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room2_Fur_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room3_Fur_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Room4_Fur_N" + GroupN, 0);
					PlayerPrefs.SetInt ("Fur_living_Select" + GroupN, 0);
					PlayerPrefs.SetInt ("Fur_Toilet_Select" + GroupN, 0);
					PlayerPrefs.SetInt ("Fur_Room0_Select" + GroupN, 0);
					PlayerPrefs.SetInt ("Fur_Room1_Select" + GroupN, 0);
					PlayerPrefs.SetInt ("Fur_Room2_Select" + GroupN, 0);
					PlayerPrefs.SetInt ("Fur_Room3_Select" + GroupN, 0);
					PlayerPrefs.SetInt ("Fur_Room4_Select" + GroupN, 0);
					PlayerPrefs.SetString ("Room0_Sup" + GroupN, string.Empty);
					PlayerPrefs.SetString ("Room1_Sup" + GroupN, string.Empty);
					PlayerPrefs.SetString ("Room2_Sup" + GroupN, string.Empty);
					PlayerPrefs.SetString ("Room3_Sup" + GroupN, string.Empty);
					PlayerPrefs.SetString ("Room4_Sup" + GroupN, string.Empty);
					PlayerPrefs.SetInt ("HOME_N" + GroupN, 0);
					for (int i = 2; i < 7; i++) {
						for (int j = 0; j < 2; j++) {
							// 1000 is the value written to every room-mate slot whenever room data
							// is not being restored.
							PlayerPrefs.SetInt ("RoomMate" + GroupN + i + "_" + j, 1000);
						}
					}
				}
			}
			// TotalProfit is stored as text, which Btn_Leaderboard later parses with long.Parse.
			PlayerPrefs.SetString ("TotalProfit", node.SelectSingleNode ("TotalProfit").InnerText);
			PlayerPrefs.SetInt ("Group_N_limit", int.Parse(node.SelectSingleNode ("Group_N_limit").InnerText));
			PlayerPrefs.SetInt ("SecondGroup", int.Parse(node.SelectSingleNode ("SecondGroup").InnerText));
			PlayerPrefs.SetString ("SpecialIdol_Numbers", node.SelectSingleNode ("SpecialIdol_Numbers").InnerText);
			PlayerPrefs.SetInt ("SpecialIdol_Int", int.Parse(node.SelectSingleNode ("SpecialIdol_Int").InnerText));
			PlayerPrefs.SetInt ("HowManyTimesSpIdol", int.Parse(node.SelectSingleNode ("HowManyTimesSpIdol").InnerText));

			PlayerPrefs.SetInt ("PlusAbility_i", int.Parse(node.SelectSingleNode ("PlusAbility_i").InnerText));
			PlayerPrefs.SetInt ("HowManyGold", int.Parse(node.SelectSingleNode ("HowManyGold").InnerText));
			PlayerPrefs.SetInt ("AkYukDaeApear_0", int.Parse(node.SelectSingleNode ("AkYukDaeApear_0").InnerText));
			PlayerPrefs.SetInt ("AkYukDaeApear_1", int.Parse(node.SelectSingleNode ("AkYukDaeApear_1").InnerText));
			PlayerPrefs.SetInt ("AkYukDaeApear_2", int.Parse(node.SelectSingleNode ("AkYukDaeApear_2").InnerText));
			if (node.SelectSingleNode("AkYukDaeApear_3") != null) {
				PlayerPrefs.SetInt ("AkYukDaeApear_3", int.Parse(node.SelectSingleNode ("AkYukDaeApear_3").InnerText));
				PlayerPrefs.SetInt ("AkYukDaeApear_4", int.Parse(node.SelectSingleNode ("AkYukDaeApear_4").InnerText));
			}

			PlayerPrefs.SetInt ("NumofTrophy", int.Parse(node.SelectSingleNode ("NumofTrophy").InnerText));
			PlayerPrefs.SetInt ("concept_count", int.Parse(node.SelectSingleNode ("concept_count").InnerText));
			// Topic_0 to Topic_39: 40 required nodes.
			for (int i = 0; i < 40; i++) {
				PlayerPrefs.SetInt ("Topic_" + i, int.Parse(node.SelectSingleNode ("Topic_" + i).InnerText));
			}
			PlayerPrefs.SetInt ("NumofProduce", int.Parse(node.SelectSingleNode ("NumofProduce").InnerText));
			PlayerPrefs.SetInt ("topic_select_N", int.Parse(node.SelectSingleNode ("topic_select_N").InnerText));
			PlayerPrefs.SetInt ("album_N0", int.Parse(node.SelectSingleNode ("album_N0").InnerText));
			PlayerPrefs.SetInt ("album_N1", int.Parse(node.SelectSingleNode ("album_N1").InnerText));
			PlayerPrefs.SetInt ("album_N2", int.Parse(node.SelectSingleNode ("album_N2").InnerText));

			if (node.SelectSingleNode ("album_N3") != null) {
				PlayerPrefs.SetInt ("album_N3", int.Parse(node.SelectSingleNode ("album_N3").InnerText));
				PlayerPrefs.SetInt ("album_N4", int.Parse(node.SelectSingleNode ("album_N4").InnerText));

			}


			PlayerPrefs.SetInt ("AttendanceCheck_N", int.Parse(node.SelectSingleNode ("AttendanceCheck_N").InnerText));
			PlayerPrefs.SetFloat ("effectPosicionX", float.Parse(node.SelectSingleNode ("effectPosicionX").InnerText));
			PlayerPrefs.SetInt ("AloneLv", int.Parse(node.SelectSingleNode ("AloneLv").InnerText));
			// SavedTime is copied as text without parsing.
			PlayerPrefs.SetString ("SavedTime", node.SelectSingleNode ("SavedTime").InnerText);

			// Quest counters and the TQ_ point and max values: the counters go through int.Parse,
			// the pt and max values through float.Parse.
			PlayerPrefs.SetInt ("Quest_Tq", int.Parse(node.SelectSingleNode ("Quest_Tq").InnerText));
			PlayerPrefs.SetInt ("Quest_Rq", int.Parse(node.SelectSingleNode ("Quest_Rq").InnerText));
			PlayerPrefs.SetInt ("Tq_main_reward_Times", int.Parse(node.SelectSingleNode ("Tq_main_reward_Times").InnerText));
			PlayerPrefs.SetFloat ("TQ_0_main_pt", float.Parse(node.SelectSingleNode ("TQ_0_main_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_0_main_max", float.Parse(node.SelectSingleNode ("TQ_0_main_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_0_traineePick_pt", float.Parse(node.SelectSingleNode ("TQ_0_traineePick_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_1_schedule_pt", float.Parse(node.SelectSingleNode ("TQ_1_schedule_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_2_concert_pt", float.Parse(node.SelectSingleNode ("TQ_2_concert_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_3_Album_pt", float.Parse(node.SelectSingleNode ("TQ_3_Album_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_4_Training_pt", float.Parse(node.SelectSingleNode ("TQ_4_Training_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_5_Fancy_pt", float.Parse(node.SelectSingleNode ("TQ_5_Fancy_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_6_companyLv_pt", float.Parse(node.SelectSingleNode ("TQ_6_companyLv_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_7_companyIncome_pt", float.Parse(node.SelectSingleNode ("TQ_7_companyIncome_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_8_GameAcess_pt", float.Parse(node.SelectSingleNode ("TQ_8_GameAcess_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_9_adWatch_pt", float.Parse(node.SelectSingleNode ("TQ_9_adWatch_pt").InnerText));
			PlayerPrefs.SetFloat ("TQ_0_traineePick_max", float.Parse(node.SelectSingleNode ("TQ_0_traineePick_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_1_schedule_max", float.Parse(node.SelectSingleNode ("TQ_1_schedule_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_2_concert_max", float.Parse(node.SelectSingleNode ("TQ_2_concert_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_3_Album_max", float.Parse(node.SelectSingleNode ("TQ_3_Album_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_4_Training_max", float.Parse(node.SelectSingleNode ("TQ_4_Training_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_5_Fancy_max", float.Parse(node.SelectSingleNode ("TQ_5_Fancy_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_6_companyLv_max", float.Parse(node.SelectSingleNode ("TQ_6_companyLv_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_7_companyIncome_max", float.Parse(node.SelectSingleNode ("TQ_7_companyIncome_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_8_GameAcess_max", float.Parse(node.SelectSingleNode ("TQ_8_GameAcess_max").InnerText));
			PlayerPrefs.SetFloat ("TQ_9_adWatch_max", float.Parse(node.SelectSingleNode ("TQ_9_adWatch_max").InnerText));

			// Each Complete_{n}_i flag is followed by the Quest_Idol_N_ entries grouped with it.
			// All are required and parsed as int.
			PlayerPrefs.SetInt ("Complete_0_i", int.Parse(node.SelectSingleNode ("Complete_0_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_6", int.Parse(node.SelectSingleNode ("Quest_Idol_N_6").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_9", int.Parse(node.SelectSingleNode ("Quest_Idol_N_9").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_11", int.Parse(node.SelectSingleNode ("Quest_Idol_N_11").InnerText));

			PlayerPrefs.SetInt ("Complete_1_i", int.Parse(node.SelectSingleNode ("Complete_1_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_5", int.Parse(node.SelectSingleNode ("Quest_Idol_N_5").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_15", int.Parse(node.SelectSingleNode ("Quest_Idol_N_15").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_16", int.Parse(node.SelectSingleNode ("Quest_Idol_N_16").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_17", int.Parse(node.SelectSingleNode ("Quest_Idol_N_17").InnerText));

			PlayerPrefs.SetInt ("Complete_2_i", int.Parse(node.SelectSingleNode ("Complete_2_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_7", int.Parse(node.SelectSingleNode ("Quest_Idol_N_7").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_11", int.Parse(node.SelectSingleNode ("Quest_Idol_N_11").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_22", int.Parse(node.SelectSingleNode ("Quest_Idol_N_22").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_23", int.Parse(node.SelectSingleNode ("Quest_Idol_N_23").InnerText));

			PlayerPrefs.SetInt ("Complete_3_i", int.Parse(node.SelectSingleNode ("Complete_3_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_8", int.Parse(node.SelectSingleNode ("Quest_Idol_N_8").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_12", int.Parse(node.SelectSingleNode ("Quest_Idol_N_12").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_14", int.Parse(node.SelectSingleNode ("Quest_Idol_N_14").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_24", int.Parse(node.SelectSingleNode ("Quest_Idol_N_24").InnerText));

			PlayerPrefs.SetInt ("Complete_4_i", int.Parse(node.SelectSingleNode ("Complete_4_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_3", int.Parse(node.SelectSingleNode ("Quest_Idol_N_3").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_19", int.Parse(node.SelectSingleNode ("Quest_Idol_N_19").InnerText));

			PlayerPrefs.SetInt ("Complete_5_i", int.Parse(node.SelectSingleNode ("Complete_5_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_10", int.Parse(node.SelectSingleNode ("Quest_Idol_N_10").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_13", int.Parse(node.SelectSingleNode ("Quest_Idol_N_13").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_20", int.Parse(node.SelectSingleNode ("Quest_Idol_N_20").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_48", int.Parse(node.SelectSingleNode ("Quest_Idol_N_48").InnerText));

			PlayerPrefs.SetInt ("Complete_6_i", int.Parse(node.SelectSingleNode ("Complete_6_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_28", int.Parse(node.SelectSingleNode ("Quest_Idol_N_28").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_66", int.Parse(node.SelectSingleNode ("Quest_Idol_N_66").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_81", int.Parse(node.SelectSingleNode ("Quest_Idol_N_81").InnerText));

			PlayerPrefs.SetInt ("Complete_7_i", int.Parse(node.SelectSingleNode ("Complete_7_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_39", int.Parse(node.SelectSingleNode ("Quest_Idol_N_39").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_40", int.Parse(node.SelectSingleNode ("Quest_Idol_N_40").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_50", int.Parse(node.SelectSingleNode ("Quest_Idol_N_50").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_51", int.Parse(node.SelectSingleNode ("Quest_Idol_N_51").InnerText));

			PlayerPrefs.SetInt ("Complete_8_i", int.Parse(node.SelectSingleNode ("Complete_8_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_32", int.Parse(node.SelectSingleNode ("Quest_Idol_N_32").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_33", int.Parse(node.SelectSingleNode ("Quest_Idol_N_33").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_34", int.Parse(node.SelectSingleNode ("Quest_Idol_N_34").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_64", int.Parse(node.SelectSingleNode ("Quest_Idol_N_64").InnerText));

			PlayerPrefs.SetInt ("Complete_9_i", int.Parse(node.SelectSingleNode ("Complete_9_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_30", int.Parse(node.SelectSingleNode ("Quest_Idol_N_30").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_31", int.Parse(node.SelectSingleNode ("Quest_Idol_N_31").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_60", int.Parse(node.SelectSingleNode ("Quest_Idol_N_60").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_90", int.Parse(node.SelectSingleNode ("Quest_Idol_N_90").InnerText));

			PlayerPrefs.SetInt ("Complete_10_i", int.Parse(node.SelectSingleNode ("Complete_10_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_52", int.Parse(node.SelectSingleNode ("Quest_Idol_N_52").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_53", int.Parse(node.SelectSingleNode ("Quest_Idol_N_53").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_70", int.Parse(node.SelectSingleNode ("Quest_Idol_N_70").InnerText));

			PlayerPrefs.SetInt ("Complete_11_i", int.Parse(node.SelectSingleNode ("Complete_11_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_41", int.Parse(node.SelectSingleNode ("Quest_Idol_N_41").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_91", int.Parse(node.SelectSingleNode ("Quest_Idol_N_91").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_100", int.Parse(node.SelectSingleNode ("Quest_Idol_N_100").InnerText));

			PlayerPrefs.SetInt ("Complete_12_i", int.Parse(node.SelectSingleNode ("Complete_12_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_76", int.Parse(node.SelectSingleNode ("Quest_Idol_N_76").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_77", int.Parse(node.SelectSingleNode ("Quest_Idol_N_77").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_95", int.Parse(node.SelectSingleNode ("Quest_Idol_N_95").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_102", int.Parse(node.SelectSingleNode ("Quest_Idol_N_102").InnerText));

			PlayerPrefs.SetInt ("Complete_13_i", int.Parse(node.SelectSingleNode ("Complete_13_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_62", int.Parse(node.SelectSingleNode ("Quest_Idol_N_62").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_63", int.Parse(node.SelectSingleNode ("Quest_Idol_N_63").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_92", int.Parse(node.SelectSingleNode ("Quest_Idol_N_92").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_93", int.Parse(node.SelectSingleNode ("Quest_Idol_N_93").InnerText));

			PlayerPrefs.SetInt ("Complete_14_i", int.Parse(node.SelectSingleNode ("Complete_14_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_0", int.Parse(node.SelectSingleNode ("Quest_Idol_N_0").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_1", int.Parse(node.SelectSingleNode ("Quest_Idol_N_1").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_18", int.Parse(node.SelectSingleNode ("Quest_Idol_N_18").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_143", int.Parse(node.SelectSingleNode ("Quest_Idol_N_143").InnerText));

			PlayerPrefs.SetInt ("Complete_15_i", int.Parse(node.SelectSingleNode ("Complete_15_i").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_130", int.Parse(node.SelectSingleNode ("Quest_Idol_N_130").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_131", int.Parse(node.SelectSingleNode ("Quest_Idol_N_131").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_135", int.Parse(node.SelectSingleNode ("Quest_Idol_N_135").InnerText));
			PlayerPrefs.SetInt ("Quest_Idol_N_136", int.Parse(node.SelectSingleNode ("Quest_Idol_N_136").InnerText));

			PlayerPrefs.SetInt ("emotion_int", int.Parse(node.SelectSingleNode ("emotion_int").InnerText));

			PlayerPrefs.SetInt ("BUFF_AD", int.Parse(node.SelectSingleNode ("BUFF_AD").InnerText));
			PlayerPrefs.SetInt ("BUFF_PROFIT", int.Parse(node.SelectSingleNode ("BUFF_PROFIT").InnerText));
			PlayerPrefs.SetInt ("BUFF_SPEED", int.Parse(node.SelectSingleNode ("BUFF_SPEED").InnerText));
			PlayerPrefs.SetInt ("BUFF_AUTO", int.Parse(node.SelectSingleNode ("BUFF_AUTO").InnerText));
			PlayerPrefs.SetInt ("BUFF_EXP", int.Parse(node.SelectSingleNode ("BUFF_EXP").InnerText));
			PlayerPrefs.SetInt ("BUFF_HP", int.Parse(node.SelectSingleNode ("BUFF_HP").InnerText));
			// Speed, office HP bonus and training times are floats; the level and lock values
			// around them are ints.
			PlayerPrefs.SetFloat ("ven_speed", float.Parse(node.SelectSingleNode ("ven_speed").InnerText));
			PlayerPrefs.SetFloat ("PlusOfficeS_hp", float.Parse(node.SelectSingleNode ("PlusOfficeS_hp").InnerText));
			PlayerPrefs.SetFloat ("PracTrain_time", float.Parse(node.SelectSingleNode ("PracTrain_time").InnerText));
			PlayerPrefs.SetFloat ("RecoTrain_time", float.Parse(node.SelectSingleNode ("RecoTrain_time").InnerText));
			PlayerPrefs.SetFloat ("VeraTrain_time", float.Parse(node.SelectSingleNode ("VeraTrain_time").InnerText));
			PlayerPrefs.SetFloat ("ActTrain_time", float.Parse(node.SelectSingleNode ("ActTrain_time").InnerText));
			PlayerPrefs.SetFloat ("WriteTrain_time", float.Parse(node.SelectSingleNode ("WriteTrain_time").InnerText));
			PlayerPrefs.SetFloat ("CompTrain_time", float.Parse(node.SelectSingleNode ("CompTrain_time").InnerText));

			PlayerPrefs.SetInt ("Lock_vera", int.Parse(node.SelectSingleNode ("Lock_vera").InnerText));
			PlayerPrefs.SetInt ("Lock_act", int.Parse(node.SelectSingleNode ("Lock_act").InnerText));
			PlayerPrefs.SetInt ("Lock_write", int.Parse(node.SelectSingleNode ("Lock_write").InnerText));
			PlayerPrefs.SetInt ("Lock_comp", int.Parse(node.SelectSingleNode ("Lock_comp").InnerText));

			PlayerPrefs.SetInt ("officeS_lv", int.Parse(node.SelectSingleNode ("officeS_lv").InnerText));
			PlayerPrefs.SetInt ("vocalS_lv", int.Parse(node.SelectSingleNode ("vocalS_lv").InnerText));
			PlayerPrefs.SetInt ("danceS_lv", int.Parse(node.SelectSingleNode ("danceS_lv").InnerText));
			PlayerPrefs.SetInt ("enterS_lv", int.Parse(node.SelectSingleNode ("enterS_lv").InnerText));
			PlayerPrefs.SetInt ("actingS_lv", int.Parse(node.SelectSingleNode ("actingS_lv").InnerText));
			PlayerPrefs.SetInt ("lyrS_lv", int.Parse(node.SelectSingleNode ("lyrS_lv").InnerText));
			PlayerPrefs.SetInt ("comS_lv", int.Parse(node.SelectSingleNode ("comS_lv").InnerText));

			PlayerPrefs.SetInt ("audition_1", int.Parse(node.SelectSingleNode ("audition_1").InnerText));
			PlayerPrefs.SetInt ("audition_2", int.Parse(node.SelectSingleNode ("audition_2").InnerText));

			PlayerPrefs.SetInt ("eventFromIdol_45", int.Parse(node.SelectSingleNode ("eventFromIdol_45").InnerText));
			PlayerPrefs.SetInt ("eventFromIdol_46", int.Parse(node.SelectSingleNode ("eventFromIdol_46").InnerText));
			PlayerPrefs.SetInt ("eventFromIdol_47", int.Parse(node.SelectSingleNode ("eventFromIdol_47").InnerText));
			PlayerPrefs.SetInt ("eventFromIdol_48", int.Parse(node.SelectSingleNode ("eventFromIdol_48").InnerText));
			PlayerPrefs.SetInt ("eventFromIdol_49", int.Parse(node.SelectSingleNode ("eventFromIdol_49").InnerText));
			PlayerPrefs.SetInt ("eventFromIdol_50", int.Parse(node.SelectSingleNode ("eventFromIdol_50").InnerText));
			PlayerPrefs.SetInt ("eventFromIdol_51", int.Parse(node.SelectSingleNode ("eventFromIdol_51").InnerText));
			PlayerPrefs.SetInt ("eventFromIdol_52", int.Parse(node.SelectSingleNode ("eventFromIdol_52").InnerText));
			PlayerPrefs.SetInt ("event_26", int.Parse(node.SelectSingleNode ("event_26").InnerText));
			PlayerPrefs.SetInt ("time_first_check", int.Parse(node.SelectSingleNode ("time_first_check").InnerText));
			PlayerPrefs.SetInt ("event_time", int.Parse(node.SelectSingleNode ("event_time").InnerText));
			PlayerPrefs.SetInt ("fill_int", int.Parse(node.SelectSingleNode ("fill_int").InnerText));


			// NumOfSHair, NumOfSClo, NumOfHair and NumOfClo bound the MySHair_, MySClo_, MyHair_
			// and MyClo_ loops in CreateAndSave_Change. The CreatAndDelete node therefore needs
			// that many entries of each.
			PlayerPrefs.SetInt ("NumOfSHair", int.Parse(node.SelectSingleNode ("NumOfSHair").InnerText));
			PlayerPrefs.SetInt ("NumOfSClo", int.Parse(node.SelectSingleNode ("NumOfSClo").InnerText));
			PlayerPrefs.SetInt ("NumOfHair", int.Parse(node.SelectSingleNode ("NumOfHair").InnerText));
			PlayerPrefs.SetInt ("NumOfClo", int.Parse(node.SelectSingleNode ("NumOfClo").InnerText));

			PlayerPrefs.SetInt ("SavedNumof_Hair", int.Parse(node.SelectSingleNode ("SavedNumof_Hair").InnerText));
			PlayerPrefs.SetInt ("SavedNumof_Clo", int.Parse(node.SelectSingleNode ("SavedNumof_Clo").InnerText));
			PlayerPrefs.SetInt ("SavedNumof_SpHair", int.Parse(node.SelectSingleNode ("SavedNumof_SpHair").InnerText));
			PlayerPrefs.SetInt ("SavedNumof_SpClo", int.Parse(node.SelectSingleNode ("SavedNumof_SpClo").InnerText));
			PlayerPrefs.SetInt ("NewClo_Cool_m", int.Parse(node.SelectSingleNode ("NewClo_Cool_m").InnerText));
			PlayerPrefs.SetInt ("NewClo_Cute_m", int.Parse(node.SelectSingleNode ("NewClo_Cute_m").InnerText));
			PlayerPrefs.SetInt ("NewClo_Pretty_m", int.Parse(node.SelectSingleNode ("NewClo_Pretty_m").InnerText));
			PlayerPrefs.SetInt ("NewClo_Sexy_m", int.Parse(node.SelectSingleNode ("NewClo_Sexy_m").InnerText));
			PlayerPrefs.SetInt ("NewHair_Cool_m", int.Parse(node.SelectSingleNode ("NewHair_Cool_m").InnerText));
			PlayerPrefs.SetInt ("NewHair_Cute_m", int.Parse(node.SelectSingleNode ("NewHair_Cute_m").InnerText));
			PlayerPrefs.SetInt ("NewHair_Pretty_m", int.Parse(node.SelectSingleNode ("NewHair_Pretty_m").InnerText));
			PlayerPrefs.SetInt ("NewHair_Sexy_m", int.Parse(node.SelectSingleNode ("NewHair_Sexy_m").InnerText));
			PlayerPrefs.SetInt ("NewClo_Cool_f", int.Parse(node.SelectSingleNode ("NewClo_Cool_f").InnerText));
			PlayerPrefs.SetInt ("NewClo_Cute_f", int.Parse(node.SelectSingleNode ("NewClo_Cute_f").InnerText));
			PlayerPrefs.SetInt ("NewClo_Pretty_f", int.Parse(node.SelectSingleNode ("NewClo_Pretty_f").InnerText));
			PlayerPrefs.SetInt ("NewClo_Sexy_f", int.Parse(node.SelectSingleNode ("NewClo_Sexy_f").InnerText));
			PlayerPrefs.SetInt ("NewHair_Cool_f", int.Parse(node.SelectSingleNode ("NewHair_Cool_f").InnerText));
			PlayerPrefs.SetInt ("NewHair_Cute_f", int.Parse(node.SelectSingleNode ("NewHair_Cute_f").InnerText));
			PlayerPrefs.SetInt ("NewHair_Pretty_f", int.Parse(node.SelectSingleNode ("NewHair_Pretty_f").InnerText));
			PlayerPrefs.SetInt ("NewHair_Sexy_f", int.Parse(node.SelectSingleNode ("NewHair_Sexy_f").InnerText));

			PlayerPrefs.SetInt ("InvenNotice_m", int.Parse(node.SelectSingleNode ("InvenNotice_m").InnerText));
			PlayerPrefs.SetInt ("InvenNotice_f", int.Parse(node.SelectSingleNode ("InvenNotice_f").InnerText));
			PlayerPrefs.SetInt ("S_InvenNotice", int.Parse(node.SelectSingleNode ("S_InvenNotice").InnerText));

			PlayerPrefs.SetInt ("Reco_T_Lv", int.Parse(node.SelectSingleNode ("Reco_T_Lv").InnerText));
			PlayerPrefs.SetInt ("Prac_T_Lv", int.Parse(node.SelectSingleNode ("Prac_T_Lv").InnerText));
			PlayerPrefs.SetInt ("Vera_T_Lv", int.Parse(node.SelectSingleNode ("Vera_T_Lv").InnerText));
			PlayerPrefs.SetInt ("Act_T_Lv", int.Parse(node.SelectSingleNode ("Act_T_Lv").InnerText));
			PlayerPrefs.SetInt ("Write_T_Lv", int.Parse(node.SelectSingleNode ("Write_T_Lv").InnerText));
			PlayerPrefs.SetInt ("Comp_T_Lv", int.Parse(node.SelectSingleNode ("Comp_T_Lv").InnerText));
			PlayerPrefs.SetFloat ("Reco_T_pt", float.Parse(node.SelectSingleNode ("Reco_T_pt").InnerText));
			PlayerPrefs.SetFloat ("Prac_T_pt", float.Parse(node.SelectSingleNode ("Prac_T_pt").InnerText));
			PlayerPrefs.SetFloat ("Vera_T_pt", float.Parse(node.SelectSingleNode ("Vera_T_pt").InnerText));
			PlayerPrefs.SetFloat ("Act_T_pt", float.Parse(node.SelectSingleNode ("Act_T_pt").InnerText));
			PlayerPrefs.SetFloat ("Write_T_pt", float.Parse(node.SelectSingleNode ("Write_T_pt").InnerText));
			PlayerPrefs.SetFloat ("Comp_T_pt", float.Parse(node.SelectSingleNode ("Comp_T_pt").InnerText));
			PlayerPrefs.SetInt ("beverage_lv", int.Parse(node.SelectSingleNode ("beverage_lv").InnerText));
			PlayerPrefs.SetInt ("venT_lv", int.Parse(node.SelectSingleNode ("venT_lv").InnerText));
			PlayerPrefs.SetInt ("vocalT_lv", int.Parse(node.SelectSingleNode ("vocalT_lv").InnerText));
			PlayerPrefs.SetInt ("danceT_lv", int.Parse(node.SelectSingleNode ("danceT_lv").InnerText));
			PlayerPrefs.SetInt ("enterT_lv", int.Parse(node.SelectSingleNode ("enterT_lv").InnerText));
			PlayerPrefs.SetInt ("actingT_lv", int.Parse(node.SelectSingleNode ("actingT_lv").InnerText));
			PlayerPrefs.SetInt ("lyrT_lv", int.Parse(node.SelectSingleNode ("lyrT_lv").InnerText));
			PlayerPrefs.SetInt ("comT_lv", int.Parse(node.SelectSingleNode ("comT_lv").InnerText));

			// FirstOnce gates a block of purchase and event flags. When FirstOnce exists, each
			// node in the block must exist; when it does not, the whole block keeps its previous
			// PlayerPrefs values.
			if (node.SelectSingleNode("FirstOnce") != null) {
				PlayerPrefs.SetInt ("FirstOnce", int.Parse(node.SelectSingleNode ("FirstOnce").InnerText));
				PlayerPrefs.SetInt ("F100event", int.Parse(node.SelectSingleNode ("F100event").InnerText));
				PlayerPrefs.SetInt ("SHAP1000GEM", int.Parse(node.SelectSingleNode ("SHAP1000GEM").InnerText));

				PlayerPrefs.SetInt ("buff_body", int.Parse(node.SelectSingleNode ("buff_body").InnerText));
				PlayerPrefs.SetInt ("buff_speed", int.Parse(node.SelectSingleNode ("buff_speed").InnerText));
				PlayerPrefs.SetInt ("buff_auto", int.Parse(node.SelectSingleNode ("buff_auto").InnerText));
				PlayerPrefs.SetInt ("buff_exp", int.Parse(node.SelectSingleNode ("buff_exp").InnerText));
				PlayerPrefs.SetInt ("buff_income", int.Parse(node.SelectSingleNode ("buff_income").InnerText));
				PlayerPrefs.SetInt ("buff_ads", int.Parse(node.SelectSingleNode ("buff_ads").InnerText));
				PlayerPrefs.SetInt ("buff_pack_1", int.Parse(node.SelectSingleNode ("buff_pack_1").InnerText));
				PlayerPrefs.SetInt ("LIV51", int.Parse(node.SelectSingleNode ("LIV51").InnerText));
				PlayerPrefs.SetInt ("LIV251", int.Parse(node.SelectSingleNode ("LIV251").InnerText));
				PlayerPrefs.SetInt ("LIV1251", int.Parse(node.SelectSingleNode ("LIV1251").InnerText));

				PlayerPrefs.SetInt ("ALONE51", int.Parse(node.SelectSingleNode ("ALONE51").InnerText));
				PlayerPrefs.SetInt ("ALONE251", int.Parse(node.SelectSingleNode ("ALONE251").InnerText));
				PlayerPrefs.SetInt ("ALONE1251", int.Parse(node.SelectSingleNode ("ALONE1251").InnerText));
				PlayerPrefs.SetInt ("ALONE7251", int.Parse(node.SelectSingleNode ("ALONE7251").InnerText));
				PlayerPrefs.SetInt ("ALONE9251", int.Parse(node.SelectSingleNode ("ALONE9251").InnerText));
				PlayerPrefs.SetInt ("ALONE19251", int.Parse(node.SelectSingleNode ("ALONE19251").InnerText));
				PlayerPrefs.SetInt ("ALONE75251", int.Parse(node.SelectSingleNode ("ALONE75251").InnerText));
				PlayerPrefs.SetInt ("ALONE95251", int.Parse(node.SelectSingleNode ("ALONE95251").InnerText));

				PlayerPrefs.SetInt ("bethebest", int.Parse(node.SelectSingleNode ("bethebest").InnerText));
				PlayerPrefs.SetInt ("NewItemPackage", int.Parse(node.SelectSingleNode ("NewItemPackage").InnerText));

				PlayerPrefs.SetInt ("PMLOUNSEY", int.Parse(node.SelectSingleNode ("PMLOUNSEY").InnerText));
				PlayerPrefs.SetInt ("GSSETSIX", int.Parse(node.SelectSingleNode ("GSSETSIX").InnerText));
				PlayerPrefs.SetInt ("HOJUN_7", int.Parse(node.SelectSingleNode ("HOJUN_7").InnerText));
				PlayerPrefs.SetInt ("GSSETRA", int.Parse(node.SelectSingleNode ("GSSETRA").InnerText));
				PlayerPrefs.SetInt ("GSSETRBA", int.Parse(node.SelectSingleNode ("GSSETRBA").InnerText));
				PlayerPrefs.SetInt ("GSSETRSsS", int.Parse(node.SelectSingleNode ("GSSETRSsS").InnerText));
				PlayerPrefs.SetInt ("aa", int.Parse(node.SelectSingleNode ("aa").InnerText));
				PlayerPrefs.SetInt ("GSSETRSsS3", int.Parse(node.SelectSingleNode ("GSSETRSsS3").InnerText));
				PlayerPrefs.SetInt ("CONGRATSDD", int.Parse(node.SelectSingleNode ("CONGRATSDD").InnerText));
				PlayerPrefs.SetInt ("GSSETRSsSPP", int.Parse(node.SelectSingleNode ("GSSETRSsSPP").InnerText));
				PlayerPrefs.SetInt ("THANKTARA", int.Parse(node.SelectSingleNode ("THANKTARA").InnerText));

				PlayerPrefs.SetInt ("asDestroy", int.Parse(node.SelectSingleNode ("asDestroy").InnerText));
				PlayerPrefs.SetInt ("csDestroy", int.Parse(node.SelectSingleNode ("csDestroy").InnerText));
				PlayerPrefs.SetInt ("sDestroy", int.Parse(node.SelectSingleNode ("sDestroy").InnerText));
				PlayerPrefs.SetInt ("checkintreset", int.Parse(node.SelectSingleNode ("checkintreset").InnerText));

				PlayerPrefs.SetInt ("asDestroyAG", int.Parse(node.SelectSingleNode ("asDestroyAG").InnerText));
				PlayerPrefs.SetInt ("csDestroyAG", int.Parse(node.SelectSingleNode ("csDestroyAG").InnerText));
				PlayerPrefs.SetInt ("sDestroyAG", int.Parse(node.SelectSingleNode ("sDestroyAG").InnerText));
				PlayerPrefs.SetInt ("checkintresetAG", int.Parse(node.SelectSingleNode ("checkintresetAG").InnerText));
			}
			// Optional single flag; when absent, the old value stays.
			if (node.SelectSingleNode ("CONGRATSDD0") != null) {
				PlayerPrefs.SetInt ("CONGRATSDD0", int.Parse (node.SelectSingleNode ("CONGRATSDD0").InnerText));
			}
			// W_HAIR_COOL0 stands in for the whole style table. Indices 0 to 24 times 16 keys
			// (four styles each for W_ and M_ hair and clothing) make 400 required nodes.
			if (node.SelectSingleNode ("W_HAIR_COOL0") != null) {
				for (int j = 0; j < 25; j++) {
					PlayerPrefs.SetInt ("W_HAIR_COOL" + j, int.Parse (node.SelectSingleNode ("W_HAIR_COOL" + j).InnerText));
					PlayerPrefs.SetInt ("W_HAIR_CUTE" + j, int.Parse (node.SelectSingleNode ("W_HAIR_CUTE" + j).InnerText));
					PlayerPrefs.SetInt ("W_HAIR_PRETTY" + j, int.Parse (node.SelectSingleNode ("W_HAIR_PRETTY" + j).InnerText));
					PlayerPrefs.SetInt ("W_HAIR_SEXY" + j, int.Parse (node.SelectSingleNode ("W_HAIR_SEXY" + j).InnerText));

					PlayerPrefs.SetInt ("M_HAIR_COOL" + j, int.Parse (node.SelectSingleNode ("M_HAIR_COOL" + j).InnerText));
					PlayerPrefs.SetInt ("M_HAIR_CUTE" + j, int.Parse (node.SelectSingleNode ("M_HAIR_CUTE" + j).InnerText));
					PlayerPrefs.SetInt ("M_HAIR_PRETTY" + j, int.Parse (node.SelectSingleNode ("M_HAIR_PRETTY" + j).InnerText));
					PlayerPrefs.SetInt ("M_HAIR_SEXY" + j, int.Parse (node.SelectSingleNode ("M_HAIR_SEXY" + j).InnerText));

					PlayerPrefs.SetInt ("W_CLO_COOL" + j, int.Parse (node.SelectSingleNode ("W_CLO_COOL" + j).InnerText));
					PlayerPrefs.SetInt ("W_CLO_CUTE" + j, int.Parse (node.SelectSingleNode ("W_CLO_CUTE" + j).InnerText));
					PlayerPrefs.SetInt ("W_CLO_PRETTY" + j, int.Parse (node.SelectSingleNode ("W_CLO_PRETTY" + j).InnerText));
					PlayerPrefs.SetInt ("W_CLO_SEXY" + j, int.Parse (node.SelectSingleNode ("W_CLO_SEXY" + j).InnerText));

					PlayerPrefs.SetInt ("M_CLO_COOL" + j, int.Parse (node.SelectSingleNode ("M_CLO_COOL" + j).InnerText));
					PlayerPrefs.SetInt ("M_CLO_CUTE" + j, int.Parse (node.SelectSingleNode ("M_CLO_CUTE" + j).InnerText));
					PlayerPrefs.SetInt ("M_CLO_PRETTY" + j, int.Parse (node.SelectSingleNode ("M_CLO_PRETTY" + j).InnerText));
					PlayerPrefs.SetInt ("M_CLO_SEXY" + j, int.Parse (node.SelectSingleNode ("M_CLO_SEXY" + j).InnerText));
				}
			}
			// Optional; when absent, the old value is kept.
			if (node.SelectSingleNode ("hairband_i") != null) {
				PlayerPrefs.SetInt ("hairband_i", int.Parse (node.SelectSingleNode ("hairband_i").InnerText));
			}
			// When Mail_11 exists, Mail_11 to Mail_30 are read, which with the eleven read earlier
			// gives 31 mail values.
			if (node.SelectSingleNode ("Mail_11") != null) {
				for (int j = 11; j < 31; j++) {
					PlayerPrefs.SetInt ("Mail_" + j, int.Parse (node.SelectSingleNode ("Mail_" + j).InnerText));
				}
			}

			if (node.SelectSingleNode ("_how_num") != null) {
				PlayerPrefs.SetInt ("_how_num", int.Parse (node.SelectSingleNode ("_how_num").InnerText));
			}


			// When home_lv is present, the room levels, skin flags, support count and the six
			// sup_co_, sup_cu_, sup_pt_ and sup_s_ values are all required.
			if (node.SelectSingleNode ("home_lv") != null) {
				PlayerPrefs.SetInt ("home_lv", int.Parse (node.SelectSingleNode ("home_lv").InnerText));
				PlayerPrefs.SetInt ("living_lv", int.Parse (node.SelectSingleNode ("living_lv").InnerText));
				PlayerPrefs.SetInt ("kitchen_lv", int.Parse (node.SelectSingleNode ("kitchen_lv").InnerText));
				PlayerPrefs.SetInt ("bathroom_lv", int.Parse (node.SelectSingleNode ("bathroom_lv").InnerText));
				PlayerPrefs.SetInt ("room1_lv", int.Parse (node.SelectSingleNode ("room1_lv").InnerText));
				PlayerPrefs.SetInt ("room2_lv", int.Parse (node.SelectSingleNode ("room2_lv").InnerText));
				PlayerPrefs.SetInt ("room3_lv", int.Parse (node.SelectSingleNode ("room3_lv").InnerText));
				PlayerPrefs.SetInt ("room4_lv", int.Parse (node.SelectSingleNode ("room4_lv").InnerText));
				PlayerPrefs.SetInt ("room5_lv", int.Parse (node.SelectSingleNode ("room5_lv").InnerText));

				PlayerPrefs.SetInt ("Skin_Living_20", int.Parse (node.SelectSingleNode ("Skin_Living_20").InnerText));
				PlayerPrefs.SetInt ("Skin_Toilet_20", int.Parse (node.SelectSingleNode ("Skin_Toilet_20").InnerText));
				PlayerPrefs.SetInt ("Skin_Room_20", int.Parse (node.SelectSingleNode ("Skin_Room_20").InnerText));
				PlayerPrefs.SetInt ("Skin_Living_21", int.Parse (node.SelectSingleNode ("Skin_Living_21").InnerText));
				PlayerPrefs.SetInt ("Skin_Toilet_21", int.Parse (node.SelectSingleNode ("Skin_Toilet_21").InnerText));
				PlayerPrefs.SetInt ("Skin_Room_21", int.Parse (node.SelectSingleNode ("Skin_Room_21").InnerText));

				PlayerPrefs.SetInt ("BoughtSkin_20", int.Parse (node.SelectSingleNode ("BoughtSkin_20").InnerText));
				PlayerPrefs.SetInt ("BoughtSkin_21", int.Parse (node.SelectSingleNode ("BoughtSkin_21").InnerText));

				// NumofSupport bounds the support ID loop in CreateAndSave_Change.
				PlayerPrefs.SetInt ("NumofSupport", int.Parse (node.SelectSingleNode ("NumofSupport").InnerText));
				PlayerPrefs.SetInt ("sup_co_0", int.Parse (node.SelectSingleNode ("sup_co_0").InnerText));
				PlayerPrefs.SetInt ("sup_co_1", int.Parse (node.SelectSingleNode ("sup_co_1").InnerText));
				PlayerPrefs.SetInt ("sup_co_2", int.Parse (node.SelectSingleNode ("sup_co_2").InnerText));
				PlayerPrefs.SetInt ("sup_co_3", int.Parse (node.SelectSingleNode ("sup_co_3").InnerText));
				PlayerPrefs.SetInt ("sup_co_4", int.Parse (node.SelectSingleNode ("sup_co_4").InnerText));
				PlayerPrefs.SetInt ("sup_co_5", int.Parse (node.SelectSingleNode ("sup_co_5").InnerText));
				PlayerPrefs.SetInt ("sup_cu_0", int.Parse (node.SelectSingleNode ("sup_cu_0").InnerText));
				PlayerPrefs.SetInt ("sup_cu_1", int.Parse (node.SelectSingleNode ("sup_cu_1").InnerText));
				PlayerPrefs.SetInt ("sup_cu_2", int.Parse (node.SelectSingleNode ("sup_cu_2").InnerText));
				PlayerPrefs.SetInt ("sup_cu_3", int.Parse (node.SelectSingleNode ("sup_cu_3").InnerText));
				PlayerPrefs.SetInt ("sup_cu_4", int.Parse (node.SelectSingleNode ("sup_cu_4").InnerText));
				PlayerPrefs.SetInt ("sup_cu_5", int.Parse (node.SelectSingleNode ("sup_cu_5").InnerText));
				PlayerPrefs.SetInt ("sup_pt_0", int.Parse (node.SelectSingleNode ("sup_pt_0").InnerText));
				PlayerPrefs.SetInt ("sup_pt_1", int.Parse (node.SelectSingleNode ("sup_pt_1").InnerText));
				PlayerPrefs.SetInt ("sup_pt_2", int.Parse (node.SelectSingleNode ("sup_pt_2").InnerText));
				PlayerPrefs.SetInt ("sup_pt_3", int.Parse (node.SelectSingleNode ("sup_pt_3").InnerText));
				PlayerPrefs.SetInt ("sup_pt_4", int.Parse (node.SelectSingleNode ("sup_pt_4").InnerText));
				PlayerPrefs.SetInt ("sup_pt_5", int.Parse (node.SelectSingleNode ("sup_pt_5").InnerText));
				PlayerPrefs.SetInt ("sup_s_0", int.Parse (node.SelectSingleNode ("sup_s_0").InnerText));
				PlayerPrefs.SetInt ("sup_s_1", int.Parse (node.SelectSingleNode ("sup_s_1").InnerText));
				PlayerPrefs.SetInt ("sup_s_2", int.Parse (node.SelectSingleNode ("sup_s_2").InnerText));
				PlayerPrefs.SetInt ("sup_s_3", int.Parse (node.SelectSingleNode ("sup_s_3").InnerText));
				PlayerPrefs.SetInt ("sup_s_4", int.Parse (node.SelectSingleNode ("sup_s_4").InnerText));
				PlayerPrefs.SetInt ("sup_s_5", int.Parse (node.SelectSingleNode ("sup_s_5").InnerText));

			}
			// When home_lv is absent, levels are reset to 1 and skins and support to 0, so
			// CreateAndSave_Change restores no support IDs.
			if (node.SelectSingleNode ("home_lv") == null) {
				PlayerPrefs.SetInt ("home_lv", 1);
				PlayerPrefs.SetInt ("living_lv", 1);
				PlayerPrefs.SetInt ("kitchen_lv", 1);
				PlayerPrefs.SetInt ("bathroom_lv", 1);
				PlayerPrefs.SetInt ("room1_lv", 1);
				PlayerPrefs.SetInt ("room2_lv", 1);
				PlayerPrefs.SetInt ("room3_lv", 1);
				PlayerPrefs.SetInt ("room4_lv", 1);
				PlayerPrefs.SetInt ("room5_lv", 1);

				PlayerPrefs.SetInt ("Skin_Living_20", 0);
				PlayerPrefs.SetInt ("Skin_Toilet_20", 0);
				PlayerPrefs.SetInt ("Skin_Room_20", 0);
				PlayerPrefs.SetInt ("Skin_Living_21", 0);
				PlayerPrefs.SetInt ("Skin_Toilet_21", 0);
				PlayerPrefs.SetInt ("Skin_Room_21", 0);

				PlayerPrefs.SetInt ("BoughtSkin_20", 0);
				PlayerPrefs.SetInt ("BoughtSkin_21", 0);

				PlayerPrefs.SetInt ("NumofSupport", 0);
				PlayerPrefs.SetInt ("sup_co_0", 0);
				PlayerPrefs.SetInt ("sup_co_1", 0);
				PlayerPrefs.SetInt ("sup_co_2", 0);
				PlayerPrefs.SetInt ("sup_co_3", 0);
				PlayerPrefs.SetInt ("sup_co_4", 0);
				PlayerPrefs.SetInt ("sup_co_5", 0);
				PlayerPrefs.SetInt ("sup_cu_0", 0);
				PlayerPrefs.SetInt ("sup_cu_1", 0);
				PlayerPrefs.SetInt ("sup_cu_2", 0);
				PlayerPrefs.SetInt ("sup_cu_3", 0);
				PlayerPrefs.SetInt ("sup_cu_4", 0);
				PlayerPrefs.SetInt ("sup_cu_5", 0);
				PlayerPrefs.SetInt ("sup_pt_0", 0);
				PlayerPrefs.SetInt ("sup_pt_1", 0);
				PlayerPrefs.SetInt ("sup_pt_2", 0);
				PlayerPrefs.SetInt ("sup_pt_3", 0);
				PlayerPrefs.SetInt ("sup_pt_4", 0);
				PlayerPrefs.SetInt ("sup_pt_5", 0);
				PlayerPrefs.SetInt ("sup_s_0", 0);
				PlayerPrefs.SetInt ("sup_s_1", 0);
				PlayerPrefs.SetInt ("sup_s_2", 0);
				PlayerPrefs.SetInt ("sup_s_3", 0);
				PlayerPrefs.SetInt ("sup_s_4", 0);
				PlayerPrefs.SetInt ("sup_s_5", 0);
			}

			// PetPoint_1 gates the set 1 to 6, 8 and 9; when it is absent, the same keys are
			// zeroed below.
			if (node.SelectSingleNode ("PetPoint_1") != null) {
				PlayerPrefs.SetInt ("PetPoint_1", int.Parse (node.SelectSingleNode ("PetPoint_1").InnerText));
				PlayerPrefs.SetInt ("PetPoint_2", int.Parse (node.SelectSingleNode ("PetPoint_2").InnerText));
				PlayerPrefs.SetInt ("PetPoint_3", int.Parse (node.SelectSingleNode ("PetPoint_3").InnerText));
				PlayerPrefs.SetInt ("PetPoint_4", int.Parse (node.SelectSingleNode ("PetPoint_4").InnerText));
				PlayerPrefs.SetInt ("PetPoint_5", int.Parse (node.SelectSingleNode ("PetPoint_5").InnerText));
				PlayerPrefs.SetInt ("PetPoint_6", int.Parse (node.SelectSingleNode ("PetPoint_6").InnerText));
				PlayerPrefs.SetInt ("PetPoint_8", int.Parse (node.SelectSingleNode ("PetPoint_8").InnerText));
				PlayerPrefs.SetInt ("PetPoint_9", int.Parse (node.SelectSingleNode ("PetPoint_9").InnerText));
			}
			if (node.SelectSingleNode ("PetPoint_1") == null) {
				PlayerPrefs.SetInt ("PetPoint_1", 0);
				PlayerPrefs.SetInt ("PetPoint_2", 0);
				PlayerPrefs.SetInt ("PetPoint_3", 0);
				PlayerPrefs.SetInt ("PetPoint_4", 0);
				PlayerPrefs.SetInt ("PetPoint_5", 0);
				PlayerPrefs.SetInt ("PetPoint_6", 0);
				PlayerPrefs.SetInt ("PetPoint_8", 0);
				PlayerPrefs.SetInt ("PetPoint_9", 0);
			}

			// The skin wallpaper sets follow a present-or-reset rule: when the first node of a set
			// exists, the whole set is required, and when it is missing, the set is written as 0.
			// This differs from the keep-old-value blocks above.
			if (node.SelectSingleNode ("Skin_Wallpaper_living_20") != null) {
				PlayerPrefs.SetInt ("Skin_Wallpaper_living_20", int.Parse (node.SelectSingleNode ("Skin_Wallpaper_living_20").InnerText));
				PlayerPrefs.SetInt ("Skin_Wallpaper_toilet_20", int.Parse (node.SelectSingleNode ("Skin_Wallpaper_toilet_20").InnerText));
				PlayerPrefs.SetInt ("Skin_Wallpaper_room_20", int.Parse (node.SelectSingleNode ("Skin_Wallpaper_room_20").InnerText));
				PlayerPrefs.SetInt ("Skin_Wallpaper_living_21", int.Parse (node.SelectSingleNode ("Skin_Wallpaper_living_21").InnerText));
				PlayerPrefs.SetInt ("Skin_Wallpaper_toilet_21", int.Parse (node.SelectSingleNode ("Skin_Wallpaper_toilet_21").InnerText));
				PlayerPrefs.SetInt ("Skin_Wallpaper_room_21", int.Parse (node.SelectSingleNode ("Skin_Wallpaper_room_21").InnerText));
			}
			if (node.SelectSingleNode ("Skin_Wallpaper_living_20") == null) {
				PlayerPrefs.SetInt ("Skin_Wallpaper_living_20", 0);
				PlayerPrefs.SetInt ("Skin_Wallpaper_toilet_20", 0);
				PlayerPrefs.SetInt ("Skin_Wallpaper_room_20", 0);
				PlayerPrefs.SetInt ("Skin_Wallpaper_living_21", 0);
				PlayerPrefs.SetInt ("Skin_Wallpaper_toilet_21", 0);
				PlayerPrefs.SetInt ("Skin_Wallpaper_room_21", 0);
			}

			// Optional; when absent, the old value stays.
			if (node.SelectSingleNode ("goodwinter") != null) {
				PlayerPrefs.SetInt ("goodwinter", int.Parse (node.SelectSingleNode ("goodwinter").InnerText));
			}

			// lastmonth is reset to 0 when missing, not kept.
			if (node.SelectSingleNode ("lastmonth") != null) {
				PlayerPrefs.SetInt ("lastmonth", int.Parse (node.SelectSingleNode ("lastmonth").InnerText));
			} else {
				PlayerPrefs.SetInt ("lastmonth", 0);
			}
			// f_0 gates f_0 to f_9 and m_0 to m_9, 20 required nodes; without f_0, they keep their
			// values.
			if (node.SelectSingleNode ("f_0") != null) {
				for (int j = 0; j < 10; j++) {
					PlayerPrefs.SetInt ("f_" + j, int.Parse(node.SelectSingleNode ("f_" + j).InnerText));
					PlayerPrefs.SetInt ("m_" + j, int.Parse(node.SelectSingleNode ("m_" + j).InnerText));
				}
			}

			// The same Skin_Wallpaper_living_22 node also decided GroupInt above.
			if (node.SelectSingleNode ("Skin_Wallpaper_living_22") != null) {
				PlayerPrefs.SetInt("Skin_Wallpaper_living_22", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_living_22").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_living_23", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_living_23").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_living_24", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_living_24").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_living_25", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_living_25").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_living_26", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_living_26").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_22", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_toilet_22").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_23", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_toilet_23").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_24", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_toilet_24").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_25", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_toilet_25").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_26", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_toilet_26").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_room_22", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_room_22").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_room_23", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_room_23").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_room_24", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_room_24").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_room_25", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_room_25").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_room_26", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_room_26").InnerText));
			}
			if (node.SelectSingleNode ("Skin_Wallpaper_living_22") == null) {
				PlayerPrefs.SetInt("Skin_Wallpaper_living_22", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_living_23", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_living_24", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_living_25", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_living_26", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_22", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_23", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_24", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_25", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_26", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_room_22", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_room_23", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_room_24", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_room_25", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_room_26", 0);
			}

			// BoughtSkin_22 gates its skin set, which is reset to 0 when the node is absent.
			if (node.SelectSingleNode ("BoughtSkin_22") != null) {
				PlayerPrefs.SetInt("BoughtSkin_22", int.Parse(node.SelectSingleNode ("BoughtSkin_22").InnerText));
				PlayerPrefs.SetInt("Skin_Living_22", int.Parse(node.SelectSingleNode ("Skin_Living_22").InnerText));
				PlayerPrefs.SetInt("Skin_Toilet_22", int.Parse(node.SelectSingleNode ("Skin_Toilet_22").InnerText));
				PlayerPrefs.SetInt("Skin_Room_22", int.Parse(node.SelectSingleNode ("Skin_Room_22").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_living_27", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_living_27").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_27", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_toilet_27").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_room_27", int.Parse(node.SelectSingleNode ("Skin_Wallpaper_room_27").InnerText));
			}
			if (node.SelectSingleNode ("BoughtSkin_22") == null) {
				PlayerPrefs.SetInt("BoughtSkin_22", 0);
				PlayerPrefs.SetInt("Skin_Living_22", 0);
				PlayerPrefs.SetInt("Skin_Toilet_22", 0);
				PlayerPrefs.SetInt("Skin_Room_22", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_living_27", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_27", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_room_27", 0);
			}

			// Optional; when absent, the old value stays.
			if (node.SelectSingleNode ("FP_I") != null) {
				PlayerPrefs.SetInt ("FP_I", int.Parse(node.SelectSingleNode ("FP_I").InnerText));
			}

			// The same present-or-reset rule, written as if/else, for the 28 wallpaper and 23 skin
			// set.
			if (node.SelectSingleNode("Skin_Wallpaper_living_28") != null) {
				PlayerPrefs.SetInt("Skin_Wallpaper_living_28", int.Parse(node.SelectSingleNode("Skin_Wallpaper_living_28").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_28", int.Parse(node.SelectSingleNode("Skin_Wallpaper_toilet_28").InnerText));
				PlayerPrefs.SetInt("Skin_Wallpaper_room_28", int.Parse(node.SelectSingleNode("Skin_Wallpaper_room_28").InnerText));
				PlayerPrefs.SetInt("BoughtSkin_23", int.Parse(node.SelectSingleNode("BoughtSkin_23").InnerText));
				PlayerPrefs.SetInt("Skin_Living_23", int.Parse(node.SelectSingleNode("Skin_Living_23").InnerText));
				PlayerPrefs.SetInt("Skin_Toilet_23", int.Parse(node.SelectSingleNode("Skin_Toilet_23").InnerText));
				PlayerPrefs.SetInt("Skin_Room_23", int.Parse(node.SelectSingleNode("Skin_Room_23").InnerText));
			}
			else
			{
				PlayerPrefs.SetInt("Skin_Wallpaper_living_28", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_toilet_28", 0);
				PlayerPrefs.SetInt("Skin_Wallpaper_room_28", 0);
				PlayerPrefs.SetInt("BoughtSkin_23", 0);
				PlayerPrefs.SetInt("Skin_Living_23", 0);
				PlayerPrefs.SetInt("Skin_Toilet_23", 0);
				PlayerPrefs.SetInt("Skin_Room_23", 0);
			}
		}
	}

	/// <summary>
	/// Restores per-character items and social data, the trainee and trophy lists, the topic and
	/// owned-item lists and assorted flags from dataroot/CreatAndDelete. Its loop bounds come from
	/// PlayerPrefs values written by Save_GD_Xml, and the trainee IDs it stores are what
	/// Save_trainee_Xml then looks up.
	/// </summary>
	public void CreateAndSave_Change(){
		// Each CreatAndDelete node is processed; with none, nothing in this section is restored.
		XmlNodeList node1 = xmlDoc.SelectNodes ("dataroot/CreatAndDelete");
		foreach (XmlNode node in node1) {
			// NumOfGroups is read again for each CreatAndDelete node, and with several nodes,
			// later ones overwrite keys written by earlier ones.
			int NumOfGroups = PlayerPrefs.GetInt ("NumOfGroups");
			for (int GroupN = 0; GroupN < NumOfGroups; GroupN++) {
				int NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + GroupN);
				for (int i = 0; i < NumofIdols; i++) {
					string numbers = PlayerPrefs.GetString ("Idol_Member_Numbers_" + GroupN + "_" + i);
					// For member ID 12, this reads node IdolHair_Number12 and writes key
					// IdolHair_Number12. The 24 keys down to comp1man_ must all exist for each
					// listed member.
					PlayerPrefs.SetString ("IdolHair_Number" + numbers, node.SelectSingleNode ("IdolHair_Number" + numbers).InnerText);
					PlayerPrefs.SetString ("IdolClo_Number" + numbers, node.SelectSingleNode ("IdolClo_Number" + numbers).InnerText);
					PlayerPrefs.SetString ("IdolSpHair_Number" + numbers, node.SelectSingleNode ("IdolSpHair_Number" + numbers).InnerText);
					PlayerPrefs.SetString ("IdolSpClo_Number" + numbers, node.SelectSingleNode ("IdolSpClo_Number" + numbers).InnerText);
					// The flags and levels from here down go through int.Parse, so non-numeric
					// text throws FormatException.
					PlayerPrefs.SetInt ("SNS_have_Insta" + numbers, int.Parse (node.SelectSingleNode ("SNS_have_Insta" + numbers).InnerText));
					PlayerPrefs.SetInt ("SNS_have_Face" + numbers, int.Parse (node.SelectSingleNode ("SNS_have_Face" + numbers).InnerText));
					PlayerPrefs.SetInt ("SNS_have_Twi" + numbers, int.Parse (node.SelectSingleNode ("SNS_have_Twi" + numbers).InnerText));
					PlayerPrefs.SetInt ("SNS_have_You" + numbers, int.Parse (node.SelectSingleNode ("SNS_have_You" + numbers).InnerText));
					PlayerPrefs.SetInt ("SNS_Insta_Lv" + numbers, int.Parse (node.SelectSingleNode ("SNS_Insta_Lv" + numbers).InnerText));
					PlayerPrefs.SetInt ("SNS_Face_Lv" + numbers, int.Parse (node.SelectSingleNode ("SNS_Face_Lv" + numbers).InnerText));
					PlayerPrefs.SetInt ("SNS_Twi_Lv" + numbers, int.Parse (node.SelectSingleNode ("SNS_Twi_Lv" + numbers).InnerText));
					PlayerPrefs.SetInt ("SNS_You_Lv" + numbers, int.Parse (node.SelectSingleNode ("SNS_You_Lv" + numbers).InnerText));
					PlayerPrefs.SetInt ("prac100man_" + numbers, int.Parse (node.SelectSingleNode ("prac100man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("prac1man_" + numbers, int.Parse (node.SelectSingleNode ("prac1man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("reco100man_" + numbers, int.Parse (node.SelectSingleNode ("reco100man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("reco1man_" + numbers, int.Parse (node.SelectSingleNode ("reco1man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("vera100man_" + numbers, int.Parse (node.SelectSingleNode ("vera100man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("vera1man_" + numbers, int.Parse (node.SelectSingleNode ("vera1man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("act100man_" + numbers, int.Parse (node.SelectSingleNode ("act100man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("act1man_" + numbers, int.Parse (node.SelectSingleNode ("act1man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("write100man_" + numbers, int.Parse (node.SelectSingleNode ("write100man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("write1man_" + numbers, int.Parse (node.SelectSingleNode ("write1man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("comp100man_" + numbers, int.Parse (node.SelectSingleNode ("comp100man_" + numbers).InnerText));
					PlayerPrefs.SetInt ("comp1man_" + numbers, int.Parse (node.SelectSingleNode ("comp1man_" + numbers).InnerText));

					// FriendPoint and ImNew are optional. When present, the raw text is also
					// passed to DebugExtension.DebugLog before parsing; when absent, the old value
					// stays.
					if (node.SelectSingleNode ("FriendPoint" + numbers) != null) {
						DebugExtension.DebugLog(node.SelectSingleNode ("FriendPoint" + numbers).InnerText);
						PlayerPrefs.SetFloat ("FriendPoint" + numbers, float.Parse (node.SelectSingleNode ("FriendPoint" + numbers).InnerText));
					}
					if (node.SelectSingleNode ("ImNew" + numbers) != null) {
						DebugExtension.DebugLog(node.SelectSingleNode ("ImNew" + numbers).InnerText);
						PlayerPrefs.SetInt ("ImNew" + numbers, int.Parse (node.SelectSingleNode ("ImNew" + numbers).InnerText));
					}

				}
			}


			// Trainee IDs and sexes are copied as text. NumofTrainees came from Save_GD_Xml, and
			// the trainee pass in Save_trainee_Xml reads these IDs.
			int NumofTrainees = PlayerPrefs.GetInt ("NumofTrainees");
			for (int i = 0; i < NumofTrainees; i++) {
				PlayerPrefs.SetString ("Trainee_Numbers_" + i, node.SelectSingleNode ("Trainee_Numbers_" + i).InnerText);
				PlayerPrefs.SetString ("Trainee_Sex_" + i, node.SelectSingleNode ("Trainee_Sex_" + i).InnerText);
			}

			// The trophy, topic and owned-item lists each need at least as many nodes as their
			// count: NumofTrophy 3 requires TrophyInfo0 to TrophyInfo2, and a missing one throws.
			int NumofTrophy = PlayerPrefs.GetInt ("NumofTrophy");
			for (int i = 0; i < NumofTrophy; i++) {
				PlayerPrefs.SetString ("TrophyInfo" + i, node.SelectSingleNode ("TrophyInfo" + i).InnerText);
			}

			int concept_count = PlayerPrefs.GetInt ("concept_count");
			for (int i = 0; i < concept_count; i++) {
				PlayerPrefs.SetInt ("TopicList_" + i, int.Parse (node.SelectSingleNode ("TopicList_" + i).InnerText));
			}

			int NumofHair = PlayerPrefs.GetInt ("NumOfHair");
			for (int i = 0; i < NumofHair; i++) {
				PlayerPrefs.SetInt ("MyHair_" + i, int.Parse (node.SelectSingleNode ("MyHair_" + i).InnerText));
			}

			int NumofClo = PlayerPrefs.GetInt ("NumOfClo");
			for (int i = 0; i < NumofClo; i++) {
				PlayerPrefs.SetInt ("MyClo_" + i, int.Parse (node.SelectSingleNode ("MyClo_" + i).InnerText));
			}

			int NumofSHair = PlayerPrefs.GetInt ("NumOfSHair");
			for (int i = 0; i < NumofSHair; i++) {
				PlayerPrefs.SetInt ("MySHair_" + i, int.Parse (node.SelectSingleNode ("MySHair_" + i).InnerText));
			}

			int NumofSClo = PlayerPrefs.GetInt ("NumOfSClo");
			for (int i = 0; i < NumofSClo; i++) {
				PlayerPrefs.SetInt ("MySClo_" + i, int.Parse (node.SelectSingleNode ("MySClo_" + i).InnerText));
			}

			// Support IDs are read only when Support_ID0 exists, and node Support_ID{i} goes to
			// key SupportID{i}, with no underscore. With NumofSupport 0, nothing is read even if
			// the nodes exist.
			if (node.SelectSingleNode ("Support_ID0") != null) {
				int NumofSupport = PlayerPrefs.GetInt ("NumofSupport", 0);
				for (int i = 0; i < NumofSupport; i++) {
					PlayerPrefs.SetString ("SupportID" + i, node.SelectSingleNode ("Support_ID" + i).InnerText);
				}
			}

			// From here on, each flag is optional and reset to 0 when missing, so a backup without
			// it clears the current value.
			if (node.SelectSingleNode ("NorvenoHead_i") != null) {
				PlayerPrefs.SetInt ("NorvenoHead_i", int.Parse (node.SelectSingleNode ("NorvenoHead_i").InnerText));
			} else {
				PlayerPrefs.SetInt ("NorvenoHead_i", 0);
			}

			if (node.SelectSingleNode ("angelband_i") != null) {
				PlayerPrefs.SetInt ("angelband_i", int.Parse (node.SelectSingleNode ("angelband_i").InnerText));
			} else {
				PlayerPrefs.SetInt ("angelband_i", 0);
			}
			if (node.SelectSingleNode ("AllMaxP") != null) {
				PlayerPrefs.SetInt ("AllMaxP", int.Parse (node.SelectSingleNode ("AllMaxP").InnerText));
			} else {
				PlayerPrefs.SetInt ("AllMaxP", 0);
			}
			if (node.SelectSingleNode ("geTAranK") != null) {
				PlayerPrefs.SetInt ("geTAranK", int.Parse (node.SelectSingleNode ("geTAranK").InnerText));
			} else {
				PlayerPrefs.SetInt ("geTAranK", 0);
			}
			if (node.SelectSingleNode ("geTBranK") != null) {
				PlayerPrefs.SetInt ("geTBranK", int.Parse (node.SelectSingleNode ("geTBranK").InnerText));
			} else {
				PlayerPrefs.SetInt ("geTBranK", 0);
			}
			if (node.SelectSingleNode ("geTCranK") != null) {
				PlayerPrefs.SetInt ("geTCranK", int.Parse (node.SelectSingleNode ("geTCranK").InnerText));
			} else {
				PlayerPrefs.SetInt ("geTCranK", 0);
			}
			if (node.SelectSingleNode ("SpCouponWG") != null) {
				PlayerPrefs.SetInt ("SpCouponWG", int.Parse (node.SelectSingleNode ("SpCouponWG").InnerText));
			} else {
				PlayerPrefs.SetInt ("SpCouponWG", 0);
			}
			if (node.SelectSingleNode ("GETTOPICEWG1") != null) {
				PlayerPrefs.SetInt ("GETTOPICEWG1", int.Parse (node.SelectSingleNode ("GETTOPICEWG1").InnerText));
			} else {
				PlayerPrefs.SetInt ("GETTOPICEWG1", 0);
			}
			// BM_0 to BM_3 and BM_1_0 to BM_1_3 follow the same zero-default rule.
			if (node.SelectSingleNode ("BM_0") != null) {
				PlayerPrefs.SetInt ("BM_0", int.Parse (node.SelectSingleNode ("BM_0").InnerText));
			} else {
				PlayerPrefs.SetInt ("BM_0", 0);
			}
			if (node.SelectSingleNode ("BM_1") != null) {
				PlayerPrefs.SetInt ("BM_1", int.Parse (node.SelectSingleNode ("BM_1").InnerText));
			} else {
				PlayerPrefs.SetInt ("BM_1", 0);
			}
			if (node.SelectSingleNode ("BM_2") != null) {
				PlayerPrefs.SetInt ("BM_2", int.Parse (node.SelectSingleNode ("BM_2").InnerText));
			} else {
				PlayerPrefs.SetInt ("BM_2", 0);
			}
			if (node.SelectSingleNode ("BM_3") != null) {
				PlayerPrefs.SetInt ("BM_3", int.Parse (node.SelectSingleNode ("BM_3").InnerText));
			} else {
				PlayerPrefs.SetInt ("BM_3", 0);
			}
			if (node.SelectSingleNode ("BM_1_0") != null) {
				PlayerPrefs.SetInt ("BM_1_0", int.Parse (node.SelectSingleNode ("BM_1_0").InnerText));
			} else {
				PlayerPrefs.SetInt ("BM_1_0", 0);
			}
			if (node.SelectSingleNode ("BM_1_1") != null) {
				PlayerPrefs.SetInt ("BM_1_1", int.Parse (node.SelectSingleNode ("BM_1_1").InnerText));
			} else {
				PlayerPrefs.SetInt ("BM_1_1", 0);
			}
			if (node.SelectSingleNode ("BM_1_2") != null) {
				PlayerPrefs.SetInt ("BM_1_2", int.Parse (node.SelectSingleNode ("BM_1_2").InnerText));
			} else {
				PlayerPrefs.SetInt ("BM_1_2", 0);
			}
			if (node.SelectSingleNode ("BM_1_3") != null) {
				PlayerPrefs.SetInt ("BM_1_3", int.Parse (node.SelectSingleNode ("BM_1_3").InnerText));
			} else {
				PlayerPrefs.SetInt ("BM_1_3", 0);
			}
			if (node.SelectSingleNode ("Skin_0") != null) {
				PlayerPrefs.SetInt ("Skin_0", int.Parse (node.SelectSingleNode ("Skin_0").InnerText));
			} else {
				PlayerPrefs.SetInt ("Skin_0", 0);
			}
			if (node.SelectSingleNode ("Skin_1") != null) {
				PlayerPrefs.SetInt ("Skin_1", int.Parse (node.SelectSingleNode ("Skin_1").InnerText));
			} else {
				PlayerPrefs.SetInt ("Skin_1", 0);
			}
			if (node.SelectSingleNode ("Skin_2") != null) {
				PlayerPrefs.SetInt ("Skin_2", int.Parse (node.SelectSingleNode ("Skin_2").InnerText));
			} else {
				PlayerPrefs.SetInt ("Skin_2", 0);
			}
			if (node.SelectSingleNode ("Skin_3") != null) {
				PlayerPrefs.SetInt ("Skin_3", int.Parse (node.SelectSingleNode ("Skin_3").InnerText));
			} else {
				PlayerPrefs.SetInt ("Skin_3", 0);
			}
			// The material counters and up_step also reset to 0 when absent.
			if (node.SelectSingleNode ("iron_int") != null) {
				PlayerPrefs.SetInt ("iron_int", int.Parse (node.SelectSingleNode ("iron_int").InnerText));
			} else {
				PlayerPrefs.SetInt ("iron_int", 0);
			}
			if (node.SelectSingleNode ("brick_int") != null) {
				PlayerPrefs.SetInt ("brick_int", int.Parse (node.SelectSingleNode ("brick_int").InnerText));
			} else {
				PlayerPrefs.SetInt ("brick_int", 0);
			}
			if (node.SelectSingleNode ("apple_int") != null) {
				PlayerPrefs.SetInt ("apple_int", int.Parse (node.SelectSingleNode ("apple_int").InnerText));
			} else {
				PlayerPrefs.SetInt ("apple_int", 0);
			}
			if (node.SelectSingleNode ("up_step") != null) {
				PlayerPrefs.SetInt ("up_step", int.Parse (node.SelectSingleNode ("up_step").InnerText));
			} else {
				PlayerPrefs.SetInt ("up_step", 0);
			}
			if (node.SelectSingleNode ("manager_N") != null) {
				PlayerPrefs.SetInt ("manager_N", int.Parse (node.SelectSingleNode ("manager_N").InnerText));
			} else {
				PlayerPrefs.SetInt ("manager_N", 0);
			}
			if (node.SelectSingleNode ("x_mas_point") != null) {
				PlayerPrefs.SetInt ("x_mas_point", int.Parse (node.SelectSingleNode ("x_mas_point").InnerText));
			} else {
				PlayerPrefs.SetInt ("x_mas_point", 0);
			}
			if (node.SelectSingleNode ("newyear2019") != null) {
				PlayerPrefs.SetInt ("newyear2019", int.Parse (node.SelectSingleNode ("newyear2019").InnerText));
			} else {
				PlayerPrefs.SetInt ("newyear2019", 0);
			}
		}
	}

	/// <summary>
	/// Prepares a save by loading the working file into xmlDoc, requesting network time, and
	/// then calling Save_GD_ios 0.1 seconds later. The short delay gives GetNetworkTime a frame or
	/// so before the save step runs. Save_GD_ios writes the game into the working file through the
	/// xmlcont on this object, behind the saving notice (30), and keeps a copy as the backup.
	/// </summary>
	public void icloud_save(){
		// A fresh XmlDocument on each call replaces whatever a previous save or restore left in
		// xmlDoc.
		xmlDoc = new XmlDocument ();
		// With no resolver, the document does not fetch external DTDs or entities referenced from
		// the file.
		xmlDoc.XmlResolver = null;
		// Load throws if the working file is missing or is not well-formed XML, and then nothing
		// is scheduled.
		xmlDoc.Load (Application.persistentDataPath + "/"+filename);
		CallTime.GetNetworkTime ();
		// Invoke finds the method by name at run time, so renaming Save_GD_ios without updating
		// this string breaks the save with no build error.
		Invoke ("Save_GD_ios", 0.1f);
	}

	/// <summary>
	/// Restores from the local backup: loads xmlDoc, runs Load_GD_ios (SetXmlGameData behind the
	/// loading notice, 31), then reloads the active scene one second later. With no backup saved
	/// yet it does nothing.
	/// </summary>
	public void icloud_Load(){
		if (!System.IO.File.Exists (Application.persistentDataPath + "/" + backupname))
			return;
		xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
		// Reads the backup, not the working file. Load throws on malformed XML, and Load_GD_ios
		// then does not run.
		xmlDoc.Load (Application.persistentDataPath + "/" + backupname);
		// Load_GD_ios ends in SetXmlGameData, which itself reloads the scene. An exception there
		// skips the Invoke on the next line, so no delayed reload is scheduled.
		Load_GD_ios ();
		Invoke ("reload", 1f);
	}

	/// <summary>
	/// Reloads the active scene by build index; icloud_Load calls it through Invoke.
	/// </summary>
	public void reload(){
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
	}

	/// <summary>
	/// Runs about 0.1 seconds after icloud_save. It sets notice code 30 before creating the notice,
	/// has the xmlcont component write its file, saves xmlcont.xmlDoc as the backup and closes the
	/// notice within the same call.
	/// </summary>
	public void Save_GD_ios(){
		notification_controll.notifi_N = 30;
		Notification ();
		// _xmlcont is assigned in Start. SaveFile runs before the backup save on the next line, so
		// the backup receives whatever state SaveFile leaves in the static xmlcont.xmlDoc.
		_xmlcont.SaveFile ();
		// Saves the static xmlcont.xmlDoc, not the xmlDoc field of this class that icloud_save
		// loaded. If this save throws, notifi_exit is not reached and the notice stays open.
		xmlcont.xmlDoc.Save (Application.persistentDataPath + "/" + backupname);
		Noti.GetComponent<notification_controll> ().notifi_exit ();
	}

	/// <summary>
	/// Notice 31 is set and the notice created before SetXmlGameData, because that method updates
	/// the progress bar through Noti.
	/// </summary>
	public void Load_GD_ios(){
		XmlNodeList GameData = xmlDoc.SelectNodes ("dataroot/GameDataControll/GameData");
		notification_controll.notifi_N = 31;
		Notification ();
		SetXmlGameData ();
	}

}
