/*
 * Runs one scheduled performance scene. On start it sets the cast size and then drives two timed
 * chains. The first fills four upper slots with dummy idols. The second spawns rows of fans in
 * stages, and the number of stages depends on schedule_controll.test_tatal_rank. Each fan stage
 * checks the shared fan_N counter and then does one of three things: it spawns another fan through
 * fan_position and reschedules itself, it hands off to the next stage, or it schedules
 * paper_destory. paper_destory stops the spawning, decides failure, success or great success from
 * idol HP, choice_N and average passion, swaps the fan and idol animations, and schedules
 * next_sche, which opens the next panel. All timers are called by method name and scaled by
 * schedule_controll.speed_buff_f, so every string in Invoke and CancelInvoke must match a method
 * name exactly, or the call silently does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;




using DG.Tweening;




/// <summary>
/// Scene objects are looked up by name: talk_box, bodygaurd, Idol_folder, Down_fan, upper_idol,
/// img_talk, img_talk_text and Main_panel. GameObject.Find only returns active objects, so if one
/// of these is inactive or absent, the GetComponent or transform call that follows throws.
/// </summary>
public class pre_F_countdown_s_MC : MonoBehaviour
{
    /// <summary>
    /// Number of performers this time: 1 in solo mode, otherwise the group's stored idol count.
    /// idol_spwan places a figure only when this is 1.
    /// </summary>
    public int member_N;

    /// <summary>
    /// Coordinates for the next fan. Each fan_Spawn_n method writes them just before calling
    /// fan_position, which reads them. randomX is redrawn on every tick between -900 and 1000,
    /// while randomY is fixed for each stage.
    /// </summary>
    public float randomX;
    public float randomY;

    /// <summary>
    /// Counts fan_position calls, including the one-in-five calls that spawn nothing. Each stage
    /// ends once fan_N exceeds that stage's threshold of 7, 14, 21 and so on up to 49.
    /// </summary>
    public int fan_N;

    private int NumofIdols;
    private int IdolNumbers;

    private int Rrandom; // 꽝 아이돌 랜덤

    /// <summary>
    /// Dummy idol numbers picked for the four upper slots, in slot order. Slot i holds 2i+1 or
    /// 2i+2, so slot 0 holds 1 or 2 and slot 3 holds 7 or 8.
    /// </summary>
    public int[] dummy_array = new int[4];


    void Start()
    {
        // The idol count is stored per group, under the key NumofIdols_ followed by
        // IdolGroup.NowGroup_N. GetInt returns 0 when the key is absent.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();


        schedule_controll.buff_check();
        if (shop_controll.BUFF_HP == 0)
        {
            // With no HP buff the bodyguard is disabled. It has to be active when this runs,
            // because Find does not see inactive objects.
            GameObject.Find("bodygaurd").SetActive(false);
        }



        schedule_controll.now_sche_int = 23;

        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;

        }

        // This adds rather than assigns, so each performance scene adds its member count to the
        // running total in sche_member_N.
        sche_result_controll.sche_member_N += member_N;


        // The week is loaded here before idol_spwan and paper_destory use it. Both index per-week
        // arrays with what_week_int - 1, so the stored week has to be at least 1.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        //팬등장
        Invoke("idol_spwan_upstair", 3f - 3f * schedule_controll.speed_buff_f);

        // The upper idol chain starts after 3 s and the fan chain after 1 s, and both delays are
        // multiplied by (1 - speed_buff_f). For example, with speed_buff_f = 0.5 they become 1.5 s
        // and 0.5 s. idol_spwan runs at a fixed 0.1 s.
        fan_Spwan_open();



        //아이돌 마네킹 생성
        Invoke("idol_spwan", 0.1f);


        // The HP bar is set up only in week 1, on the schedule panel found under its instantiated
        // name SCHEDULE(Clone).
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }

    }


    /// <summary>
    /// Runs 0.1 s after Start. In solo mode it places one idol figure at (-490, -129) under
    /// Idol_folder, named sche_idol_1/ followed by this week's chosen idol number. In group mode it
    /// spawns nothing. In both modes it hides the talk bubble by setting the image and text alpha
    /// to 0.
    /// </summary>
    public void idol_spwan()
    {

        if (member_N == 1)
        {
            // The prefab asset is loaded separately so its localScale can be copied after
            // SetParent. SetParent keeps world scale by default, which would otherwise change the
            // local scale under a scaled parent. The same pattern is used for every spawn in this
            // class.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_3");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_3"));
            Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-490f, -129f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        GameObject.Find("img_talk").GetComponent<Image>().color = new Color32(255, 255, 255, 0);  // 말풍선 & Text 없애기
        GameObject.Find("img_talk_text").GetComponent<Text>().color = new Color32(255, 255, 255, 0);


    }



    //-----------------------------------------------připad fan-------------------------------------------------------
    public void fan_position()
    {
        // Places at most one fan at (randomX, randomY) under Down_fan. Range(0, 5) returns 0 to 4,
        // so one call in five spawns nothing, yet fan_N still rises at the end of the method.
        int luckyrate3 = UnityEngine.Random.Range(0, 5);
        if (luckyrate3 == 0)
        {

        }
        else
        {
            //-----------------첫구역------------
            if (schedule_controll.test_tatal_rank < 500)
            {
                // Below rank 500, a roll of 0–1 out of 0–6 gives sche_fan_1 (2 in 7) and 2–6 gives
                // sche_fan_2 (5 in 7). The three rank bands do not overlap, so at most one block
                // runs.
                int fanrandom = UnityEngine.Random.Range(0, 7);


                if (fanrandom == 0 || fanrandom == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                if (fanrandom == 2 || fanrandom == 3 || fanrandom == 4 || fanrandom == 5 || fanrandom == 6)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }




                
            }

            //-----------------두번째구역--------
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                // From 500 up to but not including 10000 the odds are reversed: 0–4 gives
                // sche_fan_1 (5 in 7) and 5–6 gives sche_fan_2 (2 in 7).
                int fanrandom2 = UnityEngine.Random.Range(0, 7);

                if (fanrandom2 == 0 || fanrandom2 == 1 || fanrandom2 == 2 || fanrandom2 == 3 || fanrandom2 == 4)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }

                if (fanrandom2 == 5 || fanrandom2 == 6)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                    Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }



            }

            //-----------------세번째구역-----------
            if (10000 <= schedule_controll.test_tatal_rank)
            {

                // At rank 10000 or higher every fan that spawns is sche_fan_1.
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
                Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
                Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


            }

        }

        // This counts attempts, not fans, because it is reached whether or not a fan was created.
        fan_N++;

    }
    /// <summary>
    /// Starts stage one as a repeating timer. The first tick comes after 1 s and later ticks every
    /// 0.5 s, both scaled by (1 - speed_buff_f). The other stages reschedule themselves with single
    /// Invoke calls instead.
    /// </summary>
    public void fan_Spwan_open() //스폰반복
    {

        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);

    }
    /// <summary>
    /// Stage one. fan_N starts at 0, so attempts run on ticks where fan_N is 0 through 7, which is
    /// eight attempts. The ninth tick sees fan_N = 8 and ends the stage. Below rank 500 the scene
    /// then ends after 12 s (scaled). At rank 500 or above, stage two starts 0.5 s later.
    /// </summary>
    public void fan_Spawn_1()
    {

        // This is redrawn on every tick, including the tick that ends the stage without spawning.
        randomX = UnityEngine.Random.Range(-900f, 1000f);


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

            // When the idol at index i_solo has no HP left, every stage name is cancelled, so the
            // same block works from any stage. paper_destory then runs after a fixed 1 s that the
            // speed buff does not shorten.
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
                // Each stage draws its row 40 units lower: -340 here, then -380, -420 and so on
                // down to -580 in stage seven.
                randomY = -340f;
                fan_position();
            }


        }

    }


    /// <summary>
    /// Stage two, reached from stage one at rank 500 or above. It re-invokes itself every 0.5 s
    /// (scaled) until fan_N passes 14, which is seven more attempts at fan_N 8 through 14. Ranks
    /// from 500 up to but not including 10000 end here, with paper_destory after 9 s. Ranks of
    /// 10000 or more go on to stage three.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);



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
                randomY = -380f;
                fan_position();
                // The stage reschedules itself only after an attempt. The threshold branch and the
                // HP branch do not reschedule, so the chain stops on its own there.
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
    }


    /// <summary>
    /// Stage three. It repeats every 0.4 s until fan_N passes 21. Ranks from 10000 up to but not
    /// including 100000 end with a 6 s delay, and 100000 or more go on to stage four.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);



        if (fan_N > 21)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }

            if (schedule_controll.test_tatal_rank>=100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
        else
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
                randomY = -420f;
                fan_position();
                Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }



        }


    }

    /// <summary>
    /// Stage four. It repeats every 0.3 s until fan_N passes 28. Ranks from 100000 up to but not
    /// including 1000000 end after 3 s, and higher ranks go on to stage five.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);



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
        else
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
                randomY = -460f;
                fan_position();
                Invoke("fan_Spawn_4", 0.3f - 0.3f * schedule_controll.speed_buff_f);
            }
        }
    }
    /// <summary>
    /// Stage five. It repeats every 0.2 s until fan_N passes 35. Ranks from 1000000 up to but not
    /// including 10000000 end after 3 s, and higher ranks go on to stage six.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);



        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }

            if(schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }


        }
        else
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
                Invoke("fan_Spawn_5", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }

        }
    }
    /// <summary>
    /// Stage six. It repeats every 0.1 s until fan_N passes 42. Ranks from 10000000 up to but not
    /// including 100000000 end after 3 s, and higher ranks go on to stage seven.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);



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
        else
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
                randomY = -540f;
                fan_position();
                Invoke("fan_Spawn_6", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
    }

    /// <summary>
    /// Final stage. It repeats every 0.1 s until fan_N passes 49, then always ends with
    /// paper_destory after 3 s. At the top rank this gives 8 + 6 × 7 = 50 attempts in total.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = UnityEngine.Random.Range(-900f, 1000f);

        if (fan_N > 49)
        {

            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
        }
        else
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
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }


    }



    //----------------------------------------------------------------------


    public void idol_spwan_upstair()
    {
        // Range(1, 3) excludes 3, so this first slot gets dummy idol 1 or 2. The later slots draw
        // from 3–4, 5–6 and 7–8, so no two slots ever hold the same number. The pick is recorded
        // in dummy_array.
        int dd_1 = UnityEngine.Random.Range(1, 3);

        dummy_array[0] = dd_1;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + dd_1);
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + dd_1));
        Main_controll._child.transform.SetParent(GameObject.Find("upper_idol").transform);
        Main_controll._child.transform.localPosition = new Vector3(-684, 244, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;



        // The trophy with the same number goes away as its idol appears. For example, dd_1 = 2
        // destroys trophy_2.
        Destroy(GameObject.Find("trophy_"+dd_1));


        // Each slot schedules the next one 2 s later (scaled). With no buff, the four idols
        // therefore appear 3, 5, 7 and 9 s after Start.
        Invoke("idol_spwan_upstair_2", 2f - 2f * schedule_controll.speed_buff_f);

    }

    /// <summary>
    /// Second slot, at x = -197, holding idol 3 or 4.
    /// </summary>
    public void idol_spwan_upstair_2()
    {
        int dd_2 = UnityEngine.Random.Range(3, 5);

        dummy_array[1] = dd_2;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + dd_2);
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + dd_2));
        Main_controll._child.transform.SetParent(GameObject.Find("upper_idol").transform);
        Main_controll._child.transform.localPosition = new Vector3(-197, 244, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        

        Destroy(GameObject.Find("trophy_" + dd_2));


        Invoke("idol_spwan_upstair_3", 2f - 2f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Third slot, at x = 230. It is the only slot that can hold idol 6, which paper_destory checks
    /// for.
    /// </summary>
    public void idol_spwan_upstair_3()
    {
        int dd_3 = UnityEngine.Random.Range(5, 7);

        dummy_array[2] = dd_3;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + dd_3);
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + dd_3));
        Main_controll._child.transform.SetParent(GameObject.Find("upper_idol").transform);
        Main_controll._child.transform.localPosition = new Vector3(230, 244, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;



        Destroy(GameObject.Find("trophy_" + dd_3));

        Invoke("idol_spwan_upstair_4", 2f - 2f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Fourth and last slot, at x = 667, holding idol 7 or 8. It schedules nothing further.
    /// </summary>
    public void idol_spwan_upstair_4()
    {
        int dd_4 = UnityEngine.Random.Range(7, 9);

        dummy_array[3] = dd_4;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + dd_4);
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + dd_4));
        Main_controll._child.transform.SetParent(GameObject.Find("upper_idol").transform);
        Main_controll._child.transform.localPosition = new Vector3(667, 244, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Destroy(GameObject.Find("trophy_" + dd_4));
    }






    //----------------------------------Exit----------------------------------
    public void paper_destory()
    {
        // Cancelling every stage name here means no fan spawns after the result is decided,
        // whichever path led to this call.
        CancelInvoke("fan_Spawn_1");
        CancelInvoke("fan_Spawn_2");
        CancelInvoke("fan_Spawn_3");
        CancelInvoke("fan_Spawn_4");
        CancelInvoke("fan_Spawn_5");
        CancelInvoke("fan_Spawn_6");
        CancelInvoke("fan_Spawn_7");



        // The shared flag schedule_controll.paper_destory_int is set to 1 on every path through
        // this method.
        schedule_controll.paper_destory_int = 1;



        // Forced failure: when this week's choice_N value is 20 or more and the idol has no HP,
        // the result is a failure with no random roll, no dummy idol at the centre and no talk
        // bubble. If HP is gone but choice_N is below 20, the else branch runs and passion decides
        // the result as usual.
        if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20  && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            // Result codes used in this method are 1 for great success, 2 for success and 3 for
            // failure, each paired with the matching schedule_controll_2 call next to it.
            sche_notifi_controll.suc_fail_N = 3;


            schedule_controll_2.fail_B();

            schedule_controll_2.earn_money_controll_fail();       //벌 돈

            foreach (Transform child in GameObject.Find("Down_fan").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                // Every child of Down_fan must have an Animator. Failures give the fans the
                // sche_fan_3 controller, and every success path gives sche_fan_1.
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            // The next panel opens 7 s later, scaled by the speed buff like the other timers.
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);

        }
        else
        {

            // Sales of 100000 or more make this ratio at least 1, and then no dummy idol or bubble
            // is shown. Below that, one dummy idol moves to the centre.
            if (album_sell_controll.pre_record_sales_text_long / 100000f >= 1f)
            {



            }
            else
            {

                // Range(1, 9) returns 1 to 8, the same numbers used by the upper slots.
                Rrandom = UnityEngine.Random.Range(1, 9);

                // If dummy idol 6 is on screen, it takes precedence: its upper copy is removed and
                // Rrandom is forced to 6, overriding the roll. Instantiate appends (Clone) to
                // names, which is why the lookups use that suffix.
                if (GameObject.Find("dummy_idol_6(Clone)"))
                {
                    Destroy(GameObject.Find("dummy_idol_6(Clone)"));
                    Rrandom = 6;
                }
                else
                {
                    // Otherwise the upper copy of the rolled idol is removed if it is present. If
                    // slot 0 held 1 and the roll is 2, nothing is removed, but dummy_idol_2 still
                    // appears at the centre.
                    if (Rrandom == 1 && GameObject.Find("dummy_idol_1(Clone)"))
                    {
                        Destroy(GameObject.Find("dummy_idol_1(Clone)"));
                    }
                    if (Rrandom == 2 && GameObject.Find("dummy_idol_2(Clone)"))
                    {
                        Destroy(GameObject.Find("dummy_idol_2(Clone)"));
                    }
                    if (Rrandom == 3 && GameObject.Find("dummy_idol_3(Clone)"))
                    {
                        Destroy(GameObject.Find("dummy_idol_3(Clone)"));
                    }
                    if (Rrandom == 4 && GameObject.Find("dummy_idol_4(Clone)"))
                    {
                        Destroy(GameObject.Find("dummy_idol_4(Clone)"));
                    }
                    if (Rrandom == 5 && GameObject.Find("dummy_idol_5(Clone)"))
                    {
                        Destroy(GameObject.Find("dummy_idol_5(Clone)"));
                    }
                    if (Rrandom == 6 && GameObject.Find("dummy_idol_6(Clone)"))
                    {
                        Destroy(GameObject.Find("dummy_idol_6(Clone)"));
                    }
                    if (Rrandom == 7 && GameObject.Find("dummy_idol_7(Clone)"))
                    {
                        Destroy(GameObject.Find("dummy_idol_7(Clone)"));
                    }
                    if (Rrandom == 8 && GameObject.Find("dummy_idol_8(Clone)"))
                    {
                        Destroy(GameObject.Find("dummy_idol_8(Clone)"));
                    }



                }





                // trophy_real is removed, and the chosen dummy idol is placed at (-3, -75) under
                // upper_idol.
                Destroy(GameObject.Find("trophy_real"));

                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + Rrandom);
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + Rrandom));
                Main_controll._child.transform.SetParent(GameObject.Find("upper_idol").transform);
                Main_controll._child.transform.localPosition = new Vector3(-3, -75, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                // Alpha goes back to 255 here, undoing the hiding done in idol_spwan.
                GameObject.Find("img_talk_text").GetComponent<Text>().color = new Color32(0, 0, 0, 255);
                GameObject.Find("img_talk").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                // The bubble joins two localized strings in the column for
                // setting_controll.lang_int. The first is row 748 + Rrandom, so rows 749 to 756
                // for idols 1 to 8. The second is row 757.
                GameObject.Find("img_talk_text").GetComponent<Text>().text = string.Format("{0}! {1}!", text_controll.data[748 + Rrandom][setting_controll.lang_int], text_controll.data[757][setting_controll.lang_int]);
            }





            // Outside the forced failure, every child of Idol_folder gets the sche_idol_6
            // animation before the passion roll, whatever the result.
            foreach (Transform child in GameObject.Find("Idol_folder").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
            }

            // Passion 80 or more gives success 7 in 10, since luckyShot runs from 0 to 9 and 3 to
            // 9 succeeds, and a big hit 3 in 10. Passion from 20 up to 80 fails 7 in 10. Below 20
            // it succeeds 3 in 10. The three bands do not overlap, so exactly one result is set.
            if (schedule_controll.sche_average_passion >= 80)
            {
                // For example, passion 85 with luckyShot 2 takes the else branch, giving a great
                // success with suc_fail_N = 1. Passion 85 with luckyShot 3 gives a plain success.
                int luckyShot = UnityEngine.Random.Range(0, 10);
                if (luckyShot > 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();

                    schedule_controll_2.earn_money_controll_suc();         //좋은 돈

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

                    schedule_controll_2.earn_money_controll_great_suc();         //좋은 돈

                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }

            }

            // Great success is only possible in the top band. In this band and the one below, the
            // roll chooses only between success and failure.
            if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
            {
                int luckyShot = UnityEngine.Random.Range(0, 10);
                if (luckyShot > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();

                    schedule_controll_2.earn_money_controll_fail();       //벌 돈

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

                    schedule_controll_2.earn_money_controll_suc();       //좋은 돈

                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }
            }

            // Any value below 20 lands here, so with luckyShot 0–2 even very low passion can
            // succeed.
            if (schedule_controll.sche_average_passion < 20)
            {
                int luckyShot = UnityEngine.Random.Range(0, 10);
                if (luckyShot <= 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();

                    schedule_controll_2.earn_money_controll_suc();       //좋은 돈

                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }
                }
                else
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();

                    schedule_controll_2.earn_money_controll_fail();       //벌 돈

                    foreach (Transform child in GameObject.Find("Down_fan").transform)
                    {
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                    }
                }
            }



            // This is scheduled only on the non-forced path, because the forced failure schedules
            // its own call. Either way next_sche runs once.
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Passes this week's chosen idol number to Event.EventIdol_Number, sets
    /// Event_controller.Fcountdown_event to 1, and then opens a panel under Main_panel.
    /// </summary>
    public void next_sche()
    {
        // This index uses the week value loaded in Start, before the reload below.
        Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        Event_controller.Fcountdown_event = 1;



        // The week is read from PlayerPrefs again rather than reused, so a week value stored
        // during the performance is what chooses the panel.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        

        // Week 5 opens SCHE_RESULT, and any other week opens SCHE_NOTIFI. Both copy the prefab's
        // local position as well as its scale after SetParent.
        if(schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            // 노티피케이션창 띄우기
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
    }


}
