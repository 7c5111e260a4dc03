/*
 * Runs one timed performance scene. Start reads the group size and spawns the idol figures in two
 * rows. It then starts a chain of fan spawners that add one fan per tick in rows lower down the
 * stage. The fan count and schedule_controll.test_tatal_rank decide how many rows appear before
 * paper_destory settles the outcome, and members' HP reaching zero cuts the show short. next_sche
 * then opens the notification or result panel. The scripts share state through static fields on
 * schedule_controll and schedule_controll_2, and Main_controll._child/_child2 are reused as
 * scratch for every Instantiate. Almost every delay is multiplied by (1 - speed_buff_f).
 */
using UnityEngine;

public class pre_F_countdown : MonoBehaviour
{
    /// <summary>
    /// Number of idol figures placed on stage: 1 in a solo schedule, otherwise the group size saved
    /// in PlayerPrefs. It picks the folder offsets and how many figures idol_spwan creates.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Running count of fans spawned, raised once per fan_position call. The fan_Spawn_N methods
    /// compare it with 7, 14, 21 … 49 to decide when a row is full.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Local position for the next fan. X is re-rolled in [-900, 1000) on every spawner tick, and Y
    /// is fixed per row by the spawner that is running.
    /// </summary>
    public float randomX, randomY;
    /// <summary>
    /// NumofIdols is the group size read in Start and reused by next_sche. IdolNumbers is scratch
    /// holding the last idol id parsed from schedule_controll.IDolNumberslist.
    /// </summary>
    private int NumofIdols, IdolNumbers;

    /// <summary>
    /// The order matters: member_N must be set before idol_spwan runs 0.1 s later, and
    /// fan_Spwan_open starts the fan chain at once. If the PlayerPrefs key is missing, GetInt
    /// returns 0, so a non-solo schedule gets member_N 0 and no idols are spawned.
    /// </summary>
    private void Start()
    {
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        schedule_controll.buff_check();

        // With no HP buff bought, the bodyguard object is disabled for this scene.
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N); 
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }
        
        // Adds to a running total on sche_result_controll instead of overwriting it, so every
        // schedule played adds its member count.
        sche_result_controll.sche_member_N += member_N;
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        fan_Spwan_open();

        Invoke("idol_spwan", 0.1f);

        // Polls fan_check repeatedly. With speed_buff_f 0.5 it first fires after 2.5 s (5 − 2.5)
        // and then every 0.05 s.
        InvokeRepeating("fan_check", 5 - 5 * schedule_controll.speed_buff_f, 0.1f - 0.1f * schedule_controll.speed_buff_f);

        // Only in week 1 does this scene ask the schedule object to set up its HP bar.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    /// <summary>
    /// Places up to ten figures in two rows. Entries 0–4 of IDolNumberslist go to Idol_folder at y
    /// −172, and entries 5–9 go to Idol_folder_2 at y 151. Each figure is named
    /// "sche_idol_1/&lt;id&gt;". The x slots fan out from the centre: the front row uses −5, −214,
    /// 202, −410, 410, and the back row uses −5, −232, 232, −464, 464. Each IDolNumberslist entry
    /// used must parse as an int, or int.Parse throws.
    /// </summary>
    public void idol_spwan()
    {
        // Shifts a folder sideways by 106 when its row holds an even count, so the row stays
        // centred. No branch here moves Idol_folder when member_N ≥ 6, and no branch matches
        // member_N 0 or above 10.
        if (member_N == 1 | member_N == 3 | member_N == 5)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition
                = new Vector3(0, 201, 0);
        }
        if (member_N == 2 | member_N == 4)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition
                = new Vector3(106, 201, 0);
        }
        if (member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition
                = new Vector3(106, 201, 0);
        }
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition
                = new Vector3(0, 201, 0);
        }

        // The back-row figures 8–10 are created before figures 6–7. Each gets a fixed slot, so
        // creation order does not affect the layout.
        if (member_N >= 8)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));           
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(232, 151, 0);
            // SetParent keeps the world transform and so changes localScale. Copying the prefab's
            // own localScale back gives every figure its authored size.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 9)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-232 - 232, 151, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 10)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    // (232 − 19) + (232 + 19) = 464, the right-hand mirror of the −464 slot used
                    // for the ninth figure.
                    Main_controll._child.transform.localPosition = new Vector3((232 - 19) + (232 + 19), 151, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
        }

        if (member_N >= 6)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-5, 151, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-232, 151, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }

        // The front row is nested like the back row. For example, member_N 3 creates ids from
        // entries 0, 1 and 2 at x −5, −214 and 202.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // A solo figure takes its id from the idol chosen for this week,
            // choice_N_Idol_N[what_week_int − 1], not from the group list.
            if(schedule_controll_2.solo_check == 1)
            {                
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
            
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-5, -172, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-214, -172, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(202, -172, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-410, -172, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(410, -172, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Spawns one fan under Down_fan at (randomX, randomY). The prefab odds depend on the rank
    /// tier. Below 500, Range(0, 7) gives 0–6, so sche_fan_1_1 comes up 2 in 7 and sche_fan_2_1 5
    /// in 7. From 500 to 9999 the odds flip to 5 in 7 and 2 in 7. From 10000 up, only sche_fan_1_1
    /// is used.
    /// </summary>
    public void fan_position()
    {
        if (schedule_controll.test_tatal_rank < 500)
        {
            // This fan_N is a block-local random pick, separate from the field. Only the increment
            // at the end touches the field.
            int fan_N = Random.Range(0, 7);
            if (fan_N == 0 | fan_N == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            if (fan_N == 2 | fan_N == 3 | fan_N == 4 | fan_N == 5 | fan_N == 6)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2_1"));
                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }

        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            int fan_N = Random.Range(0, 7);
            if (fan_N == 0 | fan_N == 1 | fan_N == 2 | fan_N == 3 | fan_N == 4)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            if (fan_N == 5 | fan_N == 6)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2_1"));
                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
        if (10000 <= schedule_controll.test_tatal_rank)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        // The field counter rises once per call, and the spawners compare it against their row
        // limits.
        fan_N++;
    }

    /// <summary>
    /// Starts the first row as a repeating invoke. With speed_buff_f 0.2, the first tick is at 0.8
    /// s and then one comes every 0.4 s.
    /// </summary>
    public void fan_Spwan_open()
    {
        InvokeRepeating("fan_Spawn_1", 1 - 1 * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }
    /// <summary>
    /// Row 1 spawns while fan_N is 0–7, which is 8 fans at y −340. The tick that sees fan_N 8
    /// spawns nothing and instead ends the show or hands over to row 2.
    /// </summary>
    public void fan_Spawn_1()
    {
        randomX = Random.Range(-900f, 1000f);
        // Ranks below 500 stop after one row and settle the result 12 × (1 − speed_buff_f) s
        // later. Higher ranks chain into fan_Spawn_2.
        if (fan_N > 7)
        {
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 12 - 12 * schedule_controll.speed_buff_f);
            }
            if (500 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            // When members' HP is used up, every spawner and fan_check is cancelled. The result is
            // then settled after a flat 1 s that the speed buff does not shorten.
            if (schedule_controll.AllMemberHP <= 0)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1);
            }
            else
            {
                randomY = -340;
                fan_position();         
            }
        }
    }
    /// <summary>
    /// This and the later rows re-arm themselves with Invoke after each spawn instead of using
    /// InvokeRepeating. Cancelling the running method stops the chain. Row 2 spawns while fan_N is
    /// 8–14, which is 7 fans at y −380.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = Random.Range(-900f, 1000f);
        // Rank 500–9999 ends here with a 9 s (scaled) wait before the result. Rank 10000 and up
        // continues to row 3.
        if (fan_N > 14)
        {
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 9 - 9 * schedule_controll.speed_buff_f);
            }
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1);
            }
            else
            {
                randomY = -380;
                fan_position();
                // Re-arms itself every 0.5 × (1 − speed_buff_f) s, the same pace as row 1.
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
    }
    /// <summary>
    /// Row 3 spawns for fan_N 15–21 at y −420, every 0.4 s (scaled). Below rank 100000 it ends with
    /// a 6 s wait, otherwise row 4 follows.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 21)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6 - 6 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1);
            }
            else
            {
                randomY = -420;
                fan_position();
                Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }

        }
    }
    /// <summary>
    /// Row 4 spawns for fan_N 22–28 at y −460, every 0.3 s (scaled). Below rank 1000000 it ends
    /// with a 3 s wait, otherwise row 5 follows.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 28)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("fan_Spawn_5", 0.3f - 0.3f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1);
            }
            else
            {
                randomY = -460;
                fan_position();
                Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
            }

        }
    }
    /// <summary>
    /// Row 5 spawns for fan_N 29–35 at y −500, every 0.2 s (scaled). Below rank 10000000 it ends
    /// with a 3 s wait, otherwise row 6 follows.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1);
            }
            else
            {
                randomY = -500;
                fan_position();
                Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
    }

    /// <summary>
    /// Row 6 spawns for fan_N 36–42 at y −540, every 0.1 s (scaled). Below rank 100000000 it ends
    /// with a 3 s wait, otherwise row 7 follows.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 42)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1);
            }
            else
            {
                randomY = -540;
                fan_position();
                Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }

        }
    }
    /// <summary>
    /// The last row spawns for fan_N 43–49 at y −580. The show ends after at most 50 fans with a 3
    /// s (scaled) wait, whatever the rank.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = Random.Range(-900f, 1000f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
        }
        else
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
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1);
            }
            else
            {
                randomY = -580;
                fan_position();
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }

        }
    }

    /// <summary>
    /// Settles the schedule's outcome. It writes the outcome code to
    /// sche_notifi_controll.suc_fail_N (1 big success, 2 success, 3 fail) and calls the matching
    /// schedule_controll_2 reward methods. It also swaps every fan's animator to sche_fan_1
    /// (pleased) or sche_fan_3 (failed), then queues next_sche.
    /// </summary>
    public void paper_destory()
    {
        // Raises a shared flag that other schedule scripts can read to know the show has ended.
        schedule_controll.paper_destory_int = 1;
        {
            // Every idol figure in both rows switches to the sche_idol_6 animation, whatever the
            // outcome.
            foreach (Transform child in GameObject.Find("Idol_folder").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
            }
            foreach (Transform child in GameObject.Find("Idol_folder_2").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
            }
        }
        // A forced fail needs both conditions: this week's choice_N value is below 20 and members'
        // HP is used up. If HP ran out but the choice value is 20 or more, the passion rolls below
        // decide instead. The early return keeps the final next_sche from being queued twice.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20 && schedule_controll.AllMemberHP <= 0)
        {
            sche_notifi_controll.suc_fail_N = 3;  //fail
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform child in GameObject.Find("Down_fan").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
            return;
        }
        else if (schedule_controll.sche_average_passion >= 80)
        {
            // Range(0, 10) gives 0–9. Values 3–9 (7 in 10) give a plain success and 0–2 (3 in 10)
            // a big success.
            int i_rand = Random.Range(0, 10);
            if (i_rand > 2)
            {
                //success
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
                //Big Success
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
        else if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
        {
            // With passion from 20 up to 80, values 3–9 fail (7 in 10) and 0–2 succeed (3 in 10).
            // No big success is possible outside the passion ≥ 80 branch.
            int i_rand = Random.Range(0, 10);
            if (i_rand > 2)
            {
                // fail
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform child in GameObject.Find("Down_fan").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
            else
            {
                //success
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
        else if (schedule_controll.sche_average_passion < 20)
        {
            // With passion below 20: 30% success, 70% fail.
            int i_rand = Random.Range(0, 10);
            if (i_rand <= 2)
            {
                //success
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
                // fail
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform child in GameObject.Find("Down_fan").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
        }
        // Shows the result for 7 × (1 − speed_buff_f) s before the next panel opens, the same
        // delay as the forced-fail path.
        Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Picks the idol for the follow-up event and sets Event_controller.Fcountdown_event. It then
    /// opens SCHE_RESULT under Main_panel when the week counter is 5, and SCHE_NOTIFI for any other
    /// week.
    /// </summary>
    public void next_sche()
    {
        if (schedule_controll_2.solo_check == 1)
        {
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        else
        {
            // Range with int bounds excludes the maximum, so the index runs from 0 to NumofIdols −
            // 1 and stays within the members placed by idol_spwan.
            int i_rand = Random.Range(0, NumofIdols);
            Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[i_rand]);
        }
        Event_controller.Fcountdown_event = 1;
        // The week is re-read from PlayerPrefs here instead of reusing the value from Start, so
        // whatever is saved at this moment decides which panel opens.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // Both panels keep the prefab's own local position and scale after being parented,
            // matching how the figures and fans are placed.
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
