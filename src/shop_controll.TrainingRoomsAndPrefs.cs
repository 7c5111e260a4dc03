/*
 * Runs the shop's six training-room upgrade buttons and their display refreshers. It also saves
 * and loads the shared static levels through PlayerPrefs. Each btn_*_upgade method plays the click
 * sound and checks the room level against a cap derived from office_controll.Office_N. If the
 * player can pay job_offer_money, it raises the level, stores the room count within the current
 * office band on office_controll, then saves every pref before reloading them. The matching
 * *_Btn_Cont methods redraw the cost label and icon from the same cap and price, and notifi_1
 * spawns the notification prefab when money falls short.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;



public partial class shop_controll : MonoBehaviour
{
    public void btn_voclR_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // With Tutorial_N at 0, the vocal upgrade runs only at tutorial step 48 after
        // Tutorial_lobby is set; at any other step the press only plays the click sound. Setting
        // Tutorial_vocal here is what lets btn_danceR_upgade accept its own tutorial purchase.
        if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 48 && Tutorial_lobby == true)
        {
            Tutorial_vocal = true;
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(602, -506, 0);

            // Vocal rooms are capped at (Office_N + 1) * 10. With Office_N = 2 the cap is 30, so
            // at level 30 notifi_12 is shown and the method returns before any money is taken or
            // money_text runs.
            if (vocalS_lv >= (office_controll.Office_N + 1) * 10)
            {
                Main_controll.notifi_12();
                return;
            }

            // Having exactly the cost is enough. The money is subtracted before G_controll is
            // called, so that call sees the new balance.
            if (job_offer_money[8] <= Money_controll.living)
            {
                Money_controll.living -= job_offer_money[8];
                Money_controll.G_controll();
                vocalS_lv++;
                // Reco_N is the level counted from the start of the current office band. For
                // example, Office_N = 2 and vocalS_lv going from 25 to 26 gives 26 - 20 = 6.
                // Because of the cap above, the result stays at most 10.
                office_controll.Reco_N = vocalS_lv - office_controll.Office_N * 10;
                // Persists the count under its own key; the read-back leaves Reco_N holding the
                // stored value.
                PlayerPrefs.SetInt("Reco_N", office_controll.Reco_N);
                office_controll.Reco_N = PlayerPrefs.GetInt("Reco_N");
                CheckOfficeLevel();
                // The save must come before the load: playerpref_get_controll overwrites every
                // static level from PlayerPrefs, so loading first would replace the new vocalS_lv
                // with the older stored value.
                playerpref_set_controll();
                playerpref_get_controll();
                real_property_controll();
                // These flags are set only when a purchase went through.
                OfficeUpgrade_vocal_b = true;
                OfficeUpgrade_b = true;
            }
            else
            {
                notifi_1();
            }
            // Runs after both a successful purchase and a shortfall, but not after the cap return.
            money_text();
        }

        // Outside the Tutorial_N == 0 case the same purchase runs with no step check. The two
        // conditions exclude each other, so one press buys at most once.
        if(Tutorial_controll.Tutorial_N != 0 )
        {
            // Logs current level, cap and Office_N separated by slashes.
            DebugExtension.DebugLog(vocalS_lv + "/" + (office_controll.Office_N + 1) * 10 + "/" + office_controll.Office_N);
            if (vocalS_lv >= (office_controll.Office_N + 1) * 10)
            {
                Main_controll.notifi_12();
                return;
            }

            if (job_offer_money[8] <= Money_controll.living)
            {
                Money_controll.living -= job_offer_money[8];
                Money_controll.G_controll();
                vocalS_lv++;
                office_controll.Reco_N = vocalS_lv - office_controll.Office_N * 10;
                PlayerPrefs.SetInt("Reco_N", office_controll.Reco_N);
                office_controll.Reco_N = PlayerPrefs.GetInt("Reco_N");
                CheckOfficeLevel();
                playerpref_set_controll();
                playerpref_get_controll();
                real_property_controll();
                OfficeUpgrade_vocal_b = true;
                OfficeUpgrade_b = true;
            }
            else
            {
                notifi_1();
            }
            money_text();
        }


    }



    public void Vocal_Btn_Cont()
    {
        // The n0 format adds group separators and no decimals, so a cost of 1234567 shows as
        // 1,234,567 (culture-dependent) followed by G_text.
        job_offer_text_label[8].text = string.Format("{0:n0}{1}", job_offer_money[8], text_controll.G_text);

        // The cap is checked first, so a maxed room gets the tinted icon_37_1 look even when it is
        // also unaffordable. This branch leaves the label color and job_offer_ani[9] as they were.
        if (vocalS_lv >= (office_controll.Office_N + 1) * 10)
        {
            Vocal_ani.enabled = false;
            Vocal_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            Vocal_ani.GetComponent<Image>().color = new Color32(122, 255, 243, 255);
        }
        else if (job_offer_money[8] > Money_controll.living)
        {
            // Cost index 8 pairs with job_offer_ani index 9: each room's animator sits one slot
            // above its price index.
            job_offer_text_label[8].GetComponent<Text>().color = new Color(255, 0, 0, 255);

            Vocal_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            job_offer_ani[9].GetComponent<Animator>().enabled = false;
        }

        else
        {
            // Affordable and below cap: black label and animator enabled. The sprite set by the
            // other branches is not reset here.
            job_offer_text_label[8].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            job_offer_ani[9].GetComponent<Animator>().enabled = true;
        }


    }





    public void btn_danceR_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // At tutorial step 48 the dance purchase is accepted only after the vocal button has set
        // Tutorial_vocal. NextBtn is called before the cap and money checks, so the tutorial
        // advances even if the purchase is refused.
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 48 && Tutorial_vocal == true)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            if (danceS_lv >= (office_controll.Office_N + 1) * 10)
            {
                Main_controll.notifi_12();
                return;
            }

            if (job_offer_money[9] <= Money_controll.living)
            {
                Money_controll.living -= job_offer_money[9];
                Money_controll.G_controll();
                danceS_lv++;
                // Same band arithmetic as the vocal room. For example, Office_N = 1 and danceS_lv
                // going from 13 to 14 gives Prac_N = 14 - 10 = 4.
                office_controll.Prac_N = danceS_lv - office_controll.Office_N * 10;
                PlayerPrefs.SetInt("Prac_N", office_controll.Prac_N);
                office_controll.Prac_N = PlayerPrefs.GetInt("Prac_N");
                CheckOfficeLevel();
                playerpref_set_controll();
                playerpref_get_controll();
                real_property_controll();
                OfficeUpgrade_prac_b = true;
                OfficeUpgrade_b = true;
            }
            else
            {
                notifi_1();
            }
            money_text();
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (danceS_lv >= (office_controll.Office_N + 1) * 10)
            {
                Main_controll.notifi_12();
                return;
            }

            if (job_offer_money[9] <= Money_controll.living)
            {
                Money_controll.living -= job_offer_money[9];
                Money_controll.G_controll();
                danceS_lv++;
                office_controll.Prac_N = danceS_lv - office_controll.Office_N * 10;
                PlayerPrefs.SetInt("Prac_N", office_controll.Prac_N);
                office_controll.Prac_N = PlayerPrefs.GetInt("Prac_N");
                CheckOfficeLevel();
                playerpref_set_controll();
                playerpref_get_controll();
                real_property_controll();
                OfficeUpgrade_prac_b = true;
                OfficeUpgrade_b = true;
            }
            else
            {
                notifi_1();
            }
            money_text();
        }
        
    }



    /// <summary>
    /// Same refresh as Vocal_Btn_Cont, using cost index 9, Dance_ani and job_offer_ani[10].
    /// </summary>
    public void Dance_Btn_Cont()
    {
        job_offer_text_label[9].text = string.Format("{0:n0}{1}", job_offer_money[9], text_controll.G_text);

        if (danceS_lv >= (office_controll.Office_N + 1) * 10)
        {
            Dance_ani.enabled = false;
            Dance_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            Dance_ani.GetComponent<Image>().color = new Color32(122, 255, 243, 255);
        }
        else if (job_offer_money[9] > Money_controll.living)
        {
            job_offer_text_label[9].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            Dance_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            job_offer_ani[10].GetComponent<Animator>().enabled = false;
        }
            
        else
        {
            job_offer_text_label[9].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            job_offer_ani[10].GetComponent<Animator>().enabled = true;
        }

    }


    /// <summary>
    /// Unlike vocal and dance, this upgrade has no tutorial gating and runs at any tutorial state.
    /// </summary>
    public void btn_enterR_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The cap is one band lower than vocal and dance: Office_N * 10. With Office_N = 2 the
        // limit is 20, and with Office_N = 0 every press ends at notifi_12.
        if (enterS_lv >= office_controll.Office_N * 10)
        {
            Main_controll.notifi_12();
            return;
        }
        if (job_offer_money[10] <= Money_controll.living)
        {
            Money_controll.living -= job_offer_money[10];
            Money_controll.G_controll();
            enterS_lv++;
            // The band starts at (Office_N - 1) * 10. For example, Office_N = 2 and enterS_lv
            // going from 14 to 15 gives Vera_N = 15 - 10 = 5.
            office_controll.Vera_N = enterS_lv - (office_controll.Office_N - 1) * 10;
            PlayerPrefs.SetInt("Vera_N", office_controll.Vera_N);
            office_controll.Vera_N = PlayerPrefs.GetInt("Vera_N");
            CheckOfficeLevel();
            playerpref_set_controll();
            playerpref_get_controll();
            real_property_controll();
            OfficeUpgrade_vera_b = true;
            OfficeUpgrade_b = true;
        }
        else
        {
            notifi_1();
        }
        money_text();
    }

    



    /// <summary>
    /// Uses cost index 10, Vera_ani and job_offer_ani[11], with the same Office_N * 10 cap as
    /// btn_enterR_upgade so the display matches what a press would do.
    /// </summary>
    public void Enter_Btn_Cont()
    {
        job_offer_text_label[10].text = string.Format("{0:n0}{1}", job_offer_money[10], text_controll.G_text);

        if (enterS_lv >= office_controll.Office_N * 10)
        {
            Vera_ani.enabled = false;
            Vera_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            Vera_ani.GetComponent<Image>().color = new Color32(122, 255, 243, 255);
        }
        else if (job_offer_money[10] > Money_controll.living)
        {
            job_offer_text_label[10].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            Vera_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            job_offer_ani[11].GetComponent<Animator>().enabled = false;
        }

            
        else
        {
            job_offer_text_label[10].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            job_offer_ani[11].GetComponent<Animator>().enabled = true;
        }

    }



    public void btn_actingR_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The cap is (Office_N - 1) * 10, so with Office_N = 1 the cap is 0 and any level is
        // refused.
        if (actingS_lv >= (office_controll.Office_N-1) * 10)
        {
            Main_controll.notifi_12();
            return;
        }
        if (job_offer_money[11] <= Money_controll.living)
        {
            Money_controll.living -= job_offer_money[11];
            Money_controll.G_controll();
            actingS_lv++;
            // For example, Office_N = 3 and actingS_lv going from 12 to 13 gives Act_N = 13 - 10 =
            // 3.
            office_controll.Act_N = actingS_lv - (office_controll.Office_N - 2) * 10;
            PlayerPrefs.SetInt("Act_N", office_controll.Act_N);
            office_controll.Act_N = PlayerPrefs.GetInt("Act_N");
            CheckOfficeLevel();
            playerpref_set_controll();
            playerpref_get_controll();
            real_property_controll();
            OfficeUpgrade_act_b = true;
            OfficeUpgrade_b = true;
        }
        else
        {
            notifi_1();
        }
        money_text();
    }

   

    /// <summary>
    /// Uses cost index 11, Act_ani and job_offer_ani[12], with the same cap as btn_actingR_upgade.
    /// </summary>
    public void Act_Btn_Cont()
    {
        job_offer_text_label[11].text = string.Format("{0:n0}{1}", job_offer_money[11], text_controll.G_text);

        if (actingS_lv >= (office_controll.Office_N - 1) * 10)
        {
            Act_ani.enabled = false;
            Act_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            Act_ani.GetComponent<Image>().color = new Color32(122, 255, 243, 255);
        }
        else if (job_offer_money[11] > Money_controll.living)
        {
            job_offer_text_label[11].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            Act_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            job_offer_ani[12].GetComponent<Animator>().enabled = false;
        }

        else
        {
            job_offer_text_label[11].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            job_offer_ani[12].GetComponent<Animator>().enabled = true;
        }
    }


    public void btn_lyrR_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The cap is (Office_N - 2) * 10. For example, Office_N = 4 allows levels up to 20, while
        // Office_N = 2 gives a cap of 0.
        if (lyrS_lv >= (office_controll.Office_N - 2) * 10)
        {
            Main_controll.notifi_12();
            return;
        }
        if (job_offer_money[12] <= Money_controll.living)
        {
            Money_controll.living -= job_offer_money[12];
            Money_controll.G_controll();
            lyrS_lv++;
            // For example, Office_N = 4 and lyrS_lv going from 15 to 16 gives Write_N = 16 - 10 =
            // 6.
            office_controll.Write_N = lyrS_lv - (office_controll.Office_N - 3) * 10;
            PlayerPrefs.SetInt("Write_N", office_controll.Write_N);
            office_controll.Write_N = PlayerPrefs.GetInt("Write_N");
            CheckOfficeLevel();
            playerpref_set_controll();
            playerpref_get_controll();
            real_property_controll();
            OfficeUpgrade_write_b = true;
            OfficeUpgrade_b = true;
        }
        else
        {
            notifi_1();
        }
        money_text();
    }


    /// <summary>
    /// Uses cost index 12, Lyric_ani and job_offer_ani[13], with the same cap as btn_lyrR_upgade.
    /// </summary>
    public void Lyric_Btn_Cont()
    {
        job_offer_text_label[12].text = string.Format("{0:n0}{1}", job_offer_money[12], text_controll.G_text);

        if (lyrS_lv >= (office_controll.Office_N - 2) * 10)
        {
            Lyric_ani.enabled = false;
            Lyric_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            Lyric_ani.GetComponent<Image>().color = new Color32(122, 255, 243, 255);
        }
        else if (job_offer_money[12] > Money_controll.living)
        {
            job_offer_text_label[12].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            Lyric_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            job_offer_ani[13].GetComponent<Animator>().enabled = false;
        }

        else
        {
            job_offer_text_label[12].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            job_offer_ani[13].GetComponent<Animator>().enabled = true;
        }
    }






    public void btn_comR_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The cap is (Office_N - 3) * 10, the highest unlock of the six rooms. With Office_N = 3
        // nothing can be bought; with Office_N = 5 the cap is 20.
        if (comS_lv >= (office_controll.Office_N - 3) * 10)
        {
            Main_controll.notifi_12();
            return;
        }
        if (job_offer_money[13] <= Money_controll.living)
        {
            Money_controll.living -= job_offer_money[13];
            Money_controll.G_controll();
            comS_lv++;
            // For example, Office_N = 5 and comS_lv going from 11 to 12 gives Comp_N = 12 - 10 =
            // 2.
            office_controll.Comp_N = comS_lv - (office_controll.Office_N - 4) * 10;
            PlayerPrefs.SetInt("Comp_N", office_controll.Comp_N);
            office_controll.Comp_N = PlayerPrefs.GetInt("Comp_N");
            CheckOfficeLevel();
            playerpref_set_controll();
            playerpref_get_controll();
            real_property_controll();
            OfficeUpgrade_comp_b = true;
            OfficeUpgrade_b = true;
        }
        else
        {
            notifi_1();
        }
        money_text();
    }


    /// <summary>
    /// Uses cost index 13, Comp_ani and job_offer_ani[14], with the same cap as btn_comR_upgade.
    /// </summary>
    public void Comp_Btn_Cont()
    {
        job_offer_text_label[13].text = string.Format("{0:n0}{1}", job_offer_money[13], text_controll.G_text);

        if (comS_lv >= (office_controll.Office_N - 3) * 10)
        {
            Comp_ani.enabled = false;
            Comp_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            Comp_ani.GetComponent<Image>().color = new Color32(122, 255, 243, 255);
        }
        else if (job_offer_money[13] > Money_controll.living)
        {
            job_offer_text_label[13].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            Comp_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
            job_offer_ani[14].GetComponent<Animator>().enabled = false;
        }
        else
        {
            job_offer_text_label[13].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            job_offer_ani[14].GetComponent<Animator>().enabled = true;
        }

    }



    /// <summary>
    /// Loads every static shop level and training point from PlayerPrefs. Missing keys read as 0,
    /// except beverage_lv, which defaults to 1, and the six *_T_pt floats, which default to 1f.
    /// </summary>
    public static void playerpref_get_controll() {

        beverage_lv = PlayerPrefs.GetInt("beverage_lv", 1);
        venT_lv = PlayerPrefs.GetInt("venT_lv");
        vocalT_lv = PlayerPrefs.GetInt("vocalT_lv");
        danceT_lv = PlayerPrefs.GetInt("danceT_lv");
        enterT_lv = PlayerPrefs.GetInt("enterT_lv");
        actingT_lv = PlayerPrefs.GetInt("actingT_lv");
        lyrT_lv = PlayerPrefs.GetInt("lyrT_lv");
        comT_lv = PlayerPrefs.GetInt("comT_lv");

        officeS_lv = PlayerPrefs.GetInt("officeS_lv");

        vocalS_lv = PlayerPrefs.GetInt("vocalS_lv");
        danceS_lv = PlayerPrefs.GetInt("danceS_lv");
        enterS_lv = PlayerPrefs.GetInt("enterS_lv");
        actingS_lv = PlayerPrefs.GetInt("actingS_lv");
        lyrS_lv = PlayerPrefs.GetInt("lyrS_lv");
        comS_lv = PlayerPrefs.GetInt("comS_lv");

        training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Reco_T_pt", 1f);
        training_controll.Prac_T_pt = PlayerPrefs.GetFloat("Prac_T_pt", 1f);
        training_controll.Vera_T_pt = PlayerPrefs.GetFloat("Vera_T_pt", 1f);
        training_controll.Act_T_pt = PlayerPrefs.GetFloat("Act_T_pt", 1f);
        training_controll.Write_T_pt = PlayerPrefs.GetFloat("Write_T_pt", 1f);
        training_controll.Comp_T_pt = PlayerPrefs.GetFloat("Comp_T_pt", 1f);

        // Runs on every call, including the reload after each upgrade purchase. It needs an active
        // object named Main_panel, since GetComponent on a null result from Find would throw.
        MainPlayerprefs.LoadingGage = 9;
        GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();
        
    }
   

    /// <summary>
    /// Writes the same fields under the same keys that playerpref_get_controll reads, so a set
    /// followed by a get returns the values unchanged.
    /// </summary>
    public static void playerpref_set_controll() {

        PlayerPrefs.SetInt("venT_lv", venT_lv);
        PlayerPrefs.SetInt("vocalT_lv", vocalT_lv);
        PlayerPrefs.SetInt("danceT_lv", danceT_lv);
        PlayerPrefs.SetInt("enterT_lv", enterT_lv);
        PlayerPrefs.SetInt("actingT_lv", actingT_lv);
        PlayerPrefs.SetInt("lyrT_lv", lyrT_lv);
        PlayerPrefs.SetInt("comT_lv", comT_lv);

        PlayerPrefs.SetInt("beverage_lv", beverage_lv);
        PlayerPrefs.SetInt("officeS_lv", officeS_lv);

        PlayerPrefs.SetInt("vocalS_lv", vocalS_lv);
        PlayerPrefs.SetInt("danceS_lv", danceS_lv);
        PlayerPrefs.SetInt("enterS_lv", enterS_lv);
        PlayerPrefs.SetInt("actingS_lv", actingS_lv);
        PlayerPrefs.SetInt("lyrS_lv", lyrS_lv);
        PlayerPrefs.SetInt("comS_lv", comS_lv);

        PlayerPrefs.SetFloat("Reco_T_pt", training_controll.Reco_T_pt);
        PlayerPrefs.SetFloat("Prac_T_pt", training_controll.Prac_T_pt);
        PlayerPrefs.SetFloat("Vera_T_pt", training_controll.Vera_T_pt);
        PlayerPrefs.SetFloat("Act_T_pt", training_controll.Act_T_pt);
        PlayerPrefs.SetFloat("Write_T_pt", training_controll.Write_T_pt);
        PlayerPrefs.SetFloat("Comp_T_pt", training_controll.Comp_T_pt);
    }






    public void notifi_1()
    {
        // notifi_N is a static value set before Instantiate, so it is already in place when the
        // new instance's scripts run.
        notification_controll.notifi_N = 1;
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        // SetParent keeps the world position by default. Copying the loaded prefab's local
        // position and scale back places the copy inside Main_panel as the asset was laid out.
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public void notifi_2()
    {
        // Same spawn as notifi_1, with notifi_N set to 2.
        notification_controll.notifi_N = 2;
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Hides each of the six job-offer upgrade buttons once its level reaches 101, in the order
    /// vocal, dance, enter, acting, lyr, com. Buttons are only deactivated here, never reactivated.
    /// </summary>
    public void setactive_controll()
    {
        if (vocalT_lv >= 101)
        {
            job_offer_up_btn[0].SetActive(false);
        }

        if (danceT_lv >= 101)
        {
            job_offer_up_btn[1].SetActive(false);
        }

        if (enterT_lv >= 101)
        {
            job_offer_up_btn[2].SetActive(false);
        }

        if (actingT_lv >= 101)
        {
            job_offer_up_btn[3].SetActive(false);
        }

        if (lyrT_lv >= 101)
        {
            job_offer_up_btn[4].SetActive(false);
        }

        if (comT_lv >= 101)
        {
            job_offer_up_btn[5].SetActive(false);
        }
    }


    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // In the Tutorial_N == 0 case the exit works only at step 49, advancing the tutorial
        // before RealExit. At other steps only the click sound plays.
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 49)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            RealExit();
        }

        // In any other tutorial state the exit runs immediately; the two conditions exclude each
        // other, so RealExit runs at most once per press.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealExit();
        }
    }


}
