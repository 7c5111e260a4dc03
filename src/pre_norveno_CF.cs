/*
 * Runs one timed scene: it labels four items, places idol figures in two rows, shows a rotating
 * talk bubble, and spawns fans in up to seven stages. The stages share the fan_N counter and hand
 * off by timed Invoke calls. A stage passes control to the next one only when test_tatal_rank
 * reaches that stage's tier. Otherwise, or when HP runs out, it schedules paper_destory.
 * paper_destory stops the timers, picks a fail, success or great-success result from HP and
 * sche_average_passion, and reports it through static members of other classes. It then schedules
 * next_sche, which sets the event idol and opens a result or notification panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls only Start directly. Every other step runs through Invoke, InvokeRepeating and
/// CancelInvoke by method name as a string, so renaming a method breaks its timer without any
/// compile error.
/// </summary>
public class pre_norveno_CF : MonoBehaviour {

	/// <summary>
	/// Number of figures placed and added to sche_member_N. It is 1 in solo mode, otherwise
	/// NumofIdols. Values from 1 to 10 pick a layout, and 0 places nothing.
	/// </summary>
	public int member_N;
	/// <summary>
	/// Fan counter shared by every stage and never reset here, so the stage limits 7, 14, 21, 28,
	/// 35, 42 and 49 are cumulative totals, not counts per stage.
	/// </summary>
	public int fan_N;
	/// <summary>
	/// Set to a uniform value in [-690, 730] at the start of each spawn tick, before fan_position
	/// is called.
	/// </summary>
	public float randomX;
	/// <summary>
	/// Fixed per stage when a fan spawns: -300, -370, -440, -510, -580, -650, then -700 for stages
	/// one to seven.
	/// </summary>
	public float randomY;
	/// <summary>
	/// Hidden in Start and all shown together only on a great success in paper_destory.
	/// </summary>
	public GameObject[] jogong;
	/// <summary>
	/// Group size read from PlayerPrefs. next_sche also uses it as the exclusive upper bound when
	/// it picks a random member index.
	/// </summary>
	int NumofIdols;
	/// <summary>
	/// Needs at least four entries, because norveno_talk activates indices 0 to 3 directly.
	/// </summary>
	public GameObject[] img_talk;
	/// <summary>
	/// Needs at least four labels, because Start writes indices 0 to 3.
	/// </summary>
	public Text[] norveno_text;

	/// <summary>
	/// Tick counter for norveno_talk. It starts at 0 and only increases, so the bubble cycle plays
	/// once.
	/// </summary>
	private int norveno;
    /// <summary>
    /// Scratch value for the idol id parsed for the figure currently being named.
    /// </summary>
    int IdolNumbers;

	/// <summary>
	/// Called once a second from Start. It hides every bubble, then shows the one for the current
	/// tick: ticks 1-3 show bubble 0, 4-6 bubble 1, 7-9 bubble 2 and 10-12 bubble 3, and ticks
	/// 13-24 repeat that cycle. From tick 25 on no condition matches, so every bubble stays hidden
	/// until paper_destory cancels the repeat.
	/// </summary>
	public void norveno_talk()
	{
		// The counter goes up before the checks, so the first call at time 0 is tick 1 and shows
		// bubble 0 at once.
		norveno++;

		for (int i=0; i<img_talk.Length; i++)
		{
			img_talk [i].SetActive (false);
		}

		// Worked case: tick 14 matches this condition and shows img_talk[0], while tick 17 falls
		// to the next block and shows img_talk[1].
		if (norveno == 1 || norveno == 2 || norveno == 3 || norveno == 13 || norveno == 14 || norveno == 15)
		{
			img_talk [0].SetActive (true);
		}
		if (norveno == 4 || norveno == 5 || norveno == 6 || norveno == 16 || norveno == 17 || norveno == 18)
		{
			img_talk [1].SetActive (true);
		}
		if (norveno == 7 || norveno == 8 || norveno == 9 || norveno == 19 || norveno == 20 || norveno == 21)
		{
			img_talk [2].SetActive (true);
		}
		if (norveno == 10 || norveno == 11 || norveno == 12 || norveno == 22 || norveno == 23 || norveno == 24)
		{
			img_talk [3].SetActive (true);
		}
	}

	/// <summary>
	/// The order matters: the language and text setup, then the talk timer, group size, buffs,
	/// figure count, week, fan chain, and finally figure spawning 0.1 s later.
	/// </summary>
	void Start () 
	{

		// The language code goes into a shared static. Only the value "1" takes the branch with
		// the four fixed labels, and any other value takes the else branch.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2();
		if (setting_controll.lang_int == "1") {

			norveno_text [0].text = string.Format("버섯곤드레비빔밥", new object[0]);
			norveno_text [1].text = string.Format("낙지콩나물비빔밥", new object[0]);
			norveno_text [2].text = string.Format("버터장조림비빔밥", new object[0]);
			norveno_text [3].text = string.Format("스팸마요덮밥", new object[0]);

		} else {

			norveno_text [0].text = string.Format("", new object[0]);
			norveno_text [1].text = string.Format("", new object[0]);
			norveno_text [2].text = string.Format("", new object[0]);
			norveno_text [3].text = string.Format("", new object[0]);
		}

		// Starts the bubble cycle at once and repeats it every second. paper_destory cancels it.
		InvokeRepeating("norveno_talk", 0.0f, 1f);
		// The key is built from the current group number. PlayerPrefs.GetInt gives 0 for a missing
		// key, and that leaves member_N at 0 outside solo mode.
		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);

		GameObject.Find ("talk_box").GetComponent<talk_box_controll>().start_2();


		schedule_controll.buff_check ();

		// GameObject.Find returns only active objects, so this line needs bodygaurd to be active
		// when BUFF_HP is 0.
		if (shop_controll.BUFF_HP == 0) 
		{
			GameObject.Find ("bodygaurd").SetActive (false);
		}

		// Every jogong object starts hidden; paper_destory shows them only on the great-success
		// roll.
		for (int i=0; i<jogong.Length; i++)
		{
			jogong [i].SetActive (false);
		}
			
		// Solo mode always shows exactly one figure, whatever the group size.
		if (schedule_controll_2.solo_check == 1) 
		{
			member_N = 1;
		} else 
		{
			member_N = NumofIdols;
		}

		//팬사인회 관련 대사 멤버숫자 만큼 더해짐
		sche_result_controll.sche_member_N = sche_result_controll.sche_member_N + member_N;

		// Reloads the week from PlayerPrefs. The spawn checks use it as a 1-based index
		// (what_week_int-1), so it must be at least 1 before the first fan tick.
		schedule_controll.what_week_int = PlayerPrefs.GetInt ("what_week_int");

		// The fan chain starts before the figures are placed. Its first tick comes after
		// 1*(1-speed_buff_f) seconds.
		fan_Spwan_open ();
		// Figures are placed 0.1 s later, after the rest of Start has set member_N.
		Invoke ("idol_spwan", 0.1f);

		// The HP bar is set up only in week 1. This needs a SCHEDULE(Clone) object to be active.
		if (schedule_controll.what_week_int == 1) 
		{
			GameObject.Find ("SCHEDULE(Clone)").GetComponent<schedule_controll> ().HPBarSetting ();
		}
	}

	/// <summary>
	/// Moves the two row containers to suit the count, then instantiates one prefab per member. The
	/// back row (Idol_folder_2, y -236) holds members 6-10 from list indices 5-9. The front row
	/// (Idol_folder, y -382) holds members 1-5 from indices 0-4. Slots alternate outward from the
	/// centre. Each nested if adds one slot, so member_N 4 fills front slots 1-4 only.
	/// </summary>
	public void idol_spwan()
	{

		//캐릭터 배치
		if (member_N == 1 || member_N == 3 || member_N == 5) 
		{
			// Odd counts up to 5 keep the front row at x 0 so the centre slot stays centred, and 2
			// or 4 shift it right by 106. Counts outside 1-10 leave both containers where they
			// are.
			GameObject.Find ("Idol_folder").GetComponent<Transform> ().localPosition = new Vector3 (0, 440, 0);
		}
		if (member_N == 2 || member_N == 4) 
		{
			GameObject.Find ("Idol_folder").GetComponent<Transform> ().localPosition = new Vector3 (106, 440, 0);
		}
		// Seven or nine members shift only the back row by 106; six, eight or ten keep both rows
		// at x 0.
		if (member_N == 7 || member_N == 9) 
		{
			GameObject.Find ("Idol_folder_2").GetComponent<Transform> ().localPosition = new Vector3 (106, 440, 0);
			GameObject.Find ("Idol_folder").GetComponent<Transform> ().localPosition = new Vector3 (0, 440, 0);
		}
		if (member_N == 6 || member_N == 8 || member_N == 10) 
		{
			GameObject.Find ("Idol_folder_2").GetComponent<Transform> ().localPosition = new Vector3 (0, 440, 0);
			GameObject.Find ("Idol_folder").GetComponent<Transform> ().localPosition = new Vector3 (0, 440, 0);
		}

		//6인 이상
		if (member_N >= 6) 
		{
			// 오브젝트 불러오기
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
			// The prefab is loaded once into _child2, used only to copy its scale, and once more
			// to instantiate. Both are statics on Main_controll, overwritten for each figure.
			Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));

			//이름 지정 및 폴더 정리
			IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [5]);
			// The name carries the idol id after the slash; for example, id 12 gives
			// "sche_idol_1/12".
			Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
			Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

			//포지션 설정
			Main_controll._child.transform.localPosition = new Vector3 (-1, -236, 0);

			//스케일
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			//7인 이상
			if (member_N >= 7) 
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
				IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [6]);
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

				Main_controll._child.transform.localPosition = new Vector3 (-200, -236, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				//8인 이상
				if (member_N >= 8) 
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
					IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [7]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

					Main_controll._child.transform.localPosition = new Vector3 (180, -236, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					//9인 이상
					if (member_N >= 9) 
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
						IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [8]);
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

						Main_controll._child.transform.localPosition = new Vector3 (-400, -236, 0);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						//10인 이상
						if (member_N >= 10)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
							IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [9]);
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder_2").transform);

							Main_controll._child.transform.localPosition = new Vector3 (386, -236, 0);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						}

					}
				}
			}
		}
		//1인 이상
		if (member_N >= 1) 
		{
			// The front centre slot is always filled when member_N is at least 1.
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
			Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));

			//1인 스페셜일경우 개인스케줄 고른 캐릭터가 나옴
			if (schedule_controll_2.solo_check == 1) 
			{
				// In solo mode the figure is named after the idol chosen for this week, not the
				// first list entry. Since member_N is then 1, no other slot is added.
				Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int-1];
			}
			//멤버수에 따른 1인 이상
			else 
			{
				//이름 지정 및 폴더 정리
				IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [0]);
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
			}
			Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);
			// The front row's slot x positions, in order, are -7, -201, 188, -394 and 382. The
			// back row uses -1, -200, 180, -400 and 386.
			Main_controll._child.transform.localPosition = new Vector3 (-7, -382, 0);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

			//2인 이상
			if (member_N >= 2) 
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
				IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [1]);	
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);
				Main_controll._child.transform.localPosition = new Vector3 (-201, -382, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

				//3인 이상
				if (member_N >= 3) 
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
					IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [2]);
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
			 		Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);

					Main_controll._child.transform.localPosition = new Vector3 (188, -382, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

					//4인 이상
					if (member_N >= 4) 
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
						IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [3]);
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);

						Main_controll._child.transform.localPosition = new Vector3 (-394, -382, 0);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

						//5인
						if (member_N >= 5) 
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)Instantiate (Resources.Load ("schedule/prefab/sche_idol_1"));
							IdolNumbers = int.Parse (schedule_controll.IDolNumberslist [4]);
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent (GameObject.Find ("Idol_folder").transform);

							Main_controll._child.transform.localPosition = new Vector3 (382, -382, 0);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						}

					}
				}

			}

		}
	}

    /// <summary>
    /// Each spawn tick that is not ending or failing calls this exactly once, so fan_N counts the
    /// fans spawned so far.
    /// </summary>
    public void fan_position()
	{
		int random_int = UnityEngine.Random.Range (0, 5);
		fan_N++;
	}

	/// <summary>
	/// Delays scale by (1-speed_buff_f). For example, a buff of 0.2 gives a first tick at 0.8 s and
	/// then one every 0.4 s.
	/// </summary>
	public void fan_Spwan_open()
	{

		InvokeRepeating ("fan_Spawn_1", 1f-1f*schedule_controll.speed_buff_f, 0.5f - 0.5f*schedule_controll.speed_buff_f);
	}

	/// <summary>
	/// Stage one repeats through InvokeRepeating and does not reschedule itself, unlike stages two
	/// to seven. Starting from 0, fan_N goes 0→1 up to 7→8, so eight fans spawn before the ninth
	/// tick sees fan_N &gt; 7.
	/// </summary>
	public void fan_Spawn_1()
	{
		randomX = UnityEngine.Random.Range (-690f, 730f);
		// Once the stage limit is passed, the rank tier decides whether the scene ends or moves on
		// to the next stage.
		if (fan_N > 7) {

			// A rank under 500 ends after stage one, with paper_destory after 6*(1-speed_buff_f)
			// seconds.
			if (schedule_controll.test_tatal_rank < 500) {
				CancelInvoke ("fan_Spawn_1");
				Invoke ("paper_destory", 6f - 6f * schedule_controll.speed_buff_f);
			}
			// A rank of 500 or more stops the repeat and starts stage two, which then reschedules
			// itself.
			if (schedule_controll.test_tatal_rank >= 500) {
				CancelInvoke ("fan_Spawn_1");
				Invoke ("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
			}

		} else {

			// The week's choice_N picks which HP is checked. Under 20 it is the group total
			// AllMemberHP, and 20 or more uses Idol_HP[i_solo]. The two conditions cover every
			// value, so exactly one block runs.
			if (schedule_controll.choice_N[schedule_controll.what_week_int-1] < 20) {
				

				if (schedule_controll.AllMemberHP <= 0) 
				{
					// All seven stage timers are cancelled, so this works from any stage. The
					// result follows after a fixed 1 s, not scaled by the buff.
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");

					Invoke ("paper_destory", 1f);
				} else {
					randomY = -300;
					fan_position ();
				}
			}
			if (schedule_controll.choice_N[schedule_controll.what_week_int-1] >= 20) {

				if (schedule_controll.Idol_HP [schedule_controll.i_solo] <= 0) {
					
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");
					Invoke ("paper_destory", 1f);
				} else {
					randomY = -300;
					fan_position ();
				}
			}
		}
	}

	/// <summary>
	/// Stage two reschedules itself every 0.5*(1-speed_buff_f) s while fan_N is at most 14. That
	/// gives seven fans (fan_N 8 to 15) on top of stage one. A rank of 500-9999 ends here; 10000 or
	/// more moves on.
	/// </summary>
	public void fan_Spawn_2()
	{
		randomX = UnityEngine.Random.Range (-690f, 730f);
		if (fan_N > 14) {
			// Both bounds are checked, so a rank under 500 at this point matches neither block and
			// the chain stops with no result scheduled.
			if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000) {
				CancelInvoke ("fan_Spawn_2");
				Invoke ("paper_destory", 6f - 6f*schedule_controll.speed_buff_f);
			}
			if (schedule_controll.test_tatal_rank >= 10000) {
				CancelInvoke ("fan_Spawn_2");
				Invoke ("fan_Spawn_3", 0.5f - 0.5f*schedule_controll.speed_buff_f);
			}

		} else {

			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] < 20) {
				if (schedule_controll.AllMemberHP <= 0) 
				{
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");

					Invoke ("paper_destory", 1f);
				} else {
					randomY = -370;
					fan_position ();
					Invoke ("fan_Spawn_2", 0.5f - 0.5f*schedule_controll.speed_buff_f);
				}

			}
			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] >= 20) 
			{
				if (schedule_controll.Idol_HP [schedule_controll.i_solo] <= 0) {
					
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");
					Invoke ("paper_destory", 1f);
				} else {
					randomY = -370;
					fan_position ();
					Invoke ("fan_Spawn_2", 0.5f - 0.5f * schedule_controll.speed_buff_f);
				}
			}
		}
	}

	/// <summary>
	/// Stage three ticks every 0.4*(1-speed_buff_f) s up to fan_N 21. A rank of 10000-99999 ends
	/// here, and 100000 or more hands off to stage four.
	/// </summary>
	public void fan_Spawn_3()
	{
		randomX = UnityEngine.Random.Range (-690f, 730f);
		if (fan_N > 21) {
			if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000) {
				CancelInvoke ("fan_Spawn_3");
				Invoke ("paper_destory", 6f - 6f*schedule_controll.speed_buff_f);
			}
			if (schedule_controll.test_tatal_rank >= 100000) {
				CancelInvoke ("fan_Spawn_3");
				Invoke ("fan_Spawn_4", 0.4f - 0.4f*schedule_controll.speed_buff_f);
			}

		} else {

			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] < 20) {
				if (schedule_controll.AllMemberHP <= 0) 
				{
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");

					Invoke ("paper_destory", 1f);
				} else {
					randomY = -440;
					fan_position ();
					Invoke ("fan_Spawn_3", 0.4f - 0.4f*schedule_controll.speed_buff_f);
				}

			}
			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] >= 20) {
				if (schedule_controll.Idol_HP [schedule_controll.i_solo] <= 0) {
					
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");
					Invoke ("paper_destory", 1f);
				} else {
					randomY = -440;
					fan_position ();
					Invoke ("fan_Spawn_3", 0.4f - 0.4f * schedule_controll.speed_buff_f);
				}
			}
		}
	}

	/// <summary>
	/// Stage four ticks every 0.3*(1-speed_buff_f) s up to fan_N 28. From here on an ending waits 3
	/// s instead of 6 (scaled by the buff). A rank of 100000-999999 ends here.
	/// </summary>
	public void fan_Spawn_4()
	{
		randomX = UnityEngine.Random.Range (-690f, 730f);
		if (fan_N > 28) {
			if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000) {
				CancelInvoke ("fan_Spawn_4");
				Invoke ("paper_destory", 3f - 3f*schedule_controll.speed_buff_f);
			}
			if (schedule_controll.test_tatal_rank >= 1000000) {
				CancelInvoke ("fan_Spawn_4");
				Invoke ("fan_Spawn_5", 0.31f - 0.3f*schedule_controll.speed_buff_f);
			}

		} else {

			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] < 20) {
				if (schedule_controll.AllMemberHP <= 0) 
				{
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");

					Invoke ("paper_destory", 1f);
				} else {
					randomY = -510;
					fan_position ();
					Invoke ("fan_Spawn_4", 0.3f - 0.3f*schedule_controll.speed_buff_f);
				}

			}
			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] >= 20) {
				if (schedule_controll.Idol_HP [schedule_controll.i_solo] <= 0) {
					
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");
					Invoke ("paper_destory", 1f);
				} else {
					randomY = -510;
					fan_position ();
					Invoke ("fan_Spawn_4", 0.3f - 0.3f*schedule_controll.speed_buff_f);
				}
			}
		}
	}

	/// <summary>
	/// Stage five ticks every 0.2*(1-speed_buff_f) s up to fan_N 35. A rank of 1000000-9999999 ends
	/// here, and higher ranks go on to stage six.
	/// </summary>
	public void fan_Spawn_5()
	{
		randomX = UnityEngine.Random.Range (-690f, 730f);
		if (fan_N > 35) {
			if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000) {
				CancelInvoke ("fan_Spawn_5");
				Invoke ("paper_destory", 3f - 3f*schedule_controll.speed_buff_f);
			}
			if (schedule_controll.test_tatal_rank >= 10000000) {
				CancelInvoke ("fan_Spawn_5");
				Invoke ("fan_Spawn_6", 0.2f - 0.2f*schedule_controll.speed_buff_f);
			}

		} else {

			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] < 20) {
				
				if (schedule_controll.AllMemberHP <= 0) 
				{
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");

					Invoke ("paper_destory", 1f);
				} else {
					randomY = -580;
					fan_position ();
					Invoke ("fan_Spawn_5", 0.2f - 0.2f*schedule_controll.speed_buff_f);
				}

			}
			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] >= 20) {
				if (schedule_controll.Idol_HP [schedule_controll.i_solo] <= 0) {
					
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");
					Invoke ("paper_destory", 1f);
				} else {
					randomY = -580;
					fan_position ();
					Invoke ("fan_Spawn_5", 0.2f - 0.2f*schedule_controll.speed_buff_f);
				}
			}
		}
	}

	/// <summary>
	/// Stage six ticks every 0.1*(1-speed_buff_f) s up to fan_N 42. A rank of 10000000-99999999
	/// ends here, and 100000000 or more goes on to stage seven.
	/// </summary>
	public void fan_Spawn_6()
	{
		randomX = UnityEngine.Random.Range (-690f, 730f);
		if (fan_N > 42) {
			if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000) {
				CancelInvoke ("fan_Spawn_6");
				Invoke ("paper_destory", 3f - 3f*schedule_controll.speed_buff_f);
			}
			if (schedule_controll.test_tatal_rank >= 100000000) {
				CancelInvoke ("fan_Spawn_6");
				Invoke ("fan_Spawn_7", 0.1f - 0.1f*schedule_controll.speed_buff_f);
			}

		} else {

			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] < 20) {
				

				if (schedule_controll.AllMemberHP <= 0) 
				{
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");

					Invoke ("paper_destory", 1f);
				} else {
					randomY = -650;
					fan_position ();
					Invoke ("fan_Spawn_6", 0.1f - 0.1f*schedule_controll.speed_buff_f);
				}
			}
			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] >= 20) {
				if (schedule_controll.Idol_HP [schedule_controll.i_solo] <= 0) {
					
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");
					Invoke ("paper_destory", 1f);
				} else {
					randomY = -650;
					fan_position ();
					Invoke ("fan_Spawn_6", 0.1f - 0.1f*schedule_controll.speed_buff_f);
				}
			}
		}
	}

	/// <summary>
	/// Stage seven is the last one and checks no rank. A full chain spawns 8 + 6*7 = 50 fans before
	/// fan_N &gt; 49 ends it.
	/// </summary>
	public void fan_Spawn_7()
	{
		randomX = UnityEngine.Random.Range (-690f, 730f);
		if (fan_N > 49) {
				CancelInvoke ("fan_Spawn_7");
				Invoke ("paper_destory", 3f - 3f*schedule_controll.speed_buff_f);
		} else {

			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] < 20) {

				if (schedule_controll.AllMemberHP <= 0) 
				{
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");

					Invoke ("paper_destory", 1f);
				} else {
					randomY = -700;
					fan_position ();
					Invoke ("fan_Spawn_7", 0.1f - 0.1f*schedule_controll.speed_buff_f);
				}

			}
			if (schedule_controll.choice_N [schedule_controll.what_week_int-1] >= 20) {
				if (schedule_controll.Idol_HP [schedule_controll.i_solo] <= 0) {
					
					CancelInvoke ("fan_Spawn_1");
					CancelInvoke ("fan_Spawn_2");
					CancelInvoke ("fan_Spawn_3");
					CancelInvoke ("fan_Spawn_4");
					CancelInvoke ("fan_Spawn_5");
					CancelInvoke ("fan_Spawn_6");
					CancelInvoke ("fan_Spawn_7");
					Invoke ("paper_destory", 1f);
				} else {
					randomY = -700;
					fan_position ();
					Invoke ("fan_Spawn_7", 0.1f - 0.1f * schedule_controll.speed_buff_f);
				}
			}
		}
	}


	/// <summary>
	/// Stops the bubble timer and hides every bubble, then sets the result. HP failure is checked
	/// first and returns early. Otherwise the passion bands ≥80, 20-79 and &lt;20 are checked in
	/// turn, and only one of them matches. Great success returns early after scheduling next_sche
	/// itself. Every other path schedules next_sche once at the end.
	/// </summary>
	public void paper_destory()
	{
		CancelInvoke ("norveno_talk");
		for (int i=0; i<img_talk.Length; i++)
		{
			img_talk [i].SetActive (false);
		}
		CancelInvoke ("fan_check");

		// A shared flag that the scene's result step has started, readable from schedule_controll.
		schedule_controll.paper_destory_int = 1;

		// Every placed figure in both rows gets the same animator controller, whatever the
		// outcome.
		foreach (Transform Idol_teacher in GameObject.Find("Idol_folder").transform)
		{
			Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_idol_6")as RuntimeAnimatorController;
		}
		foreach (Transform Idol_teacher in GameObject.Find("Idol_folder_2").transform)
		{
			Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load("schedule/Animation/sche_idol_6")as RuntimeAnimatorController;
		}

		//체력 소진으로 실패한 경우
		if (schedule_controll.choice_N[schedule_controll.what_week_int-1] >= 20 && schedule_controll.Idol_HP [schedule_controll.i_solo] <= 0) 
		{
			// HP failure forces result code 3 and skips the passion roll entirely. The return
			// below keeps the final next_sche from being scheduled a second time.
			sche_notifi_controll.suc_fail_N = 3;
			schedule_controll_2.fail_B ();
			schedule_controll_2.earn_money_controll_fail ();
			foreach (Transform Idol_teacher in GameObject.Find ("main_team").transform)
			{
				Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;
			}

			// For example, a buff of 0.5 moves to the next step after 3.5 s instead of 7 s.
			Invoke ("next_sche", 7f - 7f*schedule_controll.speed_buff_f);


			//실패일경우 다음날로 진행
			return;
		}
			
		//체력 소진으로 실패한 경우
		if (schedule_controll.choice_N[schedule_controll.what_week_int-1] < 20 && schedule_controll.AllMemberHP <= 0) 
		{
			// The same failure path as above, for a choice_N under 20, where the group total
			// AllMemberHP is checked.
			sche_notifi_controll.suc_fail_N = 3;
			schedule_controll_2.fail_B ();
			schedule_controll_2.earn_money_controll_fail ();
			foreach (Transform Idol_teacher in GameObject.Find ("main_team").transform)
			{
				Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;
			}

			Invoke ("next_sche", 7f - 7f*schedule_controll.speed_buff_f);
			//실패일경우 다음날로 진행
			return;
		}

		if (schedule_controll.sche_average_passion >= 80) 
		{
			// Random.Range on ints excludes the max, so this gives 0-9. The values 3-9 pass the >
			// 2 test, which is seven in ten.
			int randomPercent_N = UnityEngine.Random.Range (0, 10);
			//70% 성공
			if (randomPercent_N > 2) 
			{
				sche_notifi_controll.suc_fail_N = 2;
				schedule_controll_2.success_B ();
				schedule_controll_2.earn_money_controll_suc();
				foreach (Transform Idol_teacher in GameObject.Find ("main_team").transform)
				{
					Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
				}	

			}
			//30% 초대박 성공
			else 
			{
				// A great success reveals every jogong object and calls
				// earn_money_controll_great_suc, with no success_B call on this path.
				for (int i=0; i<jogong.Length; i++) {
					jogong [i].SetActive (true);
				}

				sche_notifi_controll.suc_fail_N = 1;
				schedule_controll_2.earn_money_controll_great_suc();
				// The jogong notice appears 3*(1-speed_buff_f) s later, before next_sche fires at
				// 7*(1-speed_buff_f) s.
				Invoke ("jogong_go", 3f - 3f*schedule_controll.speed_buff_f);

				foreach (Transform Idol_teacher in GameObject.Find ("main_team").transform)
				{
					Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
				}

				Invoke ("next_sche", 7f - 7f*schedule_controll.speed_buff_f);
				// Returns so that the shared next_sche call at the end is not scheduled twice.
				return;
			}

		}

		if (schedule_controll.sche_average_passion < 80 && schedule_controll.sche_average_passion >= 20) 
		{
			// Same roll as above, but here the 70% branch is the failure and the 30% branch is a
			// plain success.
			int randomPercent_N = UnityEngine.Random.Range (0, 10);
			//70% 실패
			if (randomPercent_N > 2) 
			{
				sche_notifi_controll.suc_fail_N = 3;
				schedule_controll_2.fail_B ();
				schedule_controll_2.earn_money_controll_fail ();
				foreach (Transform Idol_teacher in GameObject.Find ("main_team").transform)
				{
					Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;
				}
			} 
			//30% 성공
			else
			{
				sche_notifi_controll.suc_fail_N = 2;
				schedule_controll_2.success_B ();
				schedule_controll_2.earn_money_controll_suc();
				foreach (Transform Idol_teacher in GameObject.Find ("main_team").transform)
				{
					Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
				}
			}
		}
		//열정수치 20미만일 경우, 실패

		if (schedule_controll.sche_average_passion < 20) 
		{
			// Low passion always fails, with no roll.
			sche_notifi_controll.suc_fail_N = 3;
			schedule_controll_2.fail_B ();
			schedule_controll_2.earn_money_controll_fail ();
			foreach (Transform Idol_teacher in GameObject.Find ("main_team").transform)
			{
				Idol_teacher.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load ("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;
			}
		}
		//다음날로 진행
		Invoke ("next_sche", 7f - 7f*schedule_controll.speed_buff_f);
	}
		
	/// <summary>
	/// Sets the event idol and raises Shooting_event, then opens the next panel under Main_panel
	/// using the prefab's own position and scale.
	/// </summary>
	public void next_sche()
	{
		if (schedule_controll_2.solo_check == 1) 
		{
			// In solo mode the event idol is the one chosen for this week.
			Event.EventIdol_Number = schedule_controll.choice_N_Idol_N [schedule_controll.what_week_int - 1];
		} 
		else 
		{
			// The int overload of Random.Range excludes the max, so a group of 4 picks an index
			// from 0 to 3. Each index needs a numeric entry in IDolNumberslist.
			int idol_num = UnityEngine.Random.Range (0, NumofIdols);
			Event.EventIdol_Number = int.Parse (schedule_controll.IDolNumberslist [idol_num]);
		}

		Event_controller.Shooting_event = 1;
		// Reloads the week from PlayerPrefs so that the panel choice below uses the saved value.
		schedule_controll.what_week_int = PlayerPrefs.GetInt ("what_week_int");

		// Week 5 opens the SCHE_RESULT panel; every other week opens SCHE_NOTIFI.
		if (schedule_controll.what_week_int == 5)
		{
			// 오브젝트 불러오기
			Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
			Main_controll._child = (GameObject)Instantiate (Resources.Load ("Prefab/SCHE_RESULT"));

			//위치지정 및 폴더 정리
			Main_controll._child.transform.SetParent (GameObject.Find ("Main_panel").transform);
			Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

			//스케일
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		}
		else
		{
			// 오브젝트 불러오기
			Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
			Main_controll._child = (GameObject)Instantiate (Resources.Load ("Prefab/SCHE_NOTIFI"));

			//위치지정 및 폴더 정리
			Main_controll._child.transform.SetParent (GameObject.Find ("Main_panel").transform);
			Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;

			//스케일
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		}
		
	}

	/// <summary>
	/// Runs 3*(1-speed_buff_f) s after a great success, while the jogong objects are showing.
	/// </summary>
	public void jogong_go()
	{
		schedule_controll_2.big_hit_N_B_jogong ();//조공하면 뜨는 알림판
	}
}
