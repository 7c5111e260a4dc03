/*
 * Runs a staged fan-gathering sequence for one schedule event and then settles its result. Start
 * reads the group size and week from PlayerPrefs, starts a repeating fan spawner and places a solo
 * idol after a short delay. fan_Spawn_1 through fan_Spawn_7 each fill one row of fan prefabs. When
 * a row is full, the stage either stops or hands off to the next one, depending on how high
 * schedule_controll.test_tatal_rank reaches; a stage that finds the idol's HP at zero or below
 * stops every spawner instead. Both endings lead to paper_destory, which replaces the idol, rolls
 * success or failure from passion, re-animates all seven fan rows and schedules next_sche to open
 * the next panel. Every delay is scaled by one minus schedule_controll.speed_buff_f, and each
 * spawn passes through the shared Main_controll._child and _child2 slots, overwriting whatever
 * they held.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs talk_box, Idol_motion, Idol_folder, Down_fan through Down_fan7 and Main_panel to be active
/// in the scene, because GameObject.Find does not see inactive objects and each result is used at
/// once. The whole timing chain runs on Invoke and CancelInvoke by method name, so renaming any
/// fan_Spawn_N, paper_destory, motion_controll or next_sche method breaks the schedule without a
/// compile error.
/// </summary>
public class pre_first_pitch_s : MonoBehaviour
{

    /// <summary>
    /// Number of idols taking part: 1 for a solo schedule, otherwise the group size read in Start.
    /// Only the value 1 makes idol_spwan place an idol.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Counts spawn attempts across all stages, not fans actually created, because each
    /// fan_position_N adds one even when its roll skips the spawn. The stage limits 7, 14, 21 and
    /// so on up to 49 are compared against this running total, so it must never be reset between
    /// stages.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Position of the next fan, written by a fan_Spawn_N tick just before it calls the matching
    /// fan_position_N. randomX is drawn fresh each tick between -668 and 796. randomY is fixed per
    /// stage and rises by 60, from 200 in stage one to 560 in stage seven.
    /// </summary>
    public float randomX, randomY;

    /// <summary>
    /// Deactivated as soon as any stage sees the idol's HP at zero or below.
    /// </summary>
    public GameObject ball;
    /// <summary>
    /// Animator whose controller and played state change as the sequence moves between stages.
    /// </summary>
    public Animator motion_load;

    /// <summary>
    /// Member count of the current group, read from PlayerPrefs under a key suffixed with
    /// IdolGroup.NowGroup_N.
    /// </summary>
    int NumofIdols;

    /// <summary>
    /// Parsed from schedule_controll.IDolNumberslist at index i_solo. It names the spawned idol and
    /// is handed to Event.EventIdol_Number in next_sche. paper_destory always parses it before
    /// scheduling next_sche, so it is set by then even when idol_spwan placed no idol.
    /// </summary>
    int IdolNumbers;
    // Start is called before the first frame update
    void Start()
    {
        // Runs once when the component starts. The talk box must be found under the exact name
        // talk_box.
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        // Runs before BUFF_HP and speed_buff_f are read below, so any values it sets are in place
        // for the bodyguard check and for every scaled delay.
        schedule_controll.buff_check();
        if (shop_controll.BUFF_HP == 0)
        {
            // Find only returns active objects, so bodygaurd must be active when Start runs, or
            // this call dereferences null.
            GameObject.Find("bodygaurd").SetActive(false);
        }
        // PlayerPrefs.GetInt returns 0 for a missing key. A group with no stored count then gets
        // member_N 0 when not solo, and idol_spwan places no idol.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        // A solo flag of 1 forces a single member regardless of group size; any other value uses
        // the full group count.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }
        // Adds to a shared running total rather than assigning it, so sche_member_N grows by this
        // event's member count each time this component starts.
        sche_result_controll.sche_member_N += member_N;
        // Refreshes the week from PlayerPrefs before it is used for the HP bar check below and for
        // choice_N indexing in paper_destory.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Spawning starts now, but idol_spwan waits 0.1 seconds. The first fan tick can therefore
        // come before the idol only when 1 - speed_buff_f is under 0.1, that is, when speed_buff_f
        // is above 0.9.
        fan_Spwan_open();
        Invoke("idol_spwan", 0.1f);
        motion_load.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);

        // The HP bar is set up only in the first week, on the SCHEDULE(Clone) instance, which must
        // already exist at that point.
        if(schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    /// <summary>
    /// Places the solo idol when member_N is 1. For any member count, it loads sche_idol_8 onto
    /// motion_load. Start calls it once, through Invoke.
    /// </summary>
    public void idol_spwan()
    {
        if (member_N == 1)
        {
            // The prefab asset is kept in _child2 so that its local scale can be copied onto the
            // instance after parenting.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_4");
            // A second load of the same path feeds Instantiate. The instance, not the asset, is
            // what gets parented, moved and renamed.
            Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_idol_4"));
            // int.Parse throws on an entry that is not a plain integer, which would also skip the
            // controller assignment at the end of this method.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[schedule_controll.i_solo]);
            Main_controll._child.name = "sche_idol_4";
            // SetParent keeps world position by default, which changes local position and scale.
            // Both are therefore set explicitly afterwards: position to a fixed point inside
            // Idol_motion, and scale back to the prefab's own.
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_motion").transform);
            Main_controll._child.transform.localPosition = new Vector3(109, -362, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            // Overwrites the earlier name with a fixed prefix plus the idol number; for example,
            // IdolNumbers 7 gives "sche_idol_1/7". The final name is in place before setImg runs.
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.GetComponent<idol_controll_4>().setImg();
        }
        // Sits outside the member_N check, so group schedules still get this controller even
        // though no idol is placed here.
        motion_load.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_8");
    }

    /// <summary>
    /// Random.Range(0, 5) on integers gives 0 to 4. A roll of 0 (one chance in five) skips the fan;
    /// 1 to 4 spawn it at (randomX, randomY) under Down_fan. Because fan_N rises either way, seven
    /// ticks average 7 × 0.8 = 5.6 fans.
    /// </summary>
    public void fan_position_1()
    {
        int i = Random.Range(0, 5);
        if (i == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
            // randomX and randomY are set by fan_Spawn_1 on the same tick, before this call.
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        // Counted outside the branch so that every tick moves the stage toward its limit, whether
        // or not a fan appeared.
        fan_N += 1;
        
    }
    /// <summary>
    /// Same roll and placement as fan_position_1, parented under Down_fan2 for stage two's row.
    /// </summary>
    public void fan_position_2()
    {
        int i = Random.Range(0, 5);
        if (i == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan2").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        // Counts skipped rolls too, so stage two always ends after seven ticks.
        fan_N += 1;
        
    }
    /// <summary>
    /// Same roll and placement as fan_position_1, parented under Down_fan3 for stage three's row.
    /// </summary>
    public void fan_position_3()
    {
        int i = Random.Range(0, 5);
        if (i == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan3").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N += 1;
        
    }
    /// <summary>
    /// Same roll and placement as fan_position_1, parented under Down_fan4 for stage four's row.
    /// </summary>
    public void fan_position_4()
    {
        int i = Random.Range(0, 5);
        if (i == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan4").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N += 1;
        
    }
    /// <summary>
    /// Same roll and placement as fan_position_1, parented under Down_fan5 for stage five's row.
    /// </summary>
    public void fan_position_5()
    {
        int i = Random.Range(0, 5);
        if (i == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan5").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N += 1;
       
    }
    /// <summary>
    /// Same roll and placement as fan_position_1, parented under Down_fan6 for stage six's row.
    /// </summary>
    public void fan_position_6()
    {
        int i = Random.Range(0, 5);
        if (i == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan6").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N += 1;
    }
    /// <summary>
    /// Same roll and placement as fan_position_1, parented under Down_fan7 for stage seven's row.
    /// </summary>
    public void fan_position_7()
    {
        int i = Random.Range(0, 5);
        if (i == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan7").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        fan_N += 1;
    }
    /// <summary>
    /// Called through Invoke four scaled seconds after a stage ending plays one of motion_10 to
    /// motion_12, and switches the animator to motion_9.
    /// </summary>
    public void motion_controll()
    {
        motion_load.GetComponent<Animator>().Play("motion_9");
    }
    /// <summary>
    /// Only stage one uses InvokeRepeating; later stages reschedule themselves one Invoke at a
    /// time. For example, speed_buff_f 0.5 gives a first tick after 0.5 seconds and then one every
    /// 0.25 seconds. Because the call repeats, fan_Spawn_1 must cancel itself by name to stop.
    /// </summary>
    public void fan_Spwan_open()
    {
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }
    /// <summary>
    /// Stage one. Each tick does one of three things: it ends the stage once fan_N is above 7
    /// (after eight attempts, at fan_N 0 to 7), stops everything on zero HP, or places one fan in
    /// the row at Y 200. The fan_N test comes first, so HP is not checked on the tick that ends the
    /// stage.
    /// </summary>
    public void fan_Spawn_1()
    {
        // Drawn on every tick, even when this tick places no fan.
        randomX = Random.Range(-668f, 796f);
        if (fan_N > 7)
        {
            // Ranks below 500 end the whole sequence after stage one, and paper_destory settles
            // the result 12 scaled seconds later. A rank of 500 or more continues to stage two.
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 12f - 12f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 500)
            {
                // Stops the repeating stage-one ticks before stage two starts its own
                // self-scheduling chain.
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                // Integer Random.Range excludes its upper bound, so n is 10, 11 or 12, and the
                // animator must contain states named motion_10 to motion_12.
                int n = Random.Range(10, 13);
                motion_load.GetComponent<Animator>().Play("motion_" + n);
                Invoke("motion_controll", 4f - 4f * schedule_controll.speed_buff_f);
            }
        }
        else if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // HP at zero or below ends every stage, including ones not yet reached, and also
            // fan_check, so no further fan or check call remains queued.
            CancelInvoke("fan_Spawn_1");
            CancelInvoke("fan_Spawn_2");
            CancelInvoke("fan_Spawn_3");
            CancelInvoke("fan_Spawn_4");
            CancelInvoke("fan_Spawn_5");
            CancelInvoke("fan_Spawn_6");
            CancelInvoke("fan_Spawn_7");
            CancelInvoke("fan_check");
            // Hidden at once, while the result waits for the delayed paper_destory.
            ball.SetActive(false);
            // A zero-HP stop always waits 8 scaled seconds before settling, whichever stage was
            // running.
            Invoke("paper_destory", 8f - 8f * schedule_controll.speed_buff_f);
        }
        else
        {
            // Row height for stage one; fan_position_1 reads it together with the randomX drawn at
            // the top of this tick.
            randomY = 200f;
            fan_position_1();
        }
    }
    /// <summary>
    /// Stage two, reached only with a rank of at least 500. It reschedules itself after each fan
    /// instead of repeating, so it stops by not calling Invoke again. Ticks at fan_N 8 to 14 give
    /// seven attempts in the row at Y 260.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = Random.Range(-668f, 796f);
        if (fan_N > 14)
        {
            // Ranks from 500 up to but not including 10000 stop here, with paper_destory 9 scaled
            // seconds later. A rank of 10000 or more moves on to stage three.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 9f - 9f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000)
            {
                CancelInvoke("fan_Spawn_2");
                // Stage three starts 0.5 scaled seconds later, while a hand-off motion plays and
                // motion_controll restores motion_9 after 4 scaled seconds.
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                int n = Random.Range(10, 13);
                motion_load.GetComponent<Animator>().Play("motion_" + n);
                Invoke("motion_controll", 4f - 4f * schedule_controll.speed_buff_f);
            }
        }
        else if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // Same shutdown as in stage one: every stage and fan_check are cancelled by name.
            CancelInvoke("fan_Spawn_1");
            CancelInvoke("fan_Spawn_2");
            CancelInvoke("fan_Spawn_3");
            CancelInvoke("fan_Spawn_4");
            CancelInvoke("fan_Spawn_5");
            CancelInvoke("fan_Spawn_6");
            CancelInvoke("fan_Spawn_7");
            CancelInvoke("fan_check");
            ball.SetActive(false);
            // The 8-second wait for a zero-HP stop matches every other stage.
            Invoke("paper_destory", 8f - 8f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = 260f;
            fan_position_2();
            // The next tick comes 0.5 scaled seconds later. For example, speed_buff_f 0.2 gives
            // 0.4 seconds.
            Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
        }
    }
    /// <summary>
    /// Stage three: ticks at fan_N 15 to 21 fill the row at Y 320, 0.4 scaled seconds apart.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = Random.Range(-668f, 796f);
        if (fan_N > 21)
        {
            // Ranks from 10000 up to but not including 100000 stop here, with a 6-second wait. A
            // rank of 100000 or more continues to stage four, after a 0.4-second gap.
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                int n = Random.Range(10, 13);
                motion_load.GetComponent<Animator>().Play("motion_" + n);
                Invoke("motion_controll", 4f - 4f * schedule_controll.speed_buff_f);
            }
        }
        else if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // The zero-HP stop cancels all seven stages and fan_check, then hides the ball.
            CancelInvoke("fan_Spawn_1");
            CancelInvoke("fan_Spawn_2");
            CancelInvoke("fan_Spawn_3");
            CancelInvoke("fan_Spawn_4");
            CancelInvoke("fan_Spawn_5");
            CancelInvoke("fan_Spawn_6");
            CancelInvoke("fan_Spawn_7");
            CancelInvoke("fan_check");
            ball.SetActive(false);
            Invoke("paper_destory", 8f - 8f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = 320f;
            fan_position_3();
            // Self-rescheduling keeps the chain alive only while the row is unfilled and HP stays
            // above zero.
            Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
        }
    }
    /// <summary>
    /// Stage four: ticks at fan_N 22 to 28 fill the row at Y 380, 0.3 scaled seconds apart.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = Random.Range(-668f, 796f);
        if (fan_N > 28)
        {
            // Ranks from 100000 up to but not including 1000000 stop here, with a 3-second wait. A
            // rank of 1000000 or more continues to stage five.
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("fan_Spawn_5", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                int n = Random.Range(10, 13);
                motion_load.GetComponent<Animator>().Play("motion_" + n);
                Invoke("motion_controll", 4f - 4f * schedule_controll.speed_buff_f);
            }
        }
        else if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // The zero-HP stop matches every other stage.
            CancelInvoke("fan_Spawn_1");
            CancelInvoke("fan_Spawn_2");
            CancelInvoke("fan_Spawn_3");
            CancelInvoke("fan_Spawn_4");
            CancelInvoke("fan_Spawn_5");
            CancelInvoke("fan_Spawn_6");
            CancelInvoke("fan_Spawn_7");
            CancelInvoke("fan_check");
            ball.SetActive(false);
            Invoke("paper_destory", 8f - 8f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = 380f;
            fan_position_4();
            Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
        }
    }
    /// <summary>
    /// Stage five: ticks at fan_N 29 to 35 fill the row at Y 440, 0.2 scaled seconds apart.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = Random.Range(-668f, 796f);
        if (fan_N > 35)
        {
            // Ranks from 1000000 up to but not including 10000000 stop here, with a 3-second wait.
            // A rank of 10000000 or more continues to stage six.
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                int n = Random.Range(10, 13);
                motion_load.GetComponent<Animator>().Play("motion_" + n);
                Invoke("motion_controll", 4f - 4f * schedule_controll.speed_buff_f);
            }
        }
        else if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // The zero-HP stop matches every other stage.
            CancelInvoke("fan_Spawn_1");
            CancelInvoke("fan_Spawn_2");
            CancelInvoke("fan_Spawn_3");
            CancelInvoke("fan_Spawn_4");
            CancelInvoke("fan_Spawn_5");
            CancelInvoke("fan_Spawn_6");
            CancelInvoke("fan_Spawn_7");
            CancelInvoke("fan_check");
            ball.SetActive(false);
            Invoke("paper_destory", 8f - 8f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = 440f;
            fan_position_5();
            Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
        }
    }
    /// <summary>
    /// Stage six: ticks at fan_N 36 to 42 fill the row at Y 500, 0.1 scaled seconds apart.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = Random.Range(-668f, 796f);
        if (fan_N > 42)
        {
            // Ranks from 10000000 up to but not including 100000000 stop here, with a 3-second
            // wait. A rank of 100000000 or more goes on to the last stage.
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                int n = Random.Range(10, 13);
                motion_load.GetComponent<Animator>().Play("motion_" + n);
                Invoke("motion_controll", 4f - 4f * schedule_controll.speed_buff_f);
            }
        }
        else if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // The zero-HP stop matches every other stage.
            CancelInvoke("fan_Spawn_1");
            CancelInvoke("fan_Spawn_2");
            CancelInvoke("fan_Spawn_3");
            CancelInvoke("fan_Spawn_4");
            CancelInvoke("fan_Spawn_5");
            CancelInvoke("fan_Spawn_6");
            CancelInvoke("fan_Spawn_7");
            CancelInvoke("fan_check");
            ball.SetActive(false);
            Invoke("paper_destory", 8f - 8f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = 500f;
            fan_position_6();
            Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
        }
    }
    /// <summary>
    /// Stage seven, the last. Ticks at fan_N 43 to 49 fill the row at Y 560, 0.1 scaled seconds
    /// apart. When the row is full, this stage always settles, with no rank check, and still plays
    /// a closing motion.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = Random.Range(-668f, 796f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            int n = Random.Range(10, 13);
            motion_load.GetComponent<Animator>().Play("motion_" + n);
            // With no speed buff, paper_destory fires at 3 seconds, before this motion_controll
            // call at 4 seconds.
            Invoke("motion_controll", 4f - 4f * schedule_controll.speed_buff_f);
        }
        else if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // The zero-HP stop matches every other stage.
            CancelInvoke("fan_Spawn_1");
            CancelInvoke("fan_Spawn_2");
            CancelInvoke("fan_Spawn_3");
            CancelInvoke("fan_Spawn_4");
            CancelInvoke("fan_Spawn_5");
            CancelInvoke("fan_Spawn_6");
            CancelInvoke("fan_Spawn_7");
            CancelInvoke("fan_check");
            ball.SetActive(false);
            Invoke("paper_destory", 8f - 8f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = 560;
            fan_position_7();
            Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Settles the event. It stops all spawners, replaces whatever is under Idol_motion with a
    /// single idol under Idol_folder, then picks exactly one outcome: a forced failure, or one roll
    /// inside whichever passion band applies. Each outcome sets suc_fail_N (1 big hit, 2 success, 3
    /// failure) and calls the matching schedule_controll_2 result and money methods. It also gives
    /// every fan in all seven rows the sche_fan_1 controller on success or sche_fan_3 on failure.
    /// </summary>
    public void paper_destory()
    {
        // Clears any spawner or fan_check call still pending, so no fan is added once the result
        // is being decided.
        CancelInvoke("fan_Spawn_1");
        CancelInvoke("fan_Spawn_2");
         CancelInvoke("fan_Spawn_3");
        CancelInvoke("fan_Spawn_4");
        CancelInvoke("fan_Spawn_5");
        CancelInvoke("fan_Spawn_6");
        CancelInvoke("fan_Spawn_7");
        CancelInvoke("fan_check");
        // Set to 1 here and not cleared anywhere in this class.
        schedule_controll.paper_destory_int = 1;
        // Destroy takes effect at the end of the frame, so these children still exist while the
        // rest of this method runs. The new idol goes under Idol_folder, not Idol_motion, so this
        // loop does not touch it.
        foreach (Transform _child in GameObject.Find("Idol_motion").transform)
        {
            Destroy(_child.gameObject);
        }
        // Placed whether or not idol_spwan placed one, so group schedules also end with this
        // single idol.
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_4");
        Main_controll._child = Instantiate((GameObject)Resources.Load("schedule/prefab/sche_idol_4"));
        // Parsed again here, which guarantees IdolNumbers is set before next_sche passes it on.
        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[schedule_controll.i_solo]);
        Main_controll._child.name = "sche_idol_4";
        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(-5, -233, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
        Main_controll._child.GetComponent<idol_controll_4>().setImg();

        // Every child of Idol_folder, including the idol just added, must carry an Animator, or
        // the assignment dereferences null.
        foreach (Transform _child in GameObject.Find("Idol_folder").transform)
        {
            _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        // what_week_int must be at least 1 here, since week 1 maps to choice_N[0]. Both conditions
        // are required: with HP at zero but a choice count under 20, the passion roll below still
        // decides the result.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20 && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            // Clears each fan's controller and then sets it, so every child of each Down_fan row
            // must have an Animator.
            foreach (Transform _child in GameObject.Find("Down_fan").transform)
            {
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            foreach (Transform _child in GameObject.Find("Down_fan2").transform)
            {
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            foreach (Transform _child in GameObject.Find("Down_fan3").transform)
            {
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            foreach (Transform _child in GameObject.Find("Down_fan4").transform)
            {
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            foreach (Transform _child in GameObject.Find("Down_fan5").transform)
            {
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            foreach (Transform _child in GameObject.Find("Down_fan6").transform)
            {
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            foreach (Transform _child in GameObject.Find("Down_fan7").transform)
            {
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            // Schedules next_sche itself, because the return below skips the call at the end of
            // the method.
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);

            // Returns early so that none of the passion bands also runs and overrides the forced
            // failure.
            return;
        }
        // Passion of 80 or more: a 0-to-9 roll of 3 or more (seven in ten) is a success, and 0 to
        // 2 (three in ten) is a big hit. No failure is possible in this band.
        if (schedule_controll.sche_average_passion >= 80)
        {
            int h = Random.Range(0, 10);
            if (h > 2)
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();

                foreach (Transform _child in GameObject.Find("Down_fan").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan2").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan3").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan4").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan5").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan6").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan7").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
            else if (h < 3)
            {
                // Always reached when h is 0 to 2, so the two branches of this band cover every
                // roll.
                sche_notifi_controll.suc_fail_N = 1;
                schedule_controll_2.big_hit_N_B();
                schedule_controll_2.earn_money_controll_great_suc();

                foreach (Transform _child in GameObject.Find("Down_fan").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan2").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan3").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan4").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan5").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan6").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan7").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
        }
        // Passion from 20 up to but not including 80: a roll of 0 or 1 (two in ten) fails, and 2
        // to 9 (eight in ten) succeed. The three bands do not overlap, so only one of them runs.
        if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
        {
            int h = Random.Range(0, 10);
            if (h < 2)
            {
                // Failure sets suc_fail_N to 3 and gives the fan rows the sche_fan_3 controller.
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();

                foreach (Transform _child in GameObject.Find("Down_fan").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan2").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan3").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan4").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan5").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan6").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan7").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
            else
            {
                // Success sets suc_fail_N to 2 and gives the fan rows sche_fan_1.
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();

                foreach (Transform _child in GameObject.Find("Down_fan").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan2").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan3").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan4").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan5").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan6").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan7").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
        }
        // Passion below 20: a roll of 3 or more (seven in ten) fails, and 0 to 2 (three in ten)
        // succeed.
        if (schedule_controll.sche_average_passion < 20)
        {
            int h = Random.Range(0, 10);
            if (h > 2)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();

                foreach (Transform _child in GameObject.Find("Down_fan").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan2").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan3").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan4").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan5").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan6").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform _child in GameObject.Find("Down_fan7").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
            else
            {
                // Even the lowest passion band keeps a three-in-ten chance of success.
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();

                foreach (Transform _child in GameObject.Find("Down_fan").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan2").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan3").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan4").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan5").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan6").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform _child in GameObject.Find("Down_fan7").transform)
                {
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
        }
        // Opens the next panel after 7 scaled seconds; for example, speed_buff_f 0.2 gives 5.6
        // seconds.
        Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
    }
    /// <summary>
    /// Hands the idol number to Event and sets FirstPitch_event, then opens a summary panel:
    /// SCHE_RESULT in week 5, SCHE_NOTIFI in any other week.
    /// </summary>
    public void next_sche()
    {
        Event.EventIdol_Number = IdolNumbers;
        Event_controller.FirstPitch_event = 1;
        // The week is read from PlayerPrefs again rather than reused from Start, so any value
        // saved there during the event decides which panel opens.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        if (schedule_controll.what_week_int == 5)
        {

            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = Instantiate((GameObject)Resources.Load("Prefab/SCHE_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // Position and scale are copied from the prefab asset after SetParent, because
            // parenting with world position kept would otherwise change them.
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
            Main_controll._child = Instantiate((GameObject)Resources.Load("Prefab/SCHE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // Same placement as the week-5 branch, so both panels sit where their prefabs define
            // inside Main_panel.
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
    }
}
