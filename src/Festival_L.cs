/*
 * Shows a schedule option with a cached profit and, when its button is pressed, books job id 15
 * into the first free slot of four weekly slots in schedule_controll. Start reads the group's
 * profit from PlayerPrefs, computes and caches it through profit_controll_2 when the stored value
 * is 0, and fills the labels in the current language. A booking records the profit and EXP_lv + 1
 * for that slot. It also persists the profit under the same per-slot key names that FcountDwon_s
 * writes. btn_choice greys the button, and FixedUpdate turns it back on once all four slots are
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class Festival_L : MonoBehaviour
{
    public Text title_text, hp_text, exp_text, get_text,choice_text,profit_text;
    public GameObject btn;

    public Image img_EXP;
    public Text lv_text;

    /// <summary>
    /// Not assigned in this class. A booking stores one more than it, so a level of 2 is saved as 3
    /// in save_week_exp.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;
    /// <summary>
    /// Static, so every instance sees the last value loaded by any Start.
    /// </summary>
    public static int profit_N_Festival_L;

    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // Groups 0 to 4 each have their own key. Any other group keeps the previous static value.
        if(IdolGroup.NowGroup_N == 0)
        {
            profit_N_Festival_L = PlayerPrefs.GetInt("profit_N_Festival_L_0");
        }
        if(IdolGroup.NowGroup_N == 1)
        {
            profit_N_Festival_L = PlayerPrefs.GetInt("profit_N_Festival_L_1");
        }
        if(IdolGroup.NowGroup_N == 2)
        {
            profit_N_Festival_L = PlayerPrefs.GetInt("profit_N_Festival_L_2");
        }
        if(IdolGroup.NowGroup_N == 3)
        {
            profit_N_Festival_L = PlayerPrefs.GetInt("profit_N_Festival_L_3");
        }
        if(IdolGroup.NowGroup_N == 4)
        {
            profit_N_Festival_L = PlayerPrefs.GetInt("profit_N_Festival_L_4");
        }

        // A stored 0, which is also what a missing key reads as, means not cached yet. A computed
        // profit of 0 is therefore recomputed on each Start.
        if(profit_N_Festival_L == 0)
        {
            schedule_controll.profit_controll_2();
            profit_N_Festival_L = schedule_controll.sche_profit_use;
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("profit_N_Festival_L_0",profit_N_Festival_L);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("profit_N_Festival_L_1",profit_N_Festival_L);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("profit_N_Festival_L_2",profit_N_Festival_L);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("profit_N_Festival_L_3",profit_N_Festival_L);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("profit_N_Festival_L_4",profit_N_Festival_L);
            }
        }
        // For example, 8000 shows as "8,000" followed by G_text, with no decimals.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Festival_L, text_controll.G_text);

        title_text.text = string.Format("{0}", text_controll.data[311][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
    }

    void FixedUpdate()
    {
        // Only re-enables the button, which btn_choice greys. It stays off until all four slots
        // read 0 again.
        if(schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0
        && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0){
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255,255,255,255);
        }
    }

    public void btn_choice(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Slots are tried in order, so a press fills at most one; with all four taken, only the
        // sound plays. Unlike FcountDwon_s, no idol number or fan bonus is recorded.
        if(schedule_controll.choice_N[0] == 0){
            schedule_controll.choice_N[0] = 15;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130,130,130,255);
            schedule_controll.save_week_money[0] = profit_N_Festival_L;
            // Only the money is written to PlayerPrefs. save_week_exp is kept in the static array
            // alone.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;
            // FcountDwon_s writes the same key names, so each key holds the profit of whichever
            // job last filled that slot.
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[0]_0",schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[0]_1",schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[0]_2",schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[0]_3",schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[0]_4",schedule_controll.save_week_money[0]);
            }
        }else if(schedule_controll.choice_N[1] == 0){
            schedule_controll.choice_N[1] = 15;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130,130,130,255);
            schedule_controll.save_week_money[1] = profit_N_Festival_L;
            schedule_controll.save_week_exp[1] = EXP_lv + 1;
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[1]_0",schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[1]_1",schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[1]_2",schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[1]_3",schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[1]_4",schedule_controll.save_week_money[1]);
            }
        }else if(schedule_controll.choice_N[2] == 0){
            schedule_controll.choice_N[2] = 15;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130,130,130,255);
            schedule_controll.save_week_money[2] = profit_N_Festival_L;
            schedule_controll.save_week_exp[2] = EXP_lv + 1;
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[2]_0",schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[2]_1",schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[2]_2",schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[2]_3",schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[2]_4",schedule_controll.save_week_money[2]);
            }
        }else if(schedule_controll.choice_N[3] == 0){
            schedule_controll.choice_N[3] = 15;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130,130,130,255);
            schedule_controll.save_week_money[3] = profit_N_Festival_L;
            schedule_controll.save_week_exp[3] = EXP_lv + 1;
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[3]_0",schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[3]_1",schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[3]_2",schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[3]_3",schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[3]_4",schedule_controll.save_week_money[3]);
            }
        }
    }
}
