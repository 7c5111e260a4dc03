/*
 * Runs one photo-shoot schedule scene: Start sizes the shoot from the saved group, places idol
 * sprites, and starts a chain of timed fan-spawn stages. Stage 1 runs on InvokeRepeating; each
 * later stage reschedules itself with Invoke, and a stage hands over to the next only when
 * test_tatal_rank reaches its threshold. Every spawn goes through fan_position, which raises
 * fan_N, and fan_N decides when a stage ends. When the stages end or HP runs out, paper_destory
 * picks the outcome, and next_sche opens the next screen after a delay. All delays shrink by the
 * factor (1 - speed_buff_f), and the spawned objects share the static Main_controll._child and
 * _child2 slots.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pre_drama_shooting : MonoBehaviour {
    
    /// <summary>
    /// Number of idol sprites to place, set in Start: 1 for a solo shoot, otherwise the group size
    /// read from PlayerPrefs.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Running count of fan_position calls across all stages; stage k ends once it exceeds 7k, so
    /// it is never reset between stages.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Each stage sets this to a fresh value in [-690, 730) and sets randomY to its own fixed row,
    /// from -300 in stage 1 down to -700 in stage 7.
    /// </summary>
    public float randomX;
    public float randomY;
    /// <summary>
    /// Objects hidden in Start and shown together only on the great-success outcome in
    /// paper_destory.
    /// </summary>
    public GameObject[] jogong;

    /// <summary>
    /// Group size loaded in Start; next_sche also uses it as the exclusive upper bound when it
    /// picks a random member index.
    /// </summary>
    private int NumofIdols;
    /// <summary>
    /// Scratch value holding the idol number parsed for the sprite being spawned; it is used only
    /// to build that sprite's name.
    /// </summary>
    private int IdolNumbers;

    // Use this for initialization
    void Start () {
        // The key is the group number appended to "NumofIdols_". For example, group 2 reads
        // "NumofIdols_2", and a missing key gives 0.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        // Runs before BUFF_HP is tested below and before fan_Spwan_open reads speed_buff_f.
        schedule_controll.buff_check();

        // The bodyguard object stays visible only when the HP buff is non-zero.
        if(shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }
        
        // Hidden at the start so they can appear only on the great-success result.
        for (int i=0; i<jogong.Length; i++)
        {
            jogong[i].SetActive(false);
        }
        

        // A solo shoot places exactly one sprite; a group shoot places one per member.
        if (schedule_controll_2.solo_check == 1) //1인촬영
        {
            member_N = 1;
        }

        else //단체촬영
        {
            member_N = NumofIdols;
        }

        // Adds this shoot's head count to the shared static total.
        sche_result_controll.sche_member_N += member_N;

        
        
        // Reloaded from PlayerPrefs because the week index is used below and as a 1-based index
        // into choice_N by every spawn stage and by paper_destory.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        fan_Spwan_open();
        // Sprites are placed 0.1 s after Start. The first fan spawn waits 1 s scaled by the speed
        // buff, so with no buff the idols are placed first.
        Invoke("idol_spwan", 0.1f);
        
        
        // The HP bar is set up only in the first week, through the existing SCHEDULE(Clone)
        // object.
        if(schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
        
    }
    /// <summary>
    /// First shifts the folder that holds the row for this member count, then instantiates one
    /// sche_idol_1 prefab per member. Each sprite is named "sche_idol_1/&lt;idol number&gt;".
    /// Members 1–3 go in Idol_folder, 4–6 in Idol_folder_2 and 7–10 in Idol_folder_3, each at a
    /// fixed local position. Counts above 10 still place only ten sprites, and a count of 0 places
    /// none.
    /// </summary>
    public void idol_spwan()
    {
        // Folder offsets depend on the member count. For example, 2 members moves Idol_folder to
        // (201, 201) and 5 moves Idol_folder_2 to (12, 201). Counts without a case leave the
        // folder where it is.
        if (member_N == 1|member_N==3)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);
        }
        if (member_N ==2)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(201, 201, 0);
        }
        if (member_N== 4 || member_N == 6)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(-72, 201, 0);
        }
        if (member_N== 5)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(12, 201, 0);
        }
        if (member_N == 7 || member_N == 9)
        {
            GameObject.Find("Idol_folder_3").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);
        }
        if (member_N == 8 || member_N == 10)
        {
            GameObject.Find("Idol_folder_3").GetComponent<Transform>().localPosition = new Vector3(205, 201, 0);
        }

        // Members 6 to 10 are spawned first, as list indices 5 to 9. Each nested check adds one
        // more sprite, so member_N = 8 spawns indices 5, 6 and 7 here.
        if (member_N >= 6)
        {
            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
            // IDolNumberslist holds strings; int.Parse turns entry 5 into the number used in the
            // sprite name.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(216, -262, 0);
            // SetParent keeps the world transform by default, which changes localScale. Copying
            // the prefab's localScale restores its designed size under the new parent.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 7)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_3").transform);
                Main_controll._child.transform.localPosition = new Vector3(-164, 90, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 8)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_3").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-386, 91, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                        Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_3").transform);
                        Main_controll._child.transform.localPosition = new Vector3(52, 91, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 10)
                        {
                            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_3").transform);
                            Main_controll._child.transform.localPosition = new Vector3(-597, 91, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
        // Members 1 to 5, list indices 0 to 4, are spawned next with the same nested pattern.
        if (member_N >= 1)
        {
            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;

            // In a solo shoot the single sprite takes this week's chosen idol instead of the first
            // list entry.
            if (schedule_controll_2.solo_check == 1)
            {
                // choice_N_Idol_N is indexed by week minus one, so week 1 reads element 0.
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }

            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-163, -65, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 2)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-364, -65, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 3)
                {
                    Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(43, -65, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 4)
                    {
                        Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                        Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(13, -263, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 5)
                        {
                            Main_controll._child2 = Resources.Load("schedule/prefab/sche_idol_1") as GameObject;
                            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(-178, -262, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Counts one fan step and sometimes drops a chat bubble. Random.Range(0, 5) is non-zero 4
    /// times in 5 and Random.Range(0, 3) is 0 one time in 3, so a bubble appears on about 4/15 of
    /// calls. fan_N rises on every call either way.
    /// </summary>
    public void fan_position()
    {
        
        int a = Random.Range(0, 5);

        if (a != 0)
        {
            int b = Random.Range(0, 3);

            // The bubble's local position inside chat_folder comes from these integer draws, not
            // from randomX and randomY.
            int c = Random.Range(-759, 759);
            int d = Random.Range(529, -370);

            if (b == 0)
            {
                Main_controll._child2 = Resources.Load("schedule/prefab/chat") as GameObject;
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/chat")) as GameObject;
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(c, d, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
        
        // Incremented whether or not a bubble was spawned, so stage lengths depend on calls made,
        // not on bubbles shown.
        fan_N++;
    }

    public void fan_Spwan_open()
    {
        // The first call comes after 1 s and later calls every 0.5 s, both scaled by (1 -
        // speed_buff_f). With speed_buff_f = 0.2, the first call comes at 0.8 s and repeats every
        // 0.4 s.
        InvokeRepeating("fan_Spawn_1", 1f-(1f* schedule_controll.speed_buff_f), 0.5f - (0.5f * schedule_controll.speed_buff_f));
    }

    //단원1 촬영 박스 스폰
    public void fan_Spawn_1()
    {
        // Stage 1, driven by the InvokeRepeating set in fan_Spwan_open, so its spawn branch does
        // not reschedule itself.
        randomX = Random.Range(-690f, 730f);

        // fan_N starts at 0, so this stage spawns 8 times (fan_N 0 to 7). The ninth call sees 8 >
        // 7 and ends the stage.
        if (fan_N > 7)
        {
            // A rank below 500 ends the shoot here: the repeat is stopped and the result comes
            // after 6 s scaled by the buff.
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 6f - (6f *schedule_controll.speed_buff_f));
            }

            // A rank of 500 or more goes on to stage 2 after 0.5 s scaled.
            if(schedule_controll.test_tatal_rank >=500 )
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));
            }
            
        }

        else
        {
            // Schedules with choice_N under 20 test the whole group's HP; 20 and above test only
            // the solo idol's HP at i_solo. The two conditions are complementary, so exactly one
            // branch runs.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                // With HP gone, every stage is cancelled by name so no pending spawn survives, and
                // the result follows after an unscaled 1 s.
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
                    randomY = -300f;
                    fan_position();
                }
            }
            // Same step as above for the solo-HP case.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if ( schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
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

    //단원2 촬영 박스 스폰
    public void fan_Spawn_2()
    {
        // Stage 2 reschedules itself after each spawn instead of repeating; the stage-1 repeat was
        // already cancelled on handover.
        randomX = Random.Range(-690f, 730f);

        // fan_N arrives at 8, so this stage spawns 7 times (fan_N 8 to 14) before ending at 15.
        if (fan_N > 14)
        {
            // The rank windows are half-open: [500, 10000) finishes here, and 10000 or more moves
            // on to stage 3.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank< 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 6f- (6f * schedule_controll.speed_buff_f));
            }

            if (schedule_controll.test_tatal_rank >= 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("fan_Spawn_3", 0.5f-(0.5f* schedule_controll.speed_buff_f));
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
                    // Self-rescheduling keeps exactly one pending fan_Spawn_2 call at a time,
                    // every 0.5 s scaled.
                    Invoke("fan_Spawn_2", 0.5f-(0.5f* schedule_controll.speed_buff_f));
                }
            }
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
                    randomY = -370f;
                    fan_position();
                    Invoke("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));
                }
            }
        }

            
    }

    public void fan_Spawn_3()
    {
        randomX = Random.Range(-690f, 730f);

        // Ends after fan_N passes 21, so this stage also spawns 7 times. Its interval drops to 0.4
        // s scaled.
        if (fan_N > 21)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f-(6f* schedule_controll.speed_buff_f));
            }

            if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                // Rank 100000 or more hands over to stage 4; [10000, 100000) finishes after 6 s
                // scaled.
                Invoke("fan_Spawn_4", 0.4f- (0.4f * schedule_controll.speed_buff_f));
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
                    Invoke("fan_Spawn_3", 0.4f - (0.4f * schedule_controll.speed_buff_f));
                }
            }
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
                    randomY = -440f;
                    fan_position();
                    Invoke("fan_Spawn_3", 0.4f - (0.4f * schedule_controll.speed_buff_f));
                }
            }
        }

            
    }

    /// <summary>
    /// Stage 4 spawns while fan_N is 22 to 28, every 0.3 s scaled, and drops the row to randomY =
    /// -510.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = Random.Range(-690f, 730f);

        if (fan_N > 28)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // From this stage on, a finishing rank shows the result after 3 s scaled instead
                // of 6 s.
                Invoke("paper_destory", 3f- (3f * schedule_controll.speed_buff_f));
            }

            if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // Rank 1000000 or more hands over to stage 5.
                Invoke("fan_Spawn_5", 0.3f- (0.3f * schedule_controll.speed_buff_f));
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
                    Invoke("fan_Spawn_4", 0.3f- (0.3f * schedule_controll.speed_buff_f));
                }
            }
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
                    randomY = -510f;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f - (0.3f * schedule_controll.speed_buff_f));
                }
            }
        }

            
    }

    /// <summary>
    /// Stage 5 spawns while fan_N is 29 to 35, every 0.2 s scaled.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = Random.Range(-690f, 730f);

        // [1000000, 10000000) finishes here; 10000000 or more goes on to stage 6.
        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f- (3f * schedule_controll.speed_buff_f));
            }

            if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f- (0.2f * schedule_controll.speed_buff_f));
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
                    Invoke("fan_Spawn_5", 0.2f - (0.2f * schedule_controll.speed_buff_f));
                }
            }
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
                    randomY = -580f;
                    fan_position();
                    Invoke("fan_Spawn_5", 0.2f - (0.2f * schedule_controll.speed_buff_f));
                }
            }
        }

            
    }

    /// <summary>
    /// Stage 6 spawns while fan_N is 36 to 42, every 0.1 s scaled.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = Random.Range(-690f, 730f);

        if (fan_N > 42)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f- (3f * schedule_controll.speed_buff_f));
            }

            if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                // Rank 100000000 or more reaches the last stage.
                Invoke("fan_Spawn_7", 0.1f- (0.1f * schedule_controll.speed_buff_f));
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
                    Invoke("fan_Spawn_6", 0.1f - (0.1f * schedule_controll.speed_buff_f));
                }
            }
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
                    randomY = -650f;
                    fan_position();
                    Invoke("fan_Spawn_6", 0.1f - (0.1f * schedule_controll.speed_buff_f));
                }
            }
        }

            
    }

    /// <summary>
    /// Last stage: it spawns while fan_N is 43 to 49 and always finishes once fan_N passes 49, with
    /// no rank check, so fan_position runs at most 50 times per shoot.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = Random.Range(-690f, 730f);

        // Only its own self-invoke is pending here, so cancelling fan_Spawn_7 alone is enough
        // before the result.
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f- (3f * schedule_controll.speed_buff_f));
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
                    Invoke("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f));
                }
            }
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
                    randomY = -700f;
                    fan_position();
                    Invoke("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f));
                }
            }
        }
            
    }

    /// <summary>
    /// Decides the shoot's result. It switches every idol sprite to the sche_idol_6 animation, then
    /// picks a result code in sche_notifi_controll.suc_fail_N (1 great success, 2 success, 3 fail),
    /// calls the matching earnings routine, and sets the fan animation on main_team's children. It
    /// then schedules next_sche after 7 s scaled.
    /// </summary>
    public void paper_destory()
    {
        // Sets the shared flag before anything else in the result step.
        schedule_controll.paper_destory_int = 1;
        
        // Swaps the controller on each spawned sprite in all three folders; every child must carry
        // an Animator component.
        foreach (Transform transform in GameObject.Find("Idol_folder").transform)
        {
            transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        foreach (Transform transform in GameObject.Find("Idol_folder_2").transform)
        {
            transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        foreach (Transform transform in GameObject.Find("Idol_folder_3").transform)
        {
            transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        // HP is checked first with the same choice_N split as the spawn stages, so running out of
        // HP is a fail whatever the passion.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20 && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform transform in GameObject.Find("main_team").transform)
            {
                transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7f - (7f * schedule_controll.speed_buff_f));
        }

        else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20 && schedule_controll.AllMemberHP <= 0)
        {
            // Group-HP fail case, handled the same way as the solo-HP fail above.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform transform in GameObject.Find("main_team").transform)
            {
                transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7f - (7f * schedule_controll.speed_buff_f));
        }

        else
        {
            // With passion 80 or more, Random.Range(0, 10) yields 3 to 9 seven times in ten
            // (success) and 0 to 2 three times in ten (great success).
            if (schedule_controll.sche_average_passion >= 80)
            {
                int fft = UnityEngine.Random.Range(0, 10);

                // The success path falls through to the shared next_sche Invoke at the end of this
                // block.
                if (fft > 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                    foreach (Transform transform in GameObject.Find("main_team").transform)
                    {
                        transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");

                    }
                }

                else
                {
                    // Great success shows the hidden jogong objects and triggers jogong_go after 3
                    // s scaled.
                    for (int i = 0; i < jogong.Length; i++)
                    {
                        jogong[i].SetActive(true);
                    }

                    sche_notifi_controll.suc_fail_N = 1;
                    schedule_controll_2.earn_money_controll_great_suc();
                    Invoke("jogong_go", 3f - (3f * schedule_controll.speed_buff_f));
                    foreach (Transform transform in GameObject.Find("main_team").transform)
                    {
                        transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");

                    }
                    Invoke("next_sche", 7f - (7f * schedule_controll.speed_buff_f));
                    // Returns because next_sche was just scheduled; without it the Invoke at the
                    // end of this block would schedule it a second time.
                    return;
                }
            }


            // Passion from 20 up to 79 reverses the odds: 7 in 10 fail and 3 in 10 succeed.
            if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
            {
                int fft = UnityEngine.Random.Range(0, 10);

                if (fft > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                    foreach (Transform transform in GameObject.Find("main_team").transform)
                    {
                        transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                }

                else
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                    foreach (Transform transform in GameObject.Find("main_team").transform)
                    {
                        transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");

                    }
                }

            }

            // Passion under 20 always fails. The three passion ranges do not overlap, so only one
            // of them runs.
            if (schedule_controll.sche_average_passion < 20)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform transform in GameObject.Find("main_team").transform)
                {
                    transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }

            // One next_sche call for every result except great success, which already returned.
            Invoke("next_sche", 7f - (7f * schedule_controll.speed_buff_f));
        }

    }

    /// <summary>
    /// Picks the idol for the follow-up event, then flags a shooting event. It opens SCHE_RESULT
    /// under Main_panel when the saved week is 5, and SCHE_NOTIFI otherwise.
    /// </summary>
    public void next_sche()
    {
        // A solo shoot uses this week's chosen idol; a group shoot uses a random member.
        if (schedule_controll_2.solo_check == 1)
        {
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        else
        {
            // Random.Range with int arguments excludes the upper bound, so a group of 4 draws
            // index 0 to 3 from IDolNumberslist.
            int randnum = UnityEngine.Random.Range(0, NumofIdols);
            Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[randnum]);
        }

        // Static flag picked up by Event_controller, set before the next panel is created.
        Event_controller.Shooting_event = 1;

        // Read again from PlayerPrefs so the week-5 test uses the saved value.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        

        if (schedule_controll.what_week_int == 5)
        {

            Main_controll._child2 = Resources.Load("Prefab/SCHE_RESULT") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("Prefab/SCHE_RESULT")) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // Both panels copy the prefab's local position and scale after SetParent, which would
            // otherwise keep the world transform.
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

    /// <summary>
    /// Delayed step for the great-success outcome, scheduled 3 s (scaled) after the jogong objects
    /// are shown.
    /// </summary>
    public void jogong_go()
    {
        schedule_controll_2.big_hit_N_B_jogong();
    }

   
}
