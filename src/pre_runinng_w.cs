/*
 * Runs one performance scene of a schedule. Start reads the saved group size and the solo flag,
 * switches the scene between a one-idol layout (ran_int 1) and a group layout (ran_int 2), starts
 * the fan waves, and 0.1 s later places the idol prefabs through idol_spwan. The waves fan_Spawn_1
 * to fan_Spawn_7 share the fan_N counter: each tick either spawns a possible chat bubble through
 * fan_position or, once fan_N passes the wave's threshold, hands off to the next wave when
 * schedule_controll.test_tatal_rank is high enough, or ends the run through paper_destory.
 * paper_destory picks failure, success or great success from HP and sche_average_passion, then
 * schedules next_sche, which opens the notice or result panel. Most delays are written as base -
 * base * speed_buff_f, so a buff of 0.5 halves them, and much of the shared state lives in static
 * members of schedule_controll, schedule_controll_2 and Main_controll.
 */
using UnityEngine;

public class pre_runinng_w : MonoBehaviour
{

    /// <summary>
    /// Number of idols idol_spwan places. Start overwrites any inspector value with 1 in solo mode
    /// or NumofIdols in group mode. idol_spwan handles 1 to 10: 0 places nothing and anything above
    /// 10 still places only ten.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Tick counter shared by all seven waves. It is never reset between waves, so the thresholds
    /// 7, 14, 21, 28, 35, 42 and 49 are cumulative. Start does not reset it either, so its first
    /// value is whatever the serialized field holds.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Written with a value in [-690, 730] at the start of every wave tick.
    /// </summary>
    public float randomX;
    /// <summary>
    /// Set on each spawning tick, stepping from -300 in wave 1 down to -700 in wave 7.
    /// </summary>
    public float randomY;
    /// <summary>
    /// Shown only in solo mode (solo_check 1) and hidden in group mode.
    /// </summary>
    public GameObject dj_Folder;
    /// <summary>
    /// Counterpart of dj_Folder: shown only in group mode.
    /// </summary>
    public GameObject dj_Folder2;
    /// <summary>
    /// Hidden at Start and shown again only on the great-success branch of paper_destory.
    /// </summary>
    public GameObject[] jogong;
    /// <summary>
    /// Group size read from PlayerPrefs in Start. It becomes member_N in group mode and is the
    /// exclusive upper bound of the random idol pick in next_sche.
    /// </summary>
    private int NumofIdols;
    /// <summary>
    /// Scratch value that holds the idol number most recently parsed from IDolNumberslist, used to
    /// name the next spawned idol.
    /// </summary>
    private int IdolNumbers;
    private float x_run;
    private float y_run;
    /// <summary>
    /// Shown in solo mode and hidden in group mode.
    /// </summary>
    public GameObject table;
    /// <summary>
    /// Animator that motion_controll drives directly.
    /// </summary>
    public Animator motion_load;
    /// <summary>
    /// Because it is static, one value is shared by every instance and can be read from other
    /// classes. Start resets it to 0 and then sets 1 for solo or 2 for group. first_place, the wave
    /// hand-offs and paper_destory all branch on it.
    /// </summary>
    static public int ran_int;

    // Use this for initialization
    void Start()
    {




        // 아이돌 넘버 리스트
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // Reset before the two mode checks below. Those checks test solo_check == 1 and != 1, so
        // exactly one of them runs, and by the end of Start this is 1 or 2.
        ran_int = 0;
        // GameObject.Find returns only active objects, so talk_box must be active when Start runs,
        // or this call throws a NullReferenceException.
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();


        schedule_controll.buff_check();
        // The bodygaurd object is hidden when BUFF_HP is 0 and left as the scene has it otherwise.
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }


        // Every jogong object starts hidden, so they appear only if the great-success outcome
        // turns them on later.
        for (int i = 0; i < jogong.Length; i++)
        {
            jogong[i].SetActive(false);
        }

        // Solo layout: member_N is forced to 1, and the DJ folder and the table are shown.
        if (schedule_controll_2.solo_check == 1)
        {
            ran_int = 1;
            // 프로듀서 한명이 할 때 설정

            member_N = 1;
            // dj_Folder and dj_Folder2 are always set to opposite states, so only one DJ group is
            // visible in either mode.
            dj_Folder.SetActive(true);
            dj_Folder2.SetActive(false);
            table.SetActive(true);
        }


        // Group layout. Integer Random.Range excludes its upper bound, so ran_dummy is 1 to 5 and
        // selects one of dummy_idol_1 to dummy_idol_5.
        if (schedule_controll_2.solo_check != 1)
        {
            ran_int = 2;
            table.SetActive(false);
            // Group mode uses the stored group size as it is. For example, a saved NumofIdols of 7
            // makes idol_spwan fill both rows.
            member_N = NumofIdols;
            dj_Folder.SetActive(false);
            dj_Folder2.SetActive(true);
            int ran_dummy = Random.Range(1, 6);
            // _child2 holds the prefab asset itself, only so its localScale can be copied after
            // parenting; _child is the live instance. Every object spawned in this class follows
            // the same load, instantiate, parent and rescale pattern.
            Main_controll._child2 = Resources.Load("schedule/prefab/" + "dummy_idol_" + ran_dummy) as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "dummy_idol_" + ran_dummy)) as GameObject;
            // SetParent with one argument keeps the world transform, which changes localScale
            // under a scaled parent. Resetting localScale from the prefab two lines below restores
            // the prefab's own size inside dummy_folder.
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(693f, 227f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            // Removes the trophy whose number matches the chosen dummy. For example, ran_dummy 3
            // destroys trophy_3.
            Destroy(GameObject.Find("trophy_" + ran_dummy));

        }


        // The first entry text sits at (-29, 33) in chat_folder for solo and at (-617, 581) for
        // group.
        if (ran_int == 1)
        {
            Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-29f, 33f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }


        if (ran_int == 2)
        {
            Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-617f, 581f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }


        // This adds rather than assigns, so the static total keeps growing across schedule scenes.
        // For example, a solo run followed by a four-member run raises it by 5.
        sche_result_controll.sche_member_N += member_N;




        // Must be at least 1 before any wave tick runs, because the waves, paper_destory and
        // next_sche index per-week arrays with what_week_int - 1.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Starts the fan waves at once. idol_spwan is deferred by a fixed 0.1 s that speed_buff_f
        // does not shorten.
        fan_Spwan_open();
        Invoke("idol_spwan", 0.1f);

        // Only in week 1 does this find the schedule object by its clone name and ask it to set up
        // the HP bars.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }

    }

    /// <summary>
    /// Places member_N copies of sche_idol_1: up to five in a lower row under Idol_folder and, for
    /// six or more, the rest in an upper row under Idol_folder_2. Each copy is named sche_idol_1/
    /// followed by its idol number. Positions fan out from the centre, alternating left and right.
    /// Numbers come from IDolNumberslist by index and are parsed with int.Parse, so each entry used
    /// must be a plain integer string. Otherwise a FormatException stops the method with only some
    /// idols placed.
    /// </summary>
    public void idol_spwan()
    {

        // The single bar is the non-short-circuit OR on bools, and member_N is widened to double
        // to compare with 1.0, so this is a plain membership test. An odd count of 1, 3 or 5
        // centres the row at x 0, and an even count of 2 or 4 shifts it to x 106. For 6 or more,
        // Idol_folder keeps its scene position.
        if (member_N == 1.0 | member_N == 3.0 | member_N == 5.0)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0f, 201f, 0);
        }
        else if (member_N == 2.0 | member_N == 4.0)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106f, 201f, 0);
        }
        // Idol_folder_2 holds member_N - 5 idols. So 7 or 9 members (2 or 4 in that row) use x
        // 106, and 6, 8 or 10 (1, 3 or 5 in that row) use x 0, the same odd-even rule as the lower
        // row.
        if (member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106f, 201f, 0);
        }
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0f, 201f, 0);
        }


        // The upper row takes list indices 5 to 9 at y -40, with x -36, -250, 170, -458 and 375.
        // Each nested level adds one idol, so member_N 7 places only indices 5 and 6.
        if (member_N >= 6)
        {
            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
            // Index 5 is the sixth member. The list needs at least member_N entries, or indexing
            // past its end throws.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-36f, -40f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 7)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-250f, -40f, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 8)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(170f, -40f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                        Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-458f, -40f, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 10)
                        {
                            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(375f, -40f, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }

        }

        // The lower row gets its first idol whenever member_N is at least 1. With member_N 0,
        // neither row receives anything.
        if (member_N >= 1)
        {
            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;


            // Solo mode names the idol from choice_N_Idol_N for the current week and places it at
            // y -11, the spot first_place restores later. Group mode uses IDolNumberslist[0] at y
            // -203.
            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-32f, -11f, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-32f, -203f, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }

            // Worked case: member_N 4 in group mode places indices 0 to 3 at x -32, -246, 174 and
            // -453. Idol_folder was shifted to x 106 above because 4 is even.
            if (member_N >= 2)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-246f, -203f, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;



                if (member_N >= 3)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(174f, -203f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                    if (member_N >= 4)
                    {
                        Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                        Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-453f, -203f, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;




                        // The fifth idol completes the lower row. Any sixth and later idols were
                        // already placed in Idol_folder_2 above.
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(378f, -203f, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                        }
                    }
                }
            }
        }


    }

    /// <summary>
    /// One fan tick. A chat prefab appears only when ran_num is 1 to 4 (4 in 5) and ran_num_2 is 0
    /// (1 in 3), so on average 4 of every 15 ticks create one, at a random point in chat_folder.
    /// fan_N rises on every call whether or not a chat appears, and that count drives the wave
    /// thresholds.
    /// </summary>
    public void fan_position()
    {



        int ran_num = Random.Range(0, 5);
        // ran_num 0, one value out of 0 to 4, spawns nothing, but the counter at the end still
        // advances.
        if (ran_num == 0)
        {

        }
        else
        {
            int ran_num_2 = Random.Range(0, 3);
            // Integer Random.Range excludes its upper bound, so x lies in -759 to 758.
            int ran_x = Random.Range(-759, 759);
            int ran_y = Random.Range(529, -370);
            // Only ran_num_2 0 out of 0 to 2 spawns a chat; values 1 and 2 fall through.
            if (ran_num_2 == 0)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/chat") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/chat")) as GameObject;
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                // The chat takes the random x and y as its local position inside chat_folder, then
                // the prefab scale as with every other spawn.
                Main_controll._child.transform.localPosition = new Vector3(ran_x, ran_y, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }


        // 팬들 수 계산
        fan_N++;
    }

    /// <summary>
    /// Starts wave 1 as a repeating invoke. Waves 2 to 7 instead re-invoke themselves once per
    /// tick. With speed_buff_f 0, the first tick comes after 1 s and then every 0.5 s; with 0.4,
    /// after 0.6 s and then every 0.3 s.
    /// </summary>
    public void fan_Spwan_open()
    {
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);

    }
    /// <summary>
    /// Restores the solo lineup after a wave hand-off moved one performer to the front spot at y
    /// -247. Every idol under Idol_folder returns to (-32, -11), sche_dj_2 to sche_dj_5 return to
    /// fixed x positions at y -11, and another enter_text is shown at (-29, -26). When ran_int is
    /// not 1, it changes nothing.
    /// </summary>
    public void first_place()
    {
        if (ran_int == 1)
        {
            foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
            {
                child_item.transform.localPosition = new Vector3(-32f, -11f, 0);
            }
            // GameObject.Find returns only active objects, so each sche_dj_N must be active here,
            // or the line throws a NullReferenceException.
            GameObject.Find("sche_dj_2").transform.localPosition = new Vector3(-338f, -11f, 0);
            GameObject.Find("sche_dj_3").transform.localPosition = new Vector3(-668f, -11f, 0);
            GameObject.Find("sche_dj_4").transform.localPosition = new Vector3(295f, -11f, 0);
            GameObject.Find("sche_dj_5").transform.localPosition = new Vector3(612f, -11f, 0);
            Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-29f, -26f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }


    }

    /// <summary>
    /// Wave 1 tick, called repeatedly through fan_Spwan_open. While fan_N is at most 7, it spawns a
    /// fan unless the relevant HP is gone. The first tick with fan_N above 7 ends wave 1 and,
    /// depending on test_tatal_rank, either schedules paper_destory (rank below 500) or hands off
    /// to fan_Spawn_2. Starting from fan_N 0, fan_position runs for fan_N 0 to 7, so eight ticks
    /// spawn before the hand-off, which itself spawns nothing.
    /// </summary>
    public void fan_Spawn_1()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N > 7)
        {
            if (schedule_controll.test_tatal_rank < 500)
            {
                // Cancelling the repeat is required. Without it, wave 1 would keep firing and
                // re-run this branch, queuing paper_destory again on every tick.
                CancelInvoke("fan_Spawn_1");
                // With speed_buff_f 0.5, the run ends 3 s later instead of 6 s.
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);


            }
            else if (schedule_controll.test_tatal_rank >= 500)
            {
                // Stopping the repeat before starting wave 2 keeps a single wave active. Otherwise
                // every later wave 1 tick would launch another fan_Spawn_2 chain.
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                if (ran_int == 1)
                {
                    // Random.Range(1, 6) picks 1 to 5. A 1 moves every idol in Idol_folder to the
                    // front spot (-32, -247); 2 to 5 move the matching sche_dj object there
                    // instead. first_place puts them back 2 s base later.
                    int ran_dj = Random.Range(1, 6);
                    if (ran_dj == 1)
                    {
                        foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
                        {
                            child_item.transform.localPosition = new Vector3(-32f, -247f, 0);
                        }
                    }
                    else
                    {
                        GameObject.Find("sche_dj_" + ran_dj).transform.localPosition = new Vector3(-32f, -247f, 0);
                    }

                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    // The solo hand-off text is placed at (-29, 234) in chat_folder.
                    Main_controll._child.transform.localPosition = new Vector3(-29f, 234f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);

                }
                // Group mode only shows an entry text at (-239, 600). The first_place call queued
                // here has an effect only when ran_int is 1.
                if (ran_int == 2)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-239f, 600f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);

                }


            }
        }
        else
        {
            // choice_N for the current week decides which HP can end the wave early. Below 20, the
            // shared AllMemberHP is checked; from 20 up, the HP of the idol at index i_solo.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    // An HP of 0 or less cancels every wave name, including waves that are not
                    // running, and ends the run 1 s later. This delay is not scaled by
                    // speed_buff_f.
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
                    // No re-invoke is needed here, unlike the later waves, because the repeating
                    // invoke from fan_Spwan_open keeps calling this method.
                    fan_position();
                }
            }
            else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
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
                    randomY = -300f;
                    fan_position();
                }
            }
        }
    }

    // 팬들 생성
    public void fan_Spawn_2()
    {
        randomX = Random.Range(-690f, 730f);
        // Wave 2 is reached only through fan_Spawn_1's hand-off, with test_tatal_rank at least
        // 500. The threshold counts wave 1's ticks too: starting at fan_N 8, this wave spawns for
        // 8 to 14, seven ticks, and hands off or ends at 15.
        if (fan_N > 14)
        {
            // Ranks 500 to 9999 end the run at this wave; 10000 or more go on to wave 3.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                // This wave runs through one-shot Invoke calls, so this cancel removes any pending
                // call rather than a repeat.
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);

            }
            else if (schedule_controll.test_tatal_rank >= 10000)
            {
                CancelInvoke("fan_Spawn_2");
                // Wave 3's first tick comes 0.5 s base after the hand-off, the same spacing this
                // wave used between its own ticks.
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                if (ran_int == 1)
                {
                    int ran_dj = Random.Range(1, 6);
                    if (ran_dj == 1)
                    {
                        foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
                        {
                            child_item.transform.localPosition = new Vector3(-32f, -247f, 0);
                        }
                    }
                    else
                    {
                        GameObject.Find("sche_dj_" + ran_dj).transform.localPosition = new Vector3(-32f, -247f, 0);
                    }

                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-29f, 234f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);
                }
                if (ran_int == 2)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-600f, 598f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);

                }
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
                    randomY = -370f;
                    fan_position();
                    // Each normal tick queues the next one itself, 0.5 s base later. A tick that
                    // takes the HP branch or the threshold branch queues nothing, so the
                    // self-rescheduling chain ends there.
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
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
                    randomY = -370f;
                    fan_position();
                    // Same self-rescheduling as in the branch above; only the HP that is tested
                    // differs.
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    public void fan_Spawn_3()
    {
        randomX = Random.Range(-690f, 730f);
        // Wave 3 spawns for cumulative fan_N 15 to 21, 0.4 s base apart. At 22 it hands off when
        // the rank is at least 100000 and ends the run for ranks 10000 to 99999.
        if (fan_N > 21)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);

            }
            else if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                // The hand-off delay matches this wave's 0.4 s base tick spacing.
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                if (ran_int == 1)
                {
                    int ran_dj = Random.Range(1, 6);
                    if (ran_dj == 1)
                    {
                        foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
                        {
                            child_item.transform.localPosition = new Vector3(-32f, -247f, 0);
                        }
                    }
                    else
                    {
                        GameObject.Find("sche_dj_" + ran_dj).transform.localPosition = new Vector3(-32f, -247f, 0);
                    }

                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-29f, 234f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);
                }
                if (ran_int == 2)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-600f, 598f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);

                }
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
                    randomY = -440f;
                    fan_position();
                    // A buff of 0.25 gives 0.4 - 0.1 = 0.3 s between ticks.
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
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
                    randomY = -440f;
                    fan_position();
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }
            }
        }

    }

    public void fan_Spawn_4()
    {
        randomX = Random.Range(-690f, 730f);
        // Wave 4 spawns for fan_N 22 to 28, 0.3 s base apart. Ranks 100000 to 999999 end the run
        // here. From this wave on, the ending delay drops from 6 s base to 3 s base.
        if (fan_N > 28)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // With speed_buff_f 0.5, paper_destory follows 1.5 s later.
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);

            }
            else if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // The hand-off into wave 5 uses the faster 0.3 s base spacing.
                Invoke("fan_Spawn_5", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                if (ran_int == 1)
                {
                    int ran_dj = Random.Range(1, 6);
                    if (ran_dj == 1)
                    {
                        foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
                        {
                            child_item.transform.localPosition = new Vector3(-32f, -247f, 0);
                        }
                    }
                    else
                    {
                        GameObject.Find("sche_dj_" + ran_dj).transform.localPosition = new Vector3(-32f, -247f, 0);
                    }

                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-29f, 234f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);
                }
                if (ran_int == 2)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    // The group text for waves 2 to 4 sits at (-600, 598), while waves 1, 5 and 6
                    // use (-239, 600).
                    Main_controll._child.transform.localPosition = new Vector3(-600f, 598f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);

                }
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
                    randomY = -510f;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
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
                    randomY = -510f;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    public void fan_Spawn_5()
    {
        randomX = Random.Range(-690f, 730f);
        // Wave 5 spawns for fan_N 29 to 35, 0.2 s base apart. Ranks 1000000 to 9999999 end here;
        // 10000000 or more continue to wave 6 after 0.2 s base.
        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);

            }
            else if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                if (ran_int == 1)
                {
                    int ran_dj = Random.Range(1, 6);
                    if (ran_dj == 1)
                    {
                        foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
                        {
                            child_item.transform.localPosition = new Vector3(-32f, -247f, 0);
                        }
                    }
                    else
                    {
                        GameObject.Find("sche_dj_" + ran_dj).transform.localPosition = new Vector3(-32f, -247f, 0);
                    }

                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-29f, 234f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);
                }
                if (ran_int == 2)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-239f, 600f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);

                }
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
                    randomY = -580f;
                    fan_position();
                    // A buff of 0.5 gives 0.1 s between ticks in this wave.
                    Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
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
                    randomY = -580f;
                    fan_position();
                    Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Wave 6: limit 42 ticks, advancing at rank 100000000. While running it reschedules itself.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = Random.Range(-690f, 730f);
        // The 42 is compared with the cumulative fan_N, so this wave spawns for fan_N 36 to 42,
        // seven ticks, before ending or handing off at 43.
        if (fan_N > 42)
        {
            // Ranks 10000000 to 99999999 end the run 3 s base later; 100000000 or more continue to
            // wave 7.
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);

            }
            else if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                if (ran_int == 1)
                {
                    int ran_dj = Random.Range(1, 6);
                    if (ran_dj == 1)
                    {
                        foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
                        {
                            child_item.transform.localPosition = new Vector3(-32f, -247f, 0);
                        }
                    }
                    else
                    {
                        GameObject.Find("sche_dj_" + ran_dj).transform.localPosition = new Vector3(-32f, -247f, 0);
                    }

                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-29f, 234f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);
                }
                if (ran_int == 2)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-239f, 600f, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);

                }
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
                    randomY = -650f;
                    fan_position();
                    // At 0.1 s base, this wave and wave 7 have the shortest spacing between ticks.
                    Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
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
                    randomY = -650f;
                    fan_position();
                    Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Last wave. It has no rank check, so once fan_N passes 49 (after ticks for fan_N 43 to 49) it
    /// always queues paper_destory 3 s base later. The front-spot shuffle and the first_place call
    /// follow only in solo mode, tested through schedule_controll_2.solo_check rather than ran_int.
    /// In group mode, no entry text is shown here.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            if (schedule_controll_2.solo_check == 1)
            {
                // The same 1-to-5 pick as in the earlier hand-offs: 1 moves the idols, 2 to 5 move
                // the matching sche_dj object.
                int ran_dj = Random.Range(1, 6);
                if (ran_dj == 1)
                {
                    foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
                    {
                        child_item.transform.localPosition = new Vector3(-32f, -247f, 0);
                    }
                }
                else
                {
                    GameObject.Find("sche_dj_" + ran_dj).transform.localPosition = new Vector3(-32f, -247f, 0);
                }

                Main_controll._child2 = Resources.Load("schedule/prefab/" + "enter_text") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/" + "enter_text")) as GameObject;
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-29f, 234f, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                Invoke("first_place", 2f - 2f * schedule_controll.speed_buff_f);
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
                    randomY = -700f;
                    fan_position();
                    // Keeps the 0.1 s base spacing until fan_N exceeds 49.
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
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
                    randomY = -700f;
                    fan_position();
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
        }
    }



    public void motion_controll()
    {
        // Animator.Play switches straight to the motion_9 state without a transition.
        motion_load.GetComponent<Animator>().Play("motion_9");
    }

    /// <summary>
    /// Ends the performance and decides its outcome. It cancels every fan wave, sets
    /// schedule_controll.paper_destory_int to 1 and gives the idols the sche_idol_6 controller. It
    /// then checks HP first and sche_average_passion second, setting
    /// sche_notifi_controll.suc_fail_N to 3 for failure, 2 for success or 1 for great success, and
    /// calls the matching schedule_controll_2 methods. Each outcome swaps the DJ and main_team
    /// controllers, and next_sche follows 7 s base later.
    /// </summary>
    public void paper_destory()
    {
        // CancelInvoke on a name with nothing pending has no effect, so cancelling every name
        // covers whichever wave is active.
        CancelInvoke("fan_Spawn_1");
        CancelInvoke("fan_Spawn_2");
        CancelInvoke("fan_Spawn_3");
        CancelInvoke("fan_Spawn_4");
        CancelInvoke("fan_Spawn_5");
        CancelInvoke("fan_Spawn_6");
        CancelInvoke("fan_Spawn_7");
        CancelInvoke("fan_check");
        schedule_controll.paper_destory_int = 1;

        foreach (Transform child_item in GameObject.Find("Idol_folder").transform)
        {
            child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_idol_6") as RuntimeAnimatorController;
        }
        // The upper idol row exists only in group mode, so its controllers are swapped only when
        // ran_int is 2.
        if (ran_int == 2)
        {
            foreach (Transform child_item in GameObject.Find("Idol_folder_2").transform)
            {

                child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_idol_6") as RuntimeAnimatorController;

            }
        }
        // HP failure is checked first and returns early, so a run whose HP is gone fails however
        // high the passion average is.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
        {
            if (schedule_controll.AllMemberHP <= 0)
            {
                // Failure outcome: code 3, fail_B and the failure payout. main_team switches to
                // sche_fan_3, while the DJ folder children get sche_fan_1.
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                // The DJ folder searched by name follows the mode: DJ_folder in solo, DJ_folder2
                // in group.
                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {

                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;

                }
                // The return skips the passion checks below, so next_sche is queued only once for
                // this outcome.
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                return;
            }
            else if (schedule_controll.AllMemberHP <= 0 && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {
                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;

                }
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                return;
            }

        }
        else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
        {
            // From choice_N 20 up, only the HP of the idol at i_solo decides failure.
            if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {

                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;

                }
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                return;
            }

        }

        // Passion 80 or more. Random.Range(0, 10) gives 0 to 9: values 3 to 9 (7 in 10) give a
        // normal success, and 0 to 2 (3 in 10) give the great success.
        if (schedule_controll.sche_average_passion >= 80)
        {

            int random_int = Random.Range(0, 10);
            // Normal success falls through. The two passion checks below cannot match a value of
            // 80 or more, so control reaches the final next_sche call.
            if (random_int > 2)
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {

                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                }
            }
            else
            {
                // Great success shows the jogong objects, sets code 1 and pays the great-success
                // amount. success_B is not called on this branch, and jogong_go runs 2 s base
                // later.
                for (int i = 0; i < jogong.Length; i++)
                {
                    jogong[i].SetActive(true);
                }
                sche_notifi_controll.suc_fail_N = 1;
                schedule_controll_2.earn_money_controll_great_suc();
                Invoke("jogong_go", 2f - 2f * schedule_controll.speed_buff_f);

                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {

                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                }
                // The return stops the final next_sche call below from queuing a second one.
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                return;
            }

        }
        // Passion from 20 up to below 80: values 0 and 1 (2 in 10) fail, and 2 to 9 (8 in 10)
        // succeed.
        if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
        {
            int random_int = Random.Range(0, 10);
            // Even a failure in this band does not return early; both branches reach the shared
            // next_sche call.
            if (random_int < 2)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {

                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;

                }
            }
            else
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {

                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                }
            }
        }
        // Passion below 20: values 3 to 9 (7 in 10) fail, and 0 to 2 (3 in 10) still succeed, the
        // reverse of the top band.
        if (schedule_controll.sche_average_passion < 20)
        {
            int random_int = Random.Range(0, 10);


            if (random_int > 2)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {

                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;

                }
            }
            else
            {

                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder").transform)
                    {

                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                    }
                }
                else
                {
                    foreach (Transform child_item in GameObject.Find("DJ_folder2").transform)
                    {
                        child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                    }
                }
                foreach (Transform child_item in GameObject.Find("main_team").transform)
                {

                    child_item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;

                }
            }



        }
        // Shared by every outcome that did not return early. At speed_buff_f 0.5, the next panel
        // appears 3.5 s after the outcome.
        Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);

    }

    /// <summary>
    /// Picks the idol for the following event and raises a per-idol or per-group counter. It then
    /// opens either the notice panel or, in week 5, the result panel.
    /// </summary>
    public void next_sche()
    {
        if (schedule_controll_2.solo_check == 1)
        {
            // Solo: the idol chosen for the current week.
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        else
        {
            // Group: a random list index from 0 to NumofIdols - 1, since the int overload excludes
            // its upper bound. The entry there is parsed as the event's idol number.
            int ran_int_p = Random.Range(0, NumofIdols);
            Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[ran_int_p]);
        }

        Event_controller.Veriaty_event = 1;

        // 이벤트 베리에이션&뜻압 추가
        if (schedule_controll_2.solo_check == 1)
        {
            // The counter key ends in the idol number for solo play and in the group number for
            // group play. Both counter keys read as 0 when they are not stored.
            int EventVera1 = PlayerPrefs.GetInt("EventVera_s" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1], 0);
            int EventVera1_back = PlayerPrefs.GetInt("EventVera_s_b" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1], 0);
            // The counter grows only while its companion key ending in _b reads 0, and it stops at
            // 100. For example, 99 becomes 100 and is saved, while 100 is left unchanged.
            if (EventVera1_back == 0)
            {
                if (EventVera1 < 100)
                {
                    EventVera1 += 1;
                    PlayerPrefs.SetInt("EventVera_s" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1], EventVera1);
                }

            }

        }
        else
        {
            int EventVera1 = PlayerPrefs.GetInt("EventVera" + IdolGroup.NowGroup_N, 0);
            int EventVera1_back = PlayerPrefs.GetInt("EventVera_b" + IdolGroup.NowGroup_N, 0);
            if (EventVera1_back == 0)
            {
                if (EventVera1 < 100)
                {
                    EventVera1 += 1;
                    PlayerPrefs.SetInt("EventVera" + IdolGroup.NowGroup_N, EventVera1);
                }

            }

        }

            // Re-read from PlayerPrefs rather than using the value loaded in Start, so the panel
            // choice follows whatever is stored at this moment.
            schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Week 5 opens SCHE_RESULT and any other week opens SCHE_NOTIFI. Both panels are parented
        // to Main_panel and copy local position and scale from the prefab.
        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = Resources.Load("Prefab/SCHE_RESULT") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("Prefab/SCHE_RESULT")) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            Main_controll._child2 = Resources.Load("Prefab/SCHE_NOTIFI") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("Prefab/SCHE_NOTIFI")) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }


    }

    public void jogong_go()
    {
        // Runs 2 s base after a great success, queued by paper_destory, and calls
        // schedule_controll_2.big_hit_N_B_jogong.
        schedule_controll_2.big_hit_N_B_jogong();
    }
}
