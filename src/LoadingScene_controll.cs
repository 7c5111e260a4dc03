/*
 * Five MonoBehaviour UI controllers that keep their state in PlayerPrefs and in static fields of
 * other classes, such as Main_controll.GameOBJ_name, setting_controll.lang_int and the
 * text_controll.data table, which is indexed by row and then language. album_title_controll checks
 * a typed album title, saves it and hands control to the PRODUCING(Clone) object. ATTENDANCE
 * counts daily check-ins from 1 to 35: it pays currency on most days and opens an idol gacha on
 * every seventh. audio_controll loads clips from Resources into four AudioSource objects, and the
 * other controllers play sounds through it. auto_controll shows and saves an on/off toggle, and
 * award_get_gem pays a prize chosen by talk_box_talk_controll.Prize_N.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Dialog for naming an album: it saves the title under the "title_text" key, starts producing_text
/// on PRODUCING(Clone), then destroys its own ALBUM_TITLE(Clone) object.
/// </summary>
public class album_title_controll : MonoBehaviour
	{
	public UnityEngine.UI.InputField title_text;

	public static string title_string;
	public static int title_N;
	public UnityEngine.UI.Text album_title_text;
	public UnityEngine.UI.Text title2_text;
	public UnityEngine.UI.Text okey_text;
	public UnityEngine.UI.Text plz_enter_text;

	private producing_text _producing_text;

	/// <summary>
	/// lang_int is read from PlayerPrefs before change_lang runs, because change_lang picks each
	/// label's column in text_controll.data by that value.
	/// </summary>
	void Start ()
		{

		Main_controll.GameOBJ_name = gameObject.name;

		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();

		change_lang ();

		// The field starts empty, so btn_okey falls back to the default title unless the user
		// types something.
		title_text.text = null;

		}
	
	/// <summary>
	/// Every path sets GameOBJ_name to "PRODUCING(Clone)" at the end, including the path that
	/// rejects the title and leaves the dialog open.
	/// </summary>
	public void btn_okey ()
		{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
        // 튜토리얼
        if (Tutorial_controll.Tutorial_N == 0)
        {
        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(769, 370, 0);

        GameObject tutorialWindow = GameObject.Find("TUTORIAL(Clone)");
        GameObject ChangeObjPrefab = Resources.Load<GameObject>("Prefab/TUTORIAL/TUTO_editBtn");
        GameObject ChangeObj;

        // The prefab is loaded a second time for the instance; ChangeObjPrefab supplies only the
        // scale.
        ChangeObj = (GameObject)Object.Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_editBtn"));
        ChangeObj.transform.SetParent(tutorialWindow.transform);
        // Works out to a local position of (772, 249, 0) inside the tutorial window.
        ChangeObj.transform.localPosition = new Vector3(-352f+1124f, -521+770f, 0);
        ChangeObj.transform.localScale = ChangeObjPrefab.transform.localScale;
        }
		if (title_text.text == string.Empty)
			{
			// An empty field becomes text row 221 in the current language, so a title is always
			// saved.
			title_text.text = string.Format ("{0}", text_controll.data [221] [setting_controll.lang_int]);
			PlayerPrefs.SetString ("title_text", title_text.text);
			title_check_set ();
			}
		else {

			// Any one of the characters / _ = : , rejects the title; for example, "My_Album"
			// contains "_" and only shows the notice.
			bool A = title_text.text.Contains ("/");
			bool B = title_text.text.Contains ("_");
			bool C = title_text.text.Contains ("=");
			bool D = title_text.text.Contains (":");
			bool E = title_text.text.Contains (",");

			if (A | B | C | D | E) {
				
				Notice ();
			}

			// This is the exact opposite of the test above, so exactly one of the two branches
			// runs.
			if (!A && !B && !C && !D && !E) {
				PlayerPrefs.SetString ("title_text", title_text.text);
				title_check_set ();
			}

		}
			Main_controll.GameOBJ_name = "PRODUCING(Clone)";
		}

	/// <summary>
	/// notifi_N is set before the NOTIFICATION prefab is created. SetParent keeps the world
	/// position, so the prefab's local position and scale are copied back onto the instance
	/// afterwards.
	/// </summary>
	public void Notice ()
		{
		notification_controll.notifi_N = 29;

		GameObject ArrowParent = GameObject.Find ("Money_panel");
		GameObject Arrow2;
		GameObject ObjPrefab = Resources.Load<GameObject>("Prefab/NOTIFICATION");
		Arrow2 = Instantiate(ObjPrefab);
		Arrow2.transform.SetParent (ArrowParent.transform);
		Arrow2.transform.localPosition = ObjPrefab.transform.localPosition;
		Arrow2.transform.localScale = ObjPrefab.transform.localScale;
		}

	/// <summary>
	/// Sets the "title_N" key to 1, runs Start_1 on the PRODUCING(Clone) object's producing_text,
	/// then closes the dialog.
	/// </summary>
	public void title_check_set ()
		{
		PlayerPrefs.SetInt ("title_N", 1);

		_producing_text = GameObject.Find ("PRODUCING(Clone)").GetComponent<producing_text> ();
		_producing_text.Start_1 ();

		Destroy (GameObject.Find ("ALBUM_TITLE(Clone)"));
		}

	/// <summary>
	/// Fills the four labels from text rows 217, 218, 103 and 219 in the current language.
	/// </summary>
	public void change_lang ()
		{
		album_title_text.text = string.Format ("{0}", text_controll.data [217] [setting_controll.lang_int]);
		title2_text.text = string.Format ("{0}", text_controll.data [218] [setting_controll.lang_int]);
		okey_text.text = string.Format ("{0}", text_controll.data [103] [setting_controll.lang_int]);
		plz_enter_text.text = string.Format ("{0}", text_controll.data [219] [setting_controll.lang_int]);
		}

	/// <summary>
	/// The click sound always plays. The dialog closes only when Tutorial_N is not 0: "title_N" is
	/// reset to 0 and title_string is cleared, so during tutorial step 0 the button does nothing
	/// else.
	/// </summary>
	public void btn_exit ()
		{

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
        if (Tutorial_controll.Tutorial_N != 0)
        {
        PlayerPrefs.SetInt("title_N", 0);
        title_string = null;
        Main_controll.GameOBJ_name = "PRODUCING(Clone)";
        Destroy(GameObject.Find("ALBUM_TITLE(Clone)"));
        }

		}
}

/// <summary>
/// Daily check-in board: AttendanceCheck_N counts claimed days, and each claimed day's Alpha_panel
/// entry is shown as marked.
/// </summary>
public class ATTENDANCE : MonoBehaviour
	{
	/// <summary>
	/// SetWindow activates the first AttendanceCheck_N entries. The saved count can reach 34, so
	/// the array needs at least that many elements.
	/// </summary>
	public GameObject[] Alpha_panel;
	public static int AttendanceCheck_N;
	public UnityEngine.UI.Button OkBtn;
	/// <summary>
	/// The amount paid by the last regular check-in, AloneLv * 10.
	/// </summary>
	public static int AttendanceAlone;
	public UnityEngine.UI.Text attendance_text;
	public UnityEngine.UI.Text get_gift;
	public GameObject ExitBtn_obj;
	public UnityEngine.UI.Text LastTime;
	private float effectPosicionX;
	/// <summary>
	/// Goes up by one on each check-in that isn't a multiple of 7, so rewards grow: 10, 20, 30 and
	/// so on. It is reset to 0 only when the count reaches 35.
	/// </summary>
	private int AloneLv;

	void Start ()
		{
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		text_controll.CustomProcess ();
		Main_controll.GameOBJ_name = gameObject.name;

		if (AttendanceCheck_N % 7 == 0) {
			effectPosicionX = 0;
		}

		SetWindow ();

		attendance_text.text = string.Format ("{0}", text_controll.data [1210] [setting_controll.lang_int]);

		get_gift.text = string.Format ("{0}", text_controll.data [1211] [setting_controll.lang_int]);

		// When the board is opened from settings (Attend_Setting), only the exit button shows and
		// nothing can be claimed.
		if (setting_controll.Attend_Setting) {
			OkBtn.gameObject.SetActive (false);
			ExitBtn_obj.SetActive (true);

			}

		if (!setting_controll.Attend_Setting) {
			OkBtn.gameObject.SetActive (true);
			ExitBtn_obj.SetActive (false);
		}

		// Shows text row 1378 and the time saved by the last GetBtn, or just the label if nothing
		// has been saved yet.
		string _Last = PlayerPrefs.GetString("LastTime",string.Empty);
		LastTime.text =  string.Format("{0} : {1}", text_controll.data[1378][setting_controll.lang_int],_Last);
		

		}

	/// <summary>
	/// Reloads the count, effect counter and AloneLv from PlayerPrefs, then marks the claimed days.
	/// </summary>
	public void SetWindow ()
		{
		AttendanceCheck_N = PlayerPrefs.GetInt ("AttendanceCheck_N", 0);
		effectPosicionX = PlayerPrefs.GetFloat ("effectPosicionX", 0);
		AloneLv = PlayerPrefs.GetInt ("AloneLv", 0);

		for (int i = 0; i < AttendanceCheck_N; i++) {
			Alpha_panel [i].SetActive (true);
		}


		}

	/// <summary>
	/// Trace: a saved count of 6 becomes 7, and 7 % 7 == 0, so the gacha opens and no currency is
	/// paid. A count of 8 goes to Notification instead and raises AloneLv.
	/// </summary>
	public void GetBtn ()
		{

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().yeah ();

		// 마지막 접속 시간 업데이트(인터넷 통해 받아옴)
		CallTime.GetNetworkTime();
		// Saved under "LastTime", which Start shows the next time the board opens.
		PlayerPrefs.SetString("LastTime",CallTime.Local_st);

		AttendanceCheck_N += 1;
		effectPosicionX += 1;

		if (AttendanceCheck_N % 7 == 0)
			{
				effectPosicionX = 0;
				if(AttendanceCheck_N >6){
					GetGachaIdol ();
				}

			} else {
				Notification ();
			}

		// Reaching 35 clears all three keys, so the next check-in begins a new cycle at 1.
		if (AttendanceCheck_N >= 35) {
			PlayerPrefs.SetInt ("AttendanceCheck_N", 0);
			PlayerPrefs.SetInt ("effectPosicionX", 0);
			PlayerPrefs.SetInt ("AloneLv", 0);

		}else {
			// AloneLv isn't written here because Notification saves it itself.
			PlayerPrefs.SetInt ("AttendanceCheck_N", AttendanceCheck_N);
			PlayerPrefs.SetFloat ("effectPosicionX", effectPosicionX);

		}
		// 테마업데이트3일 타이머
		if(CallTime.TimeSpandMore3Days)
		{
			// Runs only while CallTime's three-day flag is set. It starts a new topic if "Topic_1"
			// is still 0, then clears the flag so it fires once.
			int _NewTopic_3 = PlayerPrefs.GetInt("Topic_1",0);
			if(_NewTopic_3 == 0){
				NewTopic.NewTopic_N = 1;
				date_controll.InstantNewTopic();
				
			}
			CallTime.TimeSpandMore3Days = false;
		}

		// Disabling the button allows one claim each time the board is opened.
		OkBtn.interactable = false;
	}

	public void Notification (){
		notification_controll.notifi_N = 22;

		GameObject ArrowParent = GameObject.Find ("Money_panel");
		GameObject Arrow2;
		GameObject ObjPrefab = Resources.Load<GameObject>("Prefab/NOTIFICATION");
		Arrow2 = Instantiate(ObjPrefab);
		Arrow2.transform.SetParent (ArrowParent.transform);
		Arrow2.transform.localPosition = ObjPrefab.transform.localPosition;
		Arrow2.transform.localScale = ObjPrefab.transform.localScale;
		
		// Calls from GetBtn always pass this test, since GetBtn calls Notification only for counts
		// that aren't multiples of 7.
		if (AttendanceCheck_N % 7 != 0) {
			AloneLv += 1;
			PlayerPrefs.SetInt ("AloneLv", AloneLv);
			// For example, with AloneLv at 3 after the increment, 30 is added to
			// Money_controll.alone before G_controll runs.
			AttendanceAlone = AloneLv * 10;
			Money_controll.alone += AttendanceAlone;
			Money_controll.G_controll ();
			gem_effect ();

			// The access-quest progress is read from PlayerPrefs and written back with 1 added, so
			// it counts check-ins across sessions. The goal defaults to 5.
			QUEST.TQ_8_GameAcess_pt = PlayerPrefs.GetFloat ("TQ_8_GameAcess_pt", 0);
			QUEST.TQ_8_GameAcess_pt += 1;
			PlayerPrefs.SetFloat ("TQ_8_GameAcess_pt", QUEST.TQ_8_GameAcess_pt);
			QUEST.TQ_8_GameAcess_pt = PlayerPrefs.GetFloat ("TQ_8_GameAcess_pt", 0);
			QUEST.TQ_8_GameAcess_max = PlayerPrefs.GetFloat ("TQ_8_GameAcess_max", 5);
			// When progress reaches the goal, "Quest_Tq" is set to 1 and Main_panel shows its
			// quest notice.
			if (QUEST.TQ_8_GameAcess_pt >= QUEST.TQ_8_GameAcess_max) {
			    PlayerPrefs.SetInt("Quest_Tq",1);        
               	 	GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
				}

		}
	}

	/// <summary>
	/// Keeps the prefab and its instance in Main_controll's static _child2 and _child, places the
	/// animation at (-235, -235) under "content", and destroys the first gem_ani(Clone) found after
	/// one second.
	/// </summary>
	public void gem_effect ()
		{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().cha_ching ();

		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/gem_ani");

		Main_controll._child = (GameObject)Object.Instantiate (Resources.Load ("Prefab/gem_ani"));
		Main_controll._child.transform.SetParent (GameObject.Find ("content").transform);
		Main_controll._child.transform.localPosition = new Vector3 (-235f, -235f, 0); 
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

		Destroy (GameObject.Find ("gem_ani(Clone)"), 1f);
		}

	/// <summary>
	/// Opens the GACHA prefab inside this board with FancyGacha_controll disabled, and uses a newly
	/// added gacha_controll to award a tier by count: 7 gives A, 14, 21 and 28 give S, and 35 gives
	/// SS.
	/// </summary>
	public void GetGachaIdol ()
		{

		GameObject Arrow2;
		GameObject ObjPrefab = Resources.Load<GameObject>("Prefab/GACHA");
		Arrow2 = Instantiate(ObjPrefab);
		Arrow2.transform.SetParent (gameObject.transform);
		Arrow2.transform.localPosition = ObjPrefab.transform.localPosition;
		Arrow2.transform.localScale = ObjPrefab.transform.localScale;

		Arrow2.GetComponent<FancyGacha_controll>().enabled = false;
		gacha_controll _gacha_controll = gameObject.AddComponent<gacha_controll> ();

		if (AttendanceCheck_N == 7) {
			_gacha_controll.GetIdol_A();
		}
		if (AttendanceCheck_N == 14) {
			_gacha_controll.GetIdol_S();
		}
		if (AttendanceCheck_N == 21) {
			_gacha_controll.GetIdol_S();
		}
		if (AttendanceCheck_N == 28) {
			_gacha_controll.GetIdol_S();
		}
		if (AttendanceCheck_N == 35) {
			_gacha_controll.GetIdol_SS ();
		}

		// Adds the same access-quest point as Notification, so seventh-day check-ins count toward
		// the quest too.
		QUEST.TQ_8_GameAcess_pt = PlayerPrefs.GetFloat ("TQ_8_GameAcess_pt", 0);
		QUEST.TQ_8_GameAcess_pt += 1;
		PlayerPrefs.SetFloat ("TQ_8_GameAcess_pt", QUEST.TQ_8_GameAcess_pt);
		QUEST.TQ_8_GameAcess_pt = PlayerPrefs.GetFloat ("TQ_8_GameAcess_pt", 0);
		QUEST.TQ_8_GameAcess_max = PlayerPrefs.GetFloat ("TQ_8_GameAcess_max", 5);
		if (QUEST.TQ_8_GameAcess_pt >= QUEST.TQ_8_GameAcess_max) {
		    PlayerPrefs.SetInt("Quest_Tq",1);        
                 	GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
			}
		
		// Invoke finds the method by its name string, so renaming IdolCard would silently stop the
		// result card from appearing.
		Invoke ("IdolCard", 5.5f);
		}

	/// <summary>
	/// Closes the gacha window and shows the ResultCard_trainee prefab under Money_panel.
	/// </summary>
	public void IdolCard (){
		Destroy (GameObject.Find ("GACHA(Clone)"));
		GameObject ArrowParent = GameObject.Find ("Money_panel");
		GameObject Arrow = 	(GameObject)Resources.Load ("Prefab/ResultCard_trainee") ;
		GameObject Arrow2 =       (GameObject)Object.Instantiate (Arrow);
		Arrow2.transform.SetParent (ArrowParent.transform);
		Arrow2.transform.localPosition = Arrow.transform.localPosition;
		Arrow2.transform.localScale = Arrow.transform.localScale;
		
	}

	/// <summary>
	/// When the board sits under SETTING(Clone), GameOBJ_name is set back to that window before
	/// this object is destroyed.
	/// </summary>
	public void ExitBtn ()
		{
		if (transform.parent.name == "SETTING(Clone)") {
			Main_controll.GameOBJ_name = "SETTING(Clone)";
		}
		setting_controll.Attend_Setting = false;

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Destroy (gameObject);
		}

	}
	

/// <summary>
/// Each method loads a clip, assigns it to one of four AudioSources and plays it. Assigning a new
/// clip replaces whatever that source was playing, so effects on the same source cut each other
/// off.
/// </summary>
public class audio_controll : MonoBehaviour
	{
		public GameObject main_sound;
		public GameObject extra_sound;
		public GameObject extra_sound_2;
		public GameObject effect_sound;


	void Start ()
		{
		}

	/// <summary>
	/// Pitch is changed only while ENDING(Clone) exists. Otherwise it keeps its last value, for
	/// example 1.1 after main_song.
	/// </summary>
	public void title_sound ()
		{
		if(GameObject.Find("ENDING(Clone)")){
			main_sound.GetComponent<AudioSource> ().pitch = 0.8f;
		 }
		main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/Title_song");
		main_sound.GetComponent<AudioSource> ().Play ();
		}

	public void main_song ()
		{
		main_sound.GetComponent<AudioSource> ().pitch = 1.1f;
		main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/Main_song");
		main_sound.GetComponent<AudioSource> ().Play ();
		}

    public void shop_song()
    {
        // If the shop song is already the current clip, the method returns so the song doesn't
        // restart from the beginning.
        if(main_sound.GetComponent<AudioSource>().clip == Resources.Load<AudioClip>("BGM/song/shop_song")){
            
            return;
        }else{
        main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/shop_song");
        main_sound.GetComponent<AudioSource> ().Play ();
        }
    }

    public void pdu_song()
    {
        if(main_sound.GetComponent<AudioSource>().clip == Resources.Load<AudioClip>("BGM/song/pdu_song")){
            
            return;
        }else{
             main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/pdu_song");
            main_sound.GetComponent<AudioSource> ().Play ();
        }
    }


	/// <summary>
	/// An empty "concetp_string" maps to cool_song. A value that matches none of the four keeps the
	/// previous clip and plays it again.
	/// </summary>
	public void concept_song ()
		{
		Producing_controll.concetp_string = PlayerPrefs.GetString ("concetp_string", string.Empty);

		if (Producing_controll.concetp_string == string.Empty) {

			main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/cool_song");
			}

		if (Producing_controll.concetp_string == "COOL") {
			main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/cool_song");
			}

		if (Producing_controll.concetp_string == "CUTE") {
			main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/cute_song");
			}

		if (Producing_controll.concetp_string == "PRETTY") {
			main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/pretty_song");
			}

		if (Producing_controll.concetp_string == "SEXY") {
			main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/song/sexy_song");
			}

		main_sound.GetComponent<AudioSource> ().Play ();

		}

    /// <summary>
    /// Plays on main_sound while COMPANY_LOGO exists, otherwise on extra_sound_2.
    /// </summary>
    public void yeah ()
	{
		if (GameObject.Find ("COMPANY_LOGO")) {
			main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/yeah");
			main_sound.GetComponent<AudioSource> ().Play ();
		} else {
			extra_sound_2.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/yeah");
			extra_sound_2.GetComponent<AudioSource> ().Play ();
		}

	}

	public void btn_1 ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/btn_1");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void btn_2 ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/btn_2");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void btn_3 ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/btn_3");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

    public void Increase_bell_1()
	{
		bool Check = true;
		if(GameObject.Find("CASTING(Clone)") == Check || GameObject.Find("GACHA(Clone)") == Check){
			 effect_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/Increase_bell_1");
			effect_sound.GetComponent<AudioSource> ().Play ();
		}else{
		effect_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/Increase_bell_1");
		effect_sound.GetComponent<AudioSource> ().Play ();
		}
	}

	public void notifi ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/notifi");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void door_bell ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/door_bell");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void cha_ching ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/Chaching");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void cheering ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/yeah");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void cheer_again ()
	{
		extra_sound.GetComponent<AudioSource> ().clip = null;
	}

	public void eatting ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/eatting");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void levelup ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/levelup");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void train ()
		{
		effect_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/Increase_bell_2");
		// Pitch grows with each call, because no method in this class resets it; with speed_buff_f
		// at 0.1, three calls raise the pitch from 1.0 to 1.3.
		effect_sound.GetComponent<AudioSource> ().pitch += schedule_controll.speed_buff_f;
		effect_sound.GetComponent<AudioSource> ().Play ();
		}

	public void cat ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/Cat");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void bird ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/bird");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void success ()
		{
		extra_sound_2.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/success");
		extra_sound_2.GetComponent<AudioSource> ().Play ();
		}

	public void fail ()
		{
		extra_sound_2.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/fail");
		extra_sound_2.GetComponent<AudioSource> ().Play ();
		}

	public void coin ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/coin");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void shoot ()
		{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/shoot");
		extra_sound.GetComponent<AudioSource> ().Play ();
		}

	public void award ()
		{
		main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/award");
		main_sound.GetComponent<AudioSource> ().Play ();
		}

	public void award_drum ()
		{
		main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/award_drum");
		main_sound.GetComponent<AudioSource> ().Play ();
		}

	public void award_3 ()
		{
		main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/award_3");
		main_sound.GetComponent<AudioSource> ().Play ();
		}

	public void bbangbba ()
		{
		main_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/bbangbba");
		main_sound.GetComponent<AudioSource> ().Play ();
		}

	public void woop ()
	{
		extra_sound.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("BGM/effect/Woop");
		extra_sound.GetComponent<AudioSource> ().Play ();
	}

}
/// <summary>
/// auto_on_off 0 shows the "开" text and btn_on; 1 shows "关" and btn_off. Both buttons save the
/// choice under "auto_on_off".
/// </summary>
public class auto_controll : MonoBehaviour
	{
	public static int auto_on_off;
	public UnityEngine.UI.Text on_off;
	public int on_off_int;
	public GameObject btn_on;
	public GameObject btn_off;
	public GameObject text_btn;
	void Start ()
		{
			shop_controll.BUFF_AUTO = PlayerPrefs.GetInt ("BUFF_AUTO");
			auto_on_off =  PlayerPrefs.GetInt ("auto_on_off");
			on_off_int = PlayerPrefs.GetInt ("on_off_int");

			// The toggle area appears only when the saved BUFF_AUTO is 1. The text and buttons
			// change only while concert_chcek_int is 2.
			if (shop_controll.BUFF_AUTO == 1) {
			text_btn.SetActive (true);
				// On first use, "点击" is shown and "on_off_int" is saved as 1, so later starts show
				// the saved on/off state instead.
				if (on_off_int == 0) {
					if (concert_notifi.concert_chcek_int == 2) {
					on_off.text = string.Format ("点击");
					PlayerPrefs.SetInt ("on_off_int",1);
					btn_on.SetActive (true);
					btn_off.SetActive (false);
				}
				} else {
					 if (concert_notifi.concert_chcek_int == 2) {
						if (auto_on_off == 0) {
							on_off.text = string.Format ("开");
							btn_on.SetActive(true);
							btn_off.SetActive(false);
						}

						if (auto_on_off == 1) {
							on_off.text = string.Format ("关");
							btn_on.SetActive(false);
							btn_off.SetActive(true);
						}
					}
				}

	}
	}

	public void _btn_on ()
		{
			auto_on_off = 0;
			on_off.text = string.Format ("开");
			PlayerPrefs.SetInt ("auto_on_off", auto_on_off);
			btn_on.SetActive(true);
			btn_off.SetActive(false);
		}

	public void _btn_off ()
		{
			auto_on_off = 1;
			on_off.text = string.Format ("关");
			PlayerPrefs.SetInt ("auto_on_off", auto_on_off);
			btn_on.SetActive(false);
			btn_off.SetActive(true);
		}

	}
	/// <summary>
	/// Shows the gem amount for the current Prize_N and adds it to Money_controll.alone after 7
	/// seconds. Prize_N 0 to 3 gives 30, 4 gives 50 and 5 gives 100, and any other value shows
	/// nothing and pays nothing.
	/// </summary>
	public class award_get_gem : MonoBehaviour
		{
		public UnityEngine.UI.Text gem_Text;

		void Start ()
			{
			Destroy (gameObject, 7f);
			Invoke ("get_gam_ani", 7f);

			if (talk_box_talk_controll.Prize_N == 0 | talk_box_talk_controll.Prize_N == 1 | talk_box_talk_controll.Prize_N == 2 | talk_box_talk_controll.Prize_N == 3) {

				gem_Text.text = string.Format ("X30");
				}

			if (talk_box_talk_controll.Prize_N == 4) {

				gem_Text.text = string.Format ("X50");
				}

			if (talk_box_talk_controll.Prize_N == 5) {

				gem_Text.text = string.Format ("X100");
				}
			}

		/// <summary>
		/// These amounts must match the labels set in Start.
		/// </summary>
		public void get_gam_ani ()
			{
			if (talk_box_talk_controll.Prize_N == 0 | talk_box_talk_controll.Prize_N == 1 | talk_box_talk_controll.Prize_N == 2 | talk_box_talk_controll.Prize_N == 3) {
				
				Money_controll.alone += 30;
				Money_controll.G_controll ();
				}

			if (talk_box_talk_controll.Prize_N == 4) {
				
				Money_controll.alone += 50;
				Money_controll.G_controll ();
				}

			if (talk_box_talk_controll.Prize_N == 5) {
				
				Money_controll.alone += 100;
				Money_controll.G_controll ();
				}
			}

	}
