/*
 * Drives a schedule-choice panel that offers one idol a solo slot: on load it fixes which idol is
 * shown, restores or computes a per-group profit figure, and fills localized labels and the idol's
 * hair sprite. Awake must run before Start because the idol pick in GetSoloIdolN depends on the
 * Sche_Made flag read first, and SetIdolHead needs that pick. State is shared through static
 * members of schedule_controll, IdolGroup and text_controll, and through PlayerPrefs keys ending
 * in the group number. Pressing the button writes code 26 into the first free of four schedule
 * slots, and FixedUpdate re-enables the button once all four slots are back to zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using DG.Tweening;

public class Radio_s : MonoBehaviour {
	public UnityEngine.UI.Text title_text;
	public UnityEngine.UI.Text get_text;
	public UnityEngine.UI.Text choice_text;
	public UnityEngine.UI.Text profit_text;
	public GameObject btn;
	public UnityEngine.UI.Text fan_text;
	public UnityEngine.UI.Text fan_T_text;
	public UnityEngine.UI.Text hp_T_text;
	/// <summary>
	/// Static, so the value outlives this component and is shared by every instance; Start reloads
	/// it from the group's PlayerPrefs key each time.
	/// </summary>
	public static int profit_N_Radio_s;
	public Image Idol_head;
	/// <summary>
	/// Copy of schedule_controll.fan_buff taken in Start and shown as a percentage bonus.
	/// </summary>
	public float fan_result;
	/// <summary>
	/// Nonzero once the group's schedule has been made; the stored idol is then reused instead of
	/// drawing a new one.
	/// </summary>
	private int ScheMade;
	private int SoloIdol_N;
	private string BasicHairID;
	private string NewHairID;
	private string HairID;
	/// <summary>
	/// Index into IDolNumberslist, kept as a field so its value carries over between calls.
	/// </summary>
	private int i;

	public void Awake() {
		// The key is per group, so each group keeps its own flag; a missing key reads as 0.
		ScheMade = PlayerPrefs.GetInt ("Sche_Made_" + IdolGroup.NowGroup_N);
		// Runs in Awake so SoloIdol_N is settled before Start calls SetIdolHead.
		GetSoloIdolN ();
	}
	void Start(){
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();
		// Only groups 0 to 4 have keys; for any other group number the static keeps its previous
		// value.
		if (IdolGroup.NowGroup_N == 0) {
			profit_N_Radio_s = PlayerPrefs.GetInt ("profit_N_Radio_s_0");
		}
		if (IdolGroup.NowGroup_N == 1) {
			profit_N_Radio_s = PlayerPrefs.GetInt ("profit_N_Radio_s_1");
		}
		if (IdolGroup.NowGroup_N == 2) {
			profit_N_Radio_s = PlayerPrefs.GetInt ("profit_N_Radio_s_2");
		}
		if (IdolGroup.NowGroup_N == 3) {
			profit_N_Radio_s = PlayerPrefs.GetInt ("profit_N_Radio_s_3");
		}
		if (IdolGroup.NowGroup_N == 4) {
			profit_N_Radio_s = PlayerPrefs.GetInt ("profit_N_Radio_s_4");
		}
		// Zero means no stored profit yet, since a missing key reads as 0, so a new figure is
		// taken from schedule_controll and saved, keeping it stable across reloads of this panel.
		if (profit_N_Radio_s == 0) {
			schedule_controll.profit_controll_1 ();
			profit_N_Radio_s = schedule_controll.sche_profit_use;

			if (IdolGroup.NowGroup_N == 0) {
				PlayerPrefs.SetInt ("profit_N_Radio_s_0",profit_N_Radio_s);
			}
			if (IdolGroup.NowGroup_N == 1) {
				PlayerPrefs.SetInt ("profit_N_Radio_s_1",profit_N_Radio_s);
			}
			if (IdolGroup.NowGroup_N == 2) {
				PlayerPrefs.SetInt ("profit_N_Radio_s_2",profit_N_Radio_s);
			}
			if (IdolGroup.NowGroup_N == 3) {
				PlayerPrefs.SetInt ("profit_N_Radio_s_3",profit_N_Radio_s);
			}
			if (IdolGroup.NowGroup_N == 4) {
				PlayerPrefs.SetInt ("profit_N_Radio_s_4",profit_N_Radio_s);
			}
		}
		// n0 adds group separators and no decimals, e.g. 12345 becomes 12,345 under an English
		// culture, followed by the currency text.
		profit_text.text = string.Format ("{0:n0}{1}", profit_N_Radio_s, text_controll.G_text);
		// fan_buff_controll must run first so fan_buff is current; e.g. a buff of 15 shows as
		// +15%.
		schedule_controll.fan_buff_controll ();
		fan_result = schedule_controll.fan_buff;
		fan_T_text.text = string.Format ("+{0}%", fan_result);
		// Labels come from the text table, indexed by string id and then by the language index in
		// setting_controll.
		title_text.text = string.Format ("{0}", text_controll.data [295] [setting_controll.lang_int]);
		get_text.text = string.Format ("{0}", text_controll.data [120] [setting_controll.lang_int]);
		choice_text.text = string.Format ("{0}", text_controll.data [314] [setting_controll.lang_int]);
		fan_text.text = string.Format ("{0}", text_controll.data [131] [setting_controll.lang_int]);        
		SetIdolHead ();
	}

	/// <summary>
	/// Chooses which idol gets the solo slot. A fresh draw happens only while the schedule flag is
	/// 0; the result is saved under Solo_Radio_Numbers_ plus the group, and later loads read it
	/// back so the choice holds.
	/// </summary>
	public void GetSoloIdolN(){
		if (ScheMade == 0) {
			// Ranks F and D always take the first listed idol.
			if (schedule_controll.GroupRank_str == "F") {
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist [0]);
			}
			if (schedule_controll.GroupRank_str == "D") {
				SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist [0]);
			}
			// Ranks C and B pick between the first two idols; Random.Range with int bounds
			// excludes the upper bound, so Range(0, 2) yields 0 or 1 even when three or more idols
			// exist.
			if (schedule_controll.GroupRank_str == "C") {
				if (schedule_controll.IDolNumberslist.Count == 1) {
					i = 0;
				}
				if (schedule_controll.IDolNumberslist.Count == 2) {
					i = UnityEngine.Random.Range (0, 2);
				}
				if (schedule_controll.IDolNumberslist.Count >= 3) {
					i = UnityEngine.Random.Range (0, 2);
				}
				SoloIdol_N = int.Parse (schedule_controll.IDolNumberslist [i]);
			}
			if (schedule_controll.GroupRank_str == "B") {
				if (schedule_controll.IDolNumberslist.Count == 1) {
					i = 0;
				}
				if (schedule_controll.IDolNumberslist.Count == 2) {
					i = UnityEngine.Random.Range (0, 2);
				}
				if (schedule_controll.IDolNumberslist.Count >= 3) {
					i = UnityEngine.Random.Range (0, 2);
				}
				SoloIdol_N = int.Parse (schedule_controll.IDolNumberslist [i]);
			}
			// Ranks A, S, SS and P widen the pool to the first three idols when at least three are
			// listed, since Range(0, 3) gives 0, 1 or 2.
			if (schedule_controll.GroupRank_str == "A") {
				if (schedule_controll.IDolNumberslist.Count == 1) {
					i = 0;
				}
				if (schedule_controll.IDolNumberslist.Count == 2) {
					i = UnityEngine.Random.Range (0, 2);
				}
				if (schedule_controll.IDolNumberslist.Count >= 3) {
					i = UnityEngine.Random.Range (0, 3);
				}
				SoloIdol_N = int.Parse (schedule_controll.IDolNumberslist [i]);
			}
			if (schedule_controll.GroupRank_str == "S") {
				if (schedule_controll.IDolNumberslist.Count == 1) {
					i = 0;
				}
				if (schedule_controll.IDolNumberslist.Count == 2) {
					i = UnityEngine.Random.Range (0, 2);
				}
				if (schedule_controll.IDolNumberslist.Count >= 3) {
					i = UnityEngine.Random.Range (0, 3);
				}
				SoloIdol_N = int.Parse (schedule_controll.IDolNumberslist [i]);
			}
			if (schedule_controll.GroupRank_str == "SS") {
				if (schedule_controll.IDolNumberslist.Count == 1) {
					i = 0;
				}
				if (schedule_controll.IDolNumberslist.Count == 2) {
					i = UnityEngine.Random.Range (0, 2);
				}
				if (schedule_controll.IDolNumberslist.Count >= 3) {
					i = UnityEngine.Random.Range (0, 3);
				}
				SoloIdol_N = int.Parse (schedule_controll.IDolNumberslist [i]);
			}
			if (schedule_controll.GroupRank_str == "P") {
				if (schedule_controll.IDolNumberslist.Count == 1) {
					i = 0;
				}
				if (schedule_controll.IDolNumberslist.Count == 2) {
					i = UnityEngine.Random.Range (0, 2);
				}
				if (schedule_controll.IDolNumberslist.Count >= 3) {
					i = UnityEngine.Random.Range (0, 3);
				}
				SoloIdol_N = int.Parse (schedule_controll.IDolNumberslist [i]);
			}
			// Saved even when no rank matched; in that case SoloIdol_N keeps its current value,
			// which is 0 on a fresh component.
			PlayerPrefs.SetInt ("Solo_Radio_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
		} else {
			SoloIdol_N = PlayerPrefs.GetInt ("Solo_Radio_Numbers_" + IdolGroup.NowGroup_N);
		}
	}
	/// <summary>
	/// Loads the idol's current hair id, its default from MainPlayerprefs.BCD_Basic_Hair, and the
	/// id stored under NewHair; SoloIdol_N must already be set.
	/// </summary>
	public void CheckHairCloID(){
		HairID = PlayerPrefs.GetString ("IdolHair" + SoloIdol_N);
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [SoloIdol_N];
		NewHairID = PlayerPrefs.GetString ("NewHair" + SoloIdol_N);
	}
	public void SetIdolHead(){
		CheckHairCloID ();
		// Default hair uses the trainee sprite folder with the basic id, and any other hair uses
		// the idol folder with the NewHair id. Both paths append _b, and the sprite must sit under
		// a Resources folder.
		if (BasicHairID == HairID) {
			Idol_head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b");

		} else {
			Idol_head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID + "_b");
		}
	}
	void FixedUpdate(){
		// Only re-enables and un-greys the button; greying happens in btn_choice when a slot is
		// taken.
		if (schedule_controll.choice_N [0] == 0 && schedule_controll.choice_N [1] == 0 && schedule_controll.choice_N [2] == 0 && schedule_controll.choice_N [3] == 0) {
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = true;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (255, 255, 255, 255);
		}
	}
	/// <summary>
	/// Click handler that fills the first of the four slots still at 0 with 26, tags it with this
	/// idol, greys and disables the button, and records the profit as that slot's weekly money.
	/// When every slot is taken, only the click sound plays.
	/// </summary>
	public void btn_choice(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		if (schedule_controll.choice_N [0] == 0) {
			schedule_controll.choice_N [0] = 26;
			schedule_controll.choice_N_Idol_N [0] = SoloIdol_N;
			//團員人員使用陣列
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (130,130,130,255);
			// Money goes into the static array and under a PlayerPrefs key naming slot and group,
			// e.g. slot 0 in group 2 uses save_week_money[0]_2.
			schedule_controll.save_week_money[0] = profit_N_Radio_s;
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
			// Same steps for the second slot; the else-if chain means one click fills at most one
			// slot.
			schedule_controll.choice_N [1] = 26;
			schedule_controll.choice_N_Idol_N [1] = SoloIdol_N;
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[1] = profit_N_Radio_s;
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
			schedule_controll.choice_N [2] = 26;
			schedule_controll.choice_N_Idol_N [2] = SoloIdol_N;
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[2] = profit_N_Radio_s;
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
			schedule_controll.choice_N [3] = 26;
			schedule_controll.choice_N_Idol_N [3] = SoloIdol_N;
			btn.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			btn.GetComponent<UnityEngine.UI.Image> ().color = new Color32 (130,130,130,255);
			schedule_controll.save_week_money[3] = profit_N_Radio_s;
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
