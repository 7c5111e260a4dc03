/*
 * Keeps the player's money (a long) and two int counters as static state, loads them from
 * PlayerPrefs, and shows the money in a UI Text as a grouped string with unit suffixes. Start
 * loads the saved values and copies the Inspector Text references into static fields. It then
 * calls G_controll2, which formats the money, updates the three Text fields and saves. G_controll
 * is the static method that does the same refresh and save without needing an instance, but only
 * after some instance's Start has filled the static Text fields. Both formatters use 10^4-based
 * units for language keys "1", "4", "5" and "6", and 10^3-based K/M/B/T/Q suffixes for any other
 * key. In both, a magnitude band is chosen first, and then the trailing parts that are all zero
 * are dropped.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The static fields are the state shared by every caller, including the static G_controll. The
/// public instance fields are assigned in the Inspector. Start copies the three Text instance
/// fields into living_P, alone_P and idol_P, so nothing static can write to the UI before that copy
/// has run once.
/// </summary>
public class Money_controll : MonoBehaviour
{
    //돈관련..
    public static long living;
    /// <summary>
    /// Holds living as plain digits when it is saved to or read from PlayerPrefs, and is also used
    /// as scratch space for the formatted display text. Each formatter sets it back to
    /// living.ToString() just before saving, so the stored form stays something long.Parse in Start
    /// can read.
    /// </summary>
    public static string living_text;
    /// <summary>
    /// Saved under the keys "alone" and "idol" and shown in alone_P and idol_P with n0 digit
    /// grouping.
    /// </summary>
    public static int alone;
    public static int idol;
    /// <summary>
    /// Static mirrors of the Inspector-assigned Text fields below, filled once in Start.
    /// </summary>
    public static Text living_P;
    public Text living_p2;
    public static Text alone_P;
    public Text alone_P2;
    public static Text idol_P;
    public Text idol_P2;
    /// <summary>
    /// The not-enough-money message: its Text and the object that holds it, switched on and off by
    /// set_dont_money_true and set_dont_money_false.
    /// </summary>
    public Text dont_have_money_text;
    public GameObject dont_have_money_obj;


    /// <summary>
    /// Unit suffix strings, assigned again on every formatter call for the current language. In the
    /// English branch, geong_s, jo_s, eok_s and man_s hold "T", "B", "M" and "K", and Quadrillion_s
    /// holds "Q", so these names do not match the magnitudes there.
    /// </summary>
    public static string Quadrillion_s; //경
    public static string geong_s; //경
    public static string jo_s; //조
    public static string eok_s; //억
    public static string man_s; //만

    /// <summary>
    /// Loaded in Start from PlayerPrefs with an empty-string default; the rest of this class does
    /// not read them.
    /// </summary>
    public static string Goolgle_SecuritySystem;
    public static string IOS_SecuritySystem;
    public static string WINDOW_SecuritySystem;
    /// <summary>
    /// Unity runs Start once for this component before its first frame update. The order of steps
    /// matters: load the saved values, parse the money, publish the Text references, write a first
    /// raw display, let G_controll2 format and save, and only then report loading progress and hide
    /// the message.
    /// </summary>
    void Start()
    {
        //시스템 SAVE 체크 불러오기
        Goolgle_SecuritySystem = PlayerPrefs.GetString("Goolgle_SecuritySystem.01.2018", string.Empty);
        IOS_SecuritySystem = PlayerPrefs.GetString("IOS_SecuritySystem.06.2018", string.Empty);
        WINDOW_SecuritySystem = PlayerPrefs.GetString("WINDOW_SecuritySystem.01.0.2015", string.Empty);

        //알아주금전... 로들..
        living_text = PlayerPrefs.GetString("living_text");
        // PlayerPrefs.GetInt returns 0 for a missing key, so a new save starts with both counters
        // at 0.
        alone = PlayerPrefs.GetInt("alone");
        idol = PlayerPrefs.GetInt("idol");

        // GetString without a default returns an empty string for a missing key, so a new save
        // takes the Length == 0 path and money starts at 0. Any other text that is not a valid
        // long makes long.Parse throw, which ends Start before the remaining steps run.
        if (living_text != null)
        {
            if (living_text.Length == 0)
            {
                living = 0;
            }
            else
            {
                living = long.Parse(living_text);
            }
            // Rewrites the stored text as canonical digits; for example, a saved "007" parses to 7
            // and becomes "7".
            living_text = living.ToString();
        }
        else
        {
            living = 0;
        }

        //알바 텍스트 로딩..
        living_P = living_p2;
        // After these assignments, the static formatter can write to the Inspector-assigned Text
        // components through these fields.
        alone_P = alone_P2;
        idol_P = idol_P2;

        //아이템 가격
        living_P.text = string.Format("{0:n0}{1}", living_text, text_controll.G_text);
        // The first display is the raw digit string followed by text_controll.G_text. n0 has no
        // effect on a string argument, so digit grouping and units appear only once G_controll2
        // replaces this text a few lines below.
        alone_P.text = string.Format("{0:n0}", alone);
        idol_P.text = string.Format("{0:n0}", idol);

        //돈 관련 으...
        text_controll.G_text_controll();
        // text_controll.G_text_controll runs first. G_controll2 then formats living, writes all
        // three Text fields, and saves living and alone.
        G_controll2();
        // Sets the shared loading value to 70 before calling SettingLoadingBAR on the
        // MainPlayerprefs component of the object named "Main_panel". GameObject.Find returns null
        // when no active object has that name, and the chained GetComponent call would then throw.
        MainPlayerprefs.LoadingGage = 70f;
        GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();

        //////돈이 모잘라 외치기 찰떡
        dont_have_money_obj.SetActive(false);
    }

    /// <summary>
    /// Shows the message object and fills it with text_controll.data[100], looked up by the current
    /// setting_controll.lang_int key. Invoke then schedules set_dont_money_false by its name after
    /// 2 seconds, so renaming that method breaks the hide without any compile error. Each call made
    /// while a hide is pending schedules one more hide.
    /// </summary>
    public void set_dont_money_true()
    {
        dont_have_money_obj.SetActive(true);
        dont_have_money_text.text = string.Format("{0}", text_controll.data[100][setting_controll.lang_int]);
        Invoke("set_dont_money_false", 2f);
    }
    /// <summary>
    /// Target of the Invoke above; it only switches the message object off again.
    /// </summary>
    public void set_dont_money_false()
    {
        dont_have_money_obj.SetActive(false);
    }

    ////////////////////중복부분/////////////////돈 단위 표시 Start()
    public static void G_controll()
    {
        // Static refresh. It rereads the language key, saves alone, sets the negative-money
        // indicator colours, formats the static living into living_text for that language, writes
        // the three Text fields, and saves living, alone and idol. living itself is never reloaded
        // here, so a caller changes the static living first and then calls this method.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        PlayerPrefs.SetInt("alone", alone);
        living_text = PlayerPrefs.GetString("living_text");
        // From here living_text is the plain digits of living, and the text just read from
        // PlayerPrefs is discarded.
        living_text = living.ToString();
        // "no_money" and "MMoney_text" are looked up by name on every call. For negative money
        // both get the colour values 255,255,255,255. Otherwise the image becomes fully
        // transparent (alpha 0) and the text opaque black.
        if (living < 0)
        {
            GameObject.Find("no_money").GetComponent<Image>().color = new Color(255, 255, 255, 255);
            GameObject.Find("MMoney_text").GetComponent<Text>().color = new Color(255, 255, 255, 255);
        }
        else
        {
            GameObject.Find("no_money").GetComponent<Image>().color = new Color(0, 0, 0, 0);
            GameObject.Find("MMoney_text").GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }

        // The single | on bools evaluates every comparison but gives the same true or false as ||.
        // Keys "1", "4", "5" and "6" use units at 10^4, 10^8, 10^12 and 10^16; every other key
        // falls through to the English branch.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            //현재 언어로 시간
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            // Each key gets its own script for the four unit words: "1" has one set, "4" and "5"
            // share a second, and "6" has a third.
            if (setting_controll.lang_int == "1")
            {
                geong_s = "경";
                jo_s = "조";
                eok_s = "억";
                man_s = "만";
            }
            if (setting_controll.lang_int == "4" | setting_controll.lang_int == "5")
            {
                geong_s = "京";
                jo_s = "兆";
                eok_s = "亿";
                man_s = "万";
            }
            if (setting_controll.lang_int == "6")
            {
                geong_s = "京";
                jo_s = "兆";
                eok_s = "億";
                man_s = "萬";
            }

            // C#'s % keeps the sign of the dividend, so these remainders are negative for negative
            // money. That is why the negative bands below multiply the lower parts by -1 while the
            // leading part keeps its minus sign. Example: living = 123456789 gives geong = jo =
            // 123456789, eok = 23456789 and man = 6789.
            long geong = living % 10000000000000000;
            long jo = living % 1000000000000;
            long eok = living % 100000000;
            long man = living % 10000;

            //마이너스 돈 확인!! 표시 안되는 돈출력함 ㅎㅎㅎ남혀!!
            //표현가능한돈....////User & Admin & powerup 버젼참고임///////마이너스 보이기를 놔둬두 픽시 잘될거임 사랑해.....
            //maximum ------------------------  -999999999999999999         (-10000000000000000) -경
            //경 -999999999999999999 ( -1000000000000) 조 ~ (         -10000000000000000) -경
            //조 -9999999999999999 ( -100000000) 억 ~  (            -1000000000000) -조
            //억 -9999999999999  ( -10000)       만 ~   (            -100000000) -억
            //만 -99999999   (-1)                     ~  (            -10000) -만
            //minimum --------------------------  0      (            -10000)  일반

            if (living <= -999999999999999999) //경 만가지 단위 맥시멈 표시가능
            {
                // Money at or below -999999999999999999 is pinned to that value and shown with
                // four units. geong, jo, eok and man were computed above from the value before
                // pinning.
                living = -999999999999999999; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s);
            }
            // Inside each band, the tests go from the smallest unit up, and each later match
            // overwrites the text set by an earlier one. A zero remainder at a larger unit implies
            // zero at every smaller unit (eok == 0 means man == 0). So the last true zero test is
            // the widest all-zero tail, and the final test covers the case with no zero tail.
            if (living > -999999999999999999 && living <= -10000000000000000) //경
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {3:n0}{4}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s, (jo / 100000000) * -1, eok_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s);
                }
                if (geong == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 10000000000000000), geong_s);
                }
                if (man != 0 && eok != 0 && jo != 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s, man * -1);
                }

                if (man != 0 && eok != 0 && jo == 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 10000000000000000), geong_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s, man * -1);
                }
            }
            // Example: living = -2000000000000 has jo = eok = man = 0, so the jo == 0 test wins
            // last and the text is "-2" followed by jo_s. Division truncates toward zero, so
            // living / 1000000000000 keeps the minus sign while the lower parts become positive
            // after * -1.
            if (living > -10000000000000000 && living <= -1000000000000) //조
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000000), jo_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000), jo_s, (jo / 100000000) * -1, eok_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000), jo_s);
                }
                if (man != 0 && eok != 0 && jo != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 1000000000000), jo_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s, man * -1);
                }
            }
            // Trace: living = -123456789 gives eok = -23456789 and man = -6789, both non-zero. The
            // last test therefore builds "-1" eok_s " 2,345" man_s " 6,789"; the group separator
            // depends on the current culture.
            if (living > -1000000000000 && living <= -100000000) //억
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 100000000), eok_s, (eok / 10000) * -1, man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 100000000) * -1, eok_s);
                }
                if (man != 0 && eok != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (living / 100000000), eok_s, (eok / 10000) * -1, man_s, man * -1);
                }
            }
            // living / 10000 is the leading count. For example, -25000 gives -2, and man = -5000
            // flips to 5000, so the text is "-2" man_s " 5,000".
            if (living > -100000000 && living <= -10000) // 만
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1}", living / 10000, man_s);
                }
                else
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}", living / 10000, man_s, man * -1);
                }
            }
            // Values from -1 to -9999 have no unit and are shown as grouped digits; for example,
            // -1234 becomes "-1,234".
            if (living < 0) //일반
            {
                if (living > -10000)
                {
                    living_text = string.Format("{0:n0}", living);
                }
            }

            //표현가능한돈....
            //Maximum ---------------------      8000000000000000000    (            10000000000000000)  
            //경 ---------------------      8000000000000000000 ~  (            1000000000000)          
            //조 ---------------------      999999999999999999   ~ (            100000000)              
            //억 ---------------------      99999999999999       ~ (            10000)                  
            //만 ---------------------      999999999999         ~ (            10)                    
            //minimum ---------------------      9999999              (            1) 

            if (living >= 8000000000000000000) //금전 8경 -8경까지 표시가능
            {
                // Positive money is pinned at 8000000000000000000, below long.MaxValue (about 9.22
                // × 10^18). The remainders used in the text were computed before pinning.
                living = 8000000000000000000; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s);
            }
            // The positive bands mirror the negative ones without sign flips. Example:
            // 10000000000000000 has all four remainders zero, so the geong == 0 test wins and the
            // text is "1" followed by geong_s.
            if (living < 8000000000000000000 && living >= 10000000000000000) //경 성대항! /////Invalid comparison between unsigned type and int 숭악한 버그 원인 울트라 최강의 버그로 존재감 과시
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {3:n0}{4}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s, (jo / 100000000), eok_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s);
                }
                if (geong == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 10000000000000000), geong_s);
                }
                if (man != 0 && eok != 0 && jo != 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s, man);
                }
            }
            // Example: 1234500000000 gives living / 10^12 = 1, jo = 234500000000 and eok = 0. The
            // eok == 0 test wins, and the text is "1" jo_s " 2,345" eok_s.
            if (living < 10000000000000000 && living >= 1000000000000) //조
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000), jo_s);
                }
                if (man != 0 && eok != 0 && jo != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s, man);
                }
            }
            // Example: 150000000 has eok = 50000000 and man = 0, so only the man == 0 test
            // matches, giving "1" eok_s " 5,000" man_s.
            if (living < 1000000000000 && living >= 100000000) //억
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 100000000), eok_s, (eok / 10000), man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 100000000), eok_s);
                }
                if (man != 0 && eok != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (living / 100000000), eok_s, (eok / 10000), man_s, man);
                }
            }
            // Examples: 20000 has man = 0 and gives "2" man_s; 20500 gives "2" man_s " 500".
            if (living < 100000000 && living >= 10000) // 만
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1}", living / 10000, man_s);
                }
                else
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}", living / 10000, man_s, man);
                }
            }
            // 0 to 9999 are shown as grouped digits with no unit, so 0 gives "0".
            if (living < 10000 && living >= 0) //일반
            {
                living_text = string.Format("{0:n0}", living);
            }
            //돈 표시
            living_P.text = string.Format("{0:n0}{1}", living_text, text_controll.G_text);
        }
        else
        {
            // English branch: the four variables used as suffixes in the other branch are
            // reassigned to T, B, M and K, and Quadrillion_s to Q, so every step here is a factor
            // of 1000.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            Quadrillion_s = "Q";
            geong_s = "T";
            jo_s = "B";
            eok_s = "M";
            man_s = "K";

            // Remainders at each 10^3 step: geong below 10^15, jo below 10^12, eok below 10^9, man
            // below 10^6, kilo below 10^3. Example: living = 1234567 gives eok = 1234567, man =
            // 234567 and kilo = 567.
            long geong = living % 1000000000000000;
            long jo = living % 1000000000000;
            long eok = living % 1000000000;
            long man = living % 1000000;
            long kilo = living % 1000;

            // Negative money at or below -999999999999999999 is pinned and shown with five unit
            // parts, led by the Q count living / 10^15.
            if (living <= -999999999999999999)
            {
                living = -999999999999999999; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
            }

            if (living <= -999999999999999999) //경 단위 맥시멈 표시가능
            {
                living = -999999999999999999; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
            }
            // Same overwrite order as in the other branch: kilo, man, eok, jo and geong zero
            // tests, then the all-non-zero case. The leading part is living / 10^15 with the Q
            // suffix.
            if (living > -999999999999999999 && living <= -10000000000000000) //경
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s);
                }
                if (geong == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000000), Quadrillion_s);
                }
                if (kilo != 0 && man != 0 && eok != 0 && jo != 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0} {9} {10:n0}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s, kilo * -1);
                }
            }
            // The leading count here is living / 10^12, labelled with geong_s, which holds "T" in
            // this branch.
            if (living > -1000000000000000 && living <= -1000000000000) //조
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 1000000000000), geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}  {4:n0}{5}", (living / 1000000000000), geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000), geong_s, (jo / 1000000000) * -1, jo_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000), geong_s);
                }
                if (kilo != 0 && man != 0 && eok != 0 && jo != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}", (living / 1000000000000), geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s, kilo * -1);
                }
            }
            // The leading count is living / 10^9, labelled with jo_s ("B"). Example: -3000000000
            // has eok = 0 and gives "-3B".
            if (living > -1000000000000 && living <= -1000000000) //억
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000), jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000), jo_s, (eok / 1000000) * -1, eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000), jo_s);
                }
                if (kilo != 0 && man != 0 && eok != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 1000000000), jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s, kilo * -1);
                }
            }
            // Example: -1500000 has kilo = 0 and man = -500000, so the kilo == 0 test gives "-1M
            // 500K" and no later test matches.
            if (living > -1000000000 && living <= -1000000) //만
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000), eok_s, (man / 1000) * -1, man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000), eok_s);
                }
                if (kilo != 0 && man != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (living / 1000000), eok_s, (man / 1000) * -1, man_s, kilo * -1);
                }
            }
            // Example: -2500 gives living / 1000 = -2 and kilo = -500, which flips to 500, so the
            // text is "-2K 500".
            if (living > -1000000 && living <= -1000) // 천
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000), man_s);
                }
                else
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}", (living / 1000), man_s, kilo * -1);
                }
            }
            // -1 to -999 are shown as plain grouped digits with no suffix.
            if (living < 0) //일반
            {
                if (living > -1000)
                {
                    living_text = string.Format("{0:n0}", living);
                }
            }

            //n0 숫자뒤에 0 없애고
            //n2 숫자뒤에 0 자동으로 2개로 자릿수 맞춰줌

            //표현가능한돈....
            //Maximum --------------- 8000000000000000000 Q (            1000000000000000)  
            //큐 --- 8000000000000000000 ( 1000000000000000T )    
            //경 --- 999999999999999999  ( 1000000000000B )           
            //조 --- 99999999999999      ( 1000000000M   )               
            //억 --- 999999999999        ( 10000K      )                  
            //만 --- 9999999             ( 10          )  
            //일ㄴ  --- 1                ( 1 )
            //minimum --------------- 999999999          (            1) 

            //영어 버젼의 완벽한 용어 선택
            if (living >= 8000000000000000000) //금전 8 Q ~ -8 Q까지 표시가능
            {
                // Positive money is pinned at 8 × 10^18 and shown with five unit parts.
                living = 8000000000000000000; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s);
            }
            // Example: 2000000000000000 has every remainder zero, so the geong == 0 test wins last
            // and the text is "2Q".
            if (living < 8000000000000000000 && living >= 1000000000000000) //Q
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s);
                }
                if (geong == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000000), Quadrillion_s);
                }
                if (kilo != 0 && man != 0 && eok != 0 && jo != 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0} {9} {10:n0}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s, kilo);
                }
            }
            if (living < 1000000000000000 && living >= 1000000000000) //경
            {
                // Writes a fixed message to the Unity console each time a value in this range is
                // formatted.
                UnityEngine.Debug.LogFormat("asd!@#!@#!");

                // Example: 1500000000000 has kilo = man = eok = 0 and jo = 500000000000, so the
                // eok == 0 test wins and gives "1T 500B".
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}  {4:n0}{5}", (living / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000), geong_s, (jo / 1000000000), jo_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000), geong_s);
                }
                if (kilo != 0 && man != 0 && eok != 0 && jo != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}", (living / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s, kilo);
                }
            }
            // The leading count is living / 10^9 with "B"; for example, 3000000000 has eok = 0 and
            // gives "3B".
            if (living < 1000000000000 && living >= 1000000000) //조
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000), jo_s, (eok / 1000000), eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000), jo_s);
                }
                if (kilo != 0 && man != 0 && eok != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s, kilo);
                }
            }
            // Trace: 1234567 has kilo = 567 and man = 234567, both non-zero, so the last test
            // builds "1M 234K 567".
            if (living < 1000000000 && living >= 1000000) // 억
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000), eok_s, (man / 1000), man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000), eok_s);
                }
                if (kilo != 0 && man != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (living / 1000000), eok_s, (man / 1000), man_s, kilo);
                }
            }
            // Examples: 1000 gives "1K"; 1999 gives "1K 999".
            if (living < 1000000 && living >= 1000) // 만
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000), man_s);
                }
                else
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}", (living / 1000), man_s, kilo);
                }
            }
            // 0 to 999 are shown as plain digits with no suffix.
            if (living < 1000 && living >= 0) //일반
            {
                living_text = string.Format("{0:n0}", living);
            }
            //돈 표시
            living_P.text = string.Format("{0:n0}{1}", living_text, text_controll.G_text);
        }


        //아이템 가격
        alone_P.text = string.Format("{0:n0}", alone);
        // The counters are ints, so n0 does add group separators; for example, 12345 shows as
        // "12,345" in a culture that uses commas.
        idol_P.text = string.Format("{0:n0}", idol);


        //돈 PlayerPrefs 저장
        living_text = living.ToString();
        // Only the plain digit string is stored, never the display text, which keeps Start's
        // long.Parse working. Unity keeps PlayerPrefs writes in memory until they are flushed on
        // quit or by PlayerPrefs.Save.
        PlayerPrefs.SetString("living_text", living_text);
        //저축....저금....;;
        PlayerPrefs.SetInt("alone", alone);
        // This method never changes alone or idol, so both are written back with the values they
        // held on entry.
        PlayerPrefs.SetInt("idol", idol);
    }

    //알바 돈 저장 되었을 떄..갯수가..음수일떄..
    public void G_controll2()
    {
        // Instance formatter run from Start. It rereads living_text, alone and idol from
        // PlayerPrefs, but takes living from the static field. It then sets the indicator colours
        // and formats living much like G_controll. Next it resets money below -1000000000 to zero
        // and raises a negative alone by 10000. Last, it saves living and alone; idol is shown but
        // not saved here.
        living_text = PlayerPrefs.GetString("living_text");
        alone = PlayerPrefs.GetInt("alone");
        idol = PlayerPrefs.GetInt("idol");

        /////마이너스
        //n0 숫자뒤에 0 없애고
        //n2 숫자뒤에 0 자동으로 2개로 자릿수 맞춰줌


        if (living < 0)
        {
            // Indicator colours as in G_controll: 255 values when money is negative, otherwise a
            // transparent image and black text.
            GameObject.Find("no_money").GetComponent<Image>().color = new Color(255, 255, 255, 255);
            GameObject.Find("MMoney_text").GetComponent<Text>().color = new Color(255, 255, 255, 255);
        }
        else
        {
            GameObject.Find("no_money").GetComponent<Image>().color = new Color(0, 0, 0, 0);
            GameObject.Find("MMoney_text").GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }

        // The language key read here decides which unit system the block below uses.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        if (living < 0)
        {
            GameObject.Find("no_money").GetComponent<Image>().color = new Color(255, 255, 255, 255);
            GameObject.Find("MMoney_text").GetComponent<Text>().color = new Color(255, 255, 255, 255);
        }
        else
        {
            GameObject.Find("no_money").GetComponent<Image>().color = new Color(0, 0, 0, 0);
            GameObject.Find("MMoney_text").GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }

        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            if (setting_controll.lang_int == "1")
            {
                geong_s = "경";
                jo_s = "조";
                eok_s = "억";
                man_s = "만";
            }
            if (setting_controll.lang_int == "4" | setting_controll.lang_int == "5")
            {
                geong_s = "京";
                jo_s = "兆";
                eok_s = "亿";
                man_s = "万";
            }
            if (setting_controll.lang_int == "6")
            {
                geong_s = "京";
                jo_s = "兆";
                eok_s = "億";
                man_s = "萬";
            }

            // Same 10^4-step remainders as in G_controll. Example: living = 50000 has man = 0, so
            // the 만-band test below gives "5" man_s.
            long geong = living % 10000000000000000;
            long jo = living % 1000000000000;
            long eok = living % 100000000;
            long man = living % 10000;


            //마이너스 돈 확인!! 표시 안되는 돈출력함 ㅎㅎㅎ남혀!!
            //표현가능한돈....////User & Admin & powerup 버젼참고임///////마이너스 보이기를 놔둬두 픽시 잘될거임 사랑해.....
            //maximum ------------------------  -999999999999999999         (-10000000000000000) -경
            //경 -999999999999999999 ( -1000000000000) 조 ~ (         -10000000000000000) -경
            //조 -9999999999999999 ( -100000000) 억 ~  (            -1000000000000) -조
            //억 -9999999999999  ( -10000)       만 ~   (            -100000000) -억
            //만 -99999999   (-1)                     ~  (            -10000) -만
            //minimum --------------------------  0      (            -10000)  일반

            if (living <= -999999999999999999) //경 만가지 단위 맥시멈 표시가능
            {
                // Negative pinning as in G_controll; the pinned value is what gets saved at the
                // end of this method.
                living = -999999999999999999; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s);
            }
            // This test covers the same positive range as the test further down, which repeats it.
            // That later block runs second, so its text is the one that remains for these values.
            if (living < 8000000000000000000 && living >= 10000000000000000) //경 !
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {3:n0}{4}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s, (jo / 100000000) * -1, eok_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s);
                }
                if (geong == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 10000000000000000), geong_s);
                }
                if (man != 0 && eok != 0 && jo != 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}", (living / 10000000000000000), geong_s, (geong / 1000000000000) * -1, jo_s, (jo / 100000000) * -1, eok_s, (eok / 10000) * -1, man_s, man * -1);
                }
            }
            // Example: -2000000000000 has jo = eok = man = 0, so the jo == 0 test wins and gives
            // "-2" jo_s.
            if (living > -10000000000000000 && living <= -1000000000000) //조 -10000000000000000 ~ -1000000000000
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000), jo_s);
                }
                if (man != 0 && eok != 0 && jo != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s, man);
                }
            }
            // Example: -300000000 has eok = 0, so the text is "-3" eok_s.
            if (living > -1000000000000 && living <= -100000000) //억소
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 100000000), eok_s, (eok / 10000) * -1, man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 100000000), eok_s);
                }
                if (man != 0 && eok != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (living / 100000000), eok_s, (eok / 10000) * -1, man_s, man * -1);
                }
            }
            // Example: -25000 gives "-2" man_s " 5,000".
            if (living > -100000000 && living <= -10000) // 만
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1}", living / 10000, man_s);
                }
                else
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}", living / 10000, man_s, man * -1);
                }
            }

            // -1 to -9999 are shown as grouped digits with no unit.
            if (living < 0) //일반
            {
                if (living > -10000)
                {
                    living_text = string.Format("{0:n0}", living);
                }
            }

            //표현가능한돈....
            //Maximum ---------------------      8000000000000000000    (            10000000000000000)  
            //경 ---------------------      8000000000000000000 ~  (            1000000000000)          
            //조 ---------------------      999999999999999999   ~ (            100000000)              
            //억 ---------------------      99999999999999       ~ (            10000)                  
            //만 ---------------------      999999999999         ~ (            10)                    
            //minimum ---------------------      9999999              (            1) 

            if (living >= 8000000000000000000) //금전 8경 -8경까지 표시가능
            {
                // Positive money is pinned at 8 × 10^18, as in G_controll.
                living = 8000000000000000000; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s);
            }
            if (living < 8000000000000000000 && living >= 10000000000000000) //경 성대항! /////Invalid comparison between unsigned type and int 숭악한 버그 원인 울트라 최강의 버그로 존재감 과시
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {3:n0}{4}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s, (jo / 100000000), eok_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s);
                }
                if (geong == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 10000000000000000), geong_s);
                }
                if (man != 0 && eok != 0 && jo != 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}", (living / 10000000000000000), geong_s, (geong / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s, man);
                }
            }
            // Example: 1000000000000 has every remainder zero, so the jo == 0 test gives "1" jo_s.
            if (living < 10000000000000000 && living >= 1000000000000) //조
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000), jo_s);
                }
                if (man != 0 && eok != 0 && jo != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 1000000000000), jo_s, (jo / 100000000), eok_s, (eok / 10000), man_s, man);
                }
            }
            // Example: 150000000 has man = 0 and eok non-zero, giving "1" eok_s " 5,000" man_s.
            if (living < 1000000000000 && living >= 100000000) //억
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 100000000), eok_s, (eok / 10000), man_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 100000000), eok_s);
                }
                if (man != 0 && eok != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (living / 100000000), eok_s, (eok / 10000), man_s, man);
                }
            }
            // Example: 10000 has man = 0, so the text is "1" man_s.
            if (living < 100000000 && living >= 10000) // 만
            {
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1}", living / 10000, man_s);
                }
                else
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}", living / 10000, man_s, man);
                }
            }

            // 0 to 9999 are shown as grouped digits with no unit.
            if (living >= 0 && living < 10000) //일반
            {
                living_text = string.Format("{0:n0}", living);
            }

            //마이너스 돈
            if (living < -1000000000)
            {
                // This runs after all formatting, so any value below -1000000000 has its text
                // replaced with "0", and living itself becomes 0, which is saved at the end. For
                // example, -1500000000 ends as 0, while -999999999 keeps its formatted negative
                // text.
                living = 0;
                living_text = string.Format("0");
            }
            //돈표시
            living_P.text = string.Format("{0:n0}{1}", living_text, text_controll.G_text);
        }
        else
        {
            // English branch, with the same Q/T/B/M/K suffix assignment as in G_controll.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            Quadrillion_s = "Q";
            geong_s = "T";
            jo_s = "B";
            eok_s = "M";
            man_s = "K";

            long geong = living % 1000000000000000;
            long jo = living % 1000000000000;
            long eok = living % 1000000000;
            long man = living % 1000000;
            long kilo = living % 1000;

            // Here negative money is pinned at -8 × 10^18, mirroring the positive limit below.
            if (living <= -8000000000000000000)
            {
                living = -8000000000000000000; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
            }

            // Q-led band: the leading part is living / 10^15, with the same kilo-to-geong
            // overwrite order as the other bands.
            if (living > -8000000000000000000 && living <= -10000000000000000) //경
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s);
                }
                if (geong == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000000), Quadrillion_s);
                }
                if (kilo != 0 && man != 0 && eok != 0 && jo != 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0} {9} {10:n0}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000) * -1, geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s, kilo * -1);
                }
            }
            // This band starts at -10^16, so values from there up to -10^12 use the T-led layout.
            // Example: -2 × 10^15 gives living / 10^12 = -2000 with jo = 0, so the text is
            // "-2,000T".
            if (living > -10000000000000000 && living <= -1000000000000) //조
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 1000000000000), geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}  {4:n0}{5}", (living / 1000000000000), geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000), geong_s, (jo / 1000000000) * -1, jo_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000), geong_s);
                }
                if (kilo != 0 && man != 0 && eok != 0 && jo != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}", (living / 1000000000000), geong_s, (jo / 1000000000) * -1, jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s, kilo * -1);
                }
            }
            // Example: -3000000000 has eok = 0 and gives "-3B".
            if (living > -1000000000000 && living <= -1000000000) //억
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000), jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000), jo_s, (eok / 1000000) * -1, eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000), jo_s);
                }
                if (kilo != 0 && man != 0 && eok != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 1000000000), jo_s, (eok / 1000000) * -1, eok_s, (man / 1000) * -1, man_s, kilo * -1);
                }
            }
            // Example: -1500000 gives "-1M 500K".
            if (living > -1000000000 && living <= -1000000) //만
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000), eok_s, (man / 1000) * -1, man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000), eok_s);
                }
                if (kilo != 0 && man != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (living / 1000000), eok_s, (man / 1000) * -1, man_s, kilo * -1);
                }
            }
            // Example: -2500 gives "-2K 500".
            if (living > -1000000 && living <= -1000) // 천
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000), man_s);
                }
                else
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}", (living / 1000), man_s, kilo * -1);
                }
            }
            // -1 to -999 are shown as plain grouped digits.
            if (living < 0) //일반
            {
                if (living > -1000)
                {
                    living_text = string.Format("{0:n0}", living);
                }
            }

            //n0 숫자뒤에 0 없애고
            //n2 숫자뒤에 0 자동으로 2개로 자릿수 맞춰줌

            //표현가능한돈....
            //Maximum --------------- 8000000000000000000 Q (            1000000000000000)  
            //큐 --- 8000000000000000000 ( 1000000000000000T )    
            //경 --- 999999999999999999  ( 1000000000000B )           
            //조 --- 99999999999999      ( 1000000000M   )               
            //억 --- 999999999999        ( 10000K      )                  
            //만 --- 9999999             ( 10          )  
            //일ㄴ  --- 1                ( 1 )
            //minimum --------------- 999999999          (            1) 
            if (living >= 8000000000000000000) //금전 8Q ~ - 8 Q까지 표시가능
            {
                // Positive money is pinned at 8 × 10^18 and shown with five unit parts.
                living = 8000000000000000000; //Temp값
                living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s);
            }
            // Example: 2000000000000000 has every remainder zero and gives "2Q".
            if (living < 8000000000000000000 && living >= 1000000000000000) //Q
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}{9}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s);
                }
                if (geong == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000000), Quadrillion_s);
                }
                if (kilo != 0 && man != 0 && eok != 0 && jo != 0 && geong != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0} {9} {10:n0}", (living / 1000000000000000), Quadrillion_s, (geong / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s, kilo);
                }
            }
            // Example: 1500000000000 has eok = 0 and jo = 500000000000, giving "1T 500B".
            if (living < 1000000000000000 && living >= 1000000000000) //경
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (living / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s);

                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}  {4:n0}{5}", (living / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000000), geong_s, (jo / 1000000000), jo_s);
                }
                if (jo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000000), geong_s);
                }
                if (kilo != 0 && man != 0 && eok != 0 && jo != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7} {8:n0}", (living / 1000000000000), geong_s, (jo / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s, kilo);
                }
            }
            // Example: 3000000000 gives "3B"; 3000000001 has kilo = 1 and man = 1, so the last
            // test builds "3B 0M 0K 1".
            if (living < 1000000000000 && living >= 1000000000) //조
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (living / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000000), jo_s, (eok / 1000000), eok_s);
                }
                if (eok == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000000), jo_s);
                }
                if (kilo != 0 && man != 0 && eok != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (living / 1000000000), jo_s, (eok / 1000000), eok_s, (man / 1000), man_s, kilo);
                }
            }
            // Trace: 1234567 gives "1M 234K 567".
            if (living < 1000000000 && living >= 1000000) // 억
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3}", (living / 1000000), eok_s, (man / 1000), man_s);
                }
                if (man == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000000), eok_s);
                }
                if (kilo != 0 && man != 0)
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (living / 1000000), eok_s, (man / 1000), man_s, kilo);
                }
            }
            // Examples: 1000 gives "1K"; 1999 gives "1K 999".
            if (living < 1000000 && living >= 1000) // 만
            {
                if (kilo == 0)
                {
                    living_text = string.Format("{0:n0}{1}", (living / 1000), man_s);
                }
                else
                {
                    living_text = string.Format("{0:n0}{1} {2:n0}", (living / 1000), man_s, kilo);
                }
            }
            // 0 to 999 are shown as plain digits.
            if (living >= 0 && living < 1000) //일반
            {
                living_text = string.Format("{0:n0}", living);
            }

            //마이너스 돈
            if (living < -1000000000)
            {
                // Same reset as in the other branch: below -1000000000, both the text and living
                // become zero before display and saving.
                living = 0;
                living_text = string.Format("0");
            }

            //돈표시
            living_P.text = string.Format("{0:n0}{1}", living_text, text_controll.G_text);
        }

        //아이템 가격
        ////알바 표시
        if (alone < 0)
        {
            // A negative alone is raised by 10000 exactly once per call. For example, -300 becomes
            // 9700, but -25000 becomes -15000 and stays negative. The adjusted value is saved
            // below.
            alone = alone + 10000;
        }
        // Both counters are ints, so they appear with n0 group separators.
        alone_P.text = String.Format("{0:n0}", alone);
        idol_P.text = String.Format("{0:n0}", idol);

        //돈 PlayerPrefs 저장
        living_text = living.ToString();
        // Stores the plain digits of living, which may have been pinned or reset above, together
        // with alone. idol is not written back by this method.
        PlayerPrefs.SetString("living_text", living_text);
        PlayerPrefs.SetInt("alone", alone);
    }
}
