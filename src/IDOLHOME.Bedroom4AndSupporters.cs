/*
 * Handles the bedroom-4 booking button, the timed callbacks that end a stay in rooms 3 and 4, and
 * the supporter buttons that open the gift popup. btn_Room4 seats the selected idol in one of two
 * slots, records its old position in the shared PositionBeforeAct lists and ActingNumber queue,
 * and schedules callbacks with Invoke after ActTime. One second before the stay ends, a PlusPoint
 * callback shows the gain and HP cost. When the stay ends, a Plus_SEXY callback writes the stat
 * and HP changes to PlayerPrefs, SetBackNormal returns the oldest acting idol to its place, and a
 * Use callback frees the slot.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class IDOLHOME : MonoBehaviour
{
	/// <summary>
	/// Invoked when an idol's stay in room 3 slot 0 ends; adds room4_lv to the idol's stored sexy
	/// stat and subtracts the same amount from its HP.
	/// </summary>
	void Room3_Plus_SEXY_0() {
		// The object name must have at least three '/'-separated parts; the third is the key
		// suffix for every PlayerPrefs entry below.
		string[] idol_name = Room3_Idol[0].name.Split('/');
		string Char_sexy = PlayerPrefs.GetString ("Char_N_" + idol_name [2] + "_sexy");
		// The stat is kept as a string, so the stored value must be a valid integer or long.Parse
		// throws and nothing after this runs.
		long sexy_long = long.Parse (Char_sexy);
		sexy_long = sexy_long + room4_lv;
		PlayerPrefs.SetString ("Char_N_" + idol_name [2] + "_sexy",sexy_long.ToString());
		float hp_f = PlayerPrefs.GetFloat("Me_Idol_HP_" + idol_name [2] );
		float hp_max = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + idol_name [2]);
		// HP is clamped to the range 0 to HPmax; for example HP 5 with room4_lv 3 gives 2, while
		// HP 2 gives -1 and is stored as 0.
		hp_f = hp_f - room4_lv;
		if (hp_f <= 0.0f) {
			hp_f = 0.0f;
		}
		if (hp_f > hp_max) {
			hp_f = hp_max;
		}
		PlayerPrefs.SetFloat ("Me_Idol_HP_" + idol_name [2] ,hp_f);
		// Clearing the busy flag and reloading HP from prefs lets the idol's HP bar show the new
		// value again.
		Room3_Idol[0].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;
		Room3_Idol[0].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();
		Room3_Idol[0].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (true);
		Room3_Idol[0].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0.0f;
		Room3_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);
		GameObject.Find("Effect_sound").GetComponent<AudioSource> ().clip = null;//prevent reoccuring effect sound
		GameObject.Find("Effect_sound").GetComponent<AudioSource> ().pitch = 1.0f;
	}
	/// <summary>
	/// Runs one second before the matching Plus_SEXY callback, showing the pending stat gain and HP
	/// cost over the idol and hiding its talk bubble.
	/// </summary>
	void Room3_PlusPoint_0(){
		Room3_Idol [0].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];
		// The cost shown is room4_lv, the same amount Room3_Plus_SEXY_0 later subtracts from HP.
		Room3_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + room4_lv.ToString ();
		Room3_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room3_st;
		Room3_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);
		Room3_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room3_Idol [0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}

	/// <summary>
	/// Same as Room3_Plus_SEXY_0, but for the idol in room 3 slot 1.
	/// </summary>
	void Room3_Plus_SEXY_1() {
		string[] idol_name = Room3_Idol[1].name.Split('/');
		string Char_sexy = PlayerPrefs.GetString ("Char_N_" + idol_name [2] + "_sexy");
		long sexy_long = long.Parse (Char_sexy);
		sexy_long = sexy_long + room4_lv;
		PlayerPrefs.SetString ("Char_N_" + idol_name [2] + "_sexy",sexy_long.ToString());
		float hp_f = PlayerPrefs.GetFloat("Me_Idol_HP_" + idol_name [2] );
		float hp_max = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + idol_name [2]);
		hp_f = hp_f - room4_lv;
		if (hp_f <= 0.0f) {
			hp_f = 0.0f;
		}
		if (hp_f > hp_max) {
			hp_f = hp_max;
		}
		PlayerPrefs.SetFloat ("Me_Idol_HP_" + idol_name [2] ,hp_f);
		Room3_Idol[1].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;
		Room3_Idol[1].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();
		Room3_Idol[1].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (true);
		Room3_Idol[1].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0.0f;
		Room3_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);
		GameObject.Find("Effect_sound").GetComponent<AudioSource> ().clip = null;//prevent reoccuring effect sound
		GameObject.Find("Effect_sound").GetComponent<AudioSource> ().pitch = 1.0f;
	}
	/// <summary>
	/// Same as Room3_PlusPoint_0, but for room 3 slot 1.
	/// </summary>
	void Room3_PlusPoint_1(){
		Room3_Idol [1].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];
		Room3_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + room4_lv.ToString ();
		Room3_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room3_st;
		Room3_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);
		Room3_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room3_Idol [1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}
	/// <summary>
	/// Button handler for bedroom 4, acting on SelectedIdol_Obj, which must be set before the
	/// press.
	/// </summary>
	public void btn_Room4(){
		string[] idol_name = SelectedIdol_Obj.name.Split ('/');
		Play_gift_Idol.SelectedRoomN = 6;


		// The key is built by string concatenation, so group 2 reads "RoomMate26_0"; the default
		// 1000 means the slot has no roommate.
		int RoomMate_Id0 = PlayerPrefs.GetInt ("RoomMate" + IdolGroup.NowGroup_N + 6 + "_0", 1000);
		int RoomMate_Id1 = PlayerPrefs.GetInt ("RoomMate" + IdolGroup.NowGroup_N + 6 + "_1", 1000);
		float friend_point = PlayerPrefs.GetFloat("FriendPoint"+idol_name[2]);

		// When the room has a roommate and the selected idol is neither roommate, friendship below
		// 80 opens the gift popup in roommate mode and cancels the booking.
		if (RoomMate_Id0 < 1000 || RoomMate_Id1 < 1000) {//if there is a roomMate, and room not empty
			if (idol_name[2] != RoomMate_Id0.ToString () && idol_name[2] != RoomMate_Id1.ToString ()) {//if selected not roomMate
				if (friend_point < 80.0f) {
					play_gift.RoomMateType = 1;
					InstantPlay_gift ();
					return;
				}
			}
		}
		
		// Only an idol with HP above zero may enter; otherwise the else branch shows the
		// not-enough-HP notice.
		float hp_f = PlayerPrefs.GetFloat("Me_Idol_HP_" + idol_name [2] );
		if (hp_f > 0.0f) {
			// If both slots are busy, the press does nothing at all, with no sound or notice.
			if (Room4_Use [0] == false || Room4_Use [1] == false) {
				GameObject.Find ("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();
				// Slot 0 is filled first and returns, so one press never fills both slots.
				if (Room4_Use [0] == false) {
					Room4_Idol[0] = SelectedIdol_Obj;
					// The old position goes to the end of the parallel x/y lists, matched by index
					// with ActingNumber, so SetBackNormal can put the idol back.
					PositionBeforeAct_x.Add (Room4_Idol[0].transform.localPosition.x);
					PositionBeforeAct_y.Add (Room4_Idol[0].transform.localPosition.y);
					Room4_Idol[0].GetComponent<Me_Idol_controll> ().SetRoomAct ();
					Room4_Idol[0].GetComponent<Me_Idol_controll> ().IdolMove = false;
					Room4_Idol[0].GetComponent<Me_Idol_controll> ().Me_button.SetActive (false);
					Room4_Idol[0].GetComponent<BoxCollider> ().enabled = false;
					Room4_Idol[0].GetComponent<Me_Idol_controll>().CancelInvokeCollision();
					Room4_Idol[0].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (false);
					Room4_Idol[0].GetComponent<Select_IdolInOffice> ().NowUsingFun = true;
					Room4_Idol[0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (true);
					Room4_Idol[0].GetComponent<Select_IdolInOffice> ().SetFunTalk_RoomT ();
					// Disables and hides the room's other controls, then disables the idol's own
					// button, collider and collision checks while it acts.
					SetFalseIDOLHOMEBtns ();
					ActingNumber.Add (Room4_Idol[0].name);
					// All three end callbacks use the same ActTime delay; with ActTime 10 the
					// point popup shows at 9 seconds and the stats, position and slot reset at 10.
					Invoke ("SetBackNormal",ActTime);
					Invoke ("Room4_Plus_SEXY_0", ActTime);
					// Room 4 uses room5_lv for both the gain and the HP cost; this text field is
					// shared by both slots.
					PlusPoint_Room4_st = "+" + room5_lv;
					Invoke ("Room4_PlusPoint_0", ActTime - 1.0f);
					Room4_Use [0] = true;
					// Fixed local position of slot 0 in the room; slot 1 uses x -900 at the same
					// height.
					Room4_Idol[0].transform.localPosition = new Vector3 (-1052.0f, 1116.0f, 0.0f);
					// The slot stays marked busy until this callback clears it, blocking new
					// bookings into it.
					Invoke ("Room4_Use_0", ActTime);
					return;
				}
				// Reached only when slot 0 was busy, so this fills the second slot with the same
				// steps and timings.
				if (Room4_Use [1] == false) {
					Room4_Idol[1] = SelectedIdol_Obj;
					PositionBeforeAct_x.Add (Room4_Idol[1].transform.localPosition.x);
					PositionBeforeAct_y.Add (Room4_Idol[1].transform.localPosition.y);
					Room4_Idol[1].GetComponent<Me_Idol_controll> ().SetRoomAct ();
					Room4_Idol[1].GetComponent<Me_Idol_controll> ().IdolMove = false;
					Room4_Idol[1].GetComponent<Me_Idol_controll> ().Me_button.SetActive (false);
					Room4_Idol[1].GetComponent<BoxCollider> ().enabled = false;
					Room4_Idol[1].GetComponent<Me_Idol_controll>().CancelInvokeCollision();
					Room4_Idol[1].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (false);
					Room4_Idol[1].GetComponent<Select_IdolInOffice> ().NowUsingFun = true;
					Room4_Idol[1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (true);
					Room4_Idol[1].GetComponent<Select_IdolInOffice> ().SetFunTalk_RoomT ();
					SetFalseIDOLHOMEBtns ();
					ActingNumber.Add (Room4_Idol[1].name);
					Invoke ("SetBackNormal",ActTime);
					Invoke ("Room4_Plus_SEXY_1", ActTime);
					PlusPoint_Room4_st = "+" + room5_lv;
					Invoke ("Room4_PlusPoint_1", ActTime - 1.0f);
					Room4_Use [1] = true;
					Room4_Idol[1].transform.localPosition = new Vector3 (-900.0f, 1116.0f, 0.0f);
					Invoke ("Room4_Use_1", ActTime);
				}
			}
		} else {
			// Plays the notification sound and shows the not-enough-HP message instead of booking.
			GameObject.Find ("BGM_cont").GetComponent<audio_controll>().notifi();
			_Main_controll.NotEnoughHP ();
		}
	}
	/// <summary>
	/// Frees slot 0 after the stay so btn_Room4 can book it again.
	/// </summary>
	void Room4_Use_0(){
		Room4_Use [0] = false;
	}
	void Room4_Use_1(){
		Room4_Use [1] = false;
	}
	/// <summary>
	/// Ends a room-4 stay in slot 0: adds room5_lv to the sexy stat and subtracts room5_lv from HP,
	/// clamped to 0 to HPmax.
	/// </summary>
	void Room4_Plus_SEXY_0() {
		string[] idol_name = Room4_Idol[0].name.Split('/');
		string Char_sexy = PlayerPrefs.GetString ("Char_N_" + idol_name [2] + "_sexy");
		long sexy_long = long.Parse (Char_sexy);
		sexy_long = sexy_long + room5_lv;
		PlayerPrefs.SetString ("Char_N_" + idol_name [2] + "_sexy",sexy_long.ToString());
		float hp_f = PlayerPrefs.GetFloat("Me_Idol_HP_" + idol_name [2] );
		float hp_max = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + idol_name [2]);
		hp_f = hp_f - room5_lv;
		if (hp_f <= 0.0f) {
			hp_f = 0.0f;
		}
		if (hp_f > hp_max) {
			hp_f = hp_max;
		}
		PlayerPrefs.SetFloat ("Me_Idol_HP_" + idol_name [2] ,hp_f);
		Room4_Idol[0].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;
		Room4_Idol[0].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();
		Room4_Idol[0].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (true);
		Room4_Idol[0].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0.0f;
		Room4_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);
		GameObject.Find("Effect_sound").GetComponent<AudioSource> ().clip = null;//prevent reoccuring effect sound
		GameObject.Find("Effect_sound").GetComponent<AudioSource> ().pitch = 1.0f;
	}
	void Room4_PlusPoint_0(){
		Room4_Idol [0].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];
		Room4_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + room5_lv.ToString ();
		Room4_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room4_st;
		Room4_Idol [0].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);
		Room4_Idol [0].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room4_Idol [0].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}
	/// <summary>
	/// Same as Room4_Plus_SEXY_0, but for room 4 slot 1.
	/// </summary>
	void Room4_Plus_SEXY_1() {
		string[] idol_name = Room4_Idol[1].name.Split('/');
		string Char_sexy = PlayerPrefs.GetString ("Char_N_" + idol_name [2] + "_sexy");
		long sexy_long = long.Parse (Char_sexy);
		sexy_long = sexy_long + room5_lv;
		PlayerPrefs.SetString ("Char_N_" + idol_name [2] + "_sexy",sexy_long.ToString());
		float hp_f = PlayerPrefs.GetFloat("Me_Idol_HP_" + idol_name [2] );
		float hp_max = PlayerPrefs.GetFloat ("Me_Idol_HPmax_" + idol_name [2]);
		hp_f = hp_f - room5_lv;
		if (hp_f <= 0.0f) {
			hp_f = 0.0f;
		}
		if (hp_f > hp_max) {
			hp_f = hp_max;
		}
		PlayerPrefs.SetFloat ("Me_Idol_HP_" + idol_name [2] ,hp_f);
		Room4_Idol[1].GetComponent<Select_IdolInOffice> ().NowUsingFun = false;
		Room4_Idol[1].GetComponent<Select_IdolInOffice> ().SettingHPrefs ();
		Room4_Idol[1].GetComponent<Select_IdolInOffice> ().HpBar_Img.gameObject.SetActive (true);
		Room4_Idol[1].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0.0f;
		Room4_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (false);
		GameObject.Find("Effect_sound").GetComponent<AudioSource> ().clip = null;//prevent reoccuring effect sound
		GameObject.Find("Effect_sound").GetComponent<AudioSource> ().pitch = 1.0f;
	}
	/// <summary>
	/// Same as Room4_PlusPoint_0, but for room 4 slot 1.
	/// </summary>
	void Room4_PlusPoint_1(){
		Room4_Idol [1].GetComponent<Select_IdolInOffice> ().ConceptImg.sprite = concept_img [3];
		Room4_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHP_T.text = "-" + room5_lv.ToString ();
		Room4_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint_T.text = PlusPoint_Room4_st;
		Room4_Idol [1].GetComponent<Select_IdolInOffice> ().PlusPoint.SetActive (true);
		Room4_Idol [1].GetComponent<Select_IdolInOffice> ().MinusHPFromIdolHome ();
		Room4_Idol [1].GetComponent<Select_IdolInOffice> ().TalkObj.SetActive (false);
	}
	/// <summary>
	/// Always restores the oldest entry in the queue, not a named idol, so each acting idol must
	/// finish in the order it started.
	/// </summary>
	public void SetBackNormal()
	{
		// The idol is looked up by its saved object name, so it must still exist in the scene
		// under that name.
		SetBackIdol_Obj = GameObject.Find (ActingNumber [0]);
		SetBackIdol_Obj.transform.localPosition = new Vector3 (PositionBeforeAct_x [0], PositionBeforeAct_y [0], 0.0f);
		SetBackIdol_Obj.GetComponent<Me_Idol_controll> ().SetNormal_IDOLHOME ();
		SetBackIdol_Obj.GetComponent<Me_Idol_controll> ().Me_button.SetActive (true);
		SetBackIdol_Obj.GetComponent<Me_Idol_controll>().StartInvokeCollision();
		// Removes the head of all three parallel lists together so their indices stay matched.
		ActingNumber.RemoveAt (0);
		PositionBeforeAct_x.RemoveAt (0);
		PositionBeforeAct_y.RemoveAt (0);
		// Adds 1 to a counter in PlayerPrefs each time any acting idol is returned.
		int PetP_h = PlayerPrefs.GetInt ("PetPoint_5", 0);
		PetP_h++;
		PlayerPrefs.SetInt ("PetPoint_5", PetP_h);
	}
    /// <summary>
    /// Supporter buttons, one per room; each selects that room's supporter name and opens the gift
    /// popup.
    /// </summary>
    public void btn_Room0_sup()
    {
        // A name of zero or one character counts as no supporter, and an idol must be selected;
        // otherwise the press is ignored.
        if (Room0_Sup.Length > 1 && Select_IdolInOffice.Me_Selected)
        {
            selectSupport_Name = Room0_Sup;
            InstantPlay_gift();
        }
    }

    public void btn_Room1_sup()
    {
        if (Room1_Sup.Length > 1 && Select_IdolInOffice.Me_Selected)
        {
            selectSupport_Name = Room1_Sup;
            InstantPlay_gift();
        }
    }

    public void btn_Room2_sup()
    {
        if (Room2_Sup.Length > 1 && Select_IdolInOffice.Me_Selected)
        {
            selectSupport_Name = Room2_Sup;
            InstantPlay_gift();
        }
    }

    public void btn_Room3_sup()
    {
        if (Room3_Sup.Length > 1 && Select_IdolInOffice.Me_Selected)
        {
            selectSupport_Name = Room3_Sup;
            InstantPlay_gift();
        }
    }

    public void btn_Room4_sup()
    {
        if (Room4_Sup.Length > 1 && Select_IdolInOffice.Me_Selected)
        {
            selectSupport_Name = Room4_Sup;
            InstantPlay_gift();
        }
    }
	/// <summary>
	/// Creates the gift popup under Main_panel; supporter buttons and the roommate check in
	/// btn_Room4 use it.
	/// </summary>
	public void InstantPlay_gift(){
		// Keeps the prefab asset so its layout values can be copied onto the new instance.
		Play_gift_r = (GameObject)Resources.Load ("Prefab/Play_gift");
		Play_gift = (GameObject)Instantiate (Resources.Load ("Prefab/Play_gift"));
		Play_gift.transform.SetParent (GameObject.Find ("Main_panel").transform);
		// SetParent keeps the world position, so the prefab's local position and scale are copied
		// back to place it inside the panel.
		Play_gift.transform.localPosition = Play_gift_r.transform.localPosition;
		Play_gift.transform.localScale = Play_gift_r.transform.localScale;
		// After the popup opens, MemberResetBtn is called.
		MemberResetBtn ();
	}
}
