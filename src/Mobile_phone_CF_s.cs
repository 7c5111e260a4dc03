/*
 * A Unity UI component for one schedule option. Awake settles which solo idol this option uses,
 * and Start loads the current group's profit for the option, then fills the profit, a fan bonus
 * percentage, localized labels and the idol's head sprite. btn_choice books the option into the
 * first free slot of the four shared schedule_controll.choice_N slots, together with the idol
 * number and the profit, and greys out the button. FixedUpdate turns the button back on once all
 * four slots are 0 again. State is shared through static fields on schedule_controll and through
 * PlayerPrefs keys that end in the group number.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs scene objects named Text_cont and BGM_cont, because Start and btn_choice look them up with
/// GameObject.Find; if one is absent, that lookup returns null and the GetComponent call on it
/// throws.
/// </summary>
public class Mobile_phone_CF_s : MonoBehaviour {

	public Text title_text;
	public Text get_text;
	public Text choice_text;
	public Text profit_text;
	public GameObject btn;

	public Text fan_text;
	public Text fan_T_text;
	public Text hp_T_text;

	/// <summary>
	/// Static, so every instance of this component shares one value. Start overwrites it from the
	/// current group's saved key, and btn_choice copies it into save_week_money.
	/// </summary>
	public static int profit_N_Mobile_phone_CF_s;

	public Image Idol_head;

	//ファン字
	public float fan_result;

	/// <summary>
	/// Only tested for zero in GetSoloIdolN. Zero, which is also what GetInt returns for an absent
	/// key, means a new solo idol is picked and stored.
	/// </summary>
	private int ScheMade;//7/30アプデAlpha バグ修正用　23以前はないので自動登録
	/// <summary>
	/// Stays 0 if GroupRank_str matches none of the rank branches in GetSoloIdolN, and that 0 is
	/// then saved as the idol number.
	/// </summary>
	private int SoloIdol_N;

	private string BasicHairID;
	private string NewHairID;

	private string HairID;

	/// <summary>
	/// A field rather than a local. When IDolNumberslist is empty at rank C or higher, none of the
	/// count tests assign it, so the index keeps its earlier value (0 at first) and the list access
	/// then fails.
	/// </summary>
	private int i;//1/30アプデAlpha 列挙の初期化

	/// <summary>
	/// Runs before Start, so SoloIdol_N is already set when Start calls SetIdolHead.
	/// </summary>
	public void Awake(){
		
		ScheMade = PlayerPrefs.GetInt ("Sche_Made_" + IdolGroup.NowGroup_N);//7/30アプデAlpha バグ修正用　23以前はないので自動登録(このgroupで初めて見る場合)
		//7/30アプデAlpha バグ修正用
		GetSoloIdolN();
	}

	// Use this for initialization
	void Start () {

		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();//5/28アプデ7.2



		// Profit is saved per group under keys ending _0 to _4. For any other NowGroup_N none of
		// these branches run, and the static field keeps whatever value it already held.
		if(IdolGroup.NowGroup_N == 0){
			
			profit_N_Mobile_phone_CF_s = PlayerPrefs.GetInt ("profit_N_Mobile_phone_CF_s_0");

		}
		if(IdolGroup.NowGroup_N == 1){
			
			profit_N_Mobile_phone_CF_s = PlayerPrefs.GetInt ("profit_N_Mobile_phone_CF_s_1");

		}
		if(IdolGroup.NowGroup_N == 2){
			
			profit_N_Mobile_phone_CF_s = PlayerPrefs.GetInt ("profit_N_Mobile_phone_CF_s_2");

		}
		if(IdolGroup.NowGroup_N == 3){
			
			profit_N_Mobile_phone_CF_s = PlayerPrefs.GetInt ("profit_N_Mobile_phone_CF_s_3");

		}
		if(IdolGroup.NowGroup_N == 4){
			
			profit_N_Mobile_phone_CF_s = PlayerPrefs.GetInt ("profit_N_Mobile_phone_CF_s_4");

		}

		// Zero means nothing is stored yet. profit_controll_2 leaves a new amount in
		// sche_profit_use, and that amount is saved for this group so later starts read it back.
		// If the generated amount is itself 0, a new one is generated on the next start.
		if (profit_N_Mobile_phone_CF_s == 0) {
			
			schedule_controll.profit_controll_2 ();
			profit_N_Mobile_phone_CF_s = schedule_controll.sche_profit_use;

			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt ("profit_N_Mobile_phone_CF_s_0" , profit_N_Mobile_phone_CF_s);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt ("profit_N_Mobile_phone_CF_s_1" , profit_N_Mobile_phone_CF_s);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt ("profit_N_Mobile_phone_CF_s_2" , profit_N_Mobile_phone_CF_s);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt ("profit_N_Mobile_phone_CF_s_3" , profit_N_Mobile_phone_CF_s);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt ("profit_N_Mobile_phone_CF_s_4" , profit_N_Mobile_phone_CF_s);
			}

		}

		// n0 adds group separators and drops decimals, so 12345 shows as 12,345 (separator set by
		// the current culture), followed by the G_text suffix.
		profit_text.text = string.Format("{0:n0}{1}",profit_N_Mobile_phone_CF_s,text_controll.G_text);

		// fan_buff_controll has to run before fan_buff is read on the next line. A buff of 12.5
		// displays as +12.5%.
		schedule_controll.fan_buff_controll ();
		fan_result = schedule_controll.fan_buff;
		fan_T_text.text = string.Format ("+{0}%", fan_result);




		//text_cont
		title_text.text = string.Format("{0}",(string)text_controll.data[303][setting_controll.lang_int]);
		// Each label is looked up in text_controll.data by text row, then by the language column
		// setting_controll.lang_int.
		get_text.text = string.Format("{0}",(string)text_controll.data[120][setting_controll.lang_int]);
		choice_text.text = string.Format("{0}",(string)text_controll.data[314][setting_controll.lang_int]);//"選択中";

		fan_text.text = string.Format("{0}",(string)text_controll.data[131][setting_controll.lang_int]);

		// Depends on SoloIdol_N, which Awake has already set.
		SetIdolHead ();

	}

	/// <summary>
	/// Uses the saved idol when ScheMade is non-zero; otherwise picks one by GroupRank_str. Ranks F
	/// and D take the first entry. Ranks C and B take index 0 or 1 when there are two or more
	/// entries, so a third entry is never chosen. Ranks A, S, SS and P choose among the first three
	/// entries. Integer Random.Range excludes its upper bound, so Range(0,2) gives 0 or 1.
	/// int.Parse throws on text that is not a number.
	/// </summary>
	public void GetSoloIdolN(){

		if (ScheMade == 0) {//7/30アプデAlpha バグ修正用　23以前はないので自動登録

			// An empty IDolNumberslist throws at this index access, and the same happens in each
			// branch below.
			if(schedule_controll.GroupRank_str == "F"){SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);}

			if(schedule_controll.GroupRank_str == "D"){SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);}
			if(schedule_controll.GroupRank_str == "C"){

				if(schedule_controll.IDolNumberslist.Count == 1){i = 0;}
				if(schedule_controll.IDolNumberslist.Count == 2){i = Random.Range(0,2);}
				if(schedule_controll.IDolNumberslist.Count >= 3){i = Random.Range(0,2);}//1/30アプデAlpha 列挙の初期化

				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}

			if(schedule_controll.GroupRank_str == "B"){

				if(schedule_controll.IDolNumberslist.Count == 1){i = 0;}
				if(schedule_controll.IDolNumberslist.Count == 2){i = Random.Range(0,2);}
				if(schedule_controll.IDolNumberslist.Count >= 3){i = Random.Range(0,2);}//1/30アプデAlpha 列挙の初期化

				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}

			if(schedule_controll.GroupRank_str == "A"){

				if(schedule_controll.IDolNumberslist.Count == 1){i = 0;}
				if(schedule_controll.IDolNumberslist.Count == 2){i = Random.Range(0,2);}
				// With five entries, index 3 and index 4 are never chosen.
				if(schedule_controll.IDolNumberslist.Count >= 3){i = Random.Range(0,3);}//1/30アプデAlpha 列挙の初期化

				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}

			if(schedule_controll.GroupRank_str == "S"){

				if(schedule_controll.IDolNumberslist.Count == 1){i = 0;}
				if(schedule_controll.IDolNumberslist.Count == 2){i = Random.Range(0,2);}
				if(schedule_controll.IDolNumberslist.Count >= 3){i = Random.Range(0,3);}//1/30アプデAlpha 列挙の初期化

				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}

			if(schedule_controll.GroupRank_str == "SS"){

				if(schedule_controll.IDolNumberslist.Count == 1){i = 0;}
				if(schedule_controll.IDolNumberslist.Count == 2){i = Random.Range(0,2);}
				if(schedule_controll.IDolNumberslist.Count >= 3){i = Random.Range(0,3);}//1/30アプデAlpha 列挙の初期化

				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}

			if(schedule_controll.GroupRank_str == "P"){

				if(schedule_controll.IDolNumberslist.Count == 1){i = 0;}
				if(schedule_controll.IDolNumberslist.Count == 2){i = Random.Range(0,2);}
				if(schedule_controll.IDolNumberslist.Count >= 3){i = Random.Range(0,3);}//1/30アプデAlpha 列挙の初期化

				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
			}


			// Saved under Solo_Mobile_phone_Numbers_ plus the group number, which is where the
			// else branch reads it back.
			PlayerPrefs.SetInt ("Solo_Mobile_phone_Numbers_"+IdolGroup.NowGroup_N , SoloIdol_N);

		}else{
			// An absent key yields 0.
			SoloIdol_N = PlayerPrefs.GetInt ("Solo_Mobile_phone_Numbers_"+IdolGroup.NowGroup_N);
		}



	}

	/// <summary>
	/// Loads three hair identifiers for SoloIdol_N: the one currently saved (IdolHair), the default
	/// from BCD_Basic_Hair, and the alternative (NewHair).
	/// </summary>
	public void CheckHairCloID(){

		HairID = PlayerPrefs.GetString ("IdolHair"+SoloIdol_N);
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [SoloIdol_N];
		NewHairID = PlayerPrefs.GetString ("NewHair"+SoloIdol_N);
	}

	public void SetIdolHead(){

		CheckHairCloID ();

		// When the saved hair equals the default, the sprite comes from Train_hair using the
		// default ID. Otherwise it comes from Idol_Hair using NewHairID, not HairID.
		// Resources.Load returns null for a path that does not exist, which leaves the image with
		// no sprite.
		if(BasicHairID == HairID){
			Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
		}else{
			Idol_head.sprite  = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
		}

	}

	/// <summary>
	/// Checked every fixed step. The button is only ever re-enabled and reset to full white here,
	/// never disabled; disabling happens in btn_choice.
	/// </summary>
	void FixedUpdate () {

		if (schedule_controll.choice_N [0] == 0 && schedule_controll.choice_N [1] == 0 && schedule_controll.choice_N [2] == 0 && schedule_controll.choice_N [3] == 0) {
			btn.GetComponent<Button> ().enabled = true;
			btn.GetComponent<Image> ().color = new Color32(255,255,255,255);
		}

	}

	/// <summary>
	/// Plays the click sound, then tries slots 0, 1, 2 and 3 in order and takes the first whose
	/// choice_N is 0. For example, with slots 0 and 1 taken, slot 2 is used. If all four slots are
	/// taken, only the sound plays. The chosen slot receives the value 32, SoloIdol_N and the
	/// profit.
	/// </summary>
	public void btn_choice(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1();

		if (schedule_controll.choice_N [0] == 0) {

			schedule_controll.choice_N[0] = 32;


			schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;

			// The grey tint and the disabled Button stay until FixedUpdate sees all four slots
			// empty again.
			btn.GetComponent<Button> ().enabled = false;
			btn.GetComponent<Image> ().color = new Color32(130,130,130,255);

			// Only the money is written to PlayerPrefs, under save_week_money[k]_ plus the group
			// number; choice_N and choice_N_Idol_N stay in the static arrays.
			schedule_controll.save_week_money [0] = profit_N_Mobile_phone_CF_s;

			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt ("save_week_money[0]_0" , schedule_controll.save_week_money [0]);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt ("save_week_money[0]_1" , schedule_controll.save_week_money [0]);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt ("save_week_money[0]_2" , schedule_controll.save_week_money [0]);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt ("save_week_money[0]_3" , schedule_controll.save_week_money [0]);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt ("save_week_money[0]_4" , schedule_controll.save_week_money [0]);
			}

		}else if(schedule_controll.choice_N[1] == 0){

			// Slot 1, with the same steps as slot 0.
			schedule_controll.choice_N[1] = 32;


			schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;

			btn.GetComponent<Button> ().enabled = false;
			btn.GetComponent<Image> ().color = new Color32(130,130,130,255);

			schedule_controll.save_week_money [1] = profit_N_Mobile_phone_CF_s;

			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt ("save_week_money[1]_0" , schedule_controll.save_week_money [1]);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt ("save_week_money[1]_1" , schedule_controll.save_week_money [1]);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt ("save_week_money[1]_2" , schedule_controll.save_week_money [1]);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt ("save_week_money[1]_3" , schedule_controll.save_week_money [1]);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt ("save_week_money[1]_4" , schedule_controll.save_week_money [1]);
			}



		}else if(schedule_controll.choice_N[2] == 0){


			// Slot 2, reached only when slots 0 and 1 are both non-zero.
			schedule_controll.choice_N[2] = 32;


			schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;

			btn.GetComponent<Button> ().enabled = false;
			btn.GetComponent<Image> ().color = new Color32(130,130,130,255);

			schedule_controll.save_week_money [2] = profit_N_Mobile_phone_CF_s;

			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt ("save_week_money[2]_0" , schedule_controll.save_week_money [2]);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt ("save_week_money[2]_1" , schedule_controll.save_week_money [2]);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt ("save_week_money[2]_2" , schedule_controll.save_week_money [2]);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt ("save_week_money[2]_3" , schedule_controll.save_week_money [2]);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt ("save_week_money[2]_4" , schedule_controll.save_week_money [2]);
			}

		}else if(schedule_controll.choice_N[3] == 0){


			// Last slot. If it is also taken, the click changes nothing.
			schedule_controll.choice_N[3] = 32;


			schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;

			btn.GetComponent<Button> ().enabled = false;
			btn.GetComponent<Image> ().color = new Color32(130,130,130,255);

			schedule_controll.save_week_money [3] = profit_N_Mobile_phone_CF_s;

			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt ("save_week_money[3]_0" , schedule_controll.save_week_money [3]);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt ("save_week_money[3]_1" , schedule_controll.save_week_money [3]);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt ("save_week_money[3]_2" , schedule_controll.save_week_money [3]);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt ("save_week_money[3]_3" , schedule_controll.save_week_money [3]);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt ("save_week_money[3]_4" , schedule_controll.save_week_money [3]);
			}

		}


	}

}
