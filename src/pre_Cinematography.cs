/*
 * Runs one scheduled performance scene. Start reads the group size and the week from PlayerPrefs
 * and static schedule state, hides optional objects, and starts a chain of timed fan-spawning
 * stages; the idol sprites are placed a tenth of a second later. Each fan stage calls fan_position
 * a set number of times. It then either hands over to the next stage, when
 * schedule_controll.test_tatal_rank is high enough, or schedules paper_destory. Any stage jumps
 * straight to paper_destory when the relevant HP reaches zero. paper_destory picks the outcome
 * from HP and average passion, sets sche_notifi_controll.suc_fail_N, swaps animators and schedules
 * next_sche, which spawns the result or notice panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Talks to other scripts only through static fields and methods of schedule_controll,
/// schedule_controll_2, Main_controll and the others named below. Every spawned object passes
/// through the shared Main_controll._child and _child2 statics, which are overwritten on each
/// spawn.
/// </summary>
public class pre_Cinematography : MonoBehaviour
{


    /// <summary>
    /// member_N is the number of idol sprites idol_spwan creates: 1 in solo mode, otherwise the
    /// group size. fan_N counts fan_position calls across all stages, and each stage's cut-off sits
    /// 7 calls above the previous one.
    /// </summary>
    public int member_N, fan_N;
    /// <summary>
    /// Rewritten on every spawn tick, with a random X and a Y that depends on the stage;
    /// fan_position draws its own coordinates.
    /// </summary>
    public float randomX, randomY;
    /// <summary>
    /// Hidden in Start and shown only in the great-success branch of paper_destory.
    /// </summary>
    public GameObject[] jogong;
    /// <summary>
    /// NumofIdols is the saved group size, also used as the random range in next_sche; IdolNumbers
    /// holds the parsed idol number while sprites are spawned.
    /// </summary>
    int NumofIdols, IdolNumbers;

    // Start is called before the first frame update
    void Start()
    {
        // The key depends on IdolGroup.NowGroup_N, so each group keeps its own count; a key that
        // was never saved reads as 0.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();

        // Runs before the spawn timers below are started, and those timers read
        // schedule_controll.speed_buff_f when they are created.
        schedule_controll.buff_check(); //schedule 스크립트

        // GameObject.Find returns only active objects, so the bodyguard must be active in the
        // scene for this call to hide it; when BUFF_HP is non-zero it stays visible.
        if (shop_controll.BUFF_HP == 0) GameObject.Find("bodygaurd").SetActive(false);

        // Every jogong object starts hidden.
        for (int i = 0; i < jogong.Length; i++)
        {
            jogong[i].SetActive(false);
        }

        // In solo mode only one sprite is placed, whatever the group size.
        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            // A saved group size of 0 gives member_N 0, and idol_spwan then places nothing.
            member_N = NumofIdols;
        }


        //총 오디션 참여한 아이돌 숫자
        sche_result_controll.sche_member_N += member_N;

        // Refreshes the static week before the spawners run; they index arrays with what_week_int
        // - 1, so week 1 maps to index 0.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");//스케줄 스크립트

        // Spawn timings are fixed here from speed_buff_f as it stands after buff_check.
        fan_Spwan_open();
        // Idol placement runs 0.1 seconds later, after Start has returned. The first fan tick
        // comes after 1 - speed_buff_f seconds.
        Invoke("idol_spwan", 0.1f);
        // HP bar setup happens only in week 1 and needs an active object named SCHEDULE(Clone).
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting(); //schedule 스크립트 
        }

    }

    /// <summary>
    /// Places member_N idol sprites under Idol_folder. Each is a new instance of one prefab, named
    /// "sche_idol_1/" plus an idol number, at a fixed local position for its slot. The nested block
    /// handles slots 6 to 10 (list indexes 5 to 9) first, then slots 1 to 5. Each inner block runs
    /// only if the count reaches that slot: member_N 3 creates indexes 0, 1 and 2 at (162,-221),
    /// (-147,198) and (138,190).
    /// </summary>
    public void idol_spwan()
    {
        if (member_N >= 6)
        {
            // _child2 is the prefab asset itself and _child the new instance; both statics are
            // overwritten for every sprite.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            // IDolNumberslist holds strings. int.Parse throws on a non-numeric entry, and a list
            // shorter than member_N throws on the index.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(655, 133, 0);

            // SetParent with one argument keeps world space and so adjusts the local scale;
            // copying the asset's scale restores the prefab's own size.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            // Slot 7 exists only for groups of seven or more; slots 8, 9 and 10 repeat the same
            // pattern with their own positions.
            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-1, 252, 0);

                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-365, 139, 0);

                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(495, 249, 0);

                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(-145, 159, 0);

                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }

                }

            }
        }

        // The first five slots.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // In solo mode the single sprite is named after the idol chosen for this week, and
            // IDolNumberslist is not read.
            if (schedule_controll_2.solo_check == 1)
            {
                // Uses the week's chosen idol number directly; every other slot parses its number
                // from IDolNumberslist.
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(162, -221, 0);

            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            // Never runs in solo mode, since member_N is 1 there.
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-147, 198, 0);

                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(138, 190, 0);

                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(323, 242, 0);

                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(696, -4, 0);

                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }




                }
            }




        }
    }



    /// <summary>
    /// Called once per spawn tick. check takes 0 to 4, so 4 ticks in 5 go on; which_fan takes 0 to
    /// 2 and only 0 creates a chat bubble, so about 4 ticks in 15 spawn one. fan_N grows on every
    /// call whether or not anything spawned, so each stage's length counts ticks, not bubbles.
    /// </summary>
    public void fan_position()
    {
        int check = Random.Range(0, 5);

        if (check != 0)
        {
            int which_fan = Random.Range(0, 3);
            // Integer Random.Range excludes the max, so X lies between -759 and 758.
            int rand_X = Random.Range(-759, 759);
            int rand_Y = Random.Range(529, -370);
            if (which_fan == 0)
            {
                // The loaded asset is kept for its scale, as in idol_spwan.
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/chat"); //대화내용
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/chat"));

                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(rand_X, rand_Y, 0);

                // Undoes the scale change SetParent made while keeping world space.
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            }

        }
        fan_N++;
    }

    /// <summary>
    /// Starts stage 1 with InvokeRepeating: the first call comes after 1 - speed_buff_f seconds,
    /// then one every 0.5 - 0.5 * speed_buff_f seconds. With speed_buff_f 0.4 that is 0.6 s, then
    /// every 0.3 s. Later stages reschedule themselves with Invoke instead.
    /// </summary>
    public void fan_Spwan_open()
    {
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);

    }

    /// <summary>
    /// Stage 1 tick. With fan_N starting at 0, the ninth call sees fan_N 8 &gt; 7 and cancels the
    /// repeating invoke. A rank under 500 then ends the scene through paper_destory after 6 - 6 *
    /// speed_buff_f seconds; 500 or more starts stage 2. Before that point each call checks HP and
    /// spawns.
    /// </summary>
    public void fan_Spawn_1()
    {
        // randomX is refreshed on every tick, including the one that ends the stage.
        randomX = Random.Range(-690f, 730f);

        if (fan_N > 7)
        {
            if (schedule_controll.test_tatal_rank < 500)  //하급팬
            {
                // The two rank tests are separate ifs, but they split at exactly 500, so only one
                // of them matches.
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 500)  //중급팬
            {

                CancelInvoke("fan_Spawn_1");
                // Stage 2's first tick comes after its own interval, 0.5 - 0.5 * speed_buff_f
                // seconds.
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }

        else
        {
            // choice_N for the current week decides whose HP counts. Under 20 it uses AllMemberHP
            // for the whole group; 20 or more uses Idol_HP of the idol at i_solo. Every stage and
            // paper_destory make the same split.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {
                    // All seven stage names are cancelled so that whichever stage is pending
                    // stops; CancelInvoke on a name with nothing scheduled has no effect. The
                    // scene then ends after a fixed 1 second that the speed buff does not shorten.
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");

                    Invoke("paper_destory", 1f);
                }else{
                    // No Invoke is needed here, since InvokeRepeating keeps calling stage 1.
                    randomY = -300;
                    fan_position();
                }
            }
            else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                // i_solo must be a valid index into Idol_HP.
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
    /// Stage 2 tick, started from stage 1 when the rank is at least 500. Unlike stage 1, it
    /// reschedules itself with Invoke after each spawn, every 0.5 - 0.5 * speed_buff_f seconds.
    /// Once fan_N passes 14, a rank from 500 to 9999 ends the scene and 10000 or more moves to
    /// stage 3.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = Random.Range(-690f, 730f);

        // Stage 1 stopped at fan_N 8, so stage 2 spawns on seven ticks before this test passes.
        if (fan_N > 14)
        {
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {  //하급팬
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 10000)  //중급팬
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);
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
                    // randomY steps through -300, -370, -440, -510, -580, -650 and -700 across the
                    // seven stages.
                    randomY = -370;
                    fan_position();
                    // Stage 2 and the later stages keep running only through this
                    // self-rescheduling; without it a stage would stop after one spawn.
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
                    randomY = -370;
                    fan_position();
                    // Same self-rescheduling as in the group-HP branch, so both HP modes keep the
                    // same tick rate.
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);

                }

            }

        }



    }




    /// <summary>
    /// Stage 3: cut-off when fan_N passes 21, tick 0.4 s scaled by the buff. A rank under 100000
    /// ends the scene after 6 - 6 * speed_buff_f seconds; 100000 or more starts stage 4. With rank
    /// 20000 the chain runs stages 1, 2 and 3 and ends here after 22 fan_position calls.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = Random.Range(-690f, 730f);

        if (fan_N > 21)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {  //하급팬
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 100000)  //중급팬
            {
                CancelInvoke("fan_Spawn_3");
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
                    randomY = -440;
                    fan_position();
                    // The tick shortens from 0.5 to 0.4 seconds from this stage on, before the
                    // buff is applied.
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
                    randomY = -440;
                    fan_position();
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }

            }

        }
    }

    /// <summary>
    /// Stage 4: cut-off when fan_N passes 28, tick 0.3 s scaled. A rank from 100000 to 999999 ends
    /// the scene after 3 - 3 * speed_buff_f seconds, so the closing wait halves from here on; a
    /// million or more moves to stage 5.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = Random.Range(-690f, 730f);

        if (fan_N > 28)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {  //하급팬
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 1000000)  //중급팬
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
                    randomY = -510;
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
                    randomY = -510;
                    fan_position();
                    Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
                }

            }

        }
    }

    /// <summary>
    /// Stage 5: cut-off when fan_N passes 35, tick 0.2 s scaled. A rank from 1000000 below 10000000
    /// ends the scene; 10000000 or more moves to stage 6.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {  //하급팬
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 10000000)  //중급팬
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
                    randomY = -580;
                    fan_position();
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
                    randomY = -580;
                    fan_position();
                    Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
                }

            }

        }
    }

    /// <summary>
    /// Stage 6: cut-off when fan_N passes 42, tick 0.1 s scaled. A rank below 100000000 ends the
    /// scene; higher moves to stage 7.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = Random.Range(-690f, 730f);

        if (fan_N > 42)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {  //하급팬
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank >= 100000000)  //중급팬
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
                    randomY = -650;
                    fan_position();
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
                    randomY = -650;
                    fan_position();
                    Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }

            }

        }
    }


    /// <summary>
    /// Final stage, with no rank test. Once fan_N passes 49 the scene always ends through
    /// paper_destory after 3 - 3 * speed_buff_f seconds. A scene that reaches this stage makes 50
    /// fan_position calls in all: 8 in stage 1 and 7 in each later stage.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
        }else{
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
                    randomY = -700;
                    fan_position();
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }

            }

        }
    }



    /// <summary>
    /// Ends the performance. It sets paper_destory_int, switches every idol sprite to the
    /// sche_idol_6 controller, then picks one outcome. The HP checks come first and force failure;
    /// otherwise sche_average_passion decides by tier. Every outcome sets suc_fail_N (1 great
    /// success, 2 success, 3 failure), calls a schedule_controll_2 money method, swaps the
    /// main_team animators and schedules next_sche after 7 - 7 * speed_buff_f seconds.
    /// </summary>
    public void paper_destory()
    {
        schedule_controll.paper_destory_int = 1;
        // Every child of Idol_folder needs an Animator, or GetComponent returns null and the
        // assignment throws.
        foreach (Transform child in GameObject.Find("Idol_folder").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        // Applies the same HP test the stage ticks use when choice_N is 20 or more.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20
            && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) // i_solo 아이돌의 hp 0
        {
            // 3 marks failure, as in every failure path below.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            // The HP-failure paths switch only main_team; the extra group keeps its current
            // animator.
            foreach (Transform child in GameObject.Find("main_team").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
        }
        else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20
            && schedule_controll.AllMemberHP <= 0) // 전체 멤버의 hp 0
        {
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform child in GameObject.Find("main_team").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
        }

        else
        {
            // Passion tiers are 80 and up, 20 up to 80, and below 20; the tests do not overlap.
            if (schedule_controll.sche_average_passion >= 80) //80%이상일 때 , 대박, 성공
            {
               // rr takes 0 to 9. Values 3 to 9 (7 of 10) give an ordinary success; 0 to 2 (3 of
               // 10) give the great success below.
               int rr = Random.Range(0,10);
                if( rr >2)  //대략 70%설정
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                    foreach (Transform child in GameObject.Find("main_team").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("extra").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }

                }
                else //30%설정
                {
                    // Shows the jogong objects; jogong_go follows after 2 - 2 * speed_buff_f
                    // seconds.
                    for (int i = 0; i < jogong.Length; i++)
                    {
                        jogong[i].SetActive(true);
                    }
                    // 1 marks great success.
                    sche_notifi_controll.suc_fail_N = 1;
                    schedule_controll_2.earn_money_controll_great_suc();
                    Invoke("jogong_go", 2f - 2f * schedule_controll.speed_buff_f);
                    foreach (Transform child in GameObject.Find("main_team").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("extra").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }

                    Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                    // Returns because next_sche is already scheduled; falling through would reach
                    // the Invoke at the end and schedule it a second time.
                    return;

                }
                
            }

            if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20) //80%미만~20%일 때, 성공, 실패
            {

                // Same 0 to 9 draw, but here the seven values above 2 mean failure and only 0 to 2
                // succeed.
                int rr = Random.Range(0, 10);

                if (rr > 2) //70% 실패
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                    foreach (Transform child in GameObject.Find("main_team").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                    foreach (Transform child in GameObject.Find("extra").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                }
                else
                {//30% 성공 
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                    foreach (Transform child in GameObject.Find("main_team").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                    foreach (Transform child in GameObject.Find("extra").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }

                }


            }
                // Below 20 fails every time, with no random draw.
                if (schedule_controll.sche_average_passion < 20) //20% 미만 : 100% 실패
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform child in GameObject.Find("main_team").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
                foreach (Transform child in GameObject.Find("extra").transform)
                {
                    child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }
                // Shared by every passion tier that did not return early, including the ordinary
                // success at 80 and above.
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);

        }

    }

    /// <summary>
    /// Runs after the delay set in paper_destory. It picks the idol for the next event, sets
    /// Event_controller.Shooting_event to 1, reads the saved week again and spawns a panel under
    /// Main_panel.
    /// </summary>
    public void next_sche()
    {
        if (schedule_controll_2.solo_check == 1)
        {
            // Solo mode reuses the week's chosen idol.
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        else
        {
            // Integer Random.Range excludes NumofIdols, so the index runs from 0 to NumofIdols - 1
            // into IDolNumberslist.
            int rand = Random.Range(0, NumofIdols);
            Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[rand]);
        }
        Event_controller.Shooting_event = 1;

        // Reads the saved week again rather than using the value read in Start. Week 5 shows the
        // SCHE_RESULT panel; any other week shows SCHE_NOTIFI.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));

            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // Local position and scale come from the prefab asset, so the panel sits where the
            // prefab places it, whatever SetParent changed to keep world space.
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
    /// Called only from the great-success branch of paper_destory, after its scaled 2-second delay.
    /// </summary>
    public void jogong_go()
    {
        schedule_controll_2.big_hit_N_B_jogong();
    }

}
