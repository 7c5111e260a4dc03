/*
 * Shows a second schedule option with the same flow as the other option card, but with code 6,
 * profit from profit_controll_1 and its own title row. Start reads this option's per-group profit
 * from PlayerPrefs, creates and saves one when the stored value is zero, and fills the localized
 * labels. btn_choice fills the first empty of the four choice_N slots, records profit and EXP_lv +
 * 1, greys out the button and saves the slot's money. For the first two slots it also drives the
 * tutorial while Tutorial_controll.Tutorial_N is 0. FixedUpdate re-enables the button once every
 * slot is cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class visible_radio : MonoBehaviour
{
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
  /// Stored as EXP_lv + 1 for the chosen slot, e.g. 0 becomes 1.
  /// </summary>
  public int EXP_lv;
  public float now_EXP;

  /// <summary>
  /// Static and shared by all instances; btn_choice copies whatever the last Start left here.
  /// </summary>
  public static int profit_N_visible_radio;

  void Start()
  {
    GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

    // The group index picks the key; any NowGroup_N other than 0–4 skips every branch and keeps
    // the old static value.
    if(IdolGroup.NowGroup_N == 0){
      profit_N_visible_radio = PlayerPrefs.GetInt("profit_N_visible_radio_0");
    }
    if(IdolGroup.NowGroup_N == 1){
      profit_N_visible_radio = PlayerPrefs.GetInt("profit_N_visible_radio_1");
    }
    if(IdolGroup.NowGroup_N == 2){
      profit_N_visible_radio = PlayerPrefs.GetInt("profit_N_visible_radio_2");
    }
    if(IdolGroup.NowGroup_N == 3){
      profit_N_visible_radio = PlayerPrefs.GetInt("profit_N_visible_radio_3");
    }
    if(IdolGroup.NowGroup_N == 4){
      profit_N_visible_radio = PlayerPrefs.GetInt("profit_N_visible_radio_4");
    }

    // A missing key reads as 0, so this creates the profit once through profit_controll_1 (result
    // in sche_profit_use) and stores it so later visits show the same amount.
    if(profit_N_visible_radio == 0){
      schedule_controll.profit_controll_1();
      profit_N_visible_radio = schedule_controll.sche_profit_use;
      if(IdolGroup.NowGroup_N == 0){
      PlayerPrefs.SetInt("profit_N_visible_radio_0",profit_N_visible_radio);
      }
      if(IdolGroup.NowGroup_N == 1){
      PlayerPrefs.SetInt("profit_N_visible_radio_1",profit_N_visible_radio);
      }
      if(IdolGroup.NowGroup_N == 2){
      PlayerPrefs.SetInt("profit_N_visible_radio_2",profit_N_visible_radio);
      }
      if(IdolGroup.NowGroup_N == 3){
      PlayerPrefs.SetInt("profit_N_visible_radio_3",profit_N_visible_radio);
      }
      if(IdolGroup.NowGroup_N == 4){
      PlayerPrefs.SetInt("profit_N_visible_radio_4",profit_N_visible_radio);
      }

    }

    // Prints the profit with thousands separators and no decimals, then the currency text G_text.
    profit_text.text = string.Format("{0:n0}{1}", profit_N_visible_radio, text_controll.G_text);

    // Title uses row 296 of the text table; the action and choice labels share rows 120 and 314
    // with the other option.
    title_text.text = string.Format("{0}", text_controll.data[296][setting_controll.lang_int]);
    get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
    choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
  }

  void FixedUpdate()
  {
    // All four slots must be 0 before the button is usable again; a partly filled week leaves it
    // grey.
    if(schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0){
      btn.GetComponent<Button>().enabled = true;
      btn.GetComponent<Image>().color = new Color32(255,255,255,255);
    }
  }

  /// <summary>
  /// Takes the lowest-numbered free slot. Tutorial hooks run only in the slot 0 and slot 1
  /// branches.
  /// </summary>
  public void btn_choice(){
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    if(schedule_controll.choice_N[0] == 0){
    // Code 6 identifies this option in the slot.
    schedule_controll.choice_N[0] = 6;
    btn.GetComponent<Button>().enabled = false;
    btn.GetComponent<Image>().color = new Color32(130,130,130,255);
    schedule_controll.save_week_money[0] = profit_N_visible_radio;
    schedule_controll.save_week_exp[0] = EXP_lv + 1;

    // Persists only the money, keyed by slot and group index; experience stays in memory.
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

    // During the tutorial, after the first pick, the arrow is moved to a fixed local position in
    // its parent.
    if(Tutorial_controll.Tutorial_N == 0){
      TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676,-326,0);
    }

    }else if(schedule_controll.choice_N[1] == 0){
    schedule_controll.choice_N[1] = 6;
    btn.GetComponent<Button>().enabled = false;
    btn.GetComponent<Image>().color = new Color32(130,130,130,255);
    schedule_controll.save_week_money[1] = profit_N_visible_radio;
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

    // Advances the tutorial only at step 61, through the object named "TUTORIAL(Clone)";
    // GameObject.Find returns null if no such object is active.
    if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 61){
      GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
    }
    }else if(schedule_controll.choice_N[2] == 0){
    // Used only once slots 0 and 1 are filled; this branch and the next do not touch the tutorial.
    schedule_controll.choice_N[2] = 6;
    btn.GetComponent<Button>().enabled = false;
    btn.GetComponent<Image>().color = new Color32(130,130,130,255);
    schedule_controll.save_week_money[2] = profit_N_visible_radio;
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
    // If slot 3 is also taken, no branch runs and only the sound plays.
    schedule_controll.choice_N[3] = 6;
    btn.GetComponent<Button>().enabled = false;
    btn.GetComponent<Image>().color = new Color32(130,130,130,255);
    schedule_controll.save_week_money[3] = profit_N_visible_radio;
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
