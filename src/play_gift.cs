/*
 * Shows a panel for the selected idol and applies what it carries. Start finds the idol's number
 * from the selected object's name and resolves its stage name. The static RoomMateType then picks
 * a branch. Type 0 adds a stored point value for the chosen support item to one of the idol's four
 * stats and shows that item's panel. Types 1 to 4 show one of two feedback panels. change_lang_1
 * and change_lang_2 then fill whichever panels are active with randomly chosen localized lines.
 * Setcontent_text builds its message from the state Start leaves, and btn_exit resets the shared
 * statics and destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class play_gift : MonoBehaviour {

	/// <summary>
	/// Start fills this with text_controll.data[99] in the current language.
	/// </summary>
	public Text notifi_text;
	/// <summary>
	/// Only Setcontent_text writes this field.
	/// </summary>
	public Text content_text;

	/// <summary>
	/// The sup_* Text fields are written by change_lang_1 (one-line panels) and change_lang_2
	/// (two-line panels). Each is written only when the panel object with the matching name is
	/// active in the scene.
	/// </summary>
	public Text sup_co_0_text1;
	public Text sup_co_0_text2;

	public Text sup_co_1_text;

	public Text sup_co_2_text1;
	public Text sup_co_2_text2;

	public Text sup_co_3_text1;
	public Text sup_co_3_text2;

	public Text sup_co_4_text1;
	public Text sup_co_4_text2;

	public Text sup_co_5_text;

	public Text sup_cu_0_text;

	public Text up_cu_1_text;

	public Text up_cu_2_text;

	public Text up_cu_3_text;

	public Text up_cu_4_text;

	public Text up_cu_5_text;

	public Text sup_pt_0_text;

	public Text sup_pt_1_text;

	public Text sup_pt_2_text;

	public Text sup_pt_3_text;

	public Text sup_pt_4_text;

	public Text sup_pt_5_text;

	public Text sup_s_0_text;

	public Text sup_s_1_text;

	public Text sup_s_2_text;

	public Text sup_s_3_text;

	public Text sup_s_4_text1;
	public Text sup_s_4_text2;

	public Text sup_s_5_text;

	/// <summary>
	/// change_lang_2 fills both feedback panels. Their first lines come from the same pool (1596 to
	/// 1599), and their second lines come from separate pools.
	/// </summary>
	public Text feedback_0_text1;
	public Text feedback_0_text2;

	public Text feedback_1_text1;
	public Text feedback_1_text2;
	
	/// <summary>
	/// Index into SupportObj, grouped six per type: COOL 0 to 5, CUTE 6 to 11, PRETTY 12 to 17,
	/// SEXY 18 to 23. It is static, so it keeps its value across instances until btn_exit sets it
	/// to 0.
	/// </summary>
	public static int SupportN = 0;

	/// <summary>
	/// Indexed by SupportN, so it needs at least 24 entries in the order of the mapping in Start.
	/// </summary>
	public GameObject[] SupportObj;

	/// <summary>
	/// Segments of the selected object's name split on '/'. Segment 2 is the idol number.
	/// </summary>
	string[] IDOL_Number;
	string StageName;
	
	/// <summary>
	/// Forms the per-idol PlayerPrefs keys: the custom stage name and the Char_N_ stat strings.
	/// </summary>
	string MyNumber;
	/// <summary>
	/// Set to COOL, CUTE, PRETTY or SEXY in Start and passed to LanguageNative.GetText by
	/// Setcontent_text. It stays null if no support name matches.
	/// </summary>
	string Type_st;

	/// <summary>
	/// Read after the stat update and used only for the "+N" part of content_text.
	/// </summary>
	int SupportPoint;

	/// <summary>
	/// Set to 1 for supports that produce the two-idol line in Setcontent_text. Start resets it to
	/// 0, and Setcontent_text clears it when the group has one idol.
	/// </summary>
	public static int BothFriend;
	/// <summary>
	/// 0 selects the support path, 1 shows Feedback[0], and 2 to 4 show Feedback[1]. Start reads it
	/// once, so it must be set before this component starts. Any other value activates no panel.
	/// </summary>
	public static int RoomMateType = 0;

	/// <summary>
	/// Amount added to one stat, read as a PlayerPrefs int under the support name with a default of
	/// 1.
	/// </summary>
	int plusPoint;

	/// <summary>
	/// Needs at least two entries, [0] for type 1 and [1] for types 2 to 4.
	/// </summary>
	public GameObject[] Feedback;

	void Start () {
		// The flag is static, so it is reset here. Only the support picked in this Start can set
		// it.
		BothFriend = 0;
		
		// A name such as "a/b/7" gives MyNumber "7". A name with fewer than three segments throws
		// IndexOutOfRangeException.
		IDOL_Number = IDOLHOME.SelectedIdol_Obj.name.Split('/');
		MyNumber = IDOL_Number[2];

		// GetString returns "" for a missing key, so a length above zero means a custom stage name
		// was saved for this idol.
		string testname = PlayerPrefs.GetString ("Me_Idol_stagename" + MyNumber);
		if(testname.Length>0)
		{
			StageName = PlayerPrefs.GetString ("Me_Idol_stagename" + MyNumber);
		}else{

		// Without a custom name, the language code "1" to "9" picks the key suffix for the default
		// stage name. Any other code leaves StageName unassigned, which is null on a fresh
		// component.
		if(setting_controll.lang_int == "1"){ //한국어
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_kr");
		}
		if(setting_controll.lang_int == "2"){ //영어
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_eng");
		}
		if(setting_controll.lang_int == "3"){ //포루투갈어
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_port");
		}
		if(setting_controll.lang_int == "4"){ //일본어
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_jp");
		}
		if(setting_controll.lang_int == "5"){ //중국어 간체
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_ch");
		}
		if(setting_controll.lang_int == "6"){ //중국어 번체
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_ch_b");
		}
		if(setting_controll.lang_int == "7"){ //타갈로그어
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_tl");
		}
		if(setting_controll.lang_int == "8"){ //인도네시아어
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_ind");
		}
		if(setting_controll.lang_int == "9"){ //스페인어
			StageName = PlayerPrefs.GetString ("BCD_N_"+ MyNumber + "_stagename_esp");
		}
		}

		if (Select_IdolInOffice.Me_Selected) {
			Select_IdolInOffice.Me_Selected = false;
		}

        // Every text_controll.data lookup from here on uses the language code reloaded from
        // PlayerPrefs.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Runs before the first text_controll.data read in this component.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        notifi_text.text = string.Format ("{0}" , text_controll.data[99][setting_controll.lang_int]);

		if(RoomMateType == 0){

			GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().yeah ();

			// Read before the dispatch below so each Plus_ method can use it. For example, a
			// stored 3 adds 3 to the stat, and a missing key adds 1.
			plusPoint = PlayerPrefs.GetInt (IDOLHOME.selectSupport_Name, 1);

			// Each name sets one SupportN and adds to one stat. Names are distinct, so at most one
			// block runs. If none matches, no stat changes and SupportN keeps its previous static
			// value, which picks the panel shown below.
			if (IDOLHOME.selectSupport_Name == "sup_co_0") {
				SupportN = 0;
				Type_st = "COOL";
				Plus_Cool ();
				// Seven supports set this flag: sup_co_0, sup_co_2, sup_co_4, sup_pt_1, sup_pt_2,
				// sup_s_0 and sup_s_4.
				BothFriend = 1; //각자서로조합
			}
			if (IDOLHOME.selectSupport_Name == "sup_co_1") {
				SupportN = 1;
				Type_st = "COOL";
				Plus_Cool ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_co_2") {
				SupportN = 2;
				Type_st = "COOL";
				Plus_Cool ();
				BothFriend = 1; //각자서로조합
			}
			if (IDOLHOME.selectSupport_Name == "sup_co_3") {
				SupportN = 3;
				Type_st = "COOL";
				Plus_Cool ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_co_4") {
				SupportN = 4;
				Type_st = "COOL";
				Plus_Cool ();
				BothFriend = 1; //각자서로조합
			}
			if (IDOLHOME.selectSupport_Name == "sup_co_5") {
				SupportN = 5;
				Type_st = "COOL";
				Plus_Cool ();
			}

			// CUTE supports use indices 6 to 11 and add to the cute stat.
			if (IDOLHOME.selectSupport_Name == "sup_cu_0") {
				SupportN = 6;
				Type_st = "CUTE";
				Plus_Cute ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_cu_1") {
				SupportN = 7;
				Type_st = "CUTE";
				Plus_Cute ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_cu_2") {
				SupportN = 8;
				Type_st = "CUTE";
				Plus_Cute ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_cu_3") {
				SupportN = 9;
				Type_st = "CUTE";
				Plus_Cute ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_cu_4") {
				SupportN = 10;
				Type_st = "CUTE";
				Plus_Cute ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_cu_5") {
				SupportN = 11;
				Type_st = "CUTE";
				Plus_Cute ();
			}

			// PRETTY supports use indices 12 to 17 and add to the pretty stat.
			if (IDOLHOME.selectSupport_Name == "sup_pt_0") {
				SupportN = 12;
				Type_st = "PRETTY";
				Plus_Pretty ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_pt_1") {
				SupportN = 13;
				Type_st = "PRETTY";
				Plus_Pretty ();
				BothFriend = 1; //각자서로조합
			}
			if (IDOLHOME.selectSupport_Name == "sup_pt_2") {
				SupportN = 14;
				Type_st = "PRETTY";
				Plus_Pretty ();
				BothFriend = 1; //각자서로조합
			}
			if (IDOLHOME.selectSupport_Name == "sup_pt_3") {
				SupportN = 15;
				Type_st = "PRETTY";
				Plus_Pretty ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_pt_4") {
				SupportN = 16;
				Type_st = "PRETTY";
				Plus_Pretty ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_pt_5") {
				SupportN = 17;
				Type_st = "PRETTY";
				Plus_Pretty ();
			}

			// SEXY supports use indices 18 to 23 and add to the sexy stat.
			if (IDOLHOME.selectSupport_Name == "sup_s_0") {
				SupportN = 18;
				Type_st = "SEXY";
				Plus_Sexy ();
				BothFriend = 1; //각자서로조합
			}
			if (IDOLHOME.selectSupport_Name == "sup_s_1") {
				SupportN = 19;
				Type_st = "SEXY";
				Plus_Sexy ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_s_2") {
				SupportN = 20;
				Type_st = "SEXY";
				Plus_Sexy ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_s_3") {
				SupportN = 21;
				Type_st = "SEXY";
				Plus_Sexy ();
			}
			if (IDOLHOME.selectSupport_Name == "sup_s_4") {
				SupportN = 22;
				Type_st = "SEXY";
				Plus_Sexy ();
				BothFriend = 1; //각자서로조합
			}
			if (IDOLHOME.selectSupport_Name == "sup_s_5") {
				SupportN = 23;
				Type_st = "SEXY";
				Plus_Sexy ();
			}

			// Reads the same key as plusPoint but with a default of 0.
			SupportPoint = PlayerPrefs.GetInt (IDOLHOME.selectSupport_Name, 0);

			// Must run before change_lang_1 and change_lang_2. Their GameObject.Find calls only
			// return active objects, so this panel is filled only once it is shown.
			SupportObj [SupportN].SetActive (true);

			// Counts support panels opened, stored under PetPoint_6. A missing key starts at 0, so
			// the first panel stores 1.
			int petpoint_loving_int = PlayerPrefs.GetInt ("PetPoint_6", 0);
			petpoint_loving_int = petpoint_loving_int + 1;
			PlayerPrefs.SetInt ("PetPoint_6", petpoint_loving_int);
		}
		// Feedback paths change no stats and activate no SupportObj entry.
		if (RoomMateType == 1) {

			GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().notifi ();

			Feedback [0].SetActive (true);
		}
		if (RoomMateType == 2 || RoomMateType == 3 || RoomMateType == 4) {

			GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().notifi ();

			Feedback [1].SetActive (true);
		}

		// Each method draws its own random number, so one-line and two-line panels vary
		// independently. Panels that are not active are skipped.
		change_lang_1 ();
		change_lang_2 ();
	}
	/// <summary>
	/// Depends on StageName, Type_st and SupportPoint from Start, so it must be called after Start.
	/// A missing NumofIdols key reads 0, which does not clear BothFriend.
	/// </summary>
	public void Setcontent_text () {

		int HowManyIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);

		if(HowManyIdols == 1){
			BothFriend = 0;
		}

		if (RoomMateType == 0) {
			if (BothFriend == 1) {
				// Produces "<StageName><549> <type> +<SupportPoint><727>" and then a second line
				// joining both stage names with texts 1035, 1032 and 1595.
				content_text.text = string.Format ("{0} +{1}\n{2}", StageName + text_controll.data [549] [setting_controll.lang_int] + " " + LanguageNative.instance.GetText (Type_st), SupportPoint + (string)text_controll.data [727] [setting_controll.lang_int], StageName + text_controll.data[1035][setting_controll.lang_int] + " " + Play_gift_Idol.SecondIdolStageName + text_controll.data[1032][setting_controll.lang_int] + " " + text_controll.data[1595][setting_controll.lang_int]);
			} else {
				content_text.text = string.Format ("{0} +{1}", StageName + text_controll.data [549] [setting_controll.lang_int] + " " + LanguageNative.instance.GetText (Type_st), SupportPoint + (string)text_controll.data [727] [setting_controll.lang_int]);
			}
		}
		if (RoomMateType == 1 || RoomMateType == 2 || RoomMateType == 3 || RoomMateType == 4) {
			int RandomN = Random.Range (0, 2);
			if (RandomN == 0) {
				content_text.text = string.Format ("{0}\n{1}", text_controll.data [1604] [setting_controll.lang_int], text_controll.data [1606] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				content_text.text = string.Format ("{0}\n{1}", text_controll.data [1605] [setting_controll.lang_int], text_controll.data [1606] [setting_controll.lang_int]);
			}
		}
	}

	/// <summary>
	/// The stat is stored as a string. int.Parse throws FormatException when the key is missing
	/// (GetString gives "") or not numeric. For example, "10" with plusPoint 2 is saved as "12".
	/// </summary>
	public void Plus_Cool () {
		string Point_cool_String = PlayerPrefs.GetString ("Char_N_" + MyNumber + "_cool");
		int Point_cool_Int = int.Parse (Point_cool_String);
		Point_cool_Int = Point_cool_Int + plusPoint;
		PlayerPrefs.SetString ("Char_N_" + MyNumber + "_cool", Point_cool_Int.ToString ());
	}

	/// <summary>
	/// Same read, parse, add and save as Plus_Cool, on the _cute key.
	/// </summary>
	public void Plus_Cute () {
		string Point_cute_String = PlayerPrefs.GetString ("Char_N_" + MyNumber + "_cute");
		int Point_cute_Int = int.Parse (Point_cute_String);
		Point_cute_Int = Point_cute_Int + plusPoint;
		PlayerPrefs.SetString ("Char_N_" + MyNumber + "_cute", Point_cute_Int.ToString ());
	}

	/// <summary>
	/// Same pattern on the _pretty key.
	/// </summary>
	public void Plus_Pretty () {
		string Point_pretty_String = PlayerPrefs.GetString ("Char_N_" + MyNumber + "_pretty");
		int Point_pretty_Int = int.Parse (Point_pretty_String);
		Point_pretty_Int = Point_pretty_Int + plusPoint;
		PlayerPrefs.SetString ("Char_N_" + MyNumber + "_pretty", Point_pretty_Int.ToString ());
	}

	/// <summary>
	/// Same pattern on the _sexy key.
	/// </summary>
	public void Plus_Sexy () {
		string Point_sexy_String = PlayerPrefs.GetString ("Char_N_" + MyNumber + "_sexy");
		int Point_sexy_Int = int.Parse (Point_sexy_String);
		Point_sexy_Int = Point_sexy_Int + plusPoint;
		PlayerPrefs.SetString ("Char_N_" + MyNumber + "_sexy", Point_sexy_Int.ToString ());
	}

	public void change_lang_1 () {
		// GameObject.Find(...) == tow relies on UnityEngine.Object's implicit bool conversion. It
		// is true when the named active object exists.
		bool tow = true;
		// One draw is shared by every panel this method fills.
		int RandomN = Random.Range (0, 2);

		if(GameObject.Find("sup_co_1")){
			if (RandomN == 0) {
				sup_co_1_text.text = string.Format ("{0}", text_controll.data [1534] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_co_1_text.text = string.Format ("{0}", text_controll.data [1535] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_co_5")){
			if (RandomN == 0) {
				sup_co_5_text.text = string.Format ("{0}", text_controll.data [1544] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_co_5_text.text = string.Format ("{0}", text_controll.data [1545] [setting_controll.lang_int]);
			}
		}
		// If any of these five cute panels is active, the four cute text fields all get the same
		// line.
		if (GameObject.Find ("sup_cu_0") == tow || GameObject.Find ("sup_cu_1") == tow || GameObject.Find ("sup_cu_2") == tow || GameObject.Find ("sup_cu_3") == tow || GameObject.Find ("sup_cu_4") == tow) {
			if (RandomN == 0) {
				sup_cu_0_text.text = string.Format ("{0}", text_controll.data [1546] [setting_controll.lang_int]);
				up_cu_1_text.text = string.Format ("{0}", text_controll.data [1546] [setting_controll.lang_int]);
				up_cu_2_text.text = string.Format ("{0}", text_controll.data [1546] [setting_controll.lang_int]);
				up_cu_3_text.text = string.Format ("{0}", text_controll.data [1546] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_cu_0_text.text = string.Format ("{0}", text_controll.data [1547] [setting_controll.lang_int]);
				up_cu_1_text.text = string.Format ("{0}", text_controll.data [1547] [setting_controll.lang_int]);
				up_cu_2_text.text = string.Format ("{0}", text_controll.data [1547] [setting_controll.lang_int]);
				up_cu_3_text.text = string.Format ("{0}", text_controll.data [1547] [setting_controll.lang_int]);
			}
		}
		// The sup_cu_5 panel is filled through up_cu_5_text.
		if(GameObject.Find("sup_cu_5")){
			if (RandomN == 0) {
				up_cu_5_text.text = string.Format ("{0}", text_controll.data [1548] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				up_cu_5_text.text = string.Format ("{0}", text_controll.data [1549] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_pt_0")){
			if (RandomN == 0) {
				sup_pt_0_text.text = string.Format ("{0}", text_controll.data [1550] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_pt_0_text.text = string.Format ("{0}", text_controll.data [1551] [setting_controll.lang_int]);
			}
		}
		// sup_pt_1, sup_pt_2, sup_s_0 and sup_s_1 all use the same pair of lines, 1552 or 1548.
		if(GameObject.Find("sup_pt_1")){
			if (RandomN == 0) {
				sup_pt_1_text.text = string.Format ("{0}", text_controll.data [1552] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_pt_1_text.text = string.Format ("{0}", text_controll.data [1548] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_pt_2")){
			if (RandomN == 0) {
				sup_pt_2_text.text = string.Format ("{0}", text_controll.data [1552] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_pt_2_text.text = string.Format ("{0}", text_controll.data [1548] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_pt_3")){
			if (RandomN == 0) {
				sup_pt_3_text.text = string.Format ("{0}", text_controll.data [1553] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_pt_3_text.text = string.Format ("{0}", text_controll.data [1533] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_pt_4")){
			if (RandomN == 0) {
				sup_pt_4_text.text = string.Format ("{0}", text_controll.data [1554] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_pt_4_text.text = string.Format ("{0}", text_controll.data [1555] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_pt_5")){
			if (RandomN == 0) {
				sup_pt_5_text.text = string.Format ("{0}", text_controll.data [1556] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_pt_5_text.text = string.Format ("{0}", text_controll.data [1557] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_s_0")){
			if (RandomN == 0) {
				sup_s_0_text.text = string.Format ("{0}", text_controll.data [1552] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_s_0_text.text = string.Format ("{0}", text_controll.data [1548] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_s_1")){
			if (RandomN == 0) {
				sup_s_1_text.text = string.Format ("{0}", text_controll.data [1552] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_s_1_text.text = string.Format ("{0}", text_controll.data [1548] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_s_2")){
			if (RandomN == 0) {
				sup_s_2_text.text = string.Format ("{0}", text_controll.data [1558] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_s_2_text.text = string.Format ("{0}", text_controll.data [1559] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_s_3")){
			if (RandomN == 0) {
				sup_s_3_text.text = string.Format ("{0}", text_controll.data [1560] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_s_3_text.text = string.Format ("{0}", text_controll.data [1561] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_s_5")){
			if (RandomN == 0) {
				sup_s_5_text.text = string.Format ("{0}", text_controll.data [1562] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_s_5_text.text = string.Format ("{0}", text_controll.data [1555] [setting_controll.lang_int]);
			}
		}
	}

	public void change_lang_2 () {
		// Drawn separately from change_lang_1. Each two-line panel gets a pair of lines tied to
		// this one draw.
		int RandomN = Random.Range (0, 2);

		if(GameObject.Find("sup_co_0")){
			if (RandomN == 0) {
				sup_co_0_text1.text = string.Format ("{0}", text_controll.data [1531] [setting_controll.lang_int]);
				sup_co_0_text2.text = string.Format ("{0}", text_controll.data [1530] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_co_0_text1.text = string.Format ("{0}", text_controll.data [1533] [setting_controll.lang_int]);
				sup_co_0_text2.text = string.Format ("{0}", text_controll.data [1532] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_co_2")){
			if (RandomN == 0) {
				sup_co_2_text1.text = string.Format ("{0}", text_controll.data [1536] [setting_controll.lang_int]);
				sup_co_2_text2.text = string.Format ("{0}", text_controll.data [1537] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_co_2_text1.text = string.Format ("{0}", text_controll.data [1538] [setting_controll.lang_int]);
				sup_co_2_text2.text = string.Format ("{0}", text_controll.data [1539] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_co_3")){
			if (RandomN == 0) {
				sup_co_3_text1.text = string.Format ("{0}", text_controll.data [1535] [setting_controll.lang_int]);
				sup_co_3_text2.text = string.Format ("LALALA");
			}
			if (RandomN == 1) {
				sup_co_3_text1.text = string.Format ("{0}", text_controll.data [1534] [setting_controll.lang_int]);
				sup_co_3_text2.text = string.Format ("LALALA");
			}
		}
		if(GameObject.Find("sup_co_4")){
			if (RandomN == 0) {
				sup_co_4_text1.text = string.Format ("{0}", text_controll.data [1540] [setting_controll.lang_int]);
				sup_co_4_text2.text = string.Format ("{0}", text_controll.data [1541] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_co_4_text1.text = string.Format ("{0}", text_controll.data [1542] [setting_controll.lang_int]);
				sup_co_4_text2.text = string.Format ("{0}", text_controll.data [1543] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("sup_s_4")){
			if (RandomN == 0) {
				sup_s_4_text1.text = string.Format ("{0}", text_controll.data [1538] [setting_controll.lang_int]);
				sup_s_4_text2.text = string.Format ("{0}", text_controll.data [1532] [setting_controll.lang_int]);
			}
			if (RandomN == 1) {
				sup_s_4_text1.text = string.Format ("{0}", text_controll.data [1533] [setting_controll.lang_int]);
				sup_s_4_text2.text = string.Format ("{0}", text_controll.data [1541] [setting_controll.lang_int]);
			}
		}
		if(GameObject.Find("feedback_0")){
			int RandomF = Random.Range (0, 4);
			if (RandomF == 0) {
				feedback_0_text1.text = string.Format ("{0}", text_controll.data [1596] [setting_controll.lang_int]);
				feedback_0_text2.text = string.Format ("{0}", text_controll.data [1591] [setting_controll.lang_int]);
			}
			if (RandomF == 1) {
				feedback_0_text1.text = string.Format ("{0}", text_controll.data [1597] [setting_controll.lang_int]);
				feedback_0_text2.text = string.Format ("{0}", text_controll.data [1592] [setting_controll.lang_int]);
			}
			if (RandomF == 2) {
				feedback_0_text1.text = string.Format ("{0}", text_controll.data [1598] [setting_controll.lang_int]);
				feedback_0_text2.text = string.Format ("{0}", text_controll.data [1593] [setting_controll.lang_int]);
			}
			if (RandomF == 3) {
				feedback_0_text1.text = string.Format ("{0}", text_controll.data [1599] [setting_controll.lang_int]);
				feedback_0_text2.text = string.Format ("{0}", text_controll.data [1594] [setting_controll.lang_int]);
			}
		}
		// Same first-line pool as feedback_0, but second lines come from 1600 to 1603. For
		// example, RandomF 2 gives 1598 and 1602.
		if(GameObject.Find("feedback_1")){
			int RandomF = Random.Range (0, 4);
			if (RandomF == 0) {
				feedback_1_text1.text = string.Format ("{0}", text_controll.data [1596] [setting_controll.lang_int]);
				feedback_1_text2.text = string.Format ("{0}", text_controll.data [1600] [setting_controll.lang_int]);
			}
			if (RandomF == 1) {
				feedback_1_text1.text = string.Format ("{0}", text_controll.data [1597] [setting_controll.lang_int]);
				feedback_1_text2.text = string.Format ("{0}", text_controll.data [1601] [setting_controll.lang_int]);
			}
			if (RandomF == 2) {
				feedback_1_text1.text = string.Format ("{0}", text_controll.data [1598] [setting_controll.lang_int]);
				feedback_1_text2.text = string.Format ("{0}", text_controll.data [1602] [setting_controll.lang_int]);
			}
			if (RandomF == 3) {
				feedback_1_text1.text = string.Format ("{0}", text_controll.data [1599] [setting_controll.lang_int]);
				feedback_1_text2.text = string.Format ("{0}", text_controll.data [1603] [setting_controll.lang_int]);
			}
		}
	}

	/// <summary>
	/// Resets the shared statics so the next panel defaults to the support path with index 0.
	/// BothFriend is left for Start to reset. Destroying the whole panel object ends this
	/// component, so nothing else should call it afterwards.
	/// </summary>
	public void btn_exit () {
		SupportN = 0;
		RoomMateType = 0;
		Destroy(this.gameObject);
	}
}
