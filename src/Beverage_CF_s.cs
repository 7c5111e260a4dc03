/*
 * Runs one schedule option panel: it picks the idol who will take the job, shows the job's money,
 * a fan bonus, localized labels and that idol's head sprite, then books the job into the first
 * free weekly slot when the button is pressed. Awake runs before Start, so the idol number set by
 * GetSoloIdolN is ready when Start calls SetIdolHead and when btn_choice records it. The money is
 * stored in PlayerPrefs for each group number (0–4) and reused once it is nonzero. The idol number
 * is reloaded from PlayerPrefs whenever the group's Sche_Made_ value is nonzero. The panel shares
 * the choice and money slots with other code through static members of schedule_controll.
 */
using UnityEngine;
using UnityEngine.UI;

public class Beverage_CF_s : MonoBehaviour {
	
	public Text title_text;
	public Text get_text;
	public Text choice_text;
	public Text profit_text;
	public GameObject btn;
	
	public Text fan_text;
	public Text fan_T_text;
	public Text hp_T_text;
	
	
	/// <summary>
	/// Static, so it keeps its last value across panel instances; Start overwrites it only when the
	/// group number is 0 through 4.
	/// </summary>
	public static int profit_N_Beverage_CF_s;
	public Image Idol_head;
	
	public float fan_result;
	
	/// <summary>
	/// A nonzero value makes GetSoloIdolN reload the stored idol number instead of choosing a new
	/// one.
	/// </summary>
	int ScheMade;
	int SoloIdol_N; //專屬角色陣列號碼
	string BasicHairID;
	string NewHairID;
	string HairID;
	/// <summary>
	/// Index into schedule_controll.IDolNumberslist, set by GetSoloIdolN before the list is read.
	/// </summary>
	int i;
	
	/// <summary>
	/// Runs before Start, so SoloIdol_N is already set when Start builds the head sprite.
	/// </summary>
	public void Awake(){
		ScheMade = PlayerPrefs.GetInt("Sche_Made_"+IdolGroup.NowGroup_N);
		GetSoloIdolN();
	}
	void Start () {
		
		//お疲れ様
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

		// Only group numbers 0–4 have a key; for any other value the static keeps whatever an
		// earlier panel left in it.
		if(IdolGroup.NowGroup_N == 0){
			profit_N_Beverage_CF_s = PlayerPrefs.GetInt("profit_N_Beverage_CF_s_0");
		}
		if(IdolGroup.NowGroup_N == 1){
			profit_N_Beverage_CF_s = PlayerPrefs.GetInt("profit_N_Beverage_CF_s_1");
		}
		if(IdolGroup.NowGroup_N == 2){
			profit_N_Beverage_CF_s = PlayerPrefs.GetInt("profit_N_Beverage_CF_s_2");
		}
		if(IdolGroup.NowGroup_N == 3){
			profit_N_Beverage_CF_s = PlayerPrefs.GetInt("profit_N_Beverage_CF_s_3");
		}
		if(IdolGroup.NowGroup_N == 4){
			profit_N_Beverage_CF_s = PlayerPrefs.GetInt("profit_N_Beverage_CF_s_4");
		}
		
		// Zero, which is also what GetInt returns for a missing key, means no amount has been
		// computed yet. A fresh amount is taken from schedule_controll.sche_profit_use after
		// profit_controll_2 runs, then saved so later visits show the same money. A computed
		// amount of 0 is fetched again on the next visit.
		if(profit_N_Beverage_CF_s == 0){
			schedule_controll.profit_controll_2();
			profit_N_Beverage_CF_s = schedule_controll.sche_profit_use;
		
			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt("profit_N_Beverage_CF_s_0",profit_N_Beverage_CF_s);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt("profit_N_Beverage_CF_s_1",profit_N_Beverage_CF_s);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt("profit_N_Beverage_CF_s_2",profit_N_Beverage_CF_s);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt("profit_N_Beverage_CF_s_3",profit_N_Beverage_CF_s);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt("profit_N_Beverage_CF_s_4",profit_N_Beverage_CF_s);
			}
		}
	
		// {0:n0} adds group separators and drops decimals, so 12345 prints as "12,345" in a
		// culture that uses commas, followed by text_controll.G_text.
		profit_text.text = string.Format("{0:n0}{1}",profit_N_Beverage_CF_s,text_controll.G_text);
		
			//計算粉絲效果
			schedule_controll.fan_buff_controll();
			// fan_buff is read only after fan_buff_controll has run; a value of 15 is shown as
			// "+15%".
			fan_result = schedule_controll.fan_buff;
			fan_T_text.text = string.Format("+{0}%",fan_result);
		
		// Each label is read from a text_controll.data row (302, 120, 314 and 131), with the
		// column chosen by setting_controll.lang_int.
		title_text.text = string.Format("{0}",(string) text_controll.data[302][setting_controll.lang_int]);
		get_text.text = string.Format("{0}",(string) text_controll.data[120][setting_controll.lang_int]);
		choice_text.text = string.Format("{0}",(string) text_controll.data[314][setting_controll.lang_int]); //このスケジュールを選択する
			
		fan_text.text = string.Format("{0}",(string) text_controll.data[131][setting_controll.lang_int]);
			
		SetIdolHead();
	}
	
	/// <summary>
	/// If no choice is stored yet, picks an idol number from schedule_controll.IDolNumberslist by
	/// GroupRank_str and saves it; otherwise it reloads the saved one. Ranks F and D take entry 0.
	/// C and B choose between the first two entries, and A, S, SS and P among the first three. The
	/// list needs at least one entry that int.Parse accepts. A rank not listed leaves SoloIdol_N
	/// unchanged (0 on a new panel), and that value is saved.
	/// </summary>
	public void GetSoloIdolN(){
		if(ScheMade == 0){
			//レディルールレア度リスト表格 
			//素人Trainee_R
			if(schedule_controll.GroupRank_str == "F"){
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
			}
			//新米Trainee_SR
			if(schedule_controll.GroupRank_str == "D"){
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
			}
			//アイドルカルテA
			if(schedule_controll.GroupRank_str == "C"){
				// With one entry only index 0 is valid. With two or more entries, the int form of
				// Random.Range excludes its upper bound, so Range(0,2) gives 0 or 1 and entries
				// after the second are never picked at this rank.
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
			//アイドルカルテB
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
			//アイドルカルテC
			if(schedule_controll.GroupRank_str == "A"){
				if(schedule_controll.IDolNumberslist.Count == 1){
					i = 0;
				}
				if(schedule_controll.IDolNumberslist.Count == 2){
					i = Random.Range(0,2);
				}
				
				// At this rank a list of three or more widens the roll to Range(0,3), indices 0–2;
				// for example, a list of five still draws only from its first three.
				if(schedule_controll.IDolNumberslist.Count >= 3){
					i = Random.Range(0,3);
				}
				
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}
			//アイドルカルテD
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
			//スーパーアイドルカルテ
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
			//伝説のアイドル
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
			
			// Saved per group, so later loads of this panel reuse the same idol once the group's
			// Sche_Made_ value is nonzero.
			PlayerPrefs.SetInt("Solo_Beverage_CF_Numbers_"+IdolGroup.NowGroup_N,SoloIdol_N);			
		}else{
			SoloIdol_N = PlayerPrefs.GetInt("Solo_Beverage_CF_Numbers_"+IdolGroup.NowGroup_N);
		}
	}
	
		/// <summary>
		/// Collects the idol's current hair ID, its basic hair ID and its new hair ID for
		/// SetIdolHead. SoloIdol_N must be a valid index into MainPlayerprefs.BCD_Basic_Hair.
		/// </summary>
		public void CheckHairCloID(){
			HairID = PlayerPrefs.GetString("IdolHair"+SoloIdol_N);
			BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
			NewHairID = PlayerPrefs.GetString("NewHair"+SoloIdol_N);
		}
		
		/// <summary>
		/// If the stored hair still equals the basic one, the sprite comes from
		/// Character/Trains/Train_hair; otherwise it comes from Character/Idols/Idol_Hair using
		/// NewHairID. Both paths use the "_b" suffix. Resources.Load returns null when no sprite
		/// exists at that path, leaving Idol_head without a sprite.
		/// </summary>
		public void SetIdolHead(){
			CheckHairCloID();
			
			if(BasicHairID == HairID){
				Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/"+BasicHairID +"_b");		
			}else{
				Idol_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+NewHairID+"_b");	
			}
		}
	
	
	/// <summary>
	/// Only re-enables the button and restores full white, and only once all four slots are back to
	/// 0; btn_choice does the disabling. Because the check runs every physics step, a reset of
	/// choice_N elsewhere restores the button without any callback.
	/// </summary>
	void FixedUpdate () {
		if(schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0){
				btn.GetComponent<Button>().enabled = true;
				btn.GetComponent<Image>().color = new Color32(255,255,255,255);
			}
	}
	
	/// <summary>
	/// Books this job into the first slot whose choice_N is still 0, one slot per press. With
	/// {7,0,0,0}, slot 1 receives job 28 along with the idol number and the money. The button is
	/// then disabled and greyed to (130,130,130). If all four slots are taken, only the click sound
	/// plays.
	/// </summary>
	public void btn_choice(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if(schedule_controll.choice_N[0] == 0){
			//スケジュール番号設定
			schedule_controll.choice_N[0] = 28;
			// choice_N_Idol_N holds the idol for the job at the same slot index.
			schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32(130,130,130,255);
			//パラ、金額セット
			schedule_controll.save_week_money[0] = profit_N_Beverage_CF_s;
			//登録
			
			if(IdolGroup.NowGroup_N == 0){
				// The key combines slot and group, so slot 0 of group 2 is saved as
				// "save_week_money[0]_2"; group numbers above 4 are not written.
				PlayerPrefs.SetInt("save_week_money[0]_0",schedule_controll.save_week_money[0]);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt("save_week_money[0]_1",schedule_controll.save_week_money[0]);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt("save_week_money[0]_2",schedule_controll.save_week_money[0]);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt("save_week_money[0]_3",schedule_controll.save_week_money[0]);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt("save_week_money[0]_4",schedule_controll.save_week_money[0]);
			}
		}else if(schedule_controll.choice_N[1] == 0){
			//スケジュール番号設定
			schedule_controll.choice_N[1] = 28;
			schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32(130,130,130,255);
			schedule_controll.save_week_money[1] = profit_N_Beverage_CF_s;
			
			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt("save_week_money[1]_0",schedule_controll.save_week_money[1]);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt("save_week_money[1]_1",schedule_controll.save_week_money[1]);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt("save_week_money[1]_2",schedule_controll.save_week_money[1]);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt("save_week_money[1]_3",schedule_controll.save_week_money[1]);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt("save_week_money[1]_4",schedule_controll.save_week_money[1]);
			}

		}else if(schedule_controll.choice_N[2] == 0){
			//スケジュール番号設定
			schedule_controll.choice_N[2] = 28;
			schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32(130,130,130,255);
			//パラ、金額セット
			schedule_controll.save_week_money[2] = profit_N_Beverage_CF_s;
			//登録
			
			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt("save_week_money[2]_0",schedule_controll.save_week_money[2]);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt("save_week_money[2]_1",schedule_controll.save_week_money[2]);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt("save_week_money[2]_2",schedule_controll.save_week_money[2]);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt("save_week_money[2]_3",schedule_controll.save_week_money[2]);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt("save_week_money[2]_4",schedule_controll.save_week_money[2]);
			}

		}else if(schedule_controll.choice_N[3] == 0){
			//スケジュール番号設定
			schedule_controll.choice_N[3] = 28;
			schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32(130,130,130,255);
			//パラ、金額セット
			schedule_controll.save_week_money[3] = profit_N_Beverage_CF_s;
			//登録
			
			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt("save_week_money[3]_0",schedule_controll.save_week_money[3]);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt("save_week_money[3]_1",schedule_controll.save_week_money[3]);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt("save_week_money[3]_2",schedule_controll.save_week_money[3]);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt("save_week_money[3]_3",schedule_controll.save_week_money[3]);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt("save_week_money[3]_4",schedule_controll.save_week_money[3]);
			}

		}
	}
}
