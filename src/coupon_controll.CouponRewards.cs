/*
 * Applies the reward for a redeemed coupon code: CheckCouponSuccess compares the code string
 * against many literal values and runs the matching branch. A branch writes saved values through
 * PlayerPrefs, the static fields that other controllers hold in memory, or both, and some also
 * create or destroy scene objects. Most branches then close the coupon popup with btn_exit, show a
 * notification with Notifi_5 and call coupon_check_set, though the order of these calls varies.
 * One-time codes are guarded by an int field of this class that must be 0 and is set to 1 before
 * coupon_check_set runs. Trainee-granting codes first check the saved trainee count against
 * TraineeMaxint, and a few codes reload the active scene.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public partial class coupon_controll : MonoBehaviour {	
	/// <summary>
	/// Each code is tested by its own if rather than else-if, but type holds one string, so at most
	/// one branch body runs. The comparison is exact and case-sensitive. An unknown, empty or null
	/// code matches nothing and only the log line runs. The NowGroup_N refresh further down also
	/// runs for every code that does not return early.
	/// </summary>
	void CheckCouponSuccess(string type) {
		Debug.Log("type"+type);
		// Largest grant in the method. It raises all three balances, sets every buff key and
		// company, trainer, room and studio levels, resets support, sets the maximum trainee
		// capacity, grants all trainees and reloads the scene.
		if(type == "AllMaxP"){
			// Adds fixed amounts to the three Money_controll balances. G_controll is called once,
			// after all three additions.
			Money_controll.living += 1000000000000000000;
			Money_controll.alone += 1000000;
			Money_controll.idol += 50000;

			Money_controll.G_controll();

			// Only the saved buff keys are written here. The shop_controll fields that the BUFF
			// coupons below set in memory are not touched in this branch.
			PlayerPrefs.SetInt("BUFF_SPEED",1);
			PlayerPrefs.SetInt("BUFF_AUTO",1);
			PlayerPrefs.SetInt("BUFF_EXP",1);
			PlayerPrefs.SetInt("BUFF_PROFIT",1);
			PlayerPrefs.SetInt("BUFF_AD",1);

			// The level is set in memory, written to PlayerPrefs, and then the INFO object's text
			// is refreshed. GameObject.Find returns null when no active object is named INFO, and
			// in that case the GetComponent call throws before anything after it runs.
			Company_controll.Company_Lv = 610;
			Company_controll.Company_Exp = 0f;
			
			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

			// Sets seven trainer level keys to 101. This list also includes venT_lv, which
			// TRAINERMAXP does not set.
			PlayerPrefs.SetInt("vocalT_lv",101);
			PlayerPrefs.SetInt("danceT_lv",101);
			PlayerPrefs.SetInt("enterT_lv",101);
			PlayerPrefs.SetInt("actingT_lv",101);
			PlayerPrefs.SetInt("lyrT_lv",101);
			PlayerPrefs.SetInt("comT_lv",101);
			PlayerPrefs.SetInt("venT_lv",101);

			// Each value is written to PlayerPrefs and then read straight back into
			// training_controll. This keeps the static copy equal to what was saved without
			// waiting for a reload.
			PlayerPrefs.SetInt("Reco_T_Lv",101);
			training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Reco_T_Lv");
			PlayerPrefs.SetFloat("Reco_T_pt",6f);
			training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Reco_T_pt");
			PlayerPrefs.SetInt("Prac_T_Lv",101);
			training_controll.Prac_T_Lv = PlayerPrefs.GetInt("Prac_T_Lv");
			PlayerPrefs.SetFloat("Prac_T_pt",6f);
			training_controll.Prac_T_pt = PlayerPrefs.GetFloat("Prac_T_pt");
			PlayerPrefs.SetInt("Vera_T_Lv",101);
			training_controll.Vera_T_Lv = PlayerPrefs.GetInt("Vera_T_Lv");
			PlayerPrefs.SetFloat("Vera_T_pt",6f);
			training_controll.Vera_T_pt = PlayerPrefs.GetFloat("Vera_T_pt");
			PlayerPrefs.SetInt("Act_T_Lv",101);
			training_controll.Act_T_Lv = PlayerPrefs.GetInt("Act_T_Lv");
			PlayerPrefs.SetFloat("Act_T_pt",6f);
			training_controll.Act_T_pt = PlayerPrefs.GetFloat("Act_T_pt");
			PlayerPrefs.SetInt("Write_T_Lv",101);
			training_controll.Write_T_Lv = PlayerPrefs.GetInt("Write_T_Lv");
			PlayerPrefs.SetFloat("Write_T_pt",6f);
			training_controll.Write_T_pt = PlayerPrefs.GetFloat("Write_T_pt");
			PlayerPrefs.SetInt("Comp_T_Lv",101);
			training_controll.Comp_T_Lv = PlayerPrefs.GetInt("Comp_T_Lv");
			PlayerPrefs.SetFloat("Comp_T_pt",6f);
			training_controll.Comp_T_pt = PlayerPrefs.GetFloat("Comp_T_pt");

			// Sets the nine room and home level keys to 100. The IDSLHOAMEF code writes the same
			// nine keys.
			PlayerPrefs.SetInt("living_lv",100);
			PlayerPrefs.SetInt("kitchen_lv",100);
			PlayerPrefs.SetInt("bathroom_lv",100);
			PlayerPrefs.SetInt("room1_lv",100);
			PlayerPrefs.SetInt("room2_lv",100);
			PlayerPrefs.SetInt("room3_lv",100);
			PlayerPrefs.SetInt("room4_lv",100);
			PlayerPrefs.SetInt("room5_lv",100);
			PlayerPrefs.SetInt("home_lv",100);
			
			// The studio levels are not uniform: 60 for office, vocal and dance, then 40, 30, 20
			// and 10 for the remaining four.
			PlayerPrefs.SetInt("officeS_lv",60);
			PlayerPrefs.SetInt("vocalS_lv",60);
			PlayerPrefs.SetInt("danceS_lv",60);
			PlayerPrefs.SetInt("enterS_lv",40);
			PlayerPrefs.SetInt("actingS_lv",30);
			PlayerPrefs.SetInt("lyrS_lv",20);
			PlayerPrefs.SetInt("comS_lv",10);

			

			RESET_support();

			// This is the same pair that TMAXF145 writes. Every TMAX pair keeps TraineeMaxint = 30
			// + 5 × PlusTimes, and here 30 + 5 × 23 = 145.
			PlayerPrefs.SetInt("PlusTimes",23);
			manage_Trainee.TraineeMaxint = 145;
			PlayerPrefs.SetInt("TraineeMaxint",145);

			// GetAllTrainee runs before the reload, so its results are saved before the scene
			// restarts.
			GetAllTrainee();
			// Unity performs a LoadScene reload after the current frame, not at once, so the two
			// lines below still run in this call.
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			
			// The flag is set before coupon_check_set, so that call already sees the value 1.
			AllMaxP = 1;
			coupon_check_set();
				
		}

		// Writes only the nine room level keys and shows a notification. It does not call btn_exit
		// or coupon_check_set.
		if(type == "IDSLHOAMEF"){

			PlayerPrefs.SetInt("living_lv",100);
			PlayerPrefs.SetInt("kitchen_lv",100);
			PlayerPrefs.SetInt("bathroom_lv",100);
			PlayerPrefs.SetInt("room1_lv",100);
			PlayerPrefs.SetInt("room2_lv",100);
			PlayerPrefs.SetInt("room3_lv",100);
			PlayerPrefs.SetInt("room4_lv",100);
			PlayerPrefs.SetInt("room5_lv",100);
			PlayerPrefs.SetInt("home_lv",100);

			Notifi_5();
		}

		// The rank-grant codes differ only in which Get*_Rank method they call. Each one then runs
		// btn_exit, Notifi_5 and coupon_check_set in that order.
		if(type == "geTAranK"){
			GetA_Rank();
			btn_exit();
			Notifi_5();
			coupon_check_set();
		}
		

		if(type == "geTBranK"){
			GetB_Rank();
			btn_exit();
			Notifi_5();
			coupon_check_set();
		}

		if(type == "geTCranK"){

			Debug.Log("开添加所有的C等级练习生");
			GetC_Rank();
			Debug.Log("开添加所有的C等级练习生");
			btn_exit();
			Notifi_5();
			coupon_check_set();
		}

		// The inner block runs only while the GETTOPICEWG1 field is 0. This branch does not assign
		// that field itself.
		if(type == "GETTOPICEWG1"){
			if(GETTOPICEWG1 == 0){
				PlayerPrefs.SetInt("concept_count",40);

				// For each i from 0 to 39, Topic_i is set to 1 and TopicList_i is set to i. For
				// example, i = 3 writes Topic_3 = 1 and TopicList_3 = 3, which matches
				// concept_count = 40.
				for(int i=0; i< 40; i ++){
					PlayerPrefs.SetInt("Topic_"+i,1);
					PlayerPrefs.SetInt("TopicList_"+i,i);
				}

				btn_exit();
				Notifi_5();
				coupon_check_set();
			}
		}

	
		

		// Writes fixed pet point totals. These are assignments, so they replace earlier values
		// instead of adding to them.
		if(type == "SpCouponWG"){

			PlayerPrefs.SetInt("cat_love",100);
			PlayerPrefs.SetInt("PetPoint_1",200);
			PlayerPrefs.SetInt("PetPoint_2",300);
			PlayerPrefs.SetInt("PetPoint_3",100);
			PlayerPrefs.SetInt("PetPoint_4",1000);
			PlayerPrefs.SetInt("PetPoint_5",2000);
			PlayerPrefs.SetInt("PetPoint_6",3000);
			PlayerPrefs.SetInt("PetPoint_9",360000);
			// PetPoint_9 is read back with a default of 0 so that Main_controll's static copy
			// matches the value just saved.
			Main_controll.PetPoint_9 = PlayerPrefs.GetInt("PetPoint_9",0);



			// ResultHair_N and ResultClo_N are set to j before each CheckHair_ and CheckClo_ call,
			// and those calls take no arguments. The inner k loop does not use k, so each index
			// from 0 to 284 is passed five times, which gives 1425 calls of each method.
			for(int j=0; j<285; j++){
				for(int k=0; k<5; k ++){
					ResultHair_N = j;
					ResultClo_N = j;

					CheckHair_();
					CheckClo_();
				}
				
			}

			// This loop uses the Sangin_Item_Box static fields and CheckHair instead of
			// CheckHair_. TypeHair is set to true each time, for indices 0 to 15, five times each,
			// which gives 80 calls.
			for(int l=0; l<16; l++){
				for(int m=0; m<5; m ++){
					Sangin_Item_Box.TypeHair = true;
					Sangin_Item_Box.ResultHair_N = l;

					CheckHair();
				}
				
			}

			// TypeHair is false here, for clothing indices 0 to 8, five times each, which gives 45
			// CheckClo calls.
			for(int n=0; n<9; n++){
				for(int o=0; o<5; o ++){
					Sangin_Item_Box.TypeHair = false;
					Sangin_Item_Box.ResultClo_N = n;

					CheckClo();
				}
				
			}


			btn_exit();
			Notifi_5();
			coupon_check_set();


		}

		// Clears the two saved gem-event timers before restarting the event. start_2 is then
		// called on an object named event_get_gem(Clone), which must exist or the call throws.
		if(type == "gem_0"){
			PlayerPrefs.SetInt("event_time",0);
			PlayerPrefs.SetInt("time_first_check_gem",0);
			GameObject.Find("event_get_gem(Clone)").GetComponent<event_get_gem>().start_2();

			btn_exit();
			Notifi_5();
		}
		
		// The gem codes call coupon_check_set first and then add a fixed amount to
		// Money_controll.alone: 500, 100, 200, 300, 400, 10000 and 500 for gem500b. G_controll
		// follows every addition.
		if(type == "gem500a"){
			coupon_check_set();
			Money_controll.alone += 500;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		if(type == "gem100a"){
			coupon_check_set();
			Money_controll.alone += 100;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		if(type == "gem200a"){
			coupon_check_set();
			Money_controll.alone += 200;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		if(type == "gem300a"){
			coupon_check_set();
			Money_controll.alone += 300;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		if(type == "gem400a"){
			coupon_check_set();
			Money_controll.alone += 400;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		if(type == "gem10000a"){
			coupon_check_set();
			Money_controll.alone += 10000;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		if(type == "gem500b"){
			coupon_check_set();
			Money_controll.alone += 500;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		// Grants 500 gems and sets all five saved buff keys. Like AllMaxP, it writes only
		// PlayerPrefs and not the shop_controll fields.
		if(type == "gem500xcall"){
			coupon_check_set();
			Money_controll.alone += 500;
			Money_controll.G_controll();
			PlayerPrefs.SetInt("BUFF_SPEED",1);
			PlayerPrefs.SetInt("BUFF_AUTO",1);
			PlayerPrefs.SetInt("BUFF_EXP",1);
			PlayerPrefs.SetInt("BUFF_PROFIT",1);
			PlayerPrefs.SetInt("BUFF_AD",1);

			btn_exit();
			Notifi_5();
		}

		// Grants 500 gems and only the BUFF_AD key.
		if(type == "gem500xc"){
			coupon_check_set();
			Money_controll.alone += 500;
			Money_controll.G_controll();
			PlayerPrefs.SetInt("BUFF_AD",1);

			btn_exit();
			Notifi_5();
		}

		// The same pattern as the gem codes, for 100, 1000 and 5000 gems respectively.
		if(type == "F100eve"){
			coupon_check_set();
			Money_controll.alone += 100;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		if(type == "SHAP1000G"){
			coupon_check_set();
			Money_controll.alone += 1000;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		if(type == "RTEVENTG"){
			coupon_check_set();
			Money_controll.alone += 5000;
			Money_controll.G_controll();

			btn_exit();
			Notifi_5();
		}

		// Each BUFF code sets the shop_controll field in memory and saves that same value, so the
		// running session and the saved data agree.
		if(type == "BUFF101BODYA4"){
			coupon_check_set();
			shop_controll.BUFF_HP = 1;
			PlayerPrefs.SetInt("BUFF_HP",shop_controll.BUFF_HP);

			btn_exit();
			Notifi_5();
		}

		if(type == "BUFF102SPEEDBzx"){
			coupon_check_set();
			shop_controll.BUFF_SPEED = 1;
			PlayerPrefs.SetInt("BUFF_SPEED",shop_controll.BUFF_SPEED);

			btn_exit();
			Notifi_5();
			// week_event_controll.Start is called directly as an ordinary method on the Main_panel
			// component so that it runs its setup again with the new buff value. Main_panel must
			// exist.
			GameObject.Find("Main_panel").GetComponent<week_event_controll>().Start();
		}

		if(type == "BUFF103AUTOCz"){
			coupon_check_set();
			shop_controll.BUFF_AUTO = 1;
			PlayerPrefs.SetInt("BUFF_AUTO",shop_controll.BUFF_AUTO);

			btn_exit();
			Notifi_5();
			GameObject.Find("Main_panel").GetComponent<week_event_controll>().Start();
		}

		if(type == "BUFF104EXPDx"){
			coupon_check_set();
			shop_controll.BUFF_EXP = 1;
			PlayerPrefs.SetInt("BUFF_EXP",shop_controll.BUFF_EXP);

			btn_exit();
			Notifi_5();
		}

		if(type == "BUFF105INCOMEExcv"){
			coupon_check_set();
			shop_controll.BUFF_PROFIT = 1;
			PlayerPrefs.SetInt("BUFF_PROFIT",shop_controll.BUFF_PROFIT);

			btn_exit();
			Notifi_5();
			GameObject.Find("Main_panel").GetComponent<week_event_controll>().Start();
		}

		if(type == "BUFF106ADSF1zxc"){
			// The banner is removed before the buff is recorded. The call needs an object named
			// PlugInCONT that has a PlugIn_controller.
			GameObject.Find("PlugInCONT").GetComponent<PlugIn_controller>().Destroy_BannerAds();
			coupon_check_set();
			shop_controll.BUFF_AD = 1;
			PlayerPrefs.SetInt("BUFF_AD",shop_controll.BUFF_AD);

			btn_exit();
			Notifi_5();
		}

		// One code sets three buffs at once: profit, auto and speed. Like the single speed, auto
		// and profit codes, it then re-runs week_event_controll.Start.
		if(type == "BUFF107PACKG10zxc3"){
			coupon_check_set();
			shop_controll.BUFF_PROFIT = 1;
			PlayerPrefs.SetInt("BUFF_PROFIT",shop_controll.BUFF_PROFIT);
			shop_controll.BUFF_AUTO = 1;
			PlayerPrefs.SetInt("BUFF_AUTO",shop_controll.BUFF_AUTO);
			shop_controll.BUFF_SPEED = 1;
			PlayerPrefs.SetInt("BUFF_SPEED",shop_controll.BUFF_SPEED);

			btn_exit();
			Notifi_5();
			GameObject.Find("Main_panel").GetComponent<week_event_controll>().Start();
		}

		

		// The LIV codes add 10^11, 10^14, 5×10^15, 10^16, 2×10^17 and 10^18 to the living balance.
		// In these branches btn_exit runs before coupon_check_set and Notifi_5.
		if(type == "LIV52xc3"){
			Money_controll.living += 100000000000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "LIV25zxc12"){
			Money_controll.living += 100000000000000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "LIV25zxcdd12"){
			Money_controll.living += 5000000000000000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "LIV12345cvb46"){
			Money_controll.living += 10000000000000000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "LIV12345cvbww46"){
			Money_controll.living += 200000000000000000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "LIV1ow5cvbww46"){
			Money_controll.living += 1000000000000000000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		// The PLIV codes add 10,000, 100,000 and 1,000,000 to the idol balance.
		if(type == "PLIV5112"){ //10000
			Money_controll.idol += 10000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "PLIV251234"){
			Money_controll.idol += 100000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "PLIV12513455"){
			Money_controll.idol += 1000000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		// The ALONE codes add the amount shown in each trailing comment, from 100 up to 40,000, to
		// the alone balance.
		if(type == "ALONE52zxc3"){ //100
			Money_controll.alone += 100;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "ALONE25xcv12"){ //500
			Money_controll.alone += 500;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "ALONE123454zxc6"){ //1000
			Money_controll.alone += 1000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "ALONE712xcv32"){ //5000
			Money_controll.alone += 5000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "ALONE234zxc92"){ //10000
			Money_controll.alone += 10000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "ALONE19xcv2345"){ //20000
			Money_controll.alone += 20000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "ALONE7zxc52"){ //30000
			Money_controll.alone += 30000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		if(type == "ALONE952xcv"){ //40000
			Money_controll.alone += 40000;
			Money_controll.G_controll();

			btn_exit();
			coupon_check_set();
			Notifi_5();
		}

		// Adds 10,000 and closes the popup, with no notification and no coupon_check_set.
		if(type == "gemgem6"){ 
			Money_controll.alone += 10000;
			Money_controll.G_controll();

			btn_exit();
		}
		

		// Uses Main_controll.notifi_1 for the notification instead of Notifi_5.
		if(type == "608factor"){ 
			coupon_check_set();

			Money_controll.living += 100000000000;
			Money_controll.G_controll();
			
			btn_exit();


			Main_controll.notifi_1();
		}

		
		

		
		// Loads the result prefab twice: once as the uninstantiated template held in _child2, and
		// once as the live instance held in _child.
		if(type == "asDestr"){
			Main_controll._child2 = (GameObject)Resources.Load("Prefab/PRODU_RESULT");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/PRODU_RESULT"));
			// SetParent with one argument keeps the world position, rotation and scale and changes
			// the local values to do so. The next two lines therefore reset the local position to
			// zero and copy the template's scale.
			Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
			Main_controll._child.transform.localPosition = new Vector3(0f,0f,0f);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			// Removes the open album sell panel by its clone name after the result panel is
			// placed.
			Destroy(GameObject.Find("Album_sell(Clone)"));

			btn_exit();
			Notifi_5();
			coupon_check_set();
		}
		
		
		// Follows the asDestr steps with the concert prefab and panel, then calls
		// canvas_controll._info_check before closing.
		if(type == "csDestr"){

			
			Main_controll._child2 = (GameObject)Resources.Load("Prefab/CONCERT_RESULT");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/CONCERT_RESULT"));
			Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
			Main_controll._child.transform.localPosition = new Vector3(0f,0f,0f);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			Destroy(GameObject.Find("Concert_sell(Clone)"));


			canvas_controll._info_check();

	
			btn_exit();
			Notifi_5();
			coupon_check_set();
		}
		

		// Closes and records the coupon before calling _chan on an object named event_time_quest,
		// which must exist.
		if(type == "sDestr"){
			
			btn_exit();
			Notifi_5();
			coupon_check_set();
			GameObject.Find("event_time_quest").GetComponent<event_time_quest>()._chan();
		}

		


		// Clears the producing state and the concert check value in memory. Only ProducingNow is
		// written to PlayerPrefs.
		if(type == "checkintres"){
			Producing_controll.ProducingNow = 0;
			concert_notifi.concert_chcek_int = 0;
			PlayerPrefs.SetInt("ProducingNow",Producing_controll.ProducingNow);

			btn_exit();
			Notifi_5();
			coupon_check_set();
		}

		// Runs the same steps as asDestr. The two codes share no flag, so each one shows the album
		// result.
		if(type == "asDestroy"){
			Main_controll._child2 = (GameObject)Resources.Load("Prefab/PRODU_RESULT");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/PRODU_RESULT"));
			Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
			Main_controll._child.transform.localPosition = new Vector3(0f,0f,0f);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			Destroy(GameObject.Find("Album_sell(Clone)"));


			btn_exit();
			Notifi_5();
			coupon_check_set();
		}
		
		
		// Runs the same steps as csDestr.
		if(type == "csDestroy"){
			Main_controll._child2 = (GameObject)Resources.Load("Prefab/CONCERT_RESULT");
			Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/CONCERT_RESULT"));
			Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
			Main_controll._child.transform.localPosition = new Vector3(0f,0f,0f);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			Destroy(GameObject.Find("Concert_sell(Clone)"));


			canvas_controll._info_check();

	
			btn_exit();
			Notifi_5();
			coupon_check_set();

		}

		// Unlike sDestr, this calls _chan_2 first and sets sDestroyAG to 1 before
		// coupon_check_set.
		if(type == "sDestroy"){
			GameObject.Find("event_time_quest").GetComponent<event_time_quest>()._chan_2();
			
			btn_exit();
			Notifi_5();
			sDestroyAG = 1;
			coupon_check_set();
		}


		// Runs the same resets as checkintres and also sets checkintresetAG to 1 before
		// coupon_check_set.
		if(type == "checkintreset"){
			Producing_controll.ProducingNow = 0;
			concert_notifi.concert_chcek_int = 0;
			PlayerPrefs.SetInt("ProducingNow",Producing_controll.ProducingNow);

			btn_exit();
			Notifi_5();
			checkintresetAG = 1;
			coupon_check_set();
		}




		// Visits every member of every saved group and sets both its HP and maximum HP to 100,
		// then reloads the scene.
		if(type == "CHRMAX"){
			int NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

			for(int i=0; i<NumOfGroups; i++){
				// A missing member count reads as 0, so the inner loop skips that group.
				int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+i,0);

				for(int j=0; j<NumofIdols; j++){
					
					// The key is built from the group and slot, for example group 1, slot 2 gives
					// Idol_Member_Numbers_1_2. The stored ID is then appended to the HP key names.
					string ID = PlayerPrefs.GetString("Idol_Member_Numbers_"+i+"_"+j);

					PlayerPrefs.SetFloat("Me_Idol_HP_"+ID,100f);
					PlayerPrefs.SetFloat("Me_Idol_HPmax_"+ID,100f);

				}
			}

			btn_exit();
			Notifi_5();
			coupon_check_set();
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		}

		// The MGARKOEUP codes set both NumOfGroups and Group_N_limit to the same value (5, 4, 3, 2
		// or 1) and reload the scene. They do not call coupon_check_set.
		if(type == "MGARKOEUP5"){
			PlayerPrefs.SetInt("NumOfGroups",5);
			PlayerPrefs.SetInt("Group_N_limit",5);

			btn_exit();
			Notifi_5();

			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			// Returning here skips every check below, including the NowGroup_N refresh.
			return;
		}

		if(type == "MGARKOEUP4"){
			PlayerPrefs.SetInt("NumOfGroups",4);
			PlayerPrefs.SetInt("Group_N_limit",4);

			btn_exit();
			Notifi_5();

			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			return;
		}

		if(type == "MGARKOEUP3"){
			PlayerPrefs.SetInt("NumOfGroups",3);
			PlayerPrefs.SetInt("Group_N_limit",3);

			btn_exit();
			Notifi_5();

			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			return;
		}

		if(type == "MGARKOEUP"){
			PlayerPrefs.SetInt("NumOfGroups",2);
			PlayerPrefs.SetInt("Group_N_limit",2);

			btn_exit();
			Notifi_5();

			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			return;
		}

		if(type == "MGARKOEUP_"){
			PlayerPrefs.SetInt("NumOfGroups",1);
			PlayerPrefs.SetInt("Group_N_limit",1);

			btn_exit();
			Notifi_5();

			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			return;
		}

		// Runs only once while newyear2019 is 0. If the trainee list is full, nothing happens and
		// no message is shown, and the flag stays 0.
		if(type == "newyear2019"){
			if(newyear2019 == 0){


				// The count is reloaded from PlayerPrefs, with a default of 0, so the capacity
				// check uses the saved total instead of a possibly stale static value.
				manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
				
				if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){

					// Random.Range over ints excludes its upper bound, so the number is 110 to
					// 129. For example, a roll of 7 gives 117, which is below 120, so the result
					// is "m".
					gacha_controll.Result_Numbers_i = 110+ UnityEngine.Random.Range(0,20);
					gacha_controll.Result_Rank = "a";

					if(gacha_controll.Result_Numbers_i >= 120){
						gacha_controll.Result_Sex = "f";
					}else{
						gacha_controll.Result_Sex = "m";
					}
					
					CheckResult();
					SetResultCard();

					// Setting GSSETRA here also makes the GSSEcvbT code, which checks the same
					// field, grant nothing afterwards.
					GSSETRA = 1;
					coupon_check_set();

					// Adds 2019 gems. coupon_check_set is called a second time after newyear2019
					// is set.
					Money_controll.alone += 2019;
					Money_controll.G_controll();

					btn_exit();
					Notifi_5();
					newyear2019 = 1;
					coupon_check_set();
				}

				
			}
		}

		// The COMLV codes set the company level to 10, 20, 30, 40, 50, 60 or 70 and reset
		// experience to 0. Like AllMaxP, each one then needs the INFO object.
		if(type == "COMLV1ass0"){

			Company_controll.Company_Lv = 10;
			Company_controll.Company_Exp = 0f;

			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

		}

		if(type == "COMLV2dfg0"){

			Company_controll.Company_Lv = 20;
			Company_controll.Company_Exp = 0f;

			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

		}

		if(type == "COMLV3as0"){

			Company_controll.Company_Lv = 30;
			Company_controll.Company_Exp = 0f;

			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

		}

		if(type == "COMLV4qw0"){

			Company_controll.Company_Lv = 40;
			Company_controll.Company_Exp = 0f;

			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

		}

		if(type == "COMLVsdf50"){

			Company_controll.Company_Lv = 50;
			Company_controll.Company_Exp = 0f;

			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

		}

		if(type == "COMLVasd60"){

			Company_controll.Company_Lv = 60;
			Company_controll.Company_Exp = 0f;

			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

		}

		if(type == "COMLV7fg0"){

			Company_controll.Company_Lv = 70;
			Company_controll.Company_Exp = 0f;

			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

		}

		// Sets the level to 9 and then marks a saved key as 1 for each group.
		if(type == "COMLVsdf9"){
			Company_controll.Company_Lv = 9;
			Company_controll.Company_Exp = 0f;

			PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
			PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);

			GameObject.Find("INFO").GetComponent<Company_controll>().SetText();

			// Each pass overwrites date_controll.AkYukDaeApear, so after the loop it holds the
			// last group's value. With zero groups the loop does not run and the field is
			// unchanged.
			for(int i=0; i<manage_company.NumOfGroups; i++){
				PlayerPrefs.SetInt("AkYukDaeApear_"+i,1);
				date_controll.AkYukDaeApear = PlayerPrefs.GetInt("AkYukDaeApear_"+i);
			}
		}


		// Calls GetItemPackage on a cash_sell_itempackage component that must be attached to this
		// same GameObject.
		if(type == "NIETWasdasgEMPA"){
			if(NewItemPackage == 0){
			
				gameObject.GetComponent<cash_sell_itempackage>().GetItemPackage();
				
				btn_exit();
				Notifi_5();
				NewItemPackage = 1;
				coupon_check_set();
			}
		}


		// Assigns the living balance instead of adding to it, so any balance, higher or lower,
		// becomes exactly 100,000,000.
		if(type == "PMLOUNS"){
			if(PMLOUNSEY == 0){
				Money_controll.living = 100000000;
				Money_controll.G_controll();

				btn_exit();
				Notifi_5();
				PMLOUNSEY = 1;
				coupon_check_set();
			}
		}


		
		// The capacity is checked once before the loop, so all six trainees are added even if
		// fewer slots remain.
		if(type == "GSSsdasdETSIXaw"){


			manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
			
			if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){

				if(GSSETSIX == 0){

					for(int i=0; i<6; i++){
						// Numbers 140 to 145 are assigned in order. 140 to 142 are "m" and 143 to
						// 145 are "f" because of the >= 143 test.
						gacha_controll.Result_Numbers_i = 140 + i;
						gacha_controll.Result_Rank = "ss";

						if(gacha_controll.Result_Numbers_i >= 143){
							gacha_controll.Result_Sex = "f";
						}else{
							gacha_controll.Result_Sex = "m";
						}
						
						CheckResult();
					}					

					btn_exit();
					Notifi_5();
					GSSETSIX = 1;
					coupon_check_set();
				}
			}else{
				// When the list is full the flag stays 0, so the same code can be redeemed again
				// once there is room.
				CannotCasting();
			}	
		}

		// Has no capacity check. It adds the same trainee seven times: number 142, rank "ss", sex
		// "m".
		if(type == "HOasdssdfdJUN"){
			
			if(HOJUN_7 == 0){
				for(int i=0; i<7; i++){
					gacha_controll.Result_Rank = "ss";
					gacha_controll.Result_Numbers_i = 142;
					gacha_controll.Result_Sex = "m";
					CheckResult();
				}	
				btn_exit();
				Notifi_5();
				HOJUN_7 = 1;
				coupon_check_set();
			}	
		}

		if(type == "GSSsdfETcvbRSs"){
			


			manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
			
			if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){
				if(GSSETRSsS3 == 0){

					// Gives 140 to 145. Rolls of 143 or more are "f", so half of the six values
					// are female.
					gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(140,146);
					gacha_controll.Result_Rank = "ss";

					if(gacha_controll.Result_Numbers_i >= 143){
						gacha_controll.Result_Sex = "f";
					}else{
						gacha_controll.Result_Sex = "m";
					}
					
					CheckResult();
					SetResultCard();

					btn_exit();

					GSSETRSsS3 = 1;
					coupon_check_set();				}
			}else{
				CannotCasting();
			}
		}

		if(type == "GSSasdEcvbTRS"){

			
			
			manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
			
			if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){
				if(GSSETRSsS == 0){

					// Gives 130 to 139. The split at 135 gives five male and five female values.
					gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(130,140);
					gacha_controll.Result_Rank = "s";

					if(gacha_controll.Result_Numbers_i >= 135){
						gacha_controll.Result_Sex = "f";
					}else{
						gacha_controll.Result_Sex = "m";
					}
					
					CheckResult();
					SetResultCard();

					btn_exit();

					GSSETRSsS = 1;
					coupon_check_set();				}
			}else{
				CannotCasting();
			}

			
		}

		if(type == "GSSETRSdcvbfgsS"){

			
			
			manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
			
			if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){
				if(GSSETRSsSPP == 0){

					// The number is fixed at 133, which is below 135, so this code always gives
					// "m".
					gacha_controll.Result_Numbers_i = 133;
					gacha_controll.Result_Rank = "s";

					if(gacha_controll.Result_Numbers_i >= 135){
						gacha_controll.Result_Sex = "f";
					}else{
						gacha_controll.Result_Sex = "m";
					}
					
					CheckResult();
					SetResultCard();

					btn_exit();

					GSSETRSsSPP = 1;
					coupon_check_set();				}
			}else{
				CannotCasting();
			}

			
		}
			
			// Shares the GSSETRA field with newyear2019, so redeeming either one disables this
			// draw.
			if(type == "GSSEcvbT"){
				
				
				manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
				
				if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){
				

					if(GSSETRA == 0){
						gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(110,130);
						gacha_controll.Result_Rank = "a";

						if(gacha_controll.Result_Numbers_i >= 120){
							gacha_controll.Result_Sex = "f";
						}else{
							gacha_controll.Result_Sex = "m";
						}
						
						CheckResult();
						SetResultCard();

						btn_exit();

						GSSETRA = 1;
						coupon_check_set();				}
				}else{
					CannotCasting();
				}
			}

			if(type == "GSSEcvbTR"){
				
				manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
				
				if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){
				

					if(GSSETRBA == 0){
						// Gives 90 to 109 at rank "b". Values of 100 or more are "f".
						gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(90,110);
						gacha_controll.Result_Rank = "b";

						if(gacha_controll.Result_Numbers_i >= 100){
							gacha_controll.Result_Sex = "f";
						}else{
							gacha_controll.Result_Sex = "m";
						}
						
						CheckResult();
						SetResultCard();

						btn_exit();
						
						GSSETRBA = 1;
						coupon_check_set();				}
				}else{
					CannotCasting();
				}
			}

			
			
			
			// Each TMAX code saves a matching pair. PlusTimes 0, 4, 8, 12, 18 and 23 give 30, 50,
			// 70, 90, 120 and 145, which is 30 plus five times PlusTimes.
			if(type == "TMAXA30"){
				PlayerPrefs.SetInt("PlusTimes",0);
				manage_Trainee.TraineeMaxint = 30;
				PlayerPrefs.SetInt("TraineeMaxint",30);

				btn_exit();
				Notifi_5();
			}

			if(type == "TMAXB50"){
				PlayerPrefs.SetInt("PlusTimes",4);
				manage_Trainee.TraineeMaxint = 50;
				PlayerPrefs.SetInt("TraineeMaxint",50);

				btn_exit();
				Notifi_5();
			}

			if(type == "TMAXC70"){
				PlayerPrefs.SetInt("PlusTimes",8);
				manage_Trainee.TraineeMaxint = 70;
				PlayerPrefs.SetInt("TraineeMaxint",70);

				btn_exit();
				Notifi_5();
			}

			if(type == "TMAXD90"){
				PlayerPrefs.SetInt("PlusTimes",12);
				manage_Trainee.TraineeMaxint = 90;
				PlayerPrefs.SetInt("TraineeMaxint",90);

				btn_exit();
				Notifi_5();
			}

			if(type == "TMAXE120"){
				PlayerPrefs.SetInt("PlusTimes",18);
				manage_Trainee.TraineeMaxint = 120;
				PlayerPrefs.SetInt("TraineeMaxint",120);

				btn_exit();
				Notifi_5();
			}

			if(type == "TMAXF145"){
				PlayerPrefs.SetInt("PlusTimes",23);
				manage_Trainee.TraineeMaxint = 145;
				PlayerPrefs.SetInt("TraineeMaxint",145);

				btn_exit();
				Notifi_5();
			}
			

			
			
			// Runs once while aa is 0. It has no check against TraineeMaxint and makes 147
			// CheckResult calls: 7 + 6 × 10 + 2 × 40.
			if(type == "GETIDOL"){
				
				if(aa == 0){

					for(int i=0; i<7; i++){
						// Numbers 130 to 136. The >= 135 test makes 135 and 136 "f" and the other
						// five "m".
						gacha_controll.Result_Numbers_i = 130 + i;
						gacha_controll.Result_Rank = "s";

						if(gacha_controll.Result_Numbers_i >= 135){
							gacha_controll.Result_Sex = "f";
						}else{
							gacha_controll.Result_Sex = "m";
						}
						
						CheckResult();
					}
					
					
					// Each following block repeats one fixed number, rank and sex 10 or 40 times,
					// so the same trainee number is added repeatedly.
					for(int i=0; i<10; i++){
						gacha_controll.Result_Numbers_i = 110;
						gacha_controll.Result_Rank = "a";

						gacha_controll.Result_Sex = "m";
						
						CheckResult();
					}
					
					
					for(int i=0; i<10; i++){
						gacha_controll.Result_Numbers_i = 111;
						gacha_controll.Result_Rank = "a";

						gacha_controll.Result_Sex = "m";
						
						CheckResult();
					}
					
					
					for(int i=0; i<10; i++){
						gacha_controll.Result_Numbers_i = 112;
						gacha_controll.Result_Rank = "a";

						gacha_controll.Result_Sex = "m";
						
						CheckResult();
					}
					
					
					for(int i=0; i<10; i++){
						gacha_controll.Result_Numbers_i = 113;
						gacha_controll.Result_Rank = "a";

						gacha_controll.Result_Sex = "m";
						
						CheckResult();
					}
					
					
					for(int i=0; i<10; i++){
						gacha_controll.Result_Numbers_i = 115;
						gacha_controll.Result_Rank = "a";

						gacha_controll.Result_Sex = "m";
						
						CheckResult();
					}
					
					
					for(int i=0; i<10; i++){
						gacha_controll.Result_Numbers_i = 127;
						gacha_controll.Result_Rank = "a";

						gacha_controll.Result_Sex = "f";
						
						CheckResult();
					}
					
					
					for(int i=0; i<40; i++){
						gacha_controll.Result_Numbers_i = 97;
						gacha_controll.Result_Rank = "b";

						gacha_controll.Result_Sex = "m";
						
						CheckResult();
					}
					
					
					for(int i=0; i<40; i++){
						gacha_controll.Result_Numbers_i = 108;
						gacha_controll.Result_Rank = "b";

						gacha_controll.Result_Sex = "f";
						
						CheckResult();
					}

					aa = 1;
					coupon_check_set();
					Notifi_5();
					btn_exit();
				}
	
			}

			// The item codes set Sangin_Item_Box's hair fields, call CheckHair and then
			// InstantCard. They close the popup without Notifi_5.
			if(type == "CONGRATSDD"){
				if(CONGRATSDD == 0){
					Sangin_Item_Box.TypeHair = true;
					Sangin_Item_Box.ResultHair_N = 10;
					CheckHair();
					InstantCard();
					
					
					btn_exit();
					
					CONGRATSDD = 1;
					coupon_check_set();
				}
			}

			if(type == "CONGRATSDD10"){
				if(CONGRATSDD0 == 0){
					Sangin_Item_Box.TypeHair = true;
					Sangin_Item_Box.ResultHair_N = 13;
					CheckHair();
					InstantCard();
					
					btn_exit();
					
					CONGRATSDD0 = 1;
					coupon_check_set();
				}
			}

			if(type == "HATBANHEAD"){
				if(NorvenoHead == 0){
					Sangin_Item_Box.TypeHair = true;
					Sangin_Item_Box.ResultHair_N = 16;
					CheckHair();
					InstantCard();
					
					
					btn_exit();
					
					NorvenoHead = 1;
					coupon_check_set();
				}
			}

			if(type == "THANKTARA"){
				if(THANKTARA == 0){
					Sangin_Item_Box.TypeHair = true;
					Sangin_Item_Box.ResultHair_N = 12;
					CheckHair();
					InstantCard();
					
					btn_exit();
					
					THANKTARA = 1;
					coupon_check_set();
				}
			}

			// Calls SetItemsData once, guarded by FIXITEM.
			if(type == "FIXITEM"){
				if(FIXITEM == 0){
					SetItemsData();


					btn_exit();
					
					FIXITEM = 1;
					coupon_check_set();
					Notifi_5();
				}
			}

			
			// This runs for every code that reaches it, not only the MEMBER codes. It refreshes
			// the current group index used by the MEMBER, MemeberL10, RESETRM and GroupGender
			// branches.
			IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N",0);
			
			// Each MEMBERn code sets the current group's member count to n and writes null into
			// slots n through 9. With group 0, MEMBER3 clears Idol_Member_Numbers_0_3 through
			// Idol_Member_Numbers_0_9.
			if(type == "MEMBER3"){
				PlayerPrefs.SetInt("NumofIdols_"+IdolGroup.NowGroup_N,3);

				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+3,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+4,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+5,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+6,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+7,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+8,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+9,null);

				btn_exit();
				coupon_check_set();
				Notifi_5();
				
			}

			if(type == "MEMBER4"){
				PlayerPrefs.SetInt("NumofIdols_"+IdolGroup.NowGroup_N,4);
				
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+4,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+5,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+6,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+7,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+8,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+9,null);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}

			if(type == "MEMBER5"){
				PlayerPrefs.SetInt("NumofIdols_"+IdolGroup.NowGroup_N,5);
				
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+5,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+6,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+7,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+8,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+9,null);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}

			if(type == "MEMBER6"){
				PlayerPrefs.SetInt("NumofIdols_"+IdolGroup.NowGroup_N,6);
				
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+6,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+7,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+8,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+9,null);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}

			if(type == "MEMBER7"){
				PlayerPrefs.SetInt("NumofIdols_"+IdolGroup.NowGroup_N,7);
				
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+7,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+8,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+9,null);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}

			if(type == "MEMBER8"){
				PlayerPrefs.SetInt("NumofIdols_"+IdolGroup.NowGroup_N,8);
				
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+8,null);
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+9,null);
				btn_exit();
				coupon_check_set();
				Notifi_5();
			}

			if(type == "MEMBER9"){
				PlayerPrefs.SetInt("NumofIdols_"+IdolGroup.NowGroup_N,9);
				
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+9,null);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}
			// Sets the count to 10 and writes null only into slot 10.
			if(type == "MEMBER10"){
				PlayerPrefs.SetInt("NumofIdols_"+IdolGroup.NowGroup_N,10);
				
				PlayerPrefs.SetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+10,null);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}
			

			
			// These codes set a saved hair or clothing count: 236 for the regular lists and 10 for
			// the special ones. The RESET variants below set the special counts back to 0.
			if(type == "NEWHAIRERROR"){
				
				PlayerPrefs.SetInt("SavedNumof_Hair",236);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}




			if(type == "NEWCLOERROR"){
				PlayerPrefs.SetInt("SavedNumof_Clo",236);
				
				btn_exit();
				coupon_check_set();
				Notifi_5();
			}


			if(type == "NEWSPHAIRERROR"){
				
				PlayerPrefs.SetInt("SavedNumof_SpHair",10);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}




			if(type == "NEWSPCLOERROR"){
				PlayerPrefs.SetInt("SavedNumof_SpClo",10);
				
				btn_exit();
				coupon_check_set();
				Notifi_5();
			}



			if(type == "NEWSPHAIRERRORRESET"){
				
				PlayerPrefs.SetInt("SavedNumof_SpHair",0);

				btn_exit();
				coupon_check_set();
				Notifi_5();
			}




			if(type == "NEWSPCLOERRORRESET"){
				PlayerPrefs.SetInt("SavedNumof_SpClo",0);
				
				btn_exit();
				coupon_check_set();
				Notifi_5();
			}

			
			// Builds one text of every saved casting entry and shows it in notification 39 instead
			// of through Notifi_5.
			if(type == "GETCASTINGNUM"){
				int numofCasting = PlayerPrefs.GetInt ("numofCasting", 0);
				// Starting from null works because C# string concatenation treats null as empty
				// text, so the first entry has no prefix.
				CastingList = null;
				DebugExtension.DebugLog(numofCasting);
				for(int i=0; i < numofCasting; i++){
					

					// Each entry is followed by a slash. For example, entries a and b give "a/b/".
					CastingList = CastingList +PlayerPrefs.GetString ("CastedNumer"+i)+"/";

					// A line break follows the entry at i = 10, 20 and so on. The first line
					// therefore holds 11 entries and later lines hold 10. With 0 entries,
					// CastingList stays null.
					if(i > 0 && i%10 == 0){
						CastingList += "\n";
					}
				}

				btn_exit();
				coupon_check_set();
				notification_controll.notifi_N = 39;
				Notifi_ ();
				
			}

			// Expulsion takes no arguments. It reads ExpulsionCouponN, which each of these five
			// codes sets to a group index from 0 to 4 just before the call.
			if(type == "EXPULSIONGROUP0"){
				ExpulsionCouponN = 0;
				Expulsion();

				btn_exit();
				Notifi_5();
			}
			if(type == "EXPULSIONGROUP1"){
				ExpulsionCouponN = 1;
				Expulsion();

				btn_exit();
				Notifi_5();
			}
			if(type == "EXPULSIONGROUP2"){
				ExpulsionCouponN = 2;
				Expulsion();

				btn_exit();
				Notifi_5();
			}
			if(type == "EXPULSIONGROUP3"){
				ExpulsionCouponN = 3;
				Expulsion();

				btn_exit();
				Notifi_5();
			}
			if(type == "EXPULSIONGROUP4"){
				ExpulsionCouponN = 4;
				Expulsion();

				btn_exit();
				Notifi_5();
			}


			// Sets the saved up_step value to 4 and shows a notification.
			if(type == "SAWOKCOM"){
				PlayerPrefs.SetInt("up_step",4);

				btn_exit();
				Notifi_5();
			}

			// Sets the member limit of the current group, refreshed above, to 10.
			if(type == "MemeberL10"){
				PlayerPrefs.SetInt("Memeber_N_limit_"+IdolGroup.NowGroup_N,10);

				btn_exit();
				Notifi_5();
			}

			// Resets two saved values for each i from 2 to 6, which is ten keys, all to 1000.
			if(type == "RESETRM"){
				for(int i=2; i<7; i++){
					for(int j=0; j<2; j++){
						// The parts are joined with no separator. Group 0, i = 2, j = 1 gives
						// RoomMate02_1, and a two-digit group index would run into i.
						PlayerPrefs.SetInt("RoomMate"+IdolGroup.NowGroup_N+i+"_"+j,1000);
					}
				}
				
				// A GameObject tests as false when Find returns nothing, so the thumbnail refresh
				// runs only while an IDOLHOME clone is open.
				if(GameObject.Find("IDOLHOME(Clone)")){
					GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetRoomMateThumnails_1();
				}

				btn_exit();
				Notifi_5();
			}

			if(type == "ResetSupport"){

				RESET_support();

				btn_exit();
				Notifi_5();
			}
			
			
			// The FHIT and MHIT codes set SelectGenderItem and the hair and clothing indices, then
			// call CheckHair_ and CheckClo_, which take no arguments. Each code has its own flag.
			if(type == "FHIT0EMes"){
				if(f_0 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 251;
					ResultClo_N = 251;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_0 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT10EMssdfes"){
				if(f_1 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 252;
					ResultClo_N = 252;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_1 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT102EMdfes"){
				if(f_2 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 253;
					ResultClo_N = 253;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_2 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT13EMdfwes"){
				if(f_3 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 254;
					ResultClo_N = 254;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_3 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT104EMeweefs"){
				if(f_4 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 255;
					ResultClo_N = 255;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_4 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT105EMesqqq"){
				if(f_5 == 0){
					SelectGenderItem = 0;
					// The f_5 to f_9 codes use indices 231 to 235, and f_0 to f_4 use 251 to 255.
					ResultHair_N = 231;
					ResultClo_N = 231;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_5 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT106EMqwees"){
				if(f_6 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 232;
					ResultClo_N = 232;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_6 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT107EMesvds"){
				if(f_7 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 233;
					ResultClo_N = 233;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_7 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT108fEMes"){
				if(f_8 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 234;
					ResultClo_N = 234;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_8 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT109EMeqewgs"){
				if(f_9 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 235;
					ResultClo_N = 235;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_9 = 1;
					coupon_check_set();
				}
			}




			if(type == "MHIT0EMewefms"){
				if(m_0 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 246;
					ResultClo_N = 246;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_0 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT10EMejtys"){
				if(m_1 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 247;
					ResultClo_N = 247;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_1 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT102EMehjs"){
				if(m_2 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 248;
					ResultClo_N = 248;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_2 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT103EMexxs"){
				if(m_3 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 249;
					ResultClo_N = 249;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_3 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT104EMehcs"){
				if(m_4 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 250;
					ResultClo_N = 250;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_4 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT105EMesps"){
				if(m_5 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 226;
					ResultClo_N = 226;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_5 = 1;
					coupon_check_set();
				}
			}
			// The hair and clothing indices differ here (227 and 229), and the next two codes also
			// pair them unevenly.
			if(type == "MHIT106EMeios"){
				if(m_6 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 227;
					ResultClo_N = 229;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_6 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT107EMenrs"){
				if(m_7 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 228;
					ResultClo_N = 227;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_7 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT108EMeqzzs"){
				if(m_8 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 229;
					ResultClo_N = 228;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_8 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT109efMes"){
				if(m_9 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 230;
					ResultClo_N = 230;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_9 = 1;
					coupon_check_set();
				}
			}
			// The m_10 to m_14 codes set SelectGenderItem to 0, the value the FHIT0 to FHIT109
			// codes use, with indices 276 to 280. Two of them swap 277 and 278 between hair and
			// clothing.
			if(type == "MHIT1CHM1"){
				if(m_10 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 276;
					ResultClo_N = 276;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_10 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT1CHMa2"){
				if(m_11 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 277;
					ResultClo_N = 278;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_11 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT1C3yt"){
				if(m_12 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 278;
					ResultClo_N = 277;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_12 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT1C4Pyt"){
				if(m_13 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 279;
					ResultClo_N = 279;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_13 = 1;
					coupon_check_set();
				}
			}
			if(type == "MHIT1C5UYPyt"){
				if(m_14 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 280;
					ResultClo_N = 280;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					m_14 = 1;
					coupon_check_set();
				}
			}


			// Sets SelectGenderItem to 1. Flags f_10 to f_14 map to indices 281 to 285, but in the
			// file the f_14 code comes before f_12 and f_13.
			if(type == "FHIT1C1RPyt"){
				if(f_10 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 281;
					ResultClo_N = 281;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_10 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT2RPyt"){
				if(f_11 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 282;
					ResultClo_N = 282;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_11 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHIT5NRPyt"){
				if(f_14 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 285;
					ResultClo_N = 285;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_14 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHITH3RPyt"){
				if(f_12 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 283;
					ResultClo_N = 283;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_12 = 1;
					coupon_check_set();
				}
			}
			if(type == "FHITO4RPyt"){
				if(f_13 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 284;
					ResultClo_N = 284;
					
					
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					f_13 = 1;
					coupon_check_set();
				}
			}

			
			// Like CHRMAX, this visits each member of each saved group, setting the friend point
			// to 100. A missing count reads as 0.
			if(type == "FriendPishew"){
				if(FP_I == 0){

					int NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

					for(int i=0; i<NumOfGroups; i++){
						int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+i);

						for(int j=0; j<NumofIdols; j++){
							
							string ID = PlayerPrefs.GetString("Idol_Member_Numbers_"+i+"_"+j);

							// The key is FriendPoint followed directly by the stored ID, with no
							// separator.
							PlayerPrefs.SetFloat("FriendPoint"+ID,100f);

						}
					}


					btn_exit();
					Notifi_5();
					FP_I= 1;
					coupon_check_set();

					
					
				}
			}

			// The theme item codes set SelectGenderItem (1 for the Girl methods, 0 for the Boy
			// methods) before calling the matching grant method. Each has its own once-only flag.
			if(type == "InApGirlpItem"){
				if(Theme_G == 0){
					SelectGenderItem = 1;
					RED_InAppItem_Girl();
					btn_exit();
					Notifi_5();
					Theme_G = 1;
					coupon_check_set();
				}
			}

			if(type == "InBoAyppItem"){
				if(Theme_B == 0){
					SelectGenderItem = 0;
					RED_InAppItem_Boy();
					btn_exit();
					Notifi_5();
					Theme_B = 1;
					coupon_check_set();
				}
			}




			if(type == "InABBpGirlpItem"){
				if(Black_th_g == 0){
					SelectGenderItem = 1;
					BLACK_InAppItem_Girl();
					btn_exit();
					Notifi_5();
					Black_th_g = 1;
					coupon_check_set();
				}
			}

			if(type == "InBoABByppItem"){
				if(Black_th_b == 0){
					SelectGenderItem = 0;
					BLACK_InAppItem_Boy();
					btn_exit();
					Notifi_5();
					Black_th_b = 1;
					coupon_check_set();
				}
			}



			

			if(type == "InYYApGirlpItem"){
				if(Yellow_th_g == 0){
					SelectGenderItem = 1;
					YELLOW_InAppItem_Girl();
					btn_exit();
					Notifi_5();
					Yellow_th_g = 1;
					coupon_check_set();
				}
			}

			if(type == "InBoAyppIYYtem"){
				if(Yellow_th_b == 0){
					SelectGenderItem = 0;
					YELLOW_InAppItem_Boy();
					btn_exit();
					Notifi_5();
					Yellow_th_b = 1;
					coupon_check_set();
				}
			}

				

			if(type == "InBLApGirlpItem"){
				if(Blue_th_g == 0){
					SelectGenderItem = 1;
					BLUE_InAppItem_Girl();
					btn_exit();
					Notifi_5();
					Blue_th_g = 1;
					coupon_check_set();
				}

			}
			if(type == "InBoAyppIBLtem"){
				if(Blue_th_b == 0){
					SelectGenderItem = 0;
					BLUE_InAppItem_Boy();
					btn_exit();
					Notifi_5();
					Blue_th_b = 1;
					coupon_check_set();
				}
			}


			// The contest item codes set SelectGenderItem, call one grant method and are each
			// guarded by a flag with the same name.
			if(type == "CONTESTGP"){
				if(CONTESTGP == 0){
					SelectGenderItem = 1;
					CONTEST_G_P();
					btn_exit();
					Notifi_5();
					CONTESTGP = 1;
					coupon_check_set();
				}
			}
			if(type == "CONTESTG1"){
				if(CONTESTG1 == 0){
					SelectGenderItem = 0;
					CONTEST_G_1();
					btn_exit();
					Notifi_5();
					CONTESTG1 = 1;
					coupon_check_set();
				}
			}
			if(type == "CONTESTG2"){
				if(CONTESTG2 == 0){
					SelectGenderItem = 1;
					CONTEST_G_2();
					btn_exit();
					Notifi_5();
					CONTESTG2 = 1;
					coupon_check_set();
				}
			}
			if(type == "CONTESTG3"){
				if(CONTESTG3 == 0){
					SelectGenderItem = 1;
					CONTEST_G_3();
					btn_exit();
					Notifi_5();
					CONTESTG3 = 1;
					coupon_check_set();
				}
			}
			if(type == "CONTESTG31"){
				if(CONTESTG31 == 0){
					SelectGenderItem = 0;
					CONTEST_G_31();
					btn_exit();
					Notifi_5();
					CONTESTG31 = 1;
					coupon_check_set();
				}
			}

			// These contest codes grant a single hair and clothing pair with indices 286 to 290
			// through CheckHair_ and CheckClo_.
			if(type == "CONTESTSLP"){
				if(CONTESTSLP == 0){
					SelectGenderItem = 1;
					ResultHair_N = 290;
					ResultClo_N = 290;
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					CONTESTSLP = 1;
					coupon_check_set();
				}
			}
			if(type == "CONTESTSL1"){
				if(CONTESTSL1 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 286;
					ResultClo_N = 286;
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					CONTESTSL1 = 1;
					coupon_check_set();
				}
			}
			if(type == "CONTESTSL2"){
				if(CONTESTSL2 == 0){
					SelectGenderItem = 0;
					ResultHair_N = 287;
					ResultClo_N = 287;
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					CONTESTSL2 = 1;
					coupon_check_set();
				}
			}
			if(type == "CONTESTSL3"){
				if(CONTESTSL3 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 288;
					ResultClo_N = 288;
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					CONTESTSL3 = 1;
					coupon_check_set();
				}
			}
			if(type == "CONTESTSL31"){
				if(CONTESTSL31 == 0){
					SelectGenderItem = 1;
					ResultHair_N = 289;
					ResultClo_N = 289;
					CheckHair_();
					CheckClo_();

					btn_exit();
					Notifi_5();
					CONTESTSL31 = 1;
					coupon_check_set();
				}
			}

			


			// Gated by capacity like the other draws. The starter pack method runs before the
			// single trainee draw, so the pack is granted only when there is room.
			if(type == "GSSsdStart3Ss"){
				


				manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
				
				if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){
					if(STARTER3 == 0){

						StarterPACK_3();
						
						// Rolls 140 to 145 at rank "ss". 143 or more gives "f".
						gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(140,146);
						gacha_controll.Result_Rank = "ss";

						if(gacha_controll.Result_Numbers_i >= 143){
							gacha_controll.Result_Sex = "f";
						}else{
							gacha_controll.Result_Sex = "m";
						}
						
						CheckResult();
						SetResultCard();

						btn_exit();

						STARTER3 = 1;
						coupon_check_set();		
					}
				}else{
					CannotCasting();
				}
			}

			if(type == "GSStart2cvbTRS"){

				
				
				manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
				
				if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){
					if(STARTER2 == 0){

						StarterPACK_2();

						// Rolls 130 to 139 at rank "s". 135 or more gives "f".
						gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(130,140);
						gacha_controll.Result_Rank = "s";

						if(gacha_controll.Result_Numbers_i >= 135){
							gacha_controll.Result_Sex = "f";
						}else{
							gacha_controll.Result_Sex = "m";
						}
						
						CheckResult();
						SetResultCard();

						btn_exit();

						STARTER2 = 1;
						coupon_check_set();				}
				}else{
					CannotCasting();
				}

				
			}

			if(type == "GSSEcSTart1vbT"){
				
				
				manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees",0);
				
				if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint){

					if(STARTER1 == 0){

						StarterPACK_1();

						// Rolls 110 to 129 at rank "a". 120 or more gives "f".
						gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(110,130);
						gacha_controll.Result_Rank = "a";

						if(gacha_controll.Result_Numbers_i >= 120){
							gacha_controll.Result_Sex = "f";
						}else{
							gacha_controll.Result_Sex = "m";
						}
						
						CheckResult();
						SetResultCard();

						btn_exit();

						STARTER1 = 1;
						coupon_check_set();				}
				}else{
					CannotCasting();
				}


			}


		// Saves the gender of the current group, using the index refreshed above. It has no
		// btn_exit or coupon_check_set.
		if(type == "GroupGenderF"){
			PlayerPrefs.SetString("Group_Gender_"+IdolGroup.NowGroup_N,"f");
			Notifi_5();

		}

		if(type == "GroupGenderM"){
			PlayerPrefs.SetString("Group_Gender_"+IdolGroup.NowGroup_N,"m");
			Notifi_5();

		}


		// Sets six trainer level keys to 101, without venT_lv. It also writes the training keys to
		// 101 and 6.
		if(type == "TRAINERMAXP"){

			PlayerPrefs.SetInt("vocalT_lv",101);
			PlayerPrefs.SetInt("danceT_lv",101);
			PlayerPrefs.SetInt("enterT_lv",101);
			PlayerPrefs.SetInt("actingT_lv",101);
			PlayerPrefs.SetInt("lyrT_lv",101);
			PlayerPrefs.SetInt("comT_lv",101);

			PlayerPrefs.SetInt("Reco_T_Lv",101);
			training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Reco_T_Lv");
			PlayerPrefs.SetFloat("Reco_T_pt",6f);
			training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Reco_T_pt");
			PlayerPrefs.SetInt("Prac_T_Lv",101);
			training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Prac_T_Lv");
			PlayerPrefs.SetFloat("Prac_T_pt",6f);
			training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Prac_T_pt");
			PlayerPrefs.SetInt("Vera_T_Lv",101);
			training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Vera_T_Lv");
			PlayerPrefs.SetFloat("Vera_T_pt",6f);
			training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Vera_T_pt");
			PlayerPrefs.SetInt("Act_T_Lv",101);
			training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Act_T_Lv");
			PlayerPrefs.SetFloat("Act_T_pt",6f);
			training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Act_T_pt");
			PlayerPrefs.SetInt("Write_T_Lv",101);
			training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Write_T_Lv");
			PlayerPrefs.SetFloat("Write_T_pt",6f);
			training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Write_T_pt");
			PlayerPrefs.SetInt("Comp_T_Lv",101);
			training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Comp_T_Lv");
			PlayerPrefs.SetFloat("Comp_T_pt",6f);
			training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Comp_T_pt");

			
			Notifi_5();
		}


		// The BuildMSET codes read a saved amount, add to it and save it back, so earlier totals
		// are kept. A missing key reads as 0.
		if(type == "BuildMSET1a"){
			if(BM_0 == 0){

				int iron_int = PlayerPrefs.GetInt("iron_int");
				int brick_int = PlayerPrefs.GetInt("brick_int");

				iron_int += 500;
				brick_int += 500;

				// This set also adds 1000 gems, followed by G_controll.
				Money_controll.alone += 1000;
				
				Money_controll.G_controll();
				
				PlayerPrefs.SetInt("iron_int",iron_int);
				PlayerPrefs.SetInt("brick_int",brick_int);

				Notifi_5();
				BM_0 = 1;
				coupon_check_set();
			}
		}

		if(type == "IronM5001a"){
			if(BM_1 == 0){
				int iron_int = PlayerPrefs.GetInt("iron_int");

				iron_int += 500;
				
				PlayerPrefs.SetInt("iron_int",iron_int);

				Notifi_5();
				BM_1 = 1;
				coupon_check_set();
			}
		}

		if(type == "bRickM5001a"){
			if(BM_2 == 0){
				int brick_int = PlayerPrefs.GetInt("brick_int");

				brick_int += 500;
				
				PlayerPrefs.SetInt("brick_int",brick_int);

				Notifi_5();
				BM_2 = 1;
				coupon_check_set();
			}

		}

		if(type == "bApple5001a"){
			if(BM_3 == 0){
				int apple_int = PlayerPrefs.GetInt("apple_int");

				apple_int += 500;
				
				PlayerPrefs.SetInt("apple_int",apple_int);

				Notifi_5();
				BM_3 = 1;
				coupon_check_set();
			}

		}

		// The second set of material codes uses its own BM_1_* flags, so it can be redeemed even
		// after the BM_0 to BM_3 codes.
		if(type == "BuildMSET1aee"){
			if(BM_1_0 == 0){
				int iron_int = PlayerPrefs.GetInt("iron_int");
				int brick_int = PlayerPrefs.GetInt("brick_int");

				iron_int += 500;
				brick_int += 500;

				Money_controll.alone += 1000;
				
				Money_controll.G_controll();
				
				PlayerPrefs.SetInt("iron_int",iron_int);
				PlayerPrefs.SetInt("brick_int",brick_int);

				Notifi_5();
				BM_1_0 = 1;
				coupon_check_set();
			}
		}

		if(type == "IronM5001ggea"){
			if(BM_1_1 == 0){
				int iron_int = PlayerPrefs.GetInt("iron_int");

				iron_int += 500;
				
				PlayerPrefs.SetInt("iron_int",iron_int);

				Notifi_5();
				BM_1_1 = 1;
				coupon_check_set();
			}
		}

		if(type == "bRickM5001hra"){
			if(BM_1_2 == 0){
				int brick_int = PlayerPrefs.GetInt("brick_int");

				brick_int += 500;
				
				PlayerPrefs.SetInt("brick_int",brick_int);

				Notifi_5();
				BM_1_2 = 1;
				coupon_check_set();
			}

		}

		if(type == "bApple5001wea"){
			if(BM_1_3 == 0){
				int apple_int = PlayerPrefs.GetInt("apple_int");

				apple_int += 500;
				
				PlayerPrefs.SetInt("apple_int",apple_int);

				Notifi_5();
				BM_1_3 = 1;
				coupon_check_set();
			}

		}

		// Adds 1,000,000,000 to each of three saved ints, with no once-only flag. C# int
		// arithmetic is unchecked by default, so from 0 a second redemption gives 2,000,000,000
		// and a third wraps to a negative number.
		if(type == "IIIBBBAAA"){

			int iron_int = PlayerPrefs.GetInt("iron_int");

			iron_int += 1000000000;
			
			PlayerPrefs.SetInt("iron_int",iron_int);

			int brick_int = PlayerPrefs.GetInt("brick_int");

			brick_int += 1000000000;
			
			PlayerPrefs.SetInt("brick_int",brick_int);

			int apple_int = PlayerPrefs.GetInt("apple_int");

			apple_int += 1000000000;
			
			PlayerPrefs.SetInt("apple_int",apple_int);

			Notifi_5();
		}


		// The skin codes mark one saved skin as bought (BoughtSkin_20 to BoughtSkin_23) and add
		// 1000 gems. Each code is guarded by its own Skin_ flag.
		if(type == "SKinH17"){
			if(Skin_0 == 0){
				PlayerPrefs.SetInt("BoughtSkin_20",1);
		
				Money_controll.alone += 1000;
		
				Money_controll.G_controll();

				Notifi_5();
				Skin_0 = 1;
				coupon_check_set();
			}
		}

		if(type == "SKinH18RTE"){
			if(Skin_1 == 0){
				PlayerPrefs.SetInt("BoughtSkin_21",1);
		
				Money_controll.alone += 1000;
		
				Money_controll.G_controll();

				Notifi_5();
				Skin_1 = 1;
				coupon_check_set();
			}
		}

		if(type == "SKinH19WE"){
			if(Skin_2 == 0){
				PlayerPrefs.SetInt("BoughtSkin_22",1);
		
				Money_controll.alone += 1000;
		
				Money_controll.G_controll();

				Notifi_5();
				Skin_2 = 1;
				coupon_check_set();
			}
		}

		if(type == "SKinH19HS"){
			if(Skin_3 == 0){
				PlayerPrefs.SetInt("BoughtSkin_23",1);
		
				Money_controll.alone += 1000;
		
				Money_controll.G_controll();

				Notifi_5();
				Skin_3 = 1;
				coupon_check_set();
			}
		}

		if(type == "PRESTCHRIST"){
			if(PRESTCHRIST == 0){
				// The saved point total is loaded into event_x_mas first, so the 500 is added to
				// the saved value and not to a stale static one.
				event_x_mas.x_mas_point = PlayerPrefs.GetInt("x_mas_point");
				
				event_x_mas.x_mas_point += 500;
				
				PlayerPrefs.SetInt ("x_mas_point",event_x_mas.x_mas_point);

				// Refreshes the displayed points on an object named
				// cash_sell_itempackage_2(Clone), which must exist or the call throws before the
				// flag is set.
				GameObject.Find("cash_sell_itempackage_2(Clone)").GetComponent<cash_sell_itempakage_2>().x_mas_point_renew();

				Notifi_5();
				PRESTCHRIST = 1;
				coupon_check_set();
			}
		}


		
		
		

		// The contest gem codes add 25,000, 10,000, 5,000 and 2,000 gems. Each code is guarded by
		// a flag with the same name.
		if(type == "CONTEST_25"){
			if(CONTEST_25 == 0){
				Money_controll.alone += 25000;
		
				Money_controll.G_controll();

				Notifi_5();
				CONTEST_25 = 1;
				coupon_check_set();
			}
		}

		if(type == "CONTEST_10"){
			if(CONTEST_10 == 0){
				Money_controll.alone += 10000;
		
				Money_controll.G_controll();

				Notifi_5();
				CONTEST_10 = 1;
				coupon_check_set();
			}
		}

		if(type == "CONTEST_5"){
			if(CONTEST_5 == 0){
				Money_controll.alone += 5000;
		
				Money_controll.G_controll();

				Notifi_5();
				CONTEST_5 = 1;
				coupon_check_set();
			}
		}

		if(type == "CONTEST_2"){
			if(CONTEST_2 == 0){
				Money_controll.alone += 2000;
		
				Money_controll.G_controll();

				Notifi_5();
				CONTEST_2 = 1;
				coupon_check_set();
			}
		}

		

		
		
	}
}
