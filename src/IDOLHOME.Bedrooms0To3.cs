/*
 * Runs a timed activity in rooms that each hold up to two idols. btn_Room1, btn_Room2 and
 * btn_Room3 put the selected idol into a free slot. Each start checks the room's roommate list and
 * the idol's stored HP, saves the idol's old position, locks its movement and input, and schedules
 * callbacks with Invoke. One second before ActTime a popup shows the reward and cost. At ActTime
 * the idol gets the room's level added to its stored sexy stat and taken from its stored HP, and
 * its UI is restored. Room0 to Room3 use room1_lv to room4_lv, so each level field's index is one
 * above its room number.
 */
using UnityEngine;
using UnityEngine.UI;



public partial class IDOLHOME : MonoBehaviour {

	/// <summary>
	/// End-of-activity callback for slot 0 of Room0, meant to run by name through Invoke. It reads
	/// the idol's id from its object name and applies the Room0 reward and cost, room1_lv, to that
	/// id's PlayerPrefs entries.
	/// </summary>
	void Room0_Plus_SEXY_0() {

		// The object name must have at least three '/'-separated parts; part [2] is the id used in
		// every PlayerPrefs key below, and a shorter name throws IndexOutOfRangeException.
		string[] NameIdolIM = Room0_Idol [0].name.Split ('/');

		//Sexyを獲得
		string NowSexy = PlayerPrefs.GetString ("Char_N_" + NameIdolIM[2] + "_sexy");
		// The stat is stored as a string and parsed as a long, so the stored text must be a valid
		// integer or long.Parse throws before anything is written. For example, stored "120" plus
		// room1_lv 3 is saved back as "123".
		long Result = (long.Parse(NowSexy) + IDOLHOME.room1_lv);
		PlayerPrefs.SetString ("Char_N_" + NameIdolIM[2] + "_sexy", Result.ToString ());

		//最初行動変数設置
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;


		//HP減算こちらは別に行います。
		float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NameIdolIM[2]);
		// The stored maximum caps the result after subtraction, so HP cannot end the activity
		// above it.
		float MaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NameIdolIM[2]);

		// The same level that was added to the stat is taken from HP here. For example, HP 2 minus
		// level 5 gives -3, which the check below raises to 0.
		NowHP -= IDOLHOME.room1_lv;
		if (NowHP <= 0f){
			NowHP = 0f;
		}
			
		// This only matters if the stored HP was already above the stored maximum, for example HP
		// 50 with max 40 and level 3 gives 40 instead of 47.
		if(NowHP > MaxHP){
			NowHP = MaxHP;
		}

		// The new HP is saved before SettingHPrefs is called on the idol's component, so that call
		// runs after the stored value has changed.
		PlayerPrefs.SetFloat ("Me_Idol_HP_" + NameIdolIM[2], NowHP);
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();

		// The start handler hides the HP bar for the activity; it is shown again here, and the
		// home time bar is emptied for the next activity.
		Room0_Idol [0].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive (true);
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().HomeTimeBar.fillAmount = 0f;

		// Hides the reward popup that the PlusPoint callback turned on one second earlier.
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);

		// Looks up the shared effect AudioSource by name, clears its clip and sets its pitch back
		// to 1.
		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().clip = null;
		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().pitch = 1f;
	}

	/// <summary>
	/// Popup callback for slot 0 of Room0, scheduled for one second before the end callback. It
	/// fills in and shows the reward panel on the idol.
	/// </summary>
	void Room0_PlusPoint_0(){

		// Every popup in these rooms uses concept_img entry 3, so that array needs at least four
		// elements.
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];

		// The HP cost shown is the same room1_lv that the end callback subtracts.
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + IDOLHOME.room1_lv.ToString() ;
		// PlusPoint_Room0_st is one string shared by both slots of the room, so the popup shows
		// whatever text was set most recently for Room0.
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room0_st;
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);

		// The idol component's own MinusHPFromIdolHome is called here; the stored HP value is
		// changed separately in the end callback.
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room0_Idol [0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}


	/// <summary>
	/// Same as the slot 0 callback but for Room0_Idol[1]; the two slots keep separate idol
	/// references and share the same level and popup text.
	/// </summary>
	void Room0_Plus_SEXY_1() {

		string[] NameIdolIM = Room0_Idol [1].name.Split ('/');

		//Sexyを獲得
		string NowSexy = PlayerPrefs.GetString ("Char_N_" + NameIdolIM[2] + "_sexy");
		long Result = (long.Parse(NowSexy) + IDOLHOME.room1_lv);
		PlayerPrefs.SetString ("Char_N_" + NameIdolIM[2] + "_sexy", Result.ToString ());

		//最初行動変数設置
		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;


		//HP減算こちらは別に行います。
		float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NameIdolIM[2]);
		float MaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NameIdolIM[2]);

		NowHP -= IDOLHOME.room1_lv;
		if (NowHP <= 0f){
			NowHP = 0f;
		}

		if(NowHP > MaxHP){
			NowHP = MaxHP;
		}

		PlayerPrefs.SetFloat ("Me_Idol_HP_" + NameIdolIM[2], NowHP);
		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();

		Room0_Idol [1].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive (true);
		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().HomeTimeBar.fillAmount = 0f;

		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);

		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().clip = null;
		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().pitch = 1f;
	}

	/// <summary>
	/// Popup for Room0 slot 1, the same steps as slot 0 applied to Room0_Idol[1].
	/// </summary>
	void Room0_PlusPoint_1(){

		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];

		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + IDOLHOME.room1_lv.ToString() ;
		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room0_st;
		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);

		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room0_Idol [1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}




	/// <summary>
	/// Button handler for Room1, which uses room2_lv. It rejects idols not allowed in the room or
	/// with no HP, does nothing when both slots are busy, and otherwise starts the activity in the
	/// first free slot.
	/// </summary>
	public void btn_Room1(){
		// The selected idol's id is part [2] of its '/'-split object name, as in the callbacks.
		string[] NameIdolIM = SelectedIdol_Obj.name.Split ('/');


		//★ タッチアイドルが通常と異なるメンバーか確認
		Play_gift_Idol.SelectedRoomN = 3;
		// Keys join the group number and the room number 3 as text, so group 2 reads
		// "RoomMate23_0" and "RoomMate23_1". A missing key returns 1000, which counts as an empty
		// roommate slot.
		int Me_EventRoom0 = PlayerPrefs.GetInt ("RoomMate" + IdolGroup.NowGroup_N + 3 + "_0", 1000);
		int Me_EventRoom1 = PlayerPrefs.GetInt ("RoomMate" + IdolGroup.NowGroup_N + 3 + "_1", 1000);
		float FriPoint = PlayerPrefs.GetFloat ("FriendPoint" + NameIdolIM [2]);
		// The check applies only when at least one roommate slot is set; with both at 1000, any
		// idol may enter.
		if (Me_EventRoom0 < 1000 || Me_EventRoom1 < 1000) {
			// An idol may enter if its id text matches one of the stored roommate numbers, or if
			// its friend point is 80 or more.
			if (NameIdolIM [2] == Me_EventRoom0.ToString () || NameIdolIM [2] == Me_EventRoom1.ToString () || FriPoint >= 80f) {

			} else {
				// Any other idol is turned away: RoomMateType is set to 1 and InstantPlay_gift is
				// called, then the handler returns before HP or slots are checked.
				play_gift.RoomMateType = 1;
				InstantPlay_gift ();
				return;
			}
		}


		//HP取得
		float NowHp = PlayerPrefs.GetFloat ("Me_Idol_HP_" + NameIdolIM [2]);

		// An idol with zero or less stored HP plays the notification sound and triggers
		// NotEnoughHP instead of being placed.
		if (NowHp <= 0f) {
			GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().notifi ();

			_Main_controll.NotEnoughHP ();
		} else {

			//使用中にするRoom1Use使用してる場合return.

			if (Room1_Use [0] && Room1_Use [1]) {

			} else {
				// The bell plays only when at least one slot is free; when both are busy the click
				// has no effect at all.
				GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().Increase_bell_1 ();

				// Slot 0 is always tried first, so slot 1 is used only while slot 0 is busy.
				if (!Room1_Use [0]) {
					Room1_Idol [0] = SelectedIdol_Obj;

					//1個目に配置する場合

					PositionBeforeAct_x.Add (Room1_Idol [0].transform.localPosition.x);
					// The old x and y are saved before the idol is moved to the room position.
					// These two lists and ActingNumber each get one entry per start, so their
					// entries line up in order.
					PositionBeforeAct_y.Add (Room1_Idol [0].transform.localPosition.y);

					// Movement, the idol's button, its collider and its pending collision invokes
					// are all turned off, so the idol cannot be tapped or moved again during the
					// activity.
					Room1_Idol [0].GetComponent<Me_Idol_controll> ().SetRoomAct ();

					Room1_Idol [0].GetComponent<Me_Idol_controll> ().IdolMove = false;
					Room1_Idol [0].GetComponent<Me_Idol_controll> ().Me_button.SetActive (false);
					Room1_Idol [0].GetComponent<BoxCollider> ().enabled = false;
					Room1_Idol [0].GetComponent<Me_Idol_controll> ().CancelInvokeCollision ();
					Room1_Idol [0].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (false);

					Room1_Idol [0].GetComponent<Select_IdolInOffice> ().NowUsingFun = true;
					Room1_Idol [0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (true);
					Room1_Idol [0].GetComponent<Select_IdolInOffice> ().SetFunTalk_RoomT ();

					// The IDOLHOME buttons are disabled while an activity starts.
					SetFalseIDOLHOMEBtns ();

					// The idol's full object name is recorded as acting, in the same order as the
					// saved positions.
					ActingNumber.Add (Room1_Idol [0].name);
					// SetBackNormal, the reward callback and the slot release are all scheduled
					// for ActTime seconds after the start.
					Invoke ("SetBackNormal", ActTime);
					Invoke ("Room1_Plus_SEXY_0", ActTime);
					// The popup text is built now from room2_lv and kept in a field shared by both
					// Room1 slots.
					PlusPoint_Room1_st = "+" + IDOLHOME.room2_lv;
					// The popup fires one second before the end; for example, with ActTime 10 it
					// appears at 9 seconds and the reward is applied at 10.
					Invoke ("Room1_PlusPoint_0", ActTime - 1f);

					// Marking the slot busy is what makes a second tap use slot 1, or be ignored
					// when both are busy.
					Room1_Use [0] = true;

					// Slot 0 of Room1 is at x 1017 and slot 1 at x 1170, both at y 518.
					Room1_Idol [0].transform.localPosition = new Vector3 (1017f, 518f, 0f);

					// The slot becomes free again at ActTime, when the reward callback also runs.
					Invoke ("Room1_Use_0", ActTime);

				} else if (!Room1_Use [1]) {
					//2個目に配置する場合

					Room1_Idol [1] = SelectedIdol_Obj;

					// Slot 1 repeats the slot 0 steps with Room1_Idol[1] and its own callbacks.
					PositionBeforeAct_x.Add (Room1_Idol [1].transform.localPosition.x);
					PositionBeforeAct_y.Add (Room1_Idol [1].transform.localPosition.y);

					Room1_Idol [1].GetComponent<Me_Idol_controll> ().SetRoomAct ();
					Room1_Idol [1].GetComponent<Me_Idol_controll> ().IdolMove = false;
					Room1_Idol [1].GetComponent<Me_Idol_controll> ().Me_button.SetActive (false);
					Room1_Idol [1].GetComponent<BoxCollider> ().enabled = false;
					Room1_Idol [1].GetComponent<Me_Idol_controll> ().CancelInvokeCollision ();
					Room1_Idol [1].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (false);

					Room1_Idol [1].GetComponent<Select_IdolInOffice> ().NowUsingFun = true;
					Room1_Idol [1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (true);
					Room1_Idol [1].GetComponent<Select_IdolInOffice> ().SetFunTalk_RoomT ();
					SetFalseIDOLHOMEBtns ();

					ActingNumber.Add (Room1_Idol [1].name);
					Invoke ("SetBackNormal", ActTime);
					Invoke ("Room1_Plus_SEXY_1", ActTime);
					PlusPoint_Room1_st = "+" + IDOLHOME.room2_lv;
					Invoke ("Room1_PlusPoint_1", ActTime - 1f);

					Room1_Use [1] = true;
					// The second idol stands to the right of the first in the same row.
					Room1_Idol [1].transform.localPosition = new Vector3 (1170f, 518f, 0f);

					// Frees only slot 1; the slot 0 timer is separate.
					Invoke ("Room1_Use_1", ActTime);
				}
			}
		}
	}


	/// <summary>
	/// Scheduled by name through Invoke; clearing the flag lets btn_Room1 use slot 0 again.
	/// </summary>
	void Room1_Use_0(){
		Room1_Use [0] = false;
	}
	void Room1_Use_1(){
		Room1_Use [1] = false;
	}



	/// <summary>
	/// End callback for Room1 slot 0. It applies room2_lv, not room1_lv, to both the sexy stat and
	/// HP.
	/// </summary>
	void Room1_Plus_SEXY_0() {

		string[] NameIdolIM = Room1_Idol [0].name.Split ('/');

		//Sexyを獲得
		string NowSexy = PlayerPrefs.GetString ("Char_N_" + NameIdolIM[2] + "_sexy");
		// For example, stored "40" plus room2_lv 4 is saved as "44", and HP 10 then drops to 6
		// below.
		long Result = (long.Parse(NowSexy) + IDOLHOME.room2_lv);
		PlayerPrefs.SetString ("Char_N_" + NameIdolIM[2] + "_sexy", Result.ToString ());

		//最初行動変数設置
		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;


		//HP減算こちらは別に行います。
		float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NameIdolIM[2]);
		float MaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NameIdolIM[2]);

		NowHP -= IDOLHOME.room2_lv;
		if (NowHP <= 0f){
			NowHP = 0f;
		}

		if(NowHP > MaxHP){
			NowHP = MaxHP;
		}

		PlayerPrefs.SetFloat ("Me_Idol_HP_" + NameIdolIM[2], NowHP);
		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();

		Room1_Idol [0].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive (true);
		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().HomeTimeBar.fillAmount = 0f;

		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);

		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().clip = null;
		// The integer 1 is converted to the float pitch, the same value the Room0 callbacks set.
		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().pitch = 1;
	}

	/// <summary>
	/// Popup for Room1 slot 0; the cost text uses room2_lv so it matches what the end callback
	/// subtracts.
	/// </summary>
	void Room1_PlusPoint_0(){

		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];

		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + IDOLHOME.room2_lv.ToString() ;
		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room1_st;
		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);

		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room1_Idol [0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}


	/// <summary>
	/// Room1 slot 1 end callback, the same as slot 0 but for Room1_Idol[1].
	/// </summary>
	void Room1_Plus_SEXY_1() {

		string[] NameIdolIM = Room1_Idol [1].name.Split ('/');

		//Sexyを獲得
		string NowSexy = PlayerPrefs.GetString ("Char_N_" + NameIdolIM[2] + "_sexy");
		long Result = (long.Parse(NowSexy) + IDOLHOME.room2_lv);
		PlayerPrefs.SetString ("Char_N_" + NameIdolIM[2] + "_sexy", Result.ToString ());

		//最初行動変数設置
		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;


		//HP減算こちらは別に行います。
		float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NameIdolIM[2]);
		float MaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NameIdolIM[2]);

		NowHP -= IDOLHOME.room2_lv;
		if (NowHP <= 0f){
			NowHP = 0f;
		}

		if(NowHP > MaxHP){
			NowHP = MaxHP;
		}

		PlayerPrefs.SetFloat ("Me_Idol_HP_" + NameIdolIM[2], NowHP);
		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();

		Room1_Idol [1].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive (true);
		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().HomeTimeBar.fillAmount = 0f;

		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);

		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().clip = null;
		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().pitch = 1;
	}

	/// <summary>
	/// Popup for Room1 slot 1, sharing PlusPoint_Room1_st with slot 0.
	/// </summary>
	void Room1_PlusPoint_1(){

		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];

		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + IDOLHOME.room2_lv.ToString() ;
		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room1_st;
		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);

		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room1_Idol [1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}




	/// <summary>
	/// Button handler for Room2, which uses room3_lv. It follows the same gate, HP check and slot
	/// order as btn_Room1.
	/// </summary>
	public void btn_Room2(){
		string[] NameIdolIM = SelectedIdol_Obj.name.Split ('/');


		//★ タッチアイドルが通常と異なるメンバーか確認
		Play_gift_Idol.SelectedRoomN = 4;
		// Room number 4 is joined after the group, for example group 2 gives "RoomMate24_0".
		int Me_EventRoom0 = PlayerPrefs.GetInt ("RoomMate" + IdolGroup.NowGroup_N + 4 + "_0", 1000);
		int Me_EventRoom1 = PlayerPrefs.GetInt ("RoomMate" + IdolGroup.NowGroup_N + 4 + "_1", 1000);
		float FriPoint = PlayerPrefs.GetFloat ("FriendPoint" + NameIdolIM [2]);
		// As in Room1, the roommate limit applies only when one of the two stored values is below
		// 1000.
		if (Me_EventRoom0 < 1000 || Me_EventRoom1 < 1000) {
			if (NameIdolIM [2] == Me_EventRoom0.ToString () || NameIdolIM [2] == Me_EventRoom1.ToString () || FriPoint >= 80f) {

			} else {
				play_gift.RoomMateType = 1;
				InstantPlay_gift ();
				return;
			}
		}


		//HP取得
		float NowHp = PlayerPrefs.GetFloat ("Me_Idol_HP_" + NameIdolIM [2]);

		if (NowHp <= 0f) {
			GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().notifi ();

			_Main_controll.NotEnoughHP ();
		} else {

			//使用中にするRoom2Use使用してる場合return.

			if (Room2_Use [0] && Room2_Use [1]) {

			} else {
				GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().Increase_bell_1 ();

				// Slot 0 is preferred; both of this room's slots share one row.
				if (!Room2_Use [0]) {
					Room2_Idol [0] = SelectedIdol_Obj;

					//1個目に配置する場合

					PositionBeforeAct_x.Add (Room2_Idol [0].transform.localPosition.x);
					PositionBeforeAct_y.Add (Room2_Idol [0].transform.localPosition.y);

					Room2_Idol [0].GetComponent<Me_Idol_controll> ().SetRoomAct ();

					Room2_Idol [0].GetComponent<Me_Idol_controll> ().IdolMove = false;
					Room2_Idol [0].GetComponent<Me_Idol_controll> ().Me_button.SetActive (false);
					Room2_Idol [0].GetComponent<BoxCollider> ().enabled = false;
					Room2_Idol [0].GetComponent<Me_Idol_controll> ().CancelInvokeCollision ();
					Room2_Idol [0].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (false);

					Room2_Idol [0].GetComponent<Select_IdolInOffice> ().NowUsingFun = true;
					Room2_Idol [0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (true);
					Room2_Idol [0].GetComponent<Select_IdolInOffice> ().SetFunTalk_RoomT ();

					SetFalseIDOLHOMEBtns ();

					ActingNumber.Add (Room2_Idol [0].name);
					Invoke ("SetBackNormal", ActTime);
					Invoke ("Room2_Plus_SEXY_0", ActTime);
					// The popup text for Room2 comes from room3_lv.
					PlusPoint_Room2_st = "+" + IDOLHOME.room3_lv;
					Invoke ("Room2_PlusPoint_0", ActTime - 1f);

					Room2_Use [0] = true;

					// Room2 places its idols at y -82, below the Room1 row, with the same x of
					// 1017 and 1170.
					Room2_Idol [0].transform.localPosition = new Vector3 (1017f, -82f, 0f);

					Invoke ("Room2_Use_0", ActTime);

				} else if (!Room2_Use [1]) {
					//2個目に配置する場合

					Room2_Idol [1] = SelectedIdol_Obj;

					PositionBeforeAct_x.Add (Room2_Idol [1].transform.localPosition.x);
					PositionBeforeAct_y.Add (Room2_Idol [1].transform.localPosition.y);

					Room2_Idol [1].GetComponent<Me_Idol_controll> ().SetRoomAct ();
					Room2_Idol [1].GetComponent<Me_Idol_controll> ().IdolMove = false;
					Room2_Idol [1].GetComponent<Me_Idol_controll> ().Me_button.SetActive (false);
					Room2_Idol [1].GetComponent<BoxCollider> ().enabled = false;
					Room2_Idol [1].GetComponent<Me_Idol_controll> ().CancelInvokeCollision ();
					Room2_Idol [1].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (false);

					Room2_Idol [1].GetComponent<Select_IdolInOffice> ().NowUsingFun = true;
					Room2_Idol [1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (true);
					Room2_Idol [1].GetComponent<Select_IdolInOffice> ().SetFunTalk_RoomT ();
					SetFalseIDOLHOMEBtns ();

					ActingNumber.Add (Room2_Idol [1].name);
					Invoke ("SetBackNormal", ActTime);
					Invoke ("Room2_Plus_SEXY_1", ActTime);
					PlusPoint_Room2_st = "+" + IDOLHOME.room3_lv;
					Invoke ("Room2_PlusPoint_1", ActTime - 1f);

					Room2_Use [1] = true;
					// Slot 1 of Room2 sits at x 1170 in the same row.
					Room2_Idol [1].transform.localPosition = new Vector3 (1170f, -82f, 0f);

					Invoke ("Room2_Use_1", ActTime);
				}
			}
		}
	}


	/// <summary>
	/// Frees Room2 slot 0 at ActTime so the next tap can use it.
	/// </summary>
	void Room2_Use_0(){
		Room2_Use [0] = false;
	}
	void Room2_Use_1(){
		Room2_Use [1] = false;
	}



	/// <summary>
	/// Room2 slot 0 end callback, using room3_lv for both the gain and the HP cost.
	/// </summary>
	void Room2_Plus_SEXY_0() {

		string[] NameIdolIM = Room2_Idol [0].name.Split ('/');

		//Sexyを獲得
		string NowSexy = PlayerPrefs.GetString ("Char_N_" + NameIdolIM[2] + "_sexy");
		// For example, stored "7" plus room3_lv 2 is saved as "9".
		long Result = (long.Parse(NowSexy) + IDOLHOME.room3_lv);
		PlayerPrefs.SetString ("Char_N_" + NameIdolIM[2] + "_sexy", Result.ToString ());

		//最初行動変数設置
		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;


		//HP減算こちらは別に行います。
		float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NameIdolIM[2]);
		float MaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NameIdolIM[2]);

		NowHP -= IDOLHOME.room3_lv;
		if (NowHP <= 0f){
			NowHP = 0f;
		}

		if(NowHP > MaxHP){
			NowHP = MaxHP;
		}

		PlayerPrefs.SetFloat ("Me_Idol_HP_" + NameIdolIM[2], NowHP);
		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();

		Room2_Idol [0].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive (true);
		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().HomeTimeBar.fillAmount = 0f;

		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);

		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().clip = null;
		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().pitch = 1;
	}

	/// <summary>
	/// Popup for Room2 slot 0, shown one second before the callback above.
	/// </summary>
	void Room2_PlusPoint_0(){

		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];

		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + IDOLHOME.room3_lv.ToString() ;
		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room2_st;
		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);

		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room2_Idol [0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}


	/// <summary>
	/// Room2 slot 1 end callback, the same as slot 0 but for Room2_Idol[1].
	/// </summary>
	void Room2_Plus_SEXY_1() {

		string[] NameIdolIM = Room2_Idol [1].name.Split ('/');

		//Sexyを獲得
		string NowSexy = PlayerPrefs.GetString ("Char_N_" + NameIdolIM[2] + "_sexy");
		long Result = (long.Parse(NowSexy) + IDOLHOME.room3_lv);
		PlayerPrefs.SetString ("Char_N_" + NameIdolIM[2] + "_sexy", Result.ToString ());

		//最初行動変数設置
		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;


		//HP減算こちらは別に行います。
		float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NameIdolIM[2]);
		float MaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NameIdolIM[2]);

		NowHP -= IDOLHOME.room3_lv;
		if (NowHP <= 0f){
			NowHP = 0f;
		}

		if(NowHP > MaxHP){
			NowHP = MaxHP;
		}

		PlayerPrefs.SetFloat ("Me_Idol_HP_" + NameIdolIM[2], NowHP);
		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();

		Room2_Idol [1].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive (true);
		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().HomeTimeBar.fillAmount = 0f;

		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);

		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().clip = null;
		GameObject.Find ("Effect_sound").GetComponent<AudioSource> ().pitch = 1;
	}

	/// <summary>
	/// Popup for Room2 slot 1, using the shared PlusPoint_Room2_st.
	/// </summary>
	void Room2_PlusPoint_1(){

		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];

		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + IDOLHOME.room3_lv.ToString() ;
		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room2_st;
		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);

		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room2_Idol [1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}




	/// <summary>
	/// Button handler for Room3, which uses room4_lv. It applies the same checks and steps as the
	/// other room buttons.
	/// </summary>
	public void btn_Room3(){
		string[] NameIdolIM = SelectedIdol_Obj.name.Split ('/');


		//★ タッチアイドルが通常と異なるメンバーか確認
		Play_gift_Idol.SelectedRoomN = 5;
		// Room number 5 is joined after the group, for example group 2 gives "RoomMate25_0".
		int Me_EventRoom0 = PlayerPrefs.GetInt ("RoomMate" + IdolGroup.NowGroup_N + 5 + "_0", 1000);
		int Me_EventRoom1 = PlayerPrefs.GetInt ("RoomMate" + IdolGroup.NowGroup_N + 5 + "_1", 1000);
		float FriPoint = PlayerPrefs.GetFloat ("FriendPoint" + NameIdolIM [2]);
		if (Me_EventRoom0 < 1000 || Me_EventRoom1 < 1000) {
			if (NameIdolIM [2] == Me_EventRoom0.ToString () || NameIdolIM [2] == Me_EventRoom1.ToString () || FriPoint >= 80f) {

			} else {
				play_gift.RoomMateType = 1;
				InstantPlay_gift ();
				return;
			}
		}


		//HP取得
		float NowHp = PlayerPrefs.GetFloat ("Me_Idol_HP_" + NameIdolIM [2]);

		if (NowHp <= 0f) {
			GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().notifi ();

			_Main_controll.NotEnoughHP ();
		} else {

			//使用中にするRoom3Use使用してる場合return.

			if (Room3_Use [0] && Room3_Use [1]) {

			} else {
				GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().Increase_bell_1 ();

				if (!Room3_Use [0]) {
					Room3_Idol [0] = SelectedIdol_Obj;

					//1個目に配置する場合

					PositionBeforeAct_x.Add (Room3_Idol [0].transform.localPosition.x);
					PositionBeforeAct_y.Add (Room3_Idol [0].transform.localPosition.y);

					Room3_Idol [0].GetComponent<Me_Idol_controll> ().SetRoomAct ();

					Room3_Idol [0].GetComponent<Me_Idol_controll> ().IdolMove = false;
					Room3_Idol [0].GetComponent<Me_Idol_controll> ().Me_button.SetActive (false);
					Room3_Idol [0].GetComponent<BoxCollider> ().enabled = false;
					Room3_Idol [0].GetComponent<Me_Idol_controll> ().CancelInvokeCollision ();
					Room3_Idol [0].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (false);

					Room3_Idol [0].GetComponent<Select_IdolInOffice> ().NowUsingFun = true;
					Room3_Idol [0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (true);
					Room3_Idol [0].GetComponent<Select_IdolInOffice> ().SetFunTalk_RoomT ();

					SetFalseIDOLHOMEBtns ();

					ActingNumber.Add (Room3_Idol [0].name);
					Invoke ("SetBackNormal", ActTime);
					Invoke ("Room3_Plus_SEXY_0", ActTime);
					// The explicit ToString here gives the same text as the implicit conversion in
					// the other rooms.
					PlusPoint_Room3_st = "+" + IDOLHOME.room4_lv.ToString();
					Invoke ("Room3_PlusPoint_0", ActTime - 1f);

					Room3_Use [0] = true;

					// Room3 places its idols at y 1118, with the same x positions as the other
					// rooms.
					Room3_Idol [0].transform.localPosition = new Vector3 (1017f, 1118f, 0f);

					Invoke ("Room3_Use_0", ActTime);

				} else if (!Room3_Use [1]) {
					//2個目に配置する場合

					Room3_Idol [1] = SelectedIdol_Obj;

					PositionBeforeAct_x.Add (Room3_Idol [1].transform.localPosition.x);
					PositionBeforeAct_y.Add (Room3_Idol [1].transform.localPosition.y);

					Room3_Idol [1].GetComponent<Me_Idol_controll> ().SetRoomAct ();
					Room3_Idol [1].GetComponent<Me_Idol_controll> ().IdolMove = false;
					Room3_Idol [1].GetComponent<Me_Idol_controll> ().Me_button.SetActive (false);
					Room3_Idol [1].GetComponent<BoxCollider> ().enabled = false;
					Room3_Idol [1].GetComponent<Me_Idol_controll> ().CancelInvokeCollision ();
					Room3_Idol [1].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (false);

					Room3_Idol [1].GetComponent<Select_IdolInOffice> ().NowUsingFun = true;
					Room3_Idol [1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (true);
					Room3_Idol [1].GetComponent<Select_IdolInOffice> ().SetFunTalk_RoomT ();
					SetFalseIDOLHOMEBtns ();

					ActingNumber.Add (Room3_Idol [1].name);
					Invoke ("SetBackNormal", ActTime);
					Invoke ("Room3_Plus_SEXY_1", ActTime);
					PlusPoint_Room3_st = "+" + IDOLHOME.room4_lv.ToString();
					Invoke ("Room3_PlusPoint_1", ActTime - 1f);

					Room3_Use [1] = true;
					// Slot 1 of Room3 is at x 1170 in the y 1118 row.
					Room3_Idol [1].transform.localPosition = new Vector3 (1170f, 1118f, 0f);

					Invoke ("Room3_Use_1", ActTime);
				}
			}
		}
	}


	/// <summary>
	/// Frees Room3 slot 0 at ActTime, scheduled by btn_Room3.
	/// </summary>
	void Room3_Use_0(){
		Room3_Use [0] = false;
	}
	/// <summary>
	/// Frees Room3 slot 1 at ActTime.
	/// </summary>
	void Room3_Use_1(){
		Room3_Use [1] = false;
	}
}
