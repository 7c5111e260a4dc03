/*
 * Runs one autograph session: Start reads the group size and the week, lays out the idols with a
 * paper in front of each, and starts two timed fan spawners. Ground fans come in up to seven
 * waves, fan_Spawn_1 to fan_Spawn_7, and a wave hands off to the next only while
 * schedule_controll.test_tatal_rank is high enough. fan_spwan_upstair sends a separate stream
 * along the upper row. fan_N and fan_N_up are the shared counters that end the waves. When the
 * waves run out or the watched HP reaches zero, the spawners invoke paper_destory, which cancels
 * the timers, picks the outcome and schedules next_sche; most delays are scaled by (1 -
 * schedule_controll.speed_buff_f).
 */
using UnityEngine;

/// <summary>
/// The spawners are scheduled and cancelled by method name through Invoke, InvokeRepeating and
/// CancelInvoke strings, so renaming any of these methods silently breaks every timer that refers
/// to it.
/// </summary>
public class pre_Autograph_session : MonoBehaviour {

		/// <summary>
		/// Idols on stage: 1 when schedule_controll_2.solo_check is 1, otherwise the saved group
		/// size. idol_spwan lays out as many as ten from it, and 0 spawns no idols at all.
		/// </summary>
		public int member_N ;

		/// <summary>
		/// Total fan_position calls across all ground waves, including the one call in five that
		/// spawns nothing. Wave k ends once this count exceeds 7k.
		/// </summary>
		public int fan_N ;

		/// <summary>
		/// Upper-row spawn count. fan_spwan_upstair stops at 3 per rank tier, from 3 for the lowest
		/// tier up to 21 for the highest.
		/// </summary>
		public int fan_N_up ;

		/// <summary>
		/// Horizontal position for the next ground fan. Every ground spawner draws a fresh value in
		/// [-900, 1000) before fan_position reads it.
		/// </summary>
		public float randomX;

		/// <summary>
		/// Vertical row for the next ground fan. Each wave writes its own fixed row before calling
		/// fan_position.
		/// </summary>
		public float randomY;

		public static int gift_sco;

		/// <summary>
		/// Read with the key "NumofIdols_" plus IdolGroup.NowGroup_N. PlayerPrefs.GetInt gives 0
		/// for a missing key, which leaves member_N at 0 outside solo mode.
		/// </summary>
		private int NumofIdols ;

        /// <summary>
        /// Scratch value parsed from the string entries of schedule_controll.IDolNumberslist with
        /// int.Parse, which throws on any entry that is not a whole number.
        /// </summary>
        private int IdolNumbers;

		/// <summary>
		/// The order matters here. member_N is set before it is added to sche_member_N and before
		/// idol_spwan runs 0.1 s later. The week is loaded before the spawners start, because every
		/// spawner indexes choice_N with what_week_int - 1.
		/// </summary>
		void Start() {
			
			NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
			GameObject.Find ("talk_box").GetComponent<talk_box_controll> ().start_2 ();
			schedule_controll.buff_check ();
			// GameObject.Find only returns active objects, so bodygaurd can be found and hidden
			// here only while it is still active. Once hidden, it can no longer be found by name.
			if (shop_controll.BUFF_HP == 0) {
				GameObject.Find ("bodygaurd").SetActive (false);
			}
			schedule_controll.now_sche_int = 4;
			if (schedule_controll_2.solo_check == 1) {
				member_N = 1;
			} else {
				member_N = NumofIdols;
			}

			// The count is added, not assigned, so sche_member_N keeps summing across sessions
			// until some other code resets it.
			sche_result_controll.sche_member_N += member_N;

			schedule_controll.what_week_int = PlayerPrefs.GetInt ("what_week_int");
			fan_Spwan_open ();
			fan_spwan_upstair_open ();
			Invoke ("idol_spwan", 0.1f);

			// The play counter is capped at 100: a stored 100 stays 100, any lower value goes up
			// by one, and the first play stores 1.
			int HowManyPlayAutograph = PlayerPrefs.GetInt ("HowManyPlayAutograph", 0);
			if (HowManyPlayAutograph < 100) {
				HowManyPlayAutograph++;
				PlayerPrefs.SetInt ("HowManyPlayAutograph", HowManyPlayAutograph);
			}
			// The HP bar is set up only in week 1, on the object named SCHEDULE(Clone).
			if (schedule_controll.what_week_int == 1) {
				GameObject.Find ("SCHEDULE(Clone)").GetComponent<schedule_controll> ().HPBarSetting ();
			}
		}

		/// <summary>
		/// Builds two rows. In the front row each idol sits in Idol_folder with a paper under it in
		/// table_folder. The eighth to tenth idols go into a back row in Idol_folder_2 and get no
		/// paper. Each idol instance is named "sche_idol_1/" plus its idol number, taken from
		/// IDolNumberslist, or from choice_N_Idol_N in solo mode.
		/// </summary>
		public void idol_spwan() {

			// Odd counts put both folders at x 0 and even counts shift them 80 to the right. The
			// bitwise | gives the same result as || on these bools. Counts of 8 or more pass
			// neither test, so the folders keep their scene positions.
			if (member_N == 1 | member_N == 3 | member_N == 5 | member_N == 7) {
				GameObject.Find ("Idol_folder").GetComponent<Transform> ().localPosition = new Vector3 (0, 201, 0);
				GameObject.Find ("table_folder").GetComponent<Transform> ().localPosition = new Vector3 (0, 0, 0);
			}

			if (member_N == 2 | member_N == 4 | member_N == 6) {
				GameObject.Find ("Idol_folder").GetComponent<Transform> ().localPosition = new Vector3 (80, 201, 0);
				GameObject.Find ("table_folder").GetComponent<Transform> ().localPosition = new Vector3 (80, 0, 0);
			}

			// The back row fills right to left at x 804, 608 and 412 on y 504, using list entries
			// 7, 8 and 9. Counts above 10 add no further idols anywhere.
			if (member_N >= 8) {


				// _child2 holds the loaded prefab and _child the new instance. SetParent keeps the
				// world transform, which changes localScale, so the prefab's own scale is copied
				// back afterwards. Both static fields are overwritten on every spawn.
				Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[7]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);
				Main_controll._child.transform.localPosition = new Vector3 (804f, 504f, 0f);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				if (member_N >= 9) {
					Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[8]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);
					Main_controll._child.transform.localPosition = new Vector3 (608f, 504f, 0f);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


					if (member_N >= 10) {
						Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[9]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);
						Main_controll._child.transform.localPosition = new Vector3 (412f, 504f, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					}
				}
			}

			// Front-row slots alternate sides outward from the centre: x -11, -226, 212, -435,
			// 414, -655, 624. Slot k reads IDolNumberslist[k-1] and appears only when every
			// earlier slot did, because the ifs are nested.
			if (member_N >= 1) {
				Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
				// A solo session names its single idol from choice_N_Idol_N for the current week,
				// not from IDolNumberslist.
				if (schedule_controll_2.solo_check == 1) {
					Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N [schedule_controll.what_week_int - 1];
				} else {
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[0]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				}
                Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);;
				Main_controll._child.transform.localPosition = new Vector3 (-11f, 129f, 0f);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				// Each paper takes its idol's x and the fixed y 52.941 inside table_folder. For
				// example, slot 2 puts an idol at (-226, 129) and a paper at (-226, 52.941).
				Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/paper");
				Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/paper"));
				Main_controll._child.transform.SetParent (GameObject.Find ("table_folder").transform);
				Main_controll._child.transform.localPosition = new Vector3 (-11f, 52.941f, 0f);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				if (member_N >= 2) {
					Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[1]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);;
					Main_controll._child.transform.localPosition = new Vector3 (-226f, 129f, 0f);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/paper");
					Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/paper"));
					Main_controll._child.transform.SetParent (GameObject.Find ("table_folder").transform);
					Main_controll._child.transform.localPosition = new Vector3 (-226f, 52.941f, 0f);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					if (member_N >= 3) {
						Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[2]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);;
						Main_controll._child.transform.localPosition = new Vector3 (212f, 129f, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/paper");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/paper"));
						Main_controll._child.transform.SetParent (GameObject.Find ("table_folder").transform);
						Main_controll._child.transform.localPosition = new Vector3 (212f, 52.941f, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						if (member_N >= 4) {
							Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                            IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[3]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);;
							Main_controll._child.transform.localPosition = new Vector3 (-435f, 129f, 0f);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

							Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/paper");
							Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/paper"));
							Main_controll._child.transform.SetParent (GameObject.Find ("table_folder").transform);
							Main_controll._child.transform.localPosition = new Vector3 (-435f, 52.941f, 0f);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

							if (member_N >= 5) {
								Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
								Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                                IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[4]);
                                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
								Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);;
								Main_controll._child.transform.localPosition = new Vector3 (414f, 129f, 0f);
								Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

								Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/paper");
								Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/paper"));
								Main_controll._child.transform.SetParent (GameObject.Find ("table_folder").transform);
								Main_controll._child.transform.localPosition = new Vector3 (414f, 52.941f, 0f);
								Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

								if (member_N >= 6) {
									Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
									Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                                    IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[5]);
                                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
									Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);;
									Main_controll._child.transform.localPosition = new Vector3 (-655f, 129f, 0f);
									Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

									Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/paper");
									Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/paper"));
									Main_controll._child.transform.SetParent (GameObject.Find ("table_folder").transform);
									Main_controll._child.transform.localPosition = new Vector3 (-655f, 52.941f, 0f);
									Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

									if (member_N >= 7) {
										Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_idol_1");
										Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
                                        IdolNumbers = int.Parse(schedule_controll.IDolNumberslist[6]);
                                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
										Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);;
										Main_controll._child.transform.localPosition = new Vector3 (624f, 129f, 0f);
										Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

										Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/paper");
										Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/paper"));
										Main_controll._child.transform.SetParent (GameObject.Find ("table_folder").transform);
										Main_controll._child.transform.localPosition = new Vector3 (624f, 52.941f, 0f);
										Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Random.Range(0, 5) gives 0 to 4, so one call in five spawns nothing. fan_N still rises
		/// on that call, so each wave keeps its length while the visible crowd is thinner.
		/// </summary>
		public void fan_position() {
			var i = Random.Range (0, 5);
			if (i == 0) {

			} else {
				// Below rank 500, x runs from 0 to 6. Values 0 and 1 (2 in 7) make sche_fan_1, and
				// 2 to 6 (5 in 7) make sche_fan_2.
				if (schedule_controll.test_tatal_rank < 500) {
					var x = Random.Range (0, 7);
					if (x == 0 || x == 1) {
						Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_fan_1");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_fan_1"));
						Main_controll._child.transform.SetParent (GameObject.Find ("Down_fan").transform);
						Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
					}

					if (x == 2 || x == 3 || x == 4 || x == 5 || x == 6) {
						Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_fan_2");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_fan_2"));
						Main_controll._child.transform.SetParent (GameObject.Find ("Down_fan").transform);
						Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
					}
				}

				// Ranks 500 to 9999 reverse the odds: 5 in 7 calls make sche_fan_1 and 2 in 7 make
				// sche_fan_2.
				if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000) {
					var x = Random.Range (0, 7);
					if (x == 0 | x == 1 | x == 2 | x == 3 | x== 4) {
						Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_fan_1");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_fan_1"));
						Main_controll._child.transform.SetParent (GameObject.Find ("Down_fan").transform);
						Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
					}

					if (x == 5 || x == 6) {
						Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_fan_2");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_fan_2"));
						Main_controll._child.transform.SetParent (GameObject.Find ("Down_fan").transform);
						Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
					}
				}

				// Rank 10000 and above always makes sche_fan_1.
				if (schedule_controll.test_tatal_rank >= 10000) {
					Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_fan_1");
					Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_fan_1"));
					Main_controll._child.transform.SetParent (GameObject.Find ("Down_fan").transform);
					Main_controll._child.transform.localPosition = new Vector3 (randomX, randomY, 0f);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
				}
			}

			// fan_N is counted outside the spawn branches, so it goes up by one on every call.
			fan_N += 1;
		}

		/// <summary>
		/// This is the only wave started with InvokeRepeating. For example, speed_buff_f 0.2 gives
		/// a first call at 0.8 s and then one every 0.4 s. Later waves reschedule themselves with
		/// Invoke.
		/// </summary>
		public void fan_Spwan_open() {
			InvokeRepeating ("fan_Spawn_1", 1f - (1f * schedule_controll.speed_buff_f), 0.5f - (0.5f * schedule_controll.speed_buff_f));
		}

		/// <summary>
		/// The limit is checked before spawning, so calls at fan_N 0 to 7 spawn and the call at 8
		/// ends the wave. Below rank 500 the session ends 12(1 - b) s later; otherwise wave 2
		/// starts. For example, rank 50,000 runs waves 1 to 3 (22 fan_position calls) and then
		/// ends.
		/// </summary>
		public void fan_Spawn_1() {
			randomX = Random.Range (-900f, 1000f);
			if (fan_N > 7) {
				if (schedule_controll.test_tatal_rank < 500) {
					CancelInvoke ("fan_Spawn_1");
					Invoke ("paper_destory", 12f - (12f * schedule_controll.speed_buff_f));
				}
				if (schedule_controll.test_tatal_rank >= 500) {
					CancelInvoke ("fan_Spawn_1");
					Invoke ("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));
				}
			} else {
				// The current week's choice_N value decides which HP ends the session early. Below
				// 20 the code watches AllMemberHP, and at 20 or more it watches Idol_HP[i_solo].
				// When that HP is zero or less, the spawners are cancelled and paper_destory runs
				// after a fixed, unscaled 1 s.
				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] < 20) {
					if (schedule_controll.AllMemberHP <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_Spawn_7");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						// Wave rows step down: -300, -370, -440, -510, -580, -650 and then -700
						// for the seventh wave.
						randomY = -300;
						fan_position ();
					}
				}

				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
					if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -300;
						fan_position ();
					}
				}
			}
		}

		/// <summary>
		/// Wave 2 spawns at fan_N 8 to 14, seven calls in all. Ranks 500 to 9999 end the session
		/// 9(1 - b) s later, and 10000 or more starts wave 3. Only the spawning path reschedules
		/// itself, so an ending branch simply stops the chain.
		/// </summary>
		public void fan_Spawn_2() {
			randomX = Random.Range (-900f, 1000f);
			if (fan_N > 14) {
				if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000) {
					CancelInvoke ("fan_Spawn_2");
					Invoke ("paper_destory", 9f - (9f * schedule_controll.speed_buff_f));
				}
				if (schedule_controll.test_tatal_rank >= 10000) {
					CancelInvoke ("fan_Spawn_2");
					Invoke ("fan_Spawn_3", 0.5f - (0.5f * schedule_controll.speed_buff_f));
				}
			} else {
				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] < 20) {
					if (schedule_controll.AllMemberHP <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_Spawn_7");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -370;
						fan_position ();
						// This is the self-rescheduling step, every 0.5(1 - b) s. Without it, wave
						// 2 would spawn one fan and stop.
						Invoke ("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));
					}
				}

				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
					if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -370;
						fan_position ();
						Invoke ("fan_Spawn_2", 0.5f - (0.5f * schedule_controll.speed_buff_f));
					}
				}
			}
		}

		/// <summary>
		/// Wave 3 ends after fan_N passes 21. Ranks 10000 to 99999 finish 6(1 - b) s later, and
		/// 100000 or more moves on to wave 4. Spawns repeat every 0.4(1 - b) s.
		/// </summary>
		public void fan_Spawn_3() {
			randomX = Random.Range (-900f, 1000f);
			if (fan_N > 21) {
				if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000) {
					CancelInvoke ("fan_Spawn_3");
					Invoke ("paper_destory", 6f - (6f * schedule_controll.speed_buff_f));
				}
				if (schedule_controll.test_tatal_rank >= 100000) {
					CancelInvoke ("fan_Spawn_3");
					Invoke ("fan_Spawn_4", 0.4f - (0.4f * schedule_controll.speed_buff_f));
				}
			} else {
				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] < 20) {
					if (schedule_controll.AllMemberHP <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_Spawn_7");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -440;
						fan_position ();
						Invoke ("fan_Spawn_3", 0.4f - (0.4f * schedule_controll.speed_buff_f));
					}
				}

				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
					if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -440;
						fan_position ();
						Invoke ("fan_Spawn_3", 0.4f - (0.4f * schedule_controll.speed_buff_f));
					}
				}
			}
		}

		/// <summary>
		/// Wave 4 ends after fan_N passes 28. Ranks 100000 to 999999 finish 3(1 - b) s later, and
		/// higher ranks start wave 5. Spawns repeat every 0.3(1 - b) s.
		/// </summary>
		public void fan_Spawn_4() {
			randomX = Random.Range (-900f, 1000f);
			if (fan_N > 28) {
				if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000) {
					CancelInvoke ("fan_Spawn_4");
					Invoke ("paper_destory", 3f - (3f * schedule_controll.speed_buff_f));
				}
				if (schedule_controll.test_tatal_rank >= 1000000) {
					CancelInvoke ("fan_Spawn_4");
					Invoke ("fan_Spawn_5", 0.3f - (0.3f * schedule_controll.speed_buff_f));
				}
			} else {
				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] < 20) {
					if (schedule_controll.AllMemberHP <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_Spawn_7");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -510;
						fan_position ();
						Invoke ("fan_Spawn_4", 0.3f - (0.3f * schedule_controll.speed_buff_f));
					}
				}

				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
					if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -510;
						fan_position ();
						Invoke ("fan_Spawn_4", 0.3f - (0.3f * schedule_controll.speed_buff_f));
					}
				}
			}
		}

		/// <summary>
		/// Wave 5 ends after fan_N passes 35. Ranks 1,000,000 to 9,999,999 finish after 3(1 - b) s,
		/// and higher ranks start wave 6. Spawns repeat every 0.2(1 - b) s.
		/// </summary>
		public void fan_Spawn_5() {
			randomX = Random.Range (-900f, 1000f);
			if (fan_N > 35) {
				if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000) {
					CancelInvoke ("fan_Spawn_5");
					Invoke ("paper_destory", 3f - (3f * schedule_controll.speed_buff_f));
				}
				if (schedule_controll.test_tatal_rank >= 10000000) {
					CancelInvoke ("fan_Spawn_5");
					Invoke ("fan_Spawn_6", 0.2f - (0.2f * schedule_controll.speed_buff_f));
				}
			} else {
				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] < 20) {
					if (schedule_controll.AllMemberHP <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_Spawn_7");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -580;
						fan_position ();
						Invoke ("fan_Spawn_5", 0.2f - (0.2f * schedule_controll.speed_buff_f));
					}
				}

				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
					if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -580;
						fan_position ();
						Invoke ("fan_Spawn_5", 0.2f - (0.2f * schedule_controll.speed_buff_f));
					}
				}
			}
		}

		/// <summary>
		/// Wave 6 ends after fan_N passes 42. Ranks from 10,000,000 up to but not including
		/// 100,000,000 finish after 3(1 - b) s, and higher ranks start the last wave.
		/// </summary>
		public void fan_Spawn_6() {
			randomX = Random.Range (-900f, 1000f);
			if (fan_N > 42) {
				if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000) {
					CancelInvoke ("fan_Spawn_6");
					Invoke ("paper_destory", 3f - (3f * schedule_controll.speed_buff_f));
				}
				if (schedule_controll.test_tatal_rank >= 100000000) {
					CancelInvoke ("fan_Spawn_6");
					Invoke ("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f));
				}
			} else {
				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] < 20) {
					if (schedule_controll.AllMemberHP <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_Spawn_7");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -650;
						fan_position ();
						// The normal path of wave 6 schedules itself again, so the fan_N > 42
						// check above decides whether wave 7 starts or the session ends.
						Invoke ("fan_Spawn_6", 0.1f - (0.1f * schedule_controll.speed_buff_f));
					}
				}

				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
					if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -650;
						fan_position ();
						Invoke ("fan_Spawn_6", 0.1f - (0.1f * schedule_controll.speed_buff_f));
					}
				}
			}
		}

		/// <summary>
		/// The final wave ends at any rank once fan_N passes 49, with paper_destory 3(1 - b) s
		/// later. This happens after 50 fan_position calls in total.
		/// </summary>
		public void fan_Spawn_7() {
			randomX = Random.Range (-900f, 1000f);
			if (fan_N > 49) {
				CancelInvoke ("fan_Spawn_7");
				Invoke ("paper_destory", 3f - (3f * schedule_controll.speed_buff_f));
			} else {
				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] < 20) {
					if (schedule_controll.AllMemberHP <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_Spawn_7");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -700;
						fan_position ();
						Invoke ("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f));
					}
				}

				if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
					if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) {
						CancelInvoke ("fan_Spawn_1");
						CancelInvoke ("fan_Spawn_2");
						CancelInvoke ("fan_Spawn_3");
						CancelInvoke ("fan_Spawn_4");
						CancelInvoke ("fan_Spawn_5");
						CancelInvoke ("fan_Spawn_6");
						CancelInvoke ("fan_spwan_upstair");
						Invoke ("paper_destory", 1f);
					} else {
						randomY = -700;
						fan_position ();
						Invoke ("fan_Spawn_7", 0.1f - (0.1f * schedule_controll.speed_buff_f) );
					}
				}
			}
		}

		/// <summary>
		/// The upper stream starts after 1(1 - b) s and repeats every 1.2(1 - b) s, on its own
		/// timer apart from the ground waves.
		/// </summary>
		public void fan_spwan_upstair_open() {
			InvokeRepeating ("fan_spwan_upstair",1f - (1f * schedule_controll.speed_buff_f), 1.2f - (1.2f * schedule_controll.speed_buff_f));
		}

		/// <summary>
		/// The counter is raised before the checks. The call that reaches the tier's limit cancels
		/// the repeat but still spawns its fan, so the lowest tier shows exactly 3 upper fans. The
		/// checks use ==, so a tier limit is only caught on the exact count.
		/// </summary>
		public void fan_spwan_upstair() {
			fan_N_up += 1;
			if (fan_N_up == 3 && schedule_controll.test_tatal_rank < 500) {
				CancelInvoke ("fan_spwan_upstair");
			} else {
				
			}
			if (fan_N_up == 6 && 500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000) {
				CancelInvoke ("fan_spwan_upstair");
			} else {
				
			}
			if (fan_N_up == 9 && 10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000) {
				CancelInvoke ("fan_spwan_upstair");
			} else {
				
			}
			if (fan_N_up == 12 && 100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000) {
				CancelInvoke ("fan_spwan_upstair");
			} else {
				
			}
			if (fan_N_up == 15 && 1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000) {
				CancelInvoke ("fan_spwan_upstair");
			} else {
				
			}
			if (fan_N_up == 18 && 10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000) {
				CancelInvoke ("fan_spwan_upstair");
			} else {
				
			}
			if (fan_N_up == 21 && 100000000 <= schedule_controll.test_tatal_rank) {
				CancelInvoke ("fan_spwan_upstair");
			} else {
				
			}

			// Every upper fan starts at (-1064, 60) under Up_fan.
			Main_controll._child2 = (GameObject)Resources.Load ("schedule/prefab/sche_fan_1_motion1");
			Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_fan_1_motion1"));
			Main_controll._child.transform.SetParent (GameObject.Find ("Up_fan").transform);
			Main_controll._child.transform.localPosition = new Vector3 (-1064f, 60f, 0f);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			// GameObject.Find returns a single object with this name. Only that one is tested, and
			// it is destroyed only if its local x is exactly 1129.
			if (GameObject.Find ("sche_fan_1_motion1(Clone)").transform.localPosition.x == 1129f) {
				Destroy (GameObject.Find ("sche_fan_1_motion1(Clone)"));
			}

		}

		/// <summary>
		/// This is the single end point for a session. It first cancels every timer by name, so no
		/// spawner can fire after the outcome is chosen. It then raises
		/// schedule_controll.paper_destory_int.
		/// </summary>
		public void paper_destory() {

			CancelInvoke ("fan_spwan_upstair");
			CancelInvoke ("fan_check");
			CancelInvoke ("fan_Spawn_1");
			CancelInvoke ("fan_Spawn_2");
			CancelInvoke ("fan_Spawn_3");
			CancelInvoke ("fan_Spawn_4");
			CancelInvoke ("fan_Spawn_5");
			CancelInvoke ("fan_Spawn_6");
			CancelInvoke ("fan_Spawn_7");
			schedule_controll.paper_destory_int = 1;
			// Every idol in both rows switches to the sche_idol_6 controller. A child without an
			// Animator would make GetComponent return null and this assignment throw.
			foreach (Transform child in GameObject.Find("Idol_folder").transform)
			{
				child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
			}
			foreach (Transform child in GameObject.Find("Idol_folder_2").transform)
			{
				child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_6");
			}
			// Destroy takes effect at the end of the frame, so destroying children while iterating
			// over the same transform is allowed.
			foreach (Transform child in GameObject.Find ("table").transform) {
				Destroy (child.gameObject);
			}
			foreach (Transform child in GameObject.Find ("Up_fan").transform) {
				Destroy (child.gameObject);
			}
			// The HP check is repeated here so that a session stopped by HP always fails and skips
			// the passion roll. The return stops the second next_sche Invoke at the end of the
			// method.
			if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] < 20) {
				if (schedule_controll.AllMemberHP <= 0) {
					sche_notifi_controll.suc_fail_N = 3;
					schedule_controll_2.fail_B ();
					schedule_controll_2.earn_money_controll_fail ();
					// Ground fans switch to sche_fan_3 on every failure path and to sche_fan_1 on
					// every success path.
					foreach (Transform child in GameObject.Find ("Down_fan").transform) {
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_fan_3");
					}
					Invoke ("next_sche", 7f - (7f * schedule_controll.speed_buff_f));
					return;
				}
			}

			if (schedule_controll.choice_N [schedule_controll.what_week_int - 1] >= 20) {
				if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0) {
					sche_notifi_controll.suc_fail_N = 3;
					schedule_controll_2.fail_B ();
					schedule_controll_2.earn_money_controll_fail ();
					foreach (Transform child in GameObject.Find ("Down_fan").transform) {
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_fan_3");
					}
					Invoke ("next_sche", 7f - (7f * schedule_controll.speed_buff_f));
					return;
				}
			}

			// Random.Range(0, 10) gives 0 to 9. With passion 80 or more, x above 2 (7 in 10) is a
			// plain success with code 2. x from 0 to 2 (3 in 10) is a big hit with code 1, paid
			// through earn_money_controll_great_suc.
			if (schedule_controll.sche_average_passion >= 80) {
				var x = Random.Range (0, 10);
				if (x > 2) {
					sche_notifi_controll.suc_fail_N = 2;
					schedule_controll_2.success_B ();
					schedule_controll_2.earn_money_controll_suc ();
					foreach (Transform child in GameObject.Find ("Down_fan").transform) {
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_fan_1");
					}
				} else {
					sche_notifi_controll.suc_fail_N = 1;
					schedule_controll_2.big_hit_N_B ();
					schedule_controll_2.earn_money_controll_great_suc ();
					foreach (Transform child in GameObject.Find ("Down_fan").transform) {
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_fan_1");
					}
				}
			}

			// With passion from 20 to 79, x above 2 (7 in 10) fails with code 3, and the other 3
			// in 10 succeed with code 2. The three passion bands do not overlap, so exactly one of
			// them runs.
			if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20) {
				var x = Random.Range (0, 10);
				if (x > 2) {
					sche_notifi_controll.suc_fail_N = 3;
					schedule_controll_2.fail_B ();
					schedule_controll_2.earn_money_controll_fail ();
					foreach (Transform child in GameObject.Find ("Down_fan").transform) {
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_fan_3");
					}
				} else {
					sche_notifi_controll.suc_fail_N = 2;

					schedule_controll_2.success_B ();
					schedule_controll_2.earn_money_controll_suc ();
					foreach (Transform child in GameObject.Find ("Down_fan").transform) {
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_fan_1");
					}
				}
			}

			// Passion below 20 succeeds 30% of the time and fails 70%, as the middle band does.
			if (schedule_controll.sche_average_passion < 20) {
				var x = Random.Range (0, 10);
				if (x <= 2) {
					sche_notifi_controll.suc_fail_N = 2;
					schedule_controll_2.success_B ();
					schedule_controll_2.earn_money_controll_suc ();
					foreach (Transform child in GameObject.Find ("Down_fan").transform) {
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_fan_1");
					}
				} else {
					sche_notifi_controll.suc_fail_N = 3;
					schedule_controll_2.fail_B ();
					schedule_controll_2.earn_money_controll_fail ();
					foreach (Transform child in GameObject.Find ("Down_fan").transform) {
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (null);
						child.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("schedule/Animation/sche_fan_3");
					}
				}
			}

			// The next panel opens 7(1 - b) s later, for example 3.5 s when speed_buff_f is 0.5,
			// which gives the fan animations time to play.
			Invoke ("next_sche", 7f - (7f * schedule_controll.speed_buff_f));
		}

		/// <summary>
		/// The week is read again from PlayerPrefs instead of using the static value. Week 5 opens
		/// SCHE_RESULT and any other week opens SCHE_NOTIFI, both under Main_panel, with the
		/// prefab's local position and scale copied back after SetParent.
		/// </summary>
		public void next_sche() {

			schedule_controll.what_week_int = PlayerPrefs.GetInt ("what_week_int");
			if (schedule_controll.what_week_int == 5) {
				Main_controll._child2 = (GameObject)Resources.Load ("Prefab/SCHE_RESULT");
				Main_controll._child = (GameObject)Instantiate (Resources.Load ("Prefab/SCHE_RESULT"));
				Main_controll._child.transform.SetParent (GameObject.Find ("Main_panel").transform);
				Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			} else {
				Main_controll._child2 = (GameObject)Resources.Load ("Prefab/SCHE_NOTIFI");
				Main_controll._child = (GameObject)Instantiate (Resources.Load ("Prefab/SCHE_NOTIFI"));
				Main_controll._child.transform.SetParent (GameObject.Find ("Main_panel").transform);
				Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			}
		}

}
