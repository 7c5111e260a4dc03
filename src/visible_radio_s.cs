/*
 * Shows a solo schedule option for one idol of the current group and places it into the first free
 * of four week slots in schedule_controll. The option displays the idol's head sprite, a per-group
 * profit and a fan bonus. Awake reads whether the week is already arranged and either draws the
 * idol or reloads the earlier pick, which has to happen before Start calls SetIdolHead. Start
 * loads or creates the profit, fetches the fan bonus and fills the localized labels. btn_choice
 * adds the fan bonus to the shared total and writes this option's code, idol and profit into a
 * slot; FixedUpdate re-enables the button once every slot is clear.
 */
using System.Xml.XPath;
using UnityEngine;
using UnityEngine.UI;

public class visible_radio_s : MonoBehaviour {
    public Text title_text;
    public Text get_text;
    public Text choice_text;
    public Text profit_text;
    public GameObject btn;
    public Text fan_text,fan_T_text,hp_T_text;

    /// <summary>
    /// Static profit shared across instances; when NowGroup_N is outside 0 to 4 no key is read and
    /// the previous value stays.
    /// </summary>
    public static int profit_N_visible_radio_s;
    /// <summary>
    /// Percentage copied from schedule_controll.fan_buff in Start and added to the shared total on
    /// each placement.
    /// </summary>
    public float fan_result;
    public Image Idol_head;
    private int ScheMade;//行程是否被安排
    public int SoloIdol_N;//被選中的偶像號碼
    //問cloID
    private string BasicHairID;
    private string NewHairID;
    private string HairID;
    /// <summary>
    /// Index into IDolNumberslist; as a field it keeps its last value when no count branch sets it.
    /// </summary>
    private int i;

    public void Awake() {
        // Nonzero means this group's week is already arranged, which makes GetSoloIdolN reuse the
        // stored idol instead of drawing a new one.
        ScheMade = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);
        // Done in Awake so SoloIdol_N is set before Start builds the head sprite from it.
        GetSoloIdolN();
    }

    // Use this for initialization
    void Start() {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();//修改說明文字
        if (IdolGroup.NowGroup_N == 0) { profit_N_visible_radio_s = PlayerPrefs.GetInt("profit_N_visible_radio_s_0"); }
        if (IdolGroup.NowGroup_N == 1) { profit_N_visible_radio_s = PlayerPrefs.GetInt("profit_N_visible_radio_s_1"); }
        if (IdolGroup.NowGroup_N == 2) { profit_N_visible_radio_s = PlayerPrefs.GetInt("profit_N_visible_radio_s_2"); }
        if (IdolGroup.NowGroup_N == 3) { profit_N_visible_radio_s = PlayerPrefs.GetInt("profit_N_visible_radio_s_3"); }
        if (IdolGroup.NowGroup_N == 4) { profit_N_visible_radio_s = PlayerPrefs.GetInt("profit_N_visible_radio_s_4"); }

        // A stored 0 is the same as no key, so a new profit is generated and saved; a nonzero
        // value is reused on later visits.
        if (profit_N_visible_radio_s == 0) {
            schedule_controll.profit_controll_1();
            profit_N_visible_radio_s = schedule_controll.sche_profit_use;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("profit_N_visible_radio_s_0", profit_N_visible_radio_s); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("profit_N_visible_radio_s_1", profit_N_visible_radio_s); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("profit_N_visible_radio_s_2", profit_N_visible_radio_s); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("profit_N_visible_radio_s_3", profit_N_visible_radio_s); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("profit_N_visible_radio_s_4", profit_N_visible_radio_s); }
        }
        profit_text.text = string.Format("{0:n0}{1}", profit_N_visible_radio_s, text_controll.G_text);

        // fan_buff_controll fills schedule_controll.fan_buff, so it must be called before that
        // value is read.
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;
        // Shown with a plus sign and percent, e.g. 12.5 gives +12.5%.
        fan_T_text.text = string.Format("+{0}%", fan_result);

        title_text.text = string.Format("{0}", (string)text_controll.data[296][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", (string)text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        // Relies on SoloIdol_N, which Awake has already set.
        SetIdolHead();
    }


    //抓偶像的ID
    public void GetSoloIdolN() {
        if (ScheMade == 0) {//當行程未被安排,這邊倒過來看LIST就可以知道為什麼了
            // The rank decides how many list entries may be drawn: F and D always take entry 0, C
            // and B draw from the first two once there are at least two, and A, S, SS and P draw
            // from the first three once there are at least three, so four members still give only
            // indexes 0 to 2.
            if (schedule_controll.GroupRank_str == "F"
                ) {//F團        
                // Entries are strings parsed to ints; an empty list makes this index throw, so the
                // list needs at least one numeric entry.
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }
            if (schedule_controll.GroupRank_str == "D"
                ) {//D團        
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }
            if (schedule_controll.GroupRank_str == "C"
                ) {//C團    
                if (schedule_controll.IDolNumberslist.Count == 1) {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2) {
                    // Random.Range with ints excludes the upper bound, so this yields 0 or 1.
                    i = Random.Range(0, 2);//有兩名時從兩人抽選一位
                }
                if (schedule_controll.IDolNumberslist.Count >= 3) {
                    // Still only 0 or 1, so at this rank the third and later members are never
                    // drawn.
                    i = Random.Range(0, 2);//或是人數有三人時從兩人抽選一位
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "B"
                ) {//B團    
                if (schedule_controll.IDolNumberslist.Count == 1) {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2) {
                    i = Random.Range(0, 2);//有兩名時從兩人抽選一位
                }
                if (schedule_controll.IDolNumberslist.Count >= 3) {
                    i = Random.Range(0, 2);//或是人數有三人時從兩人抽選一位
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "A"
                ) {//A團
                if (schedule_controll.IDolNumberslist.Count == 1) {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2) {
                    i = Random.Range(0, 2);//有兩名時從兩人抽選一位
                }
                if (schedule_controll.IDolNumberslist.Count >= 3) {
                    // The range 0 to 3 with the upper bound excluded gives 0, 1 or 2.
                    i = Random.Range(0, 3);//或是人數有三人時從三人抽選一位
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "S"
                ) {//S團   
                if (schedule_controll.IDolNumberslist.Count == 1) {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2) {
                    i = Random.Range(0, 2);//有兩名時從兩人抽選一位
                }
                if (schedule_controll.IDolNumberslist.Count >= 3) {
                    i = Random.Range(0, 3);//或是人數有三人時從三人抽選一位
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "SS"
                ) {//SS團    
                if (schedule_controll.IDolNumberslist.Count == 1) {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2) {
                    i = Random.Range(0, 2);//有兩名時從兩人抽選一位
                }
                if (schedule_controll.IDolNumberslist.Count >= 3) {
                    i = Random.Range(0, 3);//或是人數有三人時從三人抽選一位
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "P"
                ) {//P團    
                if (schedule_controll.IDolNumberslist.Count == 1) {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2) {
                    i = Random.Range(0, 2);//有兩名時從兩人抽選一位
                }
                if (schedule_controll.IDolNumberslist.Count >= 3) {
                    i = Random.Range(0, 3);//或是人數有三人時從三人抽選一位
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            // The pick is saved per group so that the same idol is reloaded once the week is
            // arranged; a rank matching none of the branches saves SoloIdol_N unchanged.
            PlayerPrefs.SetInt("Solo_visible_radio_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
        } else {
            SoloIdol_N = PlayerPrefs.GetInt("Solo_visible_radio_Numbers_" + IdolGroup.NowGroup_N);//否則紀錄已替換過的值
        }

    }

    //偶像的頭部資源
    public void CheckHairCloID() {
        // Three hair IDs per idol: the current one saved under IdolHair, the starting one from
        // MainPlayerprefs.BCD_Basic_Hair, and the one saved under NewHair.
        HairID = PlayerPrefs.GetString("IdolHair" + SoloIdol_N);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
        NewHairID = PlayerPrefs.GetString("NewHair" + SoloIdol_N);
    }

    public void SetIdolHead() {
        CheckHairCloID();
        if (BasicHairID == HairID)//如果初始頭髮 = 現在頭髮
        {
            // An unchanged hairstyle loads the basic ID's _b sprite from the Train_hair folder;
            // Resources.Load yields null if no sprite exists at that path.
            Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        } else {
            // Any other current hair loads by NewHairID from the Idol_Hair folder; HairID itself
            // is used only for the comparison.
            Idol_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
    }

    void FixedUpdate() {
        // Only enables: after a press the button stays grey until all four slots read 0 again.
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0) {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }


    public void btn_choice() {
        // The sound plays on every press, whether or not a slot is free.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Added before the slot check, only when at least one slot is free.
        if (schedule_controll.choice_N[0] == 0 || schedule_controll.choice_N[1] == 0 || schedule_controll.choice_N[2] == 0 || schedule_controll.choice_N[3] == 0) {
            // Each press that finds a free slot adds fan_result once, so the total grows per
            // placement, e.g. two placements at 10 add 20.
            schedule_controll.total_fan_buff += fan_result;
        }
        if (schedule_controll.choice_N[0] == 0) {
            // 24 is the code this option leaves in the slot, and choice_N_Idol_N records which
            // idol the slot belongs to.
            schedule_controll.choice_N[0] = 24;
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            // Only money is recorded for the slot; save_week_exp is not touched by this option.
            schedule_controll.save_week_money[0] = profit_N_visible_radio_s;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]); }

        }
        else if (schedule_controll.choice_N[1] == 0) {
            schedule_controll.choice_N[1] = 24;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_visible_radio_s;
            // Appending the group number gives the same key as the per-group branches for groups 0
            // to 4, and also writes a key for any other group number.
            PlayerPrefs.SetInt("save_week_money[1]_" + IdolGroup.NowGroup_N, schedule_controll.save_week_money[1]);

        }
        else if (schedule_controll.choice_N[2] == 0) {
            schedule_controll.choice_N[2] = 24;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_visible_radio_s;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]); }
            // During the tutorial, filling slot 2 with this option moves the tutorial arrow to a
            // fixed spot.
            if (Tutorial_controll.Tutorial_N == 0) {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676, -326, 0);

            }
        }
        else if (schedule_controll.choice_N[3] == 0) {
            schedule_controll.choice_N[3] = 24;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_visible_radio_s;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]); }
            // The tutorial advances only if it is waiting at step 63 when slot 3 is filled.
            if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 63) {
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            }
        }

    }
}
