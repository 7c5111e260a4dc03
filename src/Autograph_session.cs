/*
 * Shows one weekly schedule choice for the current group and records it when picked. On load it
 * reads the activity's profit from a PlayerPrefs key kept per group, computing and saving it if
 * none is stored yet, then fills the localized labels. Pressing the button fills the first free of
 * the four slots in schedule_controll.choice_N with 4. It also stores that slot's profit and an
 * experience value and saves the money for the group. The button is then greyed and disabled, and
 * FixedUpdate enables it again only once all four slots read 0, which other code must bring about.
 */
using UnityEngine;
using UnityEngine.UI;

public class Autograph_session : MonoBehaviour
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
    public int EXP_lv;
    public float now_EXP;
    /// <summary>
    /// Static, so every instance shares it and it keeps its value when the scene reloads. Start
    /// sets it from PlayerPrefs only for groups 0 to 4; for any other group number it keeps the
    /// last value it held.
    /// </summary>
    public static int profit_N_Autofragh_seccion;

    void Start()
    {
        // GameObject.Find returns null when no active object is named Text_cont, and this line
        // then throws, so that object must be in the scene.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // Each group from 0 to 4 has its own cached profit key, differing only in the trailing
        // digit. PlayerPrefs.GetInt returns 0 for a key that was never written.
        if (IdolGroup.NowGroup_N == 0)
        {
            profit_N_Autofragh_seccion = PlayerPrefs.GetInt("profit_N_Autofragh_seccion_0");
        }
        if (IdolGroup.NowGroup_N == 1)
        {
            profit_N_Autofragh_seccion = PlayerPrefs.GetInt("profit_N_Autofragh_seccion_1");
        }
        if (IdolGroup.NowGroup_N == 2)
        {
            profit_N_Autofragh_seccion = PlayerPrefs.GetInt("profit_N_Autofragh_seccion_2");
        }
        if (IdolGroup.NowGroup_N == 3)
        {
            profit_N_Autofragh_seccion = PlayerPrefs.GetInt("profit_N_Autofragh_seccion_3");
        }
        if (IdolGroup.NowGroup_N == 4)
        {
            profit_N_Autofragh_seccion = PlayerPrefs.GetInt("profit_N_Autofragh_seccion_4");
        }
        // 0 means "not computed yet". In that case the profit is generated through
        // schedule_controll, read from sche_profit_use after profit_controll_2 runs, and written
        // back so later visits by the same group reuse it. A computed profit of exactly 0 would be
        // generated again on each load.
        if (profit_N_Autofragh_seccion == 0)
        {
            schedule_controll.profit_controll_2();
            profit_N_Autofragh_seccion = schedule_controll.sche_profit_use;
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("profit_N_Autofragh_seccion_0", profit_N_Autofragh_seccion);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("profit_N_Autofragh_seccion_1", profit_N_Autofragh_seccion);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("profit_N_Autofragh_seccion_2", profit_N_Autofragh_seccion);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("profit_N_Autofragh_seccion_3", profit_N_Autofragh_seccion);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("profit_N_Autofragh_seccion_4", profit_N_Autofragh_seccion);
            }
        }
        // n0 adds group separators and drops decimals in the current culture, so 12345 shows as
        // "12,345" under an English culture, followed by text_controll.G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Autofragh_seccion, text_controll.G_text);

        // Each label is a row of text_controll.data indexed by the active language,
        // setting_controll.lang_int.
        title_text.text = string.Format("{0}", text_controll.data[306][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
    }
    /// <summary>
    /// Runs every physics step. It only enables the button and never disables it, so the button
    /// stays grey until all four slots are 0 at the same time.
    /// </summary>
    void FixedUpdate()
    {
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }
    /// <summary>
    /// Checks slots 0 to 3 in order and fills only the first one still 0. If none is 0, only the
    /// click sound plays and nothing is recorded.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (schedule_controll.choice_N[0] == 0)
        {
            // 4 is the code this panel writes into choice_N. Disabling the button and tinting it
            // grey blocks a second claim until FixedUpdate sees every slot cleared.
            schedule_controll.choice_N[0] = 4;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[0] = profit_N_Autofragh_seccion;
            // Stores one more than EXP_lv, so EXP_lv 2 records 3. This value stays in memory only,
            // while the money is also written to PlayerPrefs below.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;

            // The key joins slot and group, so slot 0 for group 3 saves under
            // "save_week_money[0]_3". A group number outside 0 to 4 saves nothing.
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
            // During tutorial 0, the tutorial arrow is moved to a fixed position once the first
            // slot is filled.
            if (Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676, -326, 0);
            }



        }
        else if (schedule_controll.choice_N[1] == 0)
        {
            schedule_controll.choice_N[1] = 4;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_Autofragh_seccion;
            schedule_controll.save_week_exp[1] = EXP_lv + 1;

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

            // The tutorial moves on only when this click fills slot 1 at tutorial step 61, and an
            // object named TUTORIAL(Clone) must exist or the lookup throws.
            if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 61)
            {
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            }


        }
        else if (schedule_controll.choice_N[2] == 0)
        {
            schedule_controll.choice_N[2] = 4;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_Autofragh_seccion;
            schedule_controll.save_week_exp[2] = EXP_lv + 1;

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
        }
        else if (schedule_controll.choice_N[3] == 0)
        {
            schedule_controll.choice_N[3] = 4;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_Autofragh_seccion;
            schedule_controll.save_week_exp[3] = EXP_lv + 1;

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
        }
    }

}
