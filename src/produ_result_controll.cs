/*
 * Runs the album result screen: it computes the album's income and profit, shows them with record
 * markers, and commits the outcome to saved game state when the player leaves. Start loads the
 * language, the saved profit totals and the production budget, then calls change_lang. change_lang
 * builds the labels, adds this album's sales to saved totals, calls money_text to format the
 * profit, and lights NEW RECORD markers against stored bests. exit writes new bests, sales
 * milestones, profit totals, quest progress and rank events, resets the production PlayerPrefs
 * keys and statics, pays the profit into Money_controll.living and destroys the object. Most state
 * is shared through PlayerPrefs and static fields of other classes, and exit relies on values
 * change_lang set earlier.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using System;
using System.Text;
using UnityEngine.UI;
using UnityEngine.Purchasing ;

using UnityEngine.Advertisements ;
using System.Data;

/// <summary>
/// While this panel is open, its object name is kept in Main_controll.GameOBJ_name; exit sets that
/// name back to empty before destroying the object.
/// </summary>
public class produ_result_controll : MonoBehaviour {

	private long total_RS;
	private long total_MS;
	private long total_YV;

	private long prodution_cost;
	private long settlement_cost;
	private long total_profit;

	public Text album_sales_result_text;
	public Text total_RS_text;
	public Text total_MS_text;
	public Text total_YV_text;

	public Text prodution_cost_text;
	public Text settlement_cost_text;
	public Text total_profit_cost;
	public Text income_text;
	/// <summary>
	/// Marker slots by index: 0 physical sales (all_RS), 1 music sales (all_MS), 2 video views
	/// (all_YV), 3 profit. change_lang and exit index 0 to 3 directly, so the array must hold four
	/// objects, and each needs a Text component.
	/// </summary>
	public GameObject[] new_record = new GameObject[4];

	public Text total_RS_long_text;
	public Text total_MS_long_text;
	public Text total_YV_long_text;


	public Text prodution_cost_long_text;
	public Text settlement_cost_long_text;
	public Text total_profit_long_text;
	public Text income_long_text;

	/// <summary>
	/// string_1 and long_1 hold this group's running profit; string_2 and long_2 hold the overall
	/// running profit. Start loads them and exit adds real_totla_profit and saves them back.
	/// </summary>
	public string string_1;
	public string string_2;
	public long long_1;
	public long long_2;

	/// <summary>
	/// Stored best values for the current group, loaded in change_lang. exit compares against them
	/// again, so they must be loaded before exit runs.
	/// </summary>
	public float new_all_RS;
	public float new_all_MS;
	public float new_all_YV;
	public long new_all_profit;
	/// <summary>
	/// Income minus the 40% settlement minus the production budget. It is set in change_lang and
	/// then read by money_text, by the record check and by exit.
	/// </summary>
	public long real_totla_profit;
	public string real_totla_profit_string;

	/// <summary>
	/// Loaded from the "AlbumTitle" key in exit and written into milestone history entries.
	/// </summary>
	public static string AlbumTitle;
	public static int Before_topic = 0;
	public static string Before_sub;

	/// <summary>
	/// Integer average of the four chart ranks, computed and saved in exit.
	/// </summary>
	public static int rank_award_int;

	/// <summary>
	/// Start runs once when the panel appears. It must finish loading lang_int and budget_total
	/// before change_lang, because change_lang uses both.
	/// </summary>
	void Start () {

		// lang_int is a string key. money_text compares it with "1", "4", "5" and "6" to choose a
		// number format.
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
				
		// This registers the result panel by name; exit clears the name again.
		Main_controll.GameOBJ_name = this.gameObject.name;

		// When a concert sale panel is also open, it gets btn_1 here and btn_2 in exit, so the two
		// calls pair up around this screen.
		if(GameObject.Find("Concert_sell(Clone)")){
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_1();
		}

		// The "0" default covers a missing key. The empty-string test covers a key saved as empty.
		// Any other non-numeric text makes long.Parse throw.
		string_1 = PlayerPrefs.GetString("Group_TotalProfit_"+IdolGroup.NowGroup_N,"0");
		string_2 = PlayerPrefs.GetString("TotalProfit","0");

		if(string_1 == string.Empty)  { long_1 = 0; } else {  long_1 = long.Parse(string_1); }
		if(string_2 == string.Empty)  { long_2 = 0; } else {  long_2 = long.Parse(string_2); }

		// The budget is kept as a string so that it can hold a long. exit writes "0" back to it,
		// so the next album starts from a zero budget.
		Producing_controll.budget_total_string = PlayerPrefs.GetString("budget_total_string");
		if(Producing_controll.budget_total_string == string.Empty)  { Producing_controll.budget_total = 0; } else {  Producing_controll.budget_total = long.Parse(Producing_controll.budget_total_string); }

		change_lang();
	}//void start ()..

	/// <summary>
	/// Public so that it can run again, for example after a language change. Each run re-adds this
	/// album's sales to both saved totals and may grant experience again. Exit cannot reverse these
	/// effects.
	/// </summary>
	public void change_lang(){

		// Labels come from the text_controll.data table. The first index picks the phrase and
		// lang_int picks the language column.
		album_sales_result_text.text = string.Format("{0}",(string)text_controll.data[486][setting_controll.lang_int]);
		// {1:n0} prints the count with group separators. Music and video lines both take their
		// unit suffix from entry 463.
		total_RS_text.text = string.Format("{0} {1:n0}{2}",(string)text_controll.data[487][setting_controll.lang_int], album_sell_controll.all_RS , (string)text_controll.data[461][setting_controll.lang_int]);
		total_MS_text.text = string.Format("{0} {1:n0}{2}",(string)text_controll.data[487][setting_controll.lang_int],album_sell_controll.all_MS, (string)text_controll.data[463][setting_controll.lang_int]);
		total_YV_text.text = string.Format("{0} {1:n0}{2}",(string)text_controll.data[487][setting_controll.lang_int],album_sell_controll.all_YV, (string)text_controll.data[463][setting_controll.lang_int]);

		prodution_cost_text.text = string.Format("{0}",(string)text_controll.data[488][setting_controll.lang_int]);
		settlement_cost_text.text = string.Format("{0}",(string)text_controll.data[489][setting_controll.lang_int]);
		total_profit_cost.text = string.Format("{0}",(string)text_controll.data[153][setting_controll.lang_int]);
		income_text.text = string.Format("{0}",(string)text_controll.data[336][setting_controll.lang_int]);

		// The (long) cast applies to the count before the multiply. A fractional count is
		// truncated first, then scaled by 10000 for RS, 2 for MS and 5 for YV.
		total_RS_long_text.text = string.Format("{0:n0}{1}",(long)album_sell_controll.all_RS*10000,text_controll.G_text);
		total_MS_long_text.text = string.Format("{0:n0}{1}",(long)album_sell_controll.all_MS*2,text_controll.G_text);
		total_YV_long_text.text = string.Format("{0:n0}{1}",(long)album_sell_controll.all_YV*5,text_controll.G_text);

		long new_Album_totoal_RS_long = 0;

		// Worked example: RS 3, MS 1,000, YV 200 gives 30,000 + 2,000 + 1,000 = 33,000 income.
		new_Album_totoal_RS_long = (long)album_sell_controll.all_RS*10000 + (long)album_sell_controll.all_MS * 2 +  (long)album_sell_controll.all_YV * 5 ;

		// Only physical sales (all_RS) go into the group and company sales totals; music and video
		// counts are not added.
		long new_album_sales_add = (long)album_sell_controll.all_RS;

		// This adds the album's sales to the group's saved running total every time change_lang()
		// runs.
		string savedSalesText = PlayerPrefs.GetString("all_RS_"+IdolGroup.NowGroup_N,"0");
		// The "0" default handles a missing key. A stored empty or non-numeric string would make
		// long.Parse throw.
		long savedSales = long.Parse(savedSalesText);

		long newSalesTotal = new_album_sales_add + savedSales; 
		PlayerPrefs.SetString("all_RS_"+IdolGroup.NowGroup_N,newSalesTotal.ToString());
	
		// The settlement is 40% of income as a double: 33,000 gives 13,200.
		double new_real_album_profit = new_Album_totoal_RS_long * 0.4;

		// The settlement is truncated to a long before subtraction. Continuing the example with a
		// 10,000 budget: 33,000 − 13,200 − 10,000 = 9,800. A budget larger than the remainder
		// makes the profit negative.
		real_totla_profit = new_Album_totoal_RS_long - (long)new_real_album_profit - Producing_controll.budget_total;

			income_long_text.text = string.Format("{0:n0}{1}", new_Album_totoal_RS_long ,text_controll.G_text);
			// The minus signs are literal text. The stored budget and settlement values are
			// positive.
			prodution_cost_long_text.text = string.Format("-{0:n0}{1}",Producing_controll.budget_total ,text_controll.G_text);
			settlement_cost_long_text.text = string.Format("-{0:n0}{1}",new_real_album_profit,text_controll.G_text);


		// money_text reads real_totla_profit, so it must be called after the profit is computed
		// above.
		money_text();

		// All markers are hidden first, so a repeated call only shows the ones that pass this
		// time.
		for(int i = 0; i < new_record.Length; i++) {
			new_record [i].SetActive (false);
		}

		foreach(GameObject t in new_record){
			t.GetComponent<Text>().text = string.Format("{0}", LanguageNative.instance.GetText("NEW RECORD")); 
		}

		// Missing float keys read as 0. The profit best uses the single key "new_all_profit" for
		// every group, so it is not per group like the other three.
		new_all_RS = PlayerPrefs.GetFloat("new_all_RS_"+IdolGroup.NowGroup_N);
		new_all_MS = PlayerPrefs.GetFloat("new_all_MS_"+IdolGroup.NowGroup_N);
		new_all_YV = PlayerPrefs.GetFloat("new_all_YV_"+IdolGroup.NowGroup_N);
		real_totla_profit_string = PlayerPrefs.GetString("new_all_profit");
		if(real_totla_profit_string == string.Empty)  {
			new_all_profit = 0;
		} else {
			new_all_profit = long.Parse(real_totla_profit_string);
		}

		// The test uses <=, so a tie counts as a new record. With the 0 defaults, a group's first
		// album lights every marker whose value is not negative.
		if(new_all_RS <= album_sell_controll.all_RS){
			new_record [0].SetActive (true);
			// Each lit marker calls exp_effect once, so one call can add up to four experience
			// points.
			exp_effect();
		}
			
		if(new_all_MS <= album_sell_controll.all_MS){
			new_record [1].SetActive (true);
			exp_effect();
		}
			
		if(new_all_YV <= album_sell_controll.all_YV){
			new_record [2].SetActive (true);
			exp_effect();
		}

		if(new_all_profit <= real_totla_profit ){
			new_record [3].SetActive (true);
			exp_effect();
		}
			
		// The plain | evaluates all four checks. Confetti spawns once if any marker is lit.
		if(new_record[0].activeSelf == true | new_record[1].activeSelf == true | 
			new_record[2].activeSelf == true |new_record[3].activeSelf == true	){
			//		성공 연출
			Main_controll._child2 =(GameObject)Resources.Load("Prefab/Confetti/Confetti");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/Confetti/Confetti"));
			Main_controll._child.transform.SetParent(GameObject.Find("Menu_top").transform);
			Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

		}



		// A saved empty string is turned into "0" so that long.Parse does not throw on it.
		String CompanyTotalRS = PlayerPrefs.GetString("CompanyTotalRS","0");
		if(CompanyTotalRS.Length == 0) CompanyTotalRS = "0";
		long temp1 = long.Parse(CompanyTotalRS);
		// Adds this album's sales to the company total.
		long temp2 = temp1 + new_album_sales_add;
		PlayerPrefs.SetString("CompanyTotalRS",temp2.ToString());

	}//public void change_lang()...


	/// <summary>
	/// Adds one company experience point, saves it, and plays an experience animation on the money
	/// panel. The caller decides how many times this runs.
	/// </summary>
	public void exp_effect(){
		Company_controll.Company_Exp++;
		PlayerPrefs.SetFloat("Company_Exp", Company_controll.Company_Exp);
	
		// The shared Main_controll._child and _child2 slots are overwritten on every spawn, so
		// they only ever refer to the latest effect.
		Main_controll._child2 =(GameObject)Resources.Load("Prefab/exp_ani");
		Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/exp_ani"));
		Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
		// A fixed local position inside Money_panel. Only the scale is taken from the prefab.
		Main_controll._child.transform.localPosition = new Vector3(-806,925,0);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	
		// Called after saving, so the info check sees the updated experience value.
		canvas_controll._info_check();

	}

	//	기록 보드들 갱신.
	public void get_data(){

		//		//예상 판매량
		album_sell_controll.pre_record_sales_text_string = PlayerPrefs.GetString("pre_record_sales_text_string");
		if(album_sell_controll.pre_record_sales_text_string == string.Empty)  {
			album_sell_controll.pre_record_sales_text_long = 0;
		} else {
			album_sell_controll.pre_record_sales_text_long = long.Parse(album_sell_controll.pre_record_sales_text_string);
		}

		//		//실제 판매량
		album_sell_controll.record_sales_string_long = PlayerPrefs.GetString("record_sales_string_long");
		if(album_sell_controll.record_sales_string_long == string.Empty)  {
			album_sell_controll.record_sales_text_long = 0;
		} else {
			album_sell_controll.record_sales_text_long = long.Parse(album_sell_controll.record_sales_string_long);
		}

		album_sell_controll.record_sales_string_long_2 = PlayerPrefs.GetString("record_sales_string_long_2");
		if(album_sell_controll.record_sales_string_long_2 == string.Empty)  {
			album_sell_controll.record_sales_text_long_2 = 0;
		} else {
			album_sell_controll.record_sales_text_long_2 = long.Parse(album_sell_controll.record_sales_string_long_2);
		}

		album_sell_controll.record_sales_string_long_3 = PlayerPrefs.GetString("record_sales_string_long_3");
		if(album_sell_controll.record_sales_string_long_3 == string.Empty)  {
			album_sell_controll.record_sales_text_long_3 = 0;
		} else {
			album_sell_controll.record_sales_text_long_3 = long.Parse(album_sell_controll.record_sales_string_long_3);
		}

		album_sell_controll.record_sales_string_long_4 = PlayerPrefs.GetString("record_sales_string_long_4");
		if(album_sell_controll.record_sales_string_long_4 == string.Empty)  {
			album_sell_controll.record_sales_text_long_4 = 0;
		} else {
			album_sell_controll.record_sales_text_long_4 = long.Parse(album_sell_controll.record_sales_string_long_4);
		}

		//		//음원 판매량
		album_sell_controll.Music_sales_string_long = PlayerPrefs.GetString("Music_sales_string_long");
		if(album_sell_controll.Music_sales_string_long == string.Empty)  {
			album_sell_controll.Music_sales_text_long = 0;
		} else {
			album_sell_controll.Music_sales_text_long = long.Parse(album_sell_controll.Music_sales_string_long);
		}

		album_sell_controll.Music_sales_string_long_2 = PlayerPrefs.GetString("Music_sales_string_long_2");
		if(album_sell_controll.Music_sales_string_long_2 == string.Empty)  {
			album_sell_controll.Music_sales_text_long_2 = 0;
		} else {
			album_sell_controll.Music_sales_text_long_2 = long.Parse(album_sell_controll.Music_sales_string_long_2);
		}

		album_sell_controll.Music_sales_string_long_3 = PlayerPrefs.GetString("Music_sales_string_long_3");
		if(album_sell_controll.Music_sales_string_long_3 == string.Empty)  {
			album_sell_controll.Music_sales_text_long_3 = 0;
		} else {
			album_sell_controll.Music_sales_text_long_3 = long.Parse(album_sell_controll.Music_sales_string_long_3);
		}

		album_sell_controll.Music_sales_string_long_4 = PlayerPrefs.GetString("Music_sales_string_long_4");
		if(album_sell_controll.Music_sales_string_long_4 == string.Empty)  {
			album_sell_controll.Music_sales_text_long_4 = 0;
		} else {
			album_sell_controll.Music_sales_text_long_4 = long.Parse(album_sell_controll.Music_sales_string_long_4);
		}

		//		//유튜브 조회수

		album_sell_controll.yotube_view_string_long = PlayerPrefs.GetString("yotube_view_string_long");
		if(album_sell_controll.yotube_view_string_long == string.Empty)  {
			album_sell_controll.yotube_view_text_long = 0;
		} else {
			album_sell_controll.yotube_view_text_long = long.Parse(album_sell_controll.yotube_view_string_long);

		}

		album_sell_controll.yotube_view_string_long_2 = PlayerPrefs.GetString("yotube_view_string_long_2");
		if(album_sell_controll.yotube_view_string_long_2 == string.Empty)  {
			album_sell_controll.yotube_view_text_long_2 = 0;
		} else {
			album_sell_controll.yotube_view_text_long_2 = long.Parse(album_sell_controll.yotube_view_string_long_2);

		}

		album_sell_controll.yotube_view_string_long_3 = PlayerPrefs.GetString("yotube_view_string_long_3");
		if(album_sell_controll.yotube_view_string_long_3 == string.Empty)  {
			album_sell_controll.yotube_view_text_long_3 = 0;
		} else {
			album_sell_controll.yotube_view_text_long_3 = long.Parse(album_sell_controll.yotube_view_string_long_3);

		}

		album_sell_controll.yotube_view_string_long_4 = PlayerPrefs.GetString("yotube_view_string_long_4");
		if(album_sell_controll.yotube_view_string_long_4 == string.Empty)  {
			album_sell_controll.yotube_view_text_long_4 = 0;
		} else {
			album_sell_controll.yotube_view_text_long_4 = long.Parse(album_sell_controll.yotube_view_string_long_4);

		}

	}//public void get_data(){//기록 보드들 갱신


	/// <summary>
	/// Closes the result screen and commits the album. It uses new_all_*, new_all_profit and
	/// real_totla_profit from change_lang and long_1/long_2 from Start. If exit runs first, those
	/// fields keep their defaults.
	/// </summary>
	public void exit(){

		// Removes the album sale panel before the result state is written.
		Destroy(GameObject.Find("Album_sell(Clone)"));

		// Saves the chosen topic and concept as the "before" values, which are kept for the next
		// production.
		topic_pick_controll.topic_select_N = PlayerPrefs.GetInt("topic_select_N");
		PlayerPrefs.SetInt("Before_topic",topic_pick_controll.topic_select_N);
		PlayerPrefs.SetString("Before_sub", Producing_controll.concetp_string);

		Main_controll.GameOBJ_name = string.Empty;

		Destroy(GameObject.Find("Confetti(Clone)"));

		// This is the same <= test as in change_lang, so the bests written here match the markers
		// that were shown.
		if(new_all_RS <= album_sell_controll.all_RS){
			PlayerPrefs.SetFloat("new_all_RS_"+IdolGroup.NowGroup_N, album_sell_controll.all_RS);
		}
		if(new_all_MS <= album_sell_controll.all_MS){
			PlayerPrefs.SetFloat("new_all_MS_"+IdolGroup.NowGroup_N, album_sell_controll.all_MS);
		}
		if(new_all_YV <= album_sell_controll.all_YV){
			PlayerPrefs.SetFloat("new_all_YV_"+IdolGroup.NowGroup_N, album_sell_controll.all_YV);
		}
			
		// The profit best goes to the global "new_all_profit" key.
		real_totla_profit_string = real_totla_profit.ToString();
		if(new_all_profit <= real_totla_profit){
			PlayerPrefs.SetString("new_all_profit", real_totla_profit_string );
		}

		//회사수익 갱신.
		manage_company.Static_CompanyOperateP_setting();
		// Each milestone below appends its entry to tempStr, so an album that passes two
		// milestones at once keeps both lines.
		string tempStr = PlayerPrefs.GetString("CompanyHistory_st",".") ;
		string tName = PlayerPrefs.GetString("GroupName_"+IdolGroup.NowGroup_N);
		// Each milestone has its own per-group flag, default 0. Once a flag is set to 1, later
		// albums of that group never log that milestone again.
		int nWrite10 = PlayerPrefs.GetInt("all_RS_10man"+IdolGroup.NowGroup_N, 0);
		int nWrite100 = PlayerPrefs.GetInt("all_RS_100man"+IdolGroup.NowGroup_N, 0);
		int nWrite1000 = PlayerPrefs.GetInt("all_RS_1000man"+IdolGroup.NowGroup_N, 0);
		AlbumTitle = PlayerPrefs.GetString("AlbumTitle");
		// Thresholds are 100,000, 1,000,000 and 10,000,000 physical sales. Entries end in =4, =5
		// and =6, and each has the form period:group <title>[concept,sub_concept].
		if(nWrite10 == 0 && album_sell_controll.all_RS >= 100000){
			PlayerPrefs.SetInt("all_RS_10man"+IdolGroup.NowGroup_N,1);
			PlayerPrefs.SetString("CompanyHistory_st",tempStr += "\n" +manage_company.CompanyOperatingPeriod + ":" + tName+" <" + AlbumTitle +">[" + Producing_controll.concetp_string + "," + produ_concept_cotroll.sub_concept +"]=4");
		}
		if(nWrite100 == 0 && album_sell_controll.all_RS >= 1000000){
			PlayerPrefs.SetInt("all_RS_100man"+IdolGroup.NowGroup_N,1);
			PlayerPrefs.SetString("CompanyHistory_st",tempStr += "\n" +manage_company.CompanyOperatingPeriod + ":" + tName+" <" + AlbumTitle +">[" + Producing_controll.concetp_string + "," + produ_concept_cotroll.sub_concept +"]=5");
		}
		if(nWrite1000 == 0 && album_sell_controll.all_RS >= 10000000){
			PlayerPrefs.SetInt("all_RS_1000man"+IdolGroup.NowGroup_N,1);
			PlayerPrefs.SetString("CompanyHistory_st",tempStr += "\n" +manage_company.CompanyOperatingPeriod + ":" + tName+" <" + AlbumTitle +">[" + Producing_controll.concetp_string + "," + produ_concept_cotroll.sub_concept +"]=6");
		}

		// The group total and the overall total both receive the same profit, which may be
		// negative.
		long_1 += real_totla_profit;
		long_2 += real_totla_profit;

		string_1 = long_1.ToString();
		string_2 = long_2.ToString();

		PlayerPrefs.SetString("Group_TotalProfit_"+IdolGroup.NowGroup_N,string_1);
		PlayerPrefs.SetString("TotalProfit",string_2);

		// The overall total is re-read as text and stored as a float quest counter. The value is
		// read back from the float key, so it carries float precision.
		string str_1 = PlayerPrefs.GetString("TotalProfit","0");
		QUEST.TQ_7_companyIncome_pt = long.Parse(str_1);
		PlayerPrefs.SetFloat("TQ_7_companyIncome_pt",QUEST.TQ_7_companyIncome_pt);
		QUEST.TQ_7_companyIncome_pt = PlayerPrefs.GetFloat("TQ_7_companyIncome_pt",0);
		// When no goal is stored, the default goal is 1,000,000.
		QUEST.TQ_7_companyIncome_max = PlayerPrefs.GetFloat("TQ_7_companyIncome_max",1000000);

		// Reaching the goal raises the Quest_Tq flag and refreshes the quest notice on Main_panel.
		if(QUEST.TQ_7_companyIncome_pt >= QUEST.TQ_7_companyIncome_max) {
			PlayerPrefs.SetInt("Quest_Tq",1);
			GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
		}

		// These keys clear the production state: album flags off, test_time back to 60,
		// test_time_2 to 0.
		PlayerPrefs.SetInt("album_set_1_check",0);
		PlayerPrefs.SetInt("album_set",0);
		PlayerPrefs.SetInt("test_time",60); //음반 제작 상황 셋
		PlayerPrefs.SetInt("test_time_2",0);

		PlayerPrefs.SetString("journal_string", "0");						//조사 비용

		// The record keys that get_data reads are reset to "0" here.
		PlayerPrefs.SetString("T_total_profit_string", "0");				//누적 음악 수익 기록..
		PlayerPrefs.SetString("pre_record_sales_text_string", "0");
		PlayerPrefs.SetString("record_sales_string_long", "0");				//음반 판매량 기록
		PlayerPrefs.SetString("record_sales_string_long_2", "0");			//음반  스페셜 판매량
		PlayerPrefs.SetString("record_sales_string_long_3", "0");			//음반 생산량 기록
		PlayerPrefs.SetString("record_sales_string_long_4", "0");			//음반 매입량 기록
		PlayerPrefs.SetString("Music_sales_string_long", "0");
		PlayerPrefs.SetString("Music_sales_string_long_2", "0");			//디지털 음반 판매량
		PlayerPrefs.SetString("Music_sales_string_long_3", "0");			//디지털 음반 생산량
		PlayerPrefs.SetString("Music_sales_string_long_4", "0");			//디지털 음반 매입량 
		PlayerPrefs.SetString("yotube_view_string_long", "0");				//유튜브 MV 조회수
		PlayerPrefs.SetString("yotube_view_string_long_2", "0");			//유튜브 MV FANE 조회수
		PlayerPrefs.SetString("yotube_view_string_long_3", "0");			//유튜브 MV 생산량
		PlayerPrefs.SetString("yotube_view_string_long_4", "0");			//유튜브 MV 매입량

		// Missing rank keys read as 0.
		int Alb_rank = PlayerPrefs.GetInt("album_ranking_text_long");
		int Alb_rank_2 = PlayerPrefs.GetInt("album_ranking_text_long_2");
		int Alb_rank_3 = PlayerPrefs.GetInt("album_ranking_text_long_3");
		int Alb_rank_4 = PlayerPrefs.GetInt("album_ranking_text_long_4");
		// Integer division truncates: ranks 1, 2, 3 and 5 give 11 / 4 = 2.
		rank_award_int = (Alb_rank + Alb_rank_2+Alb_rank_3+Alb_rank_4)/4;    //음반 판매량 기록_1,2,3,4위의 수
		PlayerPrefs.SetInt("rank_award_int",rank_award_int);		//음반 판매량 기록_1,2,3,4위의 : 차트평균 등수같음

		// The event flag is cleared before the rank checks, which may start an event.
		Event_controller.NowEvent = false;
		Event_controller e_com_c = GameObject.Find("Main_panel").GetComponent<Event_controller>();

		// The all-first check and the first-chart check below are independent, so when all four
		// ranks are 1 both events fire.
		if(Alb_rank == 1 && Alb_rank_2 == 1 && Alb_rank_3 == 1 && Alb_rank_4 ==1)	//음반 1등
		{
			e_com_c.EventFromAlbum1stRanked();
		}

		if(Alb_rank == 1)	//음반 1등 
		{
			e_com_c.EventFromFirstAlbum1stRanked();
		}

		// This fires only when all four ranks are above 100. A rank of 0 from a missing key blocks
		// it.
		if(Alb_rank > 100 && Alb_rank_2 > 100 && Alb_rank_3 > 100 && Alb_rank_4 >100)	//음반 100
		{
			e_com_c.EventFromOutAlbumRanked();
		}

		// Ranks are zeroed only after the average and the event checks have read them.
		PlayerPrefs.SetInt("album_ranking_text_long", 0);
		PlayerPrefs.SetInt("album_ranking_text_long_2", 0);
		PlayerPrefs.SetInt("album_ranking_text_long_3", 0);
		PlayerPrefs.SetInt("album_ranking_text_long_4", 0);

		canvas_controll._info_check();

		// The money animation is placed at a fixed local position under "content".
		Main_controll._child2 =(GameObject)Resources.Load("Prefab/money_ani");
		Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/money_ani"));
		Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
		Main_controll._child.transform.localPosition = new Vector3(222,-235,0);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		// Adds the profit, or subtracts a loss, from the player's money, then refreshes it through
		// G_controll.
		Money_controll.living = Money_controll.living +real_totla_profit;
		Money_controll.G_controll();
		// Clearing the budget here means the next result screen's Start loads 0.
		PlayerPrefs.SetString("budget_total_string", "0");

		// Re-runs the canvas Start so it picks up the changed values.
		GameObject.Find("Canvas").GetComponent<canvas_controll>().Start();

		if(GameObject.Find("Concert_sell(Clone)")){
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_2();
		}
		// Score keys are reset to "0" here and parsed back into Producing_controll below. Each key
		// must hold numeric text when parsed, which these writes ensure.
		PlayerPrefs.SetString("vocal_Sco", "0");
		PlayerPrefs.SetString("dance_Sco", "0");
		PlayerPrefs.SetString("lyr_Sco", "0");
		PlayerPrefs.SetString("com_Sco", "0");
		PlayerPrefs.SetString("vocal_Sco_av", "0");
		PlayerPrefs.SetString("Dance_p", "0");
		PlayerPrefs.SetString("Vera_p", "0");
		PlayerPrefs.SetString("com_Sco_av", "0");
		PlayerPrefs.SetInt("COOL_Sco", 0 );
		PlayerPrefs.SetInt("CUTE_Sco", 0 );
		PlayerPrefs.SetInt("PRETTY_Sco",0 );
		PlayerPrefs.SetInt("SEXY_Sco", 0 );
		// The counters are saved as 0 and read back before SetProducingNow, so Main_panel
		// refreshes from zeroed values.
		ProducingIdol_controll.NumofProduce = 0;
		PlayerPrefs.SetInt("NumofProduce", ProducingIdol_controll.NumofProduce);
		Producing_controll.ProducingNow = 0;
		PlayerPrefs.SetInt("ProducingNow", Producing_controll.ProducingNow);

		Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
		ProducingIdol_controll.NumofProduce = PlayerPrefs.GetInt("NumofProduce");
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetProducingNow();

		Producing_controll.vocal_Sco = long.Parse(PlayerPrefs.GetString("vocal_Sco"));
		Producing_controll.dance_Sco = long.Parse(PlayerPrefs.GetString("dance_Sco"));
		Producing_controll.lyr_Sco = long.Parse(PlayerPrefs.GetString("lyr_Sco"));
		Producing_controll.com_Sco = long.Parse(PlayerPrefs.GetString("com_Sco"));
		Producing_controll.vocal_Sco_av = long.Parse(PlayerPrefs.GetString("vocal_Sco_av"));
		Producing_controll.Dance_p = long.Parse(PlayerPrefs.GetString("Dance_p"));
		Producing_controll.Vera_p = long.Parse(PlayerPrefs.GetString("Vera_p"));
		Producing_controll.com_Sco_av = long.Parse(PlayerPrefs.GetString("com_Sco_av"));
		Producing_controll.COOL_Sco = PlayerPrefs.GetInt("COOL_Sco");
		Producing_controll.CUTE_Sco = PlayerPrefs.GetInt("CUTE_Sco");
		Producing_controll.PRETTY_Sco = PlayerPrefs.GetInt("PRETTY_Sco");
		Producing_controll.SEXY_Sco = PlayerPrefs.GetInt("SEXY_Sco");

		// Destroy takes effect at the end of the current frame, after the rest of this method has
		// run.
		System.GC.Collect();
		Destroy(this.gameObject);

	}//public void exit()...

	/// <summary>
	/// Formats real_totla_profit into total_profit_long_text using unit labels. It plays a sound by
	/// sign and turns the text red when the profit is negative. Within each range, later ifs
	/// overwrite earlier ones, so the last matching case sets the text.
	/// </summary>
	public void money_text(){
		// For language codes "1", "4", "5" and "6", digits are grouped by 10^4 with units man_s =
		// 10^4, eok_s = 10^8 and jo_s = 10^12. The else branch groups by 10^3.
		if(setting_controll.lang_int == "1" || setting_controll.lang_int == "4" || setting_controll.lang_int == "5" || setting_controll.lang_int == "6"){

			// In C#, % keeps the dividend's sign. Since 10^4 divides 10^8 and 10^8 divides 10^12,
			// jo2 == 0 forces uk2 == 0, and uk2 == 0 forces man2 == 0.
			long jo2  = real_totla_profit % 1000000000000;	//조
			long uk2 = real_totla_profit  % 100000000 ;   //억
			long man2 = real_totla_profit  % 10000 ;	//만
			long ri2 = real_totla_profit % 1 ;

			// In this branch, fail() runs here, again in the matching negative range, and once
			// more at the end of the method.
			if(real_totla_profit < 0 ){
				GameObject.Find("BGM_cont").GetComponent<audio_controll> ().fail ();
				total_profit_long_text.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
			}

			// Negative remainders are multiplied by −1, so only the leading group carries the
			// minus sign.
			if(real_totla_profit <= -1000000000000){
				GameObject.Find("BGM_cont").GetComponent<audio_controll> ().fail ();
				// The checks are nested: jo2 == 0 gives "X jo", uk2 == 0 gives "X jo Y eok", man2
				// == 0 gives three groups, and the final all-nonzero case gives four. The most
				// specific match wins because it runs later.
				if(man2 == 0){						//조 억 0 만..
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",real_totla_profit / 1000000000000, Money_controll.jo_s, (jo2/100000000)*-1, Money_controll.eok_s , (uk2/10000)*-1, Money_controll.man_s, text_controll.G_text);
				}

				if(uk2 == 0){
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",real_totla_profit / 1000000000000, Money_controll.jo_s, (jo2/100000000)*-1, Money_controll.eok_s, text_controll.G_text);
				}

				if(jo2 == 0){										// 조
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 1000000000000, Money_controll.jo_s, text_controll.G_text);
				}

				if(man2 != 0 && uk2 != 0 && jo2 != 0){							// 조 억 만 G
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",real_totla_profit / 1000000000000, Money_controll.jo_s, (jo2/100000000)*-1, Money_controll.eok_s, (uk2/10000)*-1, Money_controll.man_s, man2*-1, text_controll.G_text);
				}
			}

			// Example: −150,000,000 / 10^8 = −1 and uk2 = −50,000,000, so (uk2/10000)×−1 = 5,000.
			// The text reads "-1 eok 5,000 man".
			if(real_totla_profit> -1000000000000 && real_totla_profit <= -100000000){
				GameObject.Find("BGM_cont").GetComponent<audio_controll> ().fail ();
				if(man2 == 0){					//억 만..
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",real_totla_profit / 100000000, Money_controll.eok_s, (uk2/10000)*-1, Money_controll.man_s , text_controll.G_text);
				}

				if(uk2 == 0){									// 억
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit  / 100000000, Money_controll.eok_s ,text_controll.G_text );
				}

				if(man2 != 0 && uk2 != 0){							// 억 만 G
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",real_totla_profit  / 100000000 ,Money_controll.eok_s, (uk2/10000)*-1, Money_controll.man_s, man2*-1, text_controll.G_text);
				}

			}

			// Covers −10,000 down to just above −10^8, split into man units and a remainder.
			if(real_totla_profit <= -10000 && real_totla_profit > -100000000){					// ~억
				GameObject.Find("BGM_cont").GetComponent<audio_controll> ().fail ();
				if(man2 == 0){
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 10000, Money_controll.man_s,text_controll.G_text);
				} else {
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}",real_totla_profit / 10000, Money_controll.man_s, man2*-1, text_controll.G_text);
				}
			}

			// Small losses are printed as a plain number with no unit.
			if(real_totla_profit < 0 && real_totla_profit > -10000){
				GameObject.Find("BGM_cont").GetComponent<audio_controll> ().fail ();
				total_profit_long_text.text = string.Format("{0:n0}{1}", real_totla_profit, text_controll.G_text); 
			}



			// Example: 1,234,567,890,123 gives jo2 = 234,567,890,123, uk2 = 67,890,123 and man2 =
			// 123. All are nonzero, so the text reads "1 jo 2,345 eok 6,789 man 123".
			if(real_totla_profit >= 1000000000000) {
				GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
				if(man2 == 0){					//조 억 0 만..
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",real_totla_profit / 1000000000000, Money_controll.jo_s, jo2/100000000, Money_controll.eok_s, uk2/10000, Money_controll.man_s, text_controll.G_text);
				}

				if(uk2 == 0){
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",real_totla_profit / 1000000000000, Money_controll.jo_s, jo2/100000000, Money_controll.eok_s, text_controll.G_text);

				}

				if(jo2 == 0){										// 조
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 1000000000000,Money_controll.jo_s , text_controll.G_text);
				}

				if(man2 != 0 && uk2 != 0 && jo2 != 0){							// 조 억 만 G
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",real_totla_profit / 1000000000000, Money_controll.jo_s, jo2/100000000,Money_controll.eok_s, uk2/10000, Money_controll.man_s, man2, text_controll.G_text);
				}
			}

			// Example: 150,000,000 gives uk2 = 50,000,000 and man2 = 0. The man2 case writes "1
			// eok 5,000 man" and nothing later overwrites it.
			if(real_totla_profit < 1000000000000 && real_totla_profit >= 100000000){
				GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
				if(man2 == 0){					//억 만..
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",real_totla_profit / 100000000, Money_controll.eok_s, uk2/10000, Money_controll.man_s, text_controll.G_text);
				}

				if(uk2 == 0){									// 억
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 100000000, Money_controll.eok_s, text_controll.G_text);
				}

				if(man2 != 0 && uk2 != 0){							// 억 만 G
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",real_totla_profit  / 100000000, Money_controll.eok_s, uk2/10000, Money_controll.man_s, man2, text_controll.G_text);
				}

			}

			// For example, 12,345 reads "1 man 2,345".
			if(real_totla_profit >= 10000 && real_totla_profit < 100000000){
				GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
				if(man2 == 0){
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 10000, Money_controll.man_s, text_controll.G_text);
				} else {
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}",real_totla_profit / 10000, Money_controll.man_s, man2, text_controll.G_text);
				}
			}

			// Values from 0 to 9,999 are printed whole. Zero profit still counts as a win for the
			// sound.
			if(real_totla_profit >= 0 && real_totla_profit < 10000){
				GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
				total_profit_long_text.text = string.Format("{0:n0}{1}", real_totla_profit, text_controll.G_text); 
			}
		} else {
			// This branch groups digits by 10^3 and uses the same unit labels. It plays no sound;
			// only the final negative check below can.
			setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
			// Same nesting as above with 10^9, 10^6 and 10^3: jo2 == 0 forces uk2 == 0, which
			// forces man2 == 0.
			long jo2  = real_totla_profit % 1000000000;	//조
			long uk2 = real_totla_profit  % 1000000 ;   //억
			long man2 = real_totla_profit  % 1000 ;	//만
			long ri2 = real_totla_profit % 1 ;

			if(real_totla_profit <= -1000000000){
				if(man2 == 0){						//조 억 0 만..
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",real_totla_profit / 1000000000, Money_controll.jo_s, jo2/1000000, Money_controll.eok_s , uk2/1000, Money_controll.man_s, text_controll.G_text);
				}

				if(uk2 == 0){
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",real_totla_profit / 1000000000, Money_controll.jo_s, jo2/1000000, Money_controll.eok_s, text_controll.G_text);
				}

				if(jo2 == 0){										// 조
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 1000000000, Money_controll.jo_s, text_controll.G_text);
				}

				if(man2 != 0 && uk2 != 0 && jo2 != 0){							// 조 억 만 G
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",real_totla_profit / 1000000000, Money_controll.jo_s, jo2/1000000, Money_controll.eok_s , uk2/1000, Money_controll.man_s, man2, text_controll.G_text);
				}
			}

			if(real_totla_profit > -1000000000 && real_totla_profit <= -1000000){
				if(man2 == 0){					//억 만..
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",real_totla_profit / 1000000, Money_controll.eok_s, (uk2/1000)*-1, Money_controll.man_s , text_controll.G_text);
				}

				if(uk2 == 0){									// 억
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit  / 1000000, Money_controll.eok_s ,text_controll.G_text );
				}

				if(man2 != 0 && uk2 != 0){							// 억 만 G
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",real_totla_profit  / 1000000 ,Money_controll.eok_s , (uk2/1000)*-1, Money_controll.man_s, man2*-1, text_controll.G_text);
				}

			}

			// For example, −2,500 gives −2,500 / 1,000 = −2 and man2 = −500, so the text reads "-2
			// man 500".
			if(real_totla_profit <= -1000 && real_totla_profit > -1000000){					// ~억
				if(man2 == 0){
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 1000, Money_controll.man_s,text_controll.G_text);
				} else {
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}",real_totla_profit / 1000, Money_controll.man_s, man2*-1, text_controll.G_text);
				}
			}

			if(real_totla_profit < 0 && real_totla_profit > -1000){
				total_profit_long_text.text = string.Format("{0:n0}{1}", real_totla_profit, text_controll.G_text);
			}



			if(real_totla_profit >= 1000000000) {	
				if(man2 == 0){					//조 억 0 만..
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",real_totla_profit / 1000000000, Money_controll.jo_s, jo2/1000000, Money_controll.eok_s, uk2/1000, Money_controll.man_s, text_controll.G_text);
				}

				if(uk2 == 0){
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",real_totla_profit / 1000000000, Money_controll.jo_s, jo2/1000000, Money_controll.eok_s, text_controll.G_text);
				}

				if(jo2 == 0){										// 조
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 1000000000,Money_controll.jo_s , text_controll.G_text);
				}

				if(man2 != 0 && uk2 != 0 && jo2 != 0){							// 조 억 만 G
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",real_totla_profit / 1000000000, Money_controll.jo_s, jo2/1000000, Money_controll.eok_s, uk2/1000, Money_controll.man_s, man2, text_controll.G_text);
				}
			}

			// Example: 2,500,000 gives uk2 = 500,000 and man2 = 0, so the text reads "2 eok 500
			// man".
			if(real_totla_profit < 1000000000 && real_totla_profit >= 1000000){
				if(man2 == 0){					//억 만..
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",real_totla_profit / 1000000, Money_controll.eok_s, uk2/1000, Money_controll.man_s,text_controll.G_text);
				}

				if(uk2 == 0){									// 억
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 1000000, Money_controll.eok_s, text_controll.G_text);
				}

				if(man2 != 0 && uk2 != 0){							// 억 만 G
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",real_totla_profit  / 1000000, Money_controll.eok_s, uk2/1000, Money_controll.man_s, man2, text_controll.G_text);
				}

			}

			// For example, 1,200 reads "1 man 200".
			if(real_totla_profit < 1000000 && real_totla_profit >= 1000){
				if(man2 == 0){
					total_profit_long_text.text = string.Format("{0:n0}{1}{2}",real_totla_profit / 1000, Money_controll.man_s, text_controll.G_text);
				} else {
					total_profit_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}",real_totla_profit / 1000, Money_controll.man_s, man2, text_controll.G_text);
				}
			}

			// Values from 0 to 999 are printed as a plain number.
			if(real_totla_profit >= 0 && real_totla_profit < 1000){
				total_profit_long_text.text = string.Format("{0:n0}{1}", real_totla_profit, text_controll.G_text); 
			}

		}

		// This runs after either branch, so a loss always plays fail() and turns the text red.
		// This method never sets the color back for a later non-negative value.
		if(real_totla_profit < 0 ){
			GameObject.Find("BGM_cont").GetComponent<audio_controll> ().fail ();
			total_profit_long_text.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
		}
	}//public void money_text()...
}
