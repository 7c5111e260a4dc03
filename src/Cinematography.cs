/*
 * Shows the money for one schedule job and, when its button is pressed, books the job as id 14
 * into the first free weekly slot of schedule_controll. The money is loaded from PlayerPrefs for
 * each group number (0–4). If it is missing or zero, it is fetched from schedule_controll and
 * saved, so it stays fixed on later visits. No idol number is recorded; instead each booking also
 * stores EXP_lv + 1 as experience. FixedUpdate restores the button once all four slots are
 * cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cinematography : MonoBehaviour {
	
	public Text title_text;
	public Text hp_text;
	public Text exp_text;
	public Text get_text;
	public Text choice_text;
	public Text profit_text;
	public GameObject btn;
	public Text lv_text;
	
	/// <summary>
	/// Each booking stores this plus one, so a value of 2 books 3 into save_week_exp.
	/// </summary>
	public int EXP_lv;
	public float now_EXP;
	
	/// <summary>
	/// Static, so the value survives between panel instances; Start replaces it only when the group
	/// number is 0–4.
	/// </summary>
	public static int profit_N_Cinematography; // お給料
	
	public Image img_EXP;
	
	void Start () {
		
		//お疲れ様
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		
		if(IdolGroup.NowGroup_N == 0){
			profit_N_Cinematography = PlayerPrefs.GetInt("profit_N_Cinematography_0");
		}
		if(IdolGroup.NowGroup_N == 1){
			profit_N_Cinematography = PlayerPrefs.GetInt("profit_N_Cinematography_1");
		}
		if(IdolGroup.NowGroup_N == 2){
			profit_N_Cinematography = PlayerPrefs.GetInt("profit_N_Cinematography_2");
		}
		if(IdolGroup.NowGroup_N == 3){
			profit_N_Cinematography = PlayerPrefs.GetInt("profit_N_Cinematography_3");
		}
		if(IdolGroup.NowGroup_N == 4){
			profit_N_Cinematography = PlayerPrefs.GetInt("profit_N_Cinematography_4");
		}
		
		// A stored 0, also GetInt's result for a missing key, brings in a fresh amount from
		// sche_profit_use after profit_controll_2. That amount is then saved for this group.
		if(profit_N_Cinematography == 0){
			schedule_controll.profit_controll_2();
			profit_N_Cinematography = schedule_controll.sche_profit_use;
			
			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt("profit_N_Cinematography_0",profit_N_Cinematography);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt("profit_N_Cinematography_1",profit_N_Cinematography);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt("profit_N_Cinematography_2",profit_N_Cinematography);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt("profit_N_Cinematography_3",profit_N_Cinematography);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt("profit_N_Cinematography_4",profit_N_Cinematography);
			}
		}

		// {0:n0} prints 12345 as "12,345" in a culture that uses commas, followed by
		// text_controll.G_text.
		profit_text.text = string.Format("{0:n0}{1}",profit_N_Cinematography,text_controll.G_text);
		// Labels are read from text_controll.data rows 305, 120 and 314 in the column chosen by
		// setting_controll.lang_int.
		title_text.text = string.Format("{0}",(string) text_controll.data[305][setting_controll.lang_int]);
		get_text.text = string.Format("{0}",(string) text_controll.data[120][setting_controll.lang_int]);
		choice_text.text = string.Format("{0}",(string) text_controll.data[314][setting_controll.lang_int]); //このスケジュールを選択する
		
	}
	
	/// <summary>
	/// Only re-enables the button, and only when all four slots read 0; btn_choice does the
	/// disabling. Because the check runs every physics step, clearing choice_N elsewhere restores
	/// the button.
	/// </summary>
	void FixedUpdate () {
		if(schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0){
				btn.GetComponent<Button>().enabled = true;
				btn.GetComponent<Image>().color = new Color32(255,255,255,255);
			}
	}
	
	/// <summary>
	/// Fills the first slot whose choice_N is 0 with job 14, its money and EXP_lv + 1, and leaves
	/// later slots untouched. If all four slots are full, only the click sound plays. Only the
	/// money goes to PlayerPrefs; the experience value stays in schedule_controll.save_week_exp.
	/// </summary>
	public void btn_choice(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if(schedule_controll.choice_N[0] == 0){
			schedule_controll.choice_N[0] = 14;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32(130,130,130,255);
			schedule_controll.save_week_money[0] = profit_N_Cinematography;
			schedule_controll.save_week_exp[0] = EXP_lv + 1;
			
			// The key combines slot and group, so slot 0 of group 3 is saved as
			// "save_week_money[0]_3"; group numbers above 4 are not written.
			if(IdolGroup.NowGroup_N == 0){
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
			schedule_controll.choice_N[1] = 14;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32(130,130,130,255);
			schedule_controll.save_week_money[1] = profit_N_Cinematography;
			schedule_controll.save_week_exp[1] = EXP_lv + 1;
			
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
			schedule_controll.choice_N[2] = 14;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32(130,130,130,255);
			schedule_controll.save_week_money[2] = profit_N_Cinematography;
			schedule_controll.save_week_exp[2] = EXP_lv + 1;
			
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
			schedule_controll.choice_N[3] = 14;
			btn.GetComponent<Button>().enabled = false;
			btn.GetComponent<Image>().color = new Color32(130,130,130,255);
			schedule_controll.save_week_money[3] = profit_N_Cinematography;
			schedule_controll.save_week_exp[3] = EXP_lv + 1;
			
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
