/*
 * Runs one weekly radio schedule scene. It places the chosen idols on screen, spawns chat popups
 * in timed stages, and then settles the week's outcome. Start reads the group size and solo mode,
 * calls idol_spwan after a short delay, and starts fan_Spawn_1 as a repeating timer. Each
 * fan_Spawn_N stage calls fan_position until fan_N passes its cap. It then either hands off to the
 * next stage or ends through paper_destory, depending on test_tatal_rank. paper_destory rolls
 * success or failure from HP and passion, then schedules next_sche. next_sche opens either the
 * notification panel or the week-5 result panel. Nearly all state lives in static fields of other
 * controllers, such as schedule_controll, schedule_controll_2 and Main_controll.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class pre_radio : MonoBehaviour {

    /// <summary>
    /// Number of idols placed by idol_spwan. It is 1 in solo mode and the group size otherwise, and
    /// only values up to 10 add idols, since the nested checks stop at slot 10.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Tick counter that fan_position bumps on every call, whether or not a chat appears. The stage
    /// caps 7, 14, 21, 28, 35, 42 and 49 are compared against this count, so it measures spawn
    /// attempts rather than visible chats.
    /// </summary>
    public int fan_N;
    public float randomX;
    public float randomY;


    /// <summary>
    /// Group size read from PlayerPrefs in Start. next_sche later uses it as the exclusive upper
    /// bound when it picks a random member for the event.
    /// </summary>
    int numofIdols;
    /// <summary>
    /// Scratch value holding the parsed idol number for the slot currently being named.
    /// </summary>
    int idolNumbers;

    /// <summary>
    /// The order of steps matters. numofIdols must be loaded before member_N is chosen, and
    /// what_week_int must be reloaded before idol_spwan and the fan ticks index arrays with
    /// what_week_int - 1, which requires the week to be at least 1.
    /// </summary>
    void Start ()
    {
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        // The key is built per group, so for example group 2 reads "NumofIdols_2". A missing key
        // gives 0, which leaves member_N at 0 in group mode.
        numofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        schedule_controll.buff_check();
        // GameObject.Find only returns active objects, so bodygaurd has to be active at scene
        // start for this lookup to find it and hide it.
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }
        // Solo mode shows a single idol. idol_spwan then names that one slot from choice_N_Idol_N
        // instead of from IDolNumberslist.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = numofIdols;

        }
        
        // Adds to a running total rather than assigning, so each schedule scene run in a week adds
        // its own member count.
        sche_result_controll.sche_member_N += member_N;
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
         
        // The idols are spawned after 0.1 seconds, while the fan timer below starts in this same
        // Start call. The first chat tick can therefore come before or after the idols, depending
        // on speed_buff_f.
        Invoke("idol_spwan",0.1f);
        fan_Spwan_open();
        
        // Only the first week asks the live SCHEDULE(Clone) object to set up its HP bars.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    /// <summary>
    /// Fills slots from most to fewest members. Slots 6 to 10 go under Idol_folder_1 with the
    /// sche_idol_2 prefab, using IDolNumberslist indices 5 to 9. Slots 1 to 5 go under
    /// Idol_folder_2 with sche_idol_1, using indices 0 to 4. Every check is nested, so a slot
    /// exists only if all earlier slots in its group do. For example, member_N = 7 gives indices 5
    /// and 6 at x = 428 and 193 in folder 1, plus indices 0 to 4 in folder 2.
    /// </summary>
    public void idol_spwan ()
    {
        //park
        if (member_N >= 6)
        {
           // _child2 keeps the loaded prefab asset only as a reference for localScale, while
           // _child is the live instance being placed.
           Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_2") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_2") as GameObject) as GameObject;
            // Int32.Parse throws if the entry is not a plain integer, and IDolNumberslist must
            // hold at least member_N entries or the indexing throws.
            idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 5]);
            // Every instance is named "sche_idol_1/" plus its idol number, in both folders and
            // whatever prefab was used, so the number after the slash identifies the idol.
            Main_controll._child.name = "sche_idol_1/" + idolNumbers;
            // SetParent with one argument keeps the world position, so localPosition and
            // localScale are set again right after it to pin the slot inside the folder.
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
            // Folder 1 slots step left by about 240 units each: 428, 193, -47, -289, then -531 for
            // slot 10 at a slightly higher y.
            Main_controll._child.transform.localPosition = new Vector3((float)(428f), (float)(-648f), (float)(0f));
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 7)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_2") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_2") as GameObject) as GameObject;
                idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 6]);
                Main_controll._child.name = "sche_idol_1/" + idolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
                Main_controll._child.transform.localPosition = new Vector3((float)(193f), (float)(-648f), (float)(0f));
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 8)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_2") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_2") as GameObject) as GameObject;
                    idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 7]);
                    Main_controll._child.name = "sche_idol_1/" + idolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
                    Main_controll._child.transform.localPosition = new Vector3((float)(-47f), (float)(-648f), (float)(0f));
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 9)
                    {
                        Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_2") as GameObject;
                        Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_2") as GameObject) as GameObject;
                        idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 8]);
                        Main_controll._child.name = "sche_idol_1/" + idolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
                        Main_controll._child.transform.localPosition = new Vector3((float)(-289f), (float)(-648f), (float)(0f));
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 10)
                        {
                            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_2") as GameObject;
                            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_2") as GameObject) as GameObject;
                            idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 9]);
                            Main_controll._child.name = "sche_idol_1/" + idolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
                            Main_controll._child.transform.localPosition = new Vector3((float)(-531f), (float)(-577f), (float)(0f));
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }

        //편의점
        if (member_N >= 1)
        {
            // Slot 1 is the only slot that also exists in solo mode, because member_N is 1 there.
            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1") as GameObject) as GameObject;
            // In solo mode the name comes from the week's chosen idol, indexed by what_week_int -
            // 1. For week 3, for example, that is choice_N_Idol_N[2].
            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = ("sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1]);
            }
            else
            {
                idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 0]);
                Main_controll._child.name = ("sche_idol_1/" + idolNumbers);
            }
            // Folder 2 slots run right to left: 143, -97, -337, -587 and -819. The last two sit a
            // little lower.
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3((float)(143f), (float)(-11f), (float)(0f));
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        
        // This block is nested inside the member_N >= 1 block, so slots 2 to 5 need slot 1 to
        // exist first.
        if (member_N >= 2)
        {
            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1") as GameObject) as GameObject;
            idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 1]);
            Main_controll._child.name = "sche_idol_1/" + idolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3((float)(-97f), (float)(-11f), (float)(0f));
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 3)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1") as GameObject) as GameObject;
                idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 2]);
                Main_controll._child.name = "sche_idol_1/" + idolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3((float)(-337f), (float)(-11f), (float)(0f));
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 4)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1") as GameObject) as GameObject;
                    idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 3]);
                    Main_controll._child.name = "sche_idol_1/" + idolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3((float)(-587f), (float)(-26f), (float)(0f));
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 5)
                    {
                        Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                        Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1") as GameObject) as GameObject;
                        idolNumbers = Int32.Parse(schedule_controll.IDolNumberslist[ 4]);
                        Main_controll._child.name = "sche_idol_1/" + idolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3((float)(-819f), (float)(-60f), (float)(0f));
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    }
                }
            }
        }
        }

    }

    /// <summary>
    /// One spawn attempt per stage tick. In 1 of 5 rolls nothing happens. Otherwise a type from 0
    /// to 2 is rolled, and only type 0 creates a chat popup, so about 4 in 15 calls add a chat.
    /// fan_N still rises by one on every call.
    /// </summary>
    public void fan_position ()
    {
        int r = UnityEngine.Random.Range(0, 5);
        if (r == 0)
        {
        }
        else
        {
            int type = UnityEngine.Random.Range(0, 3);
            // The integer Range excludes its upper bound, so the x position runs from -759 to 758.
            int rX = UnityEngine.Random.Range(-759, 759);
            int rY = UnityEngine.Random.Range(+529, -370);
            if (type == 0)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/chat") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/chat") as GameObject) as GameObject;
                // The chat is placed under chat_folder, and its local position and scale are reset
                // after SetParent for the same reason as the idol slots.
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3((float)(rX), (float)(rY), 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
        // Incremented outside the roll, so the stage caps count ticks rather than chats.
        fan_N += 1;
    }

    /// <summary>
    /// Starts stage 1 as a repeating timer. Both delays shrink with speed_buff_f: with a value of
    /// 0.2, the first tick comes after 0.8 seconds and then every 0.4 seconds.
    /// </summary>
    public void fan_Spwan_open ()
    {
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Stage 1 of the fan chain. Unlike later stages it does not reschedule itself, because
    /// InvokeRepeating already does. With fan_N starting at 0, it spawns on eight ticks, and the
    /// ninth sees fan_N = 8.
    /// </summary>
    public void fan_Spawn_1 ()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        // At the cap, test_tatal_rank decides the outcome. Below 500 the scene ends with
        // paper_destory after 6 seconds, scaled by the buff. At 500 or more, stage 2 starts
        // instead.
        if (fan_N > 7)
        {
            if (schedule_controll.test_tatal_rank < 500L)
            {
                // The repeating timer has to be cancelled here, or stage 1 would keep firing
                // alongside the next stage.
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 500L)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            // The week's choice_N value chooses which HP decides an early stop. Below 20 the
            // shared AllMemberHP is checked, otherwise the Idol_HP entry at i_solo. The two
            // conditions are complementary, so exactly one branch runs per tick.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    // Any stage can run out of HP, so every stage name is cancelled before the
                    // shorter 1-second end. This stops whichever stage is pending from firing
                    // again.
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
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f)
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
    /// Stage 2 runs from fan_N = 8 to 15 and reschedules itself every 0.5 seconds, scaled by the
    /// buff. For example, a rank of 20000 passes the 10000 check at the cap and moves on to stage
    /// 3.
    /// </summary>
    public void fan_Spawn_2 ()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 14)
        {
            // Ranks from 500 up to but not including 10000 end the scene here, 6 seconds later
            // with the buff scaling.
            if (500L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000L)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000L)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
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
                    // The next tick is scheduled only on this non-failure path. On the HP-failure
                    // path the chain simply stops after paper_destory is queued.
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f)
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
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 3 runs until fan_N passes 21, ticking every 0.4 seconds. A rank of at least 100000
    /// continues the chain; a rank from 10000 up to 100000 ends it after 6 seconds. With a rank of
    /// 20000, for example, the run stops here at fan_N = 22.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 21)
        {
            if (10000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000L)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000L)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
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
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }
            }
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f)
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
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 4 runs until fan_N passes 28, ticking every 0.3 seconds. From this stage on, a normal
    /// end waits 3 seconds instead of 6.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 28)
        {

            // Ranks from 100000 up to 1000000 end here. A rank of at least 1000000 goes to stage
            // 5.
            if (100000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000L)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 1000000L)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("fan_Spawn_5", 0.3f - 0.3f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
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
                    Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                }
            }
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f)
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
                    Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 5 runs until fan_N passes 35, ticking every 0.2 seconds. A rank of at least 10000000
    /// moves on to stage 6.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 35)
        {
            if (1000000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000L)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000000L)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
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
                    Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                }
            }
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f)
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
                    Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 6 runs until fan_N passes 42, ticking every 0.1 seconds. A rank of at least 100000000
    /// moves on to stage 7.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 42)
        {
            if (10000000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000L)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000000L)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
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
                    // After this tick the next call goes back to fan_Spawn_6.
                    Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f)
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
                    Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// The last stage has no rank check. It always ends the run once fan_N passes 49, so a full
    /// chain gives at most 50 fan_position calls.
    /// </summary>
    public void fan_Spawn_7()
    {
        // Stops any pending fan_check call before the final stage continues.
        CancelInvoke("fan_check");
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
        }
        else
        {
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
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f)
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
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Ends the spawning and settles the week. It cancels every timer, switches all idols to the
    /// sche_idol_6 animation, and picks the result code used by sche_notifi_controll: 1 for a big
    /// hit, 2 for success, 3 for failure. It then calls the matching schedule_controll_2
    /// bookkeeping and queues next_sche.
    /// </summary>
    public void paper_destory()
    {
        // It is reached by several routes, both the 1-second HP end and the timed cap ends, so all
        // spawn timers are cancelled again before the result is decided.
        CancelInvoke("fan_check");
        CancelInvoke("fan_Spawn_1");
        CancelInvoke("fan_Spawn_2");
        CancelInvoke("fan_Spawn_3");
        CancelInvoke("fan_Spawn_4");
        CancelInvoke("fan_Spawn_5");
        CancelInvoke("fan_Spawn_6");
        CancelInvoke("fan_Spawn_7");

        // Raised to 1 when the fan phase ends.
        schedule_controll.paper_destory_int = 1;
        // Every child in both folders must carry an Animator, or GetComponent returns null and the
        // assignment throws.
        foreach (Transform child in GameObject.Find("Idol_folder_1").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        foreach (Transform child in GameObject.Find("Idol_folder_2").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        // An HP failure is checked first and always fails, without any roll. It uses the same
        // choice_N split as the spawn ticks.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20 && schedule_controll.AllMemberHP <= 0)
        {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();

            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
        }
        else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20 && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f)
        {
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
        } else
        {
            // Without an HP failure, the outcome is rolled on r from 0 to 9. The odds depend on
            // sche_average_passion.
            if (schedule_controll.sche_average_passion >= 80f)
            {
                // At passion 80 or more, r from 3 to 9 (7 in 10) gives success, and r from 0 to 2
                // (3 in 10) gives a big hit. Failure cannot happen here.
                int r = UnityEngine.Random.Range(0, 10);
                if (r > 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                }
                else
                {
                    sche_notifi_controll.suc_fail_N = 1;
                    schedule_controll_2.big_hit_N_B();
                    schedule_controll_2.earn_money_controll_great_suc();
                }
            }
            else if (schedule_controll.sche_average_passion < 80f && schedule_controll.sche_average_passion >= 20)
            {
                // For passion from 20 up to 80, 7 in 10 rolls fail and 3 in 10 succeed.
                int r = UnityEngine.Random.Range(0, 10);
                if (r > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                }
                else
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                }
            }
            else if (schedule_controll.sche_average_passion < 20f)
            {
                // Below 20 passion, only r from 0 to 2 succeeds, so 3 in 10 rolls succeed and the
                // rest fail.
                int r = UnityEngine.Random.Range(0, 10);
                if (r <= 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                }
                else
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                }
            }
            // The non-failure path also waits 7 seconds, scaled by the buff, before opening the
            // next panel, the same as both failure paths.
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Picks the idol for the follow-up event, flags a radio event, and opens the next panel under
    /// Main_panel.
    /// </summary>
    public void next_sche ()
    {

        // Solo mode reuses the week's chosen idol. Group mode draws a random member.
        if (schedule_controll_2.solo_check == 1)
        {
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
            else
        {
            // The integer Range excludes numofIdols, so r runs from 0 to numofIdols - 1. With 4
            // idols, for example, IDolNumberslist[0] to [3] can be chosen.
            int r = UnityEngine.Random.Range(0, numofIdols);
            Event.EventIdol_Number = Int32.Parse(schedule_controll.IDolNumberslist[r]);
        }
        

        Event_controller.Radio_event = 1;
        // The week is read again from PlayerPrefs at this point, and that value decides which
        // panel opens.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Week 5 opens the SCHE_RESULT panel. Every other week opens SCHE_NOTIFI.
        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = Resources.Load("Prefab/SCHE_RESULT") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("Prefab/SCHE_RESULT") as GameObject) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // Copying the prefab's own localPosition and localScale after SetParent places the
            // panel exactly as it was authored.
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            Main_controll._child2 = Resources.Load("Prefab/SCHE_NOTIFI") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("Prefab/SCHE_NOTIFI") as GameObject) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
    }
}
