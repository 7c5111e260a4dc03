/*
 * Runs a schedule-choice panel for one activity that can also stop a timed sequence. fan_check
 * cancels pending Invoke calls by method name once the current week's choice is below 20 and
 * AllMemberHP has dropped to 0 or lower. Start loads this group's saved profit from PlayerPrefs,
 * or generates one through schedule_controll when none is stored, and shows it with localized
 * texts. A click writes the value 8 into the first empty choice_N slot, stores that slot's money
 * and experience, and saves the money under a key built from slot and group. FixedUpdate
 * re-enables the button only when all four slots are empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class first_pitch : MonoBehaviour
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
    /// Each chosen slot records EXP_lv + 1, so level 2 stores 3.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;

    /// <summary>
    /// Static and shared by every instance; a NowGroup_N outside 0 to 4 matches no load and keeps
    /// the earlier value.
    /// </summary>
    public static int profit_N_first_pitch;



    public void fan_check()
    {

        // what_week_int counts from 1, so week 1 reads choice_N[0]; it must be at least 1 or the
        // index is negative. Both conditions are needed: with HP at 0 but a choice value of 20 or
        // more, nothing is cancelled.
        if (schedule_controll.choice_N[(schedule_controll.what_week_int - 1)] < 20 && schedule_controll.AllMemberHP <= 0)
        { 



            // CancelInvoke and Invoke resolve methods by name on this component, so renaming any
            // of these methods silently breaks the call with no compile error.
            CancelInvoke("fan_Spawn_1");
            CancelInvoke("fan_Spawn_2");
            CancelInvoke("fan_Spawn_3");
            CancelInvoke("fan_Spawn_4");
            CancelInvoke("fan_Spawn_5");
            CancelInvoke("fan_Spawn_6");
            CancelInvoke("fan_Spawn_7");
            // Also cancels its own pending calls, so later scheduled checks cannot queue
            // paper_destory again.
            CancelInvoke("fan_check");
            // Scheduled for one second after the cancels instead of being called at once.
            Invoke("paper_destory", 1);
        }
    }

    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        
// A missing key reads as 0 through PlayerPrefs.GetInt, which the check below treats as not
// generated yet.
if(IdolGroup.NowGroup_N == 0){profit_N_first_pitch = PlayerPrefs.GetInt("profit_N_first_pitch_0");}
if(IdolGroup.NowGroup_N == 1){profit_N_first_pitch = PlayerPrefs.GetInt("profit_N_first_pitch_1");}
if(IdolGroup.NowGroup_N == 2){profit_N_first_pitch = PlayerPrefs.GetInt("profit_N_first_pitch_2");}
if(IdolGroup.NowGroup_N == 3){profit_N_first_pitch = PlayerPrefs.GetInt("profit_N_first_pitch_3");}
if(IdolGroup.NowGroup_N == 4){profit_N_first_pitch = PlayerPrefs.GetInt("profit_N_first_pitch_4");}


        
        if (profit_N_first_pitch == 0)
        {

            // Generated once per group and saved: group 1 with no key takes sche_profit_use and
            // writes it to profit_N_first_pitch_1. A stored 0 takes this branch again.
            schedule_controll.profit_controll_2();
            profit_N_first_pitch = schedule_controll.sche_profit_use;
            
            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("profit_N_first_pitch_0",profit_N_first_pitch);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("profit_N_first_pitch_1",profit_N_first_pitch);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("profit_N_first_pitch_2",profit_N_first_pitch);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("profit_N_first_pitch_3",profit_N_first_pitch);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("profit_N_first_pitch_4",profit_N_first_pitch);}

        }

// n0 adds group separators with no decimals, so 250000 shows as 250,000 (per culture) plus G_text.
profit_text.text = string.Format("{0:n0}{1}",profit_N_first_pitch, text_controll.G_text) ;
        // Row 301 is this panel's title; lang_int picks the language column.
        title_text.text = string.Format("{0}",text_controll.data[301][setting_controll.lang_int]) ;
        get_text.text = string.Format("{0}",text_controll.data[120][setting_controll.lang_int]) ;
        choice_text.text = string.Format("{0}",text_controll.data[314][setting_controll.lang_int]) ;
    }

    void FixedUpdate()
    {





        // Only an all-empty schedule restores the button; any taken slot leaves it as the last
        // click set it.
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }


    }
    public void btn_choice()
    {

     // Plays on every click, even when all four slots are full and nothing else changes.
     GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Slots fill in order 0 to 3; the first slot still 0 gets the value 8.
        if (schedule_controll.choice_N[0] == 0)
{ schedule_controll.choice_N[0] = 8;          btn.GetComponent<Button>().enabled = false;
            // Disabled and grayed so each click fills a single slot until FixedUpdate sees the
            // schedule cleared.
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


// Keeps the displayed profit and experience gain for this slot; only money is persisted below.
schedule_controll.save_week_money[0] = profit_N_first_pitch;
schedule_controll.save_week_exp[0] = EXP_lv+1;

            // Key is slot then group, so slot 0 for group 2 is save_week_money[0]_2.
            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[0]_0",schedule_controll.save_week_money[0]);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[0]_1",schedule_controll.save_week_money[0]);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[0]_2",schedule_controll.save_week_money[0]);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[0]_3",schedule_controll.save_week_money[0]);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[0]_4",schedule_controll.save_week_money[0]);}
        }

        else if (schedule_controll.choice_N[1] == 0)
{ schedule_controll.choice_N[1] = 8;          btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


// Reached only when slot 0 is taken.
schedule_controll.save_week_money[1] = profit_N_first_pitch;
schedule_controll.save_week_exp[1] = EXP_lv+1;

            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[1]_0",schedule_controll.save_week_money[1]);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[1]_1",schedule_controll.save_week_money[1]);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[1]_2",schedule_controll.save_week_money[1]);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[1]_3",schedule_controll.save_week_money[1]);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[1]_4",schedule_controll.save_week_money[1]);}
        }

        else if (schedule_controll.choice_N[2] == 0)
{ schedule_controll.choice_N[2] = 8;          btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


// Reached when slots 0 and 1 are taken.
schedule_controll.save_week_money[2] = profit_N_first_pitch;
schedule_controll.save_week_exp[2] = EXP_lv+1;

            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[2]_0",schedule_controll.save_week_money[2]);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[2]_1",schedule_controll.save_week_money[2]);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[2]_2",schedule_controll.save_week_money[2]);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[2]_3",schedule_controll.save_week_money[2]);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[2]_4",schedule_controll.save_week_money[2]);}
        }

        else if (schedule_controll.choice_N[3] == 0)
{ schedule_controll.choice_N[3] = 8;          btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


// Last slot; once it is filled, a click only plays the sound.
schedule_controll.save_week_money[3] = profit_N_first_pitch;
schedule_controll.save_week_exp[3] = EXP_lv+1;

            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[3]_0",schedule_controll.save_week_money[3]);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[3]_1",schedule_controll.save_week_money[3]);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[3]_2",schedule_controll.save_week_money[3]);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[3]_3",schedule_controll.save_week_money[3]);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[3]_4",schedule_controll.save_week_money[3]);}
        }

    }
}
