/*
 * Shows one selectable schedule option and lets the player place it into the week's schedule. On
 * Start it loads this option's profit for the current idol group (0–4) from PlayerPrefs, creates
 * and saves a profit through schedule_controll.profit_controll_2 when the stored value is zero,
 * and fills the labels from the localized text table. btn_choice writes code 19 into the first
 * empty of four slots in the static schedule_controll.choice_N, records profit and EXP_lv + 1 for
 * that slot, greys out the button and saves the slot's money. FixedUpdate turns the button back on
 * once all four slots are zero again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class University_S : MonoBehaviour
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
  /// Recorded as EXP_lv + 1 in the chosen slot's save_week_exp entry, so a level of 2 stores 3.
  /// </summary>
  public int EXP_lv;
  public float now_EXP;

  /// <summary>
  /// Static, so every instance shares it and it keeps the value from the last Start, including
  /// across a group switch that matches no branch below.
  /// </summary>
  public static int profit_N_University_S;

  void Start()
  {
    GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

    // The key suffix is the group index, so each group keeps its own profit. A NowGroup_N outside
    // 0–4 matches no branch and leaves the previous value.
    if(IdolGroup.NowGroup_N == 0){
      profit_N_University_S = PlayerPrefs.GetInt("profit_N_University_S_0");
    }
    if(IdolGroup.NowGroup_N == 1){
      profit_N_University_S = PlayerPrefs.GetInt("profit_N_University_S_1");
    }
    if(IdolGroup.NowGroup_N == 2){
      profit_N_University_S = PlayerPrefs.GetInt("profit_N_University_S_2");
    }
    if(IdolGroup.NowGroup_N == 3){
      profit_N_University_S = PlayerPrefs.GetInt("profit_N_University_S_3");
    }
    if(IdolGroup.NowGroup_N == 4){
      profit_N_University_S = PlayerPrefs.GetInt("profit_N_University_S_4");
    }

    // GetInt gives 0 for a missing key, so a first visit gets a profit from profit_controll_2,
    // read back from sche_profit_use, and saved under the group's key. A generated 0 would be
    // generated again on the next Start.
    if(profit_N_University_S == 0){
      schedule_controll.profit_controll_2();
      profit_N_University_S = schedule_controll.sche_profit_use;
      if(IdolGroup.NowGroup_N == 0){
      PlayerPrefs.SetInt("profit_N_University_S_0",profit_N_University_S);
      }
      if(IdolGroup.NowGroup_N == 1){
      PlayerPrefs.SetInt("profit_N_University_S_1",profit_N_University_S);
      }
      if(IdolGroup.NowGroup_N == 2){
      PlayerPrefs.SetInt("profit_N_University_S_2",profit_N_University_S);
      }
      if(IdolGroup.NowGroup_N == 3){
      PlayerPrefs.SetInt("profit_N_University_S_3",profit_N_University_S);
      }
      if(IdolGroup.NowGroup_N == 4){
      PlayerPrefs.SetInt("profit_N_University_S_4",profit_N_University_S);
      }

    }

    // {0:n0} adds group separators and no decimals, so 12500 shows as "12,500" (culture
    // dependent), followed by G_text.
    profit_text.text = string.Format("{0:n0}{1}", profit_N_University_S, text_controll.G_text);

    // Rows of text_controll.data are phrases and lang_int picks the language column.
    title_text.text = string.Format("{0}", text_controll.data[312][setting_controll.lang_int]);
    get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
    choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
  }

  void FixedUpdate()
  {
    // Only re-enables the button; disabling happens in btn_choice, so the button stays grey while
    // any slot is filled.
    if(schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0){
      btn.GetComponent<Button>().enabled = true;
      btn.GetComponent<Image>().color = new Color32(255,255,255,255);
    }
  }

  /// <summary>
  /// Slots fill in order 0 to 3, and only the first slot whose value is 0 is taken. The sound plays
  /// even when nothing is free.
  /// </summary>
  public void btn_choice(){
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    if(schedule_controll.choice_N[0] == 0){
    // 19 is the code this option leaves in the slot; other options write their own codes.
    schedule_controll.choice_N[0] = 19;
    btn.GetComponent<Button>().enabled = false;
    btn.GetComponent<Image>().color = new Color32(130,130,130,255);
    // Money and experience go to the same index as the chosen slot so they stay paired with
    // choice_N.
    schedule_controll.save_week_money[0] = profit_N_University_S;
    schedule_controll.save_week_exp[0] = EXP_lv + 1;

    // Only the money is written to PlayerPrefs, under a key made of the slot index and the group
    // index; save_week_exp is held only in the static array.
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
    // Reached only when slot 0 is already non-zero.
    schedule_controll.choice_N[1] = 19;
    btn.GetComponent<Button>().enabled = false;
    btn.GetComponent<Image>().color = new Color32(130,130,130,255);
    schedule_controll.save_week_money[1] = profit_N_University_S;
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
    schedule_controll.choice_N[2] = 19;
    btn.GetComponent<Button>().enabled = false;
    btn.GetComponent<Image>().color = new Color32(130,130,130,255);
    schedule_controll.save_week_money[2] = profit_N_University_S;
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
    // When all four slots are taken, no branch runs and the button keeps its current state.
    schedule_controll.choice_N[3] = 19;
    btn.GetComponent<Button>().enabled = false;
    btn.GetComponent<Image>().color = new Color32(130,130,130,255);
    schedule_controll.save_week_money[3] = profit_N_University_S;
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
