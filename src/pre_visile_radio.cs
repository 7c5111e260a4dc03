/*
 * Stages one radio schedule: it places the group's idols, fills up to seven rows of fans, then
 * rolls the outcome and opens the next screen. Fans arrive through an Invoke chain in which
 * fan_Spawn_1 repeats on InvokeRepeating and each later stage reschedules itself. A stage hands
 * over to the next only when the shared fan_N counter passes its multiple of seven and
 * schedule_controll.test_tatal_rank reaches that stage's tier. The chain ends in paper_destory,
 * either when the rank tier runs out or, through spawn_stop, when member_hp_out reports no HP
 * left. paper_destory settles success or failure from HP and average passion, then schedules
 * next_sche.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class pre_visile_radio : MonoBehaviour
{
    // Start is called before the first frame update

    public int member_N;
    /// <summary>
    /// Counts fan spawn attempts, including the one-in-five rolls that place nobody, so each stage
    /// lasts a fixed number of calls; the stage thresholds are 7, 14, 21, 28, 35, 42 and 49.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Horizontal spot for the next fan, drawn in [-700, 700) by each fan_Spawn_N right before it
    /// calls its fan_position_N, which reads it.
    /// </summary>
    public float randomX;
    /// <summary>
    /// Row height for the next fan, fixed per stage from 200 up to 560 in steps of 60, so each
    /// later stage stands higher than the one before it.
    /// </summary>
    public float randomY;
    /// <summary>
    /// Group size read in Start; next_sche also uses it as the exclusive upper bound when it picks
    /// a random event idol.
    /// </summary>
    int NumofIdols;
    /// <summary>
    /// Scratch holder for the idol id parsed from schedule_controll.IDolNumberslist before it goes
    /// into an object name.
    /// </summary>
    int IdolNumbers;

    /// <summary>
    /// Setup runs in a fixed order: member count, then week, then the timers, so that idol_spwan
    /// (delayed 0.1 s) and the fan stages find member_N and what_week_int already set.
    /// </summary>
    void Start()
    {
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N); // 멤버 수


        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        schedule_controll.buff_check();
        // The bodyguard object stays only while shop_controll.BUFF_HP is nonzero, read after
        // schedule_controll.buff_check() has run.
        if (shop_controll.BUFF_HP == 0)
        {
            GameObject.Find("bodygaurd").SetActive(false);
        }




        // Solo mode puts one idol on stage whatever the group size; idol_spwan and next_sche then
        // take that idol's id from choice_N_Idol_N instead of IDolNumberslist.
        if (schedule_controll_2.solo_check == 1) //SOLO가 체크가 되었을 때.
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }




        // Adds to what sche_member_N already holds rather than assigning it, e.g. 5 already held
        // plus a solo run gives 6.
        sche_result_controll.sche_member_N += member_N;


        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int"); // 몇월까지 완료했는지 체크

        // Fan spawning starts now while idol placement waits 0.1 s; with speed_buff_f = 0 the
        // first fan comes at 1 s, after the idols.
        fan_Spwan_open();
        Invoke("idol_spwan", 0.1f);
        // HP bar setup happens only in week 1 and needs an object named "SCHEDULE(Clone)" in the
        // scene, since GameObject.Find returns null when none matches and the GetComponent call
        // then throws.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    /// <summary>
    /// Places idols on two rows at hard-coded local positions: members 6 to 10 use the sche_idol_2
    /// prefab under Idol_folder_2, members 1 to 5 use sche_idol_1 under Idol_folder_1. The nesting
    /// fills slot k only when member_N &gt;= k, e.g. member_N = 7 fills all five front slots and
    /// the first two back slots (IDolNumberslist indices 5 and 6). Every instance is named
    /// "sche_idol_1/&lt;id&gt;", so both rows share one name format.
    /// </summary>
    public void idol_spwan()  // idol 생성하기
    {
        // The back row is built before the front row; IDolNumberslist needs at least member_N
        // entries, each accepted by int.Parse, or this method throws partway.
        if (member_N >= 6)
        {
            // _child2 keeps the prefab asset itself so its localScale can be copied after
            // SetParent, which keeps the world transform and would otherwise change the instance's
            // local scale under a scaled parent.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_2");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_2"));
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            // Back row x positions run 428, 192, -55, -304, -540, with the two outer slots at y
            // -630 and the three inner ones lower at -710.
            Main_controll._child.transform.localPosition = new Vector3(428, -630, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 7)
            {

                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_2");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_2"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(192, -710, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_2");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_2"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-55, -710, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_2");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_2"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-304, -710, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_2");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_2"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(-540, -630, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }




        // Front row x positions run 426, 191, -57, -304, -539; the outer slots sit lower (y -140
        // and -149) than the inner ones (about -94).
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            // In solo mode the id comes from choice_N_Idol_N at index what_week_int - 1, so
            // what_week_int must be at least 1 here; otherwise the first entry of IDolNumberslist
            // is used.
            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
            Main_controll._child.transform.localPosition = new Vector3(426, -140, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
                Main_controll._child.transform.localPosition = new Vector3(191, -94, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
                    Main_controll._child.transform.localPosition = new Vector3(-57, -94, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-304, -98, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_1").transform);
                            Main_controll._child.transform.localPosition = new Vector3(-539, -149, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }

        }


    }

    /// <summary>
    /// Pattern shared by all seven fan_position_N: roll 0 to 4 and, unless the roll is 0, place a
    /// sche_fan_3 instance under this row's folder at (randomX, randomY), so on average four of
    /// five calls add a fan.
    /// </summary>
    public void fan_position_1() //팬 관객 스폰
    {
        int surprize = UnityEngine.Random.Range(0, 5);
        if (surprize == 0)
        {


        }
        else
        {

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


        }
        // Counting outside the else keeps each stage at a fixed number of calls however many fans
        // actually appear.
        fan_N++;
    }

    /// <summary>
    /// Same as fan_position_1 but parented to Down_fan2; fan_Spawn_2 sets randomY to 260 first.
    /// </summary>
    public void fan_position_2() //팬 관객2 스폰
    {

        int surprize = UnityEngine.Random.Range(0, 5);
        if (surprize == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan2").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N++;
    }

    /// <summary>
    /// Row under Down_fan3; fan_Spawn_3 sets randomY to 320 first.
    /// </summary>
    public void fan_position_3() //팬 관객3 스폰
    {
        int surprize = UnityEngine.Random.Range(0, 5);
        if (surprize == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan3").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N++;
    }

    /// <summary>
    /// Row under Down_fan4; fan_Spawn_4 sets randomY to 380 first.
    /// </summary>
    public void fan_position_4() //팬 관객4 스폰
    {
        int surprize = UnityEngine.Random.Range(0, 5);
        if (surprize == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan4").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N++;
    }

    /// <summary>
    /// Row under Down_fan5; fan_Spawn_5 sets randomY to 440 first.
    /// </summary>
    public void fan_position_5() //팬 관객5 스폰
    {
        int surprize = UnityEngine.Random.Range(0, 5);
        if (surprize == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan5").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N++;
    }

    /// <summary>
    /// Row under Down_fan6; fan_Spawn_6 sets randomY to 500 first.
    /// </summary>
    public void fan_position_6() //팬 관객6 스폰
    {
        int surprize = UnityEngine.Random.Range(0, 5);
        if (surprize == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan6").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N++;
    }

    /// <summary>
    /// Row under Down_fan7; fan_Spawn_7 sets randomY to 560 first.
    /// </summary>
    public void fan_position_7() //팬 관객7 스폰
    {
        int surprize = UnityEngine.Random.Range(0, 5);
        if (surprize == 0)
        {

        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_3"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan7").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        fan_N++;
    }

    /// <summary>
    /// Only stage 1 runs on InvokeRepeating; later stages chain with Invoke. Both delay and
    /// interval scale by (1 - speed_buff_f), e.g. speed_buff_f = 0.4 gives a 0.6 s start and a 0.3
    /// s interval.
    /// </summary>
    public void fan_Spwan_open()
    {
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Checks the pooled HP of the whole group when this week's choice_N value is below 20,
    /// otherwise the HP of the idol at index i_solo; zero or below counts as out. It indexes by
    /// what_week_int - 1, so the week must be loaded first.
    /// </summary>
    bool member_hp_out() // 체력이 다 떨어졌는지 체크
    {
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
        {
            return schedule_controll.AllMemberHP <= 0f;
        }
        return schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0f;
    }

    /// <summary>
    /// Cancels every stage, pending or repeating, then waits one second, not scaled by the speed
    /// buff, before paper_destory settles the run.
    /// </summary>
    void spawn_stop() // 관객 스폰 전부 중지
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

    /// <summary>
    /// Each stage checks in order: stage finished, HP out, else spawn. Stage 1 spawns while fan_N
    /// is 0 to 7, eight calls; on the ninth, a rank below 500 closes the run after 12 s scaled by
    /// the buff, otherwise stage 2 starts. Cancelling here is what stops the repeating timer.
    /// </summary>
    public void fan_Spawn_1()
    {
        randomX = UnityEngine.Random.Range(-700f, 700f);
        // The two rank checks below are exclusive and together cover every rank value, so exactly
        // one runs once the stage is done.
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
        else if (member_hp_out())
        {
            spawn_stop();
        }
        else
        {
            randomY = 200f;
            fan_position_1();
        }
    }

    /// <summary>
    /// Unlike stage 1, this stage reschedules itself after each spawn, every 0.5 s scaled by the
    /// buff. It spawns while fan_N is 8 to 14, then closes the run after 9 s for ranks 500 to 9999,
    /// or moves to stage 3 for 10000 and above.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = UnityEngine.Random.Range(-700f, 700f);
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
        else if (member_hp_out())
        {
            spawn_stop();
        }
        else
        {
            randomY = 260f;
            fan_position_2();
            Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Stage 3 spawns every 0.4 s while fan_N is 15 to 21. Example with no buff and rank 50000:
    /// stage 1 makes 8 attempts, stage 2 makes 7, this stage makes 7, and then paper_destory
    /// follows 6 s later.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-700f, 700f);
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
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
        else if (member_hp_out())
        {
            spawn_stop();
        }
        else
        {
            randomY = 320f;
            fan_position_3();
            Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Stage 4 spawns every 0.3 s while fan_N is 22 to 28, then closes after 3 s for ranks below
    /// 1000000 or moves to stage 5.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = UnityEngine.Random.Range(-700f, 700f);
        if (fan_N > 28)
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
        else if (member_hp_out())
        {
            spawn_stop();
        }
        else
        {
            randomY = 380f;
            fan_position_4();
            Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Stage 5 spawns every 0.2 s while fan_N is 29 to 35, then closes after 3 s for ranks below
    /// 10000000 or moves to stage 6.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-700f, 700f);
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
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
        else if (member_hp_out())
        {
            spawn_stop();
        }
        else
        {
            randomY = 440f;
            fan_position_5();
            Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Stage 6 spawns every 0.1 s while fan_N is 36 to 42, then closes after 3 s for ranks below
    /// 100000000 or moves to stage 7.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-700f, 700f);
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
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
        else if (member_hp_out())
        {
            spawn_stop();
        }
        else
        {
            randomY = 500f;
            fan_position_6();
            Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// The final stage has no rank check: it spawns every 0.1 s while fan_N is 43 to 49, then
    /// closes after 3 s, which caps a run at 50 spawn attempts.
    /// </summary>
    public void fan_Spawn_7()
    {
        CancelInvoke("fan_check");
        randomX = UnityEngine.Random.Range(-700f, 700f);
        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
        }
        else if (member_hp_out())
        {
            spawn_stop();
        }
        else
        {
            randomY = 560f;
            fan_position_7();
            Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Swaps the animator controller on every fan already placed, across all seven row folders;
    /// each folder must exist in the scene and each fan needs an Animator component.
    /// </summary>
    void fan_animation_change(string anim_path) // 관객 애니메이션 교체
    {
        string[] fan_folders = { "Down_fan", "Down_fan2", "Down_fan3", "Down_fan4", "Down_fan5", "Down_fan6", "Down_fan7" };
        foreach (string folder in fan_folders)
        {
            foreach (Transform fan in GameObject.Find(folder).transform)
            {
                fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(anim_path);
            }
        }
    }

    /// <summary>
    /// Failure stores 3 in sche_notifi_controll.suc_fail_N (this file uses 1 for great success, 2
    /// for success, 3 for failure), applies the failure and money calls, and switches the fans to
    /// the sche_fan_3 animation.
    /// </summary>
    void result_fail() // 실패
    {
        sche_notifi_controll.suc_fail_N = 3;
        schedule_controll_2.fail_B();
        schedule_controll_2.earn_money_controll_fail();
        fan_animation_change("schedule/Animation/sche_fan_3");
    }

    /// <summary>
    /// Success stores 2, applies the success and money calls, and switches the fans to the
    /// sche_fan_1 animation, the same one great success uses.
    /// </summary>
    void result_success() // 성공
    {
        sche_notifi_controll.suc_fail_N = 2;
        schedule_controll_2.success_B();
        schedule_controll_2.earn_money_controll_suc();
        fan_animation_change("schedule/Animation/sche_fan_1");
    }

    /// <summary>
    /// Ends the performance and settles it. It cancels every stage because it can be reached while
    /// one is still pending, sets schedule_controll.paper_destory_int to 1, and switches the idols
    /// in both rows to the sche_idol_6 animation before the outcome is chosen.
    /// </summary>
    public void paper_destory()
    {
        CancelInvoke("fan_check");
        CancelInvoke("fan_Spawn_1");
        CancelInvoke("fan_Spawn_2");
        CancelInvoke("fan_Spawn_3");
        CancelInvoke("fan_Spawn_4");
        CancelInvoke("fan_Spawn_5");
        CancelInvoke("fan_Spawn_6");
        CancelInvoke("fan_Spawn_7");
        schedule_controll.paper_destory_int = 1;

        foreach (Transform idol in GameObject.Find("Idol_folder_1").transform)
        {
            idol.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        foreach (Transform idol in GameObject.Find("Idol_folder_2").transform)
        {
            idol.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        // HP out outranks passion: the run fails without a roll, and the early return keeps
        // next_sche from being scheduled a second time below.
        if (member_hp_out()) // 체력이 다 떨어지면 실패
        {
            result_fail();
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
            return;
        }

        // Random.Range(0, 10) gives 0 to 9. Passion 80 and up: success on 3 to 9 (70%), great
        // success on 0 to 2 (30%). From 20 to below 80: failure on 0 to 1 (20%), success
        // otherwise. Below 20: failure on 3 to 9 (70%). The bands do not overlap, so one outcome
        // applies.
        if (schedule_controll.sche_average_passion >= 80f)
        {
            int result_random = UnityEngine.Random.Range(0, 10);
            if (result_random > 2)
            {
                result_success();
            }
            else
            {
                sche_notifi_controll.suc_fail_N = 1;
                schedule_controll_2.big_hit_N_B();
                schedule_controll_2.earn_money_controll_great_suc();
                fan_animation_change("schedule/Animation/sche_fan_1");
            }
        }
        if (schedule_controll.sche_average_passion < 80f && schedule_controll.sche_average_passion >= 20f)
        {
            int result_random = UnityEngine.Random.Range(0, 10);
            if (result_random < 2)
            {
                result_fail();
            }
            else
            {
                result_success();
            }
        }
        if (schedule_controll.sche_average_passion < 20f)
        {
            int result_random = UnityEngine.Random.Range(0, 10);
            if (result_random > 2)
            {
                result_fail();
            }
            else
            {
                result_success();
            }
        }
        // The next screen opens 7 s later scaled by the buff, e.g. 3.5 s at speed_buff_f = 0.5.
        Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Picks the idol for the follow-up event (the solo idol, or a random member from the first
    /// NumofIdols entries of IDolNumberslist) and sets Event_controller.Radio_event to 1.
    /// what_week_int is reloaded from PlayerPrefs; at 5 the SCHE_RESULT prefab opens, otherwise
    /// SCHE_NOTIFI, under Main_panel at the prefab's own local position and scale.
    /// </summary>
    public void next_sche()
    {
        if (schedule_controll_2.solo_check == 1)
        {
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        else
        {
            // The integer Random.Range excludes its upper bound, so for 4 idols the index is 0 to
            // 3.
            int random_idol = UnityEngine.Random.Range(0, NumofIdols);
            Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[random_idol]);
        }
        Event_controller.Radio_event = 1;
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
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
}
