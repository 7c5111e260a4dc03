/*
 * Builds one schedule option card and lets the player put it in the week's schedule. On Start it
 * loads the option's money reward for the current group from PlayerPrefs, or rolls it through
 * schedule_controll and saves it, then fills the card's labels from the localized text table.
 * btn_choice writes code 10 into the first empty slot of the four shared
 * schedule_controll.choice_N slots, records that slot's money and experience, and greys out the
 * button. FixedUpdate turns the button back on once all four slots read 0 again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Knowing_sis : MonoBehaviour {
	public Text title_text,hp_text,exp_text,get_text,choice_text,profit_text;
	public GameObject btn;
	public Image img_EXP;
	public Text lv_text;
	/// <summary>
	/// Stored as EXP_lv+1 in the chosen slot's save_week_exp, so 0 here records 1.
	/// </summary>
	public int EXP_lv;
	public float now_EXP;
	/// <summary>
	/// Static, so every instance of this card shares one reward value. It is refreshed on each
	/// Start from the current group's key.
	/// </summary>
	public static int profit_N_Knowing_sis;
	
	void Start () {
		// Called before any label is filled from text_controll.data.
		GameObject.Find("Text_cont").gameObject.GetComponent<text_controll>().CustomProcess_2();
		// Each of groups 0 to 4 has its own key, such as "profit_N_Knowing_sis_2" for group 2. No
		// other group number matches a branch, and the static value then stays as it was.
		if(IdolGroup.NowGroup_N == 0){profit_N_Knowing_sis = PlayerPrefs.GetInt("profit_N_Knowing_sis_0");}//獲得金額
		if(IdolGroup.NowGroup_N == 1){profit_N_Knowing_sis = PlayerPrefs.GetInt("profit_N_Knowing_sis_1");}
		if(IdolGroup.NowGroup_N == 2){profit_N_Knowing_sis = PlayerPrefs.GetInt("profit_N_Knowing_sis_2");}
		if(IdolGroup.NowGroup_N == 3){profit_N_Knowing_sis = PlayerPrefs.GetInt("profit_N_Knowing_sis_3");}
		if(IdolGroup.NowGroup_N == 4){profit_N_Knowing_sis = PlayerPrefs.GetInt("profit_N_Knowing_sis_4");}
		// A stored 0 counts as "not yet rolled". The reward is rolled once per group and reused on
		// later loads until its key reads 0 again.
		if(profit_N_Knowing_sis == 0){
			// profit_controll_1 must run before sche_profit_use is read, because the amount is
			// taken from that shared field right after the call.
			schedule_controll.profit_controll_1();//初始決定獲得金額
			profit_N_Knowing_sis = schedule_controll.sche_profit_use;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("profit_N_Knowing_sis_0", profit_N_Knowing_sis);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("profit_N_Knowing_sis_1", profit_N_Knowing_sis);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("profit_N_Knowing_sis_2", profit_N_Knowing_sis);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("profit_N_Knowing_sis_3", profit_N_Knowing_sis);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("profit_N_Knowing_sis_4", profit_N_Knowing_sis);}
		}
			// n0 adds thousands separators and drops decimals, so 12500 shows as "12,500" in an
			// en-US culture, followed by the currency text.
			profit_text.text = string.Format("{0:n0}{1}",profit_N_Knowing_sis,text_controll.G_text);//決定完後自動帶入
		
		// Rows 298, 120 and 314 of the text table are read at the column for the current language.
		title_text.text = string.Format("{0}",(string)text_controll.data[298][setting_controll.lang_int]);//標題,298,認識共事者
		get_text.text = string.Format("{0}",(string)text_controll.data[120][setting_controll.lang_int]);//訓練獲得,120,訓練獲得
		choice_text.text = string.Format("{0}",(string)text_controll.data[314][setting_controll.lang_int]);//訓練成長,314,訓練成長
	}
	/// <summary>
	/// Polls each physics step. The button comes back only when all four slots are empty at once,
	/// so clearing a single slot does not re-enable it.
	/// </summary>
	void FixedUpdate () {
		if( schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0 ){
			btn.GetComponent<Button>().enabled = true;
			btn.GetComponent<Image>().color = new Color32 (255,255,255,255);
		}
	}
	/// <summary>
	/// Checks the slots in order 0 to 3 and fills only the first empty one. When all four are
	/// taken, nothing changes except the click sound.
	/// </summary>
	public void btn_choice() {//選擇按鈕
		GameObject.Find("BGM_cont").gameObject.GetComponent<audio_controll>().btn_1();
		if(schedule_controll.choice_N[0] == 0){//第一欄是空的
			// Code 10 marks this option in the slot. It is the only value this class writes to
			// choice_N.
			schedule_controll.choice_N[0] = 10;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[0] = profit_N_Knowing_sis;
			// Only the money is written to PlayerPrefs here. The experience value stays in
			// schedule_controll memory only.
			schedule_controll.save_week_exp[0] = EXP_lv+1;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]);}
			
			}else if(schedule_controll.choice_N[1] == 0){//第二欄是空的
			schedule_controll.choice_N[1] = 10;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[1] = profit_N_Knowing_sis;
			schedule_controll.save_week_exp[1] = EXP_lv+1;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]);}
			
			}else if(schedule_controll.choice_N[2] == 0){//第三欄是空的
			schedule_controll.choice_N[2] = 10;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[2] = profit_N_Knowing_sis;
			schedule_controll.save_week_exp[2] = EXP_lv+1;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]);}
			
			}else if(schedule_controll.choice_N[3] == 0){//第四欄是空的
			schedule_controll.choice_N[3] = 10;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[3] = profit_N_Knowing_sis;
			schedule_controll.save_week_exp[3] = EXP_lv+1;
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]);}
		}
	}
}
