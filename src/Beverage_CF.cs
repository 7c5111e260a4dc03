/*
 * Runs a schedule job card that loads or computes this job's profit for the current group, caches
 * it in PlayerPrefs with a group suffix, and shows it with localized labels. A click plays a
 * sound, then writes job code 11, the profit and an experience level into the first empty slot of
 * the four shared schedule_controll slots and greys the button. FixedUpdate enables the button
 * again once every slot reads 0. The static profit field and the choice and money arrays are
 * shared with every other card that uses schedule_controll.
 */
using UnityEngine;
using UnityEngine.UI;

public class Beverage_CF : MonoBehaviour {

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
    /// Experience level, set from outside this class; btn_choice stores EXP_lv + 1 per slot, so a
    /// value of 2 is recorded as 3.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;

    /// <summary>
    /// This field is static, so every instance shares it. Start reloads it only for groups 0 to 4;
    /// any other group keeps the previous value.
    /// </summary>
    public static int profit_N_Beverage_CF;

    void Start() {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // A missing PlayerPrefs key reads as 0, which routes to the computation below.
        if (IdolGroup.NowGroup_N == 0) {
            profit_N_Beverage_CF = PlayerPrefs.GetInt("profit_N_Beverage_CF_0");
        }      
        if (IdolGroup.NowGroup_N == 1) {
            profit_N_Beverage_CF = PlayerPrefs.GetInt("profit_N_Beverage_CF_1");
        }      
        if (IdolGroup.NowGroup_N == 2) {
            profit_N_Beverage_CF = PlayerPrefs.GetInt("profit_N_Beverage_CF_2");
        }      
        if (IdolGroup.NowGroup_N == 3) {
            profit_N_Beverage_CF = PlayerPrefs.GetInt("profit_N_Beverage_CF_3");
        }      
        if (IdolGroup.NowGroup_N == 4) {
            profit_N_Beverage_CF = PlayerPrefs.GetInt("profit_N_Beverage_CF_4");
        }

        // Computes with profit_controll_2 and stores the result from sche_profit_use under this
        // group's key. The amount is therefore reused on later Starts for as long as it stays
        // non-zero.
        if (profit_N_Beverage_CF == 0) {
            schedule_controll.profit_controll_2();
            profit_N_Beverage_CF = schedule_controll.sche_profit_use;

            if (IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("profit_N_Beverage_CF_0", profit_N_Beverage_CF);
            }      
            if (IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("profit_N_Beverage_CF_1", profit_N_Beverage_CF);
            }      
            if (IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("profit_N_Beverage_CF_2", profit_N_Beverage_CF);
            }      
            if (IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("profit_N_Beverage_CF_3", profit_N_Beverage_CF);
            }      
            if (IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("profit_N_Beverage_CF_4", profit_N_Beverage_CF);
            }
        }

        // With the n0 format, 4500 shows as 4,500 in the current culture's separators, followed by
        // G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Beverage_CF, text_controll.G_text);
        
        // Row 302 holds this card's title; rows 120 and 314 are the same get and choice labels the
        // award card reads.
        title_text.text = string.Format("{0}", (string)text_controll.data[302][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", (string)text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
    }

    /// <summary>
    /// Only turns the button back on, when all four slots are 0; it never turns it off.
    /// </summary>
    void FixedUpdate() {
        if (schedule_controll.choice_N[0] == 0 &&
            schedule_controll.choice_N[1] == 0 &&
            schedule_controll.choice_N[2] == 0 &&
            schedule_controll.choice_N[3] == 0) {

            // 啟用按鈕
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Fills only the first empty slot from 0 to 3. Unlike the award card, it records no idol
    /// number in choice_N_Idol_N.
    /// </summary>
    public void btn_choice() {

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (schedule_controll.choice_N[0] == 0) {
            // Code 11 marks this job in the slot.
            schedule_controll.choice_N[0] = 11;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[0] = profit_N_Beverage_CF;  //單獨存打工得到的錢
            // The experience level stays in the static save_week_exp array; only the money is
            // written to PlayerPrefs below.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;  //單獨存要經驗值的lv

            // The key is save_week_money[slot]_group; for example, group 4 writes
            // save_week_money[0]_4. Group numbers outside 0 to 4 write nothing.
            if (IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]); //存檔0位置的錢
            }   
            if (IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]); //存檔0位置的錢
            }   
            if (IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]); //存檔0位置的錢
            }   
            if (IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]); //存檔0位置的錢
            }   
            if (IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]); //存檔0位置的錢
            }
        }
        else if (schedule_controll.choice_N[1] == 0) {
            // Slot 1 is used when slot 0 already holds a job.
            schedule_controll.choice_N[1] = 11;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[1] = profit_N_Beverage_CF;       //單獨存打工得到的錢
            schedule_controll.save_week_exp[1] = EXP_lv + 1;  //單獨存要經驗值的lv
            if (IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]); //存檔1位置的錢
            }     
            if (IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]); //存檔1位置的錢
            }     
            if (IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]); //存檔1位置的錢
            }     
            if (IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]); //存檔1位置的錢
            }     
            if (IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]); //存檔1位置的錢
            }
        }
        else if (schedule_controll.choice_N[2] == 0) {
            // Slot 2 is reached only when slots 0 and 1 are both taken.
            schedule_controll.choice_N[2] = 11;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[2] = profit_N_Beverage_CF;       //單獨存打工得到的錢
            schedule_controll.save_week_exp[2] = EXP_lv + 1;  //單獨存要經驗值的lv
            if (IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]); //存檔2位置的錢
            }      
            if (IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]); //存檔2位置的錢
            }      
            if (IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]); //存檔2位置的錢
            }      
            if (IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]); //存檔2位置的錢
            }      
            if (IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]); //存檔2位置的錢
            }
        }
        else if (schedule_controll.choice_N[3] == 0) {
            // Slot 3 is the last one; with all four filled, the click changes nothing.
            schedule_controll.choice_N[3] = 11;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[3] = profit_N_Beverage_CF;       //單獨存打工得到的錢
            schedule_controll.save_week_exp[3] = EXP_lv + 1;  //單獨存要經驗值的lv
            if (IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]); //存檔3位置的錢
            }      
            if (IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]); //存檔3位置的錢
            }      
            if (IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]); //存檔3位置的錢
            }      
            if (IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]); //存檔3位置的錢
            }      
            if (IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]); //存檔3位置的錢
            }
        }
    }
}
