/*
 * Drives the light-stick picker, where the player chooses one of six stick shapes and one of ten
 * colours and saves the pair as the current group's stick. Start reads the language and writes the
 * localized title. It also finds the manager object and sets the price label, then resets the
 * picker. The colour buttons reload all six slot sprites for the chosen colour, and the select
 * buttons toggle a single check mark. OKbtn needs at least one ticked CheckBox. It then charges
 * 200 from Money_controll.alone, or nothing for a new group or at tutorial step 0. It stores
 * "shape_color" in PlayerPrefs and hands off to manage_controll.
 */
using UnityEngine;
using UnityEngine.UI;

public class LightStick_controll : MonoBehaviour
{
    public Text selec_stick_text;
    public Image[] Slots;

    /// <summary>
    /// Colour index from 1 to 10, set by the ten colour buttons in order from red to white. It
    /// forms the second half of the saved ID and the suffix of every slot sprite path.
    /// </summary>
    public static int StickColor;

    /// <summary>
    /// check, red_line and Slots are indexed 0 to 5 by fixed loops, so each needs at least six
    /// elements. check_sp[0] is the unticked sprite and check_sp[1] the ticked one, and the ticked
    /// test compares against these two assets.
    /// </summary>
    public Image[] check;
    public GameObject[] red_line;
    public Sprite[] check_sp;

    manage_controll _manage_controll;

    public Text Lightstick_t;
    /// <summary>
    /// Index of the chosen shape, 0 to 5. It is not cleared when the colour changes, only when
    /// SetStart runs.
    /// </summary>
    int selected_N;

    /// <summary>
    /// Saved as "shape_color". For example, shape 2 with colour 5 gives "2_5".
    /// </summary>
    public static string ResultStick_ID;

    public Image[] CheckBox;
    private bool Checked;

    // Use this for initialization
    void Start()
    {
        // The language key must be loaded before the text table is indexed by it on the next line.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        selec_stick_text.text = string.Format("{0}", text_controll.data[365][setting_controll.lang_int]);

        // The manager clone must already exist in the scene, because GameObject.Find returns null
        // when nothing matches.
        _manage_controll = GameObject.Find("MANAGE(Clone)").GetComponent<manage_controll>();
        // A new group shows "Free". An existing group outside tutorial step 0 shows "200". An
        // existing group at step 0 keeps whatever text the label already had.
        if (manage_controll.NewGroup)
        {
            Lightstick_t.text = string.Format("Free");
        }
        if (!manage_controll.NewGroup && Tutorial_controll.Tutorial_N != 0)
        {
            Lightstick_t.text = "200";
        }

        SetStart();

    }

    public void SetStart()
    {
        // Defaults to colour 1 and shape 0 each time the panel opens.
        StickColor = 1;
        selected_N = 0;
        SetLightSticks();
        setcheckImgGray();
    }

    public void setcheckImgGray()
    {
        for (int i = 0; i < 6; i++)
        {
            check[i].sprite = check_sp[0];
            red_line[i].SetActive(false);
        }
    }


    /// <summary>
    /// Loads "Light_Stick/lightstick_&lt;slot&gt;_&lt;colour&gt;" for each slot, so slot 3 in
    /// colour 7 loads "lightstick_3_7". Clearing the ticks afterwards means a colour change also
    /// removes the visible selection.
    /// </summary>
    public void SetLightSticks()
    {
        for (int i = 0; i < 6; i++)
        {
            Slots[i].sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + i + "_" + StickColor);
        }
        setcheckImgGray();
    }

    /// <summary>
    /// The ten colour handlers differ only in the index they store. Each plays the click sound
    /// before rebuilding the slots.
    /// </summary>
    public void Bnt_0_red()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 1;
        SetLightSticks();
    }

    public void Bnt_1_orange()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 2;
        SetLightSticks();
    }

    public void Bnt_2_pink()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 3;
        SetLightSticks();
    }

    public void Bnt_3_yellow()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 4;
        SetLightSticks();
    }

    public void Bnt_4_green()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 5;
        SetLightSticks();
    }

    public void Bnt_5_cyan()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 6;
        SetLightSticks();
    }

    public void Bnt_6_blue()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 7;
        SetLightSticks();
    }

    public void Bnt_7_purple()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 8;
        SetLightSticks();
    }

    public void Bnt_8_mint()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 9;
        SetLightSticks();
    }

    public void Bnt_9_white()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        StickColor = 10;
        SetLightSticks();
    }

    /// <summary>
    /// The six select handlers set the shape index first, because BtnReset reads selected_N to
    /// decide which mark to toggle.
    /// </summary>
    public void Btn_Select_0()
    {
        selected_N = 0;
        BtnReset();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    }

    public void Btn_Select_1()
    {
        selected_N = 1;
        BtnReset();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    }

    public void Btn_Select_2()
    {
        selected_N = 2;
        BtnReset();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    }

    public void Btn_Select_3()
    {
        selected_N = 3;
        BtnReset();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    }

    public void Btn_Select_4()
    {
        selected_N = 4;
        BtnReset();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    }

    public void Btn_Select_5()
    {
        selected_N = 5;
        BtnReset();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    }

    /// <summary>
    /// Acts as a toggle that keeps at most one slot ticked. An unticked slot clears all marks, then
    /// ticks itself and shows its red line. A ticked slot just clears all marks. A sprite matching
    /// neither asset leaves everything unchanged.
    /// </summary>
    public void BtnReset()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (check[selected_N].sprite == check_sp[0])
        {
            setcheckImgGray();
            check[selected_N].sprite = check_sp[1];
            red_line[selected_N].SetActive(true);
        }
        else if (check[selected_N].sprite == check_sp[1])
        {
            setcheckImgGray();
        }
    }


    public void OKbtn()
    {
        Checked = false;

        // The concert sale panel is notified only if its clone is open, and this happens before
        // any check or payment.
        if (GameObject.Find("Concert_sell(Clone)"))
        {
            GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>()._light_stick();
        }

        // Checked becomes true if any CheckBox image currently shows the ticked sprite. With none
        // ticked, nothing below runs.
        for(int i = 0; i < CheckBox.Length; i++)
        {
            if (CheckBox[i].sprite == check_sp[1])
            {
                Checked = true;
            }
        }
        

        if (Tutorial_controll.Tutorial_N != 0 && Checked == true)
        {            
            // The purchase sound plays before the balance is checked.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();

            // 그룹 신규 생성일 때는 공짜임.
            if (manage_controll.NewGroup)
            {
                
                // Stored per group under "ResultStick_ID_<group number>", so each group keeps its
                // own stick.
                ResultStick_ID = selected_N + "_" + StickColor;
                PlayerPrefs.SetString("ResultStick_ID_"+IdolGroup.NowGroup_N, ResultStick_ID);
                
                _manage_controll.SetLightStickImg();
                _manage_controll.OKBtn_LightStick();
                // Clearing NewGroup makes the next change cost 200, and the label is switched to
                // match.
                manage_controll.NewGroup = false;

                Lightstick_t.text = "200";
            }

            else if (!manage_controll.NewGroup)
            {
                // With a balance of 150 the notice is shown and nothing is saved. With 250 the
                // balance drops to 50 and the stick is saved.
                if (Money_controll.alone < 200)
                {
                    notifi_1();
                }
                else
                {
                    Money_controll.alone -= 200;      
                    // Called right after the deduction, before the new ID is stored.
                    Money_controll.G_controll();

                    ResultStick_ID = selected_N + "_" + StickColor;
                    PlayerPrefs.SetString("ResultStick_ID_" + IdolGroup.NowGroup_N, ResultStick_ID);
                                 
                    _manage_controll.SetLightStickImg();
                    _manage_controll.OKBtn_LightStick();
                }
            }



        }


        // 0단계(기본퀘스트 1단계 1회차)이면서 체크가 되어있을 때
        if (Tutorial_controll.Tutorial_N == 0 && Checked == true)
        {
            // At tutorial step 0 the stick is free. The tutorial advances first, and NewGroup is
            // left unchanged.
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();

            ResultStick_ID = selected_N + "_" + StickColor;
            PlayerPrefs.SetString("ResultStick_ID_" + IdolGroup.NowGroup_N, ResultStick_ID);
          
            _manage_controll.SetLightStickImg();
            _manage_controll.OKBtn_LightStick();
        }


    }

    /// <summary>
    /// Static so it can be called without a picker instance. notifi_N is set before the notice
    /// prefab is created.
    /// </summary>
    public static void notifi_1()
    {
        notification_controll.notifi_N = 2;
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        // SetParent keeps world position by default, so the prefab asset's local position and
        // scale are copied back onto the instance afterwards.
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

}
