/*
 * Builds a schedule option card that features one solo idol. Awake reads whether the group's
 * schedule is already made and fixes the featured idol: it either picks one from
 * schedule_controll.IDolNumberslist according to the group rank and saves it, or reloads the saved
 * one. Because Awake runs before Start, SoloIdol_N is ready when Start loads or rolls the money
 * reward, shows the fan bonus and localized labels, and draws that idol's hair sprite. btn_choice
 * puts code 25 and the idol number into the first free shared slot. FixedUpdate re-enables the
 * button when all four slots are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class first_pitch_s : MonoBehaviour {
	public Text title_text,get_text,choice_text,profit_text;
	public GameObject btn;
	public Text fan_text,fan_T_text,hp_T_text;
	public static int profit_N_first_pitch_s;
	public Image Idol_head;
	/// <summary>
	/// Holds the fan bonus read from schedule_controll.fan_buff. It is shown with a plus sign and
	/// percent, so 15 displays as "+15%".
	/// </summary>
	public float fan_result;
	
	/// <summary>
	/// The per-group "Sche_Made_" flag. 0 means a new idol is picked and saved; any other value
	/// reloads the saved pick.
	/// </summary>
	int ScheMade;
	private int SoloIdol_N;
	string BasicHairID, NewHairID;
	string HairID;
	/// <summary>
	/// Index into IDolNumberslist. It is a field, so a rank branch that assigns nothing keeps the
	/// previous value.
	/// </summary>
	int i;
	
	public void Awake(){
		// The key is built by concatenation, for example "Sche_Made_3" for group 3, unlike the
		// five-branch lookups in Start.
		ScheMade = PlayerPrefs.GetInt("Sche_Made_"+IdolGroup.NowGroup_N);
		GetSoloIdolN();
	}
	
	void Start () {
		GameObject.Find("Text_cont").gameObject.GetComponent<text_controll>().CustomProcess_2();
		if(IdolGroup.NowGroup_N == 0){profit_N_first_pitch_s = PlayerPrefs.GetInt("profit_N_first_pitch_s_0");}//獲得金額
		if(IdolGroup.NowGroup_N == 1){profit_N_first_pitch_s = PlayerPrefs.GetInt("profit_N_first_pitch_s_1");}
		if(IdolGroup.NowGroup_N == 2){profit_N_first_pitch_s = PlayerPrefs.GetInt("profit_N_first_pitch_s_2");}
		if(IdolGroup.NowGroup_N == 3){profit_N_first_pitch_s = PlayerPrefs.GetInt("profit_N_first_pitch_s_3");}
		if(IdolGroup.NowGroup_N == 4){profit_N_first_pitch_s = PlayerPrefs.GetInt("profit_N_first_pitch_s_4");}
		
		if(profit_N_first_pitch_s == 0){
			// profit_controll_2 fills the shared sche_profit_use, which is read on the next line.
			// A stored 0 is treated as unset, so this runs until a nonzero amount is saved for the
			// group.
			schedule_controll.profit_controll_2();//初始決定獲得金額
			profit_N_first_pitch_s = schedule_controll.sche_profit_use;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("profit_N_first_pitch_s_0", profit_N_first_pitch_s);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("profit_N_first_pitch_s_1", profit_N_first_pitch_s);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("profit_N_first_pitch_s_2", profit_N_first_pitch_s);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("profit_N_first_pitch_s_3", profit_N_first_pitch_s);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("profit_N_first_pitch_s_4", profit_N_first_pitch_s);}
		}
		profit_text.text = string.Format("{0:n0}{1}",profit_N_first_pitch_s,text_controll.G_text);//決定完後自動帶入
		
		// fan_buff_controll runs first, and then fan_buff is copied for display.
		schedule_controll.fan_buff_controll();//訓練效果
		fan_result = schedule_controll.fan_buff;
		fan_T_text.text = string.Format("+{0}%",fan_result);
		
		title_text.text = string.Format("{0}",(string)text_controll.data[301][setting_controll.lang_int]);//標題,301,首發投球
		get_text.text = string.Format("{0}",(string)text_controll.data[120][setting_controll.lang_int]);//訓練獲得,120,訓練獲得
		choice_text.text = string.Format("{0}",(string)text_controll.data[314][setting_controll.lang_int]);//訓練成長,314,訓練成長
		fan_text.text = string.Format("{0}",(string)text_controll.data[131][setting_controll.lang_int]);//粉絲,131,粉絲
		// Relies on SoloIdol_N already set in Awake, since the sprite path depends on that idol's
		// hair keys.
		SetIdolHead();
	}
	/// <summary>
	/// Rank sets how many list entries may be drawn. F and D always take entry 0. C and B take
	/// entry 0 for a one-member list and otherwise a random index of 0 or 1. A, S, SS and P take a
	/// random index from 0 to 2 when there are three or more members. Random.Range with integers
	/// excludes its upper bound.
	/// </summary>
	public void GetSoloIdolN(){
		if(ScheMade == 0){

			if(schedule_controll.GroupRank_str == "F"){
				// List entries are strings, and int.Parse converts the chosen one to the idol
				// number.
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
			}
			if(schedule_controll.GroupRank_str == "D"){
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
			}
			if(schedule_controll.GroupRank_str == "C"){
				if(schedule_controll.IDolNumberslist.Count == 1){
					i = 0;
				}
				if(schedule_controll.IDolNumberslist.Count == 2){
					i = Random.Range(0,2);
				}
				if(schedule_controll.IDolNumberslist.Count >= 3){
					i = Random.Range(0,2);
				}
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}
			if(schedule_controll.GroupRank_str == "B"){
				if(schedule_controll.IDolNumberslist.Count == 1){
					i = 0;
				}
				if(schedule_controll.IDolNumberslist.Count == 2){
					i = Random.Range(0,2);
				}
				if(schedule_controll.IDolNumberslist.Count >= 3){
					i = Random.Range(0,2);
				}
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}
			if(schedule_controll.GroupRank_str == "A"){
				if(schedule_controll.IDolNumberslist.Count == 1){
					i = 0;
				}
				if(schedule_controll.IDolNumberslist.Count == 2){
					i = Random.Range(0,2);
				}
				if(schedule_controll.IDolNumberslist.Count >= 3){
					// Example: with list "4","7","9", i is 0, 1 or 2. If i is 1, SoloIdol_N
					// becomes 7.
					i = Random.Range(0,3);
				}
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}
			if(schedule_controll.GroupRank_str == "S"){
				if(schedule_controll.IDolNumberslist.Count == 1){
					i = 0;
				}
				if(schedule_controll.IDolNumberslist.Count == 2){
					i = Random.Range(0,2);
				}
				if(schedule_controll.IDolNumberslist.Count >= 3){
					i = Random.Range(0,3);
				}
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}
			if(schedule_controll.GroupRank_str == "SS"){
				if(schedule_controll.IDolNumberslist.Count == 1){
					i = 0;
				}
				if(schedule_controll.IDolNumberslist.Count == 2){
					i = Random.Range(0,2);
				}
				if(schedule_controll.IDolNumberslist.Count >= 3){
					i = Random.Range(0,3);
				}
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}
			if(schedule_controll.GroupRank_str == "P"){
				if(schedule_controll.IDolNumberslist.Count == 1){
					i = 0;
				}
				if(schedule_controll.IDolNumberslist.Count == 2){
					i = Random.Range(0,2);
				}
				if(schedule_controll.IDolNumberslist.Count >= 3){
					i = Random.Range(0,3);
				}
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}
			// Saving the pick lets later loads with ScheMade nonzero show the same idol instead of
			// rolling again.
			PlayerPrefs.SetInt("Solo_first_pitch_Numbers_"+IdolGroup.NowGroup_N, SoloIdol_N);
			}else{
			SoloIdol_N = PlayerPrefs.GetInt("Solo_first_pitch_Numbers_"+IdolGroup.NowGroup_N);
		}
	}
	/// <summary>
	/// Reads three per-idol values keyed by SoloIdol_N: the current hair, the basic hair from the
	/// BCD_Basic_Hair table, and the new hair.
	/// </summary>
	public void CheckHairCloID(){//髮型
		HairID = PlayerPrefs.GetString("IdolHair"+SoloIdol_N);
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
		NewHairID = PlayerPrefs.GetString("NewHair"+SoloIdol_N);
	}
	public void SetIdolHead(){
		CheckHairCloID();
		// If the current hair matches the basic one, the training hair sprite set is used.
		// Otherwise the sprite comes from the idol hair set under the new hair ID. Both paths add
		// the "_b" suffix.
		if(BasicHairID == HairID){
			Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/"+BasicHairID+"_b");
		}else{
			Idol_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+NewHairID+"_b");
		}
	}
	void FixedUpdate () {
		if( schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0 ){
			btn.GetComponent<Button>().enabled = true;
			btn.GetComponent<Image>().color = new Color32 (255,255,255,255);
		}
	}
	/// <summary>
	/// Fills only the first empty slot among 0 to 3. When all four are full, it plays the click
	/// sound and changes nothing.
	/// </summary>
	public void btn_choice() {//選擇按鈕
		GameObject.Find("BGM_cont").gameObject.GetComponent<audio_controll>().btn_1();
		
		if(schedule_controll.choice_N[0] == 0){//第一欄是空的
			// Code 25 marks this option. The matching choice_N_Idol_N entry stores which idol it
			// features.
			schedule_controll.choice_N[0] = 25;
			schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32 (130,130,130,255);
			// Only money is recorded for this option, and nothing is written to save_week_exp,
			// unlike the experience-granting card. The money is saved per group under a key such
			// as "save_week_money[0]_2".
			schedule_controll.save_week_money[0] = profit_N_first_pitch_s;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]);}
			
			}else if(schedule_controll.choice_N[1] == 0){//第二欄是空的
			schedule_controll.choice_N[1] = 25;
			schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[1] = profit_N_first_pitch_s;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]);}
			
			}else if(schedule_controll.choice_N[2] == 0){//第三欄是空的
			schedule_controll.choice_N[2] = 25;
			schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[2] = profit_N_first_pitch_s;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]);}
			
			}else if(schedule_controll.choice_N[3] == 0){//第四欄是空的
			schedule_controll.choice_N[3] = 25;
			schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[3] = profit_N_first_pitch_s;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]);}
		}
	}
}
