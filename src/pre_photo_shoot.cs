/*
 * Runs one photo-shoot schedule. Start reads the group size and week from PlayerPrefs, places one
 * idol sprite per taking-part member, and starts a timed chain of fan ticks. Each fan_Spawn_N tick
 * either calls fan_position, which may add a chat bubble and always bumps fan_N, or stops
 * everything once the relevant HP has run out. When fan_N passes a tier cap, test_tatal_rank
 * decides whether the next, faster tier starts or the shoot ends. paper_destory then settles
 * success, great success or failure from HP and sche_average_passion, and next_sche opens the
 * notification panel or, in week 5, the result panel. Every delay is scaled by (1 -
 * schedule_controll.speed_buff_f), and spawned objects pass through the shared
 * Main_controll._child and _child2 slots.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class pre_photo_shoot : MonoBehaviour
{
    /// <summary>
    /// Number of idol sprites to place: 1 for a solo schedule, otherwise the group's NumofIdols.
    /// idol_spwan lays out 1 to 10 sprites and places none when this is 0.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Counts fan_position calls for this shoot. It goes up on every tick whether or not a bubble
    /// appears, and the tier methods compare it with caps 7, 14, 21, 28, 35, 42 and 49.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Each tier tick gives this a fresh random value, and randomY is set to a per-tier constant
    /// that runs from -300 in tier 1 down to -700 in tier 7.
    /// </summary>
    public float randomX;
    public float randomY;

    /// <summary>
    /// Start hides these, and paper_destory turns them on again only in the great-success branch.
    /// </summary>
    public GameObject[] jogong;

    /// <summary>
    /// Member count of the current group, read from the PlayerPrefs key "NumofIdols_" plus
    /// IdolGroup.NowGroup_N. next_sche also uses it as the exclusive upper bound when it picks a
    /// random member.
    /// </summary>
    int NumofIdols;
    /// <summary>
    /// Scratch value that holds the idol number parsed from IDolNumberslist for the sprite being
    /// named right now.
    /// </summary>
    int IdolNumbers;

    /// <summary>
    /// The set-up order matters here. member_N must be fixed before the delayed idol_spwan runs,
    /// and what_week_int must be reloaded before any fan tick indexes choice_N with it.
    /// </summary>
    void Start()
    {


        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();


        // Called before the BUFF_HP test below, which reads a value shared through shop_controll.
        schedule_controll.buff_check();

        if (shop_controll.BUFF_HP == 0)
        {
            // GameObject.Find returns only active objects, so once the bodyguard is hidden here it
            // can no longer be looked up by name.
            GameObject.Find("bodygaurd").SetActive(false);
        }





        for (int i = 0; i < jogong.Length; i++)
        {
            jogong[i].SetActive(false);
        }






        if (schedule_controll_2.solo_check == 1)
        {
            member_N = 1;
        }
        else
        {
            member_N = NumofIdols;
        }

        // Adds to a running total instead of assigning it, so each shoot contributes its member
        // count. For example, a total of 1 from an earlier solo shoot becomes 1 + 4 = 5 after a
        // 4-member shoot.
        sche_result_controll.sche_member_N = sche_result_controll.sche_member_N + member_N;





        // Reloaded from PlayerPrefs because choice_N, choice_N_Idol_N and the next-panel choice
        // all index by this week number minus one.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");



        // Starts the fan ticks. With speed_buff_f at 0, the first fan_Spawn_1 fires after 1 s and
        // then every 0.5 s.
        fan_Spwan_open();





        Invoke("idol_spwan", 0.1f);


        if (schedule_controll.what_week_int == 1)
        {

            // Only the first week sets up the HP bar. GameObject.Find returns null when no active
            // object named SCHEDULE(Clone) exists.
            GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>().HPBarSetting();
        }

    }



	
	/// <summary>
	/// Places member_N copies of the sche_idol_1 prefab in two rows: members 1–5 go under
	/// Idol_folder at local y -163, and members 6–10 go under Idol_folder_2 at y -24. Each copy is
	/// named "sche_idol_1/" plus its idol number from schedule_controll.IDolNumberslist. That list
	/// therefore needs at least member_N entries, and int.Parse throws on any entry that is not a
	/// number.
	/// </summary>
	public void idol_spwan(){



		// The | operators work as a plain boolean OR here. An odd count in a row stays centred by
		// leaving the folder at x 0, because the fixed slots alternate left and right around a
		// middle slot.
		if(member_N == 1|member_N == 3|member_N == 5)
		{	
			GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);	
		}

		// An even count shifts the row 106 to the right to balance it. With 2 members, the slots
		// at -7 and -228 end up at 99 and -122, which is nearly symmetric about 0.
		if(member_N == 2|member_N == 4)
		{	
			GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);	
		}

		// Row 2 holds member_N - 5 sprites. Counts 7 and 9 put 2 and 4 sprites there, so that row
		// gets the same 106 shift as an even first row.
		if(member_N == 7|member_N == 9)
		{	
			GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106, 201, 0);	
		}

		// Counts 6, 8 and 10 leave 1, 3 or 5 sprites in row 2, an odd number, so that row stays at
		// x 0.
		if(member_N == 6|member_N == 8|member_N == 10)
		{	
			GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0, 201, 0);	
		}




		// Row 2 is filled first, using list entries 5 to 9 for members 6 to 10. Each deeper nested
		// if adds one more sprite.
		if(member_N >= 6)
		{
			// _child2 keeps the prefab asset itself, so its localScale can be copied once the new
			// instance has a parent.
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

			Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
			


			Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

			// SetParent with one argument keeps world position and scale, which is why
			// localPosition and localScale are set explicitly just after it.
			Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

			// Row-2 slots alternate around the middle: -2 first, then -190, 176, -373 and 379 for
			// members 7 to 10.
			Main_controll._child.transform.localPosition = new Vector3(-2, -24, 0);

			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


			if(member_N >= 7)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);

				Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

				Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

				Main_controll._child.transform.localPosition = new Vector3(-190, -24, 0);

				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;



				if(member_N >= 8)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

					Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);

					Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

					Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

					Main_controll._child.transform.localPosition = new Vector3(176, -24, 0);

					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


					if(member_N >= 9)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

						Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);

						Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

						Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

						Main_controll._child.transform.localPosition = new Vector3(-373, -24, 0);

						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


						if(member_N >= 10)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

							Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);

							Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

							Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

							Main_controll._child.transform.localPosition = new Vector3(379, -24, 0);

							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


						}
					}


                }


			}



		}




		// Row 1 takes list entries 0 to 4 at x -7, -228, 213, -435 and 438, the same alternating
		// pattern as row 2.
		if(member_N >= 1)
		{
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

			Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));



                // A solo shoot names its single sprite after this week's chosen idol in
                // choice_N_Idol_N, not after the first list entry.
                if (schedule_controll_2.solo_check == 1)
                {

                    Main_controll._child.name = "sche_idol_1/" + "" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
                }
                else
                {
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                    Main_controll._child.name = "sche_idol_1/" + "" + IdolNumbers;
                }
			


			Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);

			Main_controll._child.transform.localPosition = new Vector3(-7, -163, 0);

			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


			if(member_N >= 2)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

				Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);

                    Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

				Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);

				Main_controll._child.transform.localPosition = new Vector3(-228, -163, 0);

				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


				if(member_N >= 3)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

					Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);

                        Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

					Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);

					Main_controll._child.transform.localPosition = new Vector3(213, -163, 0);

					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


					if(member_N >= 4)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

						Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1")
							);

                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);

                        Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

						Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);

						Main_controll._child.transform.localPosition = new Vector3(-435, -163, 0);

						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;




						if(member_N >= 5)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");

							Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);

                                Main_controll._child.name = "sche_idol_1/" + "" +IdolNumbers;

							Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);

							Main_controll._child.transform.localPosition = new Vector3(438, -163, 0);

							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						}
					}

				}
			}


		}

	}








    /// <summary>
    /// One fan tick. With m drawn from 0 to 4, m == 0 (1 chance in 5) spawns nothing. Otherwise a
    /// chat bubble appears only when N_fan_Z is 0 (1 in 3), so each tick spawns one with chance 4/5
    /// × 1/3 = 4/15. fan_N goes up on every call, so the tier caps count ticks, not bubbles.
    /// </summary>
    public void fan_position()
    {

        int m = UnityEngine.Random.Range(0, 5);



        if (m == 0)
        {
        }

        else
        {
            int N_fan_Z = UnityEngine.Random.Range(0, 3);

            // Integer Random.Range excludes its upper bound, so x runs from -759 to 758.
            int random_N_x = UnityEngine.Random.Range(-759, 759);

            int random_N_y = UnityEngine.Random.Range(529, -370);


            if (N_fan_Z == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/chat");

                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/chat"));



                // Bubbles are gathered under chat_folder and take the prefab's scale in the same
                // way as the idol sprites.
                Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);

                Main_controll._child.transform.localPosition = new Vector3(random_N_x, random_N_y, 0);

                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }

        fan_N = fan_N + 1;
    }







    //-------------------------------------------FAN_SPAWN
    public void fan_Spwan_open()
    {
        // InvokeRepeating keeps fan_Spawn_1 firing until it is cancelled, so unlike the later
        // tiers it never reschedules itself. Both delays shrink with speed_buff_f: at 0.5, the
        // first call comes at 0.5 s and repeats every 0.25 s.
        InvokeRepeating("fan_Spawn_1", 1 - 1 * schedule_controll.speed_buff_f, 0.5f - 0.5f * schedule_controll.speed_buff_f);

    }
    /// <summary>
    /// Tier 1 of seven. While fan_N is 7 or less, each call spawns a fan unless HP is gone; after
    /// that, the total rank chooses between ending the shoot and moving on to fan_Spawn_2. The
    /// later tiers share this shape, each with a higher cap, a higher rank band, a shorter interval
    /// and a lower randomY.
    /// </summary>
    public void fan_Spawn_1()
    {


        randomX = UnityEngine.Random.Range(-690f, 730f);




        // The call that sees fan_N at 8 ends tier 1, after 8 spawn ticks (fan_N 0 to 7). A rank
        // below 500 ends the shoot 6 s later (scaled), while 500 or more hands over to tier 2
        // after 0.5 s (scaled).
        if (fan_N > 7)
        {
            if (schedule_controll.test_tatal_rank < 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("paper_destory", 6 - 6 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 500)
            {
                CancelInvoke("fan_Spawn_1");
                Invoke("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);

            }

        }

        else
        {
            // A choice_N below 20 for this week is judged as a group schedule by AllMemberHP, and
            // 20 or above as a solo one by Idol_HP at index i_solo. The two ifs are complementary,
            // so exactly one of them runs.
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                if (schedule_controll.AllMemberHP <= 0)
                {


                    // Every tier is cancelled, not just this one, because HP can run out in any
                    // tier. paper_destory then fires after 1 s and scores the shoot as a failure.
                    CancelInvoke("fan_Spawn_1");
                    CancelInvoke("fan_Spawn_2");
                    CancelInvoke("fan_Spawn_3");
                    CancelInvoke("fan_Spawn_4");
                    CancelInvoke("fan_Spawn_5");
                    CancelInvoke("fan_Spawn_6");
                    CancelInvoke("fan_Spawn_7");


                    Invoke("paper_destory", 1);
                }
                else
                {
                    randomY = -300;
                    // No Invoke follows this call because InvokeRepeating already schedules the
                    // next one.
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

                    Invoke("paper_destory", 1);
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
    /// Tier 2 is started once by Invoke from fan_Spawn_1. After each spawn it re-invokes itself
    /// every 0.5 s (scaled), so it runs only as long as that chain is renewed.
    /// </summary>
    public void fan_Spawn_2()
    {






        randomX = UnityEngine.Random.Range(-690f, 730f);


        if (fan_N > 14)
        {
            // Ranks from 500 to 9,999 end the shoot at this cap, and ranks of 10,000 and above go
            // on to tier 3.
            if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
            {
                CancelInvoke("fan_Spawn_2");
                Invoke("paper_destory", 6 - 6 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000)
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

                    Invoke("paper_destory", 1);
                }
                else
                {
                    randomY = -370;
                    fan_position();
                    // This self-reschedule is what keeps tier 2 running. The ending branches drop
                    // it and also cancel any call still pending.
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

                    Invoke("paper_destory", 1);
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
    /// Tier 3: the cap is fan_N 21 and the interval 0.4 s (scaled). Ranks from 10,000 to 99,999 end
    /// the shoot here, and 100,000 and above go on to tier 4.
    /// </summary>
    public void fan_Spawn_3()
    {






        randomX = UnityEngine.Random.Range(-690f, 730f);


        if (fan_N > 21)
        {
            if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
            {
                CancelInvoke("fan_Spawn_3");
                Invoke("paper_destory", 6 - 6 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000)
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

                    Invoke("paper_destory", 1);
                }
                else
                {
                    randomY = -440;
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

                    Invoke("paper_destory", 1);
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
    /// Tier 4: the cap is fan_N 28 and the interval 0.3 s (scaled). Ranks from 100,000 to 999,999
    /// end the shoot, and 1,000,000 and above go on to tier 5.
    /// </summary>
    public void fan_Spawn_4()
    {






        randomX = UnityEngine.Random.Range(-690f, 730f);



        // Worked case for a rank of 250,000: tier 1 spawns at fan_N 0–7, and tiers 2, 3 and 4 add
        // 7 spawns each, so this branch is reached when fan_N is 29 and the shoot ends.
        if (fan_N > 28)
        {
            if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
            {
                CancelInvoke("fan_Spawn_4");
                // From this tier on, the delay before paper_destory drops from 6 s to 3 s
                // (scaled).
                Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 1000000)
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
                    Invoke("paper_destory", 1);
                }
                else
                {
                    randomY = -510;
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

                    Invoke("paper_destory", 1);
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
    /// Tier 5: the cap is fan_N 35 and the interval 0.2 s (scaled). Ranks from 1,000,000 to
    /// 9,999,999 end the shoot, and higher ranks go on to tier 6.
    /// </summary>
    public void fan_Spawn_5()
    {






        randomX = UnityEngine.Random.Range(-690f, 730f);

        if (fan_N > 35)
        {
            if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
            {
                CancelInvoke("fan_Spawn_5");
                Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 10000000)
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

                    Invoke("paper_destory", 1);
                }
                else
                {
                    randomY = -580;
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

                    Invoke("paper_destory", 1);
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
    /// Tier 6: the cap is fan_N 42 and the interval 0.1 s (scaled). Ranks from 10,000,000 to
    /// 99,999,999 end the shoot, and 100,000,000 and above go on to tier 7.
    /// </summary>
    public void fan_Spawn_6()
    {






        randomX = UnityEngine.Random.Range(-690f, 730f);

        if (fan_N > 42)
        {
            if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
            {
                CancelInvoke("fan_Spawn_6");
                Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
            }
            if (schedule_controll.test_tatal_rank >= 100000000)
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

                    Invoke("paper_destory", 1);
                }
                else
                {
                    randomY = -650;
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

                    Invoke("paper_destory", 1);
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
    /// Tier 7 is the last one and makes no rank check. Once fan_N passes 49, the shoot ends 3 s
    /// later (scaled).
    /// </summary>
    public void fan_Spawn_7()
    {






        randomX = UnityEngine.Random.Range(-690f, 730f);

        if (fan_N > 49)
        {
            CancelInvoke("fan_Spawn_7");
            Invoke("paper_destory", 3 - 3 * schedule_controll.speed_buff_f);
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

                    Invoke("paper_destory", 1);
                }
                else
                {
                    randomY = -700;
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

                    Invoke("paper_destory", 1);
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
    /// Ends the shoot and decides its result. It cancels every fan tier and fan_check, sets
    /// schedule_controll.paper_destory_int to 1, and gives every idol sprite the sche_idol_6
    /// animator. suc_fail_N 3 means failure, 2 success and 1 great success, each paired with the
    /// matching schedule_controll_2 money call. next_sche follows 7 s later (scaled).
    /// </summary>
    public void paper_destory()
    {
        CancelInvoke("fan_Spawn_1");
        CancelInvoke("fan_Spawn_2");
        CancelInvoke("fan_Spawn_3");
        CancelInvoke("fan_Spawn_4");
        CancelInvoke("fan_Spawn_5");
        CancelInvoke("fan_Spawn_6");
        CancelInvoke("fan_Spawn_7");
        CancelInvoke("fan_check");

        schedule_controll.paper_destory_int = 1;






        foreach (Transform tr in GameObject.Find("Idol_folder").transform)
        {
            // The controller is assigned to each child of both idol folders, so each of those
            // children is expected to carry an Animator.
            tr.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }

        foreach (Transform tr in GameObject.Find("Idol_folder_2").transform)
        {
            tr.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
        }






        // HP is checked first, so a solo idol or a group that has run out fails whatever the
        // passion. The solo/group split uses the same choice_N threshold of 20 as the fan tiers.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20 && schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)
        {


            sche_notifi_controll.suc_fail_N = 3;

            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();



            foreach (Transform tr in GameObject.Find("main_team").transform)
            {
                // On failure, every child of main_team switches to the sche_fan_3 animation.
                tr.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }

            Invoke("next_sche", 7 - 7 * schedule_controll.speed_buff_f);
        }



        else if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20 && schedule_controll.AllMemberHP <= 0)
        {


            sche_notifi_controll.suc_fail_N = 3;

            schedule_controll_2.fail_B();
            schedule_controll_2.earn_money_controll_fail();

            foreach (Transform tr in GameObject.Find("main_team").transform)
            {
                tr.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
            }





            Invoke("next_sche", 7 - 7 * schedule_controll.speed_buff_f);
        }


        else
        {
            // With HP left, sche_average_passion decides the outcome: 80 or more always succeeds,
            // 20 to 79 mostly fails, and below 20 always fails.
            if (schedule_controll.sche_average_passion >= 80)
            {
                // NNNN runs from 0 to 9. Values 3 to 9 (7 chances in 10) give a normal success,
                // and 0 to 2 (3 in 10) a great success.
                int NNNN = UnityEngine.Random.Range(0, 10);

                if (NNNN > 2)
                {
                    //-----NOMAL
                    sche_notifi_controll.suc_fail_N = 2;

                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                }


                else
                {

                    //------------------------------JOGONG

                    for (int i = 0; i < jogong.Length; i++)
                    {
                        jogong[i].SetActive(true);
                    }

                    sche_notifi_controll.suc_fail_N = 1;
                    schedule_controll_2.earn_money_controll_great_suc();


                    // jogong_go runs 3 s later (scaled), which is before next_sche at 7 s.
                    Invoke("jogong_go", 3 - 3 * schedule_controll.speed_buff_f);


                    foreach (Transform tr in GameObject.Find("main_team").transform)
                    {
                        // A great success switches main_team to sche_fan_1 instead of the failure
                        // animation.
                        tr.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
                    }

                    Invoke("next_sche", 7 - 7 * schedule_controll.speed_buff_f);
                    // The return is needed because next_sche is already scheduled. Falling through
                    // would reach the Invoke at the end of this else and schedule next_sche a
                    // second time.
                    return;

                }
            }

            if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20)
            {
                // In this band the odds flip: 7 draws in 10 fail and 3 in 10 succeed.
                int NNNN = UnityEngine.Random.Range(0, 10);

                if (NNNN > 2)
                {
                    sche_notifi_controll.suc_fail_N = 3;

                    schedule_controll_2.fail_B();
                    schedule_controll_2.earn_money_controll_fail();
                }

                else
                {
                    sche_notifi_controll.suc_fail_N = 2;


                    schedule_controll_2.success_B();
                    schedule_controll_2.earn_money_controll_suc();
                }
            }

            if (schedule_controll.sche_average_passion < 20)
            {
                sche_notifi_controll.suc_fail_N = 3;

                schedule_controll_2.fail_B();
                schedule_controll_2.earn_money_controll_fail();
            }
            // Every branch except the great success reaches this line. A normal success at 80 or
            // more also gets here, because the later passion checks cannot match it.
            Invoke("next_sche", 7 - 7 * schedule_controll.speed_buff_f);



        }




    }

    /// <summary>
    /// Picks the idol for the follow-up event and sets Event_controller.Shooting_event to 1. It
    /// then opens the next panel under Main_panel.
    /// </summary>
    public void next_sche()
    {


        if (schedule_controll_2.solo_check == 1)
        {

            // A solo shoot always uses this week's chosen idol for the event.
            Event.EventIdol_Number = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        else
        {

            // Integer Random.Range excludes the upper bound, so ss runs from 0 to NumofIdols - 1.
            // That is a valid index when IDolNumberslist holds NumofIdols entries.
            int ss = UnityEngine.Random.Range(0, NumofIdols);
            Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[ss]);
        }



        Event_controller.Shooting_event = 1;


        // The week is read again from PlayerPrefs so the panel choice below uses the stored value.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");


        // Week 5 shows the SCHE_RESULT panel, and any other week shows SCHE_NOTIFI. Both copy the
        // prefab's local position and scale after SetParent, because parenting keeps world values.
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
    /// Scheduled by the great-success branch of paper_destory, 3 s (scaled) after the jogong
    /// objects appear.
    /// </summary>
    public void jogong_go()
    {
        schedule_controll_2.big_hit_N_B_jogong();
    }
}
