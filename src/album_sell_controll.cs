/*
 * Runs an album's sales cycle in a Unity scene in three phases held in album_set: a 60-tick
 * pre-order countdown (0 or 1), a 600-tick selling period split into four 150-tick quarters (2),
 * and a finished state (3). The timers are chains of string-named Invoke calls that reschedule
 * themselves every 0.5 s or 1 s. Each tick adds random, tier-scaled amounts to static counters for
 * record sales, music sales and video views, and change_lang redraws the clock, fill bars,
 * rankings and profit. Phase, timers and counters go to PlayerPrefs as ints or strings and are
 * read back by get_data and Start, so a reloaded scene resumes. The tier comes from
 * album_completion_controll.journal_long and the sales bonus from Producing_controll.pro_buff
 * through pro_buff_int.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The public Text, Image and GameObject fields are scene references that must be set before Start,
/// because every method uses them without null checks. Most counters are static, so they outlive
/// this component when to_finish_result destroys it, and any other class can read them as
/// album_sell_controll fields.
/// </summary>
public class album_sell_controll : MonoBehaviour {
	/// <summary>
	/// Label texts filled from the text table by text_check; they hold fixed captions, while the _T
	/// fields below show the changing values.
	/// </summary>
	public Text album_ranking_text;
	public Text Music_sales_text;
	public Text record_sales_text;
	public Text yotube_view_text;
	public Text sale_ing_text;
	public Text sale_end_text;
	public Text sale_GO_text;

	/// <summary>
	/// Value texts: album_ranking_text_T shows whichever quarter ranking was written last, and the
	/// other four show totals that change_lang formats with thousands separators or money_text
	/// splits into unit groups.
	/// </summary>
	public Text album_ranking_text_T;
	public Text Music_sales_text_T;
	public Text record_sales_text_T;
	public Text yotube_view_text_T;
	public Text total_profit_T;
	
	public Text sell_notice_text;
	
	/// <summary>
	/// Chart positions for quarters 1 to 4. A value of 0 means the quarter has not been ranked yet,
	/// which change_lang and rank_attack_text both test, and a value above 100 is shown as OUT or
	/// with text row 485 instead of a number. Each is saved with PlayerPrefs.SetInt under its own
	/// field name.
	/// </summary>
	public int album_ranking_text_long;
	public int album_ranking_text_long_2;
	public int album_ranking_text_long_3;
	public int album_ranking_text_long_4;

	/// <summary>
	/// Music sales per quarter: no suffix is quarter 1 (ticks 600 to 451), _2 is 450 to 301, _3 is
	/// 300 to 151 and _4 is 150 to 0. music_source_sell adds to them on every selling tick.
	/// </summary>
	public static long Music_sales_text_long;
	public static long Music_sales_text_long_2;
	public static long Music_sales_text_long_3;
	public static long Music_sales_text_long_4;

	/// <summary>
	/// Record sales per quarter, raised by get_pre_order_2 only when a fan spawn finds the view in
	/// order position. Rank_controll ranks each quarter from the record sales of the stretch before
	/// it.
	/// </summary>
	public static long record_sales_text_long;
	public static long record_sales_text_long_2;
	public static long record_sales_text_long_3;
	public static long record_sales_text_long_4;

	/// <summary>
	/// Video views per quarter, raised on every selling tick by youtuboo_sell.
	/// </summary>
	public static long yotube_view_text_long;
	public static long yotube_view_text_long_2;
	public static long yotube_view_text_long_3;
	public static long yotube_view_text_long_4;

	public static long total_profit_long;

	/// <summary>
	/// String copies of the counters, needed because PlayerPrefs stores only int, float and string.
	/// save_point writes them and get_data parses them back, turning an empty string into 0.
	/// </summary>
	public static string Music_sales_string_long;
	public static string Music_sales_string_long_2;
	public static string Music_sales_string_long_3;
	public static string Music_sales_string_long_4;

	public static string record_sales_string_long;
	public static string record_sales_string_long_2;
	public static string record_sales_string_long_3;
	public static string record_sales_string_long_4;

	public static string yotube_view_string_long;
	public static string yotube_view_string_long_2;
	public static string yotube_view_string_long_3;
	public static string yotube_view_string_long_4;

	/// <summary>
	/// Record sales gathered during the pre-order countdown by get_pre_order. They decide the first
	/// quarter's ranking at tick 600 and are included in all_RS and so in the profit.
	/// </summary>
	public static long pre_record_sales_text_long;
	public static string pre_record_sales_text_string;

	/// <summary>
	/// Its local position both places the sales view and, in fan_spwan_upstair, decides whether a
	/// tick takes an order or spawns a fan motion.
	/// </summary>
	public GameObject sell_people_ing;
	public GameObject btn_sale_end;
	public GameObject btn_sale_GO;
	public GameObject notice_sell;
	
	/// <summary>
	/// Three indicator arrows switched on and off by the ing_controll chain.
	/// </summary>
	public GameObject[] arrow = new GameObject[3];
	/// <summary>
	/// Shown one at a time: btn_1 and Start show index 0, btn_2 shows index 1.
	/// </summary>
	public GameObject[] btn_up_down = new GameObject[2];
	public Text TTT_total_profit;

	public GameObject panel;

	/// <summary>
	/// Sale phase, saved under the album_set key: 0 or 1 pre-order countdown, 2 selling, 3
	/// finished. text_check reloads it from PlayerPrefs, so a new phase must be saved before
	/// text_check runs.
	/// </summary>
	public static int album_set;
	public int fan_N_up;

	public float randomX;
	public float randomY;
	/// <summary>
	/// test_time counts the pre-order ticks down from 60, test_time_2 the selling ticks down from
	/// 600. A tick lasts 0.5 s with BUFF_SPEED or ads_speed at 1 and 1 s otherwise, so the selling
	/// period takes about five or ten minutes.
	/// </summary>
	public static int test_time;
	public static int test_time_2;

	/// <summary>
	/// Fill bars per quarter for music sales, record sales and video views; each fillAmount is that
	/// quarter's counter divided by the matching fill_max value.
	/// </summary>
	public Image[] MS_img = new Image[4];
	public Image[] RS_img = new Image[4];
	public Image[] YV_img = new Image[4];

	public Text[] time_attack = new Text[4];
	/// <summary>
	/// Ranking texts for quarters 1 to 4, at indices 0 to 3.
	/// </summary>
	public Text[] Rank_attack = new Text[4];

	/// <summary>
	/// Counter values that fill a bar completely. Rank_data fixes fill_max_RS at 50000, which also
	/// scales the rankings in Rank_controll, and picks the other two from the journal tier.
	/// </summary>
	public float fill_max_RS;
	public float fill_max_MS;
	public float fill_max_YV;

	public float RS_2 = pre_record_sales_text_long + record_sales_text_long;

	public Image pre_RS_img;

	public string T_total_profit_string;
	/// <summary>
	/// Set once the end of the pre-order countdown has advanced the tutorial; the zero branch of
	/// test_time_controll runs on two calls in a row, and this flag keeps NextBtn from firing
	/// twice.
	/// </summary>
	bool TutorialNext;

	/// <summary>
	/// 1 once a pre-order countdown has begun, saved under album_set_1_check; Start then resumes
	/// from the saved test_time instead of restarting at 60.
	/// </summary>
	public int album_set_1_check;

	/// <summary>
	/// Set to 1 by to_finish_result; it then shortens timer intervals to 0.5 s just as BUFF_SPEED
	/// does. Being static, it stays 1 for later instances in the same run.
	/// </summary>
	public static int ads_speed;

	/// <summary>
	/// Letter tier F, D, C, B, A, S, SS or P taken from journal_long by music_source_sell and
	/// get_pre_order; Real_album_sell_go reads it to choose an Event_controller call.
	/// </summary>
	public static string AlbumRank;
	/// <summary>
	/// Sums over the quarters, recomputed in change_lang, with pre-order sales included only in
	/// all_RS. to_finish_result overwrites them directly.
	/// </summary>
	public static float all_MS;
	public static float all_YV;
	public static float all_RS;

	public Text selling_text;

	/// <summary>
	/// Profit derived from all_MS, all_RS and all_YV in change_lang; money_text turns it into text
	/// and into T_total_profit_string, which the save calls write.
	/// </summary>
	public long T_total_profit;

	/// <summary>
	/// Integer form of Producing_controll.pro_buff set in get_data: 0 becomes 1, 0.5 becomes 5, 0.2
	/// becomes 2 and -0.5 becomes -5. Every sales increment divides by it, so it must be nonzero
	/// before the first tick; Start calls get_data first.
	/// </summary>
	public static int pro_buff_int;

	public GameObject btn_to_finish_ads;
	public GameObject btn_to_finish_time;
	/// <summary>
	/// The two finish buttons are toggled by buff_check, and to_finish_text gets text row 1357 in
	/// text_check.
	/// </summary>
	public Text to_finish_text;

	/// <summary>
	/// One pre-order tick. While test_time is above 0 it decrements it and reschedules itself:
	/// always after 0.5 s in the tutorial (Tutorial_N 0), otherwise after 0.5 s with a speed boost
	/// and 1 s without.
	/// </summary>
	public void test_time_controll() {

		if (test_time > 0) {
			test_time--;
			
			if (Tutorial_controll.Tutorial_N == 0) {
				Invoke("test_time_controll", 0.5f);
			} else{
			// The single | evaluates both bool sides, but the result is the same as with ||.
			if (shop_controll.BUFF_SPEED == 1 |ads_speed ==1) {
				Invoke("test_time_controll", 0.5f);
			} else {
				Invoke("test_time_controll", 1f);
			}
				
				
			}
			
		}

		// Reached on two calls: the tick that takes test_time from 1 to 0 has already scheduled
		// one more call, and that extra call finds 0, skips the decrement and schedules nothing.
		// The saves below are therefore written twice with the same values.
		if (test_time == 0) {
			//튜토리얼
			
			if(Tutorial_controll.Tutorial_N == 0 && !TutorialNext){
				// Sets the tutorial step to 79, moves the tutorial's gray panel under _Album_sell
				// as its first child so it draws behind that view's other children, shows it and
				// calls NextBtn.
				TUTORIAL.Tuto_Step_N = 79;
				TUTORIAL temp = GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ();
				temp.Gray_panel.transform.SetParent (GameObject.Find("_Album_sell").transform);
				temp.Gray_panel.transform.SetAsFirstSibling ();
				temp.Gray_panel.SetActive (true);
				GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
				TutorialNext = true;
			}
			
			// The sale-GO button appears only once the countdown is over; Real_album_sell_go hides
			// it again.
			btn_sale_GO.SetActive(true);
			// Pre-order sales are saved as a string, the same way save_point stores the other
			// counters, so get_data can parse them back. test_time is 0 here, so a reload with
			// album_set_1_check 1 resumes straight into this branch.
			pre_record_sales_text_string = pre_record_sales_text_long.ToString ();
			PlayerPrefs.SetString("pre_record_sales_text_string", pre_record_sales_text_string);
			PlayerPrefs.SetInt("test_time", test_time);
			PlayerPrefs.SetString("T_total_profit_string", T_total_profit_string);
			

		}

		// Redraws the clock and bars on every tick, the last one included.
		change_lang();
		
		
	}

	/// <summary>
	/// Plays the cha_ching sound on BGM_cont, then starts the selling phase through
	/// Real_album_sell_go; in the tutorial, NextBtn is called on the tutorial object first.
	/// </summary>
	public void album_sell_go() {

		GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();

		if (Tutorial_controll.Tutorial_N == 0) {
			
			
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
			Real_album_sell_go();

		}
		if(Tutorial_controll.Tutorial_N != 0){
		Real_album_sell_go();
		}
		

	}

	/// <summary>
	/// Switches from pre-order to selling. album_set is saved before text_check, which reloads it
	/// from PlayerPrefs, and test_time_2 is set to 600 before change_lang, whose 600 branch ranks
	/// the first quarter from pre-order sales when that ranking is still 0.
	/// </summary>
	public void Real_album_sell_go() {
		if (Tutorial_controll.Tutorial_N == 0) {

			// In the tutorial the gray panel is moved under _Album_sell again as its first child,
			// so it stays behind the selling view.
			GameObject.Find ("Gray_panel").transform.SetParent (GameObject.Find ("_Album_sell").transform);
			GameObject.Find ("Gray_panel").transform.SetAsFirstSibling ();

		}
		album_set = 2;
		PlayerPrefs.SetInt("album_set", album_set);
		test_time_2 = 600;
		
		
		text_check ();
		// Rank_data sets the fill maxima for the current journal tier; it has to run before
		// change_lang divides by them.
		Rank_data ();
		
		
		
		change_lang ();
		// Shows the sale notice after 1 s, for 1.5 s; see notice_setting.
		Invoke ("notice_setting", 1f);
		
		// Cancels any pending pre-order tick, so test_time_controll cannot run its zero branch
		// again once selling has begun.
		CancelInvoke ("test_time_controll");

		// Starts the selling loop with all three methods at the same delay; from then on
		// test_time_controll_2 reschedules all three on each tick.
		if (shop_controll.BUFF_SPEED == 1 |ads_speed ==1) {
			Invoke ("test_time_controll_2", 0.5f);
			Invoke ("youtuboo_sell", 0.5f);
			Invoke ("music_source_sell", 0.5f);
		} else {
			Invoke ("test_time_controll_2", 1f);
			Invoke ("youtuboo_sell", 1f);
			Invoke ("music_source_sell", 1f);
		}

		btn_sale_GO.SetActive (false);
		Debug.LogFormat ("NowEvent == {0}", Event_controller.NowEvent);
		// Logs Event_controller.NowEvent and then clears it before the event call below.
		Event_controller.NowEvent = false;

		// Outside the tutorial, AlbumRank selects which Event_controller method on Main_panel is
		// called. At this point it holds the value left by get_pre_order during the countdown or
		// by an earlier selling tick; null or any other string calls nothing.
		if (Tutorial_controll.Tutorial_N != 0)
		{
			Event_controller event_controller = GameObject.Find ("Main_panel").GetComponent<Event_controller> ();
			if(AlbumRank == "F")
			{
				int ms_rank = 0;
				if(ms_rank < 1)
				{
					event_controller.EventFromMSRank100 ();
				}else
					event_controller.EventFromMSRankOut ();
			}

			if(AlbumRank == "D")
			{
				int ms_rank = 0;
				if(ms_rank < 5)
				{
					event_controller.EventFromMSRank100 ();
				}else
					event_controller.EventFromMSRankOut ();
					
			}

			if(AlbumRank == "C")
			{
				int ms_rank = 0;
				if(ms_rank < 10)
				{
					event_controller.EventFromMSRank50 ();
				}else
					event_controller.EventFromMSRank100 ();
			}

			if(AlbumRank == "B")
			{
				int ms_rank = 0;
				if(ms_rank < 15)
				{
					event_controller.EventFromMSRank50 ();
				}else
					event_controller.EventFromMSRank100 ();
			}

			if(AlbumRank == "A")
			{
				int ms_rank = 0;
				if(ms_rank < 15)
				{
					event_controller.EventFromMSRank10 ();
				}else
					event_controller.EventFromMSRank50 ();
			}

			if(AlbumRank == "S")
			{
				int ms_rank = 0;
				if(ms_rank < 30)
				{
					event_controller.EventFromMSRank10 ();
				}else
					event_controller.EventFromMSRank50 ();
			}

			if(AlbumRank == "SS")
			{
				int ms_rank = 0;
				if(ms_rank < 40)
				{
					event_controller.EventFromMSRank3 ();
				}else
					event_controller.EventFromMSRank10 ();
			}

			if(AlbumRank == "P")
			{
				event_controller.EventFromMSRank3 ();
			}


		}
		
	}
	/// <summary>
	/// One selling tick. While time remains it decrements test_time_2 and reschedules itself
	/// together with youtuboo_sell and music_source_sell at the same interval, so the three stay in
	/// step, then redraws through change_lang.
	/// </summary>
	public void test_time_controll_2() {
		if (test_time_2 > 0) {
			test_time_2--;
			if (shop_controll.BUFF_SPEED == 1 |ads_speed ==1) {
				Invoke ("test_time_controll_2", 0.5f);
				Invoke ("youtuboo_sell", 0.5f);
				Invoke ("music_source_sell", 0.5f);
			} else {
				Invoke ("test_time_controll_2", 1f);
				Invoke ("youtuboo_sell", 1f);
				Invoke ("music_source_sell", 1f);
			}
			change_lang ();
		}
		// Ending: fan spawns stop, phase 3 is saved, the counters are saved and the end button
		// appears. When test_time_2 goes from 1 to 0 the three methods have already been
		// rescheduled once more; that extra tick repeats this block, and its two sell calls add
		// nothing because both require album_set 2.
		if (test_time_2 <= 0) {
			
			CancelInvoke ("fan_spwan_upstair");

			album_set = 3;
			PlayerPrefs.SetInt("album_set", album_set);

			change_lang ();
			save_point();

			btn_sale_end.SetActive (true);
			Invoke ("notice_setting", 1f);

		}
	}
	/// <summary>
	/// Restores state from PlayerPrefs: phase texts, pro_buff_int, the four rankings and all
	/// counters, then redraws every bar and ranking text. Counters are stored as strings; an empty
	/// string, which GetString returns for a missing key, becomes 0, and any other text goes
	/// through long.Parse, which throws on text that is not a whole number.
	/// </summary>
	public void get_data() {
		text_check ();

		// Only the four exact values tested below change pro_buff_int; any other stored value
		// leaves it as it was.
		Producing_controll.pro_buff = PlayerPrefs.GetFloat ("pro_buff");
		if (Producing_controll.pro_buff == 0) {
			
			pro_buff_int = 1;
			
		}
		if (Producing_controll.pro_buff == 0.5f) {
			pro_buff_int = 5;
		}
		if (Producing_controll.pro_buff == -0.5f) {
			pro_buff_int = -5;
		}
		if (Producing_controll.pro_buff == 0.2f) {
			pro_buff_int = 2;
		}


		// Rankings are stored as ints and read back directly; a missing key gives 0, which means
		// not yet ranked.
		album_ranking_text_long = PlayerPrefs.GetInt ("album_ranking_text_long");
		album_ranking_text_long_2 = PlayerPrefs.GetInt ("album_ranking_text_long_2");
		album_ranking_text_long_3 = PlayerPrefs.GetInt ("album_ranking_text_long_3");
		album_ranking_text_long_4 = PlayerPrefs.GetInt ("album_ranking_text_long_4");

		pre_record_sales_text_string = PlayerPrefs.GetString ("pre_record_sales_text_string");
		if (pre_record_sales_text_string == "") {
			pre_record_sales_text_long = 0;
		} else {
			pre_record_sales_text_long = long.Parse (pre_record_sales_text_string);

		}

		record_sales_string_long = PlayerPrefs.GetString ("record_sales_string_long");
		if (record_sales_string_long == "") {
			record_sales_text_long = 0;
		} else {
			record_sales_text_long = long.Parse (record_sales_string_long);

		}

		record_sales_string_long_2 = PlayerPrefs.GetString ("record_sales_string_long_2");
		if (record_sales_string_long_2 == "") {
			record_sales_text_long_2 = 0;
		} else {
			record_sales_text_long_2 = long.Parse (record_sales_string_long_2);

		}

		record_sales_string_long_3 = PlayerPrefs.GetString ("record_sales_string_long_3");
		if (record_sales_string_long_3 == "") {
			record_sales_text_long_3 = 0;
		} else {
			record_sales_text_long_3 = long.Parse (record_sales_string_long_3);

		}

		record_sales_string_long_4 = PlayerPrefs.GetString ("record_sales_string_long_4");
		if (record_sales_string_long_2 == "") {
			record_sales_text_long_4 = 0;
		} else {
			record_sales_text_long_4 = long.Parse (record_sales_string_long_4);

		}

		Music_sales_string_long = PlayerPrefs.GetString ("Music_sales_string_long");
		if (Music_sales_string_long == "") {
			Music_sales_text_long = 0;
		} else {
			Music_sales_text_long = long.Parse (Music_sales_string_long);

		}
		Music_sales_string_long_2 = PlayerPrefs.GetString ("Music_sales_string_long_2");
		if (Music_sales_string_long_2 == "") {
			Music_sales_text_long_2 = 0;
		} else {
			Music_sales_text_long_2 = long.Parse (Music_sales_string_long_2);

		}
		Music_sales_string_long_3 = PlayerPrefs.GetString ("Music_sales_string_long_3");
		if (Music_sales_string_long_3 == "") {
			Music_sales_text_long_3 = 0;
		} else {
			Music_sales_text_long_3 = long.Parse (Music_sales_string_long_3);

		}
		Music_sales_string_long_4 = PlayerPrefs.GetString ("Music_sales_string_long_4");
		if (Music_sales_string_long_4 == "") {
			Music_sales_text_long_4 = 0;
		} else {
			Music_sales_text_long_4 = long.Parse (Music_sales_string_long_4);

		}



		yotube_view_string_long = PlayerPrefs.GetString ("yotube_view_string_long");

		if (yotube_view_string_long == "") {
			yotube_view_text_long = 0;
		} else {
			yotube_view_text_long = long.Parse (yotube_view_string_long);

		}
		yotube_view_string_long_2 = PlayerPrefs.GetString ("yotube_view_string_long_2");

		if (yotube_view_string_long_2 == "") {
			yotube_view_text_long_2 = 0;
		} else {
			yotube_view_text_long_2 = long.Parse (yotube_view_string_long_2);

		}
		yotube_view_string_long_3 = PlayerPrefs.GetString ("yotube_view_string_long_3");

		if (yotube_view_string_long_3 == "") {
			yotube_view_text_long_3 = 0;
		} else {
			yotube_view_text_long_3 = long.Parse (yotube_view_string_long_3);

		}
		yotube_view_string_long_4 = PlayerPrefs.GetString ("yotube_view_string_long_4");

		if (yotube_view_string_long_4 == "") {
			yotube_view_text_long_4 = 0;
		} else {
			yotube_view_text_long_4 = long.Parse (yotube_view_string_long_4);

		}

		// A long divided by a float gives a float ratio: 225000 music sales over a fill_max_MS of
		// 450000 is 0.5. Image clamps fillAmount to 0..1, so counters past the maximum show a full
		// bar. When Start calls get_data before Rank_data, the maxima are whatever the fields held
		// before.
		MS_img [0].fillAmount = Music_sales_text_long / fill_max_MS;
		YV_img [0].fillAmount = yotube_view_text_long / fill_max_YV;
		RS_img [0].fillAmount = record_sales_text_long / fill_max_RS;
		pre_RS_img.fillAmount = pre_record_sales_text_long / fill_max_RS;

		MS_img [1].fillAmount = Music_sales_text_long_2 / fill_max_MS;
		YV_img [1].fillAmount = yotube_view_text_long_2 / fill_max_YV;
		RS_img [1].fillAmount = record_sales_text_long_2 / fill_max_RS;

		MS_img [2].fillAmount = Music_sales_text_long_3 / fill_max_MS;
		YV_img [2].fillAmount = yotube_view_text_long_3 / fill_max_YV;
		RS_img [2].fillAmount = record_sales_text_long_3 / fill_max_RS;

		MS_img [3].fillAmount = Music_sales_text_long_4 / fill_max_MS;
		YV_img [3].fillAmount = yotube_view_text_long_4 / fill_max_YV;
		RS_img [3].fillAmount = record_sales_text_long_4 / fill_max_RS;

		// The ranking texts are rebuilt from the four values just loaded.
		rank_attack_text ();
	}
	/// <summary>
	/// Rebuilds the ranking texts from the stored rankings. Every slot starts as -, each nonzero
	/// slot shows its number followed by text row 462, and a slot above 100 shows row 485 instead.
	/// album_ranking_text_T is overwritten by each nonzero slot in order; for rankings 12, 150, 0,
	/// 0 it ends with row 485 from slot 2.
	/// </summary>
	public void rank_attack_text() {

		for (int i = 0; i < Rank_attack.Length; i++) {
			Rank_attack [i].text = string.Format ("-");
		}
		album_ranking_text_T.text = string.Format ("-");
		if (album_ranking_text_long != 0) {
			
			Rank_attack [0].text = string.Format ("{0}{1}", album_ranking_text_long, text_controll.data [462][setting_controll.lang_int]);
			album_ranking_text_T.text = string.Format ("{0}{1}", album_ranking_text_long, text_controll.data [462][setting_controll.lang_int]);
			if (album_ranking_text_long > 100) {
				Rank_attack [0].text = string.Format ("{0}", text_controll.data [485][setting_controll.lang_int]);
				album_ranking_text_T.text = string.Format ("{0}", text_controll.data [485][setting_controll.lang_int]);
			}
		}
		if (album_ranking_text_long_2 != 0) {
			
			Rank_attack [1].text = string.Format ("{0}{1}", album_ranking_text_long_2, text_controll.data [462][setting_controll.lang_int]);
			album_ranking_text_T.text = string.Format ("{0}{1}", album_ranking_text_long_2, text_controll.data [462][setting_controll.lang_int]);
			if (album_ranking_text_long_2 > 100) {
				Rank_attack [1].text = string.Format ("{0}", text_controll.data [485][setting_controll.lang_int]);
				album_ranking_text_T.text = string.Format ("{0}", text_controll.data [485][setting_controll.lang_int]);
			}
		}
		if (album_ranking_text_long_3 != 0) {
			
			Rank_attack [2].text = string.Format ("{0}{1}", album_ranking_text_long_3, text_controll.data [462][setting_controll.lang_int]);
			album_ranking_text_T.text = string.Format ("{0}{1}", album_ranking_text_long_3, text_controll.data [462][setting_controll.lang_int]);
			if (album_ranking_text_long_3 > 100) {
				Rank_attack [2].text = string.Format ("{0}", text_controll.data [485][setting_controll.lang_int]);
				album_ranking_text_T.text = string.Format ("{0}", text_controll.data [485][setting_controll.lang_int]);
			}
		}
		if (album_ranking_text_long_4 != 0) {
			Rank_attack [3].text = string.Format ("{0}{1}", album_ranking_text_long_4, text_controll.data [462][setting_controll.lang_int]);
			album_ranking_text_T.text = string.Format ("{0}{1}", album_ranking_text_long_4, text_controll.data [462][setting_controll.lang_int]);
			if (album_ranking_text_long_4 > 100) {
				Rank_attack [3].text = string.Format ("{0}", text_controll.data [485][setting_controll.lang_int]);
				album_ranking_text_T.text = string.Format ("{0}", text_controll.data [485][setting_controll.lang_int]);
			}
		}

	}
	/// <summary>
	/// Picks the fill maxima from the journal tier. journal_long is read from PlayerPrefs, an empty
	/// string giving 0, and stored back into album_completion_controll.journal_long, which the sell
	/// and spawn methods read for their tiers. fill_max_RS is 50000 for all tiers.
	/// </summary>
	public void Rank_data() {
		
		
		
		
		album_completion_controll.journal_string = PlayerPrefs.GetString ("journal_string");
		if (album_completion_controll.journal_string == "") {
			album_completion_controll.journal_long = 0;
		} else {
			album_completion_controll.journal_long = long.Parse (album_completion_controll.journal_string);
		}
		fill_max_RS = 50000;
		// Music maxima rise with the tier and the video maximum is half the music one:
		// journal_long 5000 gives 750000 and 375000. A journal_long of 0 or less matches no tier
		// and leaves both at their previous values.
		if (album_completion_controll.journal_long > 0 && album_completion_controll.journal_long <= 1600) {
			fill_max_MS = 450000;
			fill_max_YV = 225000;

		} 
		if (album_completion_controll.journal_long > 1600 && album_completion_controll.journal_long <= 6400) {
			fill_max_MS = 750000;
			fill_max_YV = 375000;
		} 
		if (album_completion_controll.journal_long >= 6400 && album_completion_controll.journal_long <= 14400) {
			fill_max_MS = 1500000;
			fill_max_YV = 750000;
		} 
		if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400) {
			fill_max_MS = 4500000;
			fill_max_YV = 2250000;
		} 
		if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000) {
			fill_max_MS = 7500000;
			fill_max_YV = 3750000;
		} 
		if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400) {
			fill_max_MS = 15000000;
			fill_max_YV = 7500000;
		}
		if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400) {
			fill_max_MS = 75000000;
			fill_max_YV = 37500000;
		}
		if (album_completion_controll.journal_long > 614400) {
			fill_max_MS = 150000000;
			fill_max_YV = 75000000;
		}


	}
	/// <summary>
	/// Records that the pre-order countdown has started, so the next Start resumes it from the
	/// saved test_time instead of restarting at 60.
	/// </summary>
	public void album_set_check() {
		album_set_1_check = 1;
		PlayerPrefs.SetInt("album_set_1_check",album_set_1_check);
	}
	/// <summary>
	/// Restores language and saved data, then branches on the saved phase: 0 or 1 clears the
	/// ranking texts and bars and resumes or starts the countdown, 2 resumes selling from the saved
	/// test_time_2, and 3 only shows the end button and returns. Phases 0 to 2 then start the
	/// repeating fan spawns.
	/// </summary>
	public void Start() {

		// The language code must be loaded before any text lookup, because every
		// text_controll.data access is indexed by setting_controll.lang_int; CustomProcess_2 on
		// Text_cont is called right after it.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();
		// get_data runs before Rank_data here, so these bars use the earlier fill maxima; phases 2
		// and 3 call get_data again below, once Rank_data has set the tiered values.
		get_data ();
		Rank_data ();
		album_set = PlayerPrefs.GetInt ("album_set");
		album_set_1_check = PlayerPrefs.GetInt("album_set_1_check");

		// BUFF_SPEED is loaded before the interval choices below, which all read it.
		shop_controll.BUFF_SPEED = PlayerPrefs.GetInt ("BUFF_SPEED");

		// Phase 0, the value GetInt returns when nothing is saved, is handled like phase 1.
		if (album_set == 1 || album_set == 0) {
			test_time = 60;
			album_ranking_text_T.text = string.Format ("-");
			for (int i = 0; i < Rank_attack.Length; i++) {
				Rank_attack [i].text = string.Format ("-");
			}



			for (int i2 = 0; i2 < MS_img.Length; i2++) {
				MS_img [i2].fillAmount = 0f;
			}

			for (int i3 = 0; i3 < YV_img.Length; i3++) {
				YV_img [i3].fillAmount = 0f;
			}

			for (int i4 = 0; i4 < RS_img.Length; i4++) {
				RS_img [i4].fillAmount = 0f;
			}

			// Resume path: the countdown continues at once from the saved test_time.
			if (album_set_1_check == 1) {
				test_time = PlayerPrefs.GetInt ("test_time");
				
				
				if (shop_controll.BUFF_SPEED == 1 |ads_speed ==1) {
					Debug.LogFormat ("!!");
					Invoke ("test_time_controll", 0f);
				} else {
					Debug.LogFormat ("!!");
					Invoke ("test_time_controll", 0f);
				}
			}
			// Fresh countdown from 60; album_set_check records that it has started. In the
			// tutorial the first tick comes after 0.5 s whatever the buffs.
			if (album_set_1_check == 0) {
				test_time = 60;
				change_lang ();

				album_set_check();
				
				if(Tutorial_controll.Tutorial_N == 0){
				Debug.LogFormat ("!!");
				Invoke ("test_time_controll", 0.5f);
				
				}else 
					if (shop_controll.BUFF_SPEED == 1 |ads_speed ==1) {
						Invoke ("test_time_controll", 0.5f);
					} else {
						Debug.LogFormat ("!!");
						Invoke ("test_time_controll", 1f);
					}
				
				
				}


		}
		// Resumes selling from the test_time_2 that save_point wrote last. In this class
		// save_point runs at quarter boundaries and at the end, so progress restarts from the last
		// of those points. With no saved value GetInt gives 0, and the first test_time_controll_2
		// call goes straight to the ending.
		if (album_set == 2) {

			test_time_2 = PlayerPrefs.GetInt ("test_time_2");

			change_lang ();

			get_data ();
			if(Tutorial_controll.Tutorial_N == 0){
			Invoke ("test_time_controll_2", 0.5f);
			Invoke ("youtuboo_sell", 0.5f);
			Invoke ("music_source_sell", 0.5f);
			}else if (shop_controll.BUFF_SPEED == 1 |ads_speed ==1) {
				Debug.LogFormat ("!");
				Invoke ("test_time_controll_2", 0.5f);
				Invoke ("youtuboo_sell", 0.5f);
				Invoke ("music_source_sell", 0.5f);
			} else {
					Invoke ("test_time_controll_2", 1f);
					Invoke ("youtuboo_sell", 1f);
					Invoke ("music_source_sell", 1f);
				}



		}
		// A finished sale starts no timers or fan spawns, and the return also skips the tutorial
		// arrow placement at the end of Start.
		if (album_set == 3) {
			notice_sell.SetActive (false);
			change_lang ();
			btn_sale_end.SetActive (true);
			get_data ();
			return;

		} else {

			// Fan spawns repeat every 0.3 s in the tutorial, otherwise every 0.5 s with BUFF_SPEED
			// 1 and every 1 s without; ads_speed is not checked here. fan_spwan_upstair returns
			// early once the active timer reaches 0.
			if (Tutorial_controll.Tutorial_N == 0) {

				InvokeRepeating ("fan_spwan_upstair", 1f, 0.3f);
				Invoke ("notice_setting", 1f);


			} else {


				if (shop_controll.BUFF_SPEED == 1) {
					InvokeRepeating ("fan_spwan_upstair", 0.5f, 0.5f);


				} else {
					InvokeRepeating ("fan_spwan_upstair", 1f, 1f);
				}


				// Outside the tutorial the producing button is disabled and the view opens in the
				// lowered layout that btn_1 also sets.
				GameObject.Find ("producing").GetComponent<Button> ().enabled = false;
				btn_up_down [1].SetActive (false);
				btn_up_down [0].SetActive (true);
				btn_sale_end.SetActive (false);
				btn_sale_GO.SetActive (false);
				notice_sell.SetActive (false);

				// Two lowered layouts depending on the banner: with BUFF_AD 0 and the banner not
				// hidden, the panel gets the lower y value. The test reads the BUFF_AD already in
				// memory; the reload from PlayerPrefs comes after it.
				if(shop_controll.BUFF_AD ==0 &&  !ExternalManager.IsHideBanner())
				{
					panel.GetComponent<Transform> ().localPosition = new Vector3 (-1.1765f, -151f, 0f);
					sell_people_ing.GetComponent<Transform> ().localPosition = new Vector3 (0f, 629.5f, 0f);
				}
				else 
				{
					panel.GetComponent<Transform> ().localPosition = new Vector3 (-1.1765f, 125.86f, 0f);
					sell_people_ing.GetComponent<Transform> ().localPosition = new Vector3 (0f, 629.5f, 0f);					
				}

				shop_controll.BUFF_AD = PlayerPrefs.GetInt ("BUFF_AD");




				// The language is reloaded and text processing repeated before the notice, arrows
				// and ranking texts are drawn.
				setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
				GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();

				Invoke ("notice_setting", 1f);
				// Starts the arrow animation chain, which reschedules itself without end.
				ing_controll ();

				rank_attack_text ();

			}

		}


		
		// In the tutorial the tutorial arrow keeps its x and z and moves to 0.5 units above the
		// object tagged tuto_up. The tag lookup runs in every case, but target is used only in the
		// tutorial.
		GameObject target = GameObject.FindGameObjectWithTag ("tuto_up");
		if (Tutorial_controll.Tutorial_N == 0) {
			
			TUTORIAL.TutorialArrow.transform.position = new Vector3 (TUTORIAL.TutorialArrow.transform.position.x, target.transform.position.y + 0.5f, TUTORIAL.TutorialArrow.transform.position.z);
		}
		

	}

	/// <summary>
	/// Writes the fixed captions and the phase texts for the current language. album_set is
	/// reloaded from PlayerPrefs here, so callers must save a new phase before calling, as
	/// Real_album_sell_go does. Phase 3 sets only selling_text, leaving sell_notice_text as it was.
	/// </summary>
	public void text_check() {
		album_set = PlayerPrefs.GetInt ("album_set");
		if (album_set == 1) {
			selling_text.text = string.Format ("{0}",text_controll.data [467] [setting_controll.lang_int]);
			sell_notice_text.text = string.Format ("{0}",text_controll.data [468] [setting_controll.lang_int]);

		}
		if (album_set == 2) {
			sell_notice_text.text = string.Format ("{0}",text_controll.data [470] [setting_controll.lang_int]);
			selling_text.text = string.Format ("{0}",text_controll.data [464] [setting_controll.lang_int]);
		}
		if (album_set == 3) {
			selling_text.text = string.Format ("{0}",text_controll.data [466] [setting_controll.lang_int]);
		}


		album_ranking_text.text = string.Format ("{0}", text_controll.data [456][setting_controll.lang_int]);
		Music_sales_text.text = string.Format ("{0}", text_controll.data [457][setting_controll.lang_int]);
		record_sales_text.text = string.Format ("{0}", text_controll.data [458][setting_controll.lang_int]);
		yotube_view_text.text = string.Format ("{0}", text_controll.data [459][setting_controll.lang_int]);
		to_finish_text.text = string.Format ("{0}", text_controll.data [1357][setting_controll.lang_int]);
		sale_end_text.text = string.Format ("{0}", text_controll.data [465][setting_controll.lang_int]);
		sale_GO_text.text = string.Format ("{0}", text_controll.data [469][setting_controll.lang_int]);
		// Runs buff_check now and then every 3 s, so the finish buttons follow later changes to
		// BUFF_SPEED.
		InvokeRepeating ("buff_check", 0f, 3f);
		
	}
	/// <summary>
	/// The finish-by-ads button is always shown, the finish-by-time button only while BUFF_SPEED is
	/// 1.
	/// </summary>
	public void buff_check() {
		if (shop_controll.BUFF_SPEED == 1) {
			btn_to_finish_ads.SetActive (true);
			btn_to_finish_time.SetActive (true);
			
		} else {
			btn_to_finish_ads.SetActive (true);
			btn_to_finish_time.SetActive (false);
				
		}
	}

	/// <summary>
	/// Adds one tick of music sales to the quarter picked by test_time_2, drawing a random base
	/// from a range set by the journal tier that shrinks in later quarters. Each increment is add
	/// plus add / pro_buff_int in integer division, minus add when pro_buff_int is 1: for add 2000
	/// that is 2000 with 1, 3000 with 2, 2400 with 5 and 1600 with -5.
	/// </summary>
	public void music_source_sell() {
		// AlbumRank is set from the tier on every call, even outside phase 2; a journal_long of 0
		// or less sets no rank and adds nothing.
		if (album_completion_controll.journal_long > 0 && album_completion_controll.journal_long <= 1600) {
			AlbumRank = "F";
			if (album_set == 2) {

				// Quarter windows are 600 to 451, 450 to 301, 300 to 151 and 150 to 0, so exactly
				// one matches any test_time_2 from 0 to 600. Random.Range on ints excludes the
				// maximum, so this draws 1000 to 2999, about 2000 per tick or roughly 300000 over
				// the quarter's 150 ticks at pro_buff_int 1.
				if (test_time_2 <= 600 && test_time_2 > 450) {
					long add = Random.Range (1000, 3000);
					Music_sales_text_long += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long -= add;
					}
				}
				if (test_time_2 <= 450 && test_time_2 > 300) {
					long add = Random.Range (700, 2000);
					Music_sales_text_long_2 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_2 -= add;
					}
				}
				if (test_time_2 <= 300 && test_time_2 > 150) {
					long add = Random.Range (500, 1000);
					Music_sales_text_long_3 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_3 -= add;
					}
				}
				if (test_time_2 <= 150 && test_time_2 >= 0) {
					long add = Random.Range (300, 500);
					Music_sales_text_long_4 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_4 -= add;
					}
				}
			}
		}
		// D tier, journal_long above 1600 up to 6400: 3000 to 4999 per tick in quarter 1, down to
		// 500 to 1499 in quarter 4.
		if (album_completion_controll.journal_long > 1600 && album_completion_controll.journal_long <= 6400) {
			AlbumRank = "D";
			if (album_set == 2) {
				
				if (test_time_2 <= 600 && test_time_2 > 450) {
					long add = Random.Range (3000, 5000);
					Music_sales_text_long += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long -= add;
					}
				}
				if (test_time_2 <= 450 && test_time_2 > 300) {
					long add = Random.Range (2000, 4000);
					Music_sales_text_long_2 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_2 -= add;
					}
				}
				if (test_time_2 <= 300 && test_time_2 > 150) {
					long add = Random.Range (1000, 3000);
					Music_sales_text_long_3 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_3 -= add;
					}
				}
				if (test_time_2 <= 150 && test_time_2 >= 0) {
					long add = Random.Range (500, 1500);
					Music_sales_text_long_4 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_4 -= add;
					}
				}
			}
		}
		// C tier starts at 6400 inclusive: 5000 to 9999 per tick in quarter 1, falling to 1000 to
		// 2999 in quarter 4.
		if (album_completion_controll.journal_long >= 6400 && album_completion_controll.journal_long <= 14400) {
			AlbumRank = "C";
			if (album_set == 2) {
				
				if (test_time_2 <= 600 && test_time_2 > 450) {
					long add = Random.Range (5000, 10000);
					Music_sales_text_long += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long -= add;
					}
				}
				if (test_time_2 <= 450 && test_time_2 > 300) {
					long add = Random.Range (3000, 6000);
					Music_sales_text_long_2 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_2 -= add;
					}
				}
				if (test_time_2 <= 300 && test_time_2 > 150) {
					long add = Random.Range (2000, 4000);
					Music_sales_text_long_3 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_3 -= add;
					}
				}
				if (test_time_2 <= 150 && test_time_2 >= 0) {
					long add = Random.Range (1000, 3000);
					Music_sales_text_long_4 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_4 -= add;
					}
				}
			}
		}
		// B tier, above 14400 up to 38400: 10000 to 29999 in quarter 1 down to 2000 to 6999 in
		// quarter 4.
		if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400) {
			AlbumRank = "B";
			if (album_set == 2) {
				
				if (test_time_2 <= 600 && test_time_2 > 450) {
					long add = Random.Range (10000, 30000);
					Music_sales_text_long += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long -= add;
					}
				}
				if (test_time_2 <= 450 && test_time_2 > 300) {
					long add = Random.Range (7000, 20000);
					Music_sales_text_long_2 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_2 -= add;
					}
				}
				if (test_time_2 <= 300 && test_time_2 > 150) {
					long add = Random.Range (5000, 10000);
					Music_sales_text_long_3 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_3 -= add;
					}
				}
				if (test_time_2 <= 150 && test_time_2 >= 0) {
					long add = Random.Range (2000, 7000);
					Music_sales_text_long_4 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_4 -= add;
					}
				}
			}
		}
		// A tier, above 38400 up to 96000: 30000 to 49999 in quarter 1 down to 5000 to 14999 in
		// quarter 4.
		if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000) {
			AlbumRank = "A";
			if (album_set == 2) {
				
				if (test_time_2 <= 600 && test_time_2 > 450) {
					long add = Random.Range (30000, 50000);
					Music_sales_text_long += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long -= add;
					}
				}
				if (test_time_2 <= 450 && test_time_2 > 300) {
					long add = Random.Range (20000, 40000);
					Music_sales_text_long_2 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_2 -= add;
					}
				}
				if (test_time_2 <= 300 && test_time_2 > 150) {
					long add = Random.Range (10000, 30000);
					Music_sales_text_long_3 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_3 -= add;
					}
				}
				if (test_time_2 <= 150 && test_time_2 >= 0) {
					long add = Random.Range (5000, 15000);
					Music_sales_text_long_4 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_4 -= add;
					}
				}
			}
		}
		if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400) {
			AlbumRank = "S";
			if (album_set == 2) {
				
				
				if (test_time_2 <= 600 && test_time_2 > 450) {
					long add = Random.Range (50000, 100000);
					Music_sales_text_long += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long -= add;
					}
				}
				if (test_time_2 <= 450 && test_time_2 > 300) {
					long add = Random.Range (40000, 80000);
					Music_sales_text_long_2 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_2 -= add;
					}
				}
				if (test_time_2 <= 300 && test_time_2 > 150) {
					long add = Random.Range (30000, 60000);
					Music_sales_text_long_3 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_3 -= add;
					}
				}
				if (test_time_2 <= 150 && test_time_2 >= 0) {
					long add = Random.Range (20000, 40000);
					Music_sales_text_long_4 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_4 -= add;
					}
				}
				
			}
		}
		// SS tier, above 230400 up to 614400: quarter 1 draws 100000 to 499999, the widest spread
		// of any tier.
		if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400) {
			AlbumRank = "SS";
			if (album_set == 2) {				
				
				if (test_time_2 <= 600 && test_time_2 > 450) {
					long add = Random.Range (100000, 500000);
					Music_sales_text_long += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long -= add;
					}
				}
				if (test_time_2 <= 450 && test_time_2 > 300) {
					long add = Random.Range (70000, 300000);
					Music_sales_text_long_2 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_2 -= add;
					}
				}
				if (test_time_2 <= 300 && test_time_2 > 150) {
					long add = Random.Range (50000, 100000);
					Music_sales_text_long_3 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_3 -= add;
					}
				}
				if (test_time_2 <= 150 && test_time_2 >= 0) {
					long add = Random.Range (30000, 50000);
					Music_sales_text_long_4 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_4 -= add;
					}
				}
				
			}

		}
		// P tier has no upper bound: 500000 to 999999 per tick in quarter 1 and 150000 to 399999
		// in quarter 4.
		if (album_completion_controll.journal_long > 614400) {
			AlbumRank = "P";
			if (album_set == 2) {				
				
				if (test_time_2 <= 600 && test_time_2 > 450) {
					long add = Random.Range (500000, 1000000);
					Music_sales_text_long += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long -= add;
					}
				}
				if (test_time_2 <= 450 && test_time_2 > 300) {
					long add = Random.Range (400000, 800000);
					Music_sales_text_long_2 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_2 -= add;
					}
				}
				if (test_time_2 <= 300 && test_time_2 > 150) {
					long add = Random.Range (300000, 600000);
					Music_sales_text_long_3 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_3 -= add;
					}
				}
				if (test_time_2 <= 150 && test_time_2 >= 0) {
					long add = Random.Range (150000, 400000);
					Music_sales_text_long_4 += add + (add / pro_buff_int);
					if (pro_buff_int == 1) {
						Music_sales_text_long_4 -= add;
					}
				}
				
			}
		}

	}

	/// <summary>
	/// Adds one tick of video views with the same scheme as music_source_sell: tier from
	/// journal_long, quarter from test_time_2, and the same pro_buff_int formula. Each tier test
	/// also requires album_set 2, quarters 2 and 3 share one range within each tier, and this
	/// method does not set AlbumRank.
	/// </summary>
	public void youtuboo_sell() {
		

		// F tier: 1000 to 3999 views per tick in quarter 1. With pro_buff_int 5 an add of 3000
		// gives 3000 + 600 = 3600.
		if (album_completion_controll.journal_long > 0 && album_completion_controll.journal_long <= 1600 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (1000, 4000);
				yotube_view_text_long += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (800, 3000);
				yotube_view_text_long_2 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (800, 3000);
				yotube_view_text_long_3 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (400, 2000);
				yotube_view_text_long_4 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_4 -= add;
				}
			}

		}
		if (album_completion_controll.journal_long > 1600 && album_completion_controll.journal_long <= 6400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (4000, 8000);
				yotube_view_text_long += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (2000, 6000);
				yotube_view_text_long_2 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (2000, 6000);
				yotube_view_text_long_3 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (1000, 4000);
				yotube_view_text_long_4 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_4 -= add;
				}
			}
		}
		if (album_completion_controll.journal_long >= 6400 && album_completion_controll.journal_long <= 14400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (8000, 12000);
				yotube_view_text_long += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (4000, 6000);
				yotube_view_text_long_2 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (4000, 6000);
				yotube_view_text_long_3 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (2000, 4000);
				yotube_view_text_long_4 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_4 -= add;
				}
			}
		}
		// B tier: 12000 to 15999 views per tick in quarter 1 and 4000 to 5999 in quarter 4.
		if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (12000, 16000);
				yotube_view_text_long += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (8000, 12000);
				yotube_view_text_long_2 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (8000, 12000);
				yotube_view_text_long_3 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (4000, 6000);
				yotube_view_text_long_4 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_4 -= add;
				}
			}
		}
		if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (20000, 40000);
				yotube_view_text_long += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (14000, 30000);
				yotube_view_text_long_2 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (14000, 30000);
				yotube_view_text_long_3 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (6000, 20000);
				yotube_view_text_long_4 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_4 -= add;
				}
			}
		}
		if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (40000, 80000);
				yotube_view_text_long += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (30000, 40000);
				yotube_view_text_long_2 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (30000, 40000);
				yotube_view_text_long_3 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (20000, 30000);
				yotube_view_text_long_4 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_4 -= add;
				}
			}
		}
		if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (60000, 100000);
				yotube_view_text_long += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (40000, 80000);
				yotube_view_text_long_2 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (40000, 80000);
				yotube_view_text_long_3 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (20000, 50000);
				yotube_view_text_long_4 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_4 -= add;
				}
			}
		}
		// P tier, above 614400 with no upper bound: 100000 to 199999 views per tick in quarter 1,
		// 40000 to 99999 in quarter 4.
		if (album_completion_controll.journal_long > 614400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (100000, 200000);
				yotube_view_text_long += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (80000, 160000);
				yotube_view_text_long_2 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (80000, 160000);
				yotube_view_text_long_3 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (40000, 100000);
				yotube_view_text_long_4 += add + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					yotube_view_text_long_4 -= add;
				}
			}
			
		}

	}
	/// <summary>
	/// Lowers the sales panel. A press is forwarded to btn_1 on an open Concert_sell(Clone), and
	/// the button sound plays unless a COMPANY_LOGO object exists. Outside the tutorial it shows
	/// btn_up_down[0], hides [1] and moves the panel to the lowered position for the current banner
	/// state.
	/// </summary>
	public void btn_1() {
		if (GameObject.Find ("Concert_sell(Clone)")) {
			
			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_1() ;	

		}
		if (GameObject.Find ("COMPANY_LOGO")) {
		} else {
			GameObject.Find ("BGM_cont").GetComponent<audio_controll>().btn_1();

		}

		if (Tutorial_controll.Tutorial_N != 0) {

			btn_up_down [1].SetActive (false);
			btn_up_down [0].SetActive (true);
			if(shop_controll.BUFF_AD ==0 && !ExternalManager.IsHideBanner() )
			{
				panel.GetComponent<Transform> ().localPosition = new Vector3 (-1.1765f, -151f, 0f);
				sell_people_ing.GetComponent<Transform> ().localPosition = new Vector3 (0f, 629.5f, 0f);
			}
			else 
			{
				panel.GetComponent<Transform> ().localPosition = new Vector3 (-1.1765f, 125.86f, 0f);
				sell_people_ing.GetComponent<Transform> ().localPosition = new Vector3 (0f, 629.5f, 0f);					
			}
		}
	}

	/// <summary>
	/// Raises the sales panel, the mirror of btn_1, with the raised y positions chosen by the same
	/// banner test. In the tutorial it acts only at step 86, where it also calls NextBtn; at other
	/// tutorial steps only the sound plays.
	/// </summary>
	public void btn_2() {
		if (GameObject.Find ("COMPANY_LOGO")) {
		} else {			
			GameObject.Find ("BGM_cont").GetComponent<audio_controll>().btn_1();

		}

		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 86) {
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
			btn_up_down [1].SetActive (true);
			btn_up_down [0].SetActive (false);
			if(shop_controll.BUFF_AD ==0 &&  !ExternalManager.IsHideBanner())
			{
				panel.GetComponent<Transform> ().localPosition = new Vector3 (-1.1765f, 913f, 0f);
				sell_people_ing.GetComponent<Transform> ().localPosition = new Vector3 (0f, 1580f, 0f);
			}
			else 
			{
				panel.GetComponent<Transform> ().localPosition = new Vector3 (-1.1765f, 1190.75f, 0f);
				sell_people_ing.GetComponent<Transform> ().localPosition = new Vector3 (0f, 1580f, 0f);					
			}

		}
		if (Tutorial_controll.Tutorial_N != 0) {
			btn_up_down [1].SetActive (true);
			btn_up_down [0].SetActive (false);
			if(shop_controll.BUFF_AD ==0 && !ExternalManager.IsHideBanner())
			{
				panel.GetComponent<Transform> ().localPosition = new Vector3 (-1.1765f, 913f, 0f);
				sell_people_ing.GetComponent<Transform> ().localPosition = new Vector3 (0f, 1580f, 0f);
			}
			else 
			{
				panel.GetComponent<Transform> ().localPosition = new Vector3 (-1.1765f, 1190.75f, 0f);
				sell_people_ing.GetComponent<Transform> ().localPosition = new Vector3 (0f, 1580f, 0f);					
			}
		}
	}
	/// <summary>
	/// Ranks the quarter that begins at the current tick from the record sales of the stretch
	/// before it, divided by fill_max_RS: at 600 from pre-order sales, at 450 from quarter 1, at
	/// 300 from quarter 2 and at 150 from quarter 3. A ratio of 1 or more gives rank 1, lower
	/// ratios draw from bands of worse ranks, and below 0.25 the draw is 100 to 199.
	/// </summary>
	public void Rank_controll() {
		
		
		
		
		if (test_time_2 == 600) {
			// Worked case: 46000 pre-order sales over 50000 is 0.92, which falls in the 0.9 to
			// 0.95 band and draws 5 to 9.
			if (pre_record_sales_text_long / fill_max_RS >= 1) {
				album_ranking_text_long = 1;
				
			}
			if (pre_record_sales_text_long / fill_max_RS < 1 && pre_record_sales_text_long / fill_max_RS >= 0.95) {
				int i = Random.Range (2, 5);
				album_ranking_text_long = i;
				
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.95 && pre_record_sales_text_long / fill_max_RS >= 0.9) {
				int i = Random.Range (5, 10);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.9 && pre_record_sales_text_long / fill_max_RS >= 0.85) {
				int i = Random.Range (10, 15);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.85 && pre_record_sales_text_long / fill_max_RS >= 0.8) {
				int i = Random.Range (15, 20);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.8 && pre_record_sales_text_long / fill_max_RS >= 0.75) {
				int i = Random.Range (20, 25);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.75 && pre_record_sales_text_long / fill_max_RS >= 0.7) {
				int i = Random.Range (25, 30);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.7 && pre_record_sales_text_long / fill_max_RS >= 0.65) {
				int i = Random.Range (30, 35);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.65 && pre_record_sales_text_long / fill_max_RS >= 0.6) {
				int i = Random.Range (35, 40);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.6 && pre_record_sales_text_long / fill_max_RS >= 0.55) {
				int i = Random.Range (40, 45);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.55 && pre_record_sales_text_long / fill_max_RS >= 0.5) {
				int i = Random.Range (45, 50);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.5 && pre_record_sales_text_long / fill_max_RS >= 0.45) {
				int i = Random.Range (50, 55);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.45 && pre_record_sales_text_long / fill_max_RS >= 0.4) {
				int i = Random.Range (55, 60);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.4 && pre_record_sales_text_long / fill_max_RS >= 0.35) {
				int i = Random.Range (60, 65);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.35 && pre_record_sales_text_long / fill_max_RS >= 0.3) {
				int i = Random.Range (65, 70);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.3 && pre_record_sales_text_long / fill_max_RS >= 0.35) {
				int i = Random.Range (70, 75);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.35 && pre_record_sales_text_long / fill_max_RS >= 0.3) {
				int i = Random.Range (80, 85);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.3 && pre_record_sales_text_long / fill_max_RS >= 0.25) {
				int i = Random.Range (85, 100);
				album_ranking_text_long = i;
			}
			if (pre_record_sales_text_long / fill_max_RS < 0.25 && pre_record_sales_text_long / fill_max_RS >= 0) {
				int i = Random.Range (100, 200);
				album_ranking_text_long = i;
			} 
			// Written at once as OUT or the bare number; change_lang then rewrites both texts with
			// the row 462 suffix or OUT.
			if (album_ranking_text_long > 100) {
				Rank_attack [0].text = string.Format ("OUT");
				album_ranking_text_T.text = string.Format ("OUT");
			} else {
				Rank_attack [0].text = string.Format ("{0}", album_ranking_text_long);
				album_ranking_text_T.text = string.Format ("{0}", album_ranking_text_long);
			}
			// Saved at once, so after a reload change_lang finds this ranking nonzero and returns
			// without ranking again; canvas_controll._info_check is called afterwards.
			PlayerPrefs.SetInt ("album_ranking_text_long", album_ranking_text_long);
			canvas_controll._info_check ();

		}
		// Quarter 2 is ranked from quarter 1's record sales; save_point also runs here, before the
		// texts are written.
		if (test_time_2 == 450) {
			if (record_sales_text_long / fill_max_RS >= 1) {
				album_ranking_text_long_2 = 1;
				
			}
			if (record_sales_text_long / fill_max_RS < 1 && record_sales_text_long / fill_max_RS >= 0.95) {
				int i = Random.Range (2, 5);
				album_ranking_text_long_2 = i;
				
			}
			if (record_sales_text_long / fill_max_RS < 0.95 && record_sales_text_long / fill_max_RS >= 0.9) {
				int i = Random.Range (5, 10);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.9 && record_sales_text_long / fill_max_RS >= 0.85) {
				int i = Random.Range (10, 15);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.85 && record_sales_text_long / fill_max_RS >= 0.8) {
				int i = Random.Range (15, 20);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.8 && record_sales_text_long / fill_max_RS >= 0.75) {
				int i = Random.Range (20, 25);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.75 && record_sales_text_long / fill_max_RS >= 0.7) {
				int i = Random.Range (25, 30);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.7 && record_sales_text_long / fill_max_RS >= 0.65) {
				int i = Random.Range (30, 35);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.65 && record_sales_text_long / fill_max_RS >= 0.6) {
				int i = Random.Range (35, 40);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.6 && record_sales_text_long / fill_max_RS >= 0.55) {
				int i = Random.Range (40, 45);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.55 && record_sales_text_long / fill_max_RS >= 0.5) {
				int i = Random.Range (45, 50);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.5 && record_sales_text_long / fill_max_RS >= 0.45) {
				int i = Random.Range (50, 55);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.45 && record_sales_text_long / fill_max_RS >= 0.4) {
				int i = Random.Range (55, 60);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.4 && record_sales_text_long / fill_max_RS >= 0.35) {
				int i = Random.Range (60, 65);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.35 && record_sales_text_long / fill_max_RS >= 0.3) {
				int i = Random.Range (65, 70);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.3 && record_sales_text_long / fill_max_RS >= 0.35) {
				int i = Random.Range (70, 75);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.35 && record_sales_text_long / fill_max_RS >= 0.3) {
				int i = Random.Range (80, 85);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.3 && record_sales_text_long / fill_max_RS >= 0.25) {
				int i = Random.Range (85, 100);
				album_ranking_text_long_2 = i;
			}
			if (record_sales_text_long / fill_max_RS < 0.25 && record_sales_text_long / fill_max_RS >= 0) {
				int i = Random.Range (100, 200);
				album_ranking_text_long_2 = i;
			} 
			save_point ();

			if (album_ranking_text_long_2 > 100) {
				Rank_attack [1].text = string.Format ("OUT");
				album_ranking_text_T.text = string.Format ("OUT");
			} else {
				Rank_attack [1].text = string.Format ("{0}", album_ranking_text_long);
				album_ranking_text_T.text = string.Format ("{0}", album_ranking_text_long);
			}
			PlayerPrefs.SetInt ("album_ranking_text_long_2", album_ranking_text_long_2);
			canvas_controll._info_check ();
		}
		// Quarter 3 is ranked from quarter 2's record sales.
		if (test_time_2 == 300) {
			if (record_sales_text_long_2 / fill_max_RS >= 1) {
				album_ranking_text_long_3 = 1;
				
			}
			if (record_sales_text_long_2 / fill_max_RS < 1 && record_sales_text_long_2 / fill_max_RS >= 0.95) {
				int i = Random.Range (2, 5);
				album_ranking_text_long_3 = i;
				
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.95 && record_sales_text_long_2 / fill_max_RS >= 0.9) {
				int i = Random.Range (5, 10);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.9 && record_sales_text_long_2 / fill_max_RS >= 0.85) {
				int i = Random.Range (10, 15);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.85 && record_sales_text_long_2 / fill_max_RS >= 0.8) {
				int i = Random.Range (15, 20);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.8 && record_sales_text_long_2 / fill_max_RS >= 0.75) {
				int i = Random.Range (20, 25);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.75 && record_sales_text_long_2 / fill_max_RS >= 0.7) {
				int i = Random.Range (25, 30);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.7 && record_sales_text_long_2 / fill_max_RS >= 0.65) {
				int i = Random.Range (30, 35);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.65 && record_sales_text_long_2 / fill_max_RS >= 0.6) {
				int i = Random.Range (35, 40);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.6 && record_sales_text_long_2 / fill_max_RS >= 0.55) {
				int i = Random.Range (40, 45);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.55 && record_sales_text_long_2 / fill_max_RS >= 0.5) {
				int i = Random.Range (45, 50);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.5 && record_sales_text_long_2 / fill_max_RS >= 0.45) {
				int i = Random.Range (50, 55);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.45 && record_sales_text_long_2 / fill_max_RS >= 0.4) {
				int i = Random.Range (55, 60);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.4 && record_sales_text_long_2 / fill_max_RS >= 0.35) {
				int i = Random.Range (60, 65);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.35 && record_sales_text_long_2 / fill_max_RS >= 0.3) {
				int i = Random.Range (65, 70);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.3 && record_sales_text_long_2 / fill_max_RS >= 0.35) {
				int i = Random.Range (70, 75);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.35 && record_sales_text_long_2 / fill_max_RS >= 0.3) {
				int i = Random.Range (80, 85);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.3 && record_sales_text_long_2 / fill_max_RS >= 0.25) {
				int i = Random.Range (85, 100);
				album_ranking_text_long_3 = i;
			}
			if (record_sales_text_long_2 / fill_max_RS < 0.25 && record_sales_text_long_2 / fill_max_RS >= 0) {
				int i = Random.Range (100, 200);
				album_ranking_text_long_3 = i;
			} 
			if (album_ranking_text_long_3 > 100) {
				Rank_attack [2].text = string.Format ("OUT");
				album_ranking_text_T.text = string.Format ("OUT");
			} else {
				Rank_attack [2].text = string.Format ("{0}", album_ranking_text_long);
				album_ranking_text_T.text = string.Format ("{0}", album_ranking_text_long);
			}
			PlayerPrefs.SetInt ("album_ranking_text_long_3", album_ranking_text_long_3);
			canvas_controll._info_check ();
		}
		// Quarter 4 is ranked from quarter 3's record sales, the last ranking of the sale.
		if (test_time_2 == 150) {
			if (record_sales_text_long_3 / fill_max_RS >= 1) {
				album_ranking_text_long_4 = 1;
				
			}
			if (record_sales_text_long_3 / fill_max_RS < 1 && record_sales_text_long_3 / fill_max_RS >= 0.95) {
				int i = Random.Range (2, 5);
				album_ranking_text_long_4 = i;
				
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.95 && record_sales_text_long_3 / fill_max_RS >= 0.9) {
				int i = Random.Range (5, 10);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.9 && record_sales_text_long_3 / fill_max_RS >= 0.85) {
				int i = Random.Range (10, 15);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.85 && record_sales_text_long_3 / fill_max_RS >= 0.8) {
				int i = Random.Range (15, 20);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.8 && record_sales_text_long_3 / fill_max_RS >= 0.75) {
				int i = Random.Range (20, 25);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.75 && record_sales_text_long_3 / fill_max_RS >= 0.7) {
				int i = Random.Range (25, 30);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.7 && record_sales_text_long_3 / fill_max_RS >= 0.65) {
				int i = Random.Range (30, 35);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.65 && record_sales_text_long_3 / fill_max_RS >= 0.6) {
				int i = Random.Range (35, 40);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.6 && record_sales_text_long_3 / fill_max_RS >= 0.55) {
				int i = Random.Range (40, 45);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.55 && record_sales_text_long_3 / fill_max_RS >= 0.5) {
				int i = Random.Range (45, 50);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.5 && record_sales_text_long_3 / fill_max_RS >= 0.45) {
				int i = Random.Range (50, 55);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.45 && record_sales_text_long_3 / fill_max_RS >= 0.4) {
				int i = Random.Range (55, 60);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.4 && record_sales_text_long_3 / fill_max_RS >= 0.35) {
				int i = Random.Range (60, 65);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.35 && record_sales_text_long_3 / fill_max_RS >= 0.3) {
				int i = Random.Range (65, 70);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.3 && record_sales_text_long_3 / fill_max_RS >= 0.35) {
				int i = Random.Range (70, 75);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.35 && record_sales_text_long_3 / fill_max_RS >= 0.3) {
				int i = Random.Range (80, 85);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.3 && record_sales_text_long_3 / fill_max_RS >= 0.25) {
				int i = Random.Range (85, 100);
				album_ranking_text_long_4 = i;
			}
			if (record_sales_text_long_3 / fill_max_RS < 0.25 && record_sales_text_long_3 / fill_max_RS >= 0) {
				int i = Random.Range (100, 200);
				album_ranking_text_long_4 = i;
			} 
			if (album_ranking_text_long_4 > 100) {
				Rank_attack [3].text = string.Format ("OUT");
				album_ranking_text_T.text = string.Format ("OUT");
			} else {
				Rank_attack [3].text = string.Format ("{0}", album_ranking_text_long);
				album_ranking_text_T.text = string.Format ("{0}", album_ranking_text_long);
			}
			PlayerPrefs.SetInt ("album_ranking_text_long_4", album_ranking_text_long_4);
			canvas_controll._info_check ();
		}
		
		
	}

	/// <summary>
	/// Redraw run on every tick. Phase 1 shows the countdown and pre-order bar and saves album_set
	/// 1 again; phase 2 formats the selling clock, refreshes the active quarter's bars and ranks
	/// each quarter once on its first tick. It then sums the quarters, writes the totals and
	/// recomputes T_total_profit for money_text.
	/// </summary>
	public void change_lang() {
		
		RS_2 = pre_record_sales_text_long + record_sales_text_long;
		
		
		
		if (album_set == 1) {
			
			
			pre_RS_img.fillAmount = pre_record_sales_text_long / fill_max_RS;
			
			// The countdown is shown as 00:SS with a leading zero below 10: 9 gives 00:09 and 60
			// gives 00:60.
			if (test_time >= 10) {
				
				sale_ing_text.text = string.Format ("00:{0}", test_time);
				
			} else {
				
				sale_ing_text.text = string.Format ("00:0{0}", test_time);
				
			}
			
			PlayerPrefs.SetInt ("album_set", 1);
		}
		
		if (album_set == 2) {
			
			
			// Minutes and the two second digits from the tick count: 599 gives min 9 and sec 59,
			// shown as 09:59, and 65 gives 01:05. 600 is the only value with two minute digits, so
			// it shows 10:00 without the extra leading 0.
			int min = test_time_2 / 60;
			int sec = test_time_2 - (min * 60);
			int sec_sec = sec / 10;
			int sec_1 = sec % 10;
			
			if (test_time_2 == 600) {
				sale_ing_text.text = string.Format (min.ToString () + ":" + sec_sec.ToString () + sec_1.ToString ());
			} else {
				sale_ing_text.text = "0" + string.Format (min.ToString () + ":" + sec_sec.ToString () + sec_1.ToString ());
			}
			
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				
				MS_img [0].fillAmount = Music_sales_text_long / fill_max_MS;
				YV_img [0].fillAmount = yotube_view_text_long / fill_max_YV;
				RS_img [0].fillAmount = record_sales_text_long / fill_max_RS;
				
				// Only the first tick of a quarter ranks. A nonzero ranking means it was already
				// computed or restored from PlayerPrefs, and the method returns at once, so totals
				// and profit are not refreshed on that tick. Otherwise Rank_controll picks the
				// rank, save_point stores the counters and the text gets the row 462 suffix.
				if (test_time_2 == 600) {
					if (album_ranking_text_long != 0) {
						return;
					} else {
						Rank_controll ();
						save_point ();
						
						
						if (album_ranking_text_long > 100) {
							Rank_attack [0].text = string.Format ("OUT");
							album_ranking_text_T.text = string.Format ("OUT");
						} else {
							Rank_attack [0].text = string.Format ("{0}{1}", album_ranking_text_long, text_controll.data [462][setting_controll.lang_int]);
							album_ranking_text_T.text = string.Format ("{0}{1}", album_ranking_text_long, text_controll.data [462][setting_controll.lang_int]);
						}
						
					}
					
					
				}
				
			}
			// Quarter 2 window: its bars are refreshed on each tick and its ranking is made at
			// tick 450.
			if (test_time_2 <= 450 && test_time_2 > 300) {
				
				MS_img [1].fillAmount = Music_sales_text_long_2 / fill_max_MS;
				YV_img [1].fillAmount = yotube_view_text_long_2 / fill_max_YV;
				RS_img [1].fillAmount = record_sales_text_long_2 / fill_max_RS;
				
				
				
				if (test_time_2 == 450) {
					if (album_ranking_text_long_2 != 0) {
						return;
					} else {
						Rank_controll ();
						save_point ();
						
						
						if (album_ranking_text_long_2 > 100) {
							Rank_attack [1].text = string.Format ("OUT");
							album_ranking_text_T.text = string.Format ("OUT");
						} else {
							Rank_attack [1].text = string.Format ("{0}{1}", album_ranking_text_long_2, text_controll.data [462][setting_controll.lang_int]);
							album_ranking_text_T.text = string.Format ("{0}{1}", album_ranking_text_long_2, text_controll.data [462][setting_controll.lang_int]);
						}
						
					}
					
					
				}
				
			}
			// Quarter 3 window, ranked at tick 300.
			if (test_time_2 <= 300 && test_time_2 > 150) {
				
				MS_img [2].fillAmount = Music_sales_text_long_3 / fill_max_MS;
				YV_img [2].fillAmount = yotube_view_text_long_3 / fill_max_YV;
				RS_img [2].fillAmount = record_sales_text_long_3 / fill_max_RS;
				
				if (test_time_2 == 300) {
					if (album_ranking_text_long_3 != 0) {
						return;
					} else {
						Rank_controll ();
						save_point ();
						
						
						if (album_ranking_text_long_3 > 100) {
							Rank_attack [2].text = string.Format ("OUT");
							album_ranking_text_T.text = string.Format ("OUT");
						} else {
							Rank_attack [2].text = string.Format ("{0}{1}", album_ranking_text_long_3, text_controll.data [462][setting_controll.lang_int]);
							album_ranking_text_T.text = string.Format ("{0}{1}", album_ranking_text_long_3, text_controll.data [462][setting_controll.lang_int]);
						}
						
					}
					
					
				}
				
			}
			// Quarter 4 window, which includes tick 0 and is ranked at tick 150.
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				MS_img [3].fillAmount = Music_sales_text_long_4 / fill_max_MS;
				YV_img [3].fillAmount = yotube_view_text_long_4 / fill_max_YV;
				RS_img [3].fillAmount = record_sales_text_long_4 / fill_max_RS;
				
				
				if (test_time_2 == 150) {
					if (album_ranking_text_long_4 != 0) {
						return;
					} else {
						Rank_controll ();
						save_point ();
						
						
						if (album_ranking_text_long_4 > 100) {
							Rank_attack [3].text = string.Format ("OUT");
							album_ranking_text_T.text = string.Format ("OUT");
						} else {
							Rank_attack [3].text = string.Format ("{0}{1}", album_ranking_text_long_4, text_controll.data [462][setting_controll.lang_int]);
							album_ranking_text_T.text = string.Format ("{0}{1}", album_ranking_text_long_4, text_controll.data [462][setting_controll.lang_int]);
						}
						
					}
					
					
				}
				
				
			}
			
			
		}
		
		// Pre-order sales count only toward all_RS; music sales and views have no pre-order part.
		all_MS = Music_sales_text_long + Music_sales_text_long_2 + Music_sales_text_long_3 + Music_sales_text_long_4;
		all_YV = yotube_view_text_long + yotube_view_text_long_2 + yotube_view_text_long_3 + yotube_view_text_long_4;
		all_RS = pre_record_sales_text_long + record_sales_text_long + record_sales_text_long_2 + record_sales_text_long_3 + record_sales_text_long_4;
		
		// In phase 3 the captions and phase texts are rewritten on each redraw.
		if (album_set == 3) {
			text_check ();
		}
		// {0:n0} inserts thousands separators; music sales and views take row 463 as their unit,
		// record sales row 461.
		Music_sales_text_T.text = string.Format ("{0:n0}{1}", all_MS, text_controll.data [463][setting_controll.lang_int]);
		record_sales_text_T.text = string.Format ("{0:n0}{1}", all_RS, text_controll.data [461][setting_controll.lang_int]);
		yotube_view_text_T.text = string.Format ("{0:n0}{1}", all_YV, text_controll.data [463][setting_controll.lang_int]);
		// This shows the profit from the previous redraw; the next line recomputes it, and
		// money_text then rewrites this text for any total of 0 or more.
		total_profit_T.text = string.Format ("{0:n0}{1}", T_total_profit, text_controll.G_text);
		
		// Each music sale is worth 2, each record sale 5000 and each view 5, each term truncated
		// to long. For 10000 music sales, 200 records and 4000 views: 20000 + 1000000 + 20000 =
		// 1040000.
		T_total_profit = (long)(all_MS * 2) + (long)(all_RS * 5000) + (long)(all_YV * 5);
		money_text ();
		
	}

	/// <summary>
	/// Writes the twelve quarter counters as strings, since PlayerPrefs has no long type, along
	/// with test_time_2 and the profit string from the last money_text call. Pre-order sales are
	/// not written here; test_time_controll saves them.
	/// </summary>
	public void save_point() {
		
		Music_sales_string_long = Music_sales_text_long.ToString ();
		PlayerPrefs.SetString ("Music_sales_string_long", Music_sales_string_long);
		yotube_view_string_long = yotube_view_text_long.ToString ();
		PlayerPrefs.SetString ("yotube_view_string_long", yotube_view_string_long);
		record_sales_string_long = record_sales_text_long.ToString ();
		PlayerPrefs.SetString ("record_sales_string_long", record_sales_string_long);
		
		Music_sales_string_long_2 = Music_sales_text_long_2.ToString ();
		PlayerPrefs.SetString ("Music_sales_string_long_2", Music_sales_string_long_2);
		yotube_view_string_long_2 = yotube_view_text_long_2.ToString ();
		PlayerPrefs.SetString ("yotube_view_string_long_2", yotube_view_string_long_2);
		record_sales_string_long_2 = record_sales_text_long_2.ToString ();
		PlayerPrefs.SetString ("record_sales_string_long_2", record_sales_string_long_2);
		
		Music_sales_string_long_3 = Music_sales_text_long_3.ToString ();
		PlayerPrefs.SetString ("Music_sales_string_long_3", Music_sales_string_long_3);
		yotube_view_string_long_3 = yotube_view_text_long_3.ToString ();
		PlayerPrefs.SetString ("yotube_view_string_long_3", yotube_view_string_long_3);
		record_sales_string_long_3 = record_sales_text_long_3.ToString ();
		PlayerPrefs.SetString ("record_sales_string_long_3", record_sales_string_long_3);
		
		Music_sales_string_long_4 = Music_sales_text_long_4.ToString ();
		PlayerPrefs.SetString ("Music_sales_string_long_4", Music_sales_string_long_4);
		yotube_view_string_long_4 = yotube_view_text_long_4.ToString ();
		PlayerPrefs.SetString ("yotube_view_string_long_4", yotube_view_string_long_4);
		record_sales_string_long_4 = record_sales_text_long_4.ToString ();
		PlayerPrefs.SetString ("record_sales_string_long_4", record_sales_string_long_4);
		
		PlayerPrefs.SetInt ("test_time_2", test_time_2);
		
		
		PlayerPrefs.SetString ("T_total_profit_string", T_total_profit_string);
		
	}

	/// <summary>
	/// First of four steps that switch the arrows every 0.5 s, one full cycle every 2 s: all three
	/// on, all off, only the first, the first two, then back here. Phases 1 and 2 use different
	/// colors and phase 3 keeps the arrows hidden, but the chain reschedules itself in every phase
	/// until the component is destroyed.
	/// </summary>
	public void ing_controll() {
		if (album_set == 1) {
			for (int i = 0; i<arrow.Length; i++)
				arrow [i].GetComponent<Image> ().color = new Color (255, 0, 0, 255);
			arrow [0].SetActive (true);
			arrow [1].SetActive (true);
			arrow [2].SetActive (true);

		}
		if (album_set == 2) {
			for (int i = 0; i<arrow.Length; i++)
				arrow [i].GetComponent<Image> ().color = new Color (0, 255, 2, 255);
			arrow [0].SetActive (true);
			arrow [1].SetActive (true);
			arrow [2].SetActive (true);
		}
		if (album_set == 3) {
			arrow [0].SetActive (false);
			arrow [1].SetActive (false);
			arrow [2].SetActive (false);
		}
		Invoke ("ing_controll_1", 0.5f);
	}

	/// <summary>
	/// Step two: all arrows hidden, colors kept per phase.
	/// </summary>
	public void ing_controll_1() {
		if (album_set == 1) {
			for (int i = 0; i<arrow.Length; i++)
				arrow [i].GetComponent<Image> ().color = new Color (255, 0, 0, 255);
			arrow [0].SetActive (false);
			arrow [1].SetActive (false);
			arrow [2].SetActive (false);

		}
		if (album_set == 2) {
			for (int i = 0; i<arrow.Length; i++)
				arrow [i].GetComponent<Image> ().color = new Color (0, 255, 2, 255);
			arrow [0].SetActive (false);
			arrow [1].SetActive (false);
			arrow [2].SetActive (false);
		}
		if (album_set == 3) {
			arrow [0].SetActive (false);
			arrow [1].SetActive (false);
			arrow [2].SetActive (false);
		}
		Invoke ("ing_controll_2", 0.5f);
	}

	/// <summary>
	/// Step three: only the first arrow visible.
	/// </summary>
	public void ing_controll_2() {
		if (album_set == 1) {
			for (int i = 0; i<arrow.Length; i++)
				arrow [i].GetComponent<Image> ().color = new Color (255, 0, 0, 255);
			arrow [0].SetActive (true);
			arrow [1].SetActive (false);
			arrow [2].SetActive (false);

		}
		if (album_set == 2) {
			for (int i = 0; i<arrow.Length; i++)
				arrow [i].GetComponent<Image> ().color = new Color (0, 255, 2, 255);
			arrow [0].SetActive (true);
			arrow [1].SetActive (false);
			arrow [2].SetActive (false);
		}
		if (album_set == 3) {
			arrow [0].SetActive (false);
			arrow [1].SetActive (false);
			arrow [2].SetActive (false);
		}
		Invoke ("ing_controll_3", 0.5f);
	}

	/// <summary>
	/// Step four: the first two arrows visible, then the chain returns to ing_controll.
	/// </summary>
	public void ing_controll_3() {
		if (album_set == 1) {
			for (int i = 0; i<arrow.Length; i++)
				arrow [i].GetComponent<Image> ().color = new Color (255, 0, 0, 255);
			arrow [0].SetActive (true);
			arrow [1].SetActive (true);
			arrow [2].SetActive (false);

		}
		if (album_set == 2) {
			for (int i = 0; i<arrow.Length; i++)
				arrow [i].GetComponent<Image> ().color = new Color (0, 255, 2, 255);
			arrow [0].SetActive (true);
			arrow [1].SetActive (true);
			arrow [2].SetActive (false);
		}
		if (album_set == 3) {
			arrow [0].SetActive (false);
			arrow [1].SetActive (false);
			arrow [2].SetActive (false);
		}

		Invoke ("ing_controll", 0.5f);

	}

	/// <summary>
	/// Shows the sale notice for 1.5 s unless the sale has finished. Invoke finds methods by their
	/// name string, so the string must match notice_settign_2 exactly as spelled; renaming either
	/// side stops the notice from hiding.
	/// </summary>
	public void notice_setting() {
		if (album_set == 3) {
			notice_sell.SetActive (false);
		} else {
			notice_sell.SetActive (true);
			Invoke ("notice_settign_2", 1.5f);
		}
	}

	public void notice_settign_2() {
		notice_sell.SetActive (false);
	}

	/// <summary>
	/// Called repeatedly from Start; it does nothing once the active timer has reached 0. With
	/// sell_people_ing at local (0, 1174, 0), compared by Unity's tolerant Vector3 ==, it may
	/// record a sale through get_pre_order in phase 1 or get_pre_order_2 in phase 2; at any other
	/// position it may spawn a fan motion instead.
	/// </summary>
	public void fan_spwan_upstair() {
		if (album_set == 1 && test_time == 0) {
			return;
		}
		if (album_set == 2 && test_time_2 == 0) {
			return;
		}
		

		if (sell_people_ing.GetComponent<Transform> ().localPosition == new Vector3 (0f, 1174f, 0f)) {

			// motion_set is cleared in the order position and set in the other branch, each time
			// this method runs.
			sell_motion_controll_2.motion_set = false;
			int rdNum = Random.Range (1, 101);

	

			// Random.Range(1, 101) gives 1 to 100. With pro_buff_int 1 the test is rdNum + 2 > 80,
			// true for 79 to 100, a 22 % chance; with 5 it becomes rdNum + 10 > 80, 30 %; with -5,
			// rdNum - 10 > 80, 10 %.
			if (rdNum + pro_buff_int * 2 > 80) {
				if (album_set == 1) {
					get_pre_order ();
				}
				
				if (album_set == 2) {
					get_pre_order_2 ();
				}
				
				
			}
			
		} else {
			
			sell_motion_controll_2.motion_set = true;
			
			// The fan-motion threshold drops with the journal tier from 80 to 5 while the bonus
			// multiplier grows from 2 to 20; above 1728000, with pro_buff_int 1, rdNum + 20 > 5
			// holds for every roll.
			if (album_completion_controll.journal_long >= 0 && album_completion_controll.journal_long <= 14400) {
				int rdNum = Random.Range (1, 101);
				

				if (rdNum + pro_buff_int * 2 > 80) {
					fan_drop_2 ();
				}
				
			}
			if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400) {
				int rdNum = Random.Range (1, 101);
				

				if (rdNum + pro_buff_int * 2 > 60) {
					fan_drop_2 ();
				}
				
			}
			if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000) {
				int rdNum = Random.Range (1, 101);
				

				if (rdNum + pro_buff_int * 2 > 50) {
					fan_drop_2 ();
				}
				
			}
			if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400) {
				int rdNum = Random.Range (1, 101);
				

				if (rdNum + pro_buff_int * 2 > 40) {
					fan_drop_2 ();
				}
				
			}
			if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400) {
				int rdNum = Random.Range (1, 101);
				

				if (rdNum + pro_buff_int * 3 > 30) {
					fan_drop_2 ();
				}
				
			}
			if (album_completion_controll.journal_long > 614400 && album_completion_controll.journal_long <= 864000) {
				int rdNum = Random.Range (1, 101);
				

				if (rdNum + pro_buff_int * 5 > 20) {
					fan_drop_2 ();
				}
				
			}
			if (album_completion_controll.journal_long > 864000 && album_completion_controll.journal_long <= 1728000) {
				int rdNum = Random.Range (1, 101);
				

				if (rdNum + pro_buff_int * 10 > 10) {
					fan_drop_2 ();
				}
				
			}
			if (album_completion_controll.journal_long > 1728000) {
				int rdNum = Random.Range (1, 101);
				

				if (rdNum + pro_buff_int * 20 > 5) {
					fan_drop_2 ();
				}
				
			}
			
		}
		
	}

	//팬 req 하는 모션 스폰
	public void fan_drop_2() {
		// The prefab is loaded once as a template for its scale and again to instantiate; both
		// results go into Main_controll's shared static slots, replacing what they held. The copy
		// is parented under Down_fan_f at a fixed local position.
		Main_controll._child2 = Resources.Load("Prefab/sell_motion_2")as GameObject;
		
		Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion_2")as GameObject);
		Main_controll._child.transform.SetParent(GameObject.Find("Down_fan_f").transform);
		
		Main_controll._child.transform.localPosition = new Vector3 (1096f, 461f, 0f);
		Main_controll._child.transform.localRotation = new Quaternion(0f,180f,0f,0f);
		
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

	}

	//판매 완료시, 골드/경험치 얻는 팝업 창 띄우기
	public void sell_end() {
		// Skipped when Tutorial_controll.Tutorial_N is 0. Otherwise PRODU_RESULT is created under
		// Main_panel at its local origin with the template's scale, through the same Main_controll
		// static slots as fan_drop_2.
		if (Tutorial_controll.Tutorial_N != 0) {
			
			Main_controll._child2 = Resources.Load("Prefab/PRODU_RESULT")as GameObject;
			
			Main_controll._child = Instantiate(Resources.Load("Prefab/PRODU_RESULT")as GameObject);
			Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
			
			Main_controll._child.transform.localPosition = new Vector3 (0, 0, 0f);
			
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			

		}
	}

	/// <summary>
	/// Adds one pre-order roll to pre_record_sales_text_long, with the same tier boundaries for
	/// AlbumRank and the same pro_buff_int formula as the selling methods; times is 1, so it leaves
	/// add unchanged. Here journal_long 0 counts as tier F. Only phase 1 adds sales, though
	/// AlbumRank is set in any phase.
	/// </summary>
	public void get_pre_order() { 
		long times = 1;

		if (album_completion_controll.journal_long >= 0 && album_completion_controll.journal_long <= 1600) {
			AlbumRank = "F";
			if (album_set == 1) {
				long add = Random.Range (20, 200);
				pre_record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					pre_record_sales_text_long -= add;
				}
				
			}
			
		}
		
		// D tier draws 100 to 999; with pro_buff_int 2 an add of 400 gives 400 + 200 = 600.
		if (album_completion_controll.journal_long > 1600 && album_completion_controll.journal_long <= 6400) {
			AlbumRank = "D";
			if (album_set == 1) {
				long add = Random.Range (100, 1000);
				pre_record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					pre_record_sales_text_long -= add;
				}
				
			}
			
		}
		
		if (album_completion_controll.journal_long >= 6400 && album_completion_controll.journal_long <= 14400) {
			AlbumRank = "C";
			if (album_set == 1) {
				long add = Random.Range (200, 2000);
				pre_record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					pre_record_sales_text_long -= add;
				}
				
			}
			
		}

		
		if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400) {
			AlbumRank = "B";
			if (album_set == 1) {
				long add = Random.Range (400, 2400);
				pre_record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					pre_record_sales_text_long -= add;
				}
				
			}
			
		}

		
		if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000) {
			AlbumRank = "A";
			if (album_set == 1) {
				long add = Random.Range (800, 2400);
				pre_record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					pre_record_sales_text_long -= add;
				}
				
			}
			
		}

		
		if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400) {
			AlbumRank = "S";
			if (album_set == 1) {
				long add = Random.Range (1200, 3200);
				pre_record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					pre_record_sales_text_long -= add;
				}
				
			}
			
		}

		
		if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400) {
			AlbumRank = "SS";
			if (album_set == 1) {
				long add = Random.Range (1600, 3600);
				pre_record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					pre_record_sales_text_long -= add;
				}
				
			}
			
		}

		
		// P tier draws 2000 to 3999 per successful roll.
		if (album_completion_controll.journal_long > 614400) {
			AlbumRank = "P";
			if (album_set == 1) {
				long add = Random.Range (2000, 4000);
				pre_record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					pre_record_sales_text_long -= add;
				}
				
			}
			
		}

		
		
		
	}

	/// <summary>
	/// Record sales during selling, added only when fan_spwan_upstair finds the view in order
	/// position and the roll passes. The quarter comes from test_time_2 as in music_source_sell,
	/// and AlbumRank is not touched. Ranges are far below those for music and views: tier F quarter
	/// 4 draws 1 to 9.
	/// </summary>
	public void get_pre_order_2() {
		long times = 1;
		
		if (album_completion_controll.journal_long >= 0 && album_completion_controll.journal_long <= 1600 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (10, 100);
				record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (5, 50);
				record_sales_text_long_2 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (3, 30);
				record_sales_text_long_3 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (1, 10);
				record_sales_text_long_4 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_4 -= add;
				}
			}



		}

		
		if (album_completion_controll.journal_long > 1600 && album_completion_controll.journal_long <= 6400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (50, 500);
				record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (25, 250);
				// This quarter uses the same buff formula as the other quarters.
				record_sales_text_long_2 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (15, 150);
				record_sales_text_long_3 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (10, 100);
				record_sales_text_long_4 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_4 -= add;
				}
			}
			
			
		}

		if (album_completion_controll.journal_long >= 6400 && album_completion_controll.journal_long <= 14400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (100, 1000);
				record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (50, 500);
				record_sales_text_long_2 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (25, 250);
				record_sales_text_long_3 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (15, 150);
				record_sales_text_long_4 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_4 -= add;
				}
			}
			
			
		}

		// B tier: 200 to 1199 in quarter 1, halving roughly each quarter down to 25 to 249.
		if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400 && album_set == 2) {
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (200, 1200);
				record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (100, 1000);
				record_sales_text_long_2 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (50, 500);
				record_sales_text_long_3 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (25, 250);
				record_sales_text_long_4 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_4 -= add;
				}
			}
		}
		
		if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (400, 1400);
				record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (200, 1200);
				record_sales_text_long_2 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (100, 1000);
				record_sales_text_long_3 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (50, 500);
				record_sales_text_long_4 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_4 -= add;
				}
			}
			
		}
		
		if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (600, 1600);
				record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (400, 1400);
				record_sales_text_long_2 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (200, 1200);
				record_sales_text_long_3 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (100, 1000);
				record_sales_text_long_4 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_4 -= add;
				}
			}
			
		}
		
		if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (800, 1800);
				record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (600, 1600);
				record_sales_text_long_2 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (400, 1400);
				record_sales_text_long_3 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (200, 1200);
				record_sales_text_long_4 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_4 -= add;
				}
			}
			
		}
		
		// P tier: 1000 to 1999 in quarter 1 and 200 to 499 in quarter 4.
		if (album_completion_controll.journal_long > 614400 && album_set == 2) {
			
			if (test_time_2 <= 600 && test_time_2 > 450) {
				long add = Random.Range (1000, 2000);
				record_sales_text_long += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long -= add;
				}
			}
			if (test_time_2 <= 450 && test_time_2 > 300) {
				long add = Random.Range (800, 1500);
				record_sales_text_long_2 += (add * times) + (add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_2 -= add;
				}
			}
			if (test_time_2 <= 300 && test_time_2 > 150) {
				long add = Random.Range (400, 1000);
				record_sales_text_long_3 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_3 -= add;
				}
			}
			if (test_time_2 <= 150 && test_time_2 >= 0) {
				long add = Random.Range (200, 500);
				record_sales_text_long_4 += (add * times) +(add / pro_buff_int);
				if (pro_buff_int == 1) {
					record_sales_text_long_4 -= add;
				}
			}
			
		}
		
		
	}

	/// <summary>
	/// Formats T_total_profit in unit groups using the words in Money_controll.jo_s, eok_s and
	/// man_s plus text_controll.G_text. Language codes "1", "4", "5" and "6" group by 10^4, 10^8
	/// and 10^12; all others by 10^3, 10^6 and 10^9 with the same three words. Zero lower groups
	/// are dropped, and the result is kept in T_total_profit_string for saving.
	/// </summary>
	public void money_text() {
		
		if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" || setting_controll.lang_int == "5" || setting_controll.lang_int == "6") {
			
			// text_40, text_30 and text_21 are the remainders below 10^12, 10^8 and 10^4. For
			// 12345: it lies between 10^4 and 10^8 and text_21 is 2345, so the text reads 1,
			// man_s, a space, 2,345 and G_text.
			long text_40 = T_total_profit % 1000000000000;
			long text_30 = T_total_profit % 100000000;
			long text_21 = T_total_profit % 10000;
			long text_1 = T_total_profit % 1; 
			
			// Within a band the tests run in order and a later match overwrites an earlier one, so
			// the final text depends on which remainders are zero.
			if (T_total_profit >= 1000000000000) {
				if (text_21 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", T_total_profit / 1000000000000, Money_controll.jo_s, text_40 / 100000000, Money_controll.eok_s, text_30 / 10000, Money_controll.man_s, text_controll.G_text);
				}
				if (text_30 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3}{4}", T_total_profit / 1000000000000, Money_controll.jo_s, text_40 / 100000000, Money_controll.eok_s, text_controll.G_text);
				}
				if (text_40 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1}{2}", T_total_profit / 1000000000000, Money_controll.jo_s, text_controll.G_text);
				}
				if (text_21 != 0 && text_30 != 0 && text_40 != 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", T_total_profit / 1000000000000, Money_controll.jo_s, text_40 / 100000000, Money_controll.eok_s, text_30 / 10000, Money_controll.man_s, text_21, text_controll.G_text);
				}
			}
			if (T_total_profit < 1000000000000 && T_total_profit >= 100000000) {
				if (text_21 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3}{4}", T_total_profit / 100000000, Money_controll.eok_s, text_30 / 10000, Money_controll.man_s, text_controll.G_text);
				}
				if (text_30 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1}{2}", T_total_profit / 100000000, Money_controll.eok_s, text_controll.G_text);
				}
				if (text_21 != 0 && text_30 != 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5}", T_total_profit / 100000000, Money_controll.eok_s, text_30 / 10000, Money_controll.man_s, text_21, text_controll.G_text);
				}
			}
			if (T_total_profit < 100000000 && T_total_profit >= 10000) {
				if (text_21 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1}{2}", T_total_profit / 10000, Money_controll.man_s, text_controll.G_text);
				}
				else {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3}", T_total_profit / 10000, Money_controll.man_s, text_21, text_controll.G_text);
				}
			}
			// A negative total matches no band and keeps the text change_lang wrote.
			if (T_total_profit >= 0 && T_total_profit < 10000) {
				total_profit_T.text = string.Format ("{0:n0}{1}", T_total_profit, text_controll.G_text);
			}
			
		} else {
			
			
			// Example for 1040000 in this branch: text_21 is 0 and text_30 is 40000, so only the
			// first case of the 10^6 band matches, giving 1, eok_s, a space, 40, man_s and G_text.
			long text_40 = T_total_profit % 1000000000;
			long text_30 = T_total_profit % 1000000;
			long text_21 = T_total_profit % 1000; 
			long text_1 = T_total_profit % 1; 
			
			if (T_total_profit >= 1000000000) {
				if (text_21 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", T_total_profit / 1000000000, Money_controll.jo_s, text_40 / 1000000, Money_controll.eok_s, text_30 / 1000, Money_controll.man_s, text_controll.G_text);
				}
				if (text_30 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3}{4}", T_total_profit / 1000000000, Money_controll.jo_s, text_40 / 1000000, Money_controll.eok_s, text_controll.G_text);
				}
				if (text_40 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1}{2}", T_total_profit / 1000000000, Money_controll.jo_s, text_controll.G_text);
				}
				if (text_21 != 0 && text_30 != 0 && text_40 != 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", T_total_profit / 1000000000, Money_controll.jo_s, text_40 / 1000000, Money_controll.eok_s, text_30 / 1000, Money_controll.man_s, text_21, text_controll.G_text);
				}
			}
			if (T_total_profit < 1000000000 && T_total_profit >= 1000000) {
				if (text_21 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3}{4}", T_total_profit / 1000000, Money_controll.eok_s, text_30 / 1000, Money_controll.man_s, text_controll.G_text);
				}
				if (text_30 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1}{2}", T_total_profit / 1000000, Money_controll.eok_s, text_controll.G_text);
				}
				if (text_21 != 0 && text_30 != 0) {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5}", T_total_profit / 1000000, Money_controll.eok_s, text_30 / 1000, Money_controll.man_s, text_21, text_controll.G_text);
				}
			}
			if (T_total_profit < 1000000 && T_total_profit >= 1000) {
				if (text_21 == 0) {
					total_profit_T.text = string.Format ("{0:n0}{1}{2}", T_total_profit / 1000, Money_controll.man_s, text_controll.G_text);
				}
				else {
					total_profit_T.text = string.Format ("{0:n0}{1} {2:n0}{3}", T_total_profit / 1000, Money_controll.man_s, text_21, text_controll.G_text);
				}
			}
			if (T_total_profit >= 0 && T_total_profit < 1000) {
				total_profit_T.text = string.Format ("{0:n0}{1}", T_total_profit, text_controll.G_text);
			}
			
		}
		// save_point and test_time_controll save this string, not the long.
		T_total_profit_string = T_total_profit.ToString ();
		
	}

	/// <summary>
	/// Outside the tutorial, opens the NOTIFICATION prefab under Main_panel with the template's
	/// local position and scale; notification_controll.notifi_N is set to 28 before the prefab is
	/// created.
	/// </summary>
	public void btn_to_finish() {
		if (Tutorial_controll.Tutorial_N != 0) {
			
			notification_controll.notifi_N = 28;
			Main_controll._child2 = Resources.Load("Prefab/NOTIFICATION")as GameObject;
			Main_controll._child = Instantiate(Resources.Load("Prefab/NOTIFICATION")as GameObject);
			Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
			Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			
		}
	}

	/// <summary>
	/// Ends the sale at once: sets ads_speed, writes all_RS, all_MS and all_YV from one random draw
	/// per tier, sets all four rankings from a tier band, saves the rankings, opens the result
	/// popup through sell_end and destroys this GameObject. The quarter counters, album_set and the
	/// timers are not changed here.
	/// </summary>
	public void to_finish_result() {
		ads_speed = 1;

				if (album_completion_controll.journal_long >= 0 && album_completion_controll.journal_long <= 1600) {
						    // Adding 1 to the upper bound makes the integer draw inclusive: 50 to
						    // 60.
						    long RS_add1 = Random.Range (50, 60+1);
				// Division binds before multiplication: add + (add / pro_buff_int) * 240. For
				// RS_add1 55 that is 55 + 13200 = 13255 with pro_buff_int 1, and 55 + 11 * 240 =
				// 2695 with 5.
				all_RS = RS_add1 + RS_add1 / pro_buff_int*120*2;
						    long MS_add2 = Random.Range (1500, 2500);
				all_MS = MS_add2 + MS_add2 / pro_buff_int*1200;
						    long YV_add3 = Random.Range (2000, 3000);
				all_YV = YV_add3 + YV_add3 / pro_buff_int*1200;
				// Draws of 100 to 199 show as outside the chart for every value above 100.
				album_ranking_text_long = Random.Range (100, 200);
				album_ranking_text_long_2 = Random.Range (100, 200);
				album_ranking_text_long_3 = Random.Range (100, 200);
				album_ranking_text_long_4 = Random.Range (100, 200);
				}
				if (album_completion_controll.journal_long > 1600 && album_completion_controll.journal_long <= 6400) {
						    long RS_add1 = Random.Range (255, 295+1);
				all_RS = RS_add1 + RS_add1 / pro_buff_int*240*2;
						    long MS_add2 = Random.Range (3500, 4500);
				all_MS = MS_add2 + MS_add2 / pro_buff_int*1200;
						    long YV_add3 = Random.Range (5500, 6500);
				all_YV = YV_add3 + YV_add3 / pro_buff_int*1200;
				album_ranking_text_long = Random.Range (70, 100);
				album_ranking_text_long_2 = Random.Range (70, 100);
				album_ranking_text_long_3 = Random.Range (70, 100);
				album_ranking_text_long_4 = Random.Range (70, 100);

				}
				if (album_completion_controll.journal_long >= 6400 && album_completion_controll.journal_long <= 14400) {
						    long RS_add1 = Random.Range (500, 600+1);
				all_RS = RS_add1 + RS_add1 / pro_buff_int*300*2;
						    long MS_add2 = Random.Range (7000, 8000);
				all_MS = MS_add2 + MS_add2 / pro_buff_int*1200;
						    long YV_add3 = Random.Range (9000, 11000);
				all_YV = YV_add3 + YV_add3 / pro_buff_int*1200;
				album_ranking_text_long = Random.Range (50, 90);
				album_ranking_text_long_2 = Random.Range (50, 90);
				album_ranking_text_long_3 = Random.Range (50, 90);
				album_ranking_text_long_4 = Random.Range (50, 90);

				}

				if (album_completion_controll.journal_long > 14400 && album_completion_controll.journal_long <= 38400) {
						    long RS_add1 = Random.Range (630, 770+1);
				all_RS = RS_add1 + RS_add1 / pro_buff_int*360*2;
						    long MS_add2 = Random.Range (17500, 22500);
				all_MS = MS_add2 + MS_add2 / pro_buff_int*1200;
						    long YV_add3 = Random.Range (13000, 15000);
				all_YV = YV_add3 + YV_add3 / pro_buff_int*1200;
				album_ranking_text_long = Random.Range (40, 70);
				album_ranking_text_long_2 = Random.Range (40, 70);
				album_ranking_text_long_3 = Random.Range (40, 70);
				album_ranking_text_long_4 = Random.Range (40, 70);

				}

				if (album_completion_controll.journal_long > 38400 && album_completion_controll.journal_long <= 96000) {
						    long RS_add1 = Random.Range (810, 990+1);
				all_RS = RS_add1 + RS_add1 / pro_buff_int*420*2;
						    long MS_add2 = Random.Range (35000, 45000);
				all_MS = MS_add2 + MS_add2 / pro_buff_int*1200;
						    long YV_add3 = Random.Range (29000, 31000);
				all_YV = YV_add3 + YV_add3 / pro_buff_int*1200;
				album_ranking_text_long = Random.Range (10, 40);
				album_ranking_text_long_2 = Random.Range (10, 40);
				album_ranking_text_long_3 = Random.Range (10, 40);
				album_ranking_text_long_4 = Random.Range (10, 40);

				}

				if (album_completion_controll.journal_long > 96000 && album_completion_controll.journal_long <= 230400) {
						    long RS_add1 = Random.Range (1000, 1200+1);
				all_RS = RS_add1 + RS_add1 / pro_buff_int*480*2;
						    long MS_add2 = Random.Range (70000, 80000);
				all_MS = MS_add2 + MS_add2 / pro_buff_int*1200;
						    long YV_add3 = Random.Range (55000, 65000);
				all_YV = YV_add3 + YV_add3 / pro_buff_int*1200;
				album_ranking_text_long = Random.Range (1, 20);
				album_ranking_text_long_2 = Random.Range (1, 20);
				album_ranking_text_long_3 = Random.Range (1, 20);
				album_ranking_text_long_4 = Random.Range (1, 20);

				}
				if (album_completion_controll.journal_long > 230400 && album_completion_controll.journal_long <= 614400) {
						    long RS_add1 = Random.Range (300, 1500+1);
				all_RS = RS_add1 + RS_add1 / pro_buff_int*540*2;
						    long MS_add2 = Random.Range (250000, 350000);
				all_MS = MS_add2 + MS_add2 / pro_buff_int*1200;
						    long YV_add3 = Random.Range (75000, 85000);
				all_YV = YV_add3 + YV_add3 / pro_buff_int*1200;
				album_ranking_text_long = Random.Range (1, 3);
				album_ranking_text_long_2 = Random.Range (1, 3);
				album_ranking_text_long_3 = Random.Range (1, 3);
				album_ranking_text_long_4 = Random.Range (1, 3);

				}
				// The top tier gets rank 1 in all four quarters.
				if (album_completion_controll.journal_long > 614400) {
						    long RS_add1 = Random.Range (1200, 1800+1);
				all_RS = RS_add1 + RS_add1 / pro_buff_int*600*2;
						    long MS_add2 = Random.Range (700000, 800000);
				all_MS = MS_add2 + MS_add2 / pro_buff_int*1200;
						    long YV_add3 = Random.Range (140000, 160000);
				all_YV = YV_add3 + YV_add3 / pro_buff_int*1200;
				album_ranking_text_long = 1;
				album_ranking_text_long_2 = 1;
				album_ranking_text_long_3 = 1;
				album_ranking_text_long_4 = 1;

				}
				// Only the rankings are persisted here; the totals stay in the static all_ fields.
				PlayerPrefs.SetInt ("album_ranking_text_long", album_ranking_text_long);
				PlayerPrefs.SetInt ("album_ranking_text_long_2", album_ranking_text_long_2);
				PlayerPrefs.SetInt ("album_ranking_text_long_3", album_ranking_text_long_3);
				PlayerPrefs.SetInt ("album_ranking_text_long_4", album_ranking_text_long_4);
				sell_end ();
		
		// Destroying the GameObject stops this component's pending Invoke calls, including the
		// arrow chain and fan spawns; the static fields keep their values.
		Destroy(this.gameObject);
		
	}
}
