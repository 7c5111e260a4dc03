/*
 * Keeps the in-game year and month for the active idol group in static fields, loads and saves
 * them in PlayerPrefs under keys that end in the group number, and updates the scene to match.
 * Start loads the language and group and stores the scene's date Text in a static field for the
 * static date_update. It then applies the weather and refreshes the date. date_update turns a
 * month past 12 into a new year, writes the localized date and spawns dialog prefabs in set
 * months. HappyBirthday ages idols once per year. Objects are found by name, such as "Text_cont",
 * "Main_panel" and "Money_panel", so these must exist in the scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class date_controll : MonoBehaviour
{
    /// <summary>
    /// After date_update runs this holds 1 to 12. Callers may save 13, which date_update then rolls
    /// over to 1 of the next year.
    /// </summary>
    public static int month;
    public static int year;
    /// <summary>
    /// Rises by one at each year rollover. At 5 or more, with ContractCheck equal to 1, date_update
    /// schedules the renewal prefab.
    /// </summary>
    public static int ContractYear;
    /// <summary>
    /// Defaults to 1. A stored 2 is put back to 1 at year rollover, so renewal can fire again that
    /// same call.
    /// </summary>
    public static int ContractCheck;
    public Text date_text;
    /// <summary>
    /// Static copy of date_text, set in Start. Start must run before any call to date_update, which
    /// writes to this field.
    /// </summary>
    public static Text date_text_2;
    public Text award_Text;

    // 눈
    public GameObject snow;
    public static GameObject snow_static;
    /// <summary>
    /// Loaded from the "weather_on_off" key with a default of 0. 0 shows the winter weather, and
    /// any other value hides it.
    /// </summary>
    public static int weather_on_off = 0;
    /// <summary>
    /// Per-group flags read in date_update. A prefab is spawned in its months only while the flag
    /// is 0.
    /// </summary>
    public static int SanginApear;
    public static int AkYukDaeApear;
    void Start()
    {
        // Language code as a string. "1" and "5" get their own award label, and every other code
        // falls back to "AWARD".
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Must be set before date_update, because every per-group key is built from this index.
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0); // 기본값 0

        // Must come before date_update below, which writes through date_text_2.
        date_text_2 = date_text;
        // Called through the "Text_cont" object's component. Month still holds its previous static
        // value here, because date_update reloads it only on the next line.
        GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
        date_update();

        if (setting_controll.lang_int == "1")
        {
            award_Text.text = string.Format("시상식");
        }
        else if (setting_controll.lang_int == "5")
        {
            award_Text.text = string.Format("奖励");
        }
        else
        {
            award_Text.text = string.Format("AWARD");
        }

        snow_static = snow;

        // Hides by setting alpha to 0 rather than deactivating, so GameObject.Find, which skips
        // inactive objects, still finds these objects on later calls.
        if (month == 12) // 12월 시상식
        {
            GameObject.Find("award_icon").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("award_icon_Image").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            GameObject.Find("award_Text").GetComponent<Text>().color = new Color32(0, 0, 0, 255);
        }
        else
        {
            GameObject.Find("award_icon").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("award_icon_Image").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("award_Text").GetComponent<Text>().color = new Color32(0, 0, 0, 0);
        }
    }
    /// <summary>
    /// In months 12, 1 and 2 with weather on, the office gets a snow sprite and the cafeteria shows
    /// its image. For example, month 1 with Office_N 3 loads "Office/Images/office_bg_3_snow".
    /// </summary>
    public void weather_controll()
    {
        weather_on_off = PlayerPrefs.GetInt("weather_on_off", 0);

        if (weather_on_off == 0)
        {
            if (GameObject.Find("OFFICE(Clone)")) // OFFICE
            {
                // The | operator evaluates all three comparisons, but on bools the result is the
                // same as with ||.
                if (month == 12 | month == 1 | (month == 2)) //12,1,2월은 눈
                {
                    GameObject.Find("weather_img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    GameObject.Find("weather_img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Office/Images/office_bg_" + office_controll.Office_N + "_snow");
                }
                else
                {
                    GameObject.Find("weather_img").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
                }
            }

            if (GameObject.Find("CAFETERIA(Clone)")) // CAFETERIA
            {
                if (month == 12 | month == 1 | (month == 2)) //12,1,2월은 눈
                {
                    GameObject.Find("weather_img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    GameObject.Find("weather_img").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
                }
            }
        }
        else
        {
            if (GameObject.Find("OFFICE(Clone)")) // OFFICE
            {
                GameObject.Find("weather_img").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            }

            if (GameObject.Find("CAFETERIA(Clone)")) // CAFETERIA
            {
                GameObject.Find("weather_img").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            }
        }

        // The snow object follows the same month rule whichever room is open.
        if (weather_on_off == 0)
        {
            if (month == 12 | month == 1 | (month == 2)) //12,1,2월은 눈
            {
                snow.SetActive(true);
            }
            else
            {
                snow.SetActive(false);
            }
        }
        else
        {
            snow.SetActive(false);
        }
    }

    public static void date_update()
    {
        // This test uses month as it stands before the reload below. When test_date_plus moves
        // month from 11 to 12 the icon appears, and from 12 to 13 it is hidden.
        if (month == 12) // 12월 시상식
        {
            GameObject.Find("award_icon").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("award_icon_Image").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            GameObject.Find("award_Text").GetComponent<Text>().color = new Color32(0, 0, 0, 255);
        }
        else
        {
            GameObject.Find("award_icon").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("award_icon_Image").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("award_Text").GetComponent<Text>().color = new Color32(0, 0, 0, 0);
        }

        // A new group starts at year 0, month 1.
        year = PlayerPrefs.GetInt("year_" + IdolGroup.NowGroup_N, 0);
        month = PlayerPrefs.GetInt("month_" + IdolGroup.NowGroup_N, 1);

        ContractYear = PlayerPrefs.GetInt("ContractYear" + IdolGroup.NowGroup_N, 0);
        ContractCheck = PlayerPrefs.GetInt("ContractCheck" + IdolGroup.NowGroup_N, 1);

        // Operate_month and Operate_year use shared keys with no group suffix, so they count
        // across all groups.
        manage_company.Operate_month = PlayerPrefs.GetInt("Operate_month", 1);
        manage_company.Operate_year = PlayerPrefs.GetInt("Operate_year", 0);

        // This rollover is saved at once, while the group's own year and month are saved only near
        // the end of the method.
        if (manage_company.Operate_month > 12) // 12월 다음에 +1을 해줍니다.
        {
            manage_company.Operate_year++;
            PlayerPrefs.SetInt("Operate_year", manage_company.Operate_year);
            PlayerPrefs.SetInt("Operate_month", 1);
            manage_company.Operate_month = PlayerPrefs.GetInt("Operate_month", 1);
        }

        // Example: a stored month of 13 with year 3 becomes year 4, month 1, and ContractYear goes
        // up by one. These values are saved in the lines after the contract check.
        if (month > 12) // 12월 다음에 +1을 해줍니다.
        {
            year++;
            ContractYear++; //5년차 이상은 ContractCheck에 따라서 자동 계약 불가

            if (ContractCheck == 2) // 2가 되면 1로 환원
            {
                PlayerPrefs.SetInt("ContractCheck" + IdolGroup.NowGroup_N, 1);
                ContractCheck = PlayerPrefs.GetInt("ContractCheck" + IdolGroup.NowGroup_N);
            }

            // Clearing PlusedAge lets HappyBirthday age each idol again in the new year.
            // Idol_Numbers must hold at least NumofIdols entries.
            int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
            for (int i = 0; i < NumofIdols; i++)
            {
                string Idol_Number = setIdolsinOffice.Idol_Numbers[i];
                PlayerPrefs.SetInt("Me_Idol_PlusedAge_" + Idol_Number, 0);
            }
            month = 1;
        }
        // Codes 1, 4, 5 and 6 show the year first, and codes 2, 3, 7, 8 and 9 show the month
        // first. Text row 389 follows the year and row 390 follows the month. Any other code
        // leaves the text unchanged.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            date_text_2.text = string.Format("{0}{1},{2}{3}", year, text_controll.data[389][setting_controll.lang_int], month, text_controll.data[390][setting_controll.lang_int]);
        }
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "7" | setting_controll.lang_int == "8" | setting_controll.lang_int == "9")
        {
            date_text_2.text = string.Format("{0}{1},{2}{3}", month, text_controll.data[390][setting_controll.lang_int], year, text_controll.data[389][setting_controll.lang_int]);
        }

        if (ContractYear >= 5 && ContractCheck == 1)
        {
            // Goes through a component instance because Invoke, used for the delay, is an instance
            // method and this method is static.
            GameObject.Find("Text_cont").GetComponent<date_controll>().Invoke_InstantReContract();
        }

        // ContractCheck is not saved here; only the reset at rollover writes it.
        PlayerPrefs.SetInt("ContractYear" + IdolGroup.NowGroup_N, ContractYear);
        PlayerPrefs.SetInt("year_" + IdolGroup.NowGroup_N, year);
        PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, month);

        SanginApear = PlayerPrefs.GetInt("SanginApear_" + IdolGroup.NowGroup_N, 0);
        AkYukDaeApear = PlayerPrefs.GetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N, 0);

        if (month == 6 || month == 12)
        {
            if (SanginApear == 0)
            {
                InstantSangin();
            }
        }

        if (month == 2 || month == 9)
        {
            if (AkYukDaeApear == 0)
            {
                InstantAkYukDae();
            }
        }

        // The Topic_10 flag is set before the spawn, so this topic appears only once across all
        // calls.
        if (manage_company.Operate_month == 12)
        {
            int NewTopic_check = PlayerPrefs.GetInt("Topic_10", 0);

            if (NewTopic_check == 0)
            {
                PlayerPrefs.SetInt("Topic_10", 1);
                NewTopic.NewTopic_N = 10;
                InstantNewTopic();
            }
        }
    }

    //계약 갱신
    public void Invoke_InstantReContract()
    {
        // Set before the 0.5 second delay so the block is in place while the dialog is pending.
        // Invoke finds the target by name, so renaming InstantReContract breaks this.
        Event_controller.NoEventTrue();
        Invoke("InstantReContract", 0.5f);
    }

    public void InstantReContract()
    {
        Event_controller.NoEventTrue();
        // The loaded prefab is used only as a source for scale and position. These are copied
        // after SetParent, which by default keeps world position and so changes the local values.
        GameObject Origin_image = (GameObject)Resources.Load("Prefab/ENDING");
        GameObject Temp_image;
        Temp_image = (GameObject)Instantiate(Resources.Load("Prefab/ENDING"));
        Temp_image.transform.SetParent(GameObject.Find("Money_panel").transform);
        Temp_image.transform.localScale = Origin_image.transform.localScale;
        Temp_image.transform.localPosition = Origin_image.transform.localPosition;
    }

    /// <summary>
    /// Parents under "Main_panel", while the other dialogs here go under "Money_panel".
    /// </summary>
    public static void InstantSangin() // 6, 12월에 나옴
    {
        Event_controller.NoEventTrue();
        GameObject Origin_image = (GameObject)Resources.Load("Prefab/RandomShop");
        GameObject Temp_image;
        Temp_image = (GameObject)Instantiate(Resources.Load("Prefab/RandomShop"));
        Temp_image.transform.SetParent(GameObject.Find("Main_panel").transform);
        Temp_image.transform.localScale = Origin_image.transform.localScale;
        Temp_image.transform.localPosition = Origin_image.transform.localPosition;
    }

    public static void InstantAkYukDae() // 2, 9월에 나옴
    {
        Event_controller.NoEventTrue();
        GameObject Origin_image = (GameObject)Resources.Load("Prefab/AhYukDae_Select");
        GameObject Temp_image;
        Temp_image = (GameObject)Instantiate(Resources.Load("Prefab/AhYukDae_Select"));
        Temp_image.transform.SetParent(GameObject.Find("Money_panel").transform);
        Temp_image.transform.localScale = Origin_image.transform.localScale;
        Temp_image.transform.localPosition = Origin_image.transform.localPosition;
    }

    /// <summary>
    /// Compares the text before the first '/' of each birthday with the month as text. For example,
    /// "7/15" in month 7 adds a year once, because PlusedAge is set to 1 until the next rollover.
    /// "07" would not match "7".
    /// </summary>
    public static void HappyBirthday() // 매달 나가서 확인!
    {
        string Split_text;
        string birthday_str;
        string[] Split_str;
        char Split_char = '/';

        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        year = PlayerPrefs.GetInt("year_" + IdolGroup.NowGroup_N, 0);
        month = PlayerPrefs.GetInt("month_" + IdolGroup.NowGroup_N, 1);

        for (int i = 0; i < NumofIdols; i++)
        {
            string Idol_Number = setIdolsinOffice.Idol_Numbers[i];
            int ageOfIdol = PlayerPrefs.GetInt("Me_Idol_age_" + Idol_Number);
            int PlusedAge = PlayerPrefs.GetInt("Me_Idol_PlusedAge_" + Idol_Number);
            birthday_str = PlayerPrefs.GetString("Me_Idol_birthday_" + Idol_Number);
            Split_str = birthday_str.Split(Split_char);
            Split_text = Split_str[0];

            if (Split_text == month.ToString() && PlusedAge == 0)
            {
                PlayerPrefs.SetInt("Me_Idol_age_" + Idol_Number, ageOfIdol + 1);
                PlayerPrefs.SetInt("Me_Idol_PlusedAge_" + Idol_Number, 1);

                Event_controller ec;
                ec = GameObject.Find("Main_panel").GetComponent<Event_controller>();
                // int.Parse throws if the idol number is not numeric.
                Event.EventIdol_Number = int.Parse(Idol_Number);
                ec.EventFromBirthday();

                // An idol turning 20 unlocks Topic_36, whose flag is set first so it is shown
                // once.
                if (ageOfIdol + 1 == 20)
                {
                    int NewTopic_check = PlayerPrefs.GetInt("Topic_36", 0);

                    if (NewTopic_check == 0)
                    {
                        PlayerPrefs.SetInt("Topic_36", 1);
                        NewTopic.NewTopic_N = 36;
                        InstantNewTopic();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike the other spawn methods, this one does not call Event_controller.NoEventTrue.
    /// </summary>
    public static void InstantNewTopic()
    {
        GameObject Origin_image = (GameObject)Resources.Load("Prefab/NewTopic");
        GameObject Temp_image;
        Temp_image = (GameObject)Instantiate(Resources.Load("Prefab/NewTopic"));
        Temp_image.transform.SetParent(GameObject.Find("Money_panel").transform);
        Temp_image.transform.localPosition = Origin_image.transform.localPosition;
        Temp_image.transform.localScale = Origin_image.transform.localScale;
    }

    public void test_date_plus()
    {
        // Adds large money and idol amounts, then advances one month. The month is saved before
        // date_update, which reloads it and handles a rollover past 12.
        Money_controll.living = Money_controll.living + 1000000000000000000;
        Money_controll.G_controll();
        Money_controll.idol = Money_controll.idol + 200000;
        Money_controll.G_controll();
        month = month + 1;
        PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, month);
        date_update();
        // Weather is refreshed after the date so that the snow matches the new month.
        GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
    }
}
