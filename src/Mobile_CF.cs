/*
 * Runs the schedule-choice card for an activity that records no idol. Start loads this group's
 * cached profit, or generates one with schedule_controll.profit_controll_2, then fills the profit
 * text and localized labels. A click stores activity code 16, the profit and an experience value
 * into the first free of four shared schedule slots and greys the button. FixedUpdate turns the
 * button back on when all four slots are empty again. Profit is cached per group 0–4 in
 * PlayerPrefs, so the amount stays fixed across visits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

public class Mobile_CF : MonoBehaviour {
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
    /// Base for the experience reward: btn_choice stores EXP_lv + 1, e.g. 2 gives 3. Nothing in
    /// this class assigns it, so it keeps its Inspector value or 0.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;
    /// <summary>
    /// Static, so it is shared across instances and scene loads; Start reloads it from the group's
    /// key each time.
    /// </summary>
    public static int profit_N_Mobile_CF;

    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // A missing key reads as 0, which makes the block below generate a profit. A group number
        // outside 0–4 matches no branch and keeps the previous static value.
        if (IdolGroup.NowGroup_N == 0)
            profit_N_Mobile_CF = PlayerPrefs.GetInt("profit_N_Mobile_CF_0");
        if (IdolGroup.NowGroup_N == 1)
            profit_N_Mobile_CF = PlayerPrefs.GetInt("profit_N_Mobile_CF_1");
        if (IdolGroup.NowGroup_N == 2)
            profit_N_Mobile_CF = PlayerPrefs.GetInt("profit_N_Mobile_CF_2");
        if (IdolGroup.NowGroup_N == 3)
            profit_N_Mobile_CF = PlayerPrefs.GetInt("profit_N_Mobile_CF_3");
        if (IdolGroup.NowGroup_N == 4)
            profit_N_Mobile_CF = PlayerPrefs.GetInt("profit_N_Mobile_CF_4");

        if (profit_N_Mobile_CF == 0)
        {
            // profit_controll_2 puts its result in sche_profit_use. Saving it per group means
            // later visits show the same amount.
            schedule_controll.profit_controll_2();
            profit_N_Mobile_CF = schedule_controll.sche_profit_use;
            if (IdolGroup.NowGroup_N == 0)
                PlayerPrefs.SetInt("profit_N_Mobile_CF_0", profit_N_Mobile_CF);
            if (IdolGroup.NowGroup_N == 1)
                PlayerPrefs.SetInt("profit_N_Mobile_CF_1", profit_N_Mobile_CF);
            if (IdolGroup.NowGroup_N == 2)
                PlayerPrefs.SetInt("profit_N_Mobile_CF_2", profit_N_Mobile_CF);
            if (IdolGroup.NowGroup_N == 3)
                PlayerPrefs.SetInt("profit_N_Mobile_CF_3", profit_N_Mobile_CF);
            if (IdolGroup.NowGroup_N == 4)
                PlayerPrefs.SetInt("profit_N_Mobile_CF_4", profit_N_Mobile_CF);
        }
        // n0 gives group separators without decimals, e.g. 12500 becomes 12,500 under an English
        // culture, followed by the currency text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Mobile_CF, text_controll.G_text);

        // Labels come from text_controll.data rows in the column chosen by
        // setting_controll.lang_int. Rows 120 and 314 are the same ones Knowing_sis_s uses.
        title_text.text = string.Format("{0}", text_controll.data[303][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
    }

    void FixedUpdate()
    {
        // Checked every physics step; the button comes back to white and clickable only when all
        // four schedule slots are 0.
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }
    /// <summary>
    /// Takes the first empty slot of four, in order. If none is empty, the click only plays the
    /// sound.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (schedule_controll.choice_N[0] == 0)
        {
            // 16 is this card's activity code. Unlike Knowing_sis_s, no idol number is written for
            // the slot.
            schedule_controll.choice_N[0] = 16;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[0] = profit_N_Mobile_CF;
            // The experience for the slot is EXP_lv + 1. Only the money value is written to
            // PlayerPrefs below; the experience stays in the shared static array.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;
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
            schedule_controll.choice_N[1] = 16;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_Mobile_CF;
            schedule_controll.save_week_exp[1] = EXP_lv + 1;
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
            schedule_controll.choice_N[2] = 16;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_Mobile_CF;
            schedule_controll.save_week_exp[2] = EXP_lv + 1;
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
            // Last slot; once it is filled too, further clicks leave the schedule unchanged.
            schedule_controll.choice_N[3] = 16;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_Mobile_CF;
            schedule_controll.save_week_exp[3] = EXP_lv + 1;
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
