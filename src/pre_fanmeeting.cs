/*
 * Runs one fan-meeting round of the weekly schedule. On start it reads the idol count and the week
 * from PlayerPrefs, lays out the idol sprites in one or two rows, and starts a timed chain of fan
 * spawns. The chain runs in stages, fan_Spawn_1 through fan_Spawn_7, and each stage fills a lower
 * row at a shorter interval. A stage ends once the shared counter fan_N passes its limit, and
 * schedule_controll.test_tatal_rank then decides whether the next stage starts or the round
 * closes; zero HP cancels every stage early. paper_destory then rolls the outcome from
 * sche_average_passion, switches the animations and calls schedule_controll_2, and next_sche shows
 * the result panel, with most delays scaled by (1 - schedule_controll.speed_buff_f).
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class pre_fanmeeting : MonoBehaviour
{    
    /// <summary>
    /// member_N is the number of idols placed: 1 when solo_check is 1, otherwise NumofIdols.
    /// idol_spwan places at most 10, and a value of 0 places none. fan_N counts calls to
    /// fan_position, including the calls that place nothing, and the stage limits 7, 14, 21, 28,
    /// 35, 42 and 49 are compared against it.
    /// </summary>
    public int member_N, fan_N;
    /// <summary>
    /// Shared position for the next fan: each fan_Spawn_N sets randomX and randomY just before
    /// calling fan_position, which reads both. randomX is drawn from -900 to 1000, and randomY is a
    /// fixed row for each stage, running from -150 down to -570.
    /// </summary>
    public float randomX,randomY;
    public static int gift_sco;
    /// <summary>
    /// Read per group in Start. PlayerPrefs.GetInt returns 0 for a missing key, which gives
    /// member_N 0 when not solo, so no idols are spawned.
    /// </summary>
    private int NumofIdols;
    /// <summary>
    /// Holds the id most recently parsed from schedule_controll.IDolNumberslist. It is used only to
    /// build the spawned idol's object name.
    /// </summary>
    private int IdolNumbers = 0;
    
    // Start is called before the first frame update
    void Start()
    {
        // The key is built from the current group number, so group 2 reads "NumofIdols_2".
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        schedule_controll.buff_check();
       
        // GameObject.Find sees only active objects, so "bodygaurd" must still be active in the
        // scene when this runs, or the SetActive call throws a NullReferenceException. The check
        // comes after the buff_check call above.
        if(shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }

        // Solo mode forces a single idol regardless of the stored group size.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }
        // Adds to a running static total rather than assigning it, so every start of this scene
        // raises sche_member_N by that round's member count.
        sche_result_controll.sche_member_N = sche_result_controll.sche_member_N + member_N;
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Fan spawning is scheduled first. The first fan tick comes 1 - speed_buff_f seconds
        // later, while the idols are placed after 0.1 s.
        fan_Spwan_open();
        // Invoke, InvokeRepeating and CancelInvoke in this class all use method names as strings,
        // so renaming any of these methods silently stops the calls that target it.
        Invoke("idol_spwan", 0.1f);
        // HPBarSetting runs only in week 1, and it needs an active object named exactly
        // "SCHEDULE(Clone)" carrying schedule_controll.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    /// <summary>
    /// Builds up to two rows of idol sprites from the sche_idol_1 prefab. The front row, under
    /// Idol_folder at y -50, holds idols 1–5, and the back row, under Idol_folder_2 at y 224, holds
    /// idols 6–10. Slot x positions alternate around the centre (-7, -219, 204, -430, 415 in
    /// front), and the nested ifs create idol k only when member_N is at least k.
    /// </summary>
    public void idol_spwan()
    {
        // The folder offset centres the front row. With 2 idols the slots are -7 and -219, whose
        // midpoint is -113, and a +106 shift brings it to -7. With 4 idols (-7, -219, 204, -430)
        // the midpoint is also -113, while odd counts already centre near -7 and keep the folder
        // at 0. For member_N above 5 this folder's position is not set here.
        if (member_N == 1 || member_N == 3 || member_N == 5)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0f, 201f, 0f);
        }
        if(member_N == 2 || member_N == 4)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106f, 201f, 0f);
        }

        // The back row holds member_N - 5 idols. Totals of 7 or 9 leave 2 or 4 idols there, an
        // even count, so the folder shifts by 106 like the front row; totals of 6, 8 and 10 leave
        // an odd count and use 0.
        if (member_N == 7 || member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106f, 201f, 0f);
        }
        if (member_N == 6 || member_N == 8 || member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0f, 201f, 0f);
        }

        // The back row is created before the front row, reading ids from IDolNumberslist indices 5
        // through 9. The list must hold at least member_N entries, or the indexing throws.
        if (member_N >= 6)
        {
            // _child2 holds the loaded prefab asset itself and is only read for its localScale,
            // while _child holds the new clone. Both are shared static slots that are overwritten
            // on every spawn in this class.
            Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // int.Parse throws a FormatException if the list entry is not a whole number, which
            // would stop the rest of this method.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            // The idol's id is carried only in the object name, so id 12 gives "sche_idol_1/12".
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            // SetParent without a second argument keeps the world transform and adjusts local
            // values, so the next two lines set the local position and copy the prefab's
            // localScale back explicitly.
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-2.0f, 224.0f, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-190.0f, 224.0f, 0.0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(176.0f, 224.0f, 0.0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-373.0f, 224.0f, 0.0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(346.0f, 224.0f, 0.0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }

                    }
                }
            }
        }
        // Front row. Its first slot differs in solo mode, where the name comes from the week's
        // chosen idol instead of the group list.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            if (schedule_controll_2.solo_check == 1)
            {
                // This indexes by what_week_int - 1, so what_week_int must be at least 1. The
                // value is concatenated as is, without int.Parse.
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
                // Runs in both solo and group mode, so the single solo idol also lands at (-7,
                // -50) under Idol_folder.
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-7.0f, -50.0f, 0.0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-219.0f, -50.0f, 0.0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(204.0f, -50.0f, 0.0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-430.0f, -50.0f, 0.0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_idol_1"));
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(415.0f, -50.0f, 0.0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places at most one fan sprite under Down_fan at (randomX, randomY), choosing the prefab from
    /// the rank tier. In every case it increments fan_N, which advances the stage limits.
    /// </summary>
    public void fan_position()
    {

        // The int overload of Random.Range excludes the upper bound, so this returns 0–4. A 0 (1
        // in 5) places nothing, but fan_N still counts the call.
        int fan_rnd_1 = UnityEngine.Random.Range(0,5);
        
        if(fan_rnd_1 == 0)
        {

        }
        else{
            // The three rank tiers (<500, 500–9999, ≥10000) are mutually exclusive, so at most one
            // fan is placed per call.
            if (schedule_controll.test_tatal_rank < 500)
            {
                // This returns 0–6: values 0–1 (2 of 7) place sche_fan_1_1, and values 2–6 (5 of
                // 7) place sche_fan_2_1.
                int fan_rnd = UnityEngine.Random.Range(0, 7);
                if (fan_rnd == 0 || fan_rnd == 1)
                {
                    Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_fan_1_1"));
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                }
                if (fan_rnd == 2 || fan_rnd == 3 || fan_rnd == 4 || fan_rnd == 5 || fan_rnd == 6)
                {
                    Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_fan_2_1"));
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }

            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                int fan_rnd = UnityEngine.Random.Range(0, 7);
                // In the middle tier the odds flip: 5 of 7 place sche_fan_1_1 and 2 of 7 place
                // sche_fan_2_1.
                if (fan_rnd == 0 || fan_rnd == 1 || fan_rnd == 2 || fan_rnd == 3 || fan_rnd == 4)
                {
                    Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_fan_1_1"));
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                }
                if (fan_rnd == 5 || fan_rnd == 6)
                {
                    Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_fan_2_1"));
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }

            // From rank 10000 up there is no roll, and every placed fan is sche_fan_1_1.
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                Main_controll._child2 = (GameObject)(Resources.Load("schedule/prefab/sche_fan_1_1"));
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
        // Counts attempts, not placed fans, so a stage limit is reached after a fixed number of
        // ticks whatever the 1-in-5 skips did.
        fan_N = fan_N + 1;
    }

    public void fan_Spwan_open()
    {
        // Only stage 1 repeats through InvokeRepeating, while later stages re-arm themselves with
        // Invoke. With speed_buff_f 0.5 the first tick comes after 0.5 s and then every 0.25 s;
        // with 0 it is 1 s and then every 0.5 s.
        InvokeRepeating("fan_Spawn_1", 1-1f* schedule_controll.speed_buff_f, 0.5f-0.5f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Stage 1, filling the row at y -150. With fan_N starting at 0, fan_position runs on the ticks
    /// where fan_N is 0 through 7 (eight calls), and the tick that sees 8 ends the stage.
    /// </summary>
    public void fan_Spawn_1()
    {
        // Drawn on every tick, including the ending tick where fan_position is not called and the
        // value goes unused.
        randomX = UnityEngine.Random.Range(-900f, 1000f);
        if (fan_N > 7)
        {      
            if (schedule_controll.test_tatal_rank < 500)
            {               
                // CancelInvoke is required here because the InvokeRepeating started in
                // fan_Spwan_open would otherwise keep firing.
                CancelInvoke("fan_Spawn_1");
                // Ranks below 500 get only this stage. The round closes 12 s after the stage ends,
                // scaled, so speed_buff_f 0.25 gives 9 s.
                Invoke("paper_destory", 12f-12f * schedule_controll.speed_buff_f);
            }
            if(500 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_1");
                // Ranks of 500 and up start stage 2 once, after a scaled 0.5 s. From then on stage
                // 2 reschedules itself.
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }                       
        }
        else
        {
            // Picks which HP can fail the round: when the current week's choice_N is below 20 it
            // is AllMemberHP, otherwise Idol_HP[i_solo]. The two ifs cover every value, so exactly
            // one of them runs per tick.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20) {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    // All seven stages are cancelled, not just the current one, so no tick can
                    // follow. paper_destory runs after an unscaled 1 s and reaches its HP-failure
                    // branch.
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
                    randomY = -150f;
                    fan_position();
                }
            }
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                if(schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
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
                    randomY = -150f;
                    fan_position();
                }
            }
            
        }
    }

    /// <summary>
    /// Stage 2, filling y -220 and reached only when the rank is at least 500. It re-arms itself
    /// with Invoke every scaled 0.5 s, and fan_position runs while fan_N is 8 through 14 (seven
    /// calls) before the tick that sees 15 ends it.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);
        if (fan_N > 14)
        {
            // There is no branch for ranks below 500, since stage 2 is never started for them.
            if (500<= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                // Ranks 500–9999 stop here, and the round closes after a scaled 9 s.
                Invoke("paper_destory", 9f-9f * schedule_controll.speed_buff_f);
            }
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_2");
                // Ranks of 10000 and up continue into stage 3 after a scaled 0.5 s.
                Invoke("fan_Spawn_3",0.5f-0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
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
                    randomY = -220f;
                    fan_position();
                    // Each successful tick schedules the next one. The chain stops only at the
                    // fan_N limit or on zero HP, with no repeating invoke to cancel.
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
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
                    randomY = -220f;
                    fan_position();
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 3, filling y -290 every scaled 0.4 s, with fan_position running while fan_N is 15
    /// through 21.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);
        if(fan_N > 21)
        {
            if(10000<= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                // Ranks 10000–99999 end after this stage, with the round closing a scaled 6 s
                // later.
                Invoke("paper_destory", 6f-6f * schedule_controll.speed_buff_f);
            }
            if(100000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_3");
                // Ranks of 100000 and up move on to stage 4.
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
                    randomY = -290f;
                    fan_position();
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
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
                    randomY = -290f;
                    fan_position();
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 4, filling y -360 every scaled 0.3 s, with fan_position running while fan_N is 22
    /// through 28.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);
        if (fan_N > 28)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // Ranks 100000–999999 end here, with a scaled 3 s before the round closes. Stages
                // 4 to 7 all use 3 s.
                Invoke("paper_destory", 3f-3f * schedule_controll.speed_buff_f);
            }
            if (1000000 <= schedule_controll.test_tatal_rank)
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
                    randomY = -360f;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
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
                    randomY = -360f;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 5, filling y -430 every scaled 0.2 s, with fan_position running while fan_N is 29
    /// through 35. It continues past this point only from rank 10000000.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);
        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f-3f * schedule_controll.speed_buff_f);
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
                    randomY = -430f;
                    fan_position();
                    Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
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
                    randomY = -430f;
                    fan_position();
                    Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Stage 6, filling y -500 every scaled 0.1 s, with fan_position running while fan_N is 36
    /// through 42. It continues into stage 7 only from rank 100000000.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);
        if (fan_N > 42)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f-3f * schedule_controll.speed_buff_f);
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
                    randomY = -500f;
                    fan_position();
                    Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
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
                    randomY = -500f;
                    fan_position();
                    Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Final stage, filling y -570 every scaled 0.1 s while fan_N is 43 through 49. The tick that
    /// sees 50 closes the round with no rank check.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f-3f * schedule_controll.speed_buff_f);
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
                    randomY = -570f;
                    fan_position();
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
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
                    randomY = -570f;
                    fan_position();
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Closes the round. It stops every spawn stage, sets schedule_controll.paper_destory_int to 1,
    /// switches all idols in both rows to the sche_idol_6 animation, decides the outcome and
    /// schedules next_sche. Each child of Idol_folder, Idol_folder_2 and Down_fan must carry an
    /// Animator, or GetComponent returns null and the assignment throws.
    /// </summary>
    public void paper_destory()
    {
        CancelInvoke("fan_check");
        // Stopping every stage here makes the method safe to reach both from a stage's normal end
        // and from an HP failure.
        CancelInvoke("fan_Spawn_1");
        CancelInvoke("fan_Spawn_2");
        CancelInvoke("fan_Spawn_3");
        CancelInvoke("fan_Spawn_4");
        CancelInvoke("fan_Spawn_5");
        CancelInvoke("fan_Spawn_6");
        CancelInvoke("fan_Spawn_7");
        schedule_controll.paper_destory_int = 1;
        foreach (Transform Down in GameObject.Find("Idol_folder").transform)
        {
            Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        foreach (Transform Down in GameObject.Find("Idol_folder_2").transform)
        {
            Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        // Uses the same choice_N split as the spawn ticks. When the chosen HP is at zero or below,
        // the round fails outright and the return skips the passion roll below.
        if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20 && schedule_controll.AllMemberHP <= 0)
        {
            // suc_fail_N is paired with the reward calls: 3 with fail_B, 2 with success_B and 1
            // with big_hit_N_B.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();//실패 보상 
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform Down in GameObject.Find("Down_fan").transform)
            {
                Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            // The result panel appears after a scaled 7 s, so speed_buff_f 0.5 gives 3.5 s.
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
            return;
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20 && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();//실패 보상 
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform Down in GameObject.Find("Down_fan").transform)
            {
                Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
            return;
        }

        //대박, 성공, 실패 표시
        if (schedule_controll.sche_average_passion >= 80)
        {
            // The int Range returns 0–9. Values 3–9 (7 in 10) give a normal success and 0–2 (3 in
            // 10) a big hit, so passion of 80 or more never fails.
            int suc_percent = UnityEngine.Random.Range(0,10);
            if(suc_percent > 2)
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                foreach (Transform Down in GameObject.Find("Down_fan").transform)
                {
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
            else
            {
                sche_notifi_controll.suc_fail_N = 1;
                schedule_controll_2.big_hit_N_B();//대박
                schedule_controll_2.earn_money_controll_great_suc();
                foreach (Transform Down in GameObject.Find("Down_fan").transform)
                {
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
        }
        // Passion from 20 up to 80 fails on 7 in 10 rolls and succeeds on 3 in 10, with no big hit
        // possible.
        if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
        {
            int fail_percent = UnityEngine.Random.Range(0, 10);
            if (fail_percent > 2)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();//실패
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform Down in GameObject.Find("Down_fan").transform)
                {
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
            else
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                foreach (Transform Down in GameObject.Find("Down_fan").transform)
                {
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
        }
        // Below 20 the odds match the middle tier (3 in 10 success, 7 in 10 fail). The three tiers
        // cover every passion value, so exactly one roll happens.
        if (schedule_controll.sche_average_passion < 20)
        {
            int fail_percent = UnityEngine.Random.Range(0, 10);
            if (fail_percent <= 2)
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                foreach (Transform Down in GameObject.Find("Down_fan").transform)
                {
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
            else
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();//실패
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform Down in GameObject.Find("Down_fan").transform)
                {
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    Down.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
        }
        // Reached after any passion outcome. Only the HP-failure branches above return early with
        // their own scheduling, so next_sche is scheduled once per round.
        Invoke("next_sche",7f-7f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Shows the result by instantiating the SCHE_NOTIFI prefab under Main_panel. It re-reads
    /// what_week_int from PlayerPrefs first, so the static matches the saved week when the panel is
    /// created.
    /// </summary>
    public void next_sche()
    {        
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        Main_controll._child2 = (GameObject)(Resources.Load("Prefab/SCHE_NOTIFI"));
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);

        // After SetParent the clone's local values come from the world transform, so the prefab's
        // own local position and scale are copied back to place the panel as authored.
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
}
