/*
 * Runs one festival schedule scene. At start it sizes the lineup from saved data (a single idol
 * when solo), lays idol instances out in two rows, and starts a chain of timed fan-spawning
 * stages, each placing fans on a lower row of `Down_fan`. The group's total rank decides how many
 * stages run, and all-member HP reaching zero cuts the chain short. The chain ends by scheduling
 * paper_destory, which switches idol animations, rolls the outcome from average passion and
 * reports it through the schedule classes. next_sche then opens the notification prefab, or the
 * result prefab in week 5. Every delay is scaled by (1 - speed_buff_f), so a buff of 0.5 halves
 * all timings.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the scene through Unity callbacks: Start schedules everything else by name with Invoke
/// and InvokeRepeating, so the method-name strings must match the method names exactly.
/// </summary>
public class pre_festival_m : MonoBehaviour
{

    /// <summary>
    /// Number of idols to show, from 1 to 10: 1 in solo mode, otherwise the saved group size;
    /// idol_spwan only handles values up to 10.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Counts calls to fan_position, including the one-in-five calls that spawn nothing. The stage
    /// thresholds (8, 15, 30, 40, 50, 60, 70) are cumulative over this count.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Set by the current spawn stage just before fan_position reads it: X is random in [-875, 875]
    /// and Y is the stage's row.
    /// </summary>
    public float randomX;
    public float randomY;

    /// <summary>
    /// Saved member count for the current group, read once in Start.
    /// </summary>
    int NumofIdols;
    /// <summary>
    /// Scratch value holding the idol number parsed for the instance currently being named.
    /// </summary>
    int IdolNumbers;
    // Use this for initialization
    void Start()
    {
        // The key includes the current group index, so each group keeps its own size.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        schedule_controll.buff_check();
        // With no HP buff bought, the bodyguard object is deactivated for this run.
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }
        // Adds to a running member total across schedule runs rather than replacing it.
        sche_result_controll.sche_member_N += member_N;
        // Reloaded from PlayerPrefs here because the week decides both the solo idol's name and
        // whether the HP bar is set up below.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        // Starts fan stage 1; the idol lineup itself is built 0.1 s later by idol_spwan.
        fan_Spwan_open();
        Invoke("idol_spwan", 0.1f);
        // The HP bar is only initialised on the first week's run.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    //  membe animation spwan

    public void idol_spwan()
    {

        // Centres the first row by total count. Slots alternate centre, left, right, so even
        // counts lean left: for 4 idols at -7, -228, 213 and -435 the mean is about -114, and
        // shifting the folder by 106 brings it near -8.
        if (member_N == 1 | member_N == 3 | member_N == 5)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(-0f, 201f, 0f);
        }
        if (member_N == 2 | member_N == 4)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106f, 201f, 0f);
        }
        // Second-row centring uses the same rule, with its own odd/even sets: 7 and 9 shift by
        // 106, while 6, 8 and 10 stay at 0.
        if (member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106f, 201f, 0f);
        }
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(-0f, 201f, 0f);
        }

        // Idols 6 to 10 use list entries 5 to 9 and go into Idol_folder_2 at y = -24. Each nested
        // level adds one more slot, alternating outward: -2, -190, 176, -373, 346.
        if (member_N >= 6)
        {
            // The loaded prefab is kept only to copy its local scale onto the new instance.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // IDolNumberslist must hold numeric strings; int.Parse throws on anything else, which
            // stops the rest of the lineup from being built.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            // SetParent keeps the world position by default, which changes local values, so
            // localPosition and localScale are set again afterwards.
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-2f, -24f, 0f);
            // Restores the prefab's own scale after reparenting, so the result does not depend on
            // the folder's scale.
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
        // Idols 1 to 5 use entries 0 to 4 and go into Idol_folder at y = -163, in the slots -7,
        // -228, 213, -435 and 438.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // In solo mode the single idol is named after this week's chosen idol: choice_N_Idol_N
            // is indexed by week minus one, so week 1 reads element 0.
            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                // The instance name carries the idol number after a slash, for example
                // "sche_idol_1/12" for idol 12.
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-7f, -163f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-228f, -163f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(213f, -163f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-435f, -163f, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(438f, -163f, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
    }
    //  membe animation spwan

    //  fan animation spwan

    public void fan_position()
    {
        // Random.Range with ints excludes the top value, so a is 0 to 4 and four calls in five
        // spawn a fan. fan_N still grows on the fifth.
        int a = Random.Range(0, 5);
        if (a != 0)
        {
            // The fan-type mix depends on rank. Below 500, color 0 to 6 picks fan_1 for 2 of 7
            // values and fan_2 for 5 of 7.
            if (schedule_controll.test_tatal_rank < 500)
            {
                int color = Random.Range(0, 7);

                if (color == 0 | color == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));

                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);

                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                if (color == 2 | color == 3 | color == 4 | color == 5 | color == 6)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2"));

                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);

                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
            // From 500 to 9999 the mix flips: fan_1 for 5 of 7 values, fan_2 for 2 of 7.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                int color = Random.Range(0, 7);

                if (color == 0 | color == 1 | color == 2 | color == 3 | color == 4)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));

                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);

                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                if (color == 5 | color == 6)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2"));

                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);

                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
            // From 10000 up, every spawned fan uses fan_1.
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));

                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);

                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
        // Incremented whether or not a fan appeared, so each stage lasts a fixed number of calls
        // rather than a fixed number of fans.
        fan_N++;
    }



    public void fan_Spwan_open()
    {
        // Stage 1 repeats on its own timer. With speed_buff_f 0.5 it first fires at 0.5 s and then
        // every 0.25 s. Later stages instead reschedule themselves with Invoke.
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }


    public void fan_Spawn_1()//fan_spawn_1
    {
        // randomX is rolled on every call, even when the call ends the stage and spawns nothing.
        randomX = Random.Range(-875f, 875f);
        // fan_N > 7 means 8 calls have run. Below rank 500 the show ends here, with the longest
        // wait before results (12 s unbuffed); otherwise stage 2 takes over.
        if (fan_N > 7)
        {
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 12f - 12f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            // Zero HP cancels every stage, whichever is running, and settles after 5 s (scaled).
            if (schedule_controll.AllMemberHP <= 0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                Invoke("paper_destory", 5f - 5f * schedule_controll.speed_buff_f);
            }
            else
            {
                // Stage 1 fans sit on the top row at y = -200; each later stage is 70 lower,
                // ending at -600 for stage 7.
                randomY = -200f;
                fan_position();
            }
        }
    }




    public void fan_Spawn_2()//fan_spawn_2
    {
        randomX = Random.Range(-875f, 875f);
        // Stage 2 runs until fan_N reaches 15. Ranks from 500 to 9999 stop here with a 9 s wait;
        // 10000 and above continue to stage 3.
        if (fan_N > 14)
        {
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 9f - 9f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                Invoke("paper_destory", 5f - 5f * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -270f;
                fan_position();
                // Reschedules itself only on a spawning call, so ending the stage needs no pending
                // call to cancel.
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
    }



    public void fan_Spawn_3()//fan_spawn_3
    {
        randomX = Random.Range(-875f, 875f);
        // Stage 3 ends at fan_N 30 with a 6 s wait for ranks below 100000, and moves on to stage 4
        // above that. It spawns every 0.4 s.
        if (fan_N > 29)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                Invoke("paper_destory", 5f - 5f * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -340f;
                fan_position();
                Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
    }



    public void fan_Spawn_4()//fan_spawn_4
    {
        randomX = Random.Range(-875f, 875f);
        // Stage 4 ends at fan_N 40 for ranks below one million, after 3 s; it spawns every 0.3 s.
        if (fan_N > 39)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("fan_Spawn_5", 0.3f - 0.3f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                Invoke("paper_destory", 5f - 5f * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -410f;
                fan_position();
                Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
            }
        }
    }



    public void fan_Spawn_5()//fan_spawn_5
    {
        randomX = Random.Range(-875f, 875f);
        // Stage 5 ends at fan_N 50 for ranks below ten million; it spawns every 0.2 s.
        if (fan_N > 49)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                Invoke("paper_destory", 5f - 5f * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -480f;
                fan_position();
                Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
    }



    public void fan_Spawn_6()//fan_spawn_6
    {
        randomX = Random.Range(-875f, 875f);
        // Stage 6 ends at fan_N 60 for ranks below one hundred million; it spawns every 0.1 s.
        if (fan_N > 59)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                Invoke("paper_destory", 5f - 5f * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -550f;
                fan_position();
                Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
    }



    public void fan_Spawn_7()//fan_spawn_7
    {
        CancelInvoke("fan_check");
        randomX = Random.Range(-875f, 875f);
        // Stage 7 is last and has no rank test: it always settles once fan_N passes 69, that is
        // after 70 calls in total.
        if (fan_N > 69)
        {
            CancelInvoke("fan_Spawn_7");

            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
        }
        else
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
                Invoke("paper_destory", 5f - 5f * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -600f;
                fan_position();
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
    }
    //  fan animation spwan

    public void paper_destory()
    {
        // Sets a shared flag on schedule_controll marking that settlement has begun.
        schedule_controll.paper_destory_int = 1;
        // Every idol in both rows switches to the sche_idol_6 animator before the outcome is
        // rolled.
        foreach (Transform target in GameObject.Find("Idol_folder").transform)
        {
            target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        foreach (Transform target in GameObject.Find("Idol_folder_2").transform)
        {
            target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        #region 정산
        // An immediate fail applies when this week's choice_N value is under 20 and all-member HP
        // is exactly zero. Otherwise the outcome is decided by average passion.
        if (schedule_controll.choice_N[schedule_controll.what_week_int-1] < 20 && schedule_controll.AllMemberHP == 0f)
        {
            // The suc_fail_N codes used here are 3 for fail, 2 for success and 1 for big hit. Each
            // is paired with the matching schedule_controll_2 result and money call.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            // Fans switch to the sche_fan_3 animator on fail and to sche_fan_1 on success or big
            // hit.
            foreach (Transform target in GameObject.Find("Down_fan").transform)
            {
                target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
        }
        else
        {
            // Passion of 80 or more: Random.Range(0, 10) above 2 gives success (7 chances in 10);
            // 0 to 2 gives a big hit (3 in 10).
            if (schedule_controll.sche_average_passion >= 80)
            {
                int winrate_f = Random.Range(0, 10);
                if (winrate_f > 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                    foreach (Transform target in GameObject.Find("Down_fan").transform)
                    {
                        target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }
                else
                {
                    sche_notifi_controll.suc_fail_N = 1;
                    schedule_controll_2.big_hit_N_B();
                    schedule_controll_2.earn_money_controll_great_suc();

                    foreach (Transform target in GameObject.Find("Down_fan").transform)
                    {
                        target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }
            }
            // Passion from 20 to 79: the same roll fails 7 times in 10 and succeeds 3 times in 10,
            // with no big hit possible.
            if (schedule_controll.sche_average_passion < 80 & schedule_controll.sche_average_passion >= 20)
            {
                int winrate_f = Random.Range(0, 10);
                if (winrate_f > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                    foreach (Transform target in GameObject.Find("Down_fan").transform)
                    {
                        target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                }
                else
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                    foreach (Transform target in GameObject.Find("Down_fan").transform)
                    {
                        target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }

            }
            // Passion below 20 always fails.
            if (schedule_controll.sche_average_passion < 20)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform target in GameObject.Find("Down_fan").transform)
                {
                    target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    target.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }

            // Both settlement paths move to next_sche after 7 s, scaled by the speed buff.
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
        }
        #endregion

    }

    public void next_sche()
    {
        // Both counters are stored per group and default to 0 when missing.
        int Eventfestival = PlayerPrefs.GetInt("Eventfestival"+IdolGroup.NowGroup_N, 0);
        int Eventfestival_b = PlayerPrefs.GetInt("Eventfestival_b" + IdolGroup.NowGroup_N, 0);
        // The festival counter only grows while the group's Eventfestival_b value is 0, and it
        // stops at 100: a stored 99 becomes 100, and 100 stays 100.
        if(Eventfestival_b == 0)
        {
            if (Eventfestival < 100)
            {
                Eventfestival++;
                PlayerPrefs.SetInt("Eventfestival"+IdolGroup.NowGroup_N, Eventfestival);
            }
        }
        // Re-read from PlayerPrefs so that a week changed by the settlement calls above decides
        // which prefab opens.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Week 5 opens the SCHE_RESULT prefab; any other week opens SCHE_NOTIFI. Both go under
        // Main_panel.
        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // The prefab's own local position and scale are copied because SetParent keeps the
            // world transform, not the prefab's local layout.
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
