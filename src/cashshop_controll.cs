/*
 * Runs the in-game cash shop window: Start opens the tab named by the static cash_shop_N, prices
 * the six money packs by company level and, when online, restores four ad-reward slots from
 * PlayerPrefs. Each slot is a small state machine kept in time_first_check_Cash_N (0 no saved
 * state, 1 counting down, 2 ready), with its remaining seconds in event_time_Cash_N; a
 * once-per-second timer counts it down and saves it. A slot button records its number in ad_Number
 * and shows a video ad; the static AdsResult_8 then grants 20 to Money_controll.alone and calls
 * the matching result method, which lengthens and restarts that slot's cooldown. Pack buttons open
 * a confirmation prefab, and exit hands unfinished countdowns to Main_controll before destroying
 * the window.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Must sit on the object named CASH_SHOP(Clone) alongside an InApp_controller, since AdsResult_8
/// and CloseWindow find it by that name and Start reads that component.
/// </summary>
public class cashshop_controll : MonoBehaviour
{
    public GameObject _parent;

    public GameObject _child;

    public GameObject _child2;

    public GameObject CoinsNotice;

    public GameObject GemsNotice;

    public GameObject btn_moneyP;

    public GameObject btn_gamstoneP;

    public GameObject btn_pinkstoneP;

    public GameObject panel_moneyP;

    public GameObject panel_gamstoneP;

    public GameObject panel_pinkstoneP;

    /// <summary>
    /// Tab to open in Start: 1 calls btn_moneyPurchase, 2 btn_gamstonePurchase, 3
    /// btn_pinkstonePurchase; any other value leaves the panels as the prefab has them. CloseWindow
    /// resets it to 0.
    /// </summary>
    public static int cash_shop_N;

    public GameObject GemStation_btn_1;

    public GameObject GemStation_btn_2;

    public Button Gem_Ad_1;

    public Button Gem_Ad_2;

    public Button Gem_Ad_3;

    public Button Gem_Ad_4;

    public Text Gem_Ad_1_t;

    public Text Gem_Ad_2_t;

    public Text Gem_Ad_3_t;

    public Text Gem_Ad_4_t;

    /// <summary>
    /// Rewards already earned per slot; each one adds 120 s to that slot's next cooldown. They are
    /// statics and this class never writes them to PlayerPrefs.
    /// </summary>
    public static int gemsCount1;

    public static int gemsCount2;

    public static int gemsCount3;

    public static int gemsCount4;

    /// <summary>
    /// Base cooldown in seconds; a slot adds 120 s per reward already earned from it, so gemsCount
    /// 2 gives 300 + 240 = 540 s, shown as 9:00.
    /// </summary>
    private const int counter = 300;

    /// <summary>
    /// Label shown on a ready ad button; it matches the 20 that AdsResult_8 adds to
    /// Money_controll.alone.
    /// </summary>
    private const string gem = "20";

    /// <summary>
    /// Per-slot state, mirrored in PlayerPrefs under the same key name: 0 when the key was never
    /// written (GetInt's default), 1 while a countdown runs, 2 once it has reached zero. Start, the
    /// timers, the result methods, the notice checks and btn_exit all branch on it.
    /// </summary>
    public static int time_first_check_Cash_1;

    public static int time_first_check_Cash_2;

    public static int time_first_check_Cash_3;

    public static int time_first_check_Cash_4;

    /// <summary>
    /// Seconds left in each slot's cooldown; saved to PlayerPrefs on every tick so a reopened
    /// window resumes from the last saved value.
    /// </summary>
    public static int event_time_Cash_1;

    public static int event_time_Cash_2;

    public static int event_time_Cash_3;

    public static int event_time_Cash_4;

    private int Gem_Ad_1_Min;

    private int Gem_Ad_1_Sec;

    private int Gem_Ad_2_Min;

    private int Gem_Ad_2_Sec;

    private string Gem_Ad_2_savedtime;

    private int Gem_Ad_3_Min;

    private int Gem_Ad_3_Sec;

    /// <summary>
    /// Slot whose ad is in progress (1 to 4), set just before GetGemByAds and read by the static
    /// AdsResult_8, which resets it to 0 afterward.
    /// </summary>
    public static int ad_Number;

    public GameObject panel_img;

    /// <summary>
    /// Money pack (1 to 6) the confirmation dialog is for; btn_money_k sets k and rear_btn_money_k
    /// pays out money_price[k - 1].
    /// </summary>
    public static int BuyMoney_i;

    private GameObject BuyOrNot;

    private GameObject BuyOrNot_r;

    private GameObject Noti;

    private GameObject Noti_r;

    /// <summary>
    /// Coin amounts of the six money packs, filled in Start as fixed multiples of
    /// Company_controll.Company_Lv.
    /// </summary>
    public long[] money_price = new long[6];

    public static int Tapjoy_Gem;

    private void Start()
    {
        // Cleared again in btn_exit.
        Main_controll.CashShopOpen = true;
        if (cashshop_controll.cash_shop_N == 1)
        {
            btn_moneyPurchase();
        }
        if (cashshop_controll.cash_shop_N == 2)
        {
            btn_gamstonePurchase();
        }
        if (cashshop_controll.cash_shop_N == 3)
        {
            btn_pinkstonePurchase();
        }
        // Needs an InApp_controller on this same object; it runs before the money prices below are
        // filled in.
        base.GetComponent<InApp_controller>().SetPriceText();
        // Long arithmetic: with Company_Lv 3, pack 1 pays 300,000,000 and pack 6 pays
        // 60,000,000,000, well past int range.
        money_price[0] = 100000000L * Company_controll.Company_Lv;
        money_price[1] = 200000000L * Company_controll.Company_Lv;
        money_price[2] = 400000000L * Company_controll.Company_Lv;
        money_price[3] = 1000000000L * Company_controll.Company_Lv;
        money_price[4] = 2000000000L * Company_controll.Company_Lv;
        money_price[5] = 20000000000L * (long)Company_controll.Company_Lv;
        GemStation_btn_1.SetActive(value: false);
        GemStation_btn_1.SetActive(value: true);
        // For any lang_int other than "1", the first gem-station button is hidden and the second
        // moves to local y 780.
        if (setting_controll.lang_int != "1")
        {
            GemStation_btn_1.SetActive(value: false);
            GemStation_btn_2.transform.localPosition = new Vector3(0f, 780f, 0f);
        }
        // Offline, ad buttons 1 to 3 are disabled and no slot state is read, so no countdown
        // starts in this session of the window.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Gem_Ad_1.interactable = false;
            Gem_Ad_2.interactable = false;
            Gem_Ad_3.interactable = false;
        }
        else
        {
            // GetInt yields 0 for a missing key, so a first visit lands in state 0: a fresh
            // cooldown length is computed but not started, and outside the tutorial the button is
            // enabled at once.
            time_first_check_Cash_1 = PlayerPrefs.GetInt("time_first_check_Cash_1");
            if (time_first_check_Cash_1 == 0)
            {
                event_time_Cash_1 = counter + gemsCount1 * 120;
                if (Tutorial_controll.Tutorial_N != 0)
                {
                    Gem_Ad_1_t.text = string.Format(gem);
                    Gem_Ad_1.interactable = true;
                }
            }
            else
            {
                // States 1 and 2 take the saved seconds instead of recomputing them.
                event_time_Cash_1 = PlayerPrefs.GetInt("event_time_Cash_1");
            }
            // State 1: keep the button locked and resume the one-second countdown from the saved
            // seconds.
            if (time_first_check_Cash_1 == 1)
            {
                Gem_Ad_1.interactable = false;
                InvokeRepeating("Gem_Ad_1_timer", 0f, 1f);
            }
            // State 2: the countdown finished earlier, so the slot is ready again.
            if (time_first_check_Cash_1 == 2 && Tutorial_controll.Tutorial_N != 0)
            {
                Gem_Ad_1_t.text = string.Format(gem);
                Gem_Ad_1.interactable = true;
            }
            // Slots 2 to 4 repeat slot 1's three-way restore with their own keys and controls.
            time_first_check_Cash_2 = PlayerPrefs.GetInt("time_first_check_Cash_2");
            if (time_first_check_Cash_2 == 0)
            {
                event_time_Cash_2 = counter + gemsCount2 * 120;
                if (Tutorial_controll.Tutorial_N != 0)
                {
                    Gem_Ad_2_t.text = string.Format(gem);
                    Gem_Ad_2.interactable = true;
                }
            }
            else
            {
                event_time_Cash_2 = PlayerPrefs.GetInt("event_time_Cash_2");
            }
            if (time_first_check_Cash_2 == 1)
            {
                Gem_Ad_2.interactable = false;
                InvokeRepeating("Gem_Ad_2_timer", 0f, 1f);
            }
            if (time_first_check_Cash_2 == 2 && Tutorial_controll.Tutorial_N != 0)
            {
                Gem_Ad_2_t.text = string.Format(gem);
                Gem_Ad_2.interactable = true;
            }
            time_first_check_Cash_3 = PlayerPrefs.GetInt("time_first_check_Cash_3");
            if (time_first_check_Cash_3 == 0)
            {
                event_time_Cash_3 = counter + gemsCount3 * 120;
                if (Tutorial_controll.Tutorial_N != 0)
                {
                    Gem_Ad_3_t.text = string.Format(gem);
                    Gem_Ad_3.interactable = true;
                }
            }
            else
            {
                event_time_Cash_3 = PlayerPrefs.GetInt("event_time_Cash_3");
            }
            if (time_first_check_Cash_3 == 1)
            {
                Gem_Ad_3.interactable = false;
                InvokeRepeating("Gem_Ad_3_timer", 0f, 1f);
            }
            if (time_first_check_Cash_3 == 2 && Tutorial_controll.Tutorial_N != 0)
            {
                Gem_Ad_3_t.text = string.Format(gem);
                Gem_Ad_3.interactable = true;
            }
            time_first_check_Cash_4 = PlayerPrefs.GetInt("time_first_check_Cash_4");
            if (time_first_check_Cash_4 == 0)
            {
                event_time_Cash_4 = counter + gemsCount4 * 120;
                if (Tutorial_controll.Tutorial_N != 0)
                {
                    Gem_Ad_4_t.text = string.Format(gem);
                    Gem_Ad_4.interactable = true;
                }
            }
            else
            {
                event_time_Cash_4 = PlayerPrefs.GetInt("event_time_Cash_4");
            }
            if (time_first_check_Cash_4 == 1)
            {
                Gem_Ad_4.interactable = false;
                InvokeRepeating("Gem_Ad_4_timer", 0f, 1f);
            }
            if (time_first_check_Cash_4 == 2 && Tutorial_controll.Tutorial_N != 0)
            {
                Gem_Ad_4_t.text = string.Format(gem);
                Gem_Ad_4.interactable = true;
            }
        }
        // Notice badges are refreshed only outside the tutorial, that is when Tutorial_NN is not
        // 0.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            SetCoinsNotice();
            SetGemsNotice();
        }
    }

    /// <summary>
    /// Called once per second by InvokeRepeating. It decrements before formatting, so a 420 s
    /// cooldown shows 6:59 on its first tick.
    /// </summary>
    public void Gem_Ad_1_timer()
    {
        event_time_Cash_1--;
        // Splits seconds into m:ss: 65 gives minutes 1, seconds 5, tens 0, units 5, shown as
        // "1:05"; the separate tens digit supplies the leading zero.
        int minutes = event_time_Cash_1 / 60;
        int seconds = event_time_Cash_1 - minutes * 60;
        int secondsTens = seconds / 10;
        int secondsUnits = seconds % 10;
        if (event_time_Cash_1 == counter + gemsCount1 * 120)
        {
            Gem_Ad_1_t.text = string.Format(minutes.ToString() + ":" + secondsTens + secondsUnits);
        }
        else
        {
            Gem_Ad_1_t.text = string.Format(minutes.ToString() + ":" + secondsTens + secondsUnits);
        }
        // On reaching zero the slot moves to state 2 and the repeat is cancelled; the seconds are
        // not saved on this path, so PlayerPrefs keeps the last positive value, 1.
        if (event_time_Cash_1 <= 0)
        {
            PlayerPrefs.SetInt("time_first_check_Cash_1", 2);
            CancelInvoke("Gem_Ad_1_timer");
            if (Tutorial_controll.Tutorial_N != 0)
            {
                Gem_Ad_1_t.text = string.Format(gem);
                Gem_Ad_1.interactable = true;
            }
        }
        else
        {
            // While running, both the seconds and state 1 are saved on every tick, so the next
            // Start resumes from this value.
            PlayerPrefs.SetInt("event_time_Cash_1", event_time_Cash_1);
            PlayerPrefs.SetInt("time_first_check_Cash_1", 1);
        }
    }

    /// <summary>
    /// Same countdown as Gem_Ad_1_timer, using slot 2's fields, keys and controls.
    /// </summary>
    public void Gem_Ad_2_timer()
    {
        event_time_Cash_2--;
        int minutes = event_time_Cash_2 / 60;
        int seconds = event_time_Cash_2 - minutes * 60;
        int secondsTens = seconds / 10;
        int secondsUnits = seconds % 10;
        if (event_time_Cash_2 == counter + gemsCount2 * 120)
        {
            Gem_Ad_2_t.text = string.Format(minutes.ToString() + ":" + secondsTens + secondsUnits);
        }
        else
        {
            Gem_Ad_2_t.text = string.Format(minutes.ToString() + ":" + secondsTens + secondsUnits);
        }
        if (event_time_Cash_2 <= 0)
        {
            PlayerPrefs.SetInt("time_first_check_Cash_2", 2);
            CancelInvoke("Gem_Ad_2_timer");
            if (Tutorial_controll.Tutorial_N != 0)
            {
                Gem_Ad_2_t.text = string.Format(gem);
                Gem_Ad_2.interactable = true;
            }
        }
        else
        {
            PlayerPrefs.SetInt("event_time_Cash_2", event_time_Cash_2);
            PlayerPrefs.SetInt("time_first_check_Cash_2", 1);
        }
    }

    /// <summary>
    /// Same countdown as Gem_Ad_1_timer, using slot 3's fields, keys and controls.
    /// </summary>
    public void Gem_Ad_3_timer()
    {
        event_time_Cash_3--;
        int minutes = event_time_Cash_3 / 60;
        int seconds = event_time_Cash_3 - minutes * 60;
        int secondsTens = seconds / 10;
        int secondsUnits = seconds % 10;
        if (event_time_Cash_3 == counter + gemsCount3 * 120)
        {
            Gem_Ad_3_t.text = string.Format(minutes.ToString() + ":" + secondsTens + secondsUnits);
        }
        else
        {
            Gem_Ad_3_t.text = string.Format(minutes.ToString() + ":" + secondsTens + secondsUnits);
        }
        if (event_time_Cash_3 <= 0)
        {
            PlayerPrefs.SetInt("time_first_check_Cash_3", 2);
            CancelInvoke("Gem_Ad_3_timer");
            if (Tutorial_controll.Tutorial_N != 0)
            {
                Gem_Ad_3_t.text = $"{gem}";
                Gem_Ad_3.interactable = true;
            }
        }
        else
        {
            PlayerPrefs.SetInt("event_time_Cash_3", event_time_Cash_3);
            PlayerPrefs.SetInt("time_first_check_Cash_3", 1);
        }
    }

    /// <summary>
    /// Same countdown as Gem_Ad_1_timer, using slot 4's fields, keys and controls.
    /// </summary>
    public void Gem_Ad_4_timer()
    {
        event_time_Cash_4--;
        int minutes = event_time_Cash_4 / 60;
        int seconds = event_time_Cash_4 - minutes * 60;
        int secondsTens = seconds / 10;
        int secondsUnits = seconds % 10;
        if (event_time_Cash_4 == counter + gemsCount4 * 120)
        {
            Gem_Ad_4_t.text = string.Format(minutes.ToString() + ":" + secondsTens + secondsUnits);
        }
        else
        {
            Gem_Ad_4_t.text = string.Format(minutes.ToString() + ":" + secondsTens + secondsUnits);
        }
        if (event_time_Cash_4 <= 0)
        {
            PlayerPrefs.SetInt("time_first_check_Cash_4", 2);
            CancelInvoke("Gem_Ad_4_timer");
            if (Tutorial_controll.Tutorial_N != 0)
            {
                Gem_Ad_4_t.text = string.Format(gem);
                Gem_Ad_4.interactable = true;
            }
        }
        else
        {
            PlayerPrefs.SetInt("event_time_Cash_4", event_time_Cash_4);
            PlayerPrefs.SetInt("time_first_check_Cash_4", 1);
        }
    }

    /// <summary>
    /// Slot buttons record which slot the ad is for, then share GetGemByAds; slot 4 is reached
    /// through Tapjoy_Offerwall_OPEN instead.
    /// </summary>
    public void Gem_Ad_1_btn()
    {
        cashshop_controll.ad_Number = 1;
        GetGemByAds();
    }

    public void Gem_Ad_2_btn()
    {
        cashshop_controll.ad_Number = 2;
        GetGemByAds();
    }

    public void Gem_Ad_3_btn()
    {
        cashshop_controll.ad_Number = 3;
        GetGemByAds();
    }

    /// <summary>
    /// Runs after a slot-1 reward: locks the button, raises gemsCount1 so the cooldown grows by 120
    /// s (first reward: 0 to 1 gives 420 s), saves state 1 and starts the countdown with no initial
    /// delay. It then refreshes Main_controll's gem notice and, outside the tutorial, this window's
    /// badges.
    /// </summary>
    public void Gem_Ad_1_result()
    {
        Gem_Ad_1.interactable = false;
        gemsCount1++;
        event_time_Cash_1 = counter + gemsCount1 * 120;
        PlayerPrefs.SetInt("event_time_Cash_1", event_time_Cash_1);
        PlayerPrefs.SetInt("time_first_check_Cash_1", 1);
        time_first_check_Cash_1 = 1;
        InvokeRepeating("Gem_Ad_1_timer", 0f, 1f);
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetGemsNotice();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            SetGemsNotice();
            SetCoinsNotice();
        }
    }

    /// <summary>
    /// Slot-2 counterpart of Gem_Ad_1_result.
    /// </summary>
    public void Gem_Ad_2_result()
    {
        Gem_Ad_2.interactable = false;
        gemsCount2++;
        event_time_Cash_2 = counter + gemsCount2 * 120;
        PlayerPrefs.SetInt("event_time_Cash_2", event_time_Cash_2);
        PlayerPrefs.SetInt("time_first_check_Cash_2", 1);
        time_first_check_Cash_2 = 1;
        InvokeRepeating("Gem_Ad_2_timer", 0f, 1f);
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetGemsNotice();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            SetGemsNotice();
            SetCoinsNotice();
        }
    }

    /// <summary>
    /// Slot-3 counterpart of Gem_Ad_1_result.
    /// </summary>
    public void Gem_Ad_3_result()
    {
        Gem_Ad_3.interactable = false;
        gemsCount3++;
        event_time_Cash_3 = counter + gemsCount3 * 120;
        PlayerPrefs.SetInt("event_time_Cash_3", event_time_Cash_3);
        PlayerPrefs.SetInt("time_first_check_Cash_3", 1);
        time_first_check_Cash_3 = 1;
        InvokeRepeating("Gem_Ad_3_timer", 0f, 1f);
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetGemsNotice();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            SetGemsNotice();
            SetCoinsNotice();
        }
    }

    /// <summary>
    /// Slot-4 counterpart of Gem_Ad_1_result, reached when Tapjoy_Offerwall_OPEN set ad_Number to
    /// 4.
    /// </summary>
    public void Gem_Ad_4_result()
    {
        Gem_Ad_4.interactable = false;
        gemsCount4++;
        event_time_Cash_4 = counter + gemsCount4 * 120;
        PlayerPrefs.SetInt("event_time_Cash_4", event_time_Cash_4);
        PlayerPrefs.SetInt("time_first_check_Cash_4", 1);
        time_first_check_Cash_4 = 1;
        InvokeRepeating("Gem_Ad_4_timer", 0f, 1f);
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetGemsNotice();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            SetCoinsNotice();
            SetGemsNotice();
        }
    }

    /// <summary>
    /// Shows the badge when any of slots 1 to 3 is available (state 0 or 2, read from PlayerPrefs
    /// and not from the static fields). It hides the badge only when all three are in some other
    /// state, such as counting down.
    /// </summary>
    public void SetCoinsNotice()
    {
        if (PlayerPrefs.GetInt("time_first_check_Cash_1", 0) == 2 || PlayerPrefs.GetInt("time_first_check_Cash_1", 0) == 0 || PlayerPrefs.GetInt("time_first_check_Cash_2", 0) == 2 || PlayerPrefs.GetInt("time_first_check_Cash_2", 0) == 0 || PlayerPrefs.GetInt("time_first_check_Cash_3", 0) == 2 || PlayerPrefs.GetInt("time_first_check_Cash_3", 0) == 0)
        {
            CoinsNotice.SetActive(value: true);
        }
        else
        {
            CoinsNotice.SetActive(value: false);
        }
    }

    /// <summary>
    /// Same check as SetCoinsNotice, for slot 4 alone.
    /// </summary>
    public void SetGemsNotice()
    {
        if (PlayerPrefs.GetInt("time_first_check_Cash_4", 0) == 2 || PlayerPrefs.GetInt("time_first_check_Cash_4", 0) == 0)
        {
            GemsNotice.SetActive(value: true);
        }
        else
        {
            GemsNotice.SetActive(value: false);
        }
    }

    /// <summary>
    /// Selector 8 is set before ShowAds; AdsResult_8 is the reward step paired with it and relies
    /// on the caller having set ad_Number already.
    /// </summary>
    public void GetGemByAds()
    {
        UnityAds_controller.VideoADs_N = 8;
        UnityAds_controller.ShowAds();
    }

    /// <summary>
    /// Static, so it locates the window itself: it always grants 20 to alone and reapplies it with
    /// G_controll, then runs the result method for ad_Number. Values outside 1 to 4 grant the 20
    /// with no slot update. For 1 to 4, a CASH_SHOP(Clone) object must exist, since the Find result
    /// is used directly. Resetting to 0 keeps a repeated call from restarting a slot.
    /// </summary>
    public static void AdsResult_8()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.alone += 20;
        Money_controll.G_controll();
        if (cashshop_controll.ad_Number == 1)
        {
            GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().Gem_Ad_1_result();
        }
        if (cashshop_controll.ad_Number == 2)
        {
            GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().Gem_Ad_2_result();
        }
        if (cashshop_controll.ad_Number == 3)
        {
            GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().Gem_Ad_3_result();
        }
        if (cashshop_controll.ad_Number == 4)
        {
            GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().Gem_Ad_4_result();
        }
        cashshop_controll.ad_Number = 0;
    }

    /// <summary>
    /// Tab switch: shows only the money panel, gives its tab button one sprite and the other two
    /// another, and outside the tutorial refreshes the gem badge.
    /// </summary>
    public void btn_moneyPurchase()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            SetGemsNotice();
        }
        panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_15");
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        panel_moneyP.SetActive(value: true);
        panel_gamstoneP.SetActive(value: false);
        panel_pinkstoneP.SetActive(value: false);
        btn_moneyP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75");
        btn_gamstoneP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1");
        btn_pinkstoneP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1");
    }

    /// <summary>
    /// Gem-stone tab, same pattern as btn_moneyPurchase; this one refreshes the coins badge.
    /// </summary>
    public void btn_gamstonePurchase()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            SetCoinsNotice();
        }
        panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_15");
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        panel_moneyP.SetActive(value: false);
        panel_gamstoneP.SetActive(value: true);
        panel_pinkstoneP.SetActive(value: false);
        btn_moneyP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1");
        btn_gamstoneP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75");
        btn_pinkstoneP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1");
    }

    /// <summary>
    /// Pink-stone tab: uses a different background sprite and refreshes no badge.
    /// </summary>
    public void btn_pinkstonePurchase()
    {
        panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_15_1");
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        panel_moneyP.SetActive(value: false);
        panel_gamstoneP.SetActive(value: false);
        panel_pinkstoneP.SetActive(value: true);
        btn_moneyP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1");
        btn_gamstoneP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1");
        btn_pinkstoneP.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75");
    }

    /// <summary>
    /// Loads the prefab as a template and instantiates a copy. SetParent keeps the world position
    /// by default, so the template's local position and scale are reapplied afterward to lay the
    /// dialog out under Main_panel as the prefab defines.
    /// </summary>
    public void InstantBuyOrNot()
    {
        this.BuyOrNot_r = (GameObject)Resources.Load("Prefab/BUYORNOT");
        this.BuyOrNot = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/BUYORNOT"));
        this.BuyOrNot.transform.SetParent(GameObject.Find("Main_panel").transform);
        this.BuyOrNot.transform.localPosition = BuyOrNot_r.transform.localPosition;
        this.BuyOrNot.transform.localScale = BuyOrNot_r.transform.localScale;
    }

    /// <summary>
    /// Money pack 1: records the pack index and dialog settings (BuyOrNot_N 8, MonOrGem_i 1, cost
    /// 50 in Amount_alone) before InstantBuyOrNot creates the dialog, so they are in place when it
    /// appears.
    /// </summary>
    public void btn_money_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        cashshop_controll.BuyMoney_i = 1;
        BuyOrNot_controll.BuyOrNot_N = 8;
        BuyOrNot_controll.MonOrGem_i = 1;
        BuyOrNot_controll.Amount_alone = 50;
        InstantBuyOrNot();
    }

    /// <summary>
    /// Pays out pack 1 by adding money_price[0] to living and reapplying with G_controll. Packs 2
    /// to 5 follow the same pattern with costs 100, 200, 400 and 800 and money_price[1] to [4].
    /// </summary>
    public void rear_btn_money_1()
    {
        Money_controll.living += money_price[0];
        Money_controll.G_controll();
    }

    public void btn_money_2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        cashshop_controll.BuyMoney_i = 2;
        BuyOrNot_controll.BuyOrNot_N = 8;
        BuyOrNot_controll.MonOrGem_i = 1;
        BuyOrNot_controll.Amount_alone = 100;
        InstantBuyOrNot();
    }

    public void rear_btn_money_2()
    {
        Money_controll.living += money_price[1];
        Money_controll.G_controll();
    }

    public void btn_money_3()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        cashshop_controll.BuyMoney_i = 3;
        BuyOrNot_controll.BuyOrNot_N = 8;
        BuyOrNot_controll.MonOrGem_i = 1;
        BuyOrNot_controll.Amount_alone = 200;
        InstantBuyOrNot();
    }

    public void rear_btn_money_3()
    {
        Money_controll.living += money_price[2];
        Money_controll.G_controll();
    }

    public void btn_money_4()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        cashshop_controll.BuyMoney_i = 4;
        BuyOrNot_controll.BuyOrNot_N = 8;
        BuyOrNot_controll.MonOrGem_i = 1;
        BuyOrNot_controll.Amount_alone = 400;
        InstantBuyOrNot();
    }

    public void rear_btn_money_4()
    {
        Money_controll.living += money_price[3];
        Money_controll.G_controll();
    }

    public void btn_money_5()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        cashshop_controll.BuyMoney_i = 5;
        BuyOrNot_controll.BuyOrNot_N = 8;
        BuyOrNot_controll.MonOrGem_i = 1;
        BuyOrNot_controll.Amount_alone = 800;
        InstantBuyOrNot();
    }

    public void rear_btn_money_5()
    {
        Money_controll.living += money_price[4];
        Money_controll.G_controll();
    }

    /// <summary>
    /// Pack 6 costs 8000 against 20,000,000,000 × Company_Lv: ten times pack 5's payout for ten
    /// times its cost.
    /// </summary>
    public void btn_money_6()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        cashshop_controll.BuyMoney_i = 6;
        BuyOrNot_controll.BuyOrNot_N = 8;
        BuyOrNot_controll.MonOrGem_i = 1;
        BuyOrNot_controll.Amount_alone = 8000;
        InstantBuyOrNot();
    }

    public void rear_btn_money_6()
    {
        Money_controll.living += money_price[5];
        Money_controll.G_controll();
    }

    /// <summary>
    /// Gem-stone grants add fixed amounts to alone (500, 2500, 5000, 25000, 50000) and reapply them
    /// with G_controll; these static methods have no confirmation step here.
    /// </summary>
    public static void btn_gam_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.alone += 500;
        Money_controll.G_controll();
    }

    public static void btn_gam_2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.alone += 2500;
        Money_controll.G_controll();
    }

    public static void btn_gam_3()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.alone += 5000;
        Money_controll.G_controll();
    }

    public static void btn_gam_4()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.alone += 25000;
        Money_controll.G_controll();
    }

    public static void btn_gam_5()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.alone += 50000;
        Money_controll.G_controll();
    }

    /// <summary>
    /// Pink-stone grants add fixed amounts to idol (2500, 5000, 10000, 50000, 100000) and reapply
    /// them with G_controll.
    /// </summary>
    public static void btn_Pinkgam_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.idol += 2500;
        Money_controll.G_controll();
    }

    public static void btn_Pinkgam_2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.idol += 5000;
        Money_controll.G_controll();
    }

    public static void btn_Pinkgam_3()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.idol += 10000;
        Money_controll.G_controll();
    }

    public static void btn_Pinkgam_4()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.idol += 50000;
        Money_controll.G_controll();
    }

    public static void btn_Pinkgam_5()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Money_controll.idol += 100000;
        Money_controll.G_controll();
    }

    /// <summary>
    /// Static variant of Notification: type 2, parented to Main_panel and held in Main_controll's
    /// shared _child and _child2 fields, using the same template-then-copy layout step.
    /// </summary>
    public static void notifi_1()
    {
        notification_controll.notifi_N = 2;
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Clears the open flag and GameOBJ_name. For each slot not in state 2 (state 0 included), it
    /// calls Main_controll's RepeatCount_CASH_N_Time on Main_panel. CloseWindow then destroys this
    /// object, which also ends its InvokeRepeating timers.
    /// </summary>
    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Main_controll.CashShopOpen = false;
        Main_controll.GameOBJ_name = string.Empty;
        Event_controller.NoEventFalse();
        if (time_first_check_Cash_1 != 2)
        {
            GameObject.Find("Main_panel").GetComponent<Main_controll>().RepeatCount_CASH_1_Time();
        }
        if (time_first_check_Cash_2 != 2)
        {
            GameObject.Find("Main_panel").GetComponent<Main_controll>().RepeatCount_CASH_2_Time();
        }
        if (time_first_check_Cash_3 != 2)
        {
            GameObject.Find("Main_panel").GetComponent<Main_controll>().RepeatCount_CASH_3_Time();
        }
        if (time_first_check_Cash_4 != 2)
        {
            GameObject.Find("Main_panel").GetComponent<Main_controll>().RepeatCount_CASH_4_Time();
        }
        CloseWindow();
    }

    /// <summary>
    /// Resets cash_shop_N and re-enables the buttons named bbtn_money, bbtn_gam and bbtn_pinkgam.
    /// It calls StartFromCashshop when both SHOP(Clone) and OFFICE(Clone) exist (the bool casts use
    /// Unity's destroyed-object check), then destroys the window by name.
    /// </summary>
    public void CloseWindow()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        cashshop_controll.cash_shop_N = 0;
        GameObject.Find("bbtn_money").GetComponent<Button>().enabled = true;
        GameObject.Find("bbtn_gam").GetComponent<Button>().enabled = true;
        GameObject.Find("bbtn_pinkgam").GetComponent<Button>().enabled = true;
        if ((bool)GameObject.Find("SHOP(Clone)") && (bool)GameObject.Find("OFFICE(Clone)"))
        {
            GameObject.Find("SHOP(Clone)").GetComponent<shop_controll>().StartFromCashshop();
        }
        UnityEngine.Object.Destroy(GameObject.Find("CASH_SHOP(Clone)"));
    }

    /// <summary>
    /// Same template-then-copy layout as InstantBuyOrNot, but parented to this window, so the popup
    /// is destroyed along with it; callers set notification_controll.notifi_N first.
    /// </summary>
    public void Notification()
    {
        this.Noti_r = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        this.Noti = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        this.Noti.transform.SetParent(base.gameObject.transform);
        this.Noti.transform.localPosition = Noti_r.transform.localPosition;
        this.Noti.transform.localScale = Noti_r.transform.localScale;
    }

    /// <summary>
    /// Offline, shows notification 32 instead. Online, opens the offerwall with
    /// SystemInfo.deviceUniqueIdentifier and starts a one-second Plusgem_NAS repeat after 1 s.
    /// CancelInvoke first keeps repeated taps from stacking repeats.
    /// </summary>
    public void NAS_Offerwall_OPEN()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            notification_controll.notifi_N = 32;
            Notification();
        }
        else
        {
            string resourceText = SystemInfo.deviceUniqueIdentifier;
            Nas.Plugin.Instance.open(resourceText);
            CancelInvoke("Plusgem_NAS");
            InvokeRepeating("Plusgem_NAS", 1f, 1f);
        }
    }

    public void Plusgem_NAS()
    {
    }

    public void Plusgem_tapjoy()
    {
    }

    /// <summary>
    /// Offline, shows notification 32. Online, it uses slot 4 and the same rewarded video as slots
    /// 1 to 3, so its reward reaches Gem_Ad_4_result through AdsResult_8.
    /// </summary>
    public void Tapjoy_Offerwall_OPEN()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            notification_controll.notifi_N = 32;
            Notification();
        }
        else
        {
            cashshop_controll.ad_Number = 4;
            GetGemByAds();
        }
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    public void HandleGetCurrencyBalanceResponse(string currencyName, int balance)
    {
    }

    public void HandleGetCurrencyBalanceResponseFailure(string error)
    {
    }

    public void HandleEarnedCurrency(string currencyName, int amount)
    {
    }

    public void HandleSpendCurrencyResponse(string currencyName, int balance)
    {
    }

    public void HandleSpendCurrencyResponseFailure(string error)
    {
    }

    public void HandleAwardCurrencyResponse(string currencyName, int balance)
    {
    }

    public void HandleAwardCurrencyResponseFailure(string error)
    {
    }
}
