/*
 * Runs a schedule-choice panel for one activity and also drives two tutorial steps. On start it
 * loads this group's saved profit from PlayerPrefs, or generates one through schedule_controll
 * when none is stored, and shows it with localized texts. A click puts the value 1 into the first
 * empty slot of choice_N, records money and experience for that slot, and saves the money per
 * group. While Tutorial_N is 0, picking into slot 0 or slot 1 also moves or advances the tutorial.
 * FixedUpdate re-enables the button only when all four slots are empty again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Festival_S : MonoBehaviour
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
    /// Each chosen slot records EXP_lv + 1, so level 0 stores 1.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;

    /// <summary>
    /// Static and shared by every instance; a NowGroup_N outside 0 to 4 matches no load below and
    /// keeps the earlier value.
    /// </summary>
    public static int profit_N_Festival_S;




    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        
// A missing key reads as 0 through PlayerPrefs.GetInt, which sends the group to the generation
// branch below.
if(IdolGroup.NowGroup_N == 0){profit_N_Festival_S = PlayerPrefs.GetInt("profit_N_Festival_S_0");}
if(IdolGroup.NowGroup_N == 1){profit_N_Festival_S = PlayerPrefs.GetInt("profit_N_Festival_S_1");}
if(IdolGroup.NowGroup_N == 2){profit_N_Festival_S = PlayerPrefs.GetInt("profit_N_Festival_S_2");}
if(IdolGroup.NowGroup_N == 3){profit_N_Festival_S = PlayerPrefs.GetInt("profit_N_Festival_S_3");}
if(IdolGroup.NowGroup_N == 4){profit_N_Festival_S = PlayerPrefs.GetInt("profit_N_Festival_S_4");}


        
        if (profit_N_Festival_S == 0)
        {

            // Generated only when nothing is stored: group 0 with no key takes sche_profit_use
            // from profit_controll_2 and saves it as profit_N_Festival_S_0, so the figure stays
            // fixed on later visits. A stored 0 is generated again.
            schedule_controll.profit_controll_2();
            profit_N_Festival_S = schedule_controll.sche_profit_use;
            
            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("profit_N_Festival_S_0",profit_N_Festival_S);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("profit_N_Festival_S_1",profit_N_Festival_S);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("profit_N_Festival_S_2",profit_N_Festival_S);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("profit_N_Festival_S_3",profit_N_Festival_S);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("profit_N_Festival_S_4",profit_N_Festival_S);}

        }

// With n0, a profit of 5000 shows as 5,000 (separator per culture) plus the G_text suffix.
profit_text.text = string.Format("{0:n0}{1}",profit_N_Festival_S, text_controll.G_text) ;
        // Row 309 is this panel's title; lang_int picks the language column.
        title_text.text = string.Format("{0}",text_controll.data[309][setting_controll.lang_int]) ;
        get_text.text = string.Format("{0}",text_controll.data[120][setting_controll.lang_int]) ;
        choice_text.text = string.Format("{0}",text_controll.data[314][setting_controll.lang_int]) ;
    }

    void FixedUpdate()
    {





        // Only an all-empty schedule makes the button usable and white again; otherwise it keeps
        // its last state.
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }


    }

 public void btn_choice()
    {

     // The sound plays on every click, including when all slots are full and nothing else happens.
     GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Slots fill in order 0 to 3, and the first one still 0 gets the value 1.
        if (schedule_controll.choice_N[0] == 0)
{ schedule_controll.choice_N[0] = 1;          btn.GetComponent<Button>().enabled = false;
            // Disabled and tinted gray so one click fills one slot until the schedule is cleared.
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


// Stores the displayed profit and the experience gain; only money goes to PlayerPrefs.
schedule_controll.save_week_money[0] = profit_N_Festival_S;
schedule_controll.save_week_exp[0] = EXP_lv+1;
            // Key format is slot then group, so slot 0 for group 4 is save_week_money[0]_4.
            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[0]_0",schedule_controll.save_week_money[0]);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[0]_1",schedule_controll.save_week_money[0]);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[0]_2",schedule_controll.save_week_money[0]);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[0]_3",schedule_controll.save_week_money[0]);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[0]_4",schedule_controll.save_week_money[0]);}

            // While Tutorial_N is 0, the first choice moves the static TUTORIAL.TutorialArrow to
            // local position (676, -326, 0), so that arrow must be assigned whenever this runs
            // during the tutorial.
            if(Tutorial_controll.Tutorial_N == 0)
            {

TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676, -326, 0);
            }
        }

        else if (schedule_controll.choice_N[1] == 0)
{ schedule_controll.choice_N[1] = 1;          btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


schedule_controll.save_week_money[1] = profit_N_Festival_S;
schedule_controll.save_week_exp[1] = EXP_lv+1;
            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[1]_0",schedule_controll.save_week_money[1]);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[1]_1",schedule_controll.save_week_money[1]);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[1]_2",schedule_controll.save_week_money[1]);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[1]_3",schedule_controll.save_week_money[1]);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[1]_4",schedule_controll.save_week_money[1]);}

            // During the tutorial, the second choice advances it only at step 61, by finding the
            // object named TUTORIAL(Clone) and calling its NextBtn; at any other step nothing
            // extra happens.
            if(Tutorial_controll.Tutorial_N == 0)
            {

                if(TUTORIAL.Tuto_Step_N == 61)
                {
                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                }
            }
        }

        else if (schedule_controll.choice_N[2] == 0)
{ schedule_controll.choice_N[2] = 1;schedule_controll.save_week_exp[2] = EXP_lv+1;          btn.GetComponent<Button>().enabled = false;
            // Here the experience is set on the slot's own line, before the button is disabled;
            // the stored values match those of the other slots.
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


// Slot 2 has no tutorial hook.
schedule_controll.save_week_money[2] = profit_N_Festival_S;
            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[2]_0",schedule_controll.save_week_money[2]);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[2]_1",schedule_controll.save_week_money[2]);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[2]_2",schedule_controll.save_week_money[2]);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[2]_3",schedule_controll.save_week_money[2]);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[2]_4",schedule_controll.save_week_money[2]);}

        }

        else if (schedule_controll.choice_N[3] == 0)
{ schedule_controll.choice_N[3] = 1;          btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


// Slot 3 is the last slot and has no tutorial hook; after it, a click only plays the sound.
schedule_controll.save_week_money[3] = profit_N_Festival_S;
schedule_controll.save_week_exp[3] = EXP_lv+1;
            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[3]_0",schedule_controll.save_week_money[3]);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[3]_1",schedule_controll.save_week_money[3]);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[3]_2",schedule_controll.save_week_money[3]);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[3]_3",schedule_controll.save_week_money[3]);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[3]_4",schedule_controll.save_week_money[3]);}

        }

    }



}
