/*
 * Runs a screen that offers five paid castings and one ad-funded casting. It shows each price,
 * colours it by whether the player can afford it, and opens the CASTING_ING window when a button
 * passes the funds and free-slot checks. The draw is deferred: SetResult uses Invoke to run
 * DoGacha, which charges the price and calls the matching gacha_controll method once or six times,
 * and a result-card prefab is spawned after the same delay. The static casting_N names the chosen
 * casting and _10continu says whether multi-draw mode is on; both are read only when the delayed
 * calls fire. The ad casting is gated by a cooldown whose state (0 before any countdown, 1
 * counting, 2 ready) and remaining seconds persist in PlayerPrefs, and Casting_Ad_1_timer ticks
 * them once a second.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class casting_controll : MonoBehaviour
{
    /// <summary>
    /// Fetched from the same GameObject in Start and null until then; it performs every actual
    /// draw.
    /// </summary>
    private gacha_controll _gacha_controll;
    /// <summary>
    /// Entries 0–4 label the five prices in CastingPrice in the same order, and entry 5 holds the
    /// ad casting label (text table entry 513).
    /// </summary>
    public Text[] CastingPrice_t;
    public Button cast_button;
    public Text cast_text;
    /// <summary>
    /// Selection code read by SetResult and DoGacha: 1 InternetCasting, 2 StreetCasitng, 3
    /// DomesticAuditon, 4 OverseasAuditon, 5 TraineeScout, 6 ad casting. Start resets it to 0,
    /// which matches no branch in DoGacha.
    /// </summary>
    public static int casting_N;
    public Button[] CastingBtns;
    public Text ChangeIdol_t;
    public GameObject speed_icon;
    public GameObject Probability_Obj;
    /// <summary>
    /// Seconds left on the ad-casting cooldown, saved under the same PlayerPrefs key on every timer
    /// tick.
    /// </summary>
    public static int event_time_Casting;
    /// <summary>
    /// Cooldown state mirrored from PlayerPrefs: 0 means no countdown has been saved yet, 1 means
    /// counting down, 2 means the ad casting is ready.
    /// </summary>
    public static int time_first_check_Casting;
    public GameObject CastingNotice;
    int Gem_Ad_1_Min;
    int Gem_Ad_1_Sec;
    public GameObject window;
    public Text gem_text;
    /// <summary>
    /// Delay in seconds before a multi-draw without the speed buff resolves; SetResult passes it to
    /// Invoke, which converts it to float.
    /// </summary>
    public static int sixCastTime = 30;
    public Text text_10_csting;
    public Text notifi_Text;
    /// <summary>
    /// 1 while multi-draw mode is on, otherwise 0. Being static, it keeps its value across
    /// instances of this screen until btn_exit or _10_times_off sets it back to 0.
    /// </summary>
    public static int _10continu;
    public GameObject con_on, con_off;
    public GameObject _10_window;
    /// <summary>
    /// Loop counter for the six draws DoGacha makes in multi-draw mode.
    /// </summary>
    public static int ContinuousN;
    private GameObject Noti;
    private GameObject Noti_r;
    private GameObject parent;
    /// <summary>
    /// Entries 0–2 are charged to Money_controll.living and entries 3–4 to Money_controll.alone.
    /// The element type is long because the multi-draw value 3,000,000,000 exceeds int range.
    /// _10_times_on/off swap the values: the first three become six times the single price
    /// (5,000,000 × 6 = 30,000,000), and the last two become three times (500 → 1,500).
    /// </summary>
    private long[] CastingPrice= {5000000, 100000000, 500000000, 500, 1000};

    public void Start()
    {
        // Slot limit used by every casting handler, with a default of 30 when nothing is saved.
        manage_Trainee.TraineeMaxint = PlayerPrefs.GetInt("TraineeMaxint", 30);
        
        con_on.SetActive(true);
        con_on.SetActive(false);
        
        // Re-read from PlayerPrefs so the speed icon matches the saved buff; SetResult reads it
        // again before choosing its delays.
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");

        if (shop_controll.BUFF_SPEED == 1)
        {
            speed_icon.SetActive(true);
        }
        else
        {
            speed_icon.SetActive(false);
        }

        // Registers this object's name in Main_controll.GameOBJ_name. CastingByAds later
        // overwrites it with "Ads" and btn_exit clears it.
        Main_controll.GameOBJ_name = gameObject.name;

        // The language must be loaded before SetCastingPrice_t and the text_controll.data lookups
        // below, because they all index by lang_int.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        text_controll.CustomProcess();

        // Cleared so no leftover selection from an earlier instance can drive DoGacha before a
        // button is pressed.
        casting_N = 0;

        _gacha_controll = GetComponent<gacha_controll>();

        // Labels are written first and then coloured; both depend on the current CastingPrice
        // values and _10continu.
        SetCastingPrice_t();
        SetPrice_Color();
        
        window.SetActive(false);

        SetCastingNotice();

        // Only lang_int "1" gets the Korean label; every other value falls back to English.
        if (setting_controll.lang_int == "1")
        {
            ChangeIdol_t.text = "SS랭크연습생 새로고침";
        }
        else
        {
            ChangeIdol_t.text = "Refresh SSrank trainee";
        }
        
        // Forces a full garbage collection immediately and then every 30 seconds for as long as
        // this component lives.
        InvokeRepeating(nameof(c_g_), 0.0f, 30.0f);

        // When offline, the ad button is disabled and the cooldown is not loaded, so
        // event_time_Casting keeps whatever static value it last had.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            cast_button.interactable = false;
        }
        else
        {
            time_first_check_Casting = PlayerPrefs.GetInt("time_first_check_Casting");

            // State 0 starts the cooldown budget at 600 seconds (10:00); the countdown only begins
            // after an ad casting completes.
            if (time_first_check_Casting == 0)
            {
                event_time_Casting = 600;                       
            }
            else
            {
                event_time_Casting = PlayerPrefs.GetInt("event_time_Casting");
            }

            // State 1 resumes the countdown from the saved seconds. Because the first tick fires
            // with zero delay, one second is taken off at once.
            if (time_first_check_Casting == 1)
            {
                cast_button.interactable = false;

                Debug.Log("调用计时器");
                
                InvokeRepeating(nameof(Casting_Ad_1_timer), 0.0f, 1.0f);
                
                Debug.Log("调用计时器");
            }
            // State 2 re-enables the button with its ready label, but only outside the tutorial
            // (Tutorial_N 0).
            if (time_first_check_Casting == 2 && Tutorial_controll.Tutorial_N != 0)
            {
                cast_text.text = $"{(string) text_controll.data[513][setting_controll.lang_int]}";

                cast_button.interactable = true;
            }
        }
    }

    /// <summary>
    /// Shows the notice in states 0 and 2 (ad casting available) and hides it in state 1. It reads
    /// PlayerPrefs rather than the static field, so it reflects the latest saved state. During the
    /// tutorial it leaves the notice untouched.
    /// </summary>
    public void SetCastingNotice()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (PlayerPrefs.GetInt("time_first_check_Casting", 0) == 2 || PlayerPrefs.GetInt("time_first_check_Casting", 0) == 0)
            {CastingNotice.SetActive(true);}
            else
            {CastingNotice.SetActive(false);}
        }
    }

    ////시간 계산 함수
    public void Casting_Ad_1_timer()
    {
        // The decrement happens before the display update, so a saved 600 first shows 09:59.
        event_time_Casting--;

        // Minutes and a split of the seconds into tens and units digits. Example: 125 → count_min
        // 2, count_sec 5, count_sec_1 0, count_sec_2 5.
        int count_min = event_time_Casting / 60;

        int count_sec = event_time_Casting - (count_min * 60);
        
        int count_sec_1 = count_sec / 10;
        
        int count_sec_2 = count_sec % 10;
        
        // Only at 600 are the minutes two digits ("10:00"). Every smaller value has minutes of 9
        // or less, so a leading "0" is added: 125 gives "02:05".
        if (event_time_Casting == 600)
        {cast_text.text = string.Format("{0}", count_min + ":" + count_sec_1 + count_sec_2);}
        else
        {cast_text.text = "0" + string.Format("{0}", count_min + ":" + count_sec_1 + count_sec_2);}

        // When the countdown reaches zero or below, the state becomes 2 and the repeating call
        // stops. The notice and, outside the tutorial, the button are refreshed.
        if (event_time_Casting <= 0)
        {
            PlayerPrefs.SetInt("time_first_check_Casting", 2);
            CancelInvoke(nameof(Casting_Ad_1_timer));
            
            SetCastingNotice();
            
            if (Tutorial_controll.Tutorial_N != 0)
            {
                cast_text.text = $"{(string) text_controll.data[513][setting_controll.lang_int]}";

                cast_button.interactable = true;
            }
        }
        else
        {
            // Both values are saved every tick, so a restart resumes from the last second instead
            // of restarting at 600.
            PlayerPrefs.SetInt("event_time_Casting", event_time_Casting);
                
            PlayerPrefs.SetInt("time_first_check_Casting", 1);
        }
    }

    ////INFO 버튼
    public void Btn_INFO()
    {
        Probability_Obj.SetActive(true);
    }

    public void Btn_Exit_INFO()
    {
        Probability_Obj.SetActive(false);
    }

    /// <summary>
    /// Target of the 30-second InvokeRepeating in Start.
    /// </summary>
    public void c_g_()
    {
        GC.Collect();
    }

    public void window_open()
    {
        window.SetActive(true);
        // The gem amount shown is a fixed string and is not read from any balance.
        gem_text.text = string.Format("10,000");
    }

    public void window_close()
    {
        window.SetActive(false);
    }

    ////가격 텍스트
    public void SetCastingPrice_t()
    {
        if (setting_controll.lang_int == "1")
        {
            if(_10continu == 1)
            {
                CastingPrice_t[0].text = $"3000만원";
                CastingPrice_t[1].text = $"6억원";
                CastingPrice_t[2].text = $"30억원";
                CastingPrice_t[3].text = $"30억원";
                CastingPrice_t[4].text = $"3000억원";
            }
            else
            {
                CastingPrice_t[0].text = $"500만원";
                CastingPrice_t[1].text = $"1억원";
                CastingPrice_t[2].text = $"5억원";
                CastingPrice_t[3].text = $"10억원";
                CastingPrice_t[4].text = $"1000억원";
            }
        }

        if (setting_controll.lang_int == "4")
        {
            if(_10continu == 1)
            {
                CastingPrice_t[0].text = $"3000万円";
                CastingPrice_t[1].text = $"6亿円";
                CastingPrice_t[2].text = $"30亿円";
                CastingPrice_t[3].text = $"30亿円";
                CastingPrice_t[4].text = $"3000亿円";
            }
            else
            {
                CastingPrice_t[0].text = $"500万円";
                CastingPrice_t[1].text = $"1亿円";
                CastingPrice_t[2].text = $"5亿円";
                CastingPrice_t[3].text = $"10亿円";
                CastingPrice_t[4].text = $"1000亿円";
            }
        }

        // For these languages, entries 3 and 4 show bare numbers while entries 0–2 add the
        // text_controll.G_text suffix.
        if (setting_controll.lang_int == "2"
            || setting_controll.lang_int == "3"
            || setting_controll.lang_int == "5"
            || setting_controll.lang_int == "7"
            || setting_controll.lang_int == "8"
            || setting_controll.lang_int == "9")
        {
            if(_10continu == 1)
            {
                CastingPrice_t[0].text = $"3000万{text_controll.G_text}";
                CastingPrice_t[1].text = $"6亿{text_controll.G_text}";
                CastingPrice_t[2].text = $"30亿{text_controll.G_text}";
                CastingPrice_t[3].text = $"1500";
                CastingPrice_t[4].text = $"3000";
            }
            else
            {
                CastingPrice_t[0].text = $"500万{text_controll.G_text}";
                CastingPrice_t[1].text = $"1亿{text_controll.G_text}";
                CastingPrice_t[2].text = $"5亿{text_controll.G_text}";
                CastingPrice_t[3].text = $"500";
                CastingPrice_t[4].text = $"1000";
            }
        }

        if (setting_controll.lang_int == "6")
        {
            if(_10continu == 1)
            {
                CastingPrice_t[0].text = $"3000萬{text_controll.G_text}";
                CastingPrice_t[1].text = $"6億{text_controll.G_text}";
                CastingPrice_t[2].text = $"30億{text_controll.G_text}";
                CastingPrice_t[3].text = $"1500";
                CastingPrice_t[4].text = $"3000";
            }
            else
            {
                CastingPrice_t[0].text = $"500萬{text_controll.G_text}";
                CastingPrice_t[1].text = $"1億{text_controll.G_text}";
                CastingPrice_t[2].text = $"5億{text_controll.G_text}";
                CastingPrice_t[3].text = $"500";
                CastingPrice_t[4].text = $"1000";
            }
        }

        // Entries 5, the multi-draw label and the notification label come from the shared text
        // table whatever language branch ran above.
        CastingPrice_t[5].text = $"{(string) text_controll.data[513][setting_controll.lang_int]}";
        text_10_csting.text = $"{(string) text_controll.data[1423][setting_controll.lang_int]}";
        notifi_Text.text = $"{(string) text_controll.data[99][setting_controll.lang_int]}";
    }

    ////캐스팅 가격 색상 변경
    public void SetPrice_Color()
    {
        if (Money_controll.living >= CastingPrice[0])
        {
            CastingPrice_t[0].color = Color.black;
        }
        
        
        else
        {
            CastingPrice_t[0].color = Color.red;
        }
        


        if (Money_controll.living >= CastingPrice[1])
        {
            CastingPrice_t[1].color = Color.black;
        }
        
        
        else
        {
            CastingPrice_t[1].color = Color.red;
        }
        


        if (Money_controll.living >= CastingPrice[2])
        {
            CastingPrice_t[2].color = Color.black;
        }
        
        else
        {
            CastingPrice_t[2].color = Color.red;
        }
        


        if (Money_controll.alone >= CastingPrice[3])
        {
            CastingPrice_t[3].color = Color.black;
        }
        
        else
        {
            CastingPrice_t[3].color = Color.red;
        }
        


        if (Money_controll.alone >= CastingPrice[4])
        {
            CastingPrice_t[4].color = Color.black;
        }
        
        
        else
        {
            CastingPrice_t[4].color = Color.red;
        }
    }

    //// 성공 팝업창 1
    public void notifi_1()
    {

        notification_controll.notifi_N = 1;

        Main_controll._child2 =
            (GameObject) Resources.Load("Prefab/NOTIFICATION");

        Main_controll._child = (GameObject) Instantiate(
            Resources.Load("Prefab/NOTIFICATION"));

        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);

        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    //// 성공 팝업창 2
    public void notifi_2()
    {

        // Same spawn pattern as notifi_1 with code 2, used when an alone-priced casting is
        // unaffordable.
        notification_controll.notifi_N = 2;
        Main_controll._child2 =
            (GameObject) Resources.Load("Prefab/NOTIFICATION");

        Main_controll._child = (GameObject) Instantiate(
            Resources.Load("Prefab/NOTIFICATION"));

        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);

        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    //// 10회 연속 뽑기 
    public void _10_times_on()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            _10continu = 1;

            CastingPrice[0] = 30000000;
            CastingPrice[1] = 600000000;
            CastingPrice[2] = 3000000000;
            CastingPrice[3] = 1500;
            CastingPrice[4] = 3000;

            SetPrice_Color();
            
            SetCastingPrice_t();

            con_on.SetActive(true);
            con_off.SetActive(false);
        }
    }

    //// 10회 연속 뽑기 off
    public void _10_times_off()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            _10continu = 0;

            CastingPrice[0] = 5000000;
            CastingPrice[1] = 100000000;
            CastingPrice[2] = 500000000;
            CastingPrice[3] = 500;
            CastingPrice[4] = 1000;

            SetPrice_Color();
            
            SetCastingPrice_t();

            con_on.SetActive(false);
            con_off.SetActive(true);
        }
    }

    //// 10회연속 뽑기윈도우 끄기 
    public void _10_esc()
    {
        _10_window.SetActive(false);
    }

    //// 비밀결사오디션 버튼
    public void InternetCasting()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The trainee count is reloaded from PlayerPrefs so the slot checks use the saved value.
        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

        if (CastingPrice[0] <= Money_controll.living)
        {//비밀결사오디션 확률 통과
            if (_10continu == 0)
            {//10회연속뽑기 비활성화
                if (Tutorial_controll.Tutorial_N == 0)
                {
                    TUTORIAL.TutorialArrow.SetActive(false);

                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                    
                    _gacha_controll.Gacha_InternetCasting();
                }

                // In single mode a free slot is required. If the count is exactly at the limit the
                // full notice appears; a count above the limit matches neither branch and nothing
                // happens.
                if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
                {//최대 소지 가능 수 통과
                    casting_N = 1;

                    get_casting_window();

                    SetPrice_Color();

                    SetResult();
                }
                else if (manage_Trainee.NumofTrainees == manage_Trainee.TraineeMaxint)
                {//최대 소지 가능 수 초과
                    CannotCasting();
                }
            }

            if (_10continu == 1)
            {//10회연속뽑기 활성화
                // Multi mode needs room for all six draws. Example with a limit of 30: 24 owned
                // gives 30 <= 30 and passes, while 25 gives 31 and shows the full notice.
                if (manage_Trainee.NumofTrainees + 6 <= manage_Trainee.TraineeMaxint)
                {//최대 소지 가능 수 통과
                    casting_N = 1;

                    get_casting_window();

                    SetPrice_Color();

                    SetResult();
                }
                else if (manage_Trainee.NumofTrainees + 6 > manage_Trainee.TraineeMaxint)
                {//최대 소지 가능 수 초과
                    CannotCasting();
                }
            }
        }
        else
        {//비밀결사오디션 확률 실패
            notifi_1();
        }
    }

    //// 공개오디션 버튼
    public void StreetCasitng()
    {
        // Blocked during the tutorial. Unlike InternetCasting, the single-mode overflow branch
        // uses >=, so a count above the limit also shows the full notice.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Debug.LogFormat("CastingPrice[1] == {0}",CastingPrice[1]);

            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (CastingPrice[1] <= Money_controll.living)
            {//공개오디션 확률 통과
                if (_10continu == 0)
                {//10회연속뽑기 비활성화
                    if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 통과
                        casting_N = 2;

                        get_casting_window();

                        SetPrice_Color();

                        SetResult();
                    }
                    else if (manage_Trainee.NumofTrainees >= manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 초과
                        CannotCasting();
                    }
                }
                
                if (_10continu == 1)
                {//10회연속뽑기 활성화
                    if (manage_Trainee.NumofTrainees + 6 <= manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 통과
                        casting_N = 2;

                        get_casting_window();

                        SetPrice_Color();

                        SetResult();
                    }
                    else if (manage_Trainee.NumofTrainees + 6 > manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 초과
                        CannotCasting();
                    }
                }
            }
            else
            {//공개오디션 확률 실패
                notifi_1();
            }
        }
    }

    /// <summary>
    /// Draws immediately and opens the casting window, with no price check, no charge and no slot
    /// check.
    /// </summary>
    public void StreetCasitng_2()
    {
        _gacha_controll.Gacha_StreetCasitng();

        get_casting_window();
    }


    //// 국내예선 버튼
    public void DomesticAuditon()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (CastingPrice[2] <= Money_controll.living)
            {//국내예선 확률 통과
                if (_10continu == 0)
                {//10회연속뽑기 비활성화
                    if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 통과
                        casting_N = 3;

                        get_casting_window();

                        casting_ing_controll.audition_1 = 
                            PlayerPrefs.GetInt("audition_1");
                        casting_ing_controll.audition_1++;
                        PlayerPrefs.SetInt("audition_1", casting_ing_controll.audition_1);

                        SetPrice_Color();

                        SetResult();
                    }
                    else if (manage_Trainee.NumofTrainees == manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 초과
                        CannotCasting();
                    }
                }
                
                if (_10continu == 1)
                {//10회연속뽑기 활성화
                    if (manage_Trainee.NumofTrainees + 6 <= manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 통과
                        casting_N = 3;

                        get_casting_window();

                        casting_ing_controll.audition_1 = 
                            PlayerPrefs.GetInt("audition_1");
                        casting_ing_controll.audition_1+=6;
                        PlayerPrefs.SetInt("audition_1", casting_ing_controll.audition_1);

                        SetPrice_Color();

                        SetResult();
                    }
                    else if (manage_Trainee.NumofTrainees + 6 > manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 초과
                        CannotCasting();
                    }
                }
            }
            else
            {//국내예선 확률 실패
                notifi_1();
            }
        }
    }

    //// 해외예선 버튼
    public void OverseasAuditon()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (CastingPrice[3] <= Money_controll.alone)
            {//해외예선 확률 통과
                if (_10continu == 0)
                {//10회연속뽑기 비활성화
                    if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 통과
                        casting_N = 4;

                        get_casting_window();

                        casting_ing_controll.audition_2 = 
                            PlayerPrefs.GetInt("audition_2");
                        casting_ing_controll.audition_2++;
                        PlayerPrefs.SetInt("audition_2", casting_ing_controll.audition_2);


                        SetPrice_Color();

                        SetResult();
                    }
                    else if (manage_Trainee.NumofTrainees == manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 초과
                        CannotCasting();
                    }
                }
                
                if (_10continu == 1)
                {//10회연속뽑기 활성화
                    if (manage_Trainee.NumofTrainees + 6 <= manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 통과
                        casting_N = 4;

                        get_casting_window();

                        casting_ing_controll.audition_2 = 
                            PlayerPrefs.GetInt("audition_2");
                        casting_ing_controll.audition_2+=6;
                        PlayerPrefs.SetInt("audition_2", casting_ing_controll.audition_2);

                        SetPrice_Color();

                        SetResult();
                    }
                    else if (manage_Trainee.NumofTrainees + 6 > manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 초과
                        CannotCasting();
                    }
                }
            }
            else
            {//해외예선 확률 실패
                notifi_2();
            }
        }
    }

    //// 연습생 스카우트 버튼
    public void TraineeScout()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {

            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (CastingPrice[4] <= Money_controll.alone)
            {//연습생 스카우트 확률 통과
                if (_10continu == 0)
                {//10회연속뽑기 비활성화
                    if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 통과
                        casting_N = 5;

                        get_casting_window();

                        SetPrice_Color();

                        SetResult();
                    }
                    else if (manage_Trainee.NumofTrainees == manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 초과
                        CannotCasting();
                    }
                }
                
                if (_10continu == 1)
                {//10회연속뽑기 활성화
                    if (manage_Trainee.NumofTrainees + 6 <= manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 통과
                        casting_N = 5;

                        get_casting_window();

                        SetPrice_Color();

                        SetResult();
                    }
                    else if (manage_Trainee.NumofTrainees + 6 > manage_Trainee.TraineeMaxint)
                    {//최대 소지 가능 수 초과
                        CannotCasting();
                    }
                }
            }
            else
            {//연습생 스카우트 확률 실패
                notifi_2();
            }
        }
    }

    //// 광고로 캐스팅하기 버튼
    public void CastingByAds()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
            {//최대 소지 가능 수 통과
                casting_N = 6;
                
                UnityAds_controller.VideoADs_N = 1;
                
                UnityAds_controller.ShowAds();
                
                Main_controll.GameOBJ_name = "Ads";

                SetPrice_Color();
            }
            else if (manage_Trainee.NumofTrainees == manage_Trainee.TraineeMaxint)
            {//최대 소지 가능 수 초과
                CannotCasting();
            }
        }
    }

    /// <summary>
    /// Runs the draw on the instance found as CASTING(Clone), which need not be this component. It
    /// then restarts the 600-second cooldown in state 1 on this instance and starts its one-second
    /// timer. The notice is refreshed on Main_controll now and on this screen 0.1 seconds later
    /// through vp_Timer.
    /// </summary>
    public void CastingByAds_Result_ST()
    {
        GameObject.Find("CASTING(Clone)").GetComponent<casting_controll>().CastingByAds_Result();

        cast_button.interactable = false;

        event_time_Casting = 600;

        PlayerPrefs.SetInt("event_time_Casting", event_time_Casting);

        PlayerPrefs.SetInt("time_first_check_Casting", 1);

        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetCastingNotice();

        InvokeRepeating(nameof(Casting_Ad_1_timer), 0.0f, 1.0f);

        vp_Timer.In(0.1f, SetCastingNotice);
    }
    
    /// <summary>
    /// Skipped during the tutorial. The ad draw happens immediately, and the result card is spawned
    /// here because SetResult ignores casting_N 6.
    /// </summary>
    public void CastingByAds_Result()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            casting_N = 6;

            _gacha_controll.Gacha_CastingByAds();

            Main_controll._child2 =
                (GameObject) Resources.Load("Prefab/ResultCard_trainee");

            Main_controll._child = (GameObject) Instantiate(
                Resources.Load("Prefab/ResultCard_trainee"));

            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);

            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
    }

    //// 결과창 부르기
    public void SetResult()
    {
        if (casting_N < 6)
        {
            if (Tutorial_controll.Tutorial_N != 0)
            {
                shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");

                if (shop_controll.BUFF_SPEED == 1)
                {//배속 버튼 클릭
                    if (_10continu == 0)
                    {
                        Invoke(nameof(DoGacha), 3.0f);

                        Invoke(nameof(SetResultWindow), 3.0f);
                    }

                    if (_10continu == 1)
                    {
                        Invoke(nameof(DoGacha), 9.0f);

                        Invoke(nameof(SetResultWindow_Continuous), 9.0f);
                    }
                }
                else
                {//배속 버튼 비클릭
                    if (_10continu == 0)
                    {
                        Invoke(nameof(DoGacha), 9.0f);

                        Invoke(nameof(SetResultWindow), 9.0f);
                    }

                    if (_10continu == 1)
                    {
                        Invoke(nameof(DoGacha), sixCastTime);

                        Invoke(nameof(SetResultWindow_Continuous), sixCastTime);
                    }
                }
            }
        }
    }

    //// 최대소지 가능 연습생 수 초과
    public void CannotCasting()
    {
        notification_controll.notifi_N = 11;
        Noti_r = (GameObject) Resources.Load("Prefab/NOTIFICATION");
        Noti = (GameObject) Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        Noti.transform.SetParent(GameObject.Find("Main_panel").transform);
        Noti.transform.localPosition = Noti_r.transform.localPosition;
        Noti.transform.localScale = Noti_r.transform.localScale;
    }

    /// <summary>
    /// Reads casting_N, _10continu and CastingPrice when the delayed call fires, not when the
    /// button was pressed. The balance is not checked again here. Multi mode deducts the multi-draw
    /// price once and then draws six times.
    /// </summary>
    public void DoGacha()
    {
        if (casting_N == 1)
        {//비밀결사 오디션
            Money_controll.living -= CastingPrice[0];

            Money_controll.G_controll();

            if (_10continu == 0)
            {
                _gacha_controll.Gacha_InternetCasting();
            }

            if (_10continu == 1)
            {
                ContinuousN = 0;

                // ContinuousN runs from 0 to 5, giving six draws.
                while (ContinuousN < 6)
                {
                    _gacha_controll.Gacha_InternetCasting();

                    ContinuousN++;
                }
            }
        }


        if (casting_N == 2)
        {//공개오디션
            Money_controll.living -= CastingPrice[1];

            Money_controll.G_controll();

            if (_10continu == 0)
            {
                _gacha_controll.Gacha_StreetCasitng();
            }

            if (_10continu == 1)
            {
                ContinuousN = 0;

                while (ContinuousN < 6)
                {
                    _gacha_controll.Gacha_StreetCasitng();

                    ContinuousN++;
                }
            }
        }


        if (casting_N == 3)
        {//국내예선
            Money_controll.living -= CastingPrice[2];

            Money_controll.G_controll();

            if (_10continu == 0)
            {
                _gacha_controll.Gacha_DomesticAuditon();
            }

            if (_10continu == 1)
            {
                ContinuousN = 0;

                while (ContinuousN < 6)
                {
                    _gacha_controll.Gacha_DomesticAuditon();

                    ContinuousN++;
                }
            }
        }


        if (casting_N == 4)
        {//해외예선
            // The long price is cast to int before it is subtracted from alone; the same applies
            // to selection 5.
            Money_controll.alone -= (int) CastingPrice[3];

            Money_controll.G_controll();

            if (_10continu == 0)
            {
                _gacha_controll.Gacha_OverseasAuditon();
            }

            if (_10continu == 1)
            {
                ContinuousN = 0;

                while (ContinuousN < 6)
                {
                    _gacha_controll.Gacha_OverseasAuditon();

                    ContinuousN++;
                }
            }
        }


        if (casting_N == 5)
        {//연습생 스카우트
            Money_controll.alone -= (int) CastingPrice[4];

            Money_controll.G_controll();

            if (_10continu == 0)
            {
                _gacha_controll.Gacha_TraineeScout();
            }

            if (_10continu == 1)
            {
                ContinuousN = 0;

                while (ContinuousN < 6)
                {
                    _gacha_controll.Gacha_TraineeScout();

                    ContinuousN++;
                }
            }
        }
    }

    /// <summary>
    /// Single-draw result card, spawned with the same template-and-copy pattern.
    /// </summary>
    public void SetResultWindow()
    {
        Main_controll._child2 =
            (GameObject) Resources.Load("Prefab/ResultCard_trainee");

        Main_controll._child = (GameObject) Instantiate(
            Resources.Load("Prefab/ResultCard_trainee"));

        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);

        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Multi-draw results use the Tuto_ResultCard_trainee prefab from the TUTORIAL folder.
    /// </summary>
    public void SetResultWindow_Continuous()
    {

        Main_controll._child2 =
            (GameObject) Resources.Load("Prefab/TUTORIAL/Tuto_ResultCard_trainee");

        Main_controll._child = (GameObject) Instantiate(
            Resources.Load("Prefab/TUTORIAL/Tuto_ResultCard_trainee"));

        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);

        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    //// 캐스팅 윈도우 띄우기 및 이동시키기
    public void get_casting_window()
    {
        Main_controll._child2 =
            (GameObject) Resources.Load("Prefab/CASTING_ING");

        Main_controll._child = (GameObject) Instantiate(
            Resources.Load("Prefab/CASTING_ING"));

        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);

        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        // During the tutorial, an existing Gray_panel is moved into the new window, found by
        // Unity's "(Clone)" name suffix. Making it the first sibling draws it behind the window's
        // other children.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            if (GameObject.Find("Gray_panel"))
            {
                GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("CASTING_ING(Clone)").transform);
                GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
            }
        }
    }

    //// 나가기 버튼
    public void btn_exit()
    {
        if (!Probability_Obj.activeInHierarchy)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

            // Multi-draw mode is switched off here because _10continu is static and would
            // otherwise carry into the next visit.
            _10continu = 0;

            // Outside the tutorial it ends the event, clears the registered name and destroys the
            // CASTING(Clone) screen.
            if (Tutorial_controll.Tutorial_N != 0)
            {
                Event_controller.NoEventFalse();

                Main_controll.GameOBJ_name = string.Empty;
                Destroy(GameObject.Find("CASTING(Clone)"));
            }

            time_first_check_Casting = PlayerPrefs.GetInt("time_first_check_Casting");
            // Unless the ad casting is ready (state 2), the cooldown is handed to
            // Main_controll.RepeatCount_CAST_Time when the screen closes.
            if (time_first_check_Casting != 2)
            {
                GameObject.Find("Main_panel").GetComponent<Main_controll>().RepeatCount_CAST_Time();
            }
        }
    }
}
