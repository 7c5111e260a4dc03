/*
 * Runs one performance round of the weekly schedule screen. Start reads the group size and buff
 * values, shows or hides the bodyguard, starts a timed fan-spawning sequence and, 0.1 s later,
 * places up to ten idol figures in two rows. The fan sequence moves through up to seven stages by
 * chained Invoke calls, each adding fans on a higher row; schedule_controll.test_tatal_rank
 * decides how many stages run before paper_destory ends the round. paper_destory stops all
 * spawning, picks the outcome from member HP, choice_N, average passion and a random roll, sets
 * idol and fan animations and reports the result through schedule_controll_2 and
 * sche_notifi_controll, then next_sche opens the following panel. Spawns go through the shared
 * static slots Main_controll._child and _child2, and most delays shrink with
 * schedule_controll.speed_buff_f.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using DG.Tweening;

/// <summary>
/// Its timers are Unity Invoke, InvokeRepeating and CancelInvoke calls that name methods by string,
/// so renaming any fan_Spawn_N, fan_check, paper_destory, idol_spwan or next_sche method breaks the
/// chain at run time rather than at compile time.
/// </summary>
public class pre_first_pitch : MonoBehaviour
{
    //MemberSet
    public int member_N = 0;

    /// <summary>
    /// Order matters: the talk box is started first, then group size and buffs are read, the fan
    /// timer is started, and idol placement is deferred by 0.1 s, so the first fans can be
    /// scheduled before any idol exists.
    /// </summary>
    void Start()
    {
        // GameObject.Find only returns active objects; if talk_box is missing or inactive, Find
        // returns null and this line throws before anything else in Start runs.
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        // PlayerPrefs.GetInt returns 0 for a missing key, so a group with no saved count gives
        // member_N 0 and no idols are placed. Example: NowGroup_N 2 reads the key NumofIdols_2.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        // Runs before the bodyguard check and before the spawn timer starts, both of which read
        // schedule_controll and shop_controll buff values.
        schedule_controll.buff_check();
        
        // With BUFF_HP at 0 the bodyguard object is deactivated; any later GameObject.Find for it
        // will then return null.
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }

        // A solo schedule always shows exactly one idol, whatever the group size.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }
        // Adds rather than assigns, so each round started adds its count to the running total; a
        // total of 5 followed by a round of 3 gives 8.
        sche_result_controll.sche_member_N += member_N;
        // The week is reloaded from PlayerPrefs here and again in next_sche. paper_destory indexes
        // choice_N with what_week_int − 1, so it must be at least 1 by then; week 1 reads index 0.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // The first fan_Spawn_1 fires after 1.0 × (1 − speed_buff_f) s, e.g. 0.8 s with
        // speed_buff_f 0.2.
        fan_Spwan_open();
        // Fixed 0.1 s delay that speed_buff_f does not shorten.
        Invoke("idol_spwan", 0.1f);

        // Only week 1 runs the HP bar setup, on the schedule object found by its instance name
        // SCHEDULE(Clone).
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }
    /// <summary>
    /// Places member_N idols named from schedule_controll.IDolNumberslist. Members 1–5 (indices
    /// 0–4) go into Idol_folder on the row at local y −550; members 6–10 (indices 5–9) go into
    /// Idol_folder_2 at y −339. Within a row, slots alternate outward from the centre, and the
    /// folder is shifted 106 right when its row count is even so the row stays centred. member_N 0
    /// places nothing; values above 10 still place only ten.
    /// </summary>
    public void idol_spwan()
    {
        // Front-row counts of 1, 3 and 5 centre on the middle slot, so the folder sits at x 0.
        if (member_N == 1 | member_N == 3 | member_N == 5)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0.0f, 201.0f, 0.0f);
        }
        // Even front-row counts shift the folder right by 106. Example with 2: slots −7 and −219
        // become 99 and −113 in the folder's parent, centred near −7 like a single idol. For
        // member_N 6–10 neither this test nor the one above matches, so Idol_folder keeps whatever
        // position it already has while holding five idols.
        if (member_N == 2 | member_N == 4)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106.0f, 201.0f, 0.0f);
        }
        // The back row holds member_N − 5 idols; 7 and 9 give 2 and 4, an even count, so the same
        // 106 shift is used.
        if (member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106.0f, 201.0f, 0.0f);
        }
        // 6, 8 and 10 give 1, 3 and 5 back-row idols, centred without a shift.
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0.0f, 201.0f, 0.0f);
        }

        // The back row is built first and only from six members up; each nested test adds one
        // slot, so member_N 8 fills indices 5, 6 and 7 and stops.
        if (member_N >= 6)
        {
            // _child2 holds the loaded prefab only as the source for the scale copied below;
            // _child holds the new instance. Both are static fields on Main_controll that every
            // spawn in this class overwrites, so after a call they refer to the last object
            // created.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // int.Parse throws on a non-numeric entry and the indexer throws when the list is too
            // short, so IDolNumberslist needs at least member_N numeric strings. The number
            // becomes part of the name: "7" gives sche_idol_1/7.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            // SetParent keeps world position, rotation and scale by default, which is why local
            // position and scale are set explicitly right after parenting.
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            // Back-row slots in fill order: −2, −190, 176, −373, 346, alternating sides of the
            // centre.
            Main_controll._child.transform.localPosition = new Vector3(-2.0f, -339.0f, 0.0f);
            // Copying the prefab's local scale undoes the scale change that parenting with world
            // values kept would otherwise leave.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-190.0f, -339.0f, 0.0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(176.0f, -339.0f, 0.0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-373.0f, -339.0f, 0.0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        // Tenth idol, index 9, is the last slot; a member_N above 10 adds nothing
                        // beyond this.
                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(346.0f, -339.0f, 0.0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }

        // The front row is filled for any member_N from 1 up, to at most five idols; slots in
        // order −7, −219, 204, −430, 415.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // Index 0 is the first member; indices 0–4 always land in the front row.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-7.0f, -550.0f, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-219.0f, -550.0f, 0.0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(204.0f, -550.0f, 0.0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-430.0f, -550.0f, 0.0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(415.0f, -550.0f, 0.0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts spawn attempts across all stages, not visible fans, because it rises even when the
    /// roll skips the fan. Stage limits 7, 14, 21, 28, 35, 42 and 49 compare against it, and
    /// nothing in this class resets it.
    /// </summary>
    public int fan_N = 0;

    /// <summary>
    /// Set by the calling fan_Spawn_N just before it calls fan_position_N, which reads them as the
    /// new fan's local position.
    /// </summary>
    public float randomX = 0.0f;
    public float randomY = 0.0f;
    /// <summary>
    /// Spawns one fan into the stage-1 layer Down_fan at (randomX, randomY) with a 4-in-5 chance
    /// and counts the attempt either way.
    /// </summary>
    public void fan_position_1()
    {
        // Random.Range with int bounds excludes the upper one, giving 0–4; only 0 skips, so about
        // 80% of attempts produce a fan.
        int yoyo = UnityEngine.Random.Range(0, 5);
        if (yoyo == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        // Incremented outside the if, so a stage ends after its set number of calls even when
        // every roll skips.
        fan_N = fan_N + 1;

    }
    /// <summary>
    /// Same as fan_position_1 but parents to Down_fan2, the stage-2 layer.
    /// </summary>
    public void fan_position_2()
    {
        int yoyo = UnityEngine.Random.Range(0, 5);
        if (yoyo == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan2").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N = fan_N + 1;
    }
    /// <summary>
    /// Stage-3 variant, parenting to Down_fan3.
    /// </summary>
    public void fan_position_3()
    {
        int yoyo = UnityEngine.Random.Range(0, 5);
        if (yoyo == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan3").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N = fan_N + 1;
    }
    /// <summary>
    /// Stage-4 variant, parenting to Down_fan4.
    /// </summary>
    public void fan_position_4()
    {
        int yoyo = UnityEngine.Random.Range(0, 5);
        if (yoyo == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan4").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N = fan_N + 1;
    }
    /// <summary>
    /// Stage-5 variant, parenting to Down_fan5.
    /// </summary>
    public void fan_position_5()
    {
        int yoyo = UnityEngine.Random.Range(0, 5);
        if (yoyo == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan5").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N = fan_N + 1;
    }
    /// <summary>
    /// Stage-6 variant, parenting to Down_fan6.
    /// </summary>
    public void fan_position_6()
    {
        int yoyo = UnityEngine.Random.Range(0, 5);
        if (yoyo == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan6").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N = fan_N + 1;
    }
    /// <summary>
    /// Stage-7 variant, parenting to Down_fan7.
    /// </summary>
    public void fan_position_7()
    {
        int yoyo = UnityEngine.Random.Range(0, 5);
        if (yoyo == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan7").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0.0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N = fan_N + 1;
    }

    /// <summary>
    /// Starts stage 1 only; each later stage is scheduled from inside the stage before it.
    /// </summary>
    public void fan_Spwan_open()
    {
        // First call after 1.0 × (1 − speed_buff_f) s, then every 0.5 × (1 − speed_buff_f) s;
        // speed_buff_f 0.2 gives 0.8 s then every 0.4 s. Stage 1 is the only InvokeRepeating
        // stage, so it keeps firing until cancelled; stages 2–7 reschedule themselves with
        // one-shot Invoke.
        InvokeRepeating("fan_Spawn_1", 1.0f  - (1.0f * schedule_controll.speed_buff_f), 0.5f -  (0.5f * schedule_controll.speed_buff_f));
    }
    /// <summary>
    /// Stage-1 tick. While fan_N is 0–7 it makes one attempt at y 200, eight in all; the next tick
    /// either ends the round for ranks below 500 or hands over to stage 2. Zero total HP stops the
    /// round at any tick.
    /// </summary>
    public void fan_Spawn_1()
    {
        // Float Random.Range includes both bounds, so fans land anywhere from −668 to 796 in the
        // layer's local x.
        randomX = UnityEngine.Random.Range(-668.0f, 796.0f);

        // With fan_N starting at 0, ticks seeing 0–7 spawn and the ninth tick, seeing 8, lands
        // here.
        if (fan_N > 7)
        {
            // Ranks below 500 get only stage 1 and wait 12 × (1 − speed_buff_f) s before
            // paper_destory settles the round.
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 12.0f - (12.0f * schedule_controll.speed_buff_f));

            }
            else if (schedule_controll.test_tatal_rank >= 500)
            {
                // The repeating timer must be stopped before the hand-off, or stage 1 would keep
                // reaching this branch and schedule stage 2 on every tick.
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            // Zero or negative combined HP aborts from any stage: every spawn timer and fan_check
            // are cancelled and paper_destory runs after a fixed 1 s that speed_buff_f does not
            // shorten. The same block appears in each stage.
            if (schedule_controll.AllMemberHP <= 0.0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1.0f);
            }
            else
            {
                // Each stage uses its own row height, 60 higher than the last: 200, 260, 320, 380,
                // 440, 500, 560.
                randomY = 200.0f;
                fan_position_1();
            }
        }
    }
    /// <summary>
    /// Stage 2, entered from stage 1 at ranks of 500 or more. It makes seven attempts (fan_N 8–14)
    /// at y 260, rescheduling itself every 0.5 × (1 − speed_buff_f) s; afterwards ranks 500–9,999
    /// end after 9 × (1 − speed_buff_f) s and ranks of 10,000 or more move to stage 3.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = UnityEngine.Random.Range(-668.0f, 796.0f);

        // Stage 1 left fan_N at 8, so it passes 14 after the seventh stage-2 attempt.
        if (fan_N > 14)
        {
            if (schedule_controll.test_tatal_rank >= 500 && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 9.0f - (9.0f * schedule_controll.speed_buff_f));

            }
            else if (schedule_controll.test_tatal_rank >= 10000)
            {
                CancelInvoke("fan_Spawn_2");
                // Hands over with a one-shot call 0.5 × (1 − speed_buff_f) s later.
                Invoke("fan_Spawn_3", 0.5f - (0.5f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0.0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1.0f);
            }
            else
            {
                randomY = 260.0f;
                fan_position_2();
                // This one-shot reschedule is what keeps stage 2 running; the paths that end the
                // stage schedule nothing more for it.
                Invoke("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));
            }
        }
    }
    /// <summary>
    /// Stage 3 for ranks of 10,000 or more: seven attempts (fan_N 15–21) at y 320, one every 0.4 ×
    /// (1 − speed_buff_f) s. Ranks below 100,000 then end after 6 × (1 − speed_buff_f) s; higher
    /// ranks go to stage 4.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-668.0f, 796.0f);

        // Stage 2 ended with fan_N at 15, so this limit is reached after seven stage-3 attempts.
        if (fan_N > 21)
        {
            if (schedule_controll.test_tatal_rank >= 10000 && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6.0f - (6.0f * schedule_controll.speed_buff_f));

            }
            else if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - (0.4f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0.0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1.0f);
            }
            else
            {
                randomY = 320.0f;
                fan_position_3();
                Invoke("fan_Spawn_3", 0.4f - (0.4f * schedule_controll.speed_buff_f));
            }
        }
    }
    /// <summary>
    /// Stage 4 for ranks of 100,000 or more: attempts at fan_N 22–28, y 380, every 0.3 × (1 −
    /// speed_buff_f) s. Ranks below 1,000,000 end after 3 × (1 − speed_buff_f) s; higher ranks move
    /// on after 0.3 × (1 − speed_buff_f) s.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = UnityEngine.Random.Range(-668.0f, 796.0f);

        if (fan_N > 28)
        {
            if (schedule_controll.test_tatal_rank >= 100000 && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3.0f - (3.0f * schedule_controll.speed_buff_f));

            }
            else if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("fan_Spawn_5", 0.3f - (0.3f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0.0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1.0f);
            }
            else
            {
                randomY = 380.0f;
                fan_position_4();
                Invoke("fan_Spawn_4", 0.3f - (0.3f * schedule_controll.speed_buff_f));
            }
        }
    }
    /// <summary>
    /// Stage 5 for ranks of 1,000,000 or more: attempts at fan_N 29–35, y 440, every 0.2 × (1 −
    /// speed_buff_f) s. Ranks below 10,000,000 end after 3 × (1 − speed_buff_f) s; higher ranks go
    /// to stage 6.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-668.0f, 796.0f);

        if (fan_N > 35)
        {
            if (schedule_controll.test_tatal_rank >= 1000000 && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3.0f - (3.0f * schedule_controll.speed_buff_f));

            }
            else if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - (0.2f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0.0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1.0f);
            }
            else
            {
                randomY = 440.0f;
                fan_position_5();
                Invoke("fan_Spawn_5", 0.2f - (0.2f * schedule_controll.speed_buff_f));
            }
        }
    }
    /// <summary>
    /// Stage 6 for ranks of 10,000,000 or more: attempts at fan_N 36–42, y 500, every 0.1 × (1 −
    /// speed_buff_f) s. Ranks below 100,000,000 end after 3 × (1 − speed_buff_f) s; higher ranks go
    /// to stage 7.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-668.0f, 796.0f);

        if (fan_N > 42)
        {
            if (schedule_controll.test_tatal_rank >= 10000000 && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3.0f - (3.0f * schedule_controll.speed_buff_f));

            }
            else if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0.0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1.0f);
            }
            else
            {
                randomY = 500.0f;
                fan_position_6();
                Invoke("fan_Spawn_6", 0.1f - (0.1f * schedule_controll.speed_buff_f));
            }
        }
    }
    /// <summary>
    /// Stage 7, the last, for ranks of 100,000,000 or more: attempts at fan_N 43–49, y 560, every
    /// 0.1 × (1 − speed_buff_f) s, then the round always ends after 3 × (1 − speed_buff_f) s.
    /// Across all seven stages there are at most 50 attempts.
    /// </summary>
    public void fan_Spawn_7()
    {
        // Runs on every stage-7 tick, so a pending fan_check on this object cannot fire once stage
        // 7 has begun.
        CancelInvoke("fan_check");
        randomX = UnityEngine.Random.Range(-668.0f, 796.0f);

        // No rank test here, since the highest tier has no further stage.
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3.0f - (3.0f * schedule_controll.speed_buff_f));
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0.0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                CancelInvoke("fan_check");
                Invoke("paper_destory", 1.0f);
            }
            else
            {
                randomY = 560.0f;
                fan_position_7();
                Invoke("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f));
            }
        }
    }
    /// <summary>
    /// Ends the round, reached from the last stage a rank allows or from the zero-HP abort. It
    /// stops all spawning, switches every idol to the sche_idol_6 animation, decides the outcome,
    /// reports it and schedules next_sche.
    /// </summary>
    public void paper_destory()
    {
        // Cancels every spawn timer again so no stage keeps ticking after the round ends,
        // whichever path led here.
        CancelInvoke("fan_check");
        CancelInvoke("fan_Spawn_1");
        CancelInvoke("fan_Spawn_2");
        CancelInvoke("fan_Spawn_3");
        CancelInvoke("fan_Spawn_4");
        CancelInvoke("fan_Spawn_5");
        CancelInvoke("fan_Spawn_6");
        CancelInvoke("fan_Spawn_7");
        // Static flag set to 1 at the start of wrap-up, before the outcome is decided.
        schedule_controll.paper_destory_int = 1;

        // Both rows are switched whatever the outcome; each child needs an Animator, or
        // GetComponent returns null and the assignment throws.
        foreach (Transform child in GameObject.Find("Idol_folder").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        foreach (Transform child in GameObject.Find("Idol_folder_2").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }


        // Forced failure needs both this week's choice_N entry below 20 and zero total HP. With HP
        // at zero but the entry at 20 or more, the round still goes to the passion roll below.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20 && schedule_controll.AllMemberHP <= 0.0f)
        {
            // Each suc_fail_N value set here goes with the reward call beside it: 3 with fail_B, 2
            // with success_B, 1 with big_hit_N_B.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            // On this forced-failure path fans get the sche_fan_1 controller, the one the success
            // paths use, while the passion-roll failures below use sche_fan_3.
            foreach (Transform child in GameObject.Find("Down_fan").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = null;
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
            }
            foreach (Transform child in GameObject.Find("Down_fan2").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = null;
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
            }
            foreach (Transform child in GameObject.Find("Down_fan3").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = null;
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
            }
            foreach (Transform child in GameObject.Find("Down_fan4").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = null;
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
            }
            foreach (Transform child in GameObject.Find("Down_fan5").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = null;
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
            }
            foreach (Transform child in GameObject.Find("Down_fan6").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = null;
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
            }
            foreach (Transform child in GameObject.Find("Down_fan7").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = null;
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
            }

            // Waits 7 × (1 − speed_buff_f) s before the next panel, the same delay as on the
            // passion-roll path.
            Invoke("next_sche", 7.0f - (7.0f * schedule_controll.speed_buff_f));

        }
        else
        {
            // The three passion ranges, 80 and up, 20 to under 80 and under 20, do not overlap, so
            // at most one of the following blocks runs.
            if (schedule_controll.sche_average_passion >= 80.0f)
            {
                // Random.Range(0, 10) gives 0–9: values 3–9 (7 in 10) give a success, 0–2 (3 in
                // 10) a big hit.
                int yyoyoyo = UnityEngine.Random.Range(0, 10);
                if (yyoyoyo > 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan3").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan4").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan5").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan6").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan7").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }

                }
                else
                {
                    // Big hit, the 3-in-10 case at high passion; fans still get sche_fan_1.
                    sche_notifi_controll.suc_fail_N = 1;
                    schedule_controll_2.big_hit_N_B();
                    schedule_controll_2.earn_money_controll_great_suc();
                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan3").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan4").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan5").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan6").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan7").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }

            }
            if (schedule_controll.sche_average_passion < 80.0f && schedule_controll.sche_average_passion >= 20.0f)
            {
                // Mid passion: 0–1 (2 in 10) fails with sche_fan_3 fans, 2–9 (8 in 10) succeeds
                // with sche_fan_1.
                int yoyo = UnityEngine.Random.Range(0, 10);
                if (yoyo < 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan3").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan4").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan5").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan6").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan7").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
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
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan3").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan4").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan5").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan6").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan7").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }
            }
            if (schedule_controll.sche_average_passion < 20.0f)
            {
                // Low passion flips the high-passion odds: 3–9 (7 in 10) fail, 0–2 (3 in 10)
                // succeed.
                int yoyo = UnityEngine.Random.Range(0, 10);
                if (yoyo > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan3").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan4").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan5").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan6").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan7").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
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
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan2").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan3").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan4").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan5").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan6").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("Down_fan7").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = null;
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }
            }

            // Every outcome chosen by passion reaches next_sche through this call; speed_buff_f
            // 0.5 gives 3.5 s.
            Invoke("next_sche", 7.0f - (7.0f * schedule_controll.speed_buff_f));
        }
    }
    /// <summary>
    /// Opens the panel that follows a round under Main_panel: the SCHE_RESULT prefab in week 5, the
    /// SCHE_NOTIFI prefab in any other week.
    /// </summary>
    public void next_sche()
    {
        // Reads the week again from PlayerPrefs instead of using the value loaded in Start.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
            // Position and scale are copied from the prefab after parenting, since SetParent keeps
            // world values by default.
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

    /// <summary>
    /// Group size read from PlayerPrefs in Start; used only to set member_N.
    /// </summary>
    private int NumofIdols;
    /// <summary>
    /// Holds the last parsed idol number, used only to name the idol just created.
    /// </summary>
    private int IdolNumbers;

}
