/*
 * Shows one in-game notification popup whose look, text, sound and side effects are all chosen by
 * the static code notifi_N, which must be set before the popup starts. Start picks the layout: a
 * loading bar for codes 30 and 31, a level-up panel for codes 20 and 23, and the plain message
 * panel otherwise. It then reloads the language key and hands off to change_lang. change_lang
 * fills the texts from text_controll.data rows, plays a sound and, for most codes, schedules
 * notifi_exit on a timer. notifi_exit is the close path: it applies the per-code side effects,
 * resets notifi_N to 0 and destroys the popup, all through static fields on other controllers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class notification_controll : MonoBehaviour
{
    /// <summary>
    /// The only selector for this class's behaviour, read by Start, change_lang and notifi_exit.
    /// notifi_exit puts it back to 0, so a popup made without a new code matches no branch: it
    /// shows only the title and closes after 3 seconds.
    /// </summary>
    public static int notifi_N;

    /// <summary>
    /// Message body for most codes; the level-up codes 20 and 23 write content_text and lv_text
    /// instead.
    /// </summary>
    public Text notifi_T;
    public Text notifi_title;

    /// <summary>
    /// Both are shown for every code except 20 and 23, which hide them in favour of lv_up.
    /// </summary>
    public GameObject main_panel, top_bar;

    public GameObject lv_up;

    /// <summary>
    /// Made active only for codes 30 and 31, with its fill image reset to 0 in Start.
    /// </summary>
    public GameObject loadingbar;
    public Image LoadingBar;
    public Text LoadingText;

    /// <summary>
    /// The four fields below are written only by codes 20 and 23, on the lv_up panel.
    /// </summary>
    public Text lv_text;
    public Text content_text;
    public GameObject img_star;
    public Image img_of;

    /// <summary>
    /// Hidden for codes 30 and 31 in both Start and notifi_exit.
    /// </summary>
    public GameObject ExitBtn;

    /// <summary>
    /// Each layout test is written as a pair of opposite conditions, so exactly one branch of each
    /// pair runs. lang_int must be loaded before change_lang runs, because every text lookup there
    /// indexes the data rows with it.
    /// </summary>
    void Start()
    {
        // The "saving" name set here is cleared back to empty by notifi_exit for these same two
        // codes.
        if (notifi_N == 30 || notifi_N == 31)
        {
            ExitBtn.SetActive(false);

            loadingbar.SetActive(true);
            LoadingBar.fillAmount = 0;
            Main_controll.GameOBJ_name = "saving";
        }

        // Every other code raises NotificationOpened, and notifi_exit lowers it again for all
        // codes.
        if (notifi_N != 30 && notifi_N != 31)
        {
            Main_controll.NotificationOpened = true;
            loadingbar.SetActive(false);
        }

        if (notifi_N == 20 || notifi_N == 23)
        {
            main_panel.SetActive(false);
            top_bar.SetActive(false);
            lv_up.SetActive(true);
        }

        if (notifi_N != 20 && notifi_N != 23)
        {
            main_panel.SetActive(true);
            top_bar.SetActive(true);
            lv_up.SetActive(false);
        }

        // The language key is a string, and every text_controll.data row is indexed by it. A scene
        // object named "Text_cont" must exist for the next line, because GameObject.Find returns
        // null otherwise.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();
    }

    /// <summary>
    /// A chain of independent ifs keyed on notifi_N. The title, the timer and at most one code
    /// branch apply per call. Codes with no branch leave notifi_T unchanged. Each call schedules
    /// another close timer for the timed codes.
    /// </summary>
    public void change_lang()
    {
        // Codes 24, 27, 30, 31 and 39 get no timer and stay open until notifi_exit is called some
        // other way. Codes 13 and 20 stay for 5 seconds and all others for 3. The single | on the
        // next line evaluates both sides, with the same result as ||.
        if (notifi_N != 24 && notifi_N != 27 && notifi_N != 30 && notifi_N != 31 && notifi_N != 39)
        {
            if (notifi_N == 13 | notifi_N == 20)
            {
                Invoke("notifi_exit", 5f);
            }
            else
            {
                Invoke("notifi_exit", 3f);
            }
        }

        // Every code uses row 99 as the title, whatever its body text.
        notifi_title.text = string.Format("{0}", (string)text_controll.data[99][setting_controll.lang_int]);

        // Codes 1 to 11, 14 to 18 and most later codes follow the same pattern: one fixed row into
        // notifi_T, then the notifi sound.
        if (notifi_N == 1)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[100][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 2)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[101][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 3)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[105][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 4)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[106][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 5)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[107][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 7)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[220][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 8)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[360][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 9)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[435][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 10)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[417][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 11)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[418][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 18)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[559][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        // For offices 0 to 3, the level threshold is 10 times (office + 1). Reaching it picks row
        // 561, and falling short picks row 560. Example: Office_N 2 at level 25 gives 25 < 30, so
        // row 560. Any other office number leaves the text unchanged.
        if (notifi_N == 12)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            if (office_controll.Office_N == 0)
            {
                if (Company_controll.Company_Lv >= 10)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[561][setting_controll.lang_int]);
                }
                if (Company_controll.Company_Lv < 10)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[560][setting_controll.lang_int]);
                }
            }
            if (office_controll.Office_N == 1)
            {
                if (Company_controll.Company_Lv >= 20)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[561][setting_controll.lang_int]);
                }
                if (Company_controll.Company_Lv < 20)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[560][setting_controll.lang_int]);
                }
            }
            if (office_controll.Office_N == 2)
            {
                if (Company_controll.Company_Lv >= 30)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[561][setting_controll.lang_int]);
                }
                if (Company_controll.Company_Lv < 30)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[560][setting_controll.lang_int]);
                }
            }
            if (office_controll.Office_N == 3)
            {
                if (Company_controll.Company_Lv >= 40)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[561][setting_controll.lang_int]);
                }
                if (Company_controll.Company_Lv < 40)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[560][setting_controll.lang_int]);
                }
            }
            if (office_controll.Office_N == 4)
            {
                // For office 4 the meaning flips: row 561 is shown when any shop level is under
                // its minimum (50, 50, 40, 30, 20, 10). Row 1634 is shown only when all minimums
                // are met and up_step is below 4. With all met and up_step at 4 or more, neither
                // branch runs and the text stays as it was.
                if (shop_controll.vocalS_lv < 50 | shop_controll.danceS_lv < 50 | shop_controll.enterS_lv < 40 | shop_controll.actingS_lv < 30 | shop_controll.lyrS_lv < 20 | shop_controll.comS_lv < 10)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[561][setting_controll.lang_int]);
                }
                else if (shop_controll.vocalS_lv >= 50 && shop_controll.danceS_lv >= 50 && shop_controll.enterS_lv >= 40 && shop_controll.actingS_lv >= 30 && shop_controll.lyrS_lv >= 20 && shop_controll.comS_lv >= 10 && CITY_controll.up_step < 4)
                {
                    notifi_T.text = string.Format("{0}", (string)text_controll.data[1634][setting_controll.lang_int]);
                }
            }
        }

        // pro_buff is reread from PlayerPrefs and compared by exact float equality, so only the
        // stored values 0.5, 0.2, -0.5 and 0 pick a sound and a row. Any other value leaves the
        // body text unchanged.
        if (notifi_N == 13)
        {
            Producing_controll.pro_buff = PlayerPrefs.GetFloat("pro_buff");
            if (GameObject.Find("Concert_sell(Clone)"))
            {
                GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_1();
            }
            if (Producing_controll.pro_buff == 0.5f)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                notifi_T.text = string.Format("{0}", (string)text_controll.data[1093][setting_controll.lang_int]);

                // The prefab asset is kept in _child2 so its local position and scale can be
                // copied onto the clone after SetParent. SetParent keeps world placement by
                // default, which would otherwise move the clone relative to Money_panel.
                // notifi_exit destroys the clone.
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/Confetti/Confetti");
                Main_controll._child = (GameObject)(Instantiate(Resources.Load("Prefab/Confetti/Confetti")));
                Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            if (Producing_controll.pro_buff == 0.2f)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().success();
                notifi_T.text = string.Format("{0}", (string)text_controll.data[1095][setting_controll.lang_int]);
            }
            if (Producing_controll.pro_buff == -0.5f)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                notifi_T.text = string.Format("{0}", (string)text_controll.data[1094][setting_controll.lang_int]);
            }
            if (Producing_controll.pro_buff == 0)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().success();
                notifi_T.text = string.Format("{0}", (string)text_controll.data[471][setting_controll.lang_int]);
            }
        }

        if (notifi_N == 14)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[562][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 15)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[563][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 16)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[724][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 17)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[723][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        // Level-up reward screen: this code stays for 5 seconds, and notifi_exit then pays out
        // gems equal to the level. Example: at level 15, content_text reads "<row 748> : 15<row
        // 542>" and lv_text reads "15".
        if (notifi_N == 20)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();

            star_position();

            img_of.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_7");
            content_text.text = string.Format("{0} : {1}{2}", (string)text_controll.data[748][setting_controll.lang_int],Company_controll.Company_Lv, (string)text_controll.data[542][setting_controll.lang_int]);
            lv_text.text = string.Format("{0}", Company_controll.Company_Lv);
        }

        if (notifi_N == 21)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[721][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        // Shows the attendance count with the same suffix row as the level text, plays no sound,
        // and adds confetti. notifi_exit later destroys the ATTENDANCE clone for this code.
        if (notifi_N == 22)
        {
            notifi_T.text = string.Format("{0} : {1}{2}", (string)text_controll.data[787][setting_controll.lang_int], ATTENDANCE.AttendanceAlone, (string)text_controll.data[542][setting_controll.lang_int]);

            Main_controll._child2 = (GameObject)Resources.Load("Prefab/Confetti/Confetti");
            Main_controll._child = (GameObject)(Instantiate(Resources.Load("Prefab/Confetti/Confetti")));
            Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        // Uses the same level-up layout as code 20, with its own icon, a fixed text and the plain
        // notifi sound. Nothing is paid out on exit.
        if (notifi_N == 23)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();

            star_position();

            img_of.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_70_1");
            content_text.text = string.Format("{0}", (string)text_controll.data[722][setting_controll.lang_int]);
            lv_text.text = string.Format("{0}", Company_controll.Company_Lv);
        }

        // Two rows joined by a line break, with no sound and no timer.
        if (notifi_N == 24)
        {
            notifi_T.text = string.Format("{0}\n{1}", (string)text_controll.data[1283][setting_controll.lang_int], (string)text_controll.data[1284][setting_controll.lang_int]);
        }

        if (notifi_N == 25)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1337][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 26)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1338][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 27)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1354][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 28)
        {
            notifi_T.text = string.Format("{0}\n{1}", (string)text_controll.data[1358][setting_controll.lang_int], (string)text_controll.data[1359][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            // 2.99 seconds lands just before the 3-second close timer scheduled above, so the ad
            // call runs while the popup still exists.
            Invoke("to_finish_connect",2.99f);
        }

        if (notifi_N == 29)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1361][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        // Codes 30 and 31 pair with the loading bar from Start and have no close timer.
        if (notifi_N == 30)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1364][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 31)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1365][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 32)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[808][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 33)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1371][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 34)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1372][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 35)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1375][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 36)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1376][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 37)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1377][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 38)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1392][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        // Shows the CastingList value as-is rather than a table row, with no sound and no timer.
        if (notifi_N == 39)
        {
            notifi_T.text = string.Format("{0}", coupon_controll.CastingList);
        }
        if (notifi_N == 40)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1450][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 41)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1451][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
        if (notifi_N == 42)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1618][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 43)
        {
            notifi_T.text = string.Format("{0}", (string)text_controll.data[1724][setting_controll.lang_int]);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        // Codes 44 and 45 look up text by key through LanguageNative instead of
        // text_controll.data.
        if (notifi_N == 44)
        {
            notifi_T.text = string.Format("{0}",LanguageNative.instance.GetText("disabledPurchase"));
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }

        if (notifi_N == 45)
        {
            notifi_T.text = string.Format("{0}", LanguageNative.instance.GetText("trylater"));
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
        }
    }
    /// <summary>
    /// Runs from the code 28 timer: it stores ad code 9 and then asks the ad controller to show an
    /// ad.
    /// </summary>
    public void to_finish_connect()
    {
        UnityAds_controller.VideoADs_N = 9;
        UnityAds_controller.ShowAds();
    }
    /// <summary>
    /// The tests are not else-linked, so every threshold the level passes overwrites the previous
    /// one and the highest wins. The sprite changes every 10 levels and the x position every 20.
    /// Example: level 45 passes 0, 10, 20, 30 and 40, ending on icon_131_4 at x -68. A negative
    /// level matches nothing, and 90 or more stays on icon_131_9.
    /// </summary>
    public void star_position()
    {
        if (Company_controll.Company_Lv >= 0)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-121f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 10)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_1");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-121f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 20)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_2");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-97f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 30)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_3");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-97f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 40)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_4");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-68f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 50)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_5");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-68f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 60)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_6");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-35f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 70)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_7");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-35f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 80)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_8");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-4f, -228.48f, 0);
        }
        if (Company_controll.Company_Lv >= 90)
        {
            img_star.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_131_9");
            img_star.GetComponent<Transform>().localPosition = new Vector3(-4f, -228.48f, 0);
        }
    }
    /// <summary>
    /// Shared close path for the timed codes. It applies the side effects for the current code
    /// before clearing notifi_N, so the order of the steps below matters.
    /// </summary>
    public void notifi_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();


        // Advances the tutorial only when the tutorial is on step 76, which requires a TUTORIAL
        // clone in the scene.
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 76)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }

        // Lowered for every code, including 30 and 31, which never raised it in Start.
        Main_controll.NotificationOpened = false;
        // After the production result, this spawns the album sale widget at a fixed spot, saves
        // album_set as 1 and ProducingNow as 3, and refreshes the main panel. The concert sale
        // button is pressed again if that window is still open.
        if (notifi_N == 13)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/Album_sell");
            Main_controll._child = (GameObject)(Instantiate(Resources.Load("Prefab/Album_sell")));
            Main_controll._child.transform.SetParent(GameObject.Find("_Album_sell").transform);
            Main_controll._child.transform.localPosition = new Vector3(-1.1765f, -163f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            album_sell_controll.album_set = 1;
            PlayerPrefs.SetInt("album_set", album_sell_controll.album_set);

            PlayerPrefs.SetInt("ProducingNow", 3);
            // Reading the value back from PlayerPrefs yields the 3 just written, keeping the
            // static in line with the saved copy.
            Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");

            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetProducingNow();
            if (GameObject.Find("Concert_sell(Clone)"))
            {
                GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_1();
            }

        }
        // Spawns the gem animation and credits gems equal to the company level, so level 15 adds
        // 15 to Money_controll.alone before G_controll runs.
        if (notifi_N == 20)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
            Main_controll._child = (GameObject)(Instantiate(Resources.Load("Prefab/gem_ani")));
            Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
            Main_controll._child.transform.localPosition = new Vector3(-145f, -234.4f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            Money_controll.alone += Company_controll.Company_Lv;
            Money_controll.G_controll();
        }

        // Cleared on every close, whatever the code.
        office_controll.new_of_int = 0;


        // Undoes the "saving" marker that Start set for these codes.
        if (notifi_N == 30 || notifi_N == 31)
        {
            ExitBtn.SetActive(false);

            Main_controll.GameOBJ_name = string.Empty;
        }

        if (notifi_N == 22)
        {
            Destroy(GameObject.Find("ATTENDANCE(Clone)"));
            Main_controll.GameOBJ_name = string.Empty;
        }

        // Reset before destruction so the next popup cannot inherit this code.
        notifi_N = 0;
        Destroy(gameObject);
        // GameObject.Find returns a single match, so this removes one confetti clone from code 13
        // or 22 if one is found.
        Destroy(GameObject.Find("Confetti(Clone)"));
    }

}
