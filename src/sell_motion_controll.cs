/*
 * Moves one album-buyer figure across the sales screen and books its purchase when it reaches the
 * counter. Start sets the 1-in-30 fire variant, reads shared settings and picks the outfit from
 * sell_motion_controll_2.sell_motion_int. FixedUpdate then slides the figure right on each physics
 * step while sell_motion_controll_2.motion_set is true, and _move checks every 0.1 s whether it
 * has crossed local x 1797. On arrival, _move plays the sale animations, calls get_pre_order or
 * get_pre_order_2 depending on album_sell_controll.album_set, and schedules sell_man_motion and
 * _destroy. Both sale methods draw a random amount from ranges keyed on
 * album_completion_controll.journal_long, add it to static counters on album_sell_controll and
 * show it in sell_num.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using UnityEngine.Purchasing;

/// <summary>
/// Each buyer instance carries this component, but every sale total lives in static fields of other
/// classes, so all live buyers write to the same counters. Per instance there is only gender, the
/// fire flag, the part images and the label.
/// </summary>
public class sell_motion_controll : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from a PlayerPrefs key built from IdolGroup.NowGroup_N, so each group reads
    /// its own stored value.
    /// </summary>
    public string gender;
    /// <summary>
    /// Start swaps the head, clothes and both leg sprites; the two arm images keep the sprite they
    /// already carry.
    /// </summary>
    public GameObject head_img, clo_img, leg_1_img, leg_2_img, arm_1_img, arm_2_img;
    /// <summary>
    /// Written once per buyer by get_pre_order or get_pre_order_2 in the form "+N"; when no tier or
    /// time band matches, it keeps its prior text.
    /// </summary>
    public Text sell_num;
    /// <summary>
    /// Its active state is the fire flag: it is set once in Start, then _move reads it to play the
    /// fire animation and both sale methods read it to choose the tenfold multiplier.
    /// </summary>
    public GameObject fire;
    // Start is called before the first frame update
    void Start()
    {

        // The stored language value is copied into the shared setting before the scene text object
        // is processed; this needs an active object named Text_cont with a text_controll component
        // at the time the buyer starts.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // Random.Range with int arguments excludes the upper bound, so only one of the 30 possible
        // values shows the fire icon.
        int ran = UnityEngine.Random.Range(0, 30);//0~29 중 0일때 불꽃아이콘 생성, 아니면 불꽃안보이게
        if (ran == 0)
        {
            // Showing the icon is what marks this buyer as a fire buyer: both sale methods later
            // read fire.activeSelf, not ran, when they choose ev.
            fire.SetActive(true);
            // Main_controll._child2 holds the prefab asset and _child holds the new instance; both
            // are static, so each fire buyer overwrites what an earlier one stored there.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/sell_fire");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/sell_fire"));
            // SetParent keeps world position by default, which changes local scale under a scaled
            // parent; the next two lines restore a fixed offset of 258 units above the buyer and
            // the prefab's own scale.
            Main_controll._child.transform.SetParent(gameObject.transform);
            Main_controll._child.transform.localPosition = new Vector3(0, 258, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else {
            // The icon is hidden explicitly, so a prefab saved with it active cannot turn an
            // ordinary buyer into a tenfold one.
            fire.SetActive(false);
        }



        // Arrival is polled ten times a second, starting 0.1 s after Start, rather than every
        // frame; _move cancels this repeat itself once the sale fires.
        InvokeRepeating("_move", 0.1f, 0.1f);


        //성별은 그룹별로 저장됨
        gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        // Value n from 1 to 5 loads the sprite set numbered 135+n, with suffix _1 on the head, _4
        // on the clothes and _6 on both legs; any other value leaves the prefab's sprites in
        // place.
        if (sell_motion_controll_2.sell_motion_int == 1)
        {
            head_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_136_1");
            clo_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_136_4");
            leg_1_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_136_6");
            leg_2_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_136_6");
        }
        // The checks are separate ifs, but nothing in them changes sell_motion_int, so at most one
        // set is applied.
        if (sell_motion_controll_2.sell_motion_int == 2)
        {
            head_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_137_1");
            clo_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_137_4");
            leg_1_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_137_6");
            leg_2_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_137_6");
        }
        // Value 3 loads the 138 set; the legs share one sprite, as in every branch.
        if (sell_motion_controll_2.sell_motion_int == 3)
        {
            head_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_138_1");
            clo_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_138_4");
            leg_1_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_138_6");
            leg_2_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_138_6");
        }
        // Value 4 loads the 139 set.
        if (sell_motion_controll_2.sell_motion_int == 4)
        {
            head_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_139_1");
            clo_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_139_4");
            leg_1_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_139_6");
            leg_2_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_139_6");
        }
        // Value 5 loads the 140 set, the last one handled.
        if (sell_motion_controll_2.sell_motion_int == 5)
        {
            head_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_140_1");
            clo_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_140_4");
            leg_1_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_140_6");
            leg_2_img.GetComponent<Image>().sprite =
            Resources.Load<Sprite>("icon_140_6");
        }
    }

    /// <summary>
    /// Time.deltaTime inside FixedUpdate returns the fixed timestep, so the speeds below are world
    /// units per second regardless of frame rate.
    /// </summary>
    void FixedUpdate()
    {
        // Nothing moves while motion_set is false. Outside the tutorial, the speed is 1 when
        // either shop_controll.BUFF_SPEED or album_sell_controll.ads_speed equals 1, and 0.5
        // otherwise; with a 0.02 s fixed step that is 0.02 or 0.01 units per step.
        if (sell_motion_controll_2.motion_set)
        {
            // When Tutorial_N is 0, the tutorial step decides the speed instead of the buffs, and
            // any step below 77 leaves the buyer standing still.
            if (Tutorial_controll.Tutorial_N == 0) //튜토리얼일때
            {
                // Steps 77 to 79 use speed 1. The single | evaluates all three comparisons but
                // gives the same result as ||.
                if (TUTORIAL.Tuto_Step_N == 77 | TUTORIAL.Tuto_Step_N == 78 | TUTORIAL.Tuto_Step_N == 79)
                {
                    // This is twice the 0.5 speed used once the tutorial passes step 79.
                    gameObject.transform.position += new Vector3(1f * Time.deltaTime, 0f, 0f);
                }
                // After step 79 the normal 0.5 applies; buffs are not consulted while the tutorial
                // runs.
                if (TUTORIAL.Tuto_Step_N > 79)
                {
                    gameObject.transform.position += new Vector3(0.5f * Time.deltaTime, 0f, 0f);
                }
            }
            else if(shop_controll.BUFF_SPEED==1 | album_sell_controll.ads_speed == 1)
                gameObject.transform.position += new Vector3(1f * Time.deltaTime, 0f, 0f);
            else
                gameObject.transform.position += new Vector3(0.5f * Time.deltaTime, 0f, 0f);
        }
    }
    /// <summary>
    /// The sale fires once the buyer's local x reaches 1797. That threshold is in local units while
    /// FixedUpdate moves in world units, so the time to arrive depends on the parent's scale. When
    /// album_set is neither 1 nor 2, the buyer keeps walking and polling without selling.
    /// </summary>
    public void _move()
    {
        // album_set 1 books the sale into the pre-order total through get_pre_order.
        if (gameObject.transform.localPosition.x >=1797 && album_sell_controll.album_set == 1)
        {

            
            // The cash sound plays only when the object named aBG sits at (0, 629.5, 0); Unity's
            // Vector3 == compares approximately, so tiny float drift still matches, and at any
            // other position the sale happens silently.
            if (GameObject.Find("aBG").GetComponent<Transform>().localPosition
                == new Vector3(0, 629.5f, 0))
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
            }
            // The buyer switches to sell_motion_2 and the shared sell_man object to sell_motion_4;
            // sell_man_motion later moves sell_man on to sell_motion_3.
            gameObject.GetComponent<Animator>().Play("sell_motion_2");
            GameObject.Find("sell_man").GetComponent<Animator>().Play("sell_motion_4");
            // The fire animation is looked up by name on fire_sell, which is a different object
            // from the prefab instance stored in Main_controll._child.
            if (fire.activeSelf)
                GameObject.Find("fire_sell").GetComponent<Animator>().Play("fire_2");
            // One second later the seller's animation changes again; CancelInvoke names only
            // _move, so this pending call and _destroy are not cancelled by it.
            Invoke("sell_man_motion", 1f);
            // Cancelling here keeps the sale to one per buyer; without it, the next 0.1 s poll
            // would still find x at or past 1797 and book the sale again on every tick until
            // destruction.
            CancelInvoke("_move");
            // The amount is booked and shown at once, while the buyer stays on screen for another
            // 3 s for its animation.
            get_pre_order();
            // _destroy removes this buyer's own object, never another buyer's.
            Invoke("_destroy", 3f);
        }
        // album_set 2 takes the same path but books through get_pre_order_2 into the time-banded
        // counters. CancelInvoke and Invoke run in a different order than in the first branch,
        // with no effect, since they name different methods.
        if (gameObject.transform.localPosition.x >=1797 && album_sell_controll.album_set == 2)
        {

            if (GameObject.Find("aBG").GetComponent<Transform>().localPosition
                == new Vector3(0, 629.5f, 0))
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
            }
            gameObject.GetComponent<Animator>().Play("sell_motion_2");
            GameObject.Find("sell_man").GetComponent<Animator>().Play("sell_motion_4");
            if (fire.activeSelf)
                GameObject.Find("fire_sell").GetComponent<Animator>().Play("fire_2");
            CancelInvoke("_move");
            Invoke("sell_man_motion", 1f);
            get_pre_order_2();
            Invoke("_destroy", 3f);
        }
    }

    /// <summary>
    /// Runs 3 s after the sale. Pending invokes on a destroyed component do not fire, and the
    /// instantiated fire child, being parented to this object, is destroyed with it.
    /// </summary>
    public void _destroy()
    {
        Destroy(gameObject);

    }
    /// <summary>
    /// Called 1 s after a sale. sell_man is found by name each time, so it must exist then; when
    /// several buyers sell close together, each call replays the same animation.
    /// </summary>
    public void sell_man_motion()
    {
        GameObject.Find("sell_man").GetComponent<Animator>().Play("sell_motion_3");
    }

    /// <summary>
    /// Sets the album rank from album_completion_controll.journal_long and, only when album_set is
    /// 1, adds a random amount to album_sell_controll.pre_record_sales_text_long. The rank is set
    /// even when album_set is not 1. The tiers do not overlap and together cover every value from 0
    /// upward; a negative journal_long matches none, so the rank, total and label all stay as they
    /// were.
    /// </summary>
    public void get_pre_order()
    {
        // The buff divisor is logged on every sale that reaches this method.
        Debug.LogFormat("album_sell_controll.pro_buff_int == {0}", album_sell_controll.pro_buff_int);
        // ev is the fire multiplier: 10 when the fire icon is active, 1 otherwise.
        long ev;
        if (fire.activeSelf)//불꽃활성화시 
            ev = 10;//10배 매출 더해짐
        else
            ev = 1;

        // Rank F covers 0 to 1600 inclusive, and ran is 20 to 199. With pro_buff_int 1, the added
        // ran/1 and the subtracted ran cancel, so the net gain is ran*ev: ran 100 gives +100
        // without fire and +1000 with it.
        if (album_completion_controll.journal_long >= 0 && album_completion_controll.journal_long <= 1600)
        {
            album_sell_controll.AlbumRank = "F";
            if (album_sell_controll.album_set == 1)
            {
                long ran = UnityEngine.Random.Range(20, 200);
                // For any pro_buff_int k other than 1, the gain is ran*ev plus ran/k in integer
                // division, with nothing subtracted: ran 101, ev 1 and k 2 give 101 + 50 = 151.
                album_sell_controll.pre_record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.pre_record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    // The label formula mirrors the net change to the total, so the displayed +N
                    // equals what the total actually gained.
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
              
        }
        // Rank D covers above 1600 up to 6400, and ran is 100 to 999, five times the F floor.
        if (album_completion_controll.journal_long > 1600 && album_completion_controll.journal_long <= 6400)
        {
            album_sell_controll.AlbumRank = "D";
            if (album_sell_controll.album_set == 1)
            {
                long ran = UnityEngine.Random.Range(100, 1000);
                // Worked case: ran 500, no fire, pro_buff_int 1 adds 1000, then subtracts 500, for
                // a net +500.
                album_sell_controll.pre_record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.pre_record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // Rank C covers above 6400 up to 14400, and ran is 200 to 1999; with fire and pro_buff_int
        // 1, ran 1500 yields +15000.
        if (album_completion_controll.journal_long > 6400 && album_completion_controll.journal_long <= 14400)
        {
            album_sell_controll.AlbumRank = "C";
            if (album_sell_controll.album_set == 1)
            {
                long ran = UnityEngine.Random.Range(200, 2000);
                album_sell_controll.pre_record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.pre_record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // Rank B covers above 14400 up to 38400, and ran is 400 to 2399.
        if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400)
        {
            album_sell_controll.AlbumRank = "B";
            if (album_sell_controll.album_set == 1)
            {
                long ran = UnityEngine.Random.Range(400, 2400);
                album_sell_controll.pre_record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.pre_record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // Rank A covers above 38400 up to 96000, and ran is 800 to 2399, so its maximum equals B's
        // and only the floor rises.
        if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000)
        {
            album_sell_controll.AlbumRank = "A";
            if (album_sell_controll.album_set == 1)
            {
                long ran = UnityEngine.Random.Range(800, 2400);
                album_sell_controll.pre_record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.pre_record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // Rank S covers above 96000 up to 230400, and ran is 1200 to 3199.
        if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400)
        {
            album_sell_controll.AlbumRank = "S";
            if (album_sell_controll.album_set == 1)
            {
                long ran = UnityEngine.Random.Range(1200, 3200);
                album_sell_controll.pre_record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.pre_record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // Rank SS covers above 230400 up to 614400, and ran is 1600 to 3599.
        if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400)
        {
            album_sell_controll.AlbumRank = "SS";
            if (album_sell_controll.album_set == 1)
            {
                long ran = UnityEngine.Random.Range(1600, 3600);
                album_sell_controll.pre_record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.pre_record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // Rank P covers every value above 614400 with no upper cap; ran is 2000 to 3999, so a
        // single sale adds at most 39990 with fire and pro_buff_int 1.
        if (album_completion_controll.journal_long > 614400)
        {
            album_sell_controll.AlbumRank = "P";
            if (album_sell_controll.album_set == 1)
            {
                long ran = UnityEngine.Random.Range(2000, 4000);
                album_sell_controll.pre_record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.pre_record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
    }

    /// <summary>
    /// Used when album_set is 2, with the same journal_long boundaries as get_pre_order. Each tier
    /// splits into four bands of album_sell_controll.test_time_2, each feeding its own counter:
    /// above 450 up to 600 goes to record_sales_text_long, above 300 to _2, above 150 to _3, and 0
    /// to 150 to _4. It leaves AlbumRank untouched, and a test_time_2 outside 0 to 600 adds nothing
    /// and leaves the label unchanged.
    /// </summary>
    public void get_pre_order_2()
    {
        // ev is the same tenfold fire multiplier as in get_pre_order.
        long ev;
        if (fire.activeSelf)//불꽃활성화시 
            ev = 10;//10배 매출 더해짐
        else
            ev = 1;
        // The album_set test repeats the caller's condition, so a direct call under any other
        // album_set does nothing.
        if (album_completion_controll.journal_long >= 0 && album_completion_controll.journal_long <= 1600 && album_sell_controll.album_set == 2)
        {

            // In the lowest tier, amounts shrink band by band as test_time_2 falls: 10 to 99, then
            // 5 to 49, 3 to 29, and 1 to 9.
            if (album_sell_controll.test_time_2 <= 600 && album_sell_controll.test_time_2 > 450)
            {
                // With fire and pro_buff_int 1, ran 40 adds +400 to record_sales_text_long.
                long ran = UnityEngine.Random.Range(10, 100);
                album_sell_controll.record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }

            // This band writes record_sales_text_long_2; the bands do not overlap, so one sale
            // changes exactly one counter.
            if (album_sell_controll.test_time_2 <= 450 && album_sell_controll.test_time_2 > 300)
            {
                long ran = UnityEngine.Random.Range(5, 50);

                album_sell_controll.record_sales_text_long_2 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_2 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            // This band writes record_sales_text_long_3.
            if (album_sell_controll.test_time_2 <= 300 && album_sell_controll.test_time_2 > 150)
            {
                long ran = UnityEngine.Random.Range(3, 30);

                album_sell_controll.record_sales_text_long_3 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long_3 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            // The bottom band includes 0 itself, unlike the open lower edges of the other bands.
            if (album_sell_controll.test_time_2 <= 150 && album_sell_controll.test_time_2 >= 0)
            {
                // With pro_buff_int 1 and no fire, the gain equals ran, so +1 is the smallest sale
                // this method can book.
                long ran = UnityEngine.Random.Range(1, 10);

                album_sell_controll.record_sales_text_long_4 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long_4 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }

        // In the tier above 1600 up to 6400, the bands draw 50 to 499, 25 to 249, 15 to 149 and 10
        // to 99: five times the lowest tier in the first three bands and ten times in the last.
        if (album_completion_controll.journal_long > 1600 && album_completion_controll.journal_long <= 6400 && album_sell_controll.album_set == 2)
        {

            if (album_sell_controll.test_time_2 <= 600 && album_sell_controll.test_time_2 > 450)
            {
                // Worked case: ran 200 with pro_buff_int 1 and no fire adds 400, subtracts 200 and
                // shows +200.
                long ran = UnityEngine.Random.Range(50, 500);
                album_sell_controll.record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }

            if (album_sell_controll.test_time_2 <= 450 && album_sell_controll.test_time_2 > 300)
            {
                long ran = UnityEngine.Random.Range(25, 250);

                album_sell_controll.record_sales_text_long_2 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_2 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 300 && album_sell_controll.test_time_2 > 150)
            {
                long ran = UnityEngine.Random.Range(15, 150);

                album_sell_controll.record_sales_text_long_3 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_3 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 150 && album_sell_controll.test_time_2 >= 0)
            {
                long ran = UnityEngine.Random.Range(10, 100);

                album_sell_controll.record_sales_text_long_4 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_4 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // In the tier above 6400 up to 14400, the bands draw 100 to 999, 50 to 499, 25 to 249 and
        // 15 to 149.
        if (album_completion_controll.journal_long > 6400 && album_completion_controll.journal_long <= 14400 && album_sell_controll.album_set == 2)
        {

            if (album_sell_controll.test_time_2 <= 600 && album_sell_controll.test_time_2 > 450)
            {
                // With fire and pro_buff_int 1, the highest draw of 999 adds +9990 to
                // record_sales_text_long.
                long ran = UnityEngine.Random.Range(100, 1000);
                album_sell_controll.record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }

            if (album_sell_controll.test_time_2 <= 450 && album_sell_controll.test_time_2 > 300)
            {
                long ran = UnityEngine.Random.Range(50, 500);

                album_sell_controll.record_sales_text_long_2 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_2 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 300 && album_sell_controll.test_time_2 > 150)
            {
                long ran = UnityEngine.Random.Range(25, 250);

                album_sell_controll.record_sales_text_long_3 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long_3 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 150 && album_sell_controll.test_time_2 >= 0)
            {
                long ran = UnityEngine.Random.Range(15, 150);

                album_sell_controll.record_sales_text_long_4 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_4 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // In the tier above 14400 up to 38400, the bands draw 200 to 1199, 100 to 999, 50 to 499
        // and 25 to 249.
        if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400 && album_sell_controll.album_set == 2)
        {

            if (album_sell_controll.test_time_2 <= 600 && album_sell_controll.test_time_2 > 450)
            {
                // Worked case: ran 600 with pro_buff_int 2 and no fire gives 600 + 300 = +900.
                long ran = UnityEngine.Random.Range(200, 1200);
                album_sell_controll.record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }

            if (album_sell_controll.test_time_2 <= 450 && album_sell_controll.test_time_2 > 300)
            {
                long ran = UnityEngine.Random.Range(100, 1000);

                album_sell_controll.record_sales_text_long_2 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_2 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 300 && album_sell_controll.test_time_2 > 150)
            {
                long ran = UnityEngine.Random.Range(50, 500);

                album_sell_controll.record_sales_text_long_3 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_3 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 150 && album_sell_controll.test_time_2 >= 0)
            {
                long ran = UnityEngine.Random.Range(25, 250);

                album_sell_controll.record_sales_text_long_4 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_4 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // In the tier above 38400 up to 96000, the bands draw 400 to 1399, 200 to 1199, 100 to 999
        // and 50 to 499.
        if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000 && album_sell_controll.album_set == 2)
        {

            if (album_sell_controll.test_time_2 <= 600 && album_sell_controll.test_time_2 > 450)
            {
                long ran = UnityEngine.Random.Range(400, 1400);
                album_sell_controll.record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }

            if (album_sell_controll.test_time_2 <= 450 && album_sell_controll.test_time_2 > 300)
            {
                long ran = UnityEngine.Random.Range(200, 1200);

                album_sell_controll.record_sales_text_long_2 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_2 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 300 && album_sell_controll.test_time_2 > 150)
            {
                long ran = UnityEngine.Random.Range(100, 1000);

                album_sell_controll.record_sales_text_long_3 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_3 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 150 && album_sell_controll.test_time_2 >= 0)
            {
                long ran = UnityEngine.Random.Range(50, 500);

                album_sell_controll.record_sales_text_long_4 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_4 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // In the tier above 96000 up to 230400, the bands draw 600 to 1599, 400 to 1399, 200 to
        // 1199 and 100 to 999.
        if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400 && album_sell_controll.album_set == 2)
        {

            if (album_sell_controll.test_time_2 <= 600 && album_sell_controll.test_time_2 > 450)
            {
                // With fire and pro_buff_int 1, ran 1000 adds +10000 to record_sales_text_long.
                long ran = UnityEngine.Random.Range(600, 1600);
                album_sell_controll.record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }

            if (album_sell_controll.test_time_2 <= 450 && album_sell_controll.test_time_2 > 300)
            {
                long ran = UnityEngine.Random.Range(400, 1400);

                album_sell_controll.record_sales_text_long_2 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_2 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 300 && album_sell_controll.test_time_2 > 150)
            {
                long ran = UnityEngine.Random.Range(200, 1200);

                album_sell_controll.record_sales_text_long_3 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_3 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 150 && album_sell_controll.test_time_2 >= 0)
            {
                long ran = UnityEngine.Random.Range(100, 1000);

                album_sell_controll.record_sales_text_long_4 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_4 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // In the tier above 230400 up to 614400, the bands draw 800 to 1799, 600 to 1599, 400 to
        // 1399 and 200 to 1199.
        if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400 && album_sell_controll.album_set == 2)
        {

            if (album_sell_controll.test_time_2 <= 600 && album_sell_controll.test_time_2 > 450)
            {
                long ran = UnityEngine.Random.Range(800, 1800);
                album_sell_controll.record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }

            if (album_sell_controll.test_time_2 <= 450 && album_sell_controll.test_time_2 > 300)
            {
                long ran = UnityEngine.Random.Range(600, 1600);

                album_sell_controll.record_sales_text_long_2 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_2 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 300 && album_sell_controll.test_time_2 > 150)
            {
                long ran = UnityEngine.Random.Range(400, 1400);

                album_sell_controll.record_sales_text_long_3 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_3 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 150 && album_sell_controll.test_time_2 >= 0)
            {
                long ran = UnityEngine.Random.Range(200, 1200);

                album_sell_controll.record_sales_text_long_4 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면

                {
                    album_sell_controll.record_sales_text_long_4 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
        // The top tier covers everything above 614400 with no cap. Its bands draw 1000 to 1999,
        // 800 to 1499, 400 to 999 and 200 to 499, so its last two bands top out below the previous
        // tier's 1399 and 1199.
        if (album_completion_controll.journal_long > 614400 && album_sell_controll.album_set == 2)
        {
            if (album_sell_controll.test_time_2 <= 600 && album_sell_controll.test_time_2 > 450)
            {
                // With fire and pro_buff_int 1, the highest draw of 1999 adds +19990 to
                // record_sales_text_long.
                long ran = UnityEngine.Random.Range(1000, 2000);
                album_sell_controll.record_sales_text_long += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }

            if (album_sell_controll.test_time_2 <= 450 && album_sell_controll.test_time_2 > 300)
            {
                long ran = UnityEngine.Random.Range(800, 1500);

                album_sell_controll.record_sales_text_long_2 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long_2 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 300 && album_sell_controll.test_time_2 > 150)
            {
                long ran = UnityEngine.Random.Range(400, 1000);

                album_sell_controll.record_sales_text_long_3 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long_3 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }
                else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
            if (album_sell_controll.test_time_2 <= 150 && album_sell_controll.test_time_2 >= 0)
            {
                // With fire and pro_buff_int 1, this last band adds at most 4990 to
                // record_sales_text_long_4.
                long ran = UnityEngine.Random.Range(200, 500);

                album_sell_controll.record_sales_text_long_4 += ran * ev + ran / album_sell_controll.pro_buff_int;
                if (album_sell_controll.pro_buff_int == 1)//꺼져있으면
                {
                    album_sell_controll.record_sales_text_long_4 -= ran;//애드벌룬 횟수 -1 9999 남으면 299900600 이런식으로 되니까 이렇게 처리
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int - ran);
                }else//켜져 있을때
                    sell_num.text = string.Format("+{0}", ran * ev + ran / album_sell_controll.pro_buff_int);
            }
        }
    }
}
