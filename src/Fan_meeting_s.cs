/*
 * Shows a schedule card for a solo fan meeting and, when it is picked, records it into the shared
 * weekly schedule held in static fields on schedule_controll. Awake picks the featured idol, or
 * reloads the one saved for the current group, before Start uses that idol to load the head
 * sprite. Start then reads a cached profit for the group, or generates and caches one, and shows
 * the profit, the fan bonus and the localized labels. btn_choice writes this card into the first
 * empty slot of four, together with the idol number and the profit, and adds the fan bonus to a
 * running total. FixedUpdate turns the button back on only once all four slots are empty again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fan_meeting_s : MonoBehaviour
{
    public Text title_text;
    public Text get_text;

    public Text choice_text;
    public Text profit_text;


    public GameObject btn;

    public Text fan_text;
    public Text fan_T_text;

    public Text hp_T_text;

    /// <summary>
    /// Static, so every instance of this card shares one value; Start reloads it from the current
    /// group's PlayerPrefs key each time a card starts.
    /// </summary>
    public static int profit_N_Fan_meeting_s;

    /// <summary>
    /// Copied from schedule_controll.fan_buff in Start, shown as a percentage, and added to
    /// schedule_controll.total_fan_buff when the card is chosen.
    /// </summary>
    public float fan_result;

    public Image Idol_head;

    /// <summary>
    /// Read per group in Awake; 0 sends GetSoloIdolN down the branch that chooses and saves a new
    /// idol, and any other value reloads the saved one.
    /// </summary>
    int ScheMade;
    /// <summary>
    /// Holds an idol number parsed from schedule_controll.IDolNumberslist; it keys the hair lookups
    /// and is stored into choice_N_Idol_N when the card is chosen.
    /// </summary>
    int SoloIdol_N;
    string BasicHairID;
    string NewHairID;
    string HairID;
    /// <summary>
    /// A field rather than a local, so ranks F and D, which never assign it, leave it at whatever
    /// value it held before.
    /// </summary>
    int i;

    /// <summary>
    /// Awake runs before Start, so SoloIdol_N is already set when Start calls SetIdolHead.
    /// </summary>
    public void Awake()
    {
        ScheMade = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);
        GetSoloIdolN();
    }

    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        SetIdolHead();

        // The group number picks the key suffix; for a group outside 0 to 4 no branch runs, and
        // the static keeps the value it last held.
        if (IdolGroup.NowGroup_N == 0)
        {
            profit_N_Fan_meeting_s = PlayerPrefs.GetInt("profit_N_Fan_meeting_s_0");
        }
        if (IdolGroup.NowGroup_N == 1)
        {
            profit_N_Fan_meeting_s = PlayerPrefs.GetInt("profit_N_Fan_meeting_s_1");
        }
        if (IdolGroup.NowGroup_N == 2)
        {
            profit_N_Fan_meeting_s = PlayerPrefs.GetInt("profit_N_Fan_meeting_s_2");
        }
        if (IdolGroup.NowGroup_N == 3)
        {
            profit_N_Fan_meeting_s = PlayerPrefs.GetInt("profit_N_Fan_meeting_s_3");
        }
        if (IdolGroup.NowGroup_N == 4)
        {
            profit_N_Fan_meeting_s = PlayerPrefs.GetInt("profit_N_Fan_meeting_s_4");
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so 0 means no profit is cached yet.
        // profit_controll_2 leaves its result in sche_profit_use, and saving it makes a reopened
        // card show the same figure. A generated profit of 0 would be generated again next time.
        if (profit_N_Fan_meeting_s == 0)
        {
            schedule_controll.profit_controll_2();
            profit_N_Fan_meeting_s = schedule_controll.sche_profit_use;

            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_s_0", profit_N_Fan_meeting_s);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_s_1", profit_N_Fan_meeting_s);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_s_2", profit_N_Fan_meeting_s);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_s_3", profit_N_Fan_meeting_s);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_s_4", profit_N_Fan_meeting_s);
            }
        }

        // The n0 format adds group separators and drops decimals, so 12500 becomes "12,500" in an
        // English culture, followed by the currency text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Fan_meeting_s, text_controll.G_text);

        // fan_buff_controll is called first so that fan_buff holds a fresh value when it is read
        // on the next line.
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;

        // The float is formatted as it stands, so 15 shows as "+15%" and 12.5 as "+12.5%".
        fan_T_text.text = string.Format("+{0}%", fan_result);
        

        // Each label comes from a row of text_controll.data chosen by a fixed index, with the
        // column chosen by the current language.
        title_text.text = string.Format("{0}", text_controll.data[307][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]);
    }

    /// <summary>
    /// Picks the idol for this fan meeting from the group's member list, with the size of the pool
    /// set by the group rank string. The pick is persisted so that later visits show the same idol
    /// while the schedule flag stays nonzero.
    /// </summary>
    public void GetSoloIdolN()
    {
        if (ScheMade == 0)
        {
            // Ranks F and D always take the first entry of the list.
            if (schedule_controll.GroupRank_str == "F")
            {
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }
            if (schedule_controll.GroupRank_str == "D")
            {
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }
            // Random.Range with integer bounds excludes the maximum, so Range(0, 2) returns 0 or
            // 1. For rank C, a list of three or more entries still picks from the first two only.
            if (schedule_controll.GroupRank_str == "C")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            // Rank B follows the same rules as rank C: index 0 or 1 at most.
            if (schedule_controll.GroupRank_str == "B")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            // From rank A upward, a list of three or more picks index 0, 1 or 2. For example, with
            // four members, Range(0, 3) never reaches the fourth.
            if (schedule_controll.GroupRank_str == "A")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 3);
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
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 3);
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
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 3);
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
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 3);
                }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            // Saved under a per-group key so that the else branch can restore this idol when the
            // schedule flag is set.
            PlayerPrefs.SetInt("Solo_Fan_meeting_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
        }
        else
        {
            // With the schedule flag set, the idol saved earlier for this group is restored
            // instead of being picked again.
            SoloIdol_N = PlayerPrefs.GetInt("Solo_Fan_meeting_Numbers_" + IdolGroup.NowGroup_N);
        }
    }

    

    

    /// <summary>
    /// Loads three hair IDs for the selected idol: the equipped one, the basic one from the
    /// MainPlayerprefs table, and the saved new one. SetIdolHead compares them.
    /// </summary>
    public void CheckHairCloID()
    {
        HairID = PlayerPrefs.GetString("IdolHair" + SoloIdol_N.ToString());
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
        NewHairID = PlayerPrefs.GetString("NewHair" + SoloIdol_N.ToString());
    }

    public void SetIdolHead()
    {
        CheckHairCloID();

        // An equipped hair that matches the basic hair loads from the training folder. Any other
        // hair loads the sprite named by NewHairID from the idol hair folder. In both cases the
        // name gets the "_b" suffix.
        if (BasicHairID == HairID)
        {
            Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + (BasicHairID + "_b"));
        }
        else
        {
            Idol_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + (NewHairID + "_b"));
        }
    }

    /// <summary>
    /// Polled every physics step. It only ever re-enables the button, and does so when all four
    /// slots are empty, which undoes the greying that btn_choice applies.
    /// </summary>
    void FixedUpdate()
    {
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }

    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The fan bonus is added only when a free slot is left to record this card.
        if (schedule_controll.choice_N[0] == 0 || schedule_controll.choice_N[1] == 0 || schedule_controll.choice_N[2] == 0 || schedule_controll.choice_N[3] == 0)
        {
            // The running total accumulates across every card chosen for the week.
            schedule_controll.total_fan_buff += fan_result;
        }

        // The else-if chain fills only the first empty slot with this card's code, 21. If all four
        // are full, the press only plays the sound.
        if (schedule_controll.choice_N[0] == 0)
        {
            schedule_controll.choice_N[0] = 21;

            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;

            // Disabling and greying the button stops the same card from filling a second slot
            // until FixedUpdate sees the schedule cleared.
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            // The profit is kept both in memory and under a per-group key built from the slot
            // index and the group number.
            schedule_controll.save_week_money[0] = profit_N_Fan_meeting_s;

            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]);
            }
        }
        else if (schedule_controll.choice_N[1] == 0)
        {
            schedule_controll.choice_N[1] = 21;

            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;

            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[1] = profit_N_Fan_meeting_s;
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]);
            }
        }
        else if (schedule_controll.choice_N[2] == 0)
        {
            schedule_controll.choice_N[2] = 21;

            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;

            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[2] = profit_N_Fan_meeting_s;
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]);
            }

            // While the tutorial runs, filling the third slot moves the tutorial arrow to a fixed
            // position.
            if (Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676, -326, 0);
            }
        }
        else if (schedule_controll.choice_N[3] == 0)
        {
            schedule_controll.choice_N[3] = 21;

            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;

            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[3] = profit_N_Fan_meeting_s;
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]);
            }

            // While the tutorial runs and it is on step 63, filling the fourth slot advances the
            // tutorial by calling NextBtn on the spawned tutorial object.
            if(Tutorial_controll.Tutorial_N == 0)
            {
                if(TUTORIAL.Tuto_Step_N == 63)
                {
                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                }
            }


        }

    }


}
