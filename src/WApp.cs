/*
 * Shows one schedule option on the week planner and lets the player place it into the first free
 * of four week slots held in schedule_controll.choice_N. Each group's profit for the option is
 * generated once and then kept in PlayerPrefs. Start loads or creates that profit and fills the
 * localized labels. btn_choice writes this option's code, profit and experience into the chosen
 * slot and greys out the button. FixedUpdate turns the button back on once every slot has been
 * cleared elsewhere; the static profit and the slot arrays are shared with schedule_controll.
 */
using UnityEngine;
using UnityEngine.UI;

public class WApp : MonoBehaviour {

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
    /// Base level for the experience stored with a placed slot; btn_choice saves one more than
    /// this, so 2 becomes 3.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;
    /// <summary>
    /// Static, so the last loaded profit outlives this instance and stays in place when NowGroup_N
    /// is outside 0 to 4 and no key is read.
    /// </summary>
    public static int profit_N_wapp;

    // Use this for initialization
    void Start() {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();//修改說明文字
        // Each of the five groups keeps its own profit under a key ending in its number; an absent
        // key reads as 0.
        if (IdolGroup.NowGroup_N == 0) { profit_N_wapp = PlayerPrefs.GetInt("profit_N_wapp_0"); }
        if (IdolGroup.NowGroup_N == 1) { profit_N_wapp = PlayerPrefs.GetInt("profit_N_wapp_1"); }
        if (IdolGroup.NowGroup_N == 2) { profit_N_wapp = PlayerPrefs.GetInt("profit_N_wapp_2"); }
        if (IdolGroup.NowGroup_N == 3) { profit_N_wapp = PlayerPrefs.GetInt("profit_N_wapp_3"); }
        if (IdolGroup.NowGroup_N == 4) { profit_N_wapp = PlayerPrefs.GetInt("profit_N_wapp_4"); }

        // A stored 0 cannot be told apart from no key, so a new profit is drawn whenever the
        // stored value is 0; otherwise the same profit shows on every visit.
        if (profit_N_wapp == 0) {
            // profit_controll_1 leaves its result in sche_profit_use, so this call has to come
            // before that field is read on the next line.
            schedule_controll.profit_controll_1();
            profit_N_wapp = schedule_controll.sche_profit_use;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("profit_N_wapp_0", profit_N_wapp); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("profit_N_wapp_1", profit_N_wapp); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("profit_N_wapp_2", profit_N_wapp); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("profit_N_wapp_3", profit_N_wapp); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("profit_N_wapp_4", profit_N_wapp); }
        }
        // The n0 format adds group separators and drops decimals, so 12345 shows as 12,345
        // (separator per current culture) followed by the currency text G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_wapp, text_controll.G_text);

        // Labels come from the localized table text_controll.data, indexed by entry row and then
        // by the language index from setting_controll.
        title_text.text = string.Format("{0}", (string)text_controll.data[308][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", (string)text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
    }

    void FixedUpdate() {
        // Runs every physics step but only ever enables, so after a press the button stays grey
        // until all four slots read 0 again.
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0) {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }

    public void btn_choice() {
        // The click sound plays on every press, even when no slot is free and nothing else
        // happens.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Slots are tried in order 0 to 3 and only the first free one (value 0) is taken, so one
        // press fills at most one slot.
        if (schedule_controll.choice_N[0] == 0) {
            // 2 is the code this option leaves in the slot for schedule_controll to read.
            schedule_controll.choice_N[0] = 2;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[0] = profit_N_wapp;
            // Experience is kept only in the shared array here, while the money is also written to
            // PlayerPrefs per group below.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]); }
            // During the tutorial, filling the first slot moves the tutorial arrow to a fixed
            // spot.
            if (Tutorial_controll.Tutorial_N == 0) {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676, -326, 0);

            }

        }
        else if (schedule_controll.choice_N[1] == 0) {
            schedule_controll.choice_N[1] = 2;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_wapp;
            schedule_controll.save_week_exp[1] = EXP_lv + 1;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]); }
            // The tutorial advances only if it is waiting at step 61, so a placement at any other
            // step leaves it where it is.
            if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 61) {
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            }

        }
        else if (schedule_controll.choice_N[2] == 0) {
            schedule_controll.choice_N[2] = 2;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_wapp;
            schedule_controll.save_week_exp[2] = EXP_lv + 1;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]); }
        }
        else if (schedule_controll.choice_N[3] == 0) {
            schedule_controll.choice_N[3] = 2;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_wapp;
            schedule_controll.save_week_exp[3] = EXP_lv + 1;
            if (IdolGroup.NowGroup_N == 0) { PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 1) { PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 2) { PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 3) { PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]); }
            if (IdolGroup.NowGroup_N == 4) { PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]); }

        }
    }
}
