/*
 * Runs a schedule-choice panel for one activity. On start it loads or generates this activity's
 * profit for the current idol group, then shows it with localized texts. A button click writes the
 * activity into the first free weekly slot. State is shared through static members of
 * schedule_controll (choice_N, save_week_money, save_week_exp) and IdolGroup.NowGroup_N. Money is
 * stored in PlayerPrefs under keys ending in the group index 0 to 4. The button disables itself on
 * each click, and FixedUpdate turns it back on only when all four slots read 0 again, so an
 * enabled click fills at most one slot.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Festival_M : MonoBehaviour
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
    /// Level set on the component; each chosen slot records EXP_lv + 1 as its experience, so a
    /// level of 0 stores 1.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;

    /// <summary>
    /// Static, so the value is shared by every instance of this component; if NowGroup_N is outside
    /// 0 to 4, the loads below leave the previous value in place.
    /// </summary>
    public static int profit_N_Festival_M;




    void Start()
    {
        // Called first, before any text_controll.data lookups at the end of Start.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        
// PlayerPrefs.GetInt returns 0 for a missing key, so a group that never saved this profit reads 0,
// which the check below treats as not generated yet.
if(IdolGroup.NowGroup_N == 0){profit_N_Festival_M = PlayerPrefs.GetInt("profit_N_Festival_M_0");}
if(IdolGroup.NowGroup_N == 1){profit_N_Festival_M = PlayerPrefs.GetInt("profit_N_Festival_M_1");}
if(IdolGroup.NowGroup_N == 2){profit_N_Festival_M = PlayerPrefs.GetInt("profit_N_Festival_M_2");}
if(IdolGroup.NowGroup_N == 3){profit_N_Festival_M = PlayerPrefs.GetInt("profit_N_Festival_M_3");}
if(IdolGroup.NowGroup_N == 4){profit_N_Festival_M = PlayerPrefs.GetInt("profit_N_Festival_M_4");}


        
        if (profit_N_Festival_M == 0)
        {

            // Generates the profit once per group and keeps it: group 2 with no saved key calls
            // profit_controll_2, takes sche_profit_use and writes it to profit_N_Festival_M_2, so
            // later visits show the same figure. A stored 0 cannot be told apart from a missing
            // key and comes through here again.
            schedule_controll.profit_controll_2();
            profit_N_Festival_M = schedule_controll.sche_profit_use;
            
            if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("profit_N_Festival_M_0",profit_N_Festival_M);}
            if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("profit_N_Festival_M_1",profit_N_Festival_M);}
            if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("profit_N_Festival_M_2",profit_N_Festival_M);}
            if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("profit_N_Festival_M_3",profit_N_Festival_M);}
            if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("profit_N_Festival_M_4",profit_N_Festival_M);}

        }

// The n0 format adds group separators and drops decimals, so 12345 shows as 12,345 (separator per
// current culture), followed by the G_text suffix.
profit_text.text = string.Format("{0:n0}{1}",profit_N_Festival_M, text_controll.G_text) ;
        // Row 310 holds this panel's title; lang_int picks the language column, as it does for
        // rows 120 and 314.
        title_text.text = string.Format("{0}",text_controll.data[310][setting_controll.lang_int]) ;
        get_text.text = string.Format("{0}",text_controll.data[120][setting_controll.lang_int]) ;
        choice_text.text = string.Format("{0}",text_controll.data[314][setting_controll.lang_int]) ;
    }

    void FixedUpdate()
    {





        // Only an all-empty schedule re-enables and whitens the button; while any slot is taken,
        // the button stays as the last click left it.
        if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }


    }

    public void btn_choice()
    {

     // The sound plays on every click, even when all four slots are taken and nothing else
     // changes.
     GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Slots fill in order 0 to 3; the first slot still at 0 gets the value 7, the value this
        // panel writes into choice_N.
        if (schedule_controll.choice_N[0] == 0)
{ schedule_controll.choice_N[0] = 7;          btn.GetComponent<Button>().enabled = false;
            // Disabling plus the gray 130,130,130 tint blocks a second click until FixedUpdate
            // sees every slot back at 0.
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);



 // The slot keeps the profit shown on screen and the experience gain; only the money is written to
 // PlayerPrefs below.
 schedule_controll.save_week_money[0] = profit_N_Festival_M;
schedule_controll.save_week_exp[0] = EXP_lv+1;

			// The key holds both slot and group, so slot 0 for group 3 is save_week_money[0]_3.
			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[0]_0",schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[0]_1",schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[0]_2",schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[0]_3",schedule_controll.save_week_money[0]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[0]_4",schedule_controll.save_week_money[0]);}
 }

        else if (schedule_controll.choice_N[1] == 0)
{ schedule_controll.choice_N[1] = 7;          btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


 // Reached only when slot 0 is taken; same steps as slot 0, stored at index 1.
 schedule_controll.save_week_money[1] = profit_N_Festival_M;
schedule_controll.save_week_exp[1] = EXP_lv+1;

			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[1]_0",schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[1]_1",schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[1]_2",schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[1]_3",schedule_controll.save_week_money[1]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[1]_4",schedule_controll.save_week_money[1]);}
 }

        else if (schedule_controll.choice_N[2] == 0)
{ schedule_controll.choice_N[2] = 7;          btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


 // Reached when slots 0 and 1 are taken.
 schedule_controll.save_week_money[2] = profit_N_Festival_M;
schedule_controll.save_week_exp[2] = EXP_lv+1;

			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[2]_0",schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[2]_1",schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[2]_2",schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[2]_3",schedule_controll.save_week_money[2]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[2]_4",schedule_controll.save_week_money[2]);}
 }

        else if (schedule_controll.choice_N[3] == 0)
{ schedule_controll.choice_N[3] = 7;          btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);


 // Slot 3 is the last; once it is filled, a click only plays the sound.
 schedule_controll.save_week_money[3] = profit_N_Festival_M;
schedule_controll.save_week_exp[3] = EXP_lv+1;

			if(IdolGroup.NowGroup_N == 0){PlayerPrefs.SetInt("save_week_money[3]_0",schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 1){PlayerPrefs.SetInt("save_week_money[3]_1",schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 2){PlayerPrefs.SetInt("save_week_money[3]_2",schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 3){PlayerPrefs.SetInt("save_week_money[3]_3",schedule_controll.save_week_money[3]);}
			if(IdolGroup.NowGroup_N == 4){PlayerPrefs.SetInt("save_week_money[3]_4",schedule_controll.save_week_money[3]);}
 }

    }



}
