/*
 * Runs one schedule job card. On Start it loads or computes this job's profit for the current
 * group and shows it with the fan bonus, localized labels and the solo idol's head sprite. The
 * profit is cached in PlayerPrefs under a key ending in IdolGroup.NowGroup_N, so a group reuses
 * the first non-zero amount it got. A click writes job code 34, the idol number and that profit
 * into the first empty slot of the four shared schedule_controll slots, then greys the button.
 * FixedUpdate turns the button back on only once all four slots read 0 again. Start must run
 * before any click, since it fills SoloIdol_N through SetIdolHead.
 */
using UnityEngine;
using UnityEngine.UI;

public class AwardCeremonyMC_s : MonoBehaviour {

    public Text title_text;  
    public Text get_text;  
    public Text choice_text;    
    public Text profit_text;
    public GameObject btn;
    public Text fan_text;  
    public Text fan_T_text; 
    public Text hp_T_text;

    /// <summary>
    /// This field is static, so every instance shares the amount and it outlives scene loads. Start
    /// overwrites it from PlayerPrefs only for groups 0 to 4; for any other group number it keeps
    /// whatever value it held before.
    /// </summary>
    public static int profit_N_AwardCeremonyMC_s;

    public Image Idol_head;

    /// <summary>
    /// Fan bonus percent, copied from schedule_controll.fan_buff in Start for display.
    /// </summary>
    public float fan_result;

    void Start() {
        // This call runs before any text_controll.data rows are read further down in Start.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // PlayerPrefs.GetInt returns 0 for a missing key, so a group with no cached profit reaches
        // the check below with 0.
        if (IdolGroup.NowGroup_N == 0) {
            profit_N_AwardCeremonyMC_s = PlayerPrefs.GetInt("profit_N_AwardCeremonyMC_s_0");
        }
        if (IdolGroup.NowGroup_N == 1) {
            profit_N_AwardCeremonyMC_s = PlayerPrefs.GetInt("profit_N_AwardCeremonyMC_s_1");
        }
        if (IdolGroup.NowGroup_N == 2) {
            profit_N_AwardCeremonyMC_s = PlayerPrefs.GetInt("profit_N_AwardCeremonyMC_s_2");
        }
        if (IdolGroup.NowGroup_N == 3) {
            profit_N_AwardCeremonyMC_s = PlayerPrefs.GetInt("profit_N_AwardCeremonyMC_s_3");
        }
        if (IdolGroup.NowGroup_N == 4) {
            profit_N_AwardCeremonyMC_s = PlayerPrefs.GetInt("profit_N_AwardCeremonyMC_s_4");
        }

        // Zero means nothing is cached yet, or a cached 0. profit_controll_1 is called and its
        // result is read from sche_profit_use. That result is then saved under the group's key so
        // later Starts reuse it instead of recomputing it.
        if (profit_N_AwardCeremonyMC_s == 0) {
            schedule_controll.profit_controll_1();
            profit_N_AwardCeremonyMC_s = schedule_controll.sche_profit_use;

            if (IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("profit_N_AwardCeremonyMC_s_0", profit_N_AwardCeremonyMC_s);
            }

            if (IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("profit_N_AwardCeremonyMC_s_1", profit_N_AwardCeremonyMC_s);
            }

            if (IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("profit_N_AwardCeremonyMC_s_2", profit_N_AwardCeremonyMC_s);
            }

            if (IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("profit_N_AwardCeremonyMC_s_3", profit_N_AwardCeremonyMC_s);
            }

            if (IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("profit_N_AwardCeremonyMC_s_4", profit_N_AwardCeremonyMC_s);
            }
        }

        // {0:n0} groups thousands with no decimals in the current culture; for example, 12345
        // shows as 12,345 followed by text_controll.G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_AwardCeremonyMC_s, text_controll.G_text);

        // fan_buff is read only after fan_buff_controll has run; a value of 12.5 would display as
        // +12.5%.
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;
        fan_T_text.text = string.Format("+{0}%", fan_result);

        // Each label takes one row of text_controll.data, in the column picked by
        // setting_controll.lang_int.
        title_text.text = string.Format("{0}", (string)text_controll.data[315][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", (string)text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);

        // Besides setting the sprite, this fills SoloIdol_N, which btn_choice later records in the
        // schedule.
        SetIdolHead();
    }

    /// <summary>
    /// Idol number for this solo job, parsed from the first entry of
    /// schedule_controll.IDolNumberslist.
    /// </summary>
    int SoloIdol_N;

    public void GetSoloIdolN() {
        // int.Parse throws if that entry is not a plain integer.
        SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
    }

    string BasicHairID;
    string NewHairID;
    string HairID;

    /// <summary>
    /// All three IDs are looked up with SoloIdol_N, so GetSoloIdolN must have run first;
    /// SetIdolHead keeps that order.
    /// </summary>
    public void CheckHairCloID() {
        HairID = PlayerPrefs.GetString("IdolHair" + SoloIdol_N);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
        NewHairID = PlayerPrefs.GetString("NewHair" + SoloIdol_N);
    }

    public void SetIdolHead() {
        GetSoloIdolN();
        CheckHairCloID();

        // While the current hair still equals the basic hair, the sprite comes from the Train_hair
        // folder under the basic ID. Otherwise it comes from Idol_Hair under NewHairID, not
        // HairID. Resources.Load yields null when no sprite exists at the path.
        if (BasicHairID == HairID) {
            Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        } else {
            Idol_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
    }

    /// <summary>
    /// This only ever enables the button, once all four slots are empty. It never disables it, so a
    /// greyed button stays off while any slot holds a job.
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
    /// Checks slots 0 to 3 in order and fills only the first one whose choice_N is 0. If all four
    /// are taken, the click does nothing but play the sound.
    /// </summary>
    public void btn_choice() {

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (schedule_controll.choice_N[0] == 0) {
            // The schedule marks this job with code 34 and the chosen idol in the slot it fills.
            schedule_controll.choice_N[0] = 34;
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            // Disabling the Button component and tinting it grey (130) makes it ignore clicks
            // until FixedUpdate re-enables it.
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            // The slot's money goes both into the static array and into PlayerPrefs under
            // save_week_money[slot]_group; for example, slot 0 in group 2 uses the key
            // save_week_money[0]_2.
            schedule_controll.save_week_money[0] = profit_N_AwardCeremonyMC_s;  //單獨存打工得到的錢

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
            // Same steps as slot 0, applied to slot 1 when slot 0 is already taken.
            schedule_controll.choice_N[1] = 34;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[1] = profit_N_AwardCeremonyMC_s;       //單獨存打工得到的錢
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
            // Reached only when slots 0 and 1 are both taken.
            schedule_controll.choice_N[2] = 34;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[2] = profit_N_AwardCeremonyMC_s;       //單獨存打工得到的錢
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
            // Last slot; once all four are filled, none of these branches runs.
            schedule_controll.choice_N[3] = 34;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[3] = profit_N_AwardCeremonyMC_s;       //單獨存打工得到的錢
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
