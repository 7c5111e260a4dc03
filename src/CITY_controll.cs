/*
 * Drives the city screen where the player buys a building plot and then upgrades it through three
 * paid construction stages. Progress lives in the static up_step and is saved under the "up_step"
 * PlayerPrefs key. start_check reloads it and the resource counts, then hands off to the matching
 * step_N method, which lays out the panels, shows the cost labels and enables or greys the upgrade
 * button. Purchases and upgrades save the next stage and call start_check again, so the saved
 * value decides which stage is drawn. A five-message talk loop runs on timed Invoke calls and is
 * paused while a reply is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class CITY_controll : MonoBehaviour
{
    public GameObject talk_box;
    public Text iron_t;
    public Text apple_t;
    public Text brick_t;
    public Text talk_box_t;
    public Text window_office_lv_text;
    public Text go_back_t;
    public Text yes_t;
    public Text no_t;
    public GameObject window_office_lv;
    public GameObject window_office_lv_lock;
    public GameObject window_office_lv_2;
    public GameObject yes_or_no;
    public GameObject img_office;
    public GameObject btn_up_1;

    /// <summary>
    /// The resource counts are static and shared by every instance. start_check overwrites them
    /// from PlayerPrefs, so any change must be saved before start_check runs or it is lost.
    /// </summary>
    public static int iron_int;
    public static int brick_int;
    public static int apple_int;

    public Text iron_text;
    public Text brick_text;
    public Text money_text;
    public Text up_text;

    public Text iron_text_2;
    public Text brick_text_2;
    public Text money_text_2;
    public Text preparing_text;


    /// <summary>
    /// Construction stage. 0 shows the purchase window, and 1 to 3 show the upgrade window, which
    /// needs 500, 600 and 700 of both iron and brick. 4 shows the finished building. Any other
    /// value matches no branch in start_check.
    /// </summary>
    public static int up_step;
    public GameObject btn_up;


    public GameObject m_hair;
    public GameObject m_clo;
    public GameObject m_leg1;
    public GameObject m_leg2;

    public GameObject window_goback;
    public GameObject buy_iron_window;
    public Text cash_shop_text;
    public Text pakage_1;
    public Text pakage_2;
    public Text pakage_3;
    public Text pakage_4;
    public Text preparin_text;
    public Text Respectively_text;
    /// <summary>
    /// iron_buy_text gives every entry the same label. An empty array simply skips the loop.
    /// </summary>
    public Text[] buy_text;


    /// <summary>
    /// Rebuilds the whole screen from saved data. Because up_step is read back from PlayerPrefs
    /// here, step_1_up can advance the stage just by saving the next value and calling this method.
    /// Each call also makes the step_N method re-evaluate its button, so the button follows the
    /// current resources and money.
    /// </summary>
    public void start_check()
    {
        up_step = PlayerPrefs.GetInt("up_step");
        iron_int = PlayerPrefs.GetInt("iron_int");
        brick_int = PlayerPrefs.GetInt("brick_int");
        apple_int = PlayerPrefs.GetInt("apple_int");
        Debug.LogFormat("{0}", up_step);

        // Stage 0 shows the purchase window, which is unlocked only when every requirement below
        // is met.
        if(up_step == 0)
        {
            img_office.GetComponent<Image>().sprite = Resources.Load<Sprite>("city_7");
            window_office_lv.SetActive(true);
            window_office_lv_2.SetActive(false);
            yes_or_no.SetActive(false);
            // Unlocking needs at least 4 offices, the six shop levels at 50, 50, 50, 40, 30 and
            // 20, and company level 40. btn_land_buy repeats this same test, so the two must be
            // changed together.
            if (office_controll.Office_N >= 4 && shop_controll.officeS_lv >= 50 && shop_controll.danceS_lv >= 50 && shop_controll.vocalS_lv >= 50
                && shop_controll.enterS_lv >= 40 && shop_controll.actingS_lv >= 30 && shop_controll.lyrS_lv >= 20 && Company_controll.Company_Lv >= 40)
            {
                window_office_lv_text.text = string.Format("{0}", text_controll.data[1620][setting_controll.lang_int]);
                // The unlocked look is black text on an untinted window with the lock hidden. The
                // locked branch below switches to white text, a grey (142) tint and a visible
                // lock.
                window_office_lv_text.GetComponent<Text>().color = new Color32(0, 0, 0, 255);
                window_office_lv_lock.SetActive(false);
                window_office_lv.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            }
            else
            {
                window_office_lv_text.text = string.Format("{0}", text_controll.data[1619][setting_controll.lang_int]);
                window_office_lv_text.GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                window_office_lv_lock.SetActive(true);
                window_office_lv.GetComponent<Image>().color = new Color32(142, 142, 142, 255);
            }
            // Language codes 1, 4, 5 and 6 each set their own Money_controll suffixes and show the
            // price with geong_s. Every other code uses the Q/T/B/M/K set. The same block is
            // repeated in step_1, step_2 and step_3, so a new language has to be added in all four
            // places.
            if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
            {
                if (setting_controll.lang_int == "1")
                {
                    Money_controll.geong_s = "경";
                    Money_controll.jo_s = "조";
                    Money_controll.eok_s = "억";
                    Money_controll.man_s = "만";
                }
                if (setting_controll.lang_int == "4" | setting_controll.lang_int == "5")
                {
                    Money_controll.geong_s = "京";
                    Money_controll.jo_s = "兆";
                    Money_controll.eok_s = "亿";
                    Money_controll.man_s = "万";

                }                
                if(setting_controll.lang_int == "6")
                {
                    Money_controll.geong_s = "京";
                    Money_controll.jo_s = "兆";
                    Money_controll.eok_s = "億";
                    Money_controll.man_s = "萬";
                }

                // This label is hard-coded and not derived from the 10000000000000000 cost charged
                // in btn_land_buy_yes. It reads 1 with geong_s here and 10 with Quadrillion_s in
                // the other branch, so both labels must be edited if the price changes.
                money_text.text = string.Format("{0:n0}{1}", 1, Money_controll.geong_s);
            }
            else
            {
                Money_controll.Quadrillion_s = "Q";
                Money_controll.geong_s = "T";
                Money_controll.jo_s = "B";
                Money_controll.eok_s = "M";
                Money_controll.man_s = "K";
                money_text.text = string.Format("{0:n0}{1}", 10, Money_controll.Quadrillion_s);
            }
        }
        // Each if is tested in turn, but at most one can match, because no step_N method changes
        // up_step.
        if(up_step == 1)
        {
            step_1();
        }
        if(up_step == 2)
        {
            step_2();
        }
        if(up_step == 3)
        {
            step_3();
        }
        if(up_step == 4)
        {
            step_4();
        }

        // The counters are refreshed at every stage, after the stage layout has been drawn.
        brick_t.text = string.Format("{0}", brick_int);
        iron_t.text = string.Format("{0}", iron_int);
        apple_t.text = string.Format("{0}", apple_int);
    }
    // Use this for initialization
    void Start()
    {
        // The language has to be loaded before any text_controll.data lookup below, because every
        // lookup is indexed by lang_int.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        // The office, shop and company levels are loaded before start_check, because its unlock
        // test reads them.
        office_controll.Office_N = PlayerPrefs.GetInt("Office_N");
        shop_controll.officeS_lv = PlayerPrefs.GetInt("officeS_lv");
        shop_controll.danceS_lv = PlayerPrefs.GetInt("danceS_lv");
        shop_controll.vocalS_lv = PlayerPrefs.GetInt("vocalS_lv");
        shop_controll.enterS_lv = PlayerPrefs.GetInt("enterS_lv");
        shop_controll.actingS_lv = PlayerPrefs.GetInt("actingS_lv");
        shop_controll.lyrS_lv = PlayerPrefs.GetInt("lyrS_lv");
        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");

        start_check();

        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");

        // manager_N selects the sprite set. For example, manager_N 3 loads manager_hair_3 and
        // manager_clo_3, and both legs use manager_clo_3_d.
        m_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
        m_clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N);
        m_leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");
        m_leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");

        // The purchase shop starts hidden, and btn_buy_iron opens it.
        buy_iron_window.SetActive(false);

        preparing_text.text = string.Format("{0}", text_controll.data[1628][setting_controll.lang_int]);

        // Starts the endless talk cycle, in which each message schedules the next one.
        talk_1();
        go_back_t.text = string.Format("{0}", text_controll.data[1626][setting_controll.lang_int]);
        yes_t.text = string.Format("{0}", text_controll.data[393][setting_controll.lang_int]);
        no_t.text = string.Format("{0}", text_controll.data[394][setting_controll.lang_int]);

        // The talk box sits 280 units higher when BUFF_AD is 1 or banners are hidden. The iPhone X
        // layouts add 370 and then drop 140. Worked example: with no buff on iPhone X it ends at y
        // 1635 - 140 = 1495, and with no buff on other devices at 1265.
        if (shop_controll.BUFF_AD == 1 || ExternalManager.IsHideBanner()) // 버프완료
        {
            if (ExternalManager.IsIphoneX())
            {
                talk_box.GetComponent<RectTransform>().localPosition = new Vector3(-7, 1915, 0);
                talk_box.GetComponent<Transform>().localPosition -= new Vector3(0, 140, 0);
            }
            else
            {
                talk_box.GetComponent<RectTransform>().localPosition = new Vector3(-7, 1545, 0);
            }
        }
        else                             // 버프미완료
        {
            if (ExternalManager.IsIphoneX())
            {
                talk_box.GetComponent<RectTransform>().localPosition = new Vector3(-7f, 1635f, 0);
                talk_box.GetComponent<Transform>().localPosition -= new Vector3(0, 140, 0);
            }
            else
            {
                talk_box.GetComponent<RectTransform>().localPosition = new Vector3(-7, 1265, 0);
            }
        }

    }

    /// <summary>
    /// Opens the yes/no prompt only when the unlock test passes; otherwise the tap does nothing.
    /// Pending talk messages are cancelled first, so the prompt text stays on screen until it is
    /// answered.
    /// </summary>
    public void btn_land_buy()
    {
        if (office_controll.Office_N >= 4 && shop_controll.officeS_lv >= 50 && shop_controll.danceS_lv >= 50 && shop_controll.vocalS_lv >= 50
           && shop_controll.enterS_lv >= 40 && shop_controll.actingS_lv >= 30 && shop_controll.lyrS_lv >= 20 && Company_controll.Company_Lv >= 40)
        {
            yes_or_no.SetActive(true);
            cancle_invoke();
            talk_box_t.text = string.Format("{0}", text_controll.data[416][setting_controll.lang_int]);
        }
        else
        {

        }
        
    }
    /// <summary>
    /// Charges 10000000000000000 from Money_controll.living and moves to stage 1, or shows text row
    /// 100 when funds fall short. Either way, the talk cycle resumes after 3 s.
    /// </summary>
    public void btn_land_buy_yes()
    {
        if (10000000000000000 <= Money_controll.living)
        {
            Money_controll.living -= 10000000000000000;
            Money_controll.G_controll();
            // step_1 does not read up_step, so drawing stage 1 before assigning the value is
            // harmless. Writing the stage to PlayerPrefs keeps the next start_check on stage 1.
            step_1();
            up_step = 1;
            PlayerPrefs.SetInt("up_step", 1);
            talk_box_t.text = string.Format("{0}", text_controll.data[1627][setting_controll.lang_int]);
            Invoke("talk_1", 3f);
        }
        else
        {
            talk_box_t.text = string.Format("{0}", text_controll.data[100][setting_controll.lang_int]);
            Invoke("talk_1", 3f);
        }
    }

    /// <summary>
    /// First upgrade: it needs 500 iron, 500 brick and 20000000000000000 living, shown as 2 with
    /// geong_s or 20 with Quadrillion_s. The upgrade window is moved to a position specific to this
    /// stage.
    /// </summary>
    public void step_1()
    {
        window_office_lv_2.GetComponent<RectTransform>().localPosition = new Vector3(173.53f, -98.706f, 0);
        img_office.GetComponent<Image>().sprite = Resources.Load<Sprite>("city_7_0");
        window_office_lv.SetActive(false);
        window_office_lv_2.SetActive(true);
        yes_or_no.SetActive(false);

        iron_text.text = string.Format("{0}/500", iron_int);
        brick_text.text = string.Format("{0}/500", brick_int);
        up_text.text = string.Format("{0}", text_controll.data[58][setting_controll.lang_int]);


        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            if (setting_controll.lang_int == "1")
            {
                Money_controll.geong_s = "경";
                Money_controll.jo_s = "조";
                Money_controll.eok_s = "억";
                Money_controll.man_s = "만";
            }
            if (setting_controll.lang_int == "4" | setting_controll.lang_int == "5")
            {
                Money_controll.geong_s = "京";
                Money_controll.jo_s = "兆";
                Money_controll.eok_s = "亿";
                Money_controll.man_s = "万";

            }
            if (setting_controll.lang_int == "6")
            {
                Money_controll.geong_s = "京";
                Money_controll.jo_s = "兆";
                Money_controll.eok_s = "億";
                Money_controll.man_s = "萬";
            }

            money_text_2.text = string.Format("{0:n0}{1}", 2, Money_controll.geong_s);
        }
        else
        {
            Money_controll.Quadrillion_s = "Q";
            Money_controll.geong_s = "T";
            Money_controll.jo_s = "B";
            Money_controll.eok_s = "M";
            Money_controll.man_s = "K";
            money_text_2.text = string.Format("{0:n0}{1}", 20, Money_controll.Quadrillion_s);
        }

        // The button is enabled and drawn white only when all three thresholds are met. Disabling
        // the Button component rather than the GameObject keeps it visible but greyed (150). For
        // example, 500 iron with 499 brick leaves it disabled.
        if(iron_int >= 500 && brick_int >= 500 && Money_controll.living >= 20000000000000000)
        {
            btn_up.GetComponent<Button>().enabled = true;
            btn_up.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else
        {
            btn_up.GetComponent<Button>().enabled = false;
            btn_up.GetComponent<Image>().color = new Color32(150, 150, 150, 255);
        }

    }

    /// <summary>
    /// Spends the current stage's cost and saves the next stage number. up_step itself is not
    /// changed here, so at most one of the if blocks runs, and start_check at the end picks up the
    /// new stage from PlayerPrefs. Affordability is not checked again here; that relies on step_N
    /// having disabled btn_up when resources are short.
    /// </summary>
    public void step_1_up()
    {
        // The success message replaces any pending talk line, and the cycle restarts after 3 s.
        cancle_invoke();
        talk_box_t.text = string.Format("{0}", text_controll.data[1627][setting_controll.lang_int]);
        Invoke("talk_1", 3f);

        if(up_step ==1)
        {
            PlayerPrefs.SetInt("up_step", 2);
            // Stage 1 costs 500 of each resource and 20000000000000000. Stage 2 costs 600 and
            // 50000000000000000, and stage 3 costs 700 and 70000000000000000.
            iron_int -= 500;
            brick_int -= 500;
            Money_controll.living -= 20000000000000000;
            Money_controll.G_controll();
        };
        if(up_step == 2)
        {
            PlayerPrefs.SetInt("up_step", 3);
            iron_int -= 600;
            brick_int -= 600;
            Money_controll.living -= 50000000000000000;
            Money_controll.G_controll();
        };
        if(up_step == 3)
        {
            PlayerPrefs.SetInt("up_step", 4);
            iron_int -= 700;
            brick_int -= 700;
            Money_controll.living -= 70000000000000000;
            Money_controll.G_controll();
        };
        // Stage 4 has no further upgrade, so nothing is spent.
        if(up_step == 4)
        {
            ;
        };
        // Only the resource counts are saved here. They must be written before start_check reloads
        // them.
        PlayerPrefs.SetInt("iron_int", iron_int);
        PlayerPrefs.SetInt("brick_int", brick_int);

        start_check();
    }


    /// <summary>
    /// Second upgrade, following the same pattern as step_1: 600 iron, 600 brick and
    /// 50000000000000000 living, shown as 5 with geong_s or 50 with Quadrillion_s.
    /// </summary>
    public void step_2()
    {
        window_office_lv_2.GetComponent<RectTransform>().localPosition = new Vector3(201f, 237f, 0);
        img_office.GetComponent<Image>().sprite = Resources.Load<Sprite>("city_7_1");
        window_office_lv.SetActive(false);
        window_office_lv_2.SetActive(true);
        yes_or_no.SetActive(false);

        iron_text.text = string.Format("{0}/600", iron_int);
        brick_text.text = string.Format("{0}/600", brick_int);

        up_text.text = string.Format("{0}", text_controll.data[58][setting_controll.lang_int]);

        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            if (setting_controll.lang_int == "1")
            {
                Money_controll.geong_s = "경";
                Money_controll.jo_s = "조";
                Money_controll.eok_s = "억";
                Money_controll.man_s = "만";
            }
            if (setting_controll.lang_int == "4" | setting_controll.lang_int == "5")
            {
                Money_controll.geong_s = "京";
                Money_controll.jo_s = "兆";
                Money_controll.eok_s = "亿";
                Money_controll.man_s = "万";

            }
            if (setting_controll.lang_int == "6")
            {
                Money_controll.geong_s = "京";
                Money_controll.jo_s = "兆";
                Money_controll.eok_s = "億";
                Money_controll.man_s = "萬";
            }

            money_text_2.text = string.Format("{0:n0}{1}", 5, Money_controll.geong_s);
        }
        else
        {
            Money_controll.Quadrillion_s = "Q";
            Money_controll.geong_s = "T";
            Money_controll.jo_s = "B";
            Money_controll.eok_s = "M";
            Money_controll.man_s = "K";
            money_text_2.text = string.Format("{0:n0}{1}", 50, Money_controll.Quadrillion_s);
        }

        if (iron_int >= 600 && brick_int >= 600 && Money_controll.living >= 50000000000000000)
        {
            btn_up.GetComponent<Button>().enabled = true;
            btn_up.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else
        {
            btn_up.GetComponent<Button>().enabled = false;
            btn_up.GetComponent<Image>().color = new Color32(150, 150, 150, 255);
        }

    }
    /// <summary>
    /// Third upgrade: 700 iron, 700 brick and 70000000000000000 living, shown as 7 with geong_s or
    /// 70 with Quadrillion_s.
    /// </summary>
    public void step_3()
    {
        window_office_lv_2.GetComponent<RectTransform>().localPosition = new Vector3(201f, 572f, 0);
        img_office.GetComponent<Image>().sprite = Resources.Load<Sprite>("city_7_2");
        window_office_lv.SetActive(false);
        window_office_lv_2.SetActive(true);
        yes_or_no.SetActive(false);

        iron_text.text = string.Format("{0}/700", iron_int);
        brick_text.text = string.Format("{0}/700", brick_int);
        up_text.text = string.Format("{0}", text_controll.data[58][setting_controll.lang_int]);


        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            if (setting_controll.lang_int == "1")
            {
                Money_controll.geong_s = "경";
                Money_controll.jo_s = "조";
                Money_controll.eok_s = "억";
                Money_controll.man_s = "만";
            }
            if (setting_controll.lang_int == "4" | setting_controll.lang_int == "5")
            {
                Money_controll.geong_s = "京";
                Money_controll.jo_s = "兆";
                Money_controll.eok_s = "亿";
                Money_controll.man_s = "万";

            }
            if (setting_controll.lang_int == "6")
            {
                Money_controll.geong_s = "京";
                Money_controll.jo_s = "兆";
                Money_controll.eok_s = "億";
                Money_controll.man_s = "萬";
            }

            money_text_2.text = string.Format("{0:n0}{1}", 7, Money_controll.geong_s);
        }
        else
        {
            Money_controll.Quadrillion_s = "Q";
            Money_controll.geong_s = "T";
            Money_controll.jo_s = "B";
            Money_controll.eok_s = "M";
            Money_controll.man_s = "K";
            money_text_2.text = string.Format("{0:n0}{1}", 70, Money_controll.Quadrillion_s);
        }

        if (iron_int >= 700 && brick_int >= 700 && Money_controll.living >= 70000000000000000)
        {
            btn_up.GetComponent<Button>().enabled = true;
            btn_up.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else
        {
            btn_up.GetComponent<Button>().enabled = false;
            btn_up.GetComponent<Image>().color = new Color32(150, 150, 150, 255);
        }
    }
    /// <summary>
    /// Final stage: both office windows are hidden, the go-back window is repositioned and the
    /// scene object named first_office is destroyed, leaving the city_7_3 building sprite.
    /// </summary>
    public void step_4()
    {
        window_office_lv_2.SetActive(false);
        window_goback.GetComponent<RectTransform>().localPosition = new Vector3(191f, 364f);
        img_office.GetComponent<Image>().sprite = Resources.Load<Sprite>("city_7_3");
        window_office_lv.SetActive(false);
        window_office_lv_2.SetActive(false);
        yes_or_no.SetActive(false);

        Destroy(GameObject.Find("first_office"));
    }


    /// <summary>
    /// Declining closes the prompt and restarts the talk cycle that btn_land_buy cancelled.
    /// </summary>
    public void btn_land_buy_no()
    {
        yes_or_no.SetActive(false);
        talk_1();
    }
    /// <summary>
    /// Adds a MOVE_NOTIFI instance under Main_panel and then copies the prefab's local position and
    /// scale. SetParent keeps the world position by default, which would otherwise leave the popup
    /// offset or rescaled.
    /// </summary>
    public void btn_exit()
    {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/MOVE_NOTIFI");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/MOVE_NOTIFI"));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Shows the same popup as btn_exit, but only once construction has reached stage 4.
    /// </summary>
    public void btn_exit_2()
    {
        Debug.LogFormat("{0}", up_step);
        if (up_step == 4)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/MOVE_NOTIFI");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/MOVE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
    }

    /// <summary>
    /// Stops every pending step of the talk cycle. All five are cancelled because the cycle may be
    /// waiting on any one of them.
    /// </summary>
    public void cancle_invoke()
    {
        CancelInvoke("talk_1");
        CancelInvoke("talk_2");
        CancelInvoke("talk_3");
        CancelInvoke("talk_4");
        CancelInvoke("talk_5");
    }

    /// <summary>
    /// Opens the purchase shop, fills its labels and then redraws the screen.
    /// </summary>
    public void btn_buy_iron()
    {
        buy_iron_window.SetActive(true);
        iron_buy_text();
        start_check();
    }
    /// <summary>
    /// Adds 500 iron and 500 brick, adds 1000 to Money_controll.alone and saves both counts.
    /// start_check then re-checks whether btn_up can be enabled.
    /// </summary>
    public void buy_iron_brick()
    {
        iron_int += 500;
        brick_int += 500;
        Money_controll.alone += 1000;
        Money_controll.G_controll();
        PlayerPrefs.SetInt("iron_int", iron_int);
        PlayerPrefs.SetInt("brick_int", brick_int);
        start_check();
    }
    /// <summary>
    /// Each single-resource buy adds 500 and saves before calling start_check, since start_check
    /// reloads the counts from PlayerPrefs.
    /// </summary>
    public void buy_iron()
    {
        iron_int += 500;
        PlayerPrefs.SetInt("iron_int", iron_int);
        start_check();
    }
    public void buy_brick()
    {
        brick_int += 500;
        PlayerPrefs.SetInt("brick_int", brick_int);
        start_check();
    }
    /// <summary>
    /// No stage in this file requires apple_int; the value only feeds apple_t.
    /// </summary>
    public void buy_apple()
    {
        apple_int += 500;
        PlayerPrefs.SetInt("apple_int", apple_int);
        start_check();
    }


    public void btn_buy_iron_exit()
    {
        buy_iron_window.SetActive(false);
    }

    /// <summary>
    /// The cycle shows five messages, one every 6 s: talk_1 through talk_5 and then back to talk_1.
    /// Each call schedules exactly one successor, so starting talk_1 again without cancle_invoke
    /// would run two interleaved chains.
    /// </summary>
    public void talk_1()
    {
        talk_box_t.text = string.Format("{0}", text_controll.data[1656][setting_controll.lang_int]);
        Invoke("talk_2", 6f);
    }

    public void talk_2()
    {
        talk_box_t.text = string.Format("{0}", text_controll.data[1621][setting_controll.lang_int]);
        Invoke("talk_3", 6f);
    }
    public void talk_3()
    {
        talk_box_t.text = string.Format("{0}", text_controll.data[1622][setting_controll.lang_int]);
        Invoke("talk_4", 6f);
    }
    public void talk_4()
    {
        talk_box_t.text = string.Format("{0}", text_controll.data[1623][setting_controll.lang_int]);
        Invoke("talk_5", 6f);
    }
    public void talk_5()
    {
        talk_box_t.text = string.Format("{0}", text_controll.data[1624][setting_controll.lang_int]);
        Invoke("talk_1", 6f);
    }

    /// <summary>
    /// Fills the shop labels from the text table for the current language. Respectively_text gets "
    /// X500" appended, matching the 500 units that each buy method adds.
    /// </summary>
    public void iron_buy_text()
    {
        cash_shop_text.text = string.Format("{0}", text_controll.data[9][setting_controll.lang_int]);
        pakage_1.text = string.Format("{0}", text_controll.data[1629][setting_controll.lang_int]);
        pakage_2.text = string.Format("{0}", text_controll.data[1630][setting_controll.lang_int]);
        pakage_3.text = string.Format("{0}", text_controll.data[1631][setting_controll.lang_int]);
        pakage_4.text = string.Format("{0}", text_controll.data[1632][setting_controll.lang_int]);
        preparin_text.text = string.Format("{0}", text_controll.data[772][setting_controll.lang_int]);
        Respectively_text.text = string.Format("{0} X500", text_controll.data[1633][setting_controll.lang_int]);

        for(int a=0; a<buy_text.Length ; a++)
        {
            buy_text[a].text = string.Format("{0}", text_controll.data[17][setting_controll.lang_int]);
        }
    }


}
