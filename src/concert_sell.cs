/*
 * Runs the goods-selling screen shown before a concert. Start loads the concert members from
 * PlayerPrefs and averages their fan counts into schedule_controll.test_tatal_rank; that average
 * decides how many flowers show and how often fan_get repeats. Each fan_get tick either rolls for
 * a pre-order sale, which get_pre_order adds to sell_motion_concert.concert_sell_profit and
 * money_text redraws, or spawns sell_motion_concert prefabs, depending on where up_panel sits.
 * time_check counts 20 ticks down, then stops fan_get and shows the start button. concert_go hands
 * off to a CONCERT prefab and destroys this object.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class concert_sell : MonoBehaviour
{
    /// <summary>
    /// UI labels filled by lang, time_check and money_text; concert_go_text is the caption for the
    /// start button that time_check reveals.
    /// </summary>
    public Text time_text, time_content_text, profit_text, goods_text, concept_text, concept_text_2, concert_go_text;
    /// <summary>
    /// Fixed-size slots wired in the Inspector. fan_count switches the four flowers on and off,
    /// _light_stick gives them their sprite, the arrows blink in the ing_controll cycle, and
    /// btn_up_down_con holds the two toggle buttons swapped by btn_1 and btn_2.
    /// </summary>
    public GameObject[] flower = new GameObject[4], light_stick = new GameObject[2], arrow = new GameObject[3], btn_up_down_con = new GameObject[2];
    public string LightStick_ID;
    public float Idolpassion;
    /// <summary>
    /// Main and sub concept picked at random by lang. They are static, so other classes can read
    /// the latest pick, and lang also saves both to PlayerPrefs.
    /// </summary>
    public static string main_string, sub_string;
    /// <summary>
    /// Running stat totals for the chosen concepts. They are static, and this class only ever adds
    /// to them.
    /// </summary>
    public static int TotalCool, TotalCute, TotalPretty, TotalSexy;
    /// <summary>
    /// Countdown in time_check ticks, set to 20 in Start. A tick lasts 0.3 s during the tutorial
    /// and 1 s otherwise.
    /// </summary>
    public int time_int;
    public GameObject concert_start_btn, up_panel, btm_panel, m_hair, m_clo, m_leg1, m_leg2, manageIA;

    /// <summary>
    /// Set once the countdown has first reached zero during the tutorial. time_check keeps being
    /// invoked after that, and this flag stops it from jumping the tutorial to step 98 again on
    /// every tick.
    /// </summary>
    bool TutoConcertStart;

    private void Start()
    {
        // The language index has to be loaded first, because lang and money_text index text tables
        // and pick number formats by it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();


        // member_N sets how many ConcertMemberNumber entries are read below and how many members
        // every later loop, including lang's stat sums, walks over.
        concert_controll.member_N = PlayerPrefs.GetInt("member_N");
        Concert.ConcertMember = new List<string>();
        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");
        // Places the manager figure 0.3 units above the object tagged tuto_concert.
        manageIA.transform.position = GameObject.FindGameObjectWithTag("tuto_concert").transform.position + new Vector3(0, 0.3f, 0);

        // The four manager sprites come from manager_N, and the hair, clothes and both legs use
        // matching resource names.
        m_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
        m_clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N);
        m_leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");
        m_leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");

        // Rebuilds the member list from the saved ConcertMemberNumber0..member_N-1 keys. The later
        // loops index Concert.ConcertMember by position, so this list must be filled first.
        for (int i = 0; i < concert_controll.member_N; i++)
        {
            string char_N = PlayerPrefs.GetString("ConcertMemberNumber" + i);
            Concert.ConcertMember.Add(char_N);
        }

        // Resets the shared fan total before summing. Fans are saved as strings, parsed as float
        // and cut to long for each member, while passion is summed straight from float keys.
        manage_company.AllFan = 0;
        Idolpassion = 0;
        for (int i = 0; i < concert_controll.member_N; i++)
        {
            string test_fan = PlayerPrefs.GetString("Char_N_" + Concert.ConcertMember[i] + "_fan");
            float test_float = float.Parse(test_fan);
            manage_company.AllFan += (long)test_float;
            Idolpassion += PlayerPrefs.GetFloat("Me_Idol_Passion_" + Concert.ConcertMember[i]);
        }

        // The long division drops any remainder before the result becomes a float: fans of 1500
        // and 2000 over 2 members give 1750.
        float test_int = manage_company.AllFan / concert_controll.member_N;
        // The average goes through PlayerPrefs as a string and comes back as a long in
        // test_tatal_rank. fan_count and get_pre_order both read that field, so this must run
        // before fan_count.
        PlayerPrefs.SetString("AllFanAverage_" + IdolGroup.NowGroup_N, test_int.ToString());
        string test_main = PlayerPrefs.GetString("AllFanAverage_" + IdolGroup.NowGroup_N);
        float test_main_2 = float.Parse(test_main);
        schedule_controll.test_tatal_rank = (long)test_main_2;

        // Loads the sale buff value that fan_get compares against 0.5, 1 and 0.2 to set its odds.
        concert_controll.concert_buff_check = PlayerPrefs.GetFloat("concert_buff_check");
        // Picks the flower count and starts the repeating fan_get from the average just stored.
        fan_count();

        _light_stick();

        // Twenty ticks: about 6 s in the tutorial, at 0.3 s a tick, or 20 s otherwise.
        time_int = 20;
        concert_start_btn.SetActive(false);
        // The scene's concert button is disabled and greyed while this screen is up. concert_go
        // later re-enables the schedule button, not this one.
        GameObject.Find("concert").GetComponent<Button>().enabled = false;
        GameObject.Find("concert").GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        lang();
        // Starts the endless half-second blinking chain of the concept labels and arrows.
        ing_controll();
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        money_text();
        if (Tutorial_controll.Tutorial_N == 0)
            InvokeRepeating("time_check", 0, 0.3f);
        else
            InvokeRepeating("time_check", 0, 1f);

        // With ProducingNow 3 the panels start in btn_1's layout, except at tutorial step 95,
        // where btn_2 is used as in every other case.
        if (Producing_controll.ProducingNow == 3)
        {
            if (Tutorial_controll.Tutorial_N == 0 && (TUTORIAL.Tuto_Step_N == 95))
                btn_2();
            else
                btn_1();
        }
        else
            btn_2();
    }

    /// <summary>
    /// Loads the light-stick combination saved for the current group. An empty id hides both
    /// sticks; otherwise both show the lightstick_ sprite for that id.
    /// </summary>
    public void _light_stick()
    {
        LightStick_ID = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N); // 보유한 조합에 따른 조합이 있다면 적용

        if (LightStick_ID == string.Empty)
        {
            light_stick[0].SetActive(false);
            light_stick[1].SetActive(false);
        }
        else //있다면 조합 색상
        {
            light_stick[0].SetActive(true);
            light_stick[1].SetActive(true);
            light_stick[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + LightStick_ID);
            light_stick[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + LightStick_ID);
        }

        // Each '_'-separated piece of the id is applied to all four flowers in turn, so the last
        // piece wins: an id of "2_5" leaves every flower on icon_165_5.
        string[] str = LightStick_ID.Split('_'); // 데이터 분활

        for (int i = 0; i < str.Length; i++)
        {
            if (str[i] == null)
                str[i] = "1";
            else
            {
                for (int j = 0; j < flower.Length; j++)
                    flower[j].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_165_" + str[i]);
            }
        }
    }

    /// <summary>
    /// Picks a main concept from four with equal odds, then a sub concept from the other three, so
    /// the two always differ. It then adds every member's stat for each of the two into its static
    /// total, saves it, and fills the concept labels.
    /// </summary>
    public void lang()
    {
        int test_int = Random.Range(0, 4);
        if (test_int == 0)
        {
            main_string = "COOL";
            int test_int_2 = Random.Range(0, 3);
            if (test_int_2 == 0)
                sub_string = "CUTE";
            if (test_int_2 == 1)
                sub_string = "PRETTY";
            if (test_int_2 == 2)
                sub_string = "SEXY";
        }
        if (test_int == 1)
        {
            main_string = "CUTE";
            int test_int_2 = Random.Range(0, 3);
            if (test_int_2 == 0)
                sub_string = "COOL";
            if (test_int_2 == 1)
                sub_string = "PRETTY";
            if (test_int_2 == 2)
                sub_string = "SEXY";
        }
        if (test_int == 2)
        {
            main_string = "PRETTY";
            int test_int_2 = Random.Range(0, 3);
            if (test_int_2 == 0)
                sub_string = "CUTE";
            if (test_int_2 == 1)
                sub_string = "COOL";
            if (test_int_2 == 2)
                sub_string = "SEXY";
        }
        if (test_int == 3)
        {
            main_string = "SEXY";
            int test_int_2 = Random.Range(0, 3);
            if (test_int_2 == 0)
                sub_string = "CUTE";
            if (test_int_2 == 1)
                sub_string = "PRETTY";
            if (test_int_2 == 2)
                sub_string = "COOL";
        }

        // Only the two chosen stats are summed. Each member's value is parsed with int.Parse and
        // the running total is saved after every member, so the saved value ends as the full sum.
        if (main_string == "COOL" || sub_string == "COOL")
        {
            for (int i = 0; i < concert_controll.member_N; i++)
            {
                string test_lang = PlayerPrefs.GetString("Char_N_" + Concert.ConcertMember[i] + "_cool");
                TotalCool += int.Parse(test_lang);
                PlayerPrefs.SetInt("robin TotalCool", TotalCool);
                PlayerPrefs.SetInt("TotalCool", TotalCool);
            }
        }
        if (main_string == "CUTE" || sub_string == "CUTE")
        {
            for (int i = 0; i < concert_controll.member_N; i++)
            {
                string test_lang = PlayerPrefs.GetString("Char_N_" + Concert.ConcertMember[i] + "_cute");
                TotalCute += int.Parse(test_lang);
                PlayerPrefs.SetInt("robin TotalCute", TotalCute);
                PlayerPrefs.SetInt("TotalCute", TotalCute);
            }
        }
        if (main_string == "PRETTY" || sub_string == "PRETTY")
        {
            for (int i = 0; i < concert_controll.member_N; i++)
            {
                string test_lang = PlayerPrefs.GetString("Char_N_" + Concert.ConcertMember[i] + "_pretty");
                TotalPretty += int.Parse(test_lang);
                DebugExtension.DebugLog("robin total pretty：" + TotalPretty);
                PlayerPrefs.SetInt("TotalPretty", TotalPretty);
            }
        }
        if (main_string == "SEXY" || sub_string == "SEXY")
        {
            for (int i = 0; i < concert_controll.member_N; i++)
            {
                string test_lang = PlayerPrefs.GetString("Char_N_" + Concert.ConcertMember[i] + "_sexy");
                TotalSexy += int.Parse(test_lang);
                DebugExtension.DebugLog("robin total sexy" + TotalSexy);
                PlayerPrefs.SetInt("TotalSexy", TotalSexy);
            }
        }

        // Saved so that other screens can read the chosen concepts.
        PlayerPrefs.SetString("main_string", main_string);
        PlayerPrefs.SetString("sub_string", sub_string);

        // Label text comes from text_controll.data rows at the current language column; the
        // concept names go through LanguageNative so they are translated too.
        time_content_text.text = string.Format("{0}", text_controll.data[762][setting_controll.lang_int]);
        concept_text.text = string.Format("{0} {1}\n{2} {3}", text_controll.data[763][setting_controll.lang_int], LanguageNative.instance.GetText(main_string), text_controll.data[764][setting_controll.lang_int], LanguageNative.instance.GetText(sub_string));
        concept_text_2.text = string.Format("{0}", text_controll.data[765][setting_controll.lang_int]);
        goods_text.text = string.Format("{0}", text_controll.data[766][setting_controll.lang_int]);

        concert_go_text.text = string.Format("{0} {1}", text_controll.data[6][setting_controll.lang_int], text_controll.data[294][setting_controll.lang_int]);
    }

    /// <summary>
    /// Called by InvokeRepeating from Start. Each call takes one tick off time_int and shows it as
    /// minutes and two second digits: 19 gives 0, 1 and 9, shown as "00:19". It is never cancelled
    /// here, so the zero branch runs again on every tick once time_int reaches zero.
    /// </summary>
    public void time_check()
    {
        if (time_int > 0)
        {
            time_int--;
            int test_1 = time_int / 60;
            int test_2 = time_int - (test_1 * 60);
            int test_3 = test_2 / 10;
            int test_4 = test_2 % 10;


            // Below 600 ticks the minutes are a single digit, so a "0" is put in front; time_int
            // starts at 20, so the padded form is the one used.
            if (time_int == 600)
                time_text.text = string.Format(test_1.ToString() + ":" + test_3.ToString() + test_4.ToString());
            else
                time_text.text = "0" + string.Format(test_1.ToString() + ":" + test_3.ToString() + test_4.ToString());

        }
        if (time_int == 0)
        {
            // Stopping fan_get ends both sales and fan spawning; from here the start button is the
            // way on.
            CancelInvoke("fan_get");
            concert_start_btn.SetActive(true);
            // Only in the tutorial, and only the first time: moves the tutorial to step 98 and
            // asks the live TUTORIAL instance to rebuild its prefab.
            if (Tutorial_controll.Tutorial_N == 0 && !TutoConcertStart)
            {
                TUTORIAL.Tuto_Step_N = 98;
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().SetPrafab();

                TutoConcertStart = true;
            }
        }
    }

    /// <summary>
    /// Step one of a four-step cycle in which each step schedules the next 0.5 s later and the last
    /// schedules this one, so it loops every 2 s for as long as the object lives. The arrows go all
    /// on, all off, first only, first two, and concept_text_2 replaces concept_text only in the
    /// last step.
    /// </summary>
    public void ing_controll()
    {
        concept_text.GetComponent<Text>().enabled = true;
        concept_text_2.GetComponent<Text>().enabled = false;
        for (int i = 0; i < arrow.Length; i++)
            arrow[i].GetComponent<Image>().color = new Color(255f, 0, 0, 255f);
        arrow[0].SetActive(true);
        arrow[1].SetActive(true);
        arrow[2].SetActive(true);
        Invoke("ing_controll_1", 0.5f);
    }
    public void ing_controll_1()
    {
        concept_text.GetComponent<Text>().enabled = true;
        concept_text_2.GetComponent<Text>().enabled = false;
        for (int i = 0; i < arrow.Length; i++)
            arrow[i].GetComponent<Image>().color = new Color(255f, 0, 0, 255f);
        arrow[0].SetActive(false);
        arrow[1].SetActive(false);
        arrow[2].SetActive(false);
        Invoke("ing_controll_2", 0.5f);
    }
    public void ing_controll_2()
    {
        concept_text.GetComponent<Text>().enabled = true;
        concept_text_2.GetComponent<Text>().enabled = false;
        for (int i = 0; i < arrow.Length; i++)
            arrow[i].GetComponent<Image>().color = new Color(255f, 0, 0, 255f);
        arrow[0].SetActive(true);
        arrow[1].SetActive(false);
        arrow[2].SetActive(false);
        Invoke("ing_controll_3", 0.5f);
    }
    public void ing_controll_3()
    {
        concept_text.GetComponent<Text>().enabled = false;
        concept_text_2.GetComponent<Text>().enabled = true;
        for (int i = 0; i < arrow.Length; i++)
            arrow[i].GetComponent<Image>().color = new Color(255f, 0, 0, 255f);
        arrow[0].SetActive(true);
        arrow[1].SetActive(true);
        arrow[2].SetActive(false);
        Invoke("ing_controll", 0.5f);
    }

    /// <summary>
    /// Layout for the btn_up_down_con[1] state. It runs only outside the tutorial and sets
    /// up_panel's y to 2554 (1000 × 2.554). btm_panel's height depends on ProducingNow being 3 and
    /// on whether a banner shows (BUFF_AD 0 and the banner not hidden).
    /// </summary>
    public void btn_1()
    {
        // Both flags are read again from PlayerPrefs, so the layout matches their saved values
        // even if they changed since Start.
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        // The click sound plays only while no COMPANY_LOGO object exists in the scene.
        if (!GameObject.Find("COMPANY_LOGO"))
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Producing_controll.ProducingNow == 3)
            {
                btn_up_down_con[1].SetActive(true);
                btn_up_down_con[0].SetActive(false);
                if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
                {
                    btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, 471.0f, 0);
                    up_panel.GetComponent<Transform>().localPosition = new Vector3(0, (1000.0f * 2.554f), 0);
                }
                else
                {
                    btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, 745.7f, 0);
                    up_panel.GetComponent<Transform>().localPosition = new Vector3(0, (1000.0f * 2.554f), 0);
                }
            }
            else
            {
                btn_up_down_con[1].SetActive(true);
                btn_up_down_con[0].SetActive(false);
                if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
                {
                    btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, 644.4f, 0);
                    up_panel.GetComponent<Transform>().localPosition = new Vector3(0, (1000.0f * 2.554f), 0);
                }
                else
                {
                    btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, 922.0f, 0);
                    up_panel.GetComponent<Transform>().localPosition = new Vector3(0, (1000.0f * 2.554f), 0);
                }
            }
        }
    }

    /// <summary>
    /// Layout for the btn_up_down_con[0] state. During the tutorial it acts only at step 95 with
    /// ProducingNow 3, using the same positions as Realbtn_2's ProducingNow 3 case. Outside the
    /// tutorial it passes the work to Realbtn_2.
    /// </summary>
    public void btn_2()
    {
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        if (!GameObject.Find("COMPANY_LOGO"))
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N == 0 && (TUTORIAL.Tuto_Step_N == 95) && Producing_controll.ProducingNow == 3)
        {
            btn_up_down_con[1].SetActive(false);
            btn_up_down_con[0].SetActive(true);
            if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
            {
                btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, -163f, 0);
                up_panel.GetComponent<Transform>().localPosition = new Vector3(0, 257.0f, 0);
            }
            else
            {
                btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, 99.588f, 0);
                up_panel.GetComponent<Transform>().localPosition = new Vector3(0, 529.0f, 0);
            }
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            Realbtn_2();
        }
    }

    /// <summary>
    /// Sets the btn_up_down_con[0] layout with no tutorial check: four fixed position pairs, chosen
    /// by whether ProducingNow is 3 and whether a banner is showing.
    /// </summary>
    public void Realbtn_2()
    {
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        if (Producing_controll.ProducingNow == 3)
        {
            btn_up_down_con[1].SetActive(false);
            btn_up_down_con[0].SetActive(true);
            if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
            {
                btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, -163f, 0);
                up_panel.GetComponent<Transform>().localPosition = new Vector3(0, 257.0f, 0);
            }
            else
            {
                btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, 99.588f, 0);
                up_panel.GetComponent<Transform>().localPosition = new Vector3(0, 529.0f, 0);
            }
        }
        else
        {
            btn_up_down_con[1].SetActive(false);
            btn_up_down_con[0].SetActive(true);
            if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
            {
                btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, 0f, 0);
                up_panel.GetComponent<Transform>().localPosition = new Vector3(0, 429.0f, 0);
            }
            else
            {
                btm_panel.GetComponent<Transform>().localPosition = new Vector3(0, 267.75f, 0);
                up_panel.GetComponent<Transform>().localPosition = new Vector3(0, 697.16f, 0);
            }
        }
    }

    /// <summary>
    /// Repeated on the interval set by fan_count. When up_panel sits exactly at y 2098 (1000 ×
    /// 2.098) it rolls for pre-order sales; otherwise it rolls to spawn a sell_motion_concert
    /// walker. sell_motion_concert.motion_set_concert records which of the two modes is active.
    /// </summary>
    public void fan_get()
    {
        if (up_panel.GetComponent<Transform>().localPosition == new Vector3(0, (1000 * 2.098f), 0))
        {
            sell_motion_concert.motion_set_concert = false;
            // Sale odds by buff: 3 in 20 by default, 3 in 5 at 0.5, 3 in 10 at 1 and 3 in 7 at
            // 0.2. A buff of 0.2 also passes this first test, so it gets two separate rolls per
            // tick.
            if (concert_controll.concert_buff_check != 0.5f && concert_controll.concert_buff_check != 1f)
            {
                int test_pre = Random.Range(0, 20);
                if (test_pre < 3)
                    get_pre_order();
            }
            if (concert_controll.concert_buff_check == 0.5f)
            {
                int test_pre = Random.Range(0, 5);
                if (test_pre < 3)
                    get_pre_order();
            }
            if (concert_controll.concert_buff_check == 1f)
            {
                int test_pre = Random.Range(0, 10);
                if (test_pre < 3)
                    get_pre_order();
            }
            if (concert_controll.concert_buff_check == 0.2f)
            {
                int test_pre = Random.Range(0, 7);
                if (test_pre < 3)
                    get_pre_order();
            }
        }
        else
        {
            sell_motion_concert.motion_set_concert = true;
            if (concert_controll.concert_buff_check != 0.5f && concert_controll.concert_buff_check != 1f)
            {
                // One roll picks a lane or none: 0 uses fan_folder_3 at y −31, 1 uses fan_folder_2
                // at y −74, 2 uses fan_folder at y −162, all starting at x −2813. The buff sets
                // the roll's range as in the sale branch, and 0.2 again rolls twice.
                int test1 = Random.Range(0, 20);
                if (test1 == 0)
                {
                    float temp = Random.Range(-162f, -31f);
                    // _child2 holds the prefab asset only so that the new copy can take its local
                    // scale after reparenting; _child is the spawned instance.
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder_3").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -31f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (test1 == 1)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -74f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (test1 == 2)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -162f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
            if (concert_controll.concert_buff_check == 0.5f)
            {
                int test1 = Random.Range(0, 5);
                if (test1 == 0)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder_3").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -31f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (test1 == 1)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -74f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (test1 == 2)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -162f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
            if (concert_controll.concert_buff_check == 1f)
            {
                int test1 = Random.Range(0, 10);
                if (test1 == 0)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder_3").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -31f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (test1 == 1)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -74f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (test1 == 2)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -162f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
            if (concert_controll.concert_buff_check == 0.2f)
            {
                int test1 = Random.Range(0, 7);
                if (test1 == 0)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder_3").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -31f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (test1 == 1)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -74f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (test1 == 2)
                {
                    float temp = Random.Range(-162f, -31f);
                    Main_controll._child2 = Resources.Load("Prefab/sell_motion_concert") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_concert")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("fan_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-2813f, -162f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
        }
    }

    /// <summary>
    /// Adds one sale to the shared profit. The amount comes from the fan-average tier: below 500
    /// gives 15000, below 10000 gives 30000, and so on up to 720000 at 100,000,000 or more. An
    /// average of 1750 earns 30000 per sale, and a negative average adds nothing.
    /// </summary>
    public void get_pre_order()
    {
        long test_sell = 1;

        if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500)
        {
            sell_motion_concert.concert_sell_profit += 15000 * test_sell;
        }
        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            sell_motion_concert.concert_sell_profit += 30000 * test_sell;
        }
        if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
        {
            sell_motion_concert.concert_sell_profit += 60000 * test_sell;
        }
        if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
        {
            sell_motion_concert.concert_sell_profit += 120000 * test_sell;
        }
        if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            sell_motion_concert.concert_sell_profit += 240000 * test_sell;
        }
        if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
        {
            sell_motion_concert.concert_sell_profit += 360000 * test_sell;
        }
        if (100000000 <= schedule_controll.test_tatal_rank)
        {
            sell_motion_concert.concert_sell_profit += 720000 * test_sell;
        }
        // The label is refreshed through the object named Concert_sell(Clone) found by name, not
        // through this instance directly.
        GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().money_text();
    }

    /// <summary>
    /// Uses the same average-fan tiers to choose the flowers shown and the fan_get rate, which
    /// starts 1 s from now: below 500, no flowers and every 1 s; above that, faster steps down to
    /// 0.1 s at 100,000,000 or more. A negative average schedules no fan_get at all.
    /// </summary>
    public void fan_count()
    {
        if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500)
        {
            for (int i = 0; i < flower.Length; i++)
                flower[i].SetActive(false);

            InvokeRepeating("fan_get", 1, 1);
        }

        // 500–9,999: a 1-in-10 roll shows one flower, otherwise none; fan_get repeats every 0.7 s.
        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            int test_fan_count = Random.Range(0, 10);
            if (test_fan_count == 0)
            {
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

                flower[0].SetActive(true);
            }
            else
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

            InvokeRepeating("fan_get", 1, 0.7f);
        }

        // 10,000–99,999: rolls of 8 or 9 out of 0–9 (20%) show one flower; fan_get repeats every
        // 0.5 s.
        if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
        {
            int test_fan_count = Random.Range(0, 10);

            if (test_fan_count >= 8)
            {
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

                flower[0].SetActive(true);
            }
            else
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

            InvokeRepeating("fan_get", 1, 0.5f);
        }

        // 100,000–999,999: a 40% roll shows two flowers, otherwise one; fan_get repeats every 0.4
        // s.
        if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
        {
            int test_fan_count = Random.Range(0, 10);

            if (test_fan_count >= 6)
            {
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

                flower[0].SetActive(true);
                flower[1].SetActive(true);
            }
            else
            {
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

                flower[0].SetActive(true);
            }

            InvokeRepeating("fan_get", 1, 0.4f);
        }

        // 1,000,000–9,999,999: a 60% roll shows three flowers, otherwise two; fan_get repeats
        // every 0.3 s.
        if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            int test_fan_count = Random.Range(0, 10);

            if (test_fan_count >= 4)
            {
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

                flower[0].SetActive(true);
                flower[1].SetActive(true);
                flower[2].SetActive(true);
            }
            else
            {

                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

                flower[0].SetActive(true);
                flower[1].SetActive(true);
            }

            InvokeRepeating("fan_get", 1, 0.3f);
        }
        // 10,000,000–99,999,999: an 80% roll shows all four flowers, otherwise three; fan_get
        // repeats every 0.2 s.
        if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
        {
            int test_fan_count = Random.Range(0, 10);

            if (test_fan_count >= 2)
            {
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

                flower[0].SetActive(true);
                flower[1].SetActive(true);
                flower[2].SetActive(true);
                flower[3].SetActive(true);
            }
            else
            {
                for (int i = 0; i < flower.Length; i++)
                    flower[i].SetActive(false);

                flower[0].SetActive(true);
                flower[1].SetActive(true);
                flower[2].SetActive(true);
            }

            InvokeRepeating("fan_get", 1, 0.2f);
        }

        if (100000000 <= schedule_controll.test_tatal_rank)
        {
            for (int i = 0; i < flower.Length; i++)
                flower[i].SetActive(true);

            InvokeRepeating("fan_get", 1, 0.1f);
        }
    }

    /// <summary>
    /// Start-button handler. It marks an event as running and sets the concert notice state to 2,
    /// then respawns the main concert view and re-enables the schedule button. It then adds a
    /// CONCERT prefab under Main_panel, plays the coin sound and destroys this screen.
    /// </summary>
    public void concert_go()
    {
        Event_controller.NowEvent = true;
        concert_notifi.concert_chcek_int = 2;
        // In the tutorial, it advances the step and moves Gray_panel under the tutorial object as
        // its first child before hiding it; these calls need the panel found while it is still
        // active.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
            GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
            GameObject.Find("Gray_panel").SetActive(false);
        }
        Main_controll.GameOBJ_name = "NowConcert";
        GameObject.Find("Main_panel").GetComponent<Main_controll>().concert_respwan();
        GameObject.Find("schedule").GetComponent<Button>().enabled = true;
        GameObject.Find("schedule").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        GameObject.Find("schedule_img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);

        Main_controll._child2 = Resources.Load("Prefab/CONCERT") as GameObject;
        Main_controll._child = Instantiate(Resources.Load("Prefab/CONCERT")) as GameObject;
        // The new CONCERT copy takes the prefab's own local position and scale, because SetParent
        // alone keeps the world position.
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
        // Everything that uses this object runs before Destroy.
        Destroy(gameObject);
    }

    /// <summary>
    /// Writes concert_sell_profit into profit_text. For language indices 1, 4, 5 and 6 the amount
    /// is split into groups of 10,000 labelled jo_s, eok_s and man_s; other languages split it into
    /// groups of 1,000 with the same labels. The if blocks are not chained with else, so when
    /// several match, the last one wins.
    /// </summary>
    public void money_text()
    {
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            // Remainders pick which groups are printed. Example in this branch: 1,230,000 falls in
            // the 10,000 band, and 1,230,000 % 10000 is 0, so only "123" with man_s is shown.
            // 15,000 leaves 5000, giving "1" man_s then "5,000".
            long test_money_1 = Money_controll.living % 1000000000000;
            long test_money_2 = sell_motion_concert.concert_sell_profit % 100000000;
            long test_money_3 = sell_motion_concert.concert_sell_profit % 10000;
            long test_money_4 = sell_motion_concert.concert_sell_profit % 1;
            if (sell_motion_concert.concert_sell_profit >= 1000000000000)
            {
                if (test_money_3 == 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", sell_motion_concert.concert_sell_profit / 1000000000000, Money_controll.jo_s, test_money_1 / 100000000, Money_controll.eok_s, test_money_2 / 10000, Money_controll.man_s, text_controll.G_text);
                if (test_money_2 == 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", sell_motion_concert.concert_sell_profit / 1000000000000, Money_controll.jo_s, test_money_1 / 100000000, Money_controll.eok_s, text_controll.G_text);
                if (test_money_1 == 0)
                    profit_text.text = string.Format("{0:n0}{1}{2}", sell_motion_concert.concert_sell_profit / 1000000000000, Money_controll.jo_s, text_controll.G_text);

                if (test_money_3 != 0 && test_money_2 != 0 && test_money_1 != 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", sell_motion_concert.concert_sell_profit / 1000000000000, Money_controll.jo_s, test_money_1 / 100000000, Money_controll.eok_s, test_money_2 / 10000, Money_controll.man_s, test_money_3, text_controll.G_text);
            }
            if (sell_motion_concert.concert_sell_profit < 1000000000000 && sell_motion_concert.concert_sell_profit >= 100000000)
            {
                if (test_money_3 == 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", sell_motion_concert.concert_sell_profit / 100000000, Money_controll.eok_s, test_money_2 / 10000, Money_controll.man_s, text_controll.G_text);
                if (test_money_2 == 0)
                    profit_text.text = string.Format("{0:n0}{1}{2}", sell_motion_concert.concert_sell_profit / 100000000, Money_controll.eok_s, text_controll.G_text);

                if (test_money_3 != 0 && test_money_2 != 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", sell_motion_concert.concert_sell_profit / 100000000, Money_controll.eok_s, test_money_2 / 10000, Money_controll.man_s, test_money_3, text_controll.G_text);
            }
            if (sell_motion_concert.concert_sell_profit < 100000000 && sell_motion_concert.concert_sell_profit >= 10000)
            {
                if (test_money_3 == 0)
                    profit_text.text = string.Format("{0:n0}{1}{2}", sell_motion_concert.concert_sell_profit / 10000, Money_controll.man_s, text_controll.G_text);
                else
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3}", sell_motion_concert.concert_sell_profit / 10000, Money_controll.man_s, test_money_3, text_controll.G_text);
            }
            // Profit below zero matches no band here, so the label keeps its previous text.
            if (sell_motion_concert.concert_sell_profit < 10000 && sell_motion_concert.concert_sell_profit >= 0)
            {
                profit_text.text = string.Format("{0:n0}{1}", sell_motion_concert.concert_sell_profit, text_controll.G_text);
            }
        }
        else
        {
            // Same layout in thousands. For 1,230,000: it falls in the 1,000,000 band, 1,230,000 %
            // 1000000 is 230,000 and 1,230,000 % 1000 is 0, so the first format wins and shows "1"
            // eok_s "230" man_s.
            long test_money_1 = sell_motion_concert.concert_sell_profit % 1000000000;
            long test_money_2 = sell_motion_concert.concert_sell_profit % 1000000;
            long test_money_3 = sell_motion_concert.concert_sell_profit % 1000;
            long test_money_4 = sell_motion_concert.concert_sell_profit % 1;
            if (sell_motion_concert.concert_sell_profit >= 1000000000)
            {
                if (test_money_3 == 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", sell_motion_concert.concert_sell_profit / 1000000000, Money_controll.jo_s, test_money_1 / 1000000, Money_controll.eok_s, test_money_2 / 1000, Money_controll.man_s, text_controll.G_text);
                if (test_money_2 == 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", sell_motion_concert.concert_sell_profit / 1000000000, Money_controll.jo_s, test_money_1 / 1000000, Money_controll.eok_s, text_controll.G_text);
                if (test_money_1 == 0)
                    profit_text.text = string.Format("{0:n0}{1}{2}", sell_motion_concert.concert_sell_profit / 1000000000, Money_controll.jo_s, text_controll.G_text);

                if (test_money_3 != 0 && test_money_2 != 0 && test_money_1 != 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", sell_motion_concert.concert_sell_profit / 1000000000, Money_controll.jo_s, test_money_1 / 1000000, Money_controll.eok_s, test_money_2 / 1000, Money_controll.man_s, test_money_3, text_controll.G_text);
            }
            if (sell_motion_concert.concert_sell_profit < 1000000000 && sell_motion_concert.concert_sell_profit >= 1000000)
            {
                if (test_money_3 == 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", sell_motion_concert.concert_sell_profit / 1000000, Money_controll.eok_s, test_money_2 / 1000, Money_controll.man_s, text_controll.G_text);
                if (test_money_2 == 0)
                    profit_text.text = string.Format("{0:n0}{1}{2}", sell_motion_concert.concert_sell_profit / 1000000, Money_controll.eok_s, text_controll.G_text);

                if (test_money_3 != 0 && test_money_2 != 0)
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", sell_motion_concert.concert_sell_profit / 1000000, Money_controll.eok_s, test_money_2 / 1000, Money_controll.man_s, test_money_3, text_controll.G_text);
            }
            // Between 1,000 and 999,999 the thousands get man_s, and any remainder under 1,000
            // follows after a space.
            if (sell_motion_concert.concert_sell_profit < 1000000 && sell_motion_concert.concert_sell_profit >= 1000)
            {
                if (test_money_3 == 0)
                    profit_text.text = string.Format("{0:n0}{1}{2}", sell_motion_concert.concert_sell_profit / 1000, Money_controll.man_s, text_controll.G_text);
                else
                    profit_text.text = string.Format("{0:n0}{1} {2:n0}{3}", sell_motion_concert.concert_sell_profit / 1000, Money_controll.man_s, test_money_3, text_controll.G_text);
            }
            if (sell_motion_concert.concert_sell_profit < 1000 && sell_motion_concert.concert_sell_profit >= 0)
            {
                profit_text.text = string.Format("{0:n0}{1}", sell_motion_concert.concert_sell_profit, text_controll.G_text);
            }
        }
    }
}
