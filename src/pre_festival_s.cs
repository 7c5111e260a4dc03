/*
 * Runs one festival performance on a schedule screen: it places idol figures in two rows, spawns
 * waves of fans, then picks a result. Start reads saved and shared schedule state and sizes the
 * cast from it. It starts a fan-spawning chain and places the idols shortly after. The chain runs
 * through fan_Spawn_1 to fan_Spawn_7, and each stage adds rows of fans until a count is reached;
 * the total rank decides whether the next stage starts or paper_destory ends the show.
 * paper_destory rolls success or failure from HP and passion, sets the idol and fan animations,
 * and hands off to next_sche, which opens either the weekly notice or the final result prefab.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class pre_festival_s : MonoBehaviour
{
    /// <summary>
    /// Number of idols placed on stage: 1 for a solo schedule, otherwise the group's saved idol
    /// count. idol_spwan fills the front row with up to 5 and the back row with the next 5.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Counts calls to fan_position, including calls that spawned nothing. The spawn stages compare
    /// it against 7, 14, 21 and so on to decide when a stage ends.
    /// </summary>
    public int fan_N;

    /// <summary>
    /// Spawn coordinates for the next fan. Each fan_Spawn method sets them just before calling
    /// fan_position, which reads them. Each stage uses its own fixed Y, so later stages form lower
    /// rows.
    /// </summary>
    public float randomX;
    public float randomY;

    private int NumofIdols;

    /// <summary>
    /// Scratch value holding the parsed idol number that is put into each spawned idol's object
    /// name.
    /// </summary>
    private int IdolNumbers;
    // Use this for initialization
    void Start()
    {
        // The key is built from the current group number, so each group keeps its own idol count.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();

        // Called before the BUFF_HP check below, which reads a value this call may update.
        schedule_controll.buff_check();

        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }
        // In a solo schedule, only one idol performs, whatever the group size.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }
        // Adds to a running total instead of replacing it, so each performance in the schedule
        // adds its own cast size.
        sche_result_controll.sche_member_N += member_N;
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Fans start on their own timer. The idols appear 0.1 s later through Invoke, so the two
        // sequences run independently.
        fan_Spwan_open();
        // Invoke finds the method by its string name, so renaming idol_spwan without updating this
        // string makes the call do nothing.
        Invoke("idol_spwan", 0.1f);
        if (schedule_controll.what_week_int == 1)
        {
            // Only the first week's performance sets up the HP bar on the schedule object.
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    /// <summary>
    /// Places member_N idol prefabs. Slots 1 to 5 go into Idol_folder at y -114, and slots 6 to 10
    /// go into Idol_folder_2 at y 9. Slot X positions alternate around the centre: -7, then left,
    /// then right, then further left and further right. The folders are shifted so the row is
    /// centred. For example, with member_N 7, the front row holds 5 (folder at x 0) and the back
    /// row holds 2 at -7 and -190 (folder at x 106). A count of 0 or less places nothing, and a
    /// count above 10 places 10 without moving either folder.
    /// </summary>
    public void idol_spwan()
    {
        // An odd number of idols in the front row is already centred on the -7 slot, so the folder
        // stays at x 0. For counts above 5, this method does not move Idol_folder.
        if(member_N == 1|member_N == 3 | member_N == 5)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);
        }
        if (member_N == 2 | member_N == 4)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);
        }
        // The back row holds member_N - 5 idols. At 7 and 9 that is 2 and 4, an even count, so the
        // row is shifted by 106 like the front row at 2 and 4.
        if (member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);
        }
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);
        }

        // The back row is built first. Each deeper nested block adds one more idol only when
        // member_N reaches that count, so slot i uses IDolNumberslist[i-1].
        if (member_N >= 6)
        {
            // _child2 holds the uninstantiated prefab only so its localScale can be copied after
            // reparenting. SetParent keeps world scale, so the copy restores the prefab's own
            // local scale under the new parent.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
            // int.Parse throws a FormatException if the list entry is not an integer string, which
            // would stop the rest of the placement.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            // The idol number is put into the object name after a slash, so other code can tell
            // which idol each figure shows.
            Main_controll._child.name = "sche_idol_1/"+IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-7, 9, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-190, 9, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(176, 9, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-373, 9, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(346, 9, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
        // The front row starts here. Its first slot takes its name from a different source in solo
        // mode than in group mode.
        if (member_N >= 1)
        {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
            if (schedule_controll_2.solo_check == 1)
            {
                // Solo mode uses the idol chosen for the current week. The array index is week
                // minus 1, so week 1 reads entry 0.
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int-1];
            }
            else
            {
                // In group mode, the first slot takes entry 0 of the idol list, and the following
                // slots take entries 1 to 4 in order.
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-7, -114, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-219, -114, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(204, -114, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-430, -114, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_idol_1")) as GameObject;
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(415, -114, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Adds at most one fan at (randomX, randomY) under Down_fan and always increments fan_N.
    /// Roughly 1 call in 5 leaves the slot empty. Otherwise, the fan type is weighted by
    /// test_tatal_rank: below 500, sche_fan_1 2/7 and sche_fan_2 5/7; from 500 to 9999, sche_fan_1
    /// 5/7 and sche_fan_2 2/7; from 10000 up, always sche_fan_1.
    /// </summary>
    public void fan_position()
    {
        // Integer Random.Range excludes its upper bound, so this gives 0 to 4 and a == 0 has a
        // 1-in-5 chance.
        int a = UnityEngine.Random.Range(0,5);
        if (a == 0)
        {

        }
        else
        {
            if (schedule_controll.test_tatal_rank < 500)
            {
                // Values 0 to 6 give seven equal outcomes. The two if blocks below split them 2
                // and 5.
                int b = UnityEngine.Random.Range(0, 7);
                if (b == 0 | b == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_fan_1")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                if (b == 2 | b == 3 | b == 4 | b == 5 | b == 6)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_fan_2")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
            // The three rank bands are written as separate ifs. Because their ranges do not
            // overlap, at most one of them runs.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                int c = UnityEngine.Random.Range(0, 7);
                if (c == 0 | c == 1 | c == 2 | c == 3 | c == 4)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_fan_1")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                if (c == 5 | c == 6)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
                    Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_fan_2")) as GameObject;
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                Main_controll._child = Instantiate(Resources.Load("schedule/prefab/sche_fan_1")) as GameObject;
                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
        // The count goes up even when no fan was spawned, so each stage ends after a fixed number
        // of calls, not a fixed number of visible fans.
        fan_N++;
    }
    /// <summary>
    /// Starts stage 1 with InvokeRepeating. Stages 2 to 7 instead reschedule themselves with single
    /// Invoke calls. Every delay in the chain is scaled by 1 - speed_buff_f. For example, with
    /// speed_buff_f 0.5, the first call comes after 0.5 s and later calls every 0.25 s. At 1, the
    /// delays become zero.
    /// </summary>
    public void fan_Spwan_open()
    {
        InvokeRepeating("fan_Spawn_1", 1 - 1 * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }
    /// <summary>
    /// Stage 1 spawns at y -300 until fan_N passes 7. Starting from 0, that takes eight calls, and
    /// fan_N ends at 8.
    /// </summary>
    public void fan_Spawn_1()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        // At the end of the stage, a rank below 500 ends the show after a 12 s scaled wait. A rank
        // of 500 or more hands off to stage 2.
        if (fan_N > 7)
        {
            if (schedule_controll.test_tatal_rank < 500)
            {
                // The repeating timer must be cancelled here, or stage 1 would keep firing after
                // the show moves on.
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory",12- 12 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            // When all members' HP is gone, every stage is cancelled so no timer survives, and the
            // result screen starts after a shorter scaled 5 s wait.
            if (schedule_controll.AllMemberHP <= 0)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");

                Invoke("paper_destory", 5 - 5 * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -300;
                fan_position();
            }
        }
    }
    /// <summary>
    /// Stage 2 spawns at y -370 until fan_N passes 14, which is seven calls after stage 1's 8. It
    /// then either ends the show for ranks 500 to 9999 or moves on to stage 3 for 10000 and up.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 14)
        {
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 9 - 9 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000)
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

                Invoke("paper_destory", 5 - 5 * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -370;
                fan_position();
                // Stage 2 and later stages chain by calling Invoke on themselves after each spawn.
                // Leaving out this line would end the stage after a single fan.
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
    }
    /// <summary>
    /// Stage 3 spawns at y -440 with a 0.4 s scaled interval until fan_N passes 21. Ranks from
    /// 10000 to 99999 end the show here, and higher ranks continue to stage 4.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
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

                Invoke("paper_destory", 5 - 5 * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -440;
                fan_position();
                Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
    }
    /// <summary>
    /// Stage 4 spawns at y -510 with a 0.3 s interval until fan_N passes 28. Ranks from 100000 to
    /// 999999 end the show here.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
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

                Invoke("paper_destory", 5 - 5 * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -510;
                fan_position();
                Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
            }
        }
    }
    /// <summary>
    /// Stage 5 spawns at y -580 with a 0.2 s interval until fan_N passes 35. Ranks from 1000000 to
    /// 9999999 end the show here.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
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

                Invoke("paper_destory", 5 - 5 * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -580;
                fan_position();
                Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
    }
    /// <summary>
    /// Stage 6 spawns at y -650 with a 0.1 s interval until fan_N passes 42. A rank of 100000000 or
    /// more continues to the last stage.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 42)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >=100000000)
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

                Invoke("paper_destory", 5 - 5 * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -650;
                fan_position();
                Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
    }
    /// <summary>
    /// The last stage spawns at y -700 until fan_N passes 49. It is the only stage that ends
    /// without checking rank, since only the highest band reaches it.
    /// </summary>
    public void fan_Spawn_7()
    {
        CancelInvoke("fan_check");
        randomX = UnityEngine.Random.Range(-690f, 730f);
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

                Invoke("paper_destory", 5 - 5 * schedule_controll.speed_buff_f);
            }
            else
            {
                randomY = -700;
                fan_position();
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
    }
    /// <summary>
    /// Ends the performance and picks the outcome. It first switches every idol to the sche_idol_6
    /// animation. It then sets sche_notifi_controll.suc_fail_N (1 great success, 2 success, 3
    /// fail), calls the matching schedule_controll_2 result and money methods, and gives every fan
    /// the sche_fan_1 animation on success or sche_fan_3 on failure. next_sche runs after a 7 s
    /// scaled wait.
    /// </summary>
    public void paper_destory()
    {

        CancelInvoke("fan_check");
        CancelInvoke("fan_Spawn_7");

        // Sets a shared flag on schedule_controll to record that this performance has reached its
        // end.
        schedule_controll.paper_destory_int = 1;
        foreach (Transform child in GameObject.Find("Idol_folder").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        foreach (Transform child in GameObject.Find("Idol_folder_2").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        // The forced fail needs both a choice value below 20 for this week and HP at or below 0.
        // When HP is gone but the choice value is 20 or more, the passion checks below still
        // decide the result.
        if (schedule_controll.choice_N[(schedule_controll.what_week_int - 1)]<20 && schedule_controll.AllMemberHP <= 0)
        {
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform child in GameObject.Find("Down_fan").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7 - 7 * schedule_controll.speed_buff_f);
        }
        else
        {
            // Passion of 80 or more always succeeds. The roll gives a > 2 for 7 of the 10 values 0
            // to 9, so a plain success has a 7/10 chance and a great success 3/10.
            if (schedule_controll.sche_average_passion >= 80)
            {
                int a = UnityEngine.Random.Range(0, 10);
                if (a > 2)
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
            // Mid passion, from 20 up to 80, fails on the same 7/10 roll and succeeds on the other
            // 3/10. It never produces a great success.
            if (20 <= schedule_controll.sche_average_passion && schedule_controll.sche_average_passion < 80)
            {
                int a = UnityEngine.Random.Range(0, 10);
                if (a > 2)
                {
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
            if (schedule_controll.sche_average_passion < 20)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform child in GameObject.Find("Down_fan").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
            // This wait is shared by all passion outcomes, so exactly one next_sche call is
            // scheduled on this branch.
            Invoke("next_sche", 7 - 7 * schedule_controll.speed_buff_f);
        }
    }
    /// <summary>
    /// Counts festival events for the current group and opens the next screen. Week 5 gets the
    /// SCHE_RESULT prefab and other weeks get SCHE_NOTIFI, both placed under Main_panel.
    /// </summary>
    public void next_sche()
    {
        int a = PlayerPrefs.GetInt("Eventfestival" + IdolGroup.NowGroup_N, 0);
        int b = PlayerPrefs.GetInt("Eventfestival_b" + IdolGroup.NowGroup_N, 0);
        // The counter only rises while the b flag for this group is 0, and it stops at 100. For
        // example, a saved value of 99 becomes 100 and is never raised again.
        if (b == 0 && a < 100)
        {
            a++;
            PlayerPrefs.SetInt("Eventfestival" + IdolGroup.NowGroup_N, a);
        }
        // The week is read again from PlayerPrefs, not taken from the in-memory value, so a week
        // saved during this performance decides which screen opens.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = Instantiate(Resources.Load("Prefab/SCHE_RESULT")) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // SetParent keeps the world transform, so the prefab's own local position and scale
            // are copied back to place the screen where the prefab was laid out.
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
            Main_controll._child = Instantiate(Resources.Load("Prefab/SCHE_NOTIFI")) as GameObject;
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

    }
}
