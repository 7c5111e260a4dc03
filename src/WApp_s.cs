/*
 * Runs one schedule job card in Unity. On load it picks a solo idol for the current group and
 * restores or computes a profit figure, saving both in PlayerPrefs under keys that end with
 * IdolGroup.NowGroup_N, so a reopened card shows the same idol and profit. Start fills the
 * localized labels, profit, fan bonus and the idol's hair sprite; SetIdolHead there relies on
 * SoloIdol_N, which Awake has already set. Pressing the button makes btn_choice write this job
 * into the first free of four shared schedule_controll slots, store its profit for that slot and
 * grey the button. FixedUpdate turns the button back on once all four slots read zero.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class WApp_s : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one value; Start reloads it from the current group's key
    /// each time a card starts.
    /// </summary>
    public static int profit_N_wapp_s;
    /// <summary>
    /// Percentage copied from schedule_controll.fan_buff; shown as "+N%" and added to
    /// total_fan_buff when the job is chosen.
    /// </summary>
    public float fan_result;

    public Text title_text;
    public Text get_text;
    public Text choice_text;
    public Text profit_text;
    public GameObject btn;

    public Text fan_text;
    public Text fan_T_text;
    public Text hp_T_text;

    public UnityEngine.UI.Image Idol_Head;

    /// <summary>
    /// Zero means pick a new idol and save it; any other value means restore the saved idol.
    /// </summary>
    private int ScheMade;
    public int SoloIdol_N;

    public string BasicHairID;
    public string NewHairID;
    private string HairID;

    private int i;

    public void Awake()
    {
        // GetInt returns 0 for a missing key, so a group with no saved flag takes the pick-new
        // path.
        ScheMade = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);

        GetSoloIdolN();
    }

    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // A stored zero, including a missing key, counts as no profit yet: profit_controll_1
        // computes it and it is saved, so later loads reuse the same number.
        profit_N_wapp_s = PlayerPrefs.GetInt("profit_N_wapp_s_" + IdolGroup.NowGroup_N);
        if (profit_N_wapp_s == 0)
        {
            schedule_controll.profit_controll_1();
            profit_N_wapp_s = schedule_controll.sche_profit_use;
            PlayerPrefs.SetInt("profit_N_wapp_s_" + IdolGroup.NowGroup_N, profit_N_wapp_s);
        }

        // "{0:n0}" adds group separators and no decimals, e.g. 12500 becomes "12,500" in an
        // English culture, followed by the G_text suffix.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_wapp_s, text_controll.G_text);

        // fan_buff_controll must run first, since fan_buff is read straight after it.
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;
        fan_T_text.text = string.Format("+{0}%", fan_result);


        // Each label takes a fixed row of text_controll.data and the column for the current
        // language.
        title_text.text = string.Format("{0}", text_controll.data[308][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]);

        SetIdolHead();
    }

    /// <summary>
    /// Picks among the first entries of IDolNumberslist by group rank; the entries are strings
    /// converted with int.Parse. F and D always take entry 0. C and B choose from at most the first
    /// two, and A, S, SS and P from at most the first three. The result is saved under a per-group
    /// key.
    /// </summary>
    public void GetSoloIdolN()
    {
        if (ScheMade == 0) { 
            if (schedule_controll.GroupRank_str == "F")
            {
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }

            if (schedule_controll.GroupRank_str == "D")
            {
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }

            if (schedule_controll.GroupRank_str == "C")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    // With a single member the index is fixed at 0.
                    i = 0;
                }

                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    // Random.Range with int arguments excludes the upper bound, so i is 0 or 1.
                    i = Random.Range(0, 2);
                }

                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    // For rank C, even three or more members still give 0 or 1, so only the first
                    // two can be chosen.
                    i = Random.Range(0, 2);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }

            if (schedule_controll.GroupRank_str == "B")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }

                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = Random.Range(0, 2);
                }

                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = Random.Range(0, 2);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }

            if (schedule_controll.GroupRank_str == "A")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }

                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = Random.Range(0, 2);
                }

                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    // From rank A up, three or more members give an index of 0, 1 or 2.
                    i = Random.Range(0, 3);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }

            if (schedule_controll.GroupRank_str == "S")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }

                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = Random.Range(0, 2);
                }

                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = Random.Range(0, 3);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }

            if (schedule_controll.GroupRank_str == "SS")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }

                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = Random.Range(0, 2);
                }

                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = Random.Range(0, 3);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }

            if (schedule_controll.GroupRank_str == "P")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }

                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = Random.Range(0, 2);
                }

                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = Random.Range(0, 3);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }

            // Saved so that a later load with ScheMade set shows the same idol instead of rolling
            // again.
            PlayerPrefs.SetInt("Solo_WApp_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
        }
        else
        {
            SoloIdol_N = PlayerPrefs.GetInt("Solo_WApp_Numbers_" + IdolGroup.NowGroup_N);
        }
    }

    /// <summary>
    /// Reads the idol's current hair ID, the basic hair for that idol from BCD_Basic_Hair, and the
    /// stored new hair ID.
    /// </summary>
    public void CheckHairCloID()
    {
        HairID = PlayerPrefs.GetString("IdolHair" + SoloIdol_N);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
        NewHairID = PlayerPrefs.GetString("NewHair" + SoloIdol_N);
    }

    public void SetIdolHead()
    {
        CheckHairCloID();

        // Matching the basic hair loads from the Train_hair folder; otherwise the sprite comes
        // from Idol_Hair using NewHairID, not HairID. Both paths add the "_b" suffix.
        if (BasicHairID == HairID)
        {
            Idol_Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Idol_Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
    }

    /// <summary>
    /// Polls every physics step but only ever enables the button, so it stays disabled after a
    /// choice until something else clears all four slots back to zero.
    /// </summary>
    private void FixedUpdate()
    {
        // All four slots at zero means the schedule is empty, so the button is made clickable and
        // given full white.
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<UnityEngine.UI.Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Handler for the card's button. It always plays the click sound. When a slot is free, it
    /// fills the first free one in order 0 to 3; for example, with slots [20, 0, 0, 0] the second
    /// slot is taken. When all four are full, nothing else happens.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The fan bonus is added only when one of the four slots is still free to take this job.
        if (schedule_controll.choice_N[0] == 0 || schedule_controll.choice_N[1] == 0 || schedule_controll.choice_N[2] == 0 || schedule_controll.choice_N[3] == 0)
            schedule_controll.total_fan_buff += fan_result;

        if (schedule_controll.choice_N[0] == 0)
        {
            // 20 is the code this card writes into the slot, and the matching choice_N_Idol_N
            // entry records which idol does the job.
            schedule_controll.choice_N[0] = 20;
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
            // Grey tint, together with the disabled Button, shows that this card is already
            // scheduled.
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            // The slot's earnings are the profit fixed in Start, so they match the figure shown on
            // the card.
            schedule_controll.save_week_money[0] = profit_N_wapp_s;

            // The key holds both the slot index and the group number; only groups 0 to 4 have a
            // branch, so any other group number keeps the value in memory without saving it.
            if (IdolGroup.NowGroup_N == 0)
                PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]);
            if (IdolGroup.NowGroup_N == 1)
                PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]);
            if (IdolGroup.NowGroup_N == 2)
                PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]);
            if (IdolGroup.NowGroup_N == 3)
                PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]);
            if (IdolGroup.NowGroup_N == 4)
                PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]);
        }
        else if (schedule_controll.choice_N[1] == 0)
        {
            schedule_controll.choice_N[1] = 20;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
            btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[1] = profit_N_wapp_s;

            if (IdolGroup.NowGroup_N == 0)
                PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]);
            if (IdolGroup.NowGroup_N == 1)
                PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]);
            if (IdolGroup.NowGroup_N == 2)
                PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]);
            if (IdolGroup.NowGroup_N == 3)
                PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]);
            if (IdolGroup.NowGroup_N == 4)
                PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]);
        }
        else if (schedule_controll.choice_N[2] == 0)
        {
            schedule_controll.choice_N[2] = 20;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[2] = profit_N_wapp_s;

            if (IdolGroup.NowGroup_N == 0)
                PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]);
            if (IdolGroup.NowGroup_N == 1)
                PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]);
            if (IdolGroup.NowGroup_N == 2)
                PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]);
            if (IdolGroup.NowGroup_N == 3)
                PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]);
            if (IdolGroup.NowGroup_N == 4)
                PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]);

            // During tutorial 0, filling the third slot moves the tutorial arrow to a fixed local
            // position.
            if (Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676, -326, 0);
            }
        }
        else if (schedule_controll.choice_N[3] == 0)
        {
            schedule_controll.choice_N[3] = 20;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[3] = profit_N_wapp_s;

            if (IdolGroup.NowGroup_N == 0)
                PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]);
            if (IdolGroup.NowGroup_N == 1)
                PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]);
            if (IdolGroup.NowGroup_N == 2)
                PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]);
            if (IdolGroup.NowGroup_N == 3)
                PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]);
            if (IdolGroup.NowGroup_N == 4)
                PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]);

            // Filling the fourth slot at tutorial step 63 calls NextBtn on the spawned tutorial
            // object to move the tutorial on.
            if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 63)
            {
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            }
        }

    }
}
