/*
 * Runs one festival stage. On load it decides how many idols perform, places them in a front row
 * and a back row, and starts a chain of timed fan spawns whose length grows with
 * schedule_controll.test_tatal_rank. fan_Spawn_1 to fan_Spawn_7 each fill a lower row of fans
 * until the shared counter fan_N passes that stage's threshold. Each stage then hands off to the
 * next one or schedules paper_destory, and team HP at or below zero stops the chain early.
 * paper_destory freezes the stage, picks fail, success or great success and sets the fan
 * animations, and next_sche later counts the festival and opens a notice or result panel. Every
 * delay is scaled by (1 - speed_buff_f), and each spawn overwrites the shared Main_controll._child
 * and _child2 fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement; //씬 넘어갈 때 필요
using UnityEngine.UI;

public class pre_festival_l : MonoBehaviour
{
    //아이돌인원,팬인원
    public int member_N;
    /// <summary>
    /// Counts calls to fan_position, not visible fans, because a call that spawns nothing still
    /// adds one. The stage thresholds 7, 14, 29, 39, 49, 59 and 69 are all checked against this one
    /// running total, which starts at 0 and is never reset in this class.
    /// </summary>
    public int fan_N;

    //팬 랜덤 생성,~
    public float randomX;
    /// <summary>
    /// Each fan_Spawn_N sets randomX and randomY just before it calls fan_position, which reads
    /// them as the new fan's local position. randomY fixes the row, from -300 in stage 1 down to
    /// -700 in stage 7, and randomX is drawn from -875 to 875.
    /// </summary>
    public float randomY;

    /// <summary>
    /// NumofIdols is the stored group size. IdolNumbers is scratch space for the parsed id of the
    /// idol being spawned at that moment.
    /// </summary>
    int NumofIdols, IdolNumbers;
    // Start is called before the first frame update
    void Start()
    {
        // The key is built from the current group number, so each group keeps its own size. If the
        // key is missing, GetInt returns 0, so outside solo mode member_N becomes 0 and idol_spwan
        // places nobody.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N); //그룹의 인원를 가져옵니다.

        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();

        // This runs before fan_Spwan_open, which reads schedule_controll.speed_buff_f for every
        // spawn delay.
        schedule_controll.buff_check();

        //아이템 구매 체크
        if (shop_controll.BUFF_HP == 0)
        {
            // The bodyguard object is hidden when BUFF_HP is 0 and stays visible for any other
            // value.
            GameObject.Find("bodygaurd").SetActive(false);
        }

        //1인무대 판단
        if (schedule_controll_2.solo_check == 1)
        {
            //스케줄완료 인원수,이벤트에 사용 인원수.
            member_N = 1;
        }
        else
        {
            // Outside solo mode the whole group performs, but idol_spwan has only ten slots, so
            // counts above 10 still show ten idols.
            member_N = NumofIdols; //기존코드
        }

        // The count is added, not assigned, so each performance adds its member count to the
        // running total in sche_member_N.
        sche_result_controll.sche_member_N += member_N;

        // what_week_int must be loaded before idol_spwan and paper_destory run, because both use
        // what_week_int - 1 as an index. A missing key gives 0, which makes that index -1 and out
        // of range.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        // Fan spawning is started before the idols appear. The first fan comes after 1 * (1 -
        // speed_buff_f) seconds, while the idols come after 0.1 seconds.
        fan_Spwan_open();

        //딜레이 걸어서 애들 소환
        Invoke("idol_spwan", 0.1f);

        // The HP bar is set up only in week 1. The SCHEDULE(Clone) object must exist at that
        // point, or GetComponent is called on a null result.
        if (schedule_controll.what_week_int == 1)
        {
            GameObject.Find("SCHEDULE(Clone)")
                .GetComponent<schedule_controll>()
                .HPBarSetting();
        }

    }

    /// <summary>
    /// Members 1 to 5 go in Idol_folder at y -163, and members 6 to 10 go in Idol_folder_2 at y
    /// -24. Within a row, slots fill the centre, then left, right, farther left and farther right.
    /// When a row holds an even number of idols, its folder moves to x 106 to re-centre the group.
    /// For example, 2 members sit at -7 and -228, which average -117.5, and the shift of 106 brings
    /// them to about -11.5.
    /// </summary>
    public void idol_spwan()
    {
        //멤버 인원수 체크 아이돌 포지션
        //아이돌 스폰위치 체크
        if (member_N == 1 | member_N == 3 | member_N == 5)
        {
            // Counts of 1, 3 and 5 are already balanced around the centre slot. For 6 or more
            // members, Idol_folder is not moved here and keeps its position from the scene.
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0f, 201f, 0f); //포지션 무대복판쪽
        }

        if (member_N == 2 | member_N == 4)
        {
            GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106f, 201f, 0f); //포지션 무대 왼쪽으로
        }

        if (member_N == 7 | member_N == 9)
        {
            // The back row holds member_N - 5 idols. A total of 7 or 9 puts 2 or 4 idols there, an
            // even count, so this folder gets the same 106 shift as an even front row.
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106f, 201f, 0f); //포지션 무대 왼쪽으로
        }

        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            // A total of 6, 8 or 10 puts 1, 3 or 5 idols in the back row, which centre without a
            // shift.
            GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0f, 201f, 0f); //포지션 무대복판쪽
        }

        // The back row spawns before the front row. The ifs are nested, so member k appears only
        // if every lower member did. Member k reads IDolNumberslist at index k - 1, which is
        // indexes 5 to 9 in this block.
        if (member_N >= 6)
        {
            // _child2 holds the prefab asset itself, not an instance. Only its localScale is read,
            // to undo the scale change that SetParent causes.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            // int.Parse throws FormatException on a non-numeric entry, which aborts the rest of
            // idol_spwan, including the whole front row.
            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);

            // The parsed id follows the slash in the name. For example, id 12 gives
            // "sche_idol_1/12".
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

            // SetParent with one argument keeps the world position, so the slot's localPosition
            // has to be set afterwards.
            Main_controll._child.transform.SetParent(
                GameObject.Find("Idol_folder_2").transform
            );
            Main_controll._child.transform.localPosition = new Vector3(-2f, -24f, 0f);

            // This copies the prefab's own scale back, because reparenting under a scaled parent
            // changes localScale.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            // The back-row slots run -2, -190, 176, -373 and 346, alternating sides outward from
            // the centre.
            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);

                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                Main_controll._child.transform.SetParent(
                    GameObject.Find("Idol_folder_2").transform
                );
                Main_controll._child.transform.localPosition = new Vector3(-190f, -24f, 0f);
                
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);

                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                    Main_controll._child.transform.SetParent(
                        GameObject.Find("Idol_folder_2").transform
                    );
                    Main_controll._child.transform.localPosition = new Vector3(176f, -24f, 0f);
                    
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);

                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                        Main_controll._child.transform.SetParent(
                            GameObject.Find("Idol_folder_2").transform
                        );
                        Main_controll._child.transform.localPosition = new Vector3(
                            -373f,
                            -24f,
                            0f
                        );
                        
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        
                        
                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);

                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                            Main_controll._child.transform.SetParent(
                                GameObject.Find("Idol_folder_2").transform
                            );
                            Main_controll._child.transform.localPosition = new Vector3(
                                346f,
                                -24f,
                                0f
                            );
                            
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }

        // The front row spawns after the back row, and only when member_N is at least 1, so a
        // count of 0 leaves the stage empty.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            // In solo mode the single idol's id comes from choice_N_Idol_N for the current week,
            // not from IDolNumberslist[0]. This relies on Start having loaded what_week_int before
            // the delayed call runs.
            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
            }
            else
            {
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);

                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }

            Main_controll._child.transform.SetParent(
                GameObject.Find("Idol_folder").transform
            );
            // The front-row slots run -7, -228, 213, -435 and 438, in the same alternating pattern
            // as the back row but spread wider.
            Main_controll._child.transform.localPosition = new Vector3(-7f, -163f, 0f);

            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);

                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                Main_controll._child.transform.SetParent(
                    GameObject.Find("Idol_folder").transform
                );
                Main_controll._child.transform.localPosition = new Vector3(-228f, -163f, 0f);

                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);

                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                    Main_controll._child.transform.SetParent(
                        GameObject.Find("Idol_folder").transform
                    );
                    Main_controll._child.transform.localPosition = new Vector3(
                        213f,
                        -163f,
                        0f
                    );
                    
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);

                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                        Main_controll._child.transform.SetParent(
                            GameObject.Find("Idol_folder").transform
                        );
                        Main_controll._child.transform.localPosition = new Vector3(
                            -435f,
                            -163f,
                            0f
                        );

                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);

                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                            Main_controll._child.transform.SetParent(
                                GameObject.Find("Idol_folder").transform
                            );
                            Main_controll._child.transform.localPosition = new Vector3(
                                438f,
                                -163f,
                                0f
                            );

                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }
    }//아이돌스폰완료

/// <summary>
/// Spawns at most one fan at (randomX, randomY) under Down_fan and always adds one to fan_N. The
/// fan's look depends on rank. Below 500, 2 of 7 draws give sche_fan_1 and 5 of 7 give sche_fan_2.
/// From 500 up to 9999, the split is reversed: 5 of 7 give sche_fan_1 and 2 of 7 give sche_fan_2.
/// From 10000 up, every fan is sche_fan_1.
/// </summary>
public void fan_position()
    {
        // The integer Range excludes its upper bound, so this draws 0 to 4. A 0 spawns nothing,
        // leaving an empty place about one time in five.
        int _fan_pro = UnityEngine.Random.Range(0, 5);

        if (_fan_pro != 0)
        {
            if (schedule_controll.test_tatal_rank < 500)
            {
                // This draws 0 to 6. Draws 0 and 1 give sche_fan_1, and 2 to 6 give sche_fan_2.
                int _fan = UnityEngine.Random.Range(0, 7);
                if (_fan == 0 || _fan == 1)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
                    Main_controll._child.transform.SetParent(
                        GameObject.Find("Down_fan").transform
                    );
                    Main_controll._child.transform.localPosition = new Vector3(
                        randomX,
                        randomY,
                        0f
                    );
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                if (_fan == 2 || _fan == 3 || _fan == 4 || _fan == 5 || _fan == 6)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2"));
                    Main_controll._child.transform.SetParent(
                        GameObject.Find("Down_fan").transform
                    );
                    Main_controll._child.transform.localPosition = new Vector3(
                        randomX,
                        randomY,
                        0f
                    );
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }

            // The three rank ranges do not overlap, so at most one fan is created per call.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                int _fan = UnityEngine.Random.Range(0, 7);
                if (_fan == 0 || _fan == 1 || _fan == 2 || _fan == 3 || _fan == 4)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
                    Main_controll._child.transform.SetParent(
                        GameObject.Find("Down_fan").transform
                    );
                    Main_controll._child.transform.localPosition = new Vector3(
                        randomX,
                        randomY,
                        0f
                    );
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                if (_fan == 5 || _fan == 6)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_2");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_2"));
                    Main_controll._child.transform.SetParent(
                        GameObject.Find("Down_fan").transform
                    );
                    Main_controll._child.transform.localPosition = new Vector3(
                        randomX,
                        randomY,
                        0f
                    );
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }

            if (10000 <= schedule_controll.test_tatal_rank)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
                Main_controll._child.transform.SetParent(
                        GameObject.Find("Down_fan").transform
                    );
                Main_controll._child.transform.localPosition = new Vector3(
                        randomX,
                        randomY,
                        0f
                    );
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }

        // fan_N counts even when nothing spawned, so each stage ends after a fixed number of
        // calls, not a fixed number of visible fans.
        fan_N++;
    }

    public void fan_Spwan_open()
    {
        // The first call comes after 1 * (1 - b) seconds, then repeats every 0.5 * (1 - b)
        // seconds. For example, with b = 0.2 that is 0.8 s, then every 0.4 s. Only stage 1 uses
        // InvokeRepeating, so it stops only through CancelInvoke.
        InvokeRepeating("fan_Spawn_1", 1f - (1f * schedule_controll.speed_buff_f), 0.5f - (0.5f * schedule_controll.speed_buff_f));
    }

    /// <summary>
    /// Stage 1 fills the row at y -300. fan_N goes from 0 to 8 over eight calls, and the ninth call
    /// sees 8 &gt; 7 and ends the stage.
    /// </summary>
    public void fan_Spawn_1()
    {
        // randomX is drawn on every call, including the one that ends the stage, where the value
        // goes unused.
        randomX = UnityEngine.Random.Range(-875f, 875f);

        // The threshold is checked before HP, so a finished stage still chooses its follow-up even
        // when HP is 0. The next stage's first call then catches the zero HP.
        if (fan_N > 7)
        {

            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                // Ranks below 500 stop after stage 1 and wait 12 * (1 - b) seconds before the
                // results. The wait shrinks as more stages run: 12, 9, 6, then 3 seconds.
                Invoke("paper_destory", 12f - (12f * schedule_controll.speed_buff_f));
            }
            if (500 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_1");
                // For rank 500 and above, the repeating call is cancelled and stage 2 starts on
                // its own self-scheduling loop.
                Invoke("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            // All seven stage names are cancelled because this method cannot tell which one is
            // pending. Results then follow after 5 * (1 - b) seconds.
            if (schedule_controll.AllMemberHP <= 0f) //hp가 0이면 무대 멈춤
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                Invoke("paper_destory", 5f - (5f * schedule_controll.speed_buff_f));

            }
            else
            {
                randomY = -300f;
                fan_position();
            }
        }
    }

    /// <summary>
    /// Stage 2 is reached only at rank 500 or above. Unlike stage 1, it reschedules itself with
    /// Invoke after each spawn and stops simply by not rescheduling.
    /// </summary>
    public void fan_Spawn_2()
    {
        randomX = UnityEngine.Random.Range(-875f, 875f);

        // The stage ends on the call that sees fan_N at 15, after 7 attempts at y -370.
        if (fan_N > 14)
        {
            // From 500 up to 9999 the performance ends here, and results wait 9 * (1 - b) seconds.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 9f - (9f * schedule_controll.speed_buff_f));
            }
            if (10000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("fan_Spawn_3", 0.5f - (0.5f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0f) //hp가 0이면 무대 멈춤
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                Invoke("paper_destory", 5f - (5f * schedule_controll.speed_buff_f));

            }
            else
            {
                randomY = -370f;
                fan_position();
                // The next call is 0.5 * (1 - b) seconds away. Because the HP and threshold
                // branches do not reschedule, either of them ends this loop.
                Invoke("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));

            }
        }
    }

    /// <summary>
    /// Stage 3 makes 15 attempts at y -440, until fan_N reaches 30, with 0.4 * (1 - b) seconds
    /// between calls. From 10000 up to 99999 it ends after 6 * (1 - b) seconds. From 100000 up it
    /// hands off to stage 4.
    /// </summary>
    public void fan_Spawn_3()
    {
        randomX = UnityEngine.Random.Range(-875f, 875f);

        if (fan_N > 29)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6f - (6f * schedule_controll.speed_buff_f));
            }
            if (100000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("fan_Spawn_4", 0.4f - (0.4f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0f) //hp가 0이면 무대 멈춤
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                Invoke("paper_destory", 5f - (5f * schedule_controll.speed_buff_f));

            }
            else
            {
                randomY = -440f;
                fan_position();
                Invoke("fan_Spawn_3", 0.4f - (0.4f * schedule_controll.speed_buff_f));


            }
        }
    }
    /// <summary>
    /// Stage 4 makes 10 attempts at y -510, until fan_N reaches 40, every 0.3 * (1 - b) seconds.
    /// From 100000 up to 999999 it ends after 3 * (1 - b) seconds. From 1000000 up it moves on to
    /// stage 5.
    /// </summary>
    public void fan_Spawn_4()
    {
        randomX = UnityEngine.Random.Range(-875f, 875f);

        if (fan_N > 39)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("paper_destory", 3f - (3f * schedule_controll.speed_buff_f));
            }
            if (1000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_4");
                Invoke("fan_Spawn_5", 0.3f - (0.3f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0f) //hp가 0이면 무대 멈춤
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                Invoke("paper_destory", 5f - (5f * schedule_controll.speed_buff_f));

            }
            else
            {
                randomY = -510f;
                fan_position();
                Invoke("fan_Spawn_4", 0.3f - (0.3f * schedule_controll.speed_buff_f));


            }
        }
    }
    /// <summary>
    /// Stage 5 makes 10 attempts at y -580, until fan_N reaches 50, every 0.2 * (1 - b) seconds.
    /// Below 10000000 it ends after 3 * (1 - b) seconds. From 10000000 up it moves on to stage 6.
    /// </summary>
    public void fan_Spawn_5()
    {
        randomX = UnityEngine.Random.Range(-875f, 875f);

        if (fan_N > 49)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3f - (3f * schedule_controll.speed_buff_f));
            }
            if (10000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("fan_Spawn_6", 0.2f - (0.2f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0f) //hp가 0이면 무대 멈춤
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                Invoke("paper_destory", 5f - (5f * schedule_controll.speed_buff_f));

            }
            else
            {
                randomY = -580f;
                fan_position();
                Invoke("fan_Spawn_5", 0.2f - (0.2f * schedule_controll.speed_buff_f));


            }
        }
    }
    /// <summary>
    /// Stage 6 makes 10 attempts at y -650, until fan_N reaches 60, every 0.1 * (1 - b) seconds.
    /// Below 100000000 it ends. From 100000000 up it starts stage 7.
    /// </summary>
    public void fan_Spawn_6()
    {
        randomX = UnityEngine.Random.Range(-875f, 875f);

        if (fan_N > 59)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3f - (3f * schedule_controll.speed_buff_f));
            }
            if (100000000 <= schedule_controll.test_tatal_rank)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f));
            }
        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0f) //hp가 0이면 무대 멈춤
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                Invoke("paper_destory", 5f - (5f * schedule_controll.speed_buff_f));

            }
            else
            {
                randomY = -650f;
                fan_position();
                Invoke("fan_Spawn_6", 0.1f - (0.1f * schedule_controll.speed_buff_f));


            }
        }
    }
    /// <summary>
    /// Stage 7 makes 10 attempts at y -700 and ends once fan_N passes 69. This is the largest
    /// crowd, at most 70 fans over all stages. It has no further stage, so rank is not checked.
    /// </summary>
    public void fan_Spawn_7()
    {
        randomX = UnityEngine.Random.Range(-875f, 875f);

        if (fan_N > 69)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3f - (3f * schedule_controll.speed_buff_f));

        }
        else
        {
            if (schedule_controll.AllMemberHP <= 0f)
            {
                CancelInvoke("fan_Spawn_1");
                CancelInvoke("fan_Spawn_2");
                CancelInvoke("fan_Spawn_3");
                CancelInvoke("fan_Spawn_4");
                CancelInvoke("fan_Spawn_5");
                CancelInvoke("fan_Spawn_6");
                CancelInvoke("fan_Spawn_7");
                Invoke("paper_destory", 5f - (5f * schedule_controll.speed_buff_f));

            }
            else
            {
                randomY = -700f;
                fan_position();
                Invoke("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f));
            }
        }
    }

    /// <summary>
    /// Sets paper_destory_int to 1, switches every idol in both rows to the sche_idol_6 animation,
    /// then decides the outcome. suc_fail_N is set to 3 for fail, 2 for success or 1 for great
    /// success. The matching schedule_controll_2 reward calls run, and each fan under Down_fan gets
    /// sche_fan_3 on fail or sche_fan_1 otherwise. Every path ends by scheduling next_sche after 7
    /// * (1 - b) seconds.
    /// </summary>
    public void paper_destory()
    {

        //결과 만들기까지 이벤트 강제 종료
        schedule_controll.paper_destory_int = 1;

        // Idols were parented to these two folders in idol_spwan, so looping over the children
        // reaches every idol that was spawned.
        foreach (Transform _child in GameObject.Find("Idol_folder").transform)
        {
            _child
                .GetComponent<Animator>()
                .runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(
                "schedule/Animation/sche_idol_6"
            );
        }

        foreach (Transform _child in GameObject.Find("Idol_folder_2").transform)
        {
            _child
                .GetComponent<Animator>()
                .runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(
                "schedule/Animation/sche_idol_6"
            );
        }

        //대실패check
        if (schedule_controll.choice_N[schedule_controll.what_week_int-1] < 20 && schedule_controll.AllMemberHP == 0f)
        {
            // A great failure needs both the week's choice_N value below 20 and AllMemberHP
            // exactly 0. This branch schedules next_sche on its own and skips every passion check.
            sche_notifi_controll.suc_fail_N = 3;
            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();

            // Fans are only reached through Down_fan, the parent that fan_position used.
            foreach (Transform _fan in GameObject.Find("Down_fan").transform)
            {
                _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(
                    "schedule/Animation/sche_fan_3"
                );
            }

            Invoke("next_sche", 7f - (7f * schedule_controll.speed_buff_f));

        }
        else
        {

            // Range(0, 10) draws 0 to 9. Draws of 3 to 9 give success, 7 times in 10. Draws of 0
            // to 2 give great success, 3 times in 10.
            if (schedule_controll.sche_average_passion >= 80)
            {
                int fail_s_test = UnityEngine.Random.Range(0, 10);
                if (fail_s_test > 2)
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();

                    foreach (Transform _fan in GameObject.Find("Down_fan").transform)
                    {
                        _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(
                            "schedule/Animation/sche_fan_1"
                        );
                    }
                }
                else
                {
                    sche_notifi_controll.suc_fail_N = 1;
                    schedule_controll_2.big_hit_N_B();
                    schedule_controll_2.earn_money_controll_great_suc();

                    foreach (Transform _fan in GameObject.Find("Down_fan").transform)
                    {
                        _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);

                        _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(
                            "schedule/Animation/sche_fan_1"
                        );
                    }
                }
            }
            // At middling passion the odds flip: 7 in 10 draws fail and 3 in 10 succeed. There is
            // no great success in this band.
            if (schedule_controll.sche_average_passion < 80f && schedule_controll.sche_average_passion >= 20f)
            {
                int fail_s_test = UnityEngine.Random.Range(0, 10);
                if (fail_s_test > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;
                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();

                    foreach (Transform _fan in GameObject.Find("Down_fan").transform)
                    {
                        _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(
                            "schedule/Animation/sche_fan_3"
                        );
                    }
                }
                else
                {
                    sche_notifi_controll.suc_fail_N = 2;
                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();

                    foreach (Transform _fan in GameObject.Find("Down_fan").transform)
                    {
                        _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                        _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(
                            "schedule/Animation/sche_fan_1"
                        );
                    }
                }
            }
            // Passion below 20 always fails. The three passion bands do not overlap, so one
            // outcome is set per call.
            if (schedule_controll.sche_average_passion < 20f)
            {
                sche_notifi_controll.suc_fail_N = 3;
                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();

                foreach (Transform _fan in GameObject.Find("Down_fan").transform)
                {
                    _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(null);
                    _fan.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(
                        "schedule/Animation/sche_fan_3"
                    );
                }
            }
            
            //7초뒤에 결과를 보여준다.
            Invoke("next_sche", 7f - (7f * schedule_controll.speed_buff_f));
        }
    }

    /// <summary>
    /// Works only when the Eventfestival_b value for the current group is 0. In that case it raises
    /// the group's Eventfestival counter, capped at 100, and opens SCHE_RESULT in week 5 or
    /// SCHE_NOTIFI in any other week. When that value is not 0, it does nothing: no count and no
    /// panel.
    /// </summary>
    public void next_sche()
    {

        //countを記録する機能
        int event_N = PlayerPrefs.GetInt("Eventfestival" + IdolGroup.NowGroup_N, 0);
        //コンセプトフェスティバルが終わったかどうかを考慮
        int event_N_2 = PlayerPrefs.GetInt("Eventfestival_b" + IdolGroup.NowGroup_N, 0);
        if (event_N_2 == 0)
        {
            // The counter saturates. For example, a stored 99 becomes 100, and 100 stays at 100.
            if (event_N < 100)
            {
                event_N += 1;
                PlayerPrefs.SetInt("Eventfestival" + IdolGroup.NowGroup_N, event_N);
            }

            //結果の作成：Main_controllを実行
            schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
            // The week is read from PlayerPrefs again instead of reusing the value loaded in
            // Start.
            if (schedule_controll.what_week_int == 5)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
                // The panel is placed under Main_panel, and its local position and scale are
                // copied from the prefab asset. This undoes the change from SetParent keeping the
                // world position.
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_RESULT"));
                Main_controll._child.transform.SetParent(
                    GameObject.Find("Main_panel").transform
                );
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            else
            {
                // Weeks other than 5 get the notice panel instead of the result panel, placed the
                // same way.
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
                Main_controll._child.transform.SetParent(
                    GameObject.Find("Main_panel").transform
                );
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
    }
}
