/*
 * Runs the schedule-choice card for one activity. Awake picks the idol the activity features: on a
 * fresh schedule it draws from the group's idol list, and otherwise it reloads the saved pick.
 * Start then loads or generates the profit and shows the profit, the fan bonus, localized labels
 * and that idol's hair sprite. Profit and idol are cached in PlayerPrefs per group number 0–4, so
 * reopening the card shows the same values. A click writes activity code 27, the idol and the
 * profit into the first free of four shared slots in schedule_controll and greys the button;
 * FixedUpdate re-enables it once all four slots are 0 again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Knowing_sis_s : MonoBehaviour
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
    /// Static, so the value outlives the scene and is shared by every instance; Start overwrites it
    /// from the per-group PlayerPrefs key each time.
    /// </summary>
    public static int profit_N_Knowing_sis_s;
    public Image Idol_head;
    /// <summary>
    /// Copy of schedule_controll.fan_buff taken in Start, shown as a percentage.
    /// </summary>
    public float fan_result;
    /// <summary>
    /// A value of 0 for the per-group Sche_Made_ key, which is also what a missing key returns,
    /// makes GetSoloIdolN draw a new idol. Any other value restores the saved one.
    /// </summary>
    int ScheMade;
    int SoloIdol_N;
    string BasicHairID;
    string NewHairID;
    string HairID;
    /// <summary>
    /// Index into IDolNumberslist chosen in GetSoloIdolN; it keeps its value between calls because
    /// it is a field.
    /// </summary>
    int i;
    // Use this for initialization
    public void Awake()
    {
        // ScheMade has to be read before GetSoloIdolN branches on it. Doing both in Awake makes
        // SoloIdol_N ready before Start calls SetIdolHead.
        ScheMade = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);
        GetSoloIdolN();
    }
    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // PlayerPrefs.GetInt returns 0 for a missing key, so 0 means no profit is stored for this
        // group yet. For a group number outside 0–4 no branch runs, and the static keeps its last
        // value.
        if (IdolGroup.NowGroup_N == 0)
            profit_N_Knowing_sis_s = PlayerPrefs.GetInt("profit_N_Knowing_sis_s_0");
        if (IdolGroup.NowGroup_N == 1)
            profit_N_Knowing_sis_s = PlayerPrefs.GetInt("profit_N_Knowing_sis_s_1");
        if (IdolGroup.NowGroup_N == 2)
            profit_N_Knowing_sis_s = PlayerPrefs.GetInt("profit_N_Knowing_sis_s_2");
        if (IdolGroup.NowGroup_N == 3)
            profit_N_Knowing_sis_s = PlayerPrefs.GetInt("profit_N_Knowing_sis_s_3");
        if (IdolGroup.NowGroup_N == 4)
            profit_N_Knowing_sis_s = PlayerPrefs.GetInt("profit_N_Knowing_sis_s_4");

        if (profit_N_Knowing_sis_s == 0)
        {
            // profit_controll_1 leaves its result in the static sche_profit_use. That result is
            // copied and saved so later visits reuse the same amount instead of generating a new
            // one.
            schedule_controll.profit_controll_1();
            profit_N_Knowing_sis_s = schedule_controll.sche_profit_use;
            if (IdolGroup.NowGroup_N == 0)
                PlayerPrefs.SetInt("profit_N_Knowing_sis_s_0", profit_N_Knowing_sis_s);
            if (IdolGroup.NowGroup_N == 1)
                PlayerPrefs.SetInt("profit_N_Knowing_sis_s_1", profit_N_Knowing_sis_s);
            if (IdolGroup.NowGroup_N == 2)
                PlayerPrefs.SetInt("profit_N_Knowing_sis_s_2", profit_N_Knowing_sis_s);
            if (IdolGroup.NowGroup_N == 3)
                PlayerPrefs.SetInt("profit_N_Knowing_sis_s_3", profit_N_Knowing_sis_s);
            if (IdolGroup.NowGroup_N == 4)
                PlayerPrefs.SetInt("profit_N_Knowing_sis_s_4", profit_N_Knowing_sis_s);
        }
        // The n0 format adds group separators and no decimals, e.g. 12500 shows as 12,500 under an
        // English culture, followed by the currency text from text_controll.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Knowing_sis_s, text_controll.G_text);

        // fan_buff_controll must run before fan_buff is read so the value is current; e.g. a buff
        // of 15 is shown as +15%.
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;
        fan_T_text.text = string.Format("+{0}%", fan_result);

        // Each label comes from a text_controll.data row chosen by number, with the column picked
        // by the language index setting_controll.lang_int.
        title_text.text = string.Format("{0}", text_controll.data[298][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]);
        SetIdolHead();
    }
    /// <summary>
    /// Chooses SoloIdol_N from schedule_controll.IDolNumberslist according to the group rank
    /// string. The entries are strings read with int.Parse, which throws on non-numeric text. With
    /// an empty list, indexing entry 0 throws. A rank matching none of the listed strings leaves
    /// SoloIdol_N as it was before it is saved.
    /// </summary>
    public void GetSoloIdolN()
    {
        if (ScheMade == 0)
        {
            // Ranks F and D always take the first listed idol.
            if (schedule_controll.GroupRank_str == "F")
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            if (schedule_controll.GroupRank_str == "D")
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            if (schedule_controll.GroupRank_str == "C")
            {
                // Random.Range with int bounds excludes the maximum, so Range(0, 2) yields 0 or 1.
                // For ranks C and B, even a list of three or more draws only from the first two
                // entries.
                if (schedule_controll.IDolNumberslist.Count == 1)
                    i = 0;
                if (schedule_controll.IDolNumberslist.Count == 2)
                    i = UnityEngine.Random.Range(0, 2);
                if (schedule_controll.IDolNumberslist.Count >= 3)
                    i = UnityEngine.Random.Range(0, 2);
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "B")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                    i = 0;
                if (schedule_controll.IDolNumberslist.Count == 2)
                    i = UnityEngine.Random.Range(0, 2);
                if (schedule_controll.IDolNumberslist.Count >= 3)
                    i = UnityEngine.Random.Range(0, 2);
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            // From rank A upward, a list of three or more draws from the first three entries,
            // since Range(0, 3) gives 0, 1 or 2. Entries after the third are never picked.
            if (schedule_controll.GroupRank_str == "A")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                    i = 0;
                if (schedule_controll.IDolNumberslist.Count == 2)
                    i = UnityEngine.Random.Range(0, 2);
                if (schedule_controll.IDolNumberslist.Count >= 3)
                    i = UnityEngine.Random.Range(0, 3);
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "S")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                    i = 0;
                if (schedule_controll.IDolNumberslist.Count == 2)
                    i = UnityEngine.Random.Range(0, 2);
                if (schedule_controll.IDolNumberslist.Count >= 3)
                    i = UnityEngine.Random.Range(0, 3);
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "SS")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                    i = 0;
                if (schedule_controll.IDolNumberslist.Count == 2)
                    i = UnityEngine.Random.Range(0, 2);
                if (schedule_controll.IDolNumberslist.Count >= 3)
                    i = UnityEngine.Random.Range(0, 3);
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "P")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                    i = 0;
                if (schedule_controll.IDolNumberslist.Count == 2)
                    i = UnityEngine.Random.Range(0, 2);
                if (schedule_controll.IDolNumberslist.Count >= 3)
                    i = UnityEngine.Random.Range(0, 3);
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            // Saving the pick per group lets later loads, where Sche_Made_ is nonzero, restore the
            // same idol through the else branch.
            PlayerPrefs.SetInt("Solo_Knowing_sis_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
        }
        else
        {
            // Yields 0 if nothing was saved for this group.
            SoloIdol_N = PlayerPrefs.GetInt("Solo_Knowing_sis_Numbers_" + IdolGroup.NowGroup_N);
        }
    }
    /// <summary>
    /// Fills the three hair IDs for SoloIdol_N. BCD_Basic_Hair is indexed by idol number, so
    /// SoloIdol_N must be within its range.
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
        // An idol whose current hair equals the basic hair gets the sprite from the training
        // folder; any other hair loads NewHairID from the idol folder, both with the _b suffix.
        // Resources.Load returns null for a missing path, which leaves the image without a sprite.
        if (BasicHairID == HairID)
        {
            Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Idol_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
    }
    void FixedUpdate()
    {
        // Polled every physics step. Once all four schedule slots are 0 again, the button is
        // re-enabled and restored to full white; while any slot is filled it keeps its current
        // state.
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }
    /// <summary>
    /// Fills the first empty slot of the four, in order. When all four are taken, a click only
    /// plays the sound.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (schedule_controll.choice_N[0] == 0)
        {
            // 27 is this card's activity code, and choice_N_Idol_N records the performing idol at
            // the same slot index.
            schedule_controll.choice_N[0] = 27;
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            // The profit goes into the slot's week money and is persisted under a key combining
            // slot and group, e.g. slot 0 in group 2 uses save_week_money[0]_2.
            schedule_controll.save_week_money[0] = profit_N_Knowing_sis_s;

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
            // Same steps as slot 0, reached only when slot 0 is already taken.
            schedule_controll.choice_N[1] = 27;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_Knowing_sis_s;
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
            // Reached only when slots 0 and 1 are both filled.
            schedule_controll.choice_N[2] = 27;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_Knowing_sis_s;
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
        }
        else if (schedule_controll.choice_N[3] == 0)
        {
            // Last slot; once it is filled as well, further clicks leave the schedule unchanged.
            schedule_controll.choice_N[3] = 27;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_Knowing_sis_s;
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
        }
    }
}
