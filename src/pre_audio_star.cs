/*
 * Runs one scheduled performance scene. On start it reads the group size, places idol prefabs into
 * two row containers, and starts a repeating fan-spawn timer that sometimes drops chat bubbles.
 * The timer climbs through up to seven tiers, each running while the fan counter stays under a
 * cap. It moves to the next tier only when schedule_controll.test_tatal_rank is high enough;
 * otherwise, or when idol HP runs out, it stops and schedules paper_destory. paper_destory judges
 * the outcome from HP and average passion, switches animators, reports to schedule_controll_2 and
 * schedules next_sche, which updates event counters in PlayerPrefs and opens the next notice or
 * the weekly result panel. Much state is shared through static fields of schedule_controll,
 * schedule_controll_2 and Main_controll, and most delays are shortened by
 * schedule_controll.speed_buff_f.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// Drives a single schedule performance from setup to hand-off. Its methods run through Unity's
/// Invoke and InvokeRepeating by string name, so renaming any of them silently breaks the timer
/// chain.
/// </summary>
public class pre_audio_star : MonoBehaviour
{
    /// <summary>
    /// Number of idols shown on stage. In solo mode it is forced to 1; otherwise it is copied from
    /// NumofIdols. idol_spwan places at most ten, so higher values behave like ten.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Fan spawn counter, starting at 0 for each scene instance. It grows by one on every
    /// successful spawn tick, and the tier methods compare it against their caps (7, 14, 21, … 49)
    /// to decide when to stop or move up a tier.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Rerolled on every fan_Spawn tick; no method in this class reads it back.
    /// </summary>
    public float randomX;
    public float randomY;
    /// <summary>
    /// Group size loaded in Start from the PlayerPrefs key built from the current group number. It
    /// is also the upper bound for the random event-idol pick in next_sche.
    /// </summary>
    private int NumofIdols;
    /// <summary>
    /// Scratch value holding the parsed idol id for the prefab currently being named in idol_spwan.
    /// </summary>
    private int IdolNumbers;
    /// <summary>
    /// Extra stage figures that are shown only in solo mode, alongside the single real idol.
    /// </summary>
    public GameObject[] dummy_idol = new GameObject[3];
    /// <summary>
    /// Objects revealed only on the great-success branch of paper_destory. Start hides them first
    /// so they never appear otherwise.
    /// </summary>
    public GameObject[] jogong;
    // Start is called before the first frame update

    void Start()
    {
        // The key is "NumofIdols_" plus the current group number, so each group keeps its own
        // size. A missing key reads as 0, which makes member_N 0 in group mode and spawns no
        // idols.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // GameObject.Find returns only active objects, so talk_box, bodygaurd, SCHEDULE(Clone) and
        // the folder objects used below must exist and be active in the scene, or these lines
        // throw.
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        schedule_controll.buff_check();
        // buff_check on the line above refreshes the shop buffs first; with no HP buff the
        // bodyguard object is hidden for this performance.
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }
        // Resets the jogong and dummy figures to hidden before the solo check decides which of
        // them to show.
        for (int i = 0; i < jogong.Length; i++)
        {
            jogong[i].SetActive(false);
        }
        for (int i = 0; i < dummy_idol.Length; i++)
        {
            dummy_idol[i].SetActive(false);
        }
        // In solo mode only one real idol is spawned, and the dummy figures fill the stage around
        // it.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
            for (int i = 0; i < dummy_idol.Length; i++)
            {
                dummy_idol[i].SetActive(true);
            }

        }
        else
        {
            member_N = NumofIdols;
        }
        // The current week is reloaded from PlayerPrefs. The fan-spawn checks index choice_N with
        // it as what_week_int - 1, so it must be 1 or more before the timer fires.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Adds this performance's head count to the running total kept by sche_result_controll.
        // Each Start adds again, so one performance must create only one instance of this
        // component.
        sche_result_controll.sche_member_N += member_N;
        // The fan timer starts before the idols appear; its first tick waits at least as long as
        // the delay computed inside fan_Spwan_open.
        fan_Spwan_open();
        // Idol spawning waits 0.1 s, so it runs after other objects' Start methods and any scene
        // setup in the same frame.
        Invoke("idol_spwan", 0.1f);
        

        // Only the first week's performance asks the schedule panel to set up its HP bars.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }
    /// <summary>
    /// Builds the idol lineup from schedule_controll.IDolNumberslist. Entries 5–9 go into the back
    /// row, Idol_folder_2, first; then entries 0–4 go in, the first four into Idol_folder and the
    /// fifth into Idol_folder_2. Each clone is named "sche_idol_1/" plus its idol number, keeps the
    /// prefab's scale and gets a fixed local position. Example for member_N = 7: the back row
    /// shifts to x = 181, entries 5 and 6 are placed, then entries 0–3 go in front and entry 4
    /// joins the back. int.Parse throws a FormatException if an entry is not numeric.
    /// </summary>
    public void idol_spwan()
    {
        // Shifts the back row sideways by head count: odd counts from 5 to 9 use x = 181 and even
        // counts from 6 to 10 use x = 286, so the back row stays centred. For counts below 5 the
        // row keeps its scene position.
        if (member_N == 5 | member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(181, 181, 0);
        }
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(286, 181, 0);
        }
        // The nested ifs place members cumulatively: a count of n spawns every slot up to n. Each
        // level reads the next list index, so IDolNumberslist must hold at least member_N entries.
        if (member_N >= 6)
        {
            // The prefab is loaded twice: the uninstantiated asset in _child2 serves as the
            // template for scale, and the clone in _child is the object placed on stage. Both are
            // static fields of Main_controll, so they hold only the most recent spawn.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-393, 222, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(2, 222, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 8)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-581, 218, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 9)
                {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(193, 222, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        // The tenth member is the last slot; counts above ten place nothing more.
                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(-767, 216, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        }
                    }
                }

            }



        }

        // The front row is handled after the back row, so with six or more members the last object
        // left in Main_controll._child is the fifth member, not the tenth.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // In solo mode the one idol is named from the week's chosen idol instead of the group
            // list, using what_week_int - 1 as the index.
            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
            // The first four members share the front container, Idol_folder. paper_destory later
            // changes animators only for children of this container, so back-row idols keep their
            // original animation.
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(86, 60, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-109, 59, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if(member_N >= 3)
                {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(292, 59, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 4)
                {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-312, 59, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            // The fifth member goes to the back container, which idol_spwan
                            // shifted to x = 181 earlier in this call whenever the count is 5, 7
                            // or 9.
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(-196, 222, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        }
                    }
                }

            }


        }
    }
    /// <summary>
    /// Handles one fan tick. One call in five, when count is 0, spawns nothing; otherwise one in
    /// three of the remaining calls creates a chat bubble at a random point inside chat_folder.
    /// fan_N grows by one on every call, whether or not a bubble appears, so a tier's length counts
    /// ticks and not bubbles.
    /// </summary>
    public void fan_position()
    {
        // The integer Range excludes its upper bound, so count is 0–4 and the empty branch is
        // taken with probability 1/5.
        int count = UnityEngine.Random.Range(0, 5);
        if (count == 0)
        {

        }
        else
        {
            // chat_int is 0–2, so a bubble appears on 4/5 × 1/3 = 4/15 of ticks on average.
            int chat_int = UnityEngine.Random.Range(0, 3);
            // x is an integer from -759 to 758, matching the local width of chat_folder used for
            // bubble placement.
            int x = UnityEngine.Random.Range(-759, 759);
            int y = UnityEngine.Random.Range(529, -370);
            if (chat_int == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/chat");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/chat"));
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(x, y, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }

        }

        // This increment is what eventually ends each tier. The HP-failure branches in the tier
        // methods skip fan_position, so the counter stops growing once they cancel the timers.
        fan_N++;
    }
    /// <summary>
    /// Starts the first tier. Delay and interval shrink with the speed buff: with speed_buff_f =
    /// 0.5 the first tick comes after 0.5 s and repeats every 0.25 s. With speed_buff_f = 1 both
    /// become 0.
    /// </summary>
    public void fan_Spwan_open()
    {
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }
    /// <summary>
    /// Tier 1 tick. While fan_N is 7 or less it spawns (unless HP is gone), so ticks with fan_N =
    /// 0…7 give 8 spawns. On the next tick it either ends the show or, for a rank of 500 or more,
    /// hands over to tier 2 without spawning on that tick.
    /// </summary>
    public void fan_Spawn_1()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        // Each tier's cap is seven above the previous one (7, 14, 21, 28, 35, 42, 49) because
        // fan_N keeps counting across tiers. Example: with test_tatal_rank = 20000, tiers 1–3 run,
        // and tier 3 stops once fan_N reaches 22.
        if (fan_N > 7)
        {
            // The two rank checks are exclusive, so exactly one of them fires: below 500 the
            // performance ends here and paper_destory runs after the tier's closing delay.
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 500)
            {
                CancelInvoke("fan_Spawn_1");
                // Cancelling this tier before starting the next keeps only one fan_Spawn timer
                // active at a time.
                InvokeRepeating("fan_Spawn_2", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            // A choice_N entry below 20 is treated as a group schedule judged on AllMemberHP; 20
            // or more is judged on the HP of the idol at schedule_controll.i_solo. The two
            // conditions are mutually exclusive, so only one block runs per tick.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                // Once HP is 0 or below, every tier timer is cancelled. Any of them might be
                // active, and CancelInvoke on a name that is not scheduled does nothing. The
                // result screen then follows after a fixed 1 s that the speed buff does not
                // shorten.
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
                    // randomY is set to a tier-specific value before each spawn: -300 here,
                    // falling by about 70 per tier down to -700 in tier 7.
                    randomY = -300;
                    fan_position();
                }
            }
            // Same HP stop as above, but for a single idol. schedule_controll.Idol_HP must have an
            // entry at index i_solo.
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
                    randomY = -300;
                    fan_position();
                }
            }
        }
    }
    /// <summary>
    /// Tier 2 tick. It is reached only when test_tatal_rank is at least 500, and it runs while
    /// fan_N is 14 or less. Apart from its cap, its rank band and its randomY value, it follows the
    /// same steps as fan_Spawn_1.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);

        if (fan_N > 14)
        {
            // The band 500 ≤ rank < 10000 ends the show here. A rank of 10000 or more continues to
            // tier 3, so each tier's band starts where the previous tier's hand-off condition
            // began.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000)
            {
                CancelInvoke("fan_Spawn_2");
                InvokeRepeating("fan_Spawn_3", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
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
                    randomY = -370;
                    fan_position();
                }
            }
        }
    }
    /// <summary>
    /// Tier 3 tick. It runs while fan_N is 21 or less, ends the show for ranks 10000–99999, and
    /// hands over to tier 4 at 100000 or more.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 21)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                InvokeRepeating("fan_Spawn_4", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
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
                    randomY = -440;
                    fan_position();
                }
            }
        }
    }
    /// <summary>
    /// Tier 4 tick. It runs while fan_N is 28 or less, ends the show for ranks 100000–999999, and
    /// hands over to tier 5 at 1000000 or more.
    /// </summary>
    public void fan_Spawn_4()
    {

        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 28)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // From tier 4 on, the pause before paper_destory is 3 s instead of 6 s, scaled by
                // the same (1 - speed_buff_f) factor.
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                InvokeRepeating("fan_Spawn_5", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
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
                    randomY = -510;
                    fan_position();
                }
            }
        }
    }
    /// <summary>
    /// Tier 5 tick. It runs while fan_N is 35 or less, ends the show for ranks 1000000–9999999, and
    /// hands over to tier 6 at 10000000 or more.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                InvokeRepeating("fan_Spawn_6", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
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
                    randomY = -580;
                    fan_position();
                }

            }

        }

    }
    /// <summary>
    /// Tier 6 tick. It runs while fan_N is 42 or less, ends the show for ranks 10000000–99999999,
    /// and hands over to tier 7 at 100000000 or more.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-690f, 730f);
        if (fan_N > 42)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                InvokeRepeating("fan_Spawn_7", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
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
                    randomY = -650;
                    fan_position();
                }
            }

        }


    }
    /// <summary>
    /// Last tier. It has no rank check, so once fan_N passes 49 it always ends the show; at most 50
    /// spawn ticks happen in one performance.
    /// </summary>
    public void fan_Spawn_7()
    {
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
                    randomY = -700;
                    fan_position();
                }
            }
        }
    }
    /// <summary>
    /// Decides the performance outcome. HP failure is checked first and returns early. After that
    /// the average passion picks the result: 80 or more gives success 7 times in 10 and great
    /// success 3 times in 10; 20–79 gives failure 7 times in 10 and success 3 times in 10; below 20
    /// always fails. Each outcome sets sche_notifi_controll.suc_fail_N (1 great, 2 success, 3
    /// fail), calls the matching schedule_controll_2 reward methods and switches the fan animators.
    /// Every path schedules next_sche exactly once.
    /// </summary>
    public void paper_destory()
    {
        CancelInvoke("fan_check");
        // Sets a shared flag in schedule_controll signalling that this performance has reached its
        // end.
        schedule_controll.paper_destory_int = 1;
        // Only the front-row idols in Idol_folder switch to the ending animation; every child
        // there must have an Animator, or GetComponent returns null and the assignment throws.
        foreach (Transform child in GameObject.Find("Idol_folder").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        // For an individual schedule (choice_N entry of 20 or more), a depleted idol fails the
        // performance whatever the passion level.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
        {
            if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();

                foreach (Transform child in GameObject.Find("main_team").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform child in GameObject.Find("DJ_folder").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                return;
            }
        }
        // For a group schedule, a depleted AllMemberHP fails the performance the same way. The
        // early returns stop the passion checks below from reporting a second outcome.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
        {
            if (schedule_controll.AllMemberHP <= 0)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();

                foreach (Transform child in GameObject.Find("main_team").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform child in GameObject.Find("DJ_folder").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                return;
            }
        }
        // The passion bands are checked in order. The plain success branch here does not return
        // and falls through to the final next_sche; the other two bands cannot match because
        // passion is already 80 or more.
        if (schedule_controll.sche_average_passion >= 80)
        {
            // The integer Range gives 0–9; values 3–9 (7 of 10) take the first branch and 0–2 (3
            // of 10) take the second.
            int probability = UnityEngine.Random.Range(0, 10);
            if (probability > 2)
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();

                foreach (Transform child in GameObject.Find("main_team").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform child in GameObject.Find("DJ_folder").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }
            else
            {
                // Great success reveals the jogong objects and, after a 2 s scaled delay, calls
                // jogong_go. It reports through earn_money_controll_great_suc and does not call
                // success_B.
                for(int i=0; i<jogong.Length; i++)
                {
                    jogong[i].SetActive(true);
                }
                sche_notifi_controll.suc_fail_N = 1;
                schedule_controll_2.earn_money_controll_great_suc();
                Invoke("jogong_go", 2f - 2f * schedule_controll.speed_buff_f);
                foreach (Transform child in GameObject.Find("main_team").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform child in GameObject.Find("DJ_folder").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                // This branch schedules next_sche itself and returns, so the final Invoke at the
                // end of the method is not reached.
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                return;
            }
        }

        // Middle band, 20 to under 80: here the odds are reversed, and the 7-in-10 roll gives
        // failure.
        if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
        {
            int probability = UnityEngine.Random.Range(0, 10);
            if (probability > 2)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform child in GameObject.Find("main_team").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform child in GameObject.Find("DJ_folder").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
            else
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                foreach (Transform child in GameObject.Find("main_team").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                foreach (Transform child in GameObject.Find("DJ_folder").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }

        }
        // Below 20 passion there is no roll; the performance always fails.
        if (schedule_controll.sche_average_passion < 20)
        {
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform child in GameObject.Find("main_team").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            foreach (Transform child in GameObject.Find("DJ_folder").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
        }
        // Reached by the plain success branch of the high band and by every outcome of the two
        // lower bands; the next screen opens 7 s later, scaled by the speed buff.
        Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
    }
    /// <summary>
    /// Picks the idol for the next event and flags the event as a performance one by setting
    /// Event_controller.Veriaty_event to 1. It then raises a per-idol or per-group counter in
    /// PlayerPrefs and spawns the next panel under Main_panel.
    /// </summary>
    public void next_sche()
    {
        // Solo shows always use the week's chosen idol; group shows pick one member at random.
        if (schedule_controll_2.solo_check == 1)
        {
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        else
        {

            // The integer Range excludes NumofIdols, so the index is 0 to NumofIdols - 1 and stays
            // within a list of that size. With NumofIdols = 0, Unity's Range returns 0 and entry 0
            // is used.
            int Irandom = UnityEngine.Random.Range(0, NumofIdols);
            Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[Irandom]);
        }
        Event_controller.Veriaty_event = 1;
        // The counter rises by one per performance while its "_b" flag is 0 and stops at 100.
        // Example: a stored value of 99 becomes 100; later calls leave it at 100. Solo counters
        // are keyed by idol number and group counters by group number.
        if(schedule_controll_2.solo_check == 1)
        {
            int EventVera_s = PlayerPrefs.GetInt("EventVera_s" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1], 0);
            int EventVera_s_b = PlayerPrefs.GetInt("EventVera_s_b" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1], 0);
            if (EventVera_s_b == 0)
            {
                if (EventVera_s < 100)
                {
                    EventVera_s++;
                    PlayerPrefs.SetInt("EventVera_s" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1], EventVera_s);
                }
            }
        }
        else
        {
            int EventVera = PlayerPrefs.GetInt("EventVera"+ IdolGroup.NowGroup_N, 0);
            int EventVera_b = PlayerPrefs.GetInt("EventVera_b" + IdolGroup.NowGroup_N, 0);
            if (EventVera_b == 0)
            {
                if (EventVera < 100)
                {
                    EventVera++;
                    PlayerPrefs.SetInt("EventVera" + IdolGroup.NowGroup_N, EventVera);
                }
            }
        }

        // The week is read again from PlayerPrefs here because code run during the performance may
        // have changed it.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Week 5 opens the schedule result screen; any other week opens the next notice. Both
        // clones copy the prefab asset's local position and scale after parenting, so they sit
        // where the prefab was authored.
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
    /// <summary>
    /// Called by Invoke from the great-success branch of paper_destory, after the jogong objects
    /// have been shown, to run the big-hit routine in schedule_controll_2.
    /// </summary>
    public void jogong_go()
    {
        schedule_controll_2.big_hit_N_B_jogong();
    }
}
