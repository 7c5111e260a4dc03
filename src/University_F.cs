/*
 * Shows a schedule option with a generated profit and lets the player place it in the next free
 * weekly slot, recording both money and an experience value. Start loads the profit saved for the
 * current group, or generates one through schedule_controll.profit_controll_2, and then fills the
 * localized labels. btn_choice writes into schedule_controll's shared slot arrays and persists the
 * money per group. FixedUpdate turns the button back on once all four slots are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class University_F : MonoBehaviour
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
    /// Used by btn_choice, which stores EXP_lv + 1 as the slot's experience; e.g. 0 gives 1 and 2
    /// gives 3.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;

    /// <summary>
    /// Static, so the value persists across instances. A group number outside 0–4 reads no key and
    /// keeps the previous value.
    /// </summary>
    public static int profit_N_University_F = 0;
    // Start is called before the first frame update
    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // Each group 0–4 has its own saved key. A stored 0 is taken to mean no profit has been
        // generated yet.
        if (IdolGroup.NowGroup_N == 0) { profit_N_University_F = PlayerPrefs.GetInt("profit_N_University_F_0"); }
        if (IdolGroup.NowGroup_N == 1) { profit_N_University_F = PlayerPrefs.GetInt("profit_N_University_F_1"); }
        if (IdolGroup.NowGroup_N == 2) { profit_N_University_F = PlayerPrefs.GetInt("profit_N_University_F_2"); }
        if (IdolGroup.NowGroup_N == 3) { profit_N_University_F = PlayerPrefs.GetInt("profit_N_University_F_3"); }
        if (IdolGroup.NowGroup_N == 4) { profit_N_University_F = PlayerPrefs.GetInt("profit_N_University_F_4"); }
        // Generates a profit with profit_controll_2, reads it from sche_profit_use and saves it,
        // so the option shows the same value on later visits. A generated 0 would be generated
        // again next time.
        if (profit_N_University_F == 0)
        {
            schedule_controll.profit_controll_2();
            profit_N_University_F = schedule_controll.sche_profit_use;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("profit_N_University_F_0", profit_N_University_F); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("profit_N_University_F_1", profit_N_University_F); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("profit_N_University_F_2", profit_N_University_F); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("profit_N_University_F_3", profit_N_University_F); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("profit_N_University_F_4", profit_N_University_F); }
        }
        // n0 gives group separators and no decimals, and the G_text suffix follows.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_University_F, text_controll.G_text);

        // Labels are read from text_controll.data by row and the lang_int column, after
        // CustomProcess_2 has run above.
        title_text.text = string.Format("{0}", (string)text_controll.data[313][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", (string)text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
    }

    /// <summary>
    /// Runs every physics step but only re-enables the button. When all four choice_N slots are 0,
    /// the button becomes clickable and white again.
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
    /// Fills the first choice_N slot still at 0 with code 18, then disables and greys the button
    /// and stores both the profit and EXP_lv + 1 for that slot. For example, choice_N = {33, 18, 0,
    /// 0} fills slot 2. With every slot taken, only the click sound plays.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (schedule_controll.choice_N[0] == 0)
        {
            schedule_controll.choice_N[0] = 18;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[0] = profit_N_University_F;
            // Only the money below is written to PlayerPrefs; the experience value stays in the
            // shared array.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;
            // The key holds the slot and the group, e.g. "save_week_money[0]_3" for group 3.
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]); }
        }
        else if (schedule_controll.choice_N[1] == 0)
        {
            schedule_controll.choice_N[1] = 18;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_University_F;
            schedule_controll.save_week_exp[1] = EXP_lv + 1;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]); }
        }
        else if (schedule_controll.choice_N[2] == 0)
        {
            schedule_controll.choice_N[2] = 18;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_University_F;
            schedule_controll.save_week_exp[2] = EXP_lv + 1;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]); }
        }
        else if (schedule_controll.choice_N[3] == 0)
        {
            schedule_controll.choice_N[3] = 18;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_University_F;
            schedule_controll.save_week_exp[3] = EXP_lv + 1;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]); }
        }
    }
}
