/*
 * Shows a schedule card that offers money and experience, and records it into the shared four-slot
 * weekly schedule on schedule_controll. Start loads the group's cached profit, or generates one
 * with profit_controll_1 and caches it, then fills the localized labels. btn_choice writes code 5
 * into the first empty slot, with the profit and EXP_lv + 1 as experience, and greys the button.
 * FixedUpdate re-enables the button once every slot is empty again.
 */
using UnityEngine;
using UnityEngine.UI;

public class FcountDown : MonoBehaviour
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
    /// Read only in btn_choice, where EXP_lv + 1 becomes the slot's experience value; for example,
    /// 2 records 3.
    /// </summary>
    public int EXP_lv;


    public float now_EXP;
    /// <summary>
    /// Static and shared by every instance; it is reloaded from the current group's key in Start.
    /// </summary>
    public static int profit_N_FcountDown;
    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // Only groups 0 to 4 have a key; for any other group the static keeps its previous value.
        if (IdolGroup.NowGroup_N == 0)
        {
            profit_N_FcountDown = PlayerPrefs.GetInt("profit_N_FcountDown_0");
        }
        if (IdolGroup.NowGroup_N == 1)
        {
            profit_N_FcountDown = PlayerPrefs.GetInt("profit_N_FcountDown_1");
        }
        if (IdolGroup.NowGroup_N == 2)
        {
            profit_N_FcountDown = PlayerPrefs.GetInt("profit_N_FcountDown_2");
        }
        if (IdolGroup.NowGroup_N == 3)
        {
            profit_N_FcountDown = PlayerPrefs.GetInt("profit_N_FcountDown_3");
        }
        if (IdolGroup.NowGroup_N == 4)
        {
            profit_N_FcountDown = PlayerPrefs.GetInt("profit_N_FcountDown_4");
        }

        // A value of 0, which is also what a missing key returns, triggers generation and caching,
        // so reopening the card keeps the same profit for the group.
        if (profit_N_FcountDown == 0)
        {

            schedule_controll.profit_controll_1();

            profit_N_FcountDown = schedule_controll.sche_profit_use;
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("profit_N_FcountDown_0", profit_N_FcountDown);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("profit_N_FcountDown_1", profit_N_FcountDown);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("profit_N_FcountDown_2", profit_N_FcountDown);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("profit_N_FcountDown_3", profit_N_FcountDown);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("profit_N_FcountDown_4", profit_N_FcountDown);
            }
        }
        // The n0 format, for example, turns 8000 into "8,000" in an English culture, followed by
        // the currency text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_FcountDown, text_controll.G_text);
        title_text.text = string.Format("{0}", text_controll.data[297][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
    }

    /// <summary>
    /// Re-enables and whitens the button only when all four schedule slots are empty; it never
    /// disables it.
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
    /// Fills the first empty slot with code 5 and records its money and experience. If no slot is
    /// empty, only the sound plays.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (schedule_controll.choice_N[0] == 0)
        {
            schedule_controll.choice_N[0] = 5;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[0] = profit_N_FcountDown;
            // The experience entry stays in memory on schedule_controll; the per-group PlayerPrefs
            // writes that follow store the money only.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;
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

            // While the tutorial runs, taking the first slot moves the tutorial arrow to a fixed
            // position.
            if(Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676,-326, 0);
            }
        }
        else if (schedule_controll.choice_N[1] == 0)
        {
            schedule_controll.choice_N[1] = 5;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[1] = profit_N_FcountDown;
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

            // While the tutorial runs and it is on step 61, taking the second slot advances the
            // tutorial through the spawned tutorial object.
            if (Tutorial_controll.Tutorial_N == 0)
            {
                if (TUTORIAL.Tuto_Step_N == 61)
                {
                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                }
            }
        }
        else if (schedule_controll.choice_N[2] == 0)
        {
            schedule_controll.choice_N[2] = 5;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[2] = profit_N_FcountDown;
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
            // The fourth slot mirrors the others but has no tutorial step attached.
            schedule_controll.choice_N[3] = 5;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);
            schedule_controll.save_week_money[3] = profit_N_FcountDown;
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
