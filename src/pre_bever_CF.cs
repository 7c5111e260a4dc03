/*
 * Runs one fan-meeting schedule scene. On Start it sizes the party from saved data, lays out idol
 * sprites in two rows, and starts a timed chain of fan ticks that drops chat bubbles on screen.
 * Each tick method, from fan_Spawn_1 to fan_Spawn_7, counts ticks in fan_N and then either
 * reschedules a tick, hands over to the next stage when test_tatal_rank is high enough, or ends
 * the run through paper_destory. Every continuing tick first checks the solo idol's HP or the
 * group's HP, and at zero or below it cancels all ticks and ends early. paper_destory picks fail,
 * success or great success from HP and sche_average_passion, swaps animators and schedules
 * next_sche, which opens the next notification or the result panel. All delays except the
 * early-end one are scaled by (1 - schedule_controll.speed_buff_f), and most shared state lives in
 * static fields of other classes.
 */
using DG.Tweening;
using System;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class pre_bever_CF : MonoBehaviour
{
    /// <summary>
    /// Number of idol sprites idol_spwan lays out: 1 in a solo run, otherwise the saved group size.
    /// The same number is also added to the shared score count in Start.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Count of fan ticks so far. fan_position adds one on every call, whether or not a bubble
    /// appears, and the stage methods compare it with 8, 15, 22, 29, 36, 43 and 50.
    /// </summary>
    public int fan_N;

    public float randomX;
    public float randomY;

    /// <summary>
    /// Objects that Start hides and that only the great-success branch of paper_destory shows
    /// again.
    /// </summary>
    public GameObject[] jogong;

    /// <summary>
    /// Saved size of the current group. It is read once in Start and reused by next_sche to pick a
    /// random member.
    /// </summary>
    int NumofIdols;
    /// <summary>
    /// Scratch value holding the idol id parsed from IDolNumberslist before it is written into a
    /// sprite name.
    /// </summary>
    int IdolNumbers;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when this group's key is absent. In a group run that leaves
        // member_N at 0, and no idols are spawned.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        // Runs before BUFF_HP is tested below and before the fan timers read speed_buff_f.
        schedule_controll.buff_check();
        if (shop_controll.BUFF_HP == 0)
        {
            // GameObject.Find only returns active objects, so bodygaurd must still be active at
            // this point for the lookup to reach it.
            GameObject.Find("bodygaurd").SetActive(false);
        }
        for (int i = 0; i<jogong.Length; i++)
        {
            jogong[i].SetActive(false);
        }
        // A solo run always shows exactly one idol, whatever the group size is.
        if(schedule_controll_2.solo_check == 1) 
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;    //체험 활동의 멤버 수
        }
        // Adds rather than assigns, so the static count builds up over each scene that runs this
        // Start.
        sche_result_controll.sche_member_N += member_N;    //플레이어가 데려간 멤버의 수 (점수 내기 위한)
        // The week is read from storage before any tick runs, because every tick indexes choice_N
        // with what_week_int - 1; week 1 gives index 0.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // With no speed buff the first fan tick comes at 1 s, well after idol_spwan runs at 0.1 s.
        fan_Spwan_open();
        // Invoke calls the method by its string name once after 0.1 s. Renaming idol_spwan would
        // silently stop the idols from appearing.
        Invoke("idol_spwan", 0.1f);
        if (schedule_controll.what_week_int == 1)
        {
            // HPBarSetting is only called in week 1.
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }
    }

    /// <summary>
    /// Centres each row by shifting its folder, then places sprites at fixed offsets around the
    /// middle. A row with an odd number of sprites sits at x 0, and a row with an even number is
    /// shifted 106 to the right. Members 6 to 10 go into Idol_folder_2 first, then members 1 to 5
    /// go into Idol_folder. For 6 to 10 members only Idol_folder_2 is moved, and Idol_folder keeps
    /// its scene position. Counts above 10 spawn ten sprites and move neither folder.
    /// </summary>
    public void idol_spwan()
    {
        //멤버가 1명 또는 3명 또는 5명일때
        if (member_N == 1 | member_N == 3 | member_N == 5)
        {
            // Example with 3 members: the folder sits at x 0, so the first sprite at -7 is near
            // the centre, with one sprite on each side.
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);
        }
        //멤버가 2명 또는 4명일때
        if (member_N == 2 | member_N == 4)
        {
            // With 2 members the shift puts the sprites at -7 + 106 = 99 and -171 + 106 = -65,
            // roughly on either side of the centre.
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);
        }
        //멤버가 7명 또는 9명 일때
        if (member_N == 7 | member_N == 9)
        {
            // With 7 or 9 members the second row holds 2 or 4 sprites, so it gets the same 106
            // shift as an even first row.
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);
        }
        //멤버가 6명 또는 8명 또는 10명 일때
        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            // With 6, 8 or 10 members the second row holds 1, 3 or 5 sprites, so it stays at x 0.
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);
        }


        //폴더 2 부분

        //멤버가 6명 이상일때에만
        if (member_N >= 6)
        {
            //아이돌 생성
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            // The prefab asset loaded into _child2 is only used as a source for the scale; the
            // instance in _child is what appears on screen. Entries 5 to 9 of IDolNumberslist fill
            // the second row.
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // int.Parse throws if the stored entry is not a plain integer. The index throws if the
            // list holds fewer entries than member_N.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
            // The sprite's name carries the idol id after a slash, for example sche_idol_1/12 for
            // id 12.
            Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

            //부모 받아오기(Idol_folder_2)
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);

            //포지션 적용
            Main_controll._child.transform.localPosition = new Vector3(-1, -236, 0);
            // SetParent keeps the world transform by default, which changes localScale under a
            // scaled parent. Copying the prefab's scale restores the sprite's authored size.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            // Each further member is only added once the count reaches it. Second-row x offsets go
            // centre -1, then -160 left, 163 right, -329 far left and 326 far right.
            if (member_N >= 7)
            {
                //아이돌 생성
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                // Entry 6 is the seventh member.
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

                //부모 받아오기(Idol_folder_2)
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);

                //포지션 적용
                Main_controll._child.transform.localPosition = new Vector3(-160, -236, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 8)
                {
                    //아이돌 생성
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    // Entry 7 is the eighth member.
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

                    //부모 받아오기(Idol_folder_2)
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);

                    //포지션 적용
                    Main_controll._child.transform.localPosition = new Vector3(163, -236, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        //아이돌 생성
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        // Entry 8 is the ninth member.
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

                        //부모 받아오기(Idol_folder_2)
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);

                        //포지션 적용
                        Main_controll._child.transform.localPosition = new Vector3(-329, -236, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 10)
                        {
                            //아이돌 생성
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            // Entry 9 is the tenth member and the last one this method places.
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

                            //부모 받아오기(Idol_folder_2)
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);

                            //포지션 적용
                            Main_controll._child.transform.localPosition = new Vector3(326, -236, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }


        //폴더 1 부분

        //멤버가 1명 이상일때에만
        if (member_N >= 1)
        {
            //아이돌 생성
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            // The first row uses list entries 0 to 4, at offsets -7, -171, 158, -334 and 322,
            // which alternate around the centre.
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
            // In a solo run the single sprite is named after the week's chosen idol instead of
            // list entry 0, and that value is not parsed.
            if (schedule_controll_2.solo_check == 1)
            {
                // what_week_int - 1 turns the 1-based week into an index, so week 2 reads entry 1.
                Main_controll._child.name = "sche_idol_1" + "/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;
            }
            //부모 받아오기(Idol_folder)
            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);

            //포지션 적용
            Main_controll._child.transform.localPosition = new Vector3(-7, -382, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            //멤버가 2명 이상일때에만
            if (member_N >= 2)
            {
                //아이돌 생성
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                // Entry 1 is the second member.
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

                //부모 받아오기(Idol_folder)
                Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);

                //포지션 적용
                Main_controll._child.transform.localPosition = new Vector3(-171, -382, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                //멤버가 3명 이상일때에만
                if (member_N >= 3)
                {
                    //아이돌 생성
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    // Entry 2 is the third member.
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

                    //부모 받아오기(Idol_folder)
                    Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);

                    //포지션 적용
                    Main_controll._child.transform.localPosition = new Vector3(158, -382, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    //멤버가 4명 이상일때에만
                    if (member_N >= 4)
                    {
                        //아이돌 생성
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        // Entry 3 is the fourth member.
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

                        //부모 받아오기(Idol_folder)
                        Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);

                        //포지션 적용
                        Main_controll._child.transform.localPosition = new Vector3(-334, -382, 0);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                        //멤버가 5명 이상일때에만
                        if (member_N >= 5)
                        {
                            //아이돌 생성
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            // Entry 4 is the fifth member, the last one in the first row.
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1" + "/" + IdolNumbers;

                            //부모 받아오기(Idol_folder)
                            Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);

                            //포지션 적용
                            Main_controll._child.transform.localPosition = new Vector3(322, -382, 0);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
    }
    
    //랜덤 포지션 함수
    public void fan_position()
    {
        // Integer Random.Range excludes its upper bound, so this gives 0 to 4, and a value of 0
        // spawns nothing on this tick.
        int randomX = Random.Range(0, 5);
        if (randomX == 0)
        {
        }
        else
        {
            // This gives 0 to 2, and only 0 makes a bubble. Across both draws a tick shows a
            // bubble with chance 4/5 × 1/3 = 4/15.
            int randomY = Random.Range(0, 3);
            // The x position is drawn from -759 up to 758.
            int x = Random.Range(-759, 759);
            int y = Random.Range(529, -370);

            if (randomY == 0)
            {
                //부모 받아오기(chat_folder)
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/chat");
                // A chat bubble is created from schedule/prefab/chat and placed under chat_folder
                // at the drawn position, with the prefab's scale.
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/chat"));
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);

                Main_controll._child.transform.localPosition = new Vector3(x, y, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
        // Counted on every call, even when no bubble appears, so stage lengths are measured in
        // ticks rather than in bubbles.
        fan_N += 1;
    }

    public void fan_Spwan_open()
    {
        // Starts stage 1: the first tick comes after 1 s and then one every 0.5 s, both scaled by
        // (1 - speed_buff_f). With speed_buff_f 0.2 that is 0.8 s, then every 0.4 s.
        InvokeRepeating("fan_Spawn_1", 1f - 1f*schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Stage 1 tick, driven by the repeating invoke from fan_Spwan_open. Once 8 ticks have run it
    /// stops repeating. It then either ends the run after 6 s, when test_tatal_rank is under 500,
    /// or hands over to stage 2 after 0.5 s; both delays are scaled.
    /// </summary>
    public void fan_Spawn_1()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N >= 8)
        {
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                // The delay is 6 s with no buff and 3 s at speed_buff_f 0.5.
                Invoke("paper_destory", 6f - 6f*schedule_controll.speed_buff_f);
            }
            else if (schedule_controll.test_tatal_rank >= 500)
            {
                CancelInvoke("fan_Spawn_1"); 
                // Stage 2 and later do not use a repeating invoke. Each tick schedules the next
                // one, so the chain stops as soon as a tick does not reschedule.
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            // choice_N at the week index decides the mode: 20 or more is a solo run, under 20 is a
            // group run.
            int comfortran = schedule_controll.what_week_int - 1;
            if (schedule_controll.choice_N[comfortran] >= 20)    //솔로변환
            {
                // A solo run only checks the chosen idol's HP at Idol_HP[i_solo].
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) //현재 선택한 멤버 체력이 0 이하일때 
                {
                    // All seven names are cancelled, so no pending tick of any stage can fire
                    // after the run ends. CancelInvoke on a name with nothing pending does
                    // nothing.
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");
                    // The delay for this early end is a fixed 1 s and is not scaled by
                    // speed_buff_f.
                    Invoke("paper_destory", 1f);
                }
                else
                {
                    randomY = -300;
                    fan_position();
                }
            }
            else if (schedule_controll.choice_N[comfortran] < 20)    //그룹활동
            {
                // A group run checks the shared AllMemberHP instead of one idol's HP.
                if (schedule_controll.AllMemberHP <= 0) //그룹 체력이 0 이하일때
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
    /// Stage 2 runs until 15 ticks, one tick every 0.5 s (scaled). A rank from 500 up to 9999 ends
    /// the run here, and 10000 or more moves on to stage 3.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N >= 15)
        {
            // If test_tatal_rank is below 500 here, neither branch matches and no further tick is
            // scheduled.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            else if (schedule_controll.test_tatal_rank >= 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("fan_Spawn_3", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            int comfortran = schedule_controll.what_week_int - 1;
            
            if (schedule_controll.choice_N[comfortran] >= 20)//솔로변환
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) //현재 선택한 멤버 체력이 0 이하일때 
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
                    // The next tick comes in 0.5 s (scaled), the same pace as stage 1.
                    Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[comfortran] < 20)    //그룹활동
            {
                if (schedule_controll.AllMemberHP <= 0) //그룹 체력이 0 이하일때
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
    /// Stage 3 runs until 22 ticks, one tick every 0.4 s (scaled). A rank from 10000 up to 99999
    /// ends the run after 6 s, and 100000 or more moves on to stage 4.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N >= 22)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
            }
            else if (schedule_controll.test_tatal_rank >= 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - 0.4f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            int comfortran = schedule_controll.what_week_int - 1;

            if (schedule_controll.choice_N[comfortran] >= 20)//솔로변환
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) //현재 선택한 멤버 체력이 0 이하일때 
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
                    // The pace rises to one tick every 0.4 s, 0.2 s at speed_buff_f 0.5.
                    Invoke("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[comfortran] < 20)    //그룹활동
            {
                if (schedule_controll.AllMemberHP <= 0) //그룹 체력이 0 이하일때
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
    /// Stage 4 runs until 29 ticks, one tick every 0.3 s (scaled). A rank from 100000 up to 999999
    /// ends the run after a shorter 3 s, and 1000000 or more moves on to stage 5.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N >= 29)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            else if (schedule_controll.test_tatal_rank >= 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // The handover delay subtracts 0.3 × speed_buff_f from 0.31, so at speed_buff_f
                // 0.5 it is 0.31 - 0.15 = 0.16 s.
                Invoke("fan_Spawn_5", 0.31f - 0.3f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            int comfortran = schedule_controll.what_week_int - 1;

            if (schedule_controll.choice_N[comfortran] >= 20)//솔로변환
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) //현재 선택한 멤버 체력이 0 이하일때 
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
            else if (schedule_controll.choice_N[comfortran] < 20)    //그룹활동
            {
                if (schedule_controll.AllMemberHP <= 0) //그룹 체력이 0 이하일때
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
    /// Stage 5 runs until 36 ticks, one tick every 0.2 s (scaled). A rank from 1000000 up to
    /// 9999999 ends the run after 3 s, and 10000000 or more moves on to stage 6.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N >= 36)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            else if (schedule_controll.test_tatal_rank >= 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - 0.2f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            int comfortran = schedule_controll.what_week_int - 1;

            if (schedule_controll.choice_N[comfortran] >= 20)//솔로변환
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) //현재 선택한 멤버 체력이 0 이하일때 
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
            else if (schedule_controll.choice_N[comfortran] < 20)    //그룹활동
            {
                if (schedule_controll.AllMemberHP <= 0) //그룹 체력이 0 이하일때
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
    /// Stage 6 compares fan_N with 43. A rank from 10000000 up to 99999999 ends the run after 3 s,
    /// and 100000000 or more hands over to stage 7 after 0.1 s.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N >= 43)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
            }
            else if (schedule_controll.test_tatal_rank >= 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
            }
        }
        else
        {
            int comfortran = schedule_controll.what_week_int - 1;

            if (schedule_controll.choice_N[comfortran] >= 20)//솔로변환
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) //현재 선택한 멤버 체력이 0 이하일때 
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
                    // A continuing tick here schedules fan_Spawn_7 after 0.1 s (scaled).
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
            else if (schedule_controll.choice_N[comfortran] < 20)    //그룹활동
            {
                if (schedule_controll.AllMemberHP <= 0) //그룹 체력이 0 이하일때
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
                    Invoke("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
                }
            }
        }
    }

    /// <summary>
    /// Last stage, with ticks every 0.1 s (scaled). At 50 ticks it always ends the run after 3 s,
    /// whatever the rank.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = Random.Range(-690f, 730f);
        if (fan_N >= 50)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - 3f * schedule_controll.speed_buff_f);
        }
        else
        {
            int comfortran = schedule_controll.what_week_int - 1;

            if (schedule_controll.choice_N[comfortran] >= 20)//솔로변환
            {
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) //현재 선택한 멤버 체력이 0 이하일때 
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
            else if (schedule_controll.choice_N[comfortran] < 20)    //그룹활동
            {
                if (schedule_controll.AllMemberHP <= 0) //그룹 체력이 0 이하일때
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
    /// Ends the run and picks the outcome, testing in order: solo HP failure, group HP failure,
    /// then the sche_average_passion bands. Each branch sets suc_fail_N (3 fail, 2 success, 1 great
    /// success), calls the matching money method and swaps the animator of every main_team child.
    /// The three early returns each schedule their own next_sche, and every other path reaches the
    /// one at the end, so next_sche is scheduled exactly once.
    /// </summary>
    public void paper_destory()
    {
        CancelInvoke("fan_check");
        schedule_controll.paper_destory_int = 1;
        // back_light must be active when this runs, because GameObject.Find skips inactive
        // objects.
        GameObject.Find("back_light").SetActive(false);
        foreach (Transform a in GameObject.Find("Idol_folder").transform)
        {
            // Every idol sprite in both rows switches to the sche_idol_6 controller, whatever the
            // outcome.
            a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        foreach (Transform a in GameObject.Find("Idol_folder_2").transform)
        {
            a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }
        
        // HP is checked again here rather than relying on the tick that called this method, so a
        // normal stage end with zero HP still counts as a failure.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20       //솔로일때
            && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {
            sche_notifi_controll.suc_fail_N = 3; //여기가 실패임 ㅇㅇ
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform a in GameObject.Find("main_team").transform)
            {
                a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            // The next panel opens 7 s later, or 3.5 s later at speed_buff_f 0.5.
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
            return;
        }

        else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20   //그룹일때
            && schedule_controll.AllMemberHP <= 0)
        {
            sche_notifi_controll.suc_fail_N = 3; //여기가 실패임 ㅇㅇ
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform a in GameObject.Find("main_team").transform)
            {
                a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
            Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
            return;
        }
        else if (schedule_controll.sche_average_passion >= 80)
        {
            // Range(0, 10) gives 0 to 9. A value of 3 to 9 (7 in 10) is a plain success, and 0 to
            // 2 (3 in 10) is a great success.
            int rate_woman = Random.Range(0, 10);

            if (rate_woman > 2)
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                foreach (Transform a in GameObject.Find("main_team").transform)
                {
                    a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }

            else
            {
                // Shows the jogong objects that Start hid.
                for(int i = 0; i < jogong.Length; i++)
                {
                    jogong[i].SetActive(true);
                }

                sche_notifi_controll.suc_fail_N = 1;
                // This path calls earn_money_controll_great_suc, and unlike the plain success path
                // it does not call success_B.
                schedule_controll_2.earn_money_controll_great_suc();
                // With no buff jogong_go runs at 3 s, before next_sche at 7 s.
                Invoke("jogong_go", 3f - 3f * schedule_controll.speed_buff_f);
                foreach (Transform a in GameObject.Find("main_team").transform)
                {
                    a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
                Invoke("next_sche", 7f - 7f * schedule_controll.speed_buff_f);
                return;
            }
        }

        else if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
        {
            // The middle band, from 20 up to below 80, flips the odds: a value of 3 to 9 (7 in 10)
            // fails and 0 to 2 (3 in 10) succeeds.
            int rate_woman = Random.Range(0, 10);
            if (rate_woman > 2)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
                foreach (Transform a in GameObject.Find("main_team").transform)
                {
                    a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
                }
            }

            else
            {
                sche_notifi_controll.suc_fail_N = 2;
                schedule_controll_2.success_B();
                schedule_controll_2.earn_money_controll_suc();
                foreach (Transform a in GameObject.Find("main_team").transform)
                {
                    a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                }
            }

        }

        else if (schedule_controll.sche_average_passion < 20)
        {
            // Passion under 20 always fails, with no random draw.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();
            foreach (Transform a in GameObject.Find("main_team").transform)
            {
                a.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }
        }
        // Shared delay for the success, middle-band and low-passion paths, which do not return
        // early.
        Invoke("next_sche", 7f - 7f*schedule_controll.speed_buff_f);
    }

    /// <summary>
    /// Picks which idol the follow-up event is about, sets the event flag, and then opens either
    /// the notification panel or, when the stored week is 5, the result panel under Main_panel.
    /// </summary>
    public void next_sche()
    {
        if(schedule_controll_2.solo_check == 1)
        {
            // A solo run uses the idol chosen for this week.
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];

        }
        else
        {
            // Integer Random.Range excludes its upper bound, so the index is 0 to NumofIdols - 1.
            // With NumofIdols 0 it returns 0.
            int IDolNumber_Num = Random.Range(0, NumofIdols);
            // Uses the same int.Parse as idol_spwan, so the chosen list entry must be a plain
            // integer.
            Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[IDolNumber_Num]);
        }
        Event_controller.Shooting_event = 1;
        // Read again here so the branch below uses the value stored now, not the one loaded in
        // Start.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int"); //what_week_int : 4까지 / 보드판에 "주" 표현.
        // Week 5 comes after the last board week, so this opens the result panel instead of
        // another notification.
        if(schedule_controll.what_week_int == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // Unlike the idol sprites, both position and scale are copied from the prefab, so the
            // panel keeps its authored placement after SetParent.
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

    public void jogong_go()
    {
        // Only reached through the delayed Invoke in the great-success branch of paper_destory.
        schedule_controll_2.big_hit_N_B_jogong();
    }
}
