/*
 * Shows a solo schedule choice that features one group member, and records it when picked. Awake
 * first settles which member: either a random pick limited by the group's rank, or the pick saved
 * earlier. It then shows that member's hair sprite. Start loads or computes a profit cached per
 * group, gets the fan bonus through schedule_controll and fills the localized labels. Pressing the
 * button adds the bonus to the running total and fills the first free of the four slots with 22.
 * It then records the member and the profit and saves the money per group. As in
 * Autograph_session, FixedUpdate enables the button again only when all four slots read 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Autograph_session_s : MonoBehaviour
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
    /// Static and shared by every instance. Its PlayerPrefs key is built by appending the group
    /// number, so every group index gets its own key, not just 0 to 4.
    /// </summary>
    public static int profit_N_Autograph_session_s;
    public float fan_result;

    /// <summary>
    /// Read from "Sche_Made_" plus the group number. 0 makes GetSoloIdolN pick a new member and
    /// save it; any other value reuses the saved pick.
    /// </summary>
    private int ScheMade;
    private int SoloIdol_N;
    public Image Idol_Head;
    private string BasicHairID;
    private string NewHairID;
    private string HairID;
    /// <summary>
    /// Kept as a field, so a rank branch that sets no new index reuses whatever value i last held.
    /// </summary>
    private int i;
   
    /// <summary>
    /// Awake runs before Start, so the member and head sprite are settled before profit and labels
    /// are built. ScheMade is read first because GetSoloIdolN branches on it.
    /// </summary>
    public void Awake()
    {
        ScheMade = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);
        GetSoloIdolN();
    }

    void Start()
    {

        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // GetInt gives 0 for a missing key, for example "profit_N_Autograph_session_s_2" on group
        // 2's first visit, and that 0 triggers the computation below.
        profit_N_Autograph_session_s =
            PlayerPrefs.GetInt("profit_N_Autograph_session_s_" + IdolGroup.NowGroup_N);
        if (profit_N_Autograph_session_s == 0)
        {
            schedule_controll.profit_controll_2();
            profit_N_Autograph_session_s = schedule_controll.sche_profit_use;
            PlayerPrefs.SetInt("profit_N_Autograph_session_s_" + IdolGroup.NowGroup_N, profit_N_Autograph_session_s);
        }

        profit_text.text = string.Format("{0:n0}{1}", profit_N_Autograph_session_s, text_controll.G_text);
        // fan_buff is read right after fan_buff_controll runs. Caching it in fan_result makes
        // btn_choice add the same value that is shown.
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;
        // Default float formatting with a plus sign and a percent sign, so 12.5 shows as "+12.5%".
        fan_T_text.text = string.Format("+{0}%", fan_result);


        title_text.text = string.Format("{0}", text_controll.data[306][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]);
    }
    /// <summary>
    /// Chooses an entry from schedule_controll.IDolNumberslist and parses it as an integer; how
    /// many entries it may choose from grows with GroupRank_str. F and D always take entry 0, C and
    /// B choose from the first two, and A, S, SS and P choose from the first three. Integer
    /// Random.Range excludes its upper bound, so Range(0, 2) gives 0 or 1.
    /// </summary>
    public void GetSoloIdolN()
    {
        if (ScheMade == 0)
        {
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
                // With one member the index is 0. With two or more it is 0 or 1, so members after
                // the second are never chosen at this rank.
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
                // From rank A upward, three or more members allow index 0, 1 or 2, so a list of
                // five still offers only its first three.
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

            // Saved so that later loads with a non-zero Sche_Made reuse the same member. If
            // GroupRank_str matches none of the ranks, SoloIdol_N is saved unchanged, which is 0
            // on a fresh instance.
            PlayerPrefs.SetInt("Solo_Autograph_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
        }
        else
        {
            SoloIdol_N = PlayerPrefs.GetInt("Solo_Autograph_Numbers_" + IdolGroup.NowGroup_N);
        }
        SetIdolHead();
    }
    /// <summary>
    /// Reads three hair IDs for the member: the stored IdolHair, the default from
    /// MainPlayerprefs.BCD_Basic_Hair, and the stored NewHair.
    /// </summary>
    public void CheckHairCloID()
    {
        HairID = PlayerPrefs.GetString("IdolHair" + SoloIdol_N);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
        NewHairID = PlayerPrefs.GetString("NewHair" + SoloIdol_N);
    }

    /// <summary>
    /// If the stored hair equals the default, the sprite is loaded from the Train_hair folder using
    /// the default ID. Otherwise it comes from the Idol_Hair folder using NewHairID, not HairID.
    /// Both paths add "_b", so an ID X loads ".../X_b".
    /// </summary>
    public void SetIdolHead()
    {
        CheckHairCloID();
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
    /// Only enables the button, so after a claim it stays disabled until every slot is 0 again.
    /// </summary>
    void FixedUpdate()
    {
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 &&
          schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Fills the first slot still 0, checking 0 to 3 in order. When every slot is taken, it only
    /// plays the click sound.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // The fan bonus is added only when one of the four slots is still free to be filled.
        if (schedule_controll.choice_N[0] == 0 || schedule_controll.choice_N[1] == 0 ||
            schedule_controll.choice_N[2] == 0 || schedule_controll.choice_N[3] == 0)
        {
            // This condition matches the else-if chain below exactly, so the bonus is added
            // exactly when a slot is claimed.
            schedule_controll.total_fan_buff += fan_result;
        }
        if (schedule_controll.choice_N[0] == 0)
        {
            // 22 is this panel's code in choice_N, and choice_N_Idol_N at the same index records
            // which member the slot features.
            schedule_controll.choice_N[0] = 22;
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            // Unlike Autograph_session, nothing is written to save_week_exp for this slot.
            schedule_controll.save_week_money[0] = profit_N_Autograph_session_s;

            // The key joins slot and group, such as "save_week_money[0]_1" for group 1. A group
            // number outside 0 to 4 saves nothing.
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
            schedule_controll.choice_N[1] = 22;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_Autograph_session_s;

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
            schedule_controll.choice_N[2] = 22;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_Autograph_session_s;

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

            // During tutorial 0, the arrow is moved to a fixed position when slot 2 is filled.
            if (Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676, -326, 0);
            }


        }
        else if (schedule_controll.choice_N[3] == 0)
        {
            schedule_controll.choice_N[3] = 22;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_Autograph_session_s;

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

            // The tutorial advances only when this fills the last slot at step 63, and the
            // TUTORIAL(Clone) object must then be present.
            if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 63)
            {
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            }
        }
    }
}
