/*
 * Handles one click-reward bubble. Start shows or hides the click hint, then either fires btn_love
 * after two seconds when auto-buff is on or destroys the bubble after two seconds. btn_love plays
 * a sound, spawns floating reward prefabs and adds a random fan gain based on overall rank. It
 * then adds a random money reward based on the current schedule's experience, refreshes the income
 * texts and destroys the bubble.
 */
using MiniJSON;
using System;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

public class love_controll : MonoBehaviour
{
    /// <summary>
    /// Static counters shared by every bubble. emotion_int is also saved in PlayerPrefs, so the
    /// hint stays hidden after the first click.
    /// </summary>
    public static int love_check, emotion_int;

    public static long click_income_money;

    public GameObject click_text;

    void Start()
    {
        emotion_int = PlayerPrefs.GetInt("emotion_int");
        if (shop_controll.BUFF_AUTO == 1)
        {
            // With auto-buff on, the click happens by itself; otherwise an unclicked bubble
            // disappears after two seconds.
            Invoke("btn_love", 2f);
        }
        else
        {
            Invoke("_destroy", 2f);
        }
        if (emotion_int > 0)
        {
            click_text.SetActive(false);
        }
        else
        {
            click_text.SetActive(true);
        }
    }

    public void btn_love()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().coin();

        love_check++;
        // emotion_int only rises from 0 to 1 here, and the new value is saved at once.
        if(emotion_int == 0)
        {
            emotion_int++;
            PlayerPrefs.SetInt("emotion_int", emotion_int);
        }

        // The plus_font effect is added only when the pre_WApp(Clone) panel exists.
        if (GameObject.Find("pre_WApp(Clone)"))
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/plus_font");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/plus_font"));
            Main_controll._child.transform.SetParent(GameObject.Find("pre_WApp(Clone)").transform);
            Main_controll._child.transform.localPosition = new Vector3(194f, -507f, 0);
            // SetParent keeps the world transform by default, which alters localScale, so copying
            // the prefab's scale restores its size under the new parent.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/Plus_fan");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/Plus_fan"));
        Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
        Main_controll._child.transform.localPosition = new Vector3(-129f, -1311f, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/Plus_money");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/Plus_money"));
        Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
        Main_controll._child.transform.localPosition = new Vector3(672f, -1311f, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        // Fan gain depends on test_tatal_rank, with upper bounds exclusive. 0–499 gives 0–9, up to
        // 9,999 gives 10–49, up to 99,999 gives 50–99 and up to 999,999 gives 100–499. From
        // 1,000,000 the later branch overrides with 500–999, and 10,000,000 and above gives
        // 1,000–1,999. A negative rank matches no tier and keeps the previous value.
        if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(0, 10);
        }
        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(10, 50);
        }
        if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(50, 100);
        }
        if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(100, 500);
        }
        if (1000000 <= schedule_controll.test_tatal_rank  && schedule_controll.test_tatal_rank < 10000000)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(500, 1000);
        }
        if (10000000 <= schedule_controll.test_tatal_rank)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(1000, 2000);
        }
        bad_controll.fan_N = bad_controll.fan_N + bad_controll.random_minus_fan;
        pre_Autograph_session.gift_sco++;

        // Money depends on the current schedule's experience, and the int Range excludes its
        // maximum. Up to 25 yields 1,000–3,000, up to 50 yields 3,000–7,000 and up to 100 yields
        // 7,000–15,000. Up to 300 yields 14,000–40,000, and above 300 yields 40,000–100,000.
        if(schedule_controll.sche_exp[schedule_controll.now_sche_int] <= 25)
        {
            int RNG = UnityEngine.Random.Range(1, 4);
            click_income_money = RNG * 1000;
        }
        if(25 < schedule_controll.sche_exp[schedule_controll.now_sche_int] 
            && schedule_controll.sche_exp[schedule_controll.now_sche_int] <= 50)
        {
            int RNG = UnityEngine.Random.Range(3, 8);
            click_income_money = RNG * 1000;
        }
        if(50 < schedule_controll.sche_exp[schedule_controll.now_sche_int] 
            && schedule_controll.sche_exp[schedule_controll.now_sche_int] <= 100)
        {
            int RNG = UnityEngine.Random.Range(7, 16);
            click_income_money = RNG * 1000;
        }
        if(100 < schedule_controll.sche_exp[schedule_controll.now_sche_int] 
            && schedule_controll.sche_exp[schedule_controll.now_sche_int] <= 300)
        {
            int RNG = UnityEngine.Random.Range(14, 41);
            click_income_money = RNG * 1000;
        }
        if(300 < schedule_controll.sche_exp[schedule_controll.now_sche_int])
        {
            int RNG = UnityEngine.Random.Range(40, 101);
            click_income_money = RNG * 1000;
        }
        // The reward is added to both the click total and the displayed total before both texts
        // are refreshed.
        income_controll.in_sche_click_earn += click_income_money;
        income_controll.income_long += click_income_money;
        income_controll.living_repeat();
        income_controll.fan_N_repeat();
        // The bubble removes itself after each click, whether manual or automatic.
        _destroy();
    }

    public void _destroy()
    {
        Destroy(this.gameObject);
    }
   
}
