/*
 * A Unity UI component for one schedule option, built on the same pattern as Mobile_phone_CF_s.
 * Start loads the current group's profit from PlayerPrefs; when the stored value is 0 it generates
 * one with schedule_controll.profit_controll_1 and saves it, then shows the profit and localized
 * labels. btn_choice books the option into the first free of the four schedule_controll.choice_N
 * slots with the value 9, the profit and an experience value, and greys out the button. No idol
 * number is recorded. FixedUpdate re-enables the button once all four slots are 0 again.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs scene objects named Text_cont and BGM_cont, because Start and btn_choice find them by
/// name.
/// </summary>
public class Radio : MonoBehaviour {

	public Text title_text;
	public Text hp_text;
	public Text exp_text;
	public Text get_text;
	public Text choice_text;
	public Text profit_text;
	public GameObject btn;

	public Image img_EXP;
	public Text lv_text;

	/// <summary>
	/// Not assigned in this class. btn_choice stores EXP_lv + 1, so a level of 2 is booked as 3.
	/// </summary>
	public int EXP_lv;
	public float now_EXP;

	/// <summary>
	/// Static, so one value is shared by all instances. btn_choice copies it into save_week_money.
	/// </summary>
	public static int profit_N_Radio;

	// Use this for initialization
	void Start () {

		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();//5/28アプデ7.2



		// Keys end in the group number 0 to 4; any other group leaves the static value as it was.
		if(IdolGroup.NowGroup_N == 0){

			profit_N_Radio = PlayerPrefs.GetInt ("profit_N_Radio_0");

		}
		if(IdolGroup.NowGroup_N == 1){

			profit_N_Radio = PlayerPrefs.GetInt ("profit_N_Radio_1");

		}
		if(IdolGroup.NowGroup_N == 2){

			profit_N_Radio = PlayerPrefs.GetInt ("profit_N_Radio_2");

		}
		if(IdolGroup.NowGroup_N == 3){

			profit_N_Radio = PlayerPrefs.GetInt ("profit_N_Radio_3");

		}
		if(IdolGroup.NowGroup_N == 4){

			profit_N_Radio = PlayerPrefs.GetInt ("profit_N_Radio_4");

		}

		// Zero is what GetInt returns for an absent key, so the profit is generated and then saved
		// for this group. An amount that comes out as 0 is generated again on the next start.
		if (profit_N_Radio == 0) {

			schedule_controll.profit_controll_1 ();
			profit_N_Radio = schedule_controll.sche_profit_use;

			if(IdolGroup.NowGroup_N == 0){
				PlayerPrefs.SetInt ("profit_N_Radio_0" , profit_N_Radio);
			}
			if(IdolGroup.NowGroup_N == 1){
				PlayerPrefs.SetInt ("profit_N_Radio_1" , profit_N_Radio);
			}
			if(IdolGroup.NowGroup_N == 2){
				PlayerPrefs.SetInt ("profit_N_Radio_2" , profit_N_Radio);
			}
			if(IdolGroup.NowGroup_N == 3){
				PlayerPrefs.SetInt ("profit_N_Radio_3" , profit_N_Radio);
			}
			if(IdolGroup.NowGroup_N == 4){
				PlayerPrefs.SetInt ("profit_N_Radio_4" , profit_N_Radio);
			}

		}

		// 12345 displays as 12,345 followed by the G_text suffix.
		profit_text.text = string.Format("{0:n0}{1}",profit_N_Radio,text_controll.G_text);



		//text_cont
		title_text.text = string.Format("{0}",(string)text_controll.data[295][setting_controll.lang_int]);
		// Rows 120 and 314 are the same ones the other option uses; only the title row differs.
		get_text.text = string.Format("{0}",(string)text_controll.data[120][setting_controll.lang_int]);
		choice_text.text = string.Format("{0}",(string)text_controll.data[314][setting_controll.lang_int]);//"選択中";

	}
	
	/// <summary>
	/// Runs each fixed step and only ever restores the button, when all four slots are 0.
	/// </summary>
	void FixedUpdate () {

		if (schedule_controll.choice_N [0] == 0 && schedule_controll.choice_N [1] == 0 && schedule_controll.choice_N [2] == 0 && schedule_controll.choice_N [3] == 0) {
			btn.GetComponent<Button> ().enabled = true;
			btn.GetComponent<Image> ().color = new Color32(255,255,255,255);
		}

	}

	/// <summary>
	/// Plays the click sound, then fills the first slot whose choice_N is 0, checking 0, 1, 2 and 3
	/// in order. If every slot is taken, nothing else happens.
	/// </summary>
	public void btn_choice(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1();

		if (schedule_controll.choice_N [0] == 0) {

			schedule_controll.choice_N[0] = 9;


			btn.GetComponent<Button> ().enabled = false;
			btn.GetComponent<Image> ().color = new Color32(130,130,130,255);

			schedule_controll.save_week_money [0] = profit_N_Radio;

			// The experience value goes only into the static save_week_exp array; only the money
			// below is written to PlayerPrefs.
			schedule_controll.save_week_exp [0] = EXP_lv + 1;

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


			// Slot 1, same steps as slot 0.
			schedule_controll.choice_N[1] = 9;


			btn.GetComponent<Button> ().enabled = false;
			btn.GetComponent<Image> ().color = new Color32(130,130,130,255);

			schedule_controll.save_week_money [1] = profit_N_Radio;
			schedule_controll.save_week_exp [1] = EXP_lv + 1;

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


			// Slot 2, used when slots 0 and 1 are both non-zero.
			schedule_controll.choice_N[2] = 9;


			btn.GetComponent<Button> ().enabled = false;
			btn.GetComponent<Image> ().color = new Color32(130,130,130,255);

			schedule_controll.save_week_money [2] = profit_N_Radio;
			schedule_controll.save_week_exp [2] = EXP_lv + 1;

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


			// Last slot. With it filled, further clicks only play the sound.
			schedule_controll.choice_N[3] = 9;


			btn.GetComponent<Button> ().enabled = false;
			btn.GetComponent<Image> ().color = new Color32(130,130,130,255);

			schedule_controll.save_week_money [3] = profit_N_Radio;
			schedule_controll.save_week_exp [3] = EXP_lv + 1;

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
