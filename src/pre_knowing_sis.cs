/*
 * Runs one schedule performance scene: at start it sizes the stage from saved data, places idol
 * sprites, and starts a timed chain that spawns fan chat bubbles until a fan-count threshold or a
 * health check ends it. The chain moves through up to seven stages, fan_Spawn_1 to fan_Spawn_7,
 * and each later stage is entered only when schedule_controll.test_tatal_rank reaches the next
 * tier. Every continuing step calls fan_position, which bumps the shared fan_N counter the stages
 * compare against. Whichever stage ends the chain schedules paper_destory, which decides the
 * outcome and then schedules next_sche to open the next panel. Most delays are scaled by (1 -
 * schedule_controll.speed_buff_f), and most state lives in static fields of other classes.
 */
using System;
using UnityEngine;

/// <summary>
/// All timing goes through Invoke, InvokeRepeating and CancelInvoke with method names given as
/// strings. Renaming fan_Spawn_1 to fan_Spawn_7, paper_destory, first_place, next_sche, idol_spwan
/// or jogong_go therefore breaks the scene's flow with no compile error.
/// </summary>
public class pre_knowing_sis : MonoBehaviour
{
    /// <summary>
    /// Number of idol slots to build in idol_spwan. Start sets it to 1 for a solo schedule and to
    /// the saved group size otherwise, and adds it to sche_result_controll.sche_member_N.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Counts fan_position calls, not visible fans. The stage methods end or advance when it passes
    /// 7, 14, 21, 28, 35, 42 and 49, so each stage gets seven more calls than the one before it.
    /// </summary>
    public int fan_N;
    public float randomX;
    public float randomY;
    /// <summary>
    /// Objects hidden in Start and shown again only on the great-success roll in paper_destory,
    /// just before jogong_go is scheduled.
    /// </summary>
    public GameObject[] jogong;
    /// <summary>
    /// Group size read from PlayerPrefs in Start. next_sche uses it as the exclusive upper bound
    /// when picking a random member index.
    /// </summary>
    private int NumofIdols;
    /// <summary>
    /// Scratch value holding the idol number most recently parsed from
    /// schedule_controll.IDolNumberslist. Each slot overwrites it before using it in a child name.
    /// </summary>
    private int IdolNumbers;
    private float x_run;
    private float y_run;

   
    /// <summary>
    /// Shown only for solo schedules and hidden otherwise. The initializer sizes the array at four,
    /// though the Inspector can replace it.
    /// </summary>
    public GameObject[] dummy_idol = new GameObject[4];
   
    /// <summary>
    /// Setup order matters here. member_N must be set before idol_spwan runs 0.1 s later, and
    /// what_week_int must be loaded before the first fan_Spawn_1 tick. That tick indexes
    /// schedule_controll.choice_N at what_week_int - 1, so the saved week must be at least 1.
    /// </summary>
    private void Start()
    {
       

        // The key is per group: with IdolGroup.NowGroup_N equal to 3, the key is "NumofIdols_3". A
        // missing key gives PlayerPrefs' default of 0.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);
        // 첫 음성 출력
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        //버프 건 체크
        schedule_controll.buff_check();
        // GameObject.Find only returns active objects, so once this object is hidden here, later
        // Find calls by that name no longer reach it.
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }
        
        // 선물상자 비활성화
        for (int i = 0; i < jogong.Length; i++)
        {
            // Hidden first so the great-success branch of paper_destory has something to reveal.
            // It expects every entry to be assigned, because a null slot throws here.
            jogong[i].SetActive(false);
        }

        //더미아이돌 비활성화
        for (int i = 0; i < dummy_idol.Length; i++)
        {
            // Dummy idols start hidden for every schedule and are switched back on just below only
            // when solo_check is 1.
            dummy_idol[i].SetActive(false);
        }

        // A solo schedule puts one performer on stage regardless of group size. idol_spwan then
        // names slot 1 after schedule_controll.choice_N_Idol_N for the current week instead of the
        // first group member.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
            //더미아이돌 활성화
            for (int i = 0; i < dummy_idol.Length; i++)
            {
                dummy_idol[i].SetActive(true);
            }
        }
        else
        {
            // A group schedule shows the whole saved group, so member_N equals NumofIdols, up to
            // the ten slots idol_spwan knows how to place.
            member_N = NumofIdols;
        }

        // Adds rather than assigns, so the total across schedules keeps growing. For example, two
        // group schedules with 5 members each leave it 10 higher.
        sche_result_controll.sche_member_N += member_N;

        // 첫 위치
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        
        // The same pattern recurs throughout: _child2 holds the prefab asset itself, and _child
        // holds a fresh instance. After SetParent, which by default keeps world position and
        // rescales the local transform, the instance's localScale is reset from the prefab so it
        // keeps the scale authored in the asset.
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        // Start places this bubble at (90, 416), while first_place later uses (90, 415) for the
        // same prefab.
        Main_controll._child.transform.localPosition = new Vector3(90, 416, 0);
        // This copy happens after SetParent on purpose. Setting the scale first would be undone by
        // the reparenting adjustment.
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        //팬 스폰

        fan_Spwan_open();

        // 아이돌 생성
        Invoke("idol_spwan", 0.1f);

        //HP바 출력 1회
        if (schedule_controll.what_week_int == 1)
        {
            // The HP bar is set up only on week 1. The lookup relies on an active object named
            // exactly "SCHEDULE(Clone)", the default name Unity gives an instantiated prefab
            // called SCHEDULE.
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
       
        
    }

    /// <summary>
    /// Builds one sche_idol_1 instance per slot up to member_N, with at most ten slots. Slot 1 goes
    /// under Idol_folder, and slots 2 to 10 go under Idol_folder_2. A member_N of 0 or less builds
    /// nothing, and values above 10 still build only ten.
    /// </summary>
    public void idol_spwan()
    {
        // Any member count from 2 through 10 moves Idol_folder_2 to (321, 181). A count of 1, or
        // one above 10, leaves that folder where the scene placed it.
        if (member_N == 2 | member_N == 4 | member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition =new Vector3(321, 181, 0) ;
        }

        if (member_N == 3 | member_N == 5 | member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition =new Vector3(321, 181, 0)  ;
        }

        // Slots 6 to 10 are built before slots 1 to 5, so they come first among Idol_folder_2's
        // children. Slot k reads IDolNumberslist[k - 1], so the list must hold at least member_N
        // entries.
        if (member_N >= 6)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // Int32.Parse throws if the list entry is not a plain integer, which would stop the
            // rest of idol_spwan.
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[5]);
            // The child name carries the idol number after the slash, e.g. "sche_idol_1/12" for
            // idol 12. It is the only per-idol marker set on the instance here.
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(85, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (member_N >= 7)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[6]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-740, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (member_N >= 8)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[7]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(251, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (member_N >= 9)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[8]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(417, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (member_N >= 10)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[9]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-935, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        // Slot 1 is handled separately because it is the only slot that can come from the solo
        // choice and the only one parented to Idol_folder.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            if (schedule_controll_2.solo_check == 1)
            {
                // Solo naming uses the idol chosen for the current week, so with what_week_int 2
                // the name comes from choice_N_Idol_N[1]. No parse step is needed because that
                // value is appended directly.
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }

            // Idol_folder holds only this one slot, and paper_destory switches animators on the
            // children of both folders.
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(74, -35, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        if (member_N >= 2)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[1]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            // Slots 2 to 10 all sit at y = 85 in Idol_folder_2 and differ only in x. The x values
            // are -411, -82, -247, -575, 85, -740, 251, 417 and -935 for slots 2 through 10.
            Main_controll._child.transform.localPosition = new Vector3(-411, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        if (member_N >= 3)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[2]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-82, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        if (member_N >= 4)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[3]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-247, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        if (member_N >= 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[4]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-575, 85, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
       
    }

    /// <summary>
    /// One fan step. It rolls whether a chat bubble appears and counts the attempt either way.
    /// Every stage that keeps going calls this once per tick.
    /// </summary>
    public void fan_position()
    {
        // Range(0, 5) yields 0 to 4, so a result of 0 skips spawning on one call in five.
        int probability = UnityEngine.Random.Range(0, 5);
        if (probability == 0)
        {
            
        }
        else
        {
            // Range(0, 3) yields 0 to 2, and only 0 spawns. Overall, a call makes a bubble with
            // probability 4/5 × 1/3 = 4/15, so about 4 bubbles per 15 calls.
            int fan_probability = UnityEngine.Random.Range(0, 3);
            int renX = UnityEngine.Random.Range(-759, 759);
            int renY = UnityEngine.Random.Range(529, -370);

            if (fan_probability == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/chat");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/chat"));
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                // The bubble goes under chat_folder at the random position rolled just above, with
                // z fixed at 0.
                Main_controll._child.transform.localPosition = new Vector3(renX, renY, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }


        // This increment sits outside both branches, so skipped rolls still move the stage
        // thresholds forward.
        fan_N++;
    }

    // 팬스폰 코루틴 카운드 만큼 생성
    public void fan_Spwan_open()
    {
        // Stage 1 is the only stage driven by InvokeRepeating. For example, with speed_buff_f 0.2
        // the first tick comes after 0.8 s and the rest every 0.4 s. Later stages instead
        // reschedule themselves with single Invoke calls.
        InvokeRepeating("fan_Spawn_1", 1f-1f*schedule_controll.speed_buff_f, 0.5f-0.5f*schedule_controll.speed_buff_f);   
    }
    /// <summary>
    /// Shown 2 s (scaled) after each stage upgrade. It adds another enter_text bubble at the top
    /// position used in Start.
    /// </summary>
    public void first_place()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(90, 415, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    //팬 스폰 애니메이션 추가하여 다른 탭에 따른 팬 이벤트 애니메이션 변경
    public void fan_Spawn_1()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        // The stage ends once fan_N passes 7, which is the eighth fan_position call when counting
        // starts at zero. Until then, each tick takes the else branch and spawns.
        if (fan_N > 7)
        {
            //자이언트 콘서트 팬 500 설정
            if (schedule_controll.test_tatal_rank < 500)
            {
                // The repeat must be cancelled here, or InvokeRepeating would keep calling this
                // method after the stage has ended or moved on.
                CancelInvoke("fan_Spawn_1");
                // Below the 500 rank tier the chain stops at stage 1. The result comes 6 s later,
                // or 4.8 s with speed_buff_f 0.2.
                Invoke("paper_destory", 6f-6f*schedule_controll.speed_buff_f);
            }
            // This test and the one above are exact complements on the same value, so exactly one
            // of them runs once the threshold is passed.
            if (schedule_controll.test_tatal_rank >= 500)
            {
                CancelInvoke("fan_Spawn_1");
                // Hands off to stage 2 after 0.5 s scaled. fan_Spawn_2 keeps itself going by
                // re-invoking itself on each tick.
                Invoke("fan_Spawn_2", 0.5f-0.5f*schedule_controll.speed_buff_f);

                // Range(0, 4) gives 0 to 3, one value per corner of a 2×2 grid. x is -182 or 319,
                // and y is 96 or -203.
                int p = UnityEngine.Random.Range(0, 4);
                if (p == 0)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 2)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                
                // Every stage upgrade produces two bubbles: one in a random corner now, and one at
                // the top after this delay.
                Invoke("first_place", 2f-2f*schedule_controll.speed_buff_f);
            }
        }
        else
        {
            //그레이트 콘서트
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                // choice_N below 20 is treated as a group schedule and checked against the shared
                // AllMemberHP. The block below this one handles values of 20 and above against a
                // single idol's HP.
                if (schedule_controll.AllMemberHP <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    // Cancelling all seven names covers whichever stage is pending. This delay is
                    // a fixed 1 s and is not scaled by the speed buff.
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -300;
                    // No re-invoke here, because stage 1 is still repeating through
                    // InvokeRepeating.
                    fan_position();
                }
            }

            //솔로 콘서트
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                // The solo path checks only Idol_HP[i_solo], so other members' HP does not stop a
                // solo schedule.
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -300;
                    fan_position();
                }
            }
        }
    }

    /// <summary>
    /// Stage 2 is reached only from stage 1 at rank 500 or more. It runs until fan_N passes 14,
    /// which is seven more calls than stage 1.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);

        // Past the threshold, rank decides the next step: a tier from 500 up to 10000 ends here,
        // and 10000 or more moves on to stage 3.
        if (fan_N > 14)
        {
            //드림 콘서트 팬 10000 설정
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                // The self-rescheduled call is already spent when this runs. The cancel clears any
                // other pending fan_Spawn_2 so the chain cannot restart.
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 6f-6f*schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 10000)
            {
                CancelInvoke("fan_Spawn_2");
                // The next stage is a single deferred call. The upgrade adds bubbles like stage 1
                // did and then schedules first_place.
                Invoke("fan_Spawn_3", 0.5f-0.5f*schedule_controll.speed_buff_f);

                int p = UnityEngine.Random.Range(0, 4);
                if (p == 0)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 2)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                
                Invoke("first_place", 2f-2f*schedule_controll.speed_buff_f);
            }
        }
        else
        {
            //그레이트 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -370;
                    fan_position();
                    // Each tick schedules exactly one follow-up call, which keeps this stage going
                    // every 0.5 s scaled until a threshold or health check stops it.
                    Invoke("fan_Spawn_2", 0.5f-0.5f*schedule_controll.speed_buff_f);
                }
            }

            //솔로 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -370;
                    fan_position();
                    Invoke("fan_Spawn_2", 0.5f-0.5f*schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 3 follows the stage 2 pattern with a 0.4 s tick, a 6 s end delay, an end at fan_N past
    /// 21, and an upgrade at rank 100000.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        // Past 21 calls, rank 10000 up to 100000 ends the chain, and 100000 or more moves on to
        // stage 4.
        if (fan_N>21)
        {
            //아레나 콘서트 팬 100000 설정
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f-6f*schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                // Stage 4 starts after 0.4 s scaled. The tick gap shrinks by 0.1 s at each stage
                // from here on.
                Invoke("fan_Spawn_4", 0.4f-0.4f*schedule_controll.speed_buff_f);

                int p = UnityEngine.Random.Range(0, 4);
                if (p == 0)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 2)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                
                Invoke("first_place", 2f-2f*schedule_controll.speed_buff_f);
            }
        }
        else
        {
            //그레이트 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -440;
                    fan_position();
                    // Stage 3's own tick: 0.4 s, or 0.32 s with speed_buff_f 0.2.
                    Invoke("fan_Spawn_3", 0.4f-0.4f*schedule_controll.speed_buff_f);
                }
            }

            //솔로 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -440;
                    fan_position();
                    Invoke("fan_Spawn_3", 0.4f-0.4f*schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 4 uses a 0.3 s tick and ends after fan_N passes 28. From this stage on, the end delay
    /// before paper_destory drops to 3 s.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 28)
        {
            //돔 콘서트 팬 1000000 설정
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // Ending here waits 3 s scaled, half of the delay used in stages 1 to 3.
                Invoke("paper_destory", 3f-3f*schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // Rank 1000000 or more moves on to stage 5 after 0.3 s scaled.
                Invoke("fan_Spawn_5", 0.3f-0.3f*schedule_controll.speed_buff_f);

                int p = UnityEngine.Random.Range(0, 4);
                if (p == 0)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 2)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                
                Invoke("first_place", 2f-2f*schedule_controll.speed_buff_f);
            }
        }
        else
        {
            //그레이트 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -510;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f-0.3f*schedule_controll.speed_buff_f);
                }
            }

            //솔로 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -510;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f-0.3f*schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 5 uses a 0.2 s tick, ends after fan_N passes 35, and hands off to stage 6 at rank
    /// 10000000.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 35)
        {
            //월드 콘서트 팬 10000000 설정
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                // A rank from 1000000 up to 10000000 ends the chain here.
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f-3f*schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                // Stage 6 starts after 0.2 s scaled.
                Invoke("fan_Spawn_6", 0.2f-0.2f*schedule_controll.speed_buff_f);

                int p = UnityEngine.Random.Range(0, 4);
                if (p == 0)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 2)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                
                Invoke("first_place", 2f-2f*schedule_controll.speed_buff_f);
            }
        }
        else
        {
            //그레이트 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -580;
                    fan_position();
                    Invoke("fan_Spawn_5", 0.2f-0.2f*schedule_controll.speed_buff_f);
                }
            }

            //솔로 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -580;
                    fan_position();
                    Invoke("fan_Spawn_5", 0.2f-0.2f*schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 6 uses a 0.1 s tick, ends after fan_N passes 42, and hands off to stage 7 at rank
    /// 100000000.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 42)
        {
            //스타디움 콘서트 팬 100000000 설정
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                // A rank from 10000000 up to 100000000 ends the chain here.
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f-3f*schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                // Stage 7 starts after 0.1 s scaled, matching its own tick rate.
                Invoke("fan_Spawn_7", 0.1f-0.1f*schedule_controll.speed_buff_f);

                int p = UnityEngine.Random.Range(0, 4);
                if (p == 0)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, 96, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 2)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-182, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (p == 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(319, -203, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                
                Invoke("first_place", 2f-2f*schedule_controll.speed_buff_f);
            }
        }
        else
        {
            //그레이트 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -650;
                    fan_position();
                    Invoke("fan_Spawn_6", 0.1f-0.1f*schedule_controll.speed_buff_f);
                }
            }

            //솔로 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -650;
                    fan_position();
                    Invoke("fan_Spawn_6", 0.1f-0.1f*schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 7 is the last stage and has no rank tier or upgrade. It simply runs until fan_N passes
    /// 49 and then ends the chain.
    /// </summary>
    public void fan_Spawn_7()
    {
        //최대인원
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            // After 50 calls from zero the chain always ends here, unless a health check ended it
            // earlier.
            Invoke("paper_destory", 3f-3f*schedule_controll.speed_buff_f);
        }
        else
        {
            //그레이트 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -700;
                    fan_position();
                    // Stage 7 keeps the 0.1 s tick of stage 6 instead of shrinking further.
                    Invoke("fan_Spawn_7", 0.1f-0.1f*schedule_controll.speed_buff_f);
                }
            }

            //솔로 콘서트 5명 인 경우
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
                {
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -700;
                    fan_position();
                    Invoke("fan_Spawn_7", 0.1f-0.1f*schedule_controll.speed_buff_f);
                }
            }
        }
    }
    //이벤트 해당이 없을시 결과 바로 출력, 다음 스케줄로 넘어감
    public void paper_destory()
    {
        // Cancels any pending fan_check call and marks the schedule as finished through
        // paper_destory_int before deciding the outcome. The outcome order is: a solo HP failure,
        // then a group HP failure, then the passion roll.
        CancelInvoke("fan_check");
        schedule_controll.paper_destory_int = 1;
        //앞으로 가야됨
        foreach (Transform child in GameObject.Find("Idol_folder").transform)
        {
            // Every idol child in both folders gets the sche_idol_6 controller before any result
            // branch runs, whatever the outcome turns out to be.
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        foreach (Transform child in GameObject.Find("Idol_folder_2").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        //대성공, 대실패 팬 움직임 제어 x
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20 && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // The solo HP failure skips the passion roll completely: suc_fail_N 3, fail_B, the
            // failure payout, and sche_fan_3 on all fan folders.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();

            schedule_controll_2.earn_money_controll_fail();
            
            
            foreach (Transform child in GameObject.Find("main_team").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
        
            foreach (Transform child in GameObject.Find("DJ_folder").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
        
            foreach (Transform child in GameObject.Find("DJ_folder_2").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            
            // This branch schedules next_sche itself and skips the final Invoke at the end,
            // because it belongs to the if/else-if chain rather than the last else.
            Invoke("next_sche", 7f-7f*schedule_controll.speed_buff_f);
        }
        
        //대성공, 대실패 팬 움직임 제어 x
        else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20 && schedule_controll.AllMemberHP <= 0)
        {
            // The group counterpart of the solo failure above, triggered by AllMemberHP at or
            // below zero instead of one idol's HP.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();

            schedule_controll_2.earn_money_controll_fail();
            
            
            foreach (Transform child in GameObject.Find("main_team").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }

            foreach (Transform child in GameObject.Find("DJ_folder").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }

            foreach (Transform child in GameObject.Find("DJ_folder_2").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            
            Invoke("next_sche", 7f-7f*schedule_controll.speed_buff_f);
        }
        else
        {
            //대성공, 성공, 대실패
            if (schedule_controll.sche_average_passion >= 80)
            {
                //대성공이냐 성공이냐 나눠야됨 - 성공 70% (대성공 30%)
                int probability = UnityEngine.Random.Range(0,10);
                // Range(0, 10) yields 0 to 9. Values 3 to 9 give success in 7 cases of 10, and
                // values 0 to 2 give a great success in the other 3.
                if (probability > 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();

                    schedule_controll_2.earn_money_controll_suc();
                    
                    foreach (Transform child in GameObject.Find("main_team").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
        
                    foreach (Transform child in GameObject.Find("DJ_folder").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
        
                    foreach (Transform child in GameObject.Find("DJ_folder_2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }
                else
                {
                    // The great success sets suc_fail_N to 1, uses the great-success payout,
                    // reveals jogong, and calls jogong_go 2 s later. It does not call success_B.
                    for (int i = 0; i < jogong.Length; i++)
                    {
                        jogong[i].SetActive(true);
                    }
                    sche_notifi_controll.suc_fail_N = 1;
                    schedule_controll_2.earn_money_controll_great_suc();
                    Invoke("jogong_go", 2f-2f*schedule_controll.speed_buff_f);
                    
                    foreach (Transform child in GameObject.Find("main_team").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
        
                    foreach (Transform child in GameObject.Find("DJ_folder").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
        
                    foreach (Transform child in GameObject.Find("DJ_folder_2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    
                    Invoke("next_sche", 7f-7f*schedule_controll.speed_buff_f);
                    // Returns early because this branch already scheduled next_sche. Falling
                    // through would reach the final Invoke and run next_sche twice.
                    return;
                }
            }
            //20 이상 ~ 80 미만
            else if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
            {
                // Passion from 20 up to 80 uses the same roll with outcomes reversed: values 3 to
                // 9 fail (7 in 10), and values 0 to 2 succeed (3 in 10).
                int probability = UnityEngine.Random.Range(0,10);
                if (probability > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();

                    schedule_controll_2.earn_money_controll_fail();
                    
                    
                    foreach (Transform child in GameObject.Find("main_team").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }

                    foreach (Transform child in GameObject.Find("DJ_folder").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }

                    foreach (Transform child in GameObject.Find("DJ_folder_2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                }
                else
                {
                    // Success in the middle band matches ordinary success in the top band:
                    // suc_fail_N 2, success_B, the success payout, and sche_fan_1.
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();

                    schedule_controll_2.earn_money_controll_suc();
                    
                    foreach (Transform child in GameObject.Find("main_team").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }

                    foreach (Transform child in GameObject.Find("DJ_folder").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }

                    foreach (Transform child in GameObject.Find("DJ_folder_2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }
            }

            //대실패
            if (schedule_controll.sche_average_passion < 20)
            {
                // Passion below 20 always fails, with no roll. This is a separate if, but its
                // range does not overlap the two branches above.
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();

                schedule_controll_2.earn_money_controll_fail();
                
                
                
                foreach (Transform child in GameObject.Find("main_team").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }

                foreach (Transform child in GameObject.Find("DJ_folder").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }

                foreach (Transform child in GameObject.Find("DJ_folder_2").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
            // Reached by top-band success, both middle-band outcomes and the low-passion failure.
            // Each of these gets exactly one next_sche, 7 s later scaled.
            Invoke("next_sche", 7f-7f*schedule_controll.speed_buff_f);
            
            
        }
    }

    /// <summary>
    /// Runs after the result has been shown. It picks which idol the follow-up event is about,
    /// raises a saved event counter, and opens either the result panel or the next schedule notice.
    /// </summary>
    public void next_sche()
    {
        //이벤트 발생
        //랜덤으로 아이돌 번호 골라주기
        //단일 스케줄 일때 선택된 아이돌만 이벤트 발생해야됨 if 구문 통해서 구분 필요
        if (schedule_controll_2.solo_check == 1)
        {
            // A solo schedule always targets the idol chosen for this week, so only that idol can
            // get the event.
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        //전체 스케줄 일때 ( 1,2,3,4,5 )중 하나가 설정됨 본인 외 다른 멤버도 기행 4호 등 가능
        else
        {
            // Random.Range with ints excludes the upper bound. With NumofIdols 5 the index runs
            // from 0 to 4, and any group member can be picked.
            int Idolnumber_r = UnityEngine.Random.Range(0, NumofIdols);
            // The same parse rule as in idol_spwan applies: a non-integer entry throws before the
            // panel below is opened.
            Event.EventIdol_Number = Int32.Parse(schedule_controll.IDolNumberslist[Idolnumber_r]);
        }

        //이벤트 업
        Event_controller.Veriaty_event = 1;
        
        if (schedule_controll_2.solo_check == 1)
        {
            
            // Solo counters are kept per idol, e.g. "EventVera_s7" for idol 7. The matching
            // "EventVera_s_b" key acts as a blocking flag.
            int EventVera = PlayerPrefs.GetInt("EventVera_s" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int-1], 0);
            int EventVera_b = PlayerPrefs.GetInt("EventVera_s_b" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int-1], 0);

            // A nonzero flag freezes the counter. When the flag is 0, the counter rises by one per
            // schedule up to 100: 99 becomes 100 and is saved, and at 100 nothing is written.
            if (EventVera_b == 0)
            {
                if (EventVera < 100)
                {
                    EventVera += 1;
                    PlayerPrefs.SetInt("EventVera_s" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int-1], EventVera);
                }
            }
        }
        else
        {
            // Group schedules keep one counter per group under "EventVera" plus the group number,
            // with the same _b flag and 100 cap as the solo path.
            int EventVera = PlayerPrefs.GetInt("EventVera" + IdolGroup.NowGroup_N, 0);
            int EventVera_b = PlayerPrefs.GetInt("EventVera_b" + IdolGroup.NowGroup_N, 0);

            if (EventVera_b == 0)
            {
                if (EventVera < 100)
                {
                    EventVera += 1;
                    PlayerPrefs.SetInt("EventVera" + IdolGroup.NowGroup_N, EventVera);
                }
            }
        }
        
        
        // EventVera 로 이벤트 확률 증가하는 변수 넣어줌. (기행 이벤트 제외)

        //다음스케줄 판단
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // The week is re-read from PlayerPrefs rather than taken from memory. Week 5 opens
        // SCHE_RESULT, and any other week opens SCHE_NOTIFI for the next schedule.
        if (schedule_controll.what_week_int == 5)
        {
            //여기서 새로운 스케줄 창 띄우기 - 이전에 스케줄 끝났어요~ 하는거
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            // The panel goes under Main_panel with the prefab's own local position and scale
            // copied on, the same reparenting pattern as the bubbles.
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        }
        else
        {
            

            // The notice panel is built the same way as the result panel, but from the SCHE_NOTIFI
            // prefab.
            Main_controll._child2 = (GameObject) Resources.Load("Prefab/SCHE_NOTIFI");
            Main_controll._child = (GameObject) Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            //여기서 새로운 스케줄 창 띄우기
        }
    }

    /// <summary>
    /// Invoked only from the great-success branch of paper_destory, 2 s scaled after jogong is
    /// revealed.
    /// </summary>
    public void jogong_go()
    {
        // Forwards to the static schedule_controll_2 routine named for this case. This class
        // passes it no data.
        schedule_controll_2.big_hit_N_B_jogong();
    }
}
