/*
 * Runs one weekly schedule scene in which idols perform while fans appear and a food image changes
 * with a love counter. Start lays the scene out, then drives it with timers: idol_spwan and
 * camera_spwan run once after 0.1 s, love_get polls on a repeat, and fan_Spawn_1 starts a chain of
 * spawn stages. The stages hand off to one another through Invoke until fan_N passes a limit set
 * by test_tatal_rank, or until health runs out. Either way paper_destory settles the outcome, and
 * next_sche opens the next screen. The static Main_controll._child and _child2 hold each spawned
 * instance and its source prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class pre_w_app : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance and every script shares it. Start sets it to true and
    /// paper_destory sets it to false once spawning ends.
    /// </summary>
    public static bool viewer_N = true;

    /// <summary>
    /// Number of idols placed on stage. Start sets it to 1 for a solo schedule, otherwise to the
    /// group's member count. idol_spwan lays out idols for values from 1 to 10.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Counts fan_position calls, whether or not a chat bubble actually appeared. The fan_Spawn
    /// stages compare it with 9, 19, 29 and onward to decide when a stage ends.
    /// </summary>
    public int fan_N;

    /// <summary>
    /// Each fan_Spawn tick writes a new value here. fan_position draws its own coordinates instead.
    /// </summary>
    public float randomX;
    public float randomY;

    /// <summary>
    /// UI image whose sprite moves through WApp_food_1, 2 and 3 as love_check rises.
    /// </summary>
    public GameObject img_food;

    private int NumofIdols; //현재 그룹 인원수 
    private int IdolNumbers; //스케줄인원수를 아이돌번호로 바꿈.


    /// <summary>
    /// Order matters here. The buff check runs first, because the speed_buff_f it may change scales
    /// every delay scheduled below. The idol and camera spawns are deferred by 0.1 s through
    /// Invoke.
    /// </summary>
    void Start()
    {
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();

        schedule_controll.buff_check();
        
        // With no HP buff the bodyguard object is hidden. GameObject.Find only returns active
        // objects, so it must be active in the scene when Start runs.
        if(shop_controll.BUFF_HP == 0){
            GameObject.Find("bodygaurd").SetActive(false);
        }

        // PlayerPrefs.GetInt returns 0 when the key is missing, which would leave a non-solo
        // schedule with no idols.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N); //아이돌그룹의 현재 아이돌인원수

        // Reset to true for each new scene because paper_destory of an earlier scene may have left
        // the shared static false.
        viewer_N = true;
        //spwan idol and fans part
        if (schedule_controll_2.solo_check == 1)
        { //솔로 잡고 솔로가능
            // A solo schedule always shows exactly one idol, whatever the group's size.
            member_N = 1;
        }
        else
        { 
            member_N = NumofIdols;
        }

        // Added rather than assigned, so the total across schedule scenes builds up in the static
        // counter.
        sche_result_controll.sche_member_N += member_N;
        // Reloaded from PlayerPrefs because later lookups use what_week_int - 1 as an index into
        // choice_N and choice_N_Idol_N; a value of 0 would index -1.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // Starts the food image at its first stage; love_get later swaps it to stages 2 and 3.
        img_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/WApp_food_1");

        Invoke("idol_spwan", 0.1f);
        // Both times are scaled by (1 - speed_buff_f). With speed_buff_f = 0.5, polling starts
        // after 0.5 s and repeats every 0.25 s; with no buff it is 1 s and 0.5 s.
        InvokeRepeating("love_get", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
        // Begins stage 1 of the fan chain; every later stage is reached only from the stage before
        // it.
        fan_Spwan_open();

        Invoke("camera_spwan", 0.1f);

        // Only in week 1 does this scene ask the SCHEDULE(Clone) object to set up its HP bar.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    /// <summary>
    /// Polls the shared love_check counter and stops itself once the last food sprite is shown.
    /// Both checks can pass on the same tick: at love_check 12, food_2 is loaded and then
    /// immediately replaced by food_3.
    /// </summary>
    public void love_get()
    {
        if (love_controll.love_check > 5)
        {
            img_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/WApp_food_2");
        }
        if (love_controll.love_check > 10)
        {
            img_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/WApp_food_3");
            // Cancelling here ends the InvokeRepeating started in Start, so the final sprite stays
            // in place.
            CancelInvoke("love_get");
        }
    }

    /// <summary>
    /// Places member_N idol instances in two rows. Idol_folder holds members 1 to 5 at y = 128, and
    /// Idol_folder_2 holds members 6 to 10 at y = 290. Within a row each new idol alternates
    /// outward, left then right of the previous ones. The folder offsets below recentre rows that
    /// hold an even number of idols.
    /// </summary>
    public void idol_spwan()
    {
        // An odd count in the first row is already centred on x = -11, so the folder stays at 0.
        if (member_N == 1 | member_N == 3 | member_N == 5) 
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
        }

        // With 2 or 4 idols the row leans left. For 4 idols at -461, -236, -11 and 219 the mean is
        // about -122, so shifting the folder by 109 brings the centre near -13.
        if (member_N == 2 | member_N == 4) 
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(109, 0, 0);
            
        }
        // With 7 or 9 members the first row is full (5 idols) and the second holds 2 or 4. Only
        // the second folder gets the 109 shift.
        if (member_N == 7 | member_N == 9)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(109, 0, 0);
        }
        // With 6, 8 or 10 members the second row holds 1, 3 or 5 idols, an odd count that needs no
        // shift.
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
        }
        // The second row is built first, and its nesting mirrors the first row: each extra member
        // adds one idol, using IDolNumberslist entries 5 to 9.
        if (member_N >= 6)
        {
            // _child2 keeps the prefab itself so its localScale can be copied onto the new
            // instance after reparenting.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            // int.Parse throws unless entry 5 holds an integer string. IDolNumberslist must have
            // at least member_N entries.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);

            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(-11, 290, 0);
            // SetParent keeps the world transform by default, which alters the local scale.
            // Copying the prefab's scale restores its intended size inside the folder.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);

                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-197, 290, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);

                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(175, 290, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);

                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-383, 290, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);

                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(361, 290, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                        
                    }
                }
            }       
        }
        // The first row is built for any positive member_N; member_N of 0 or less spawns no idols
        // at all.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            // For a solo schedule the single idol is taken from this week's choice_N_Idol_N entry
            // rather than from the first IDolNumberslist entry.
            if (schedule_controll_2.solo_check == 1)
            {
                // The instance name carries the idol number after the slash, as every other branch
                // here does with IdolNumbers.
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int-1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);

                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
            // The first idol sits at x = -11. Later idols alternate sides at -236, 219, -461 and
            // 452.
            Main_controll._child.transform.localPosition = new Vector3(-11, 128, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);

                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(-236, 128, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);

                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                    Main_controll._child.transform.localPosition = new Vector3(219, 128, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);

                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-461, 128, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);

                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
                            Main_controll._child.transform.localPosition = new Vector3(452, 128, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }           
        }
    }


    /// <summary>
    /// Chooses how many camera_man objects to place from test_tatal_rank. Below 500 there is one
    /// camera_man_1, centred. From 500 to under 10000 there are two, one of each prefab. At 10000
    /// and above there are three: camera_man_2 in the centre with camera_man_1 on both sides. The
    /// three ranges do not overlap, so exactly one branch runs.
    /// </summary>
    public void camera_spwan()
    {
        if (schedule_controll.test_tatal_rank < 500)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/camera_man_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/camera_man_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("camera_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-14, -355, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        // These bounds match the ones that end fan stages 1 and 2, so the camera count follows how
        // many fan stages will run.
        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/camera_man_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/camera_man_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("camera_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(234, -355, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/camera_man_2");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/camera_man_2"));
            Main_controll._child.transform.SetParent(GameObject.Find("camera_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-244, -355, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (10000 <= schedule_controll.test_tatal_rank)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/camera_man_2");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/camera_man_2"));
            Main_controll._child.transform.SetParent(GameObject.Find("camera_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-14, -355, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/camera_man_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/camera_man_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("camera_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(480, -355, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/camera_man_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/camera_man_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("camera_folder").transform);
            Main_controll._child.transform.localPosition = new Vector3(-491, -355, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
    }

    /// <summary>
    /// One fan tick. Random.Range(0, 5) skips spawning one time in five, and among the other four
    /// only chat_ch == 0 (one in three) spawns a chat bubble. Each tick therefore spawns a bubble
    /// with probability 4/15, about 27%.
    /// </summary>
    public void fan_position()
    {
        int random = Random.Range(0, 5); //0,1,2,3,4 랜덤

        if (random != 0)
        {
            int chat_ch = Random.Range(0, 3); //0,1,2 랜덤

            // Integer Random.Range excludes its upper bound, so x falls between -759 and 758.
            int random_x2 = Random.Range(-759, 759);
            int random_y2 = Random.Range(529, -370);

            if (chat_ch == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/chat");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/chat"));
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
                Main_controll._child.transform.localPosition = new Vector3(random_x2, random_y2, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }

        } //끝
        // Counted on every call, even when nothing spawned, so the stage limits count ticks rather
        // than visible bubbles.
        fan_N++;
    }

    /// <summary>
    /// Stage 1 alone runs through InvokeRepeating; stages 2 to 7 instead reschedule themselves with
    /// a one-shot Invoke on each tick.
    /// </summary>
    public void fan_Spwan_open()
    {
        // The first tick comes after 1 * (1 - speed_buff_f) seconds and repeats every 0.5 * (1 -
        // speed_buff_f) seconds.
        InvokeRepeating("fan_Spawn_1", 1f - 1f * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }
    /// <summary>
    /// Stage 1 of the fan chain. Each tick either ends or advances the stage once fan_N exceeds 9,
    /// stops everything when health is gone, or adds one fan tick. Starting from fan_N 0, ten
    /// healthy ticks raise fan_N to 10, and the eleventh tick takes the exit branch.
    /// </summary>
    public void fan_Spawn_1()
    {
        randomX = Random.Range(-690f, 730f);

        if (fan_N > 9)
        {
            // Rank below 500 ends the performance after this stage; paper_destory runs 6 * (1 -
            // speed_buff_f) seconds later.
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1"); //끝
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            // Rank of 500 or more continues into stage 2. The repeating stage 1 must be cancelled
            // first, or it would keep ticking alongside stage 2.
            if (500 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_1"); //끝
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            // The health check depends on this week's choice_N value. Below 20 it uses the group
            // total AllMemberHP; at 20 or above it uses the single idol Idol_HP[i_solo]. The two
            // conditions are complementary, so exactly one block runs.
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20){
                // Once health reaches zero, every stage is cancelled, whichever one is pending,
                // and the result is settled 1 s later. That delay is not scaled by speed_buff_f.
                // paper_destory then reads the same health value and reports failure.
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
                    // The fan_Spawn stages give randomY a lower value at each stage: -300, -370,
                    // -440, -510, -580, -650, -700.
                    randomY = -300;

                    fan_position();
                }
            }
            // Same exit and spawn logic as the block above, checked against the solo idol's own
            // HP.
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20){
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
    /// Stage 2, reached only when rank is 500 or more. The pattern matches stage 1, but each
    /// healthy tick schedules the next one itself, every 0.5 * (1 - speed_buff_f) s, so stopping
    /// simply means not rescheduling.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = Random.Range(-690f, 730f);

        // Stage 2 adds ten more ticks (fan_N 10 to 19). Rank under 10000 ends the performance
        // here.
        if (fan_N > 19)
        {
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2"); //끝
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            // Rank of 10000 or more moves on to stage 3 after 0.5 * (1 - speed_buff_f) s.
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_2"); //끝
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20){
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

                    // This self-rescheduling keeps the stage running; the exit and health branches
                    // leave it out, and that is what stops the stage.
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20){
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

                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
        }
    }
    /// <summary>
    /// Stage 3, reached at rank 10000 or more, with ticks every 0.4 * (1 - speed_buff_f) s. For
    /// example, rank 50000 runs stages 1 to 3, that is 30 fan ticks, and then ends.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = Random.Range(-690f, 730f);

        // Ticks with fan_N from 20 to 29 belong to this stage. Rank under 100000 ends the
        // performance after a 6 * (1 - speed_buff_f) s wait.
        if (fan_N > 29)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3"); //끝
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            if (100000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_3"); //끝
                // Rank of 100000 or more continues, and the gap between ticks shrinks to 0.4 then
                // 0.3 seconds as stages rise.
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20){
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

                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }
            }
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20){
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
    /// Stage 4, for rank 100000 or more, with ticks every 0.3 * (1 - speed_buff_f) s.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = Random.Range(-690f, 730f);

        // After fan_N passes 39, rank under 1000000 ends the performance. From here on the wait
        // before paper_destory is 3 rather than 6 seconds, scaled by (1 - speed_buff_f).
        if (fan_N > 39)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4"); //끝
                // The 3 s wait is scaled by the buff; with speed_buff_f = 0.5 it becomes 1.5 s.
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (1000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_4"); //끝
                Invoke("fan_Spawn_5", 0.3f - 0.3f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20){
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
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20){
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
    /// Stage 5, for rank 1000000 or more. Ticks come every 0.2 * (1 - speed_buff_f) s until fan_N
    /// passes 49; rank under 10000000 then ends the performance, and higher rank moves to stage 6.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = Random.Range(-690f, 730f);

        // Fifty ticks in total have run by the time this exit is taken.
        if (fan_N > 49)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5"); //끝
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (10000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_5"); //끝
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20){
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
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20){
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
    /// Stage 6, for rank 10000000 or more. Ticks come every 0.1 * (1 - speed_buff_f) s until fan_N
    /// passes 59; rank under 100000000 ends it, and higher rank reaches stage 7.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = Random.Range(-690f, 730f);

        if (fan_N > 59)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6"); //끝
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            if (100000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_6"); //끝
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20){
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
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20){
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
    /// Last stage. It ends at fan_N above 69 whatever the rank, so no performance gets more than 70
    /// healthy ticks.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = Random.Range(-690f, 730f);

        // No rank test here: stage 7 always ends once fan_N exceeds 69.
        if (fan_N > 69)
        {
            CancelInvoke("fan_Spawn_7"); //끝
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
        }
        else
        {
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20){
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
            if(schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20){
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
    /// Settles the performance once the fan chain has ended. It stops every fan stage, marks the
    /// paper as destroyed, and switches every idol to the sche_idol_6 animation. It then chooses
    /// fail, success or big hit. Each outcome sets suc_fail_N and calls one matching pair of
    /// schedule_controll_2 methods: 3 goes with fail, 2 with success and 1 with the big-hit calls.
    /// Whatever the outcome, next_sche follows 7 * (1 - speed_buff_f) seconds later.
    /// </summary>
    public void paper_destory()
    {
        
        CancelInvoke("fan_Spawn_1"); //끝
        CancelInvoke("fan_Spawn_2"); //끝
        CancelInvoke("fan_Spawn_3"); //끝
        CancelInvoke("fan_Spawn_4"); //끝
        CancelInvoke("fan_Spawn_5"); //끝
        CancelInvoke("fan_Spawn_6"); //끝
        CancelInvoke("fan_Spawn_7"); //끝
        CancelInvoke("fan_check");
        // Clearing the shared flag tells other readers of viewer_N that this performance is over.
        viewer_N = false;
        CancelInvoke("fan_Spawn_7"); //끝

        // Shared marker set for each outcome before the result is decided.
        schedule_controll.paper_destory_int = 1;

        // Every child of both idol folders is expected to carry an Animator; idol_spwan fills
        // these folders with sche_idol_1 instances.
        foreach (Transform child in GameObject.Find("Idol_folder").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        foreach (Transform child in GameObject.Find("Idol_folder_2").transform)
        {
            child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        // Health is checked before passion, so an exhausted group or solo idol always fails,
        // whatever its passion.
        if (schedule_controll.choice_N[schedule_controll.what_week_int-1] < 20 && schedule_controll.AllMemberHP <= 0)
        {
            sche_notifi_controll.suc_fail_N = 3;

            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            Invoke("next_sche",7f - 7f * schedule_controll.speed_buff_f);
            return;
        }
        else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20 && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0){
            sche_notifi_controll.suc_fail_N = 3;

            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
            return;
        }
        else
        {
            // With passion of 80 or more the roll of 0 to 9 gives success for 3 to 9 (70%) and a
            // big hit for 0 to 2 (30%).
            if (schedule_controll.sche_average_passion >= 80f)
            {
                int num1 = Random.Range(0, 10);
                // Random.Range(0, 10) yields 0 to 9, so num1 > 2 covers seven of the ten values.
                if (num1 > 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;

                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                }
                else {
                    sche_notifi_controll.suc_fail_N = 1;

                    schedule_controll_2.big_hit_N_B();
                    schedule_controll_2.earn_money_controll_great_suc();
                }
            }
            // With passion from 20 up to 80 the odds flip: 70% failure, 30% success, and no big
            // hit.
            if (schedule_controll.sche_average_passion < 80f && schedule_controll.sche_average_passion >= 20f)
            {
                int num1 = Random.Range(0, 10);
                if (num1 > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;

                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                }
                else {
                    sche_notifi_controll.suc_fail_N = 2;

                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                }
            }
            if (schedule_controll.sche_average_passion < 20f)
            {
                // Below passion 20 the same roll gives success 30% and failure 70%.
                int num1 = Random.Range(0, 10);
                if (num1 <= 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;

                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                }
                else {
                    sche_notifi_controll.suc_fail_N = 3;

                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                }
            }
        }
        // Reached only from the passion branches, since the failure branches above return after
        // scheduling the same call.
        Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Opens the next screen under Main_panel, copying the prefab's local position and scale onto
    /// the new instance.
    /// </summary>
    public void next_sche()
    {
        // Reloaded from PlayerPrefs so the choice below uses the stored week rather than the
        // static value, which other code may have changed.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        // Week 5 shows the SCHE_RESULT summary; any other week shows the SCHE_NOTIFI screen.
        if (schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // Position and scale are taken from the prefab because SetParent keeps world space by
            // default, which shifts the local values.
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
