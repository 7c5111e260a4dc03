/*
 * Runs one scheduled performance on screen: it works out how many idols take part, lays them out
 * in two rows, and starts a timed chain of methods that scatters fan figures across up to seven
 * rows below them. Start calls fan_Spwan_open, which repeats fan_Spawn_1. Each fan_Spawn_N calls
 * fan_position once per tick and, once the running count fan_N passes that stage's threshold,
 * either hands over to the next stage or schedules paper_destory; test_tatal_rank decides how many
 * stages are reached. Any stage also jumps straight to paper_destory when the tracked HP reaches
 * zero. paper_destory picks a fail, success or big-hit outcome from idol HP, sche_average_passion
 * and a random roll, swaps the idol and fan animations, and schedules next_sche, which opens the
 * weekly notification or, in week 5, the result panel. Shared state comes from static fields of
 * other classes, chiefly schedule_controll, and every spawn passes through the shared
 * Main_controll._child and _child2 slots.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The scene must contain objects with these exact names, because they are looked up with
/// GameObject.Find: talk_box, SCHEDULE(Clone), Idol_folder, Idol_folder_2, Down_fan and Main_panel,
/// plus bodygaurd when BUFF_HP is 0. Most timings below are scaled by (1 -
/// schedule_controll.speed_buff_f), so a speed_buff_f of 0.2 makes every delay 80% of its base
/// value.
/// </summary>
public class pre_university_f : MonoBehaviour {

    /// <summary>
    /// Number of idol figures to put on stage. Start sets it to 1 for a solo schedule and to the
    /// group size otherwise. idol_spwan draws at most 10 and draws none when it is 0 or less.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Group size read from PlayerPrefs in Start. paper_destory also uses it as the upper bound of
    /// its HP check, so it counts every member even when only one performs.
    /// </summary>
    private int NumofIdols;
    public static int spring_fall;

    /// <summary>
    /// Running count of fan_position calls. The count goes up even on ticks where no fan appears,
    /// and the stage methods compare it with 7, 14, 21, 28, 35, 42 and 49 to decide when a stage
    /// ends.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Local position for the next fan. Each fan_Spawn_N sets randomX and randomY just before it
    /// calls fan_position, which reads them.
    /// </summary>
    public float randomX;
    public float randomY;

    /// <summary>
    /// Scratch value that holds the idol number parsed for the figure currently being named.
    /// </summary>
    int IdolNumbers;

    // Use this for initialization
    void Start () {

        // The key is built from the current group number, so each group keeps its own member count
        // in PlayerPrefs.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);

        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        schedule_controll.buff_check();
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }
        // A solo schedule always shows exactly one figure, whatever the group size.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }


        // Adds to a running total held by another class. This makes Start cumulative: each new
        // instance of this component adds its member_N once more.
        sche_result_controll.sche_member_N += member_N;

        // Loaded before the fan chain and the idol spawn run, because both index arrays with
        // what_week_int - 1; week 1 maps to index 0.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // The fans start at once through InvokeRepeating, while the idols are placed 0.1 s later.
        // idol_spwan therefore runs on a later frame than the rest of Start.
        fan_Spwan_open();
        Invoke("idol_spwan",0.1f);

        // The HP bars are set up only on the first week of the schedule.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();

        }
    }

    /// <summary>
    /// Places up to 10 idol figures. The first five go into Idol_folder and the sixth to tenth into
    /// Idol_folder_2. Within a row the slots run centre, left, right, further left, further right,
    /// and the nesting of the ifs makes the figure count equal to member_N capped at 10. Each
    /// figure is named "sche_idol_1/" plus its idol number, so other code can recover the idol from
    /// the object name.
    /// </summary>
    public void idol_spwan()
    {
        //아이돌스폰

        if (member_N == 1 | member_N == 3 | member_N == 5)
        {
            // The folder is shifted so the group sits near the centre. With 2 members the slots
            // are at x -7 and -219, their midpoint is -113, and moving the folder to x 106 brings
            // the pair back to about -7; 4 members average to -113 as well, so they get the same
            // shift. Odd counts already centre near -7 and stay at x 0. For 6 to 10 members
            // Idol_folder is not moved here.
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0f, 201f, 0f);
        }
        if (member_N == 2 | member_N == 4)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106, 201f, 0f);

        }
        // The same centring rule applies to the second row, based on how many figures it holds: 7
        // and 9 members leave an even count (2 or 4) in that row.
        if (member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106, 201f, 0f);

        }
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0f, 201f, 0f);

        }

        // Slots 6 to 10 are filled before slots 1 to 5, but the order does not matter, because
        // each figure gets a fixed position and its own list index (5 to 9).
        if (member_N >= 6)
        {
            // _child2 holds the prefab asset itself, not an instance, and serves as the template
            // whose localScale is copied after reparenting. _child is the new instance. Both
            // shared static slots are overwritten on every spawn.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // int.Parse requires the list entry to be numeric text, or it throws. The list also
            // needs at least member_N entries for the indices used here.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            // The second row sits at y -24 inside its folder, while the first row uses -114 to
            // -74. Its x slots run -2, -190, 176, -373, 346.
            Main_controll._child.transform.localPosition = new Vector3(-2f, -24f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-190f, -24f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(176f, -24f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-373f, -24f, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(346f, -24f, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }

                    }
                }
            }
        }

        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // A solo figure is named from the idol chosen for this week,
            // choice_N_Idol_N[what_week_int - 1], and not from the first entry of the member list.
            if(schedule_controll_2.solo_check==1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                // In a group, slot 1 is always list entry 0, slot 2 entry 1, and so on up to entry
                // 4.
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
            
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            // The front row is stepped: the centre figure at y -114, the inner pair at -94 and the
            // outer pair at -74, with x at -7, -219, 204, -430 and 415.
            Main_controll._child.transform.localPosition = new Vector3(-7f, -114f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-219f, -94f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(204f, -94f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-430f, -74f, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(415f, -74f, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Spawns at most one fan at (randomX, randomY) under Down_fan. It picks the fan prefab by
    /// test_tatal_rank and a random roll. fan_N goes up by one whether or not a fan appeared.
    /// </summary>
    public void fan_position()
    {
        //팬위치
        int fan_rand = Random.Range(0, 5);
        // Random.Range with int bounds excludes the upper bound, so fan_rand is 0 to 4. A 0 (1
        // chance in 5) spawns nothing on this tick.
        if (fan_rand == 0)
        { }
        else
        {
            // Below rank 500, ran_num 0 or 1 picks sche_fan_1_1 (2 in 7) and 2 to 6 picks
            // sche_fan_2_1 (5 in 7).
            if (schedule_controll.test_tatal_rank < 500)
            {

                int ran_num = Random.Range(0, 7);
                if (ran_num == 0 | ran_num == 1)
                {
                    //아래레벨
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                }
                if (ran_num == 2 | ran_num == 3 | ran_num == 4 | ran_num == 5 | ran_num == 6)
                {
                    //아래레벨
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                }
            }

            // From 500 up to 9999 the odds flip: ran_num 0 to 4 picks sche_fan_1_1 (5 in 7) and 5
            // or 6 picks sche_fan_2_1 (2 in 7).
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {

                int ran_num = Random.Range(0, 7);
                if (ran_num == 0 | ran_num == 1 | ran_num == 2 | ran_num == 3 | ran_num == 4)
                {
                    //아래레벨
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                }
                if (ran_num == 5 | ran_num == 6)
                {
                    //아래레벨
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

            }

            // From 10000 up, every spawned fan is sche_fan_1_1. The three rank ranges do not
            // overlap, so each tick spawns at most one fan.
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                //아래레벨
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


            }
        }

        // Counted even when fan_rand was 0. Stage lengths are therefore measured in ticks, not in
        // fans actually shown.
        fan_N += 1;
    }

    /// <summary>
    /// Starts stage 1 on a fixed repeat. With speed_buff_f at 0 the first call comes after 1 s and
    /// then every 0.5 s; at 0.5 this becomes 0.5 s and 0.25 s. Later stages instead reschedule
    /// themselves with Invoke on each tick.
    /// </summary>
    public void fan_Spwan_open()
    {
        //팬분배--------------------------------------
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Stage 1 fills the fan row at y -300. With fan_N starting at 0, it calls fan_position on
    /// ticks where fan_N is 0 to 7 (eight calls). The first tick with fan_N at 8 ends the stage and
    /// spawns nothing.
    /// </summary>
    public void fan_Spawn_1()
    {
        //아래레벨
        randomX = Random.Range(-900f, 1000f);
        // Once the stage is over, the rank decides what happens next: below 500 the show ends
        // after 12 s (scaled), otherwise stage 2 starts 0.5 s (scaled) later.
        if (fan_N > 7)
        {
            // CancelInvoke is needed here because stage 1 runs on InvokeRepeating and would keep
            // firing otherwise.
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 12f - 12f * schedule_controll.speed_buff_f);

            }
            if (500 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);


            }
        }

        else
        {
            // A week whose choice_N value is 20 or more is checked against the single idol at
            // schedule_controll.i_solo. Lower values use the pooled AllMemberHP. The two ifs are
            // exclusive, so exactly one runs per tick.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                // When HP is gone, every stage method is cancelled, whichever one is running, and
                // the show closes after a fixed 1 s that speed_buff_f does not shorten.
                if (schedule_controll.AllMemberHP <= 0f)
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
                    // Each stage writes its own row height before calling fan_position: -300,
                    // -370, -440, -510, -580, -650 and -700 for stages 1 to 7, so later stages
                    // fill lower rows.
                    randomY = -300f;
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
                    randomY = -300f;
                    fan_position();
                }
            }
        }
    }

    /// <summary>
    /// Stage 2 (row y -370) works like stage 1, but it keeps itself running by calling Invoke on
    /// itself after each spawn, every 0.5 s scaled. With fan_N continuing from 8, it spawns on
    /// values 8 to 14 (seven calls).
    /// </summary>
    public void fan_Spawn_2()
    {
        //아래레벨
        randomX = Random.Range(-900f, 1000f);
        // Ranks 500 to 9999 end here, with a 9 s (scaled) wait before paper_destory. Ranks of
        // 10000 and up go on to stage 3.
        if (fan_N > 14)
        {
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 9f - 9f * schedule_controll.speed_buff_f);

            }
            // CancelInvoke has nothing pending to cancel at this point, because a new call is
            // scheduled only on the non-ending branch. The self-scheduling chain simply stops
            // here.
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);

            }

        }
        else
        {
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0f)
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
                    randomY = -370f;
                    fan_position();
                    // Rescheduling happens only after a successful spawn. The HP-out branch
                    // therefore ends the chain without a separate cancel being needed for this
                    // stage.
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
                    randomY = -370f;
                    fan_position();
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 3 fills row y -440 for fan_N 15 to 21, ticking every 0.4 s (scaled). Ranks 10000 to
    /// 99999 finish here after 6 s (scaled), and 100000 and up continue to stage 4.
    /// </summary>
    public void fan_Spawn_3()
    {
        //아래레벨
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 21)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);

            }
            if (100000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);

            }
        }
        else
        {
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0f)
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
                    randomY = -440f;
                    fan_position();
                    // Each later stage ticks faster than the one before: 0.5, 0.5, 0.4, 0.3, 0.2,
                    // 0.1 and 0.1 s for stages 1 to 7.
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
                    randomY = -440f;
                    fan_position();
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 4 fills row y -510 for fan_N 22 to 28 every 0.3 s (scaled). Ranks 100000 to 999999
    /// finish after 3 s (scaled), and a million and up continue to stage 5.
    /// </summary>
    public void fan_Spawn_4()
    {
        //아래레벨
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 28)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);

            }
            if (1000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_4");
                // From here on, the wait before paper_destory stays at 3 s (scaled) for every
                // stage that ends the show. Stages 1 to 3 use 12, 9 and 6 s.
                Invoke("fan_Spawn_5", 0.3f - 0.3f * schedule_controll.speed_buff_f);

            }
        }
        else
        {
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0f)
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
                    randomY = -510f;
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
                    randomY = -510f;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 5 fills row y -580 for fan_N 29 to 35 every 0.2 s (scaled). Ranks 1000000 to 9999999
    /// finish here, and 10000000 and up continue to stage 6.
    /// </summary>
    public void fan_Spawn_5()
    {
        //아래레벨
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);

            }
            if (10000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);

            }
        }
        else
        {
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0f)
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
                    randomY = -580f;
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
                    randomY = -580f;
                    fan_position();
                    Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 6 fills row y -650 for fan_N 36 to 42 every 0.1 s (scaled). Ranks 10000000 to 99999999
    /// finish here, and 100000000 and up continue to the last stage.
    /// </summary>
    public void fan_Spawn_6()
    {
        //아래레벨
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 42)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);

            }
            if (100000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);

            }
        }
        else
        {
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0f)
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
                    randomY = -650f;
                    fan_position();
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
                    randomY = -650f;
                    fan_position();
                    Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }

        }
    }
    /// <summary>
    /// Stage 7 is the last one and has no rank test. It fills row y -700 for fan_N 43 to 49 and
    /// always ends the show once fan_N passes 49, at most 50 fan_position calls in total.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);

        }
        else
        {
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0f)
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
                    randomY = -700f;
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
                    randomY = -700f;
                    fan_position();
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
        }

    }


    /// <summary>
    /// Ends the performance and decides its outcome. The idols switch to the sche_idol_6 animation,
    /// and one of the outcome calls on schedule_controll_2 runs. The fans then switch to sche_fan_1
    /// on success or sche_fan_3 on failure, and next_sche is scheduled. suc_fail_N records the
    /// outcome for other code: 1 big hit, 2 success, 3 fail.
    /// </summary>
    public void paper_destory()
    {

        CancelInvoke("fan_check");
        CancelInvoke("fan_Spawn_7");
        // Sets a flag in the shared schedule state that other code can read to learn the show has
        // ended.
        schedule_controll.paper_destory_int = 1;

        // Only the idol figures that idol_spwan parented under the two folders are affected.
        foreach (Transform child in GameObject.Find("Idol_folder").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");


        }

        foreach (Transform child in GameObject.Find("Idol_folder_2").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");


        }


        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20  | schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
        {
            // Checks the HP of every group member up to NumofIdols, even on a solo schedule. A
            // value of exactly 0 forces a fail before any passion roll.
            for (int t = 0; t < NumofIdols; t++)
            {
                if(schedule_controll.Idol_HP[t] == 0f)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail(); //실패 체크될때


                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");


                    }
                    // The early return after this block is what stops the passion-based outcome
                    // below from also running and scheduling next_sche a second time.
                    Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);


                    return;
                }
            }

        }

        // Passion of 80 or more always succeeds. Random.Range(0, 10) gives 0 to 9, so paper_r
        // above 2 (7 in 10) is a normal success, and 0 to 2 (3 in 10) is a big hit.
        if (schedule_controll.sche_average_passion >= 80f)
        {
            int paper_r = Random.Range(0, 10);
            if (paper_r > 2)
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();


                foreach (Transform child in GameObject.Find("Down_fan").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");


                }

            }
            else
            {
                // A big hit uses the same sche_fan_1 fan animation as a normal success. Only
                // suc_fail_N and the schedule_controll_2 calls differ.
                sche_notifi_controll.suc_fail_N = 1;
                schedule_controll_2.big_hit_N_B();
                schedule_controll_2.earn_money_controll_great_suc();

                foreach (Transform child in GameObject.Find("Down_fan").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");


                }
            }

        }
        // Passion from 20 up to 80 fails on 7 rolls in 10 and succeeds on 3. Together with the
        // ranges above and below, exactly one outcome branch runs for any finite passion value.
        if (schedule_controll.sche_average_passion < 80f & schedule_controll.sche_average_passion >= 20f)
        {
            int paper_r = Random.Range(0, 10);
            if (paper_r > 2)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail(); //실패 체크될때


                foreach (Transform child in GameObject.Find("Down_fan").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");


                }

            }
            else
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();

                foreach (Transform child in GameObject.Find("Down_fan").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");


                }
            }

        }
        // Passion below 20 always fails, with no roll.
        if (schedule_controll.sche_average_passion < 20f)
        {
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail(); //실패 체크될때


            foreach (Transform child in GameObject.Find("Down_fan").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");


            }
        }


        // Reached only when no idol's HP was 0. The result screen follows 7 s (scaled) after the
        // fans change animation.
        Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Opens the next panel under Main_panel. The new instance copies the prefab's own
    /// localPosition and localScale, so the reparented panel keeps its authored placement.
    /// </summary>
    public void next_sche()
    {
        // Reads the saved week again instead of trusting the static field, so the branch below
        // follows the stored value.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        // Week 5 opens the SCHE_RESULT summary, and every other week opens SCHE_NOTIFI.
        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

    }



}
