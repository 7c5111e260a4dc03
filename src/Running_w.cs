/*
 * Runs a schedule-choice panel for a training option. Start restores or computes a per-group
 * profit figure, formats it and fills localized labels. btn_choice books the option into the first
 * free of four weekly slots. It works through schedule_controll's static arrays and PlayerPrefs
 * keys ending in the group number, using slot code 17 and also recording an exp value. FixedUpdate
 * re-enables the button once every slot is cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using DG.Tweening;

public class Running_w : MonoBehaviour {
	public UnityEngine.UI.Text title_text;
	public UnityEngine.UI.Text hp_text;
	public UnityEngine.UI.Text exp_text;
	public UnityEngine.UI.Text get_text;
	public UnityEngine.UI.Text choice_text;
	public UnityEngine.UI.Text profit_text;
	public GameObject btn;
	public Image img_EXP;
	public Text lv_text;
	/// <summary>
	/// Set in the Inspector; the slot's exp is EXP_lv + 1, so the default 0 records 1.
	/// </summary>
	public int EXP_lv;
	public float now_EXP;
	/// <summary>
	/// Static and shared by all instances; Start reloads it from the group's key.
	/// </summary>
	public static int profit_N_Running_w;


	void Start(){
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();
		// Only groups 0 to 4 have a key; for any other group the previous static value is used.
		if (IdolGroup.NowGroup_N == 0) {
			profit_N_Running_w = PlayerPrefs.GetInt ("profit_N_Running_w_0");
		}
		if (IdolGroup.NowGroup_N == 1) {
			profit_N_Running_w = PlayerPrefs.GetInt ("profit_N_Running_w_1");
		}
		if (IdolGroup.NowGroup_N == 2) {
			profit_N_Running_w = PlayerPrefs.GetInt ("profit_N_Running_w_2");
		}
		if (IdolGroup.NowGroup_N == 3) {
			profit_N_Running_w = PlayerPrefs.GetInt ("profit_N_Running_w_3");
		}
		if (IdolGroup.NowGroup_N == 4) {
			profit_N_Running_w = PlayerPrefs.GetInt ("profit_N_Running_w_4");
		}
		// A missing key reads as 0, so the first visit takes a profit from schedule_controll and
		// stores it, and later visits show the same number.
		if (profit_N_Running_w == 0) {
			schedule_controll.profit_controll_1 ();
			profit_N_Running_w = schedule_controll.sche_profit_use;

			if (IdolGroup.NowGroup_N == 0) {
				PlayerPrefs.SetInt ("profit_N_Running_w_0",profit_N_Running_w);
			}
			if (IdolGroup.NowGroup_N == 1) {
				PlayerPrefs.SetInt ("profit_N_Running_w_1",profit_N_Running_w);
			}
			if (IdolGroup.NowGroup_N == 2) {
				PlayerPrefs.SetInt ("profit_N_Running_w_2",profit_N_Running_w);
			}
			if (IdolGroup.NowGroup_N == 3) {
				PlayerPrefs.SetInt ("profit_N_Running_w_3",profit_N_Running_w);
			}
			if (IdolGroup.NowGroup_N == 4) {
				PlayerPrefs.SetInt ("profit_N_Running_w_4",profit_N_Running_w);
			}
		}
		// n0 gives thousands separators without decimals, e.g. 8000 shows as 8,000 under an
		// English culture, followed by the currency text.
		profit_text.text = string.Format ("{0:n0}{1}", profit_N_Running_w, text_controll.G_text);

		title_text.text = string.Format ("{0}", text_controll.data [300] [setting_controll.lang_int]);
		get_text.text = string.Format ("{0}", text_controll.data [120] [setting_controll.lang_int]);
		choice_text.text = string.Format ("{0}", text_controll.data [314] [setting_controll.lang_int]);
	}
	void FixedUpdate(){
		// Only turns the button back on; disabling happens in btn_choice when a slot is taken.
		if (schedule_controll.choice_N [0] == 0 && schedule_controll.choice_N [1] == 0 && schedule_controll.choice_N [2] == 0 && schedule_controll.choice_N [3] == 0) {
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = true;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (255, 255, 255, 255);
		}
	}
	/// <summary>
	/// Fills the first of four slots still at 0 with code 17, greys the button, and copies profit
	/// and exp into that slot. With all slots full, only the click sound plays.
	/// </summary>
	public void btn_choice(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		if (schedule_controll.choice_N [0] == 0) {
			schedule_controll.choice_N [0] = 17;
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[0] = profit_N_Running_w;
			// Only the money is written to PlayerPrefs below; the exp stays in the static array.
			schedule_controll.save_week_exp [0] = EXP_lv + 1;


			// The key names slot and group, e.g. slot 0 of group 3 is save_week_money[0]_3.
			if (IdolGroup.NowGroup_N == 0) {
				PlayerPrefs.SetInt ("save_week_money[0]_0", schedule_controll.save_week_money [0]);
			}
			if (IdolGroup.NowGroup_N == 1) {
				PlayerPrefs.SetInt ("save_week_money[0]_1", schedule_controll.save_week_money [0]);
			}
			if (IdolGroup.NowGroup_N == 2) {
				PlayerPrefs.SetInt ("save_week_money[0]_2", schedule_controll.save_week_money [0]);
			}
			if (IdolGroup.NowGroup_N == 3) {
				PlayerPrefs.SetInt ("save_week_money[0]_3", schedule_controll.save_week_money [0]);
			}
			if (IdolGroup.NowGroup_N == 4) {
				PlayerPrefs.SetInt ("save_week_money[0]_4", schedule_controll.save_week_money [0]);
			}
			
			
			
		} else if (schedule_controll.choice_N [1] == 0) {
			// Second slot, reached only when slot 0 is taken; the else-if chain books at most one
			// slot per click.
			schedule_controll.choice_N [1] = 17;
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[1] = profit_N_Running_w;
			schedule_controll.save_week_exp [1] = EXP_lv + 1;

			if (IdolGroup.NowGroup_N == 0) {
				PlayerPrefs.SetInt ("save_week_money[1]_0", schedule_controll.save_week_money [1]);
			}
			if (IdolGroup.NowGroup_N == 1) {
				PlayerPrefs.SetInt ("save_week_money[1]_1", schedule_controll.save_week_money [1]);
			}
			if (IdolGroup.NowGroup_N == 2) {
				PlayerPrefs.SetInt ("save_week_money[1]_2", schedule_controll.save_week_money [1]);
			}
			if (IdolGroup.NowGroup_N == 3) {
				PlayerPrefs.SetInt ("save_week_money[1]_3", schedule_controll.save_week_money [1]);
			}
			if (IdolGroup.NowGroup_N == 4) {
				PlayerPrefs.SetInt ("save_week_money[1]_4", schedule_controll.save_week_money [1]);
			}
		} else if (schedule_controll.choice_N [2] == 0) {
			schedule_controll.choice_N [2] = 17;
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[2] = profit_N_Running_w;
			schedule_controll.save_week_exp [2] = EXP_lv + 1;

			if (IdolGroup.NowGroup_N == 0) {
				PlayerPrefs.SetInt ("save_week_money[2]_0", schedule_controll.save_week_money [2]);
			}
			if (IdolGroup.NowGroup_N == 1) {
				PlayerPrefs.SetInt ("save_week_money[2]_1", schedule_controll.save_week_money [2]);
			}
			if (IdolGroup.NowGroup_N == 2) {
				PlayerPrefs.SetInt ("save_week_money[2]_2", schedule_controll.save_week_money [2]);
			}
			if (IdolGroup.NowGroup_N == 3) {
				PlayerPrefs.SetInt ("save_week_money[2]_3", schedule_controll.save_week_money [2]);
			}
			if (IdolGroup.NowGroup_N == 4) {
				PlayerPrefs.SetInt ("save_week_money[2]_4", schedule_controll.save_week_money [2]);
			}
		} else if (schedule_controll.choice_N [3] == 0) {
			schedule_controll.choice_N [3] = 17;
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[3] = profit_N_Running_w;
			schedule_controll.save_week_exp [3] = EXP_lv + 1;

			if (IdolGroup.NowGroup_N == 0) {
				PlayerPrefs.SetInt ("save_week_money[3]_0", schedule_controll.save_week_money [3]);
			}
			if (IdolGroup.NowGroup_N == 1) {
				PlayerPrefs.SetInt ("save_week_money[3]_1", schedule_controll.save_week_money [3]);
			}
			if (IdolGroup.NowGroup_N == 2) {
				PlayerPrefs.SetInt ("save_week_money[3]_2", schedule_controll.save_week_money [3]);
			}
			if (IdolGroup.NowGroup_N == 3) {
				PlayerPrefs.SetInt ("save_week_money[3]_3", schedule_controll.save_week_money [3]);
			}
			if (IdolGroup.NowGroup_N == 4) {
				PlayerPrefs.SetInt ("save_week_money[3]_4", schedule_controll.save_week_money [3]);
			}
		}
	}
}
