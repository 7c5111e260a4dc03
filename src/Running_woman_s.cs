/*
 * Shows one schedule option in which a single idol from the group roster is picked, and lets the
 * player put that option into the next free weekly slot. Awake reads whether the schedule was
 * already made for the current group, then picks or reloads the idol, so the idol is known before
 * Start draws the hair sprite. Start loads or generates the profit for the current group, fills
 * the localized labels and fan bonus, and draws the head. btn_choice writes into
 * schedule_controll's shared slot arrays and PlayerPrefs. FixedUpdate turns the button back on
 * once all four slots are empty again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Running_woman_s : MonoBehaviour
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
    /// Static, so the value outlives this component. Start reloads it from the per-group key, but
    /// for a group number outside 0–4 no key is read and the previous value stays.
    /// </summary>
    public static int profit_N_Running_woman_s = 0;
    public Image Idol_head;
    /// <summary>
    /// Copied from schedule_controll.fan_buff in Start and shown with a plus sign, e.g. 15 becomes
    /// "+15%".
    /// </summary>
    public float fan_result;
    /// <summary>
    /// Read in Awake from "Sche_Made_&lt;group&gt;". A value of 0 means the idol is chosen now; any
    /// other value means the saved choice is reused.
    /// </summary>
    int ScheMade;
    /// <summary>
    /// Roster number of the idol for this card, parsed from an IDolNumberslist entry.
    /// </summary>
    int SoloIdol_N = 0;
    string BasicHairID;
    string NewHairID;
    string HairID;
    int i = 0;

    public void Awake()
    {
        // Must be read before GetSoloIdolN, which branches on it. Awake runs before Start, so
        // SoloIdol_N is set by the time SetIdolHead uses it.
        ScheMade = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);
        GetSoloIdolN();
    }

    // Start is called before the first frame update
    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // Each group 0–4 has its own saved profit key, and only the key matching NowGroup_N is
        // read.
        if (IdolGroup.NowGroup_N == 0) { profit_N_Running_woman_s = PlayerPrefs.GetInt("profit_N_Running_woman_s_0"); }
        if (IdolGroup.NowGroup_N == 1) { profit_N_Running_woman_s = PlayerPrefs.GetInt("profit_N_Running_woman_s_1"); }
        if (IdolGroup.NowGroup_N == 2) { profit_N_Running_woman_s = PlayerPrefs.GetInt("profit_N_Running_woman_s_2"); }
        if (IdolGroup.NowGroup_N == 3) { profit_N_Running_woman_s = PlayerPrefs.GetInt("profit_N_Running_woman_s_3"); }
        if (IdolGroup.NowGroup_N == 4) { profit_N_Running_woman_s = PlayerPrefs.GetInt("profit_N_Running_woman_s_4"); }
        // A stored 0 counts as not yet generated. In that case a fresh value is taken from
        // profit_controll_1 through sche_profit_use and saved for this group, so later visits show
        // the same number. A generated 0 would be generated again next time.
        if (profit_N_Running_woman_s == 0)
        {
            schedule_controll.profit_controll_1();
            profit_N_Running_woman_s = schedule_controll.sche_profit_use;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("profit_N_Running_woman_s_0", profit_N_Running_woman_s); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("profit_N_Running_woman_s_1", profit_N_Running_woman_s); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("profit_N_Running_woman_s_2", profit_N_Running_woman_s); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("profit_N_Running_woman_s_3", profit_N_Running_woman_s); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("profit_N_Running_woman_s_4", profit_N_Running_woman_s); }
        }
        // n0 adds group separators and drops decimals, and the suffix G_text follows. For example,
        // 12500 shows as "12,500" plus the suffix in a culture that uses commas.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Running_woman_s, text_controll.G_text);


        // fan_buff_controll must run first so that fan_buff holds the current bonus when it is
        // read.
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;
        fan_T_text.text = string.Format("+{0}%", fan_result);

        // Labels come from text_controll.data by row number and the language column lang_int.
        title_text.text = string.Format("{0}", (string)text_controll.data[300][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", (string)text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);

        SetIdolHead();
    }

    /// <summary>
    /// Chooses which roster idol takes this schedule. Ranks F and D always take the first entry. C
    /// and B pick index 0 or 1 when two or more idols exist, because Random.Range with ints
    /// excludes the upper bound. A, S, SS and P pick 0 or 1 with two idols, and 0, 1 or 2 with
    /// three or more. With one idol the index is 0. For example, rank A with five idols yields
    /// index 0–2, never 3 or 4.
    /// </summary>
    public void GetSoloIdolN()
    {
        //로스터 중에서 아무거나 1명
        if (ScheMade == 0)
        {
            if (schedule_controll.GroupRank_str == "F") { SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]); }
            if (schedule_controll.GroupRank_str == "D") { SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]); }
            if (schedule_controll.GroupRank_str == "C")
            {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 2); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "B")
            {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 2); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "A")
            {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 3); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "S")
            {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 3); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "SS")
            {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 3); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "P")
            {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 3); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            
            // Saved under the group's key so that the else branch returns the same idol once
            // ScheMade is nonzero. A rank string not listed above leaves SoloIdol_N at 0, and 0 is
            // saved.
            PlayerPrefs.SetInt("Solo_Running_woman_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
        }
        else { SoloIdol_N = PlayerPrefs.GetInt("Solo_Running_woman_Numbers_" + IdolGroup.NowGroup_N); }
    }

    /// <summary>
    /// Gathers the current, default and "NewHair" hair IDs, all keyed by SoloIdol_N, so
    /// GetSoloIdolN must have run first.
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

        // When the current hair equals the default, the sprite is loaded from the Train_hair
        // folder by the default ID. Otherwise it is loaded from Idol_Hair by NewHairID, not by
        // HairID. Both paths add "_b", and Resources.Load gives null for a missing path.
        if (BasicHairID == HairID) { Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b"); }
        else { Idol_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b"); }
    }

    /// <summary>
    /// Runs every physics step but only re-enables the button. When all four choice_N slots read 0,
    /// the button becomes clickable and full white again; disabling is left to btn_choice.
    /// </summary>
    void FixedUpdate()
    {
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 
            && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }
    /// <summary>
    /// Plays the click sound, then fills the first choice_N slot still at 0 with code 33 and
    /// records the idol in choice_N_Idol_N. It also greys out and disables the button and stores
    /// this profit as that slot's weekly money. For example, choice_N = {18, 0, 0, 0} fills slot 1.
    /// If all four slots are taken, only the sound plays.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (schedule_controll.choice_N[0] == 0)
        {
            schedule_controll.choice_N[0] = 33;
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[0] = profit_N_Running_woman_s;
            // The key holds the slot and the group, e.g. "save_week_money[0]_2" for slot 0 of
            // group 2. Groups outside 0–4 are not persisted.
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]); }
        }
        else if (schedule_controll.choice_N[1] == 0)
        {
            schedule_controll.choice_N[1] = 33;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_Running_woman_s;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]); }
        }
        else if (schedule_controll.choice_N[2] == 0)
        {
            schedule_controll.choice_N[2] = 33;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_Running_woman_s;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]); }
        }
        else if (schedule_controll.choice_N[3] == 0)
        {
            schedule_controll.choice_N[3] = 33;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_Running_woman_s;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]); }
        }
    }
}
