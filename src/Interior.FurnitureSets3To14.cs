/*
 * Handles the furniture picker buttons numbered 3 through 14 on the interior screen. Every handler
 * runs the same routine and differs only in the number it stores and the check-mark index it
 * shows. A handler plays a click sound and hides the buy button. It then uses NowSelectRoom to
 * pick which PlayerPrefs keys to write, with each key suffixed by IdolGroup.NowGroup_N so every
 * group keeps its own choices. Finally it calls SetFalse_FurnCheck, turns on the check object
 * whose index equals the furniture number, and calls btn_ApplyInterior. NowSelectRoom must already
 * hold the target room when a handler is called, because every branch reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Interior : MonoBehaviour {

    //가구
    public void btn_Fur_3()
	{
		// GameObject.Find matches only active objects by name. If there is no active BGM_cont
		// object, this line throws before any preference is written, and the rest of the handler
		// never runs.
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		// The buy button is hidden whenever an entry is picked through this handler, whatever room
		// is selected.
		Btn_Buy.SetActive (false);
		// A living-room pick writes two keys with the same number, so the kitchen and TV slots
		// always match afterwards. With NowGroup_N = 2 this stores Kitchen_Fur_N2 = 3 and
		// TV_Fur_N2 = 3.
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 3);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 3);
			// The select flag is set to 1 next to the number, and this handler never sets it back
			// to 0.
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// These are separate ifs rather than else-if. All of them compare the same NowSelectRoom,
		// which nothing changes in between, so at most one block runs.
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 3);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// NowSelectRoom values 2 to 6 map to Room0 through Room4, an offset of two. For example,
		// room value 2 writes the Room0 keys.
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 3);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 3);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 3);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 3);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 3);
			PlayerPrefs.SetInt ("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
		}

		// If NowSelectRoom is outside 0 to 6, no key is written, but these last three steps still
		// run. The check mark then moves even though nothing was stored.
		SetFalse_FurnCheck ();
		// The check-mark index equals the furniture number, so index 3 marks this entry.
		furniture_img_check[3].SetActive (true);
		// Applying comes last, so any PlayerPrefs value btn_ApplyInterior reads for the current
		// group already holds the new number.
		btn_ApplyInterior ();
	}

    //가구
    public void btn_Fur_4()
	{
		// The click sound plays first, so it sounds even when the room value matches none of the
		// blocks below.
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		// Key names are built by appending the group number as text. Group 0 gives Kitchen_Fur_N0
		// and TV_Fur_N0, and both are set to 4 here.
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 4);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 4);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// A toilet pick touches only the two toilet keys. This group's living-room and room keys
		// keep their earlier values.
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 4);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 4);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 4);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 4);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 4);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 4);
			PlayerPrefs.SetInt ("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
		}

		SetFalse_FurnCheck ();
		// Index 4 matches the stored number 4. If one changed without the other, the mark would
		// sit on a different entry than the saved choice.
		furniture_img_check[4].SetActive (true);
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_5()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 5);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 5);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 5);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// Worked case: NowSelectRoom 2 with NowGroup_N 1 stores Room0_Fur_N1 = 5 and
		// Fur_Room0_Select1 = 1.
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 5);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 5);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 5);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 5);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 5);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		// SetFalse_FurnCheck runs before index 5 is activated, so activating it is the last change
		// this handler makes to that check object.
		SetFalse_FurnCheck ();
		furniture_img_check[5].SetActive (true);
		// PlayerPrefs.SetInt updates the values in memory. Unity writes them to disk on
		// PlayerPrefs.Save or on a normal quit, and this handler has no Save call of its own.
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_6()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		// The living-room branch stores 6 in both slots. A living-room pick can never leave the
		// kitchen and TV numbers different.
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 6);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 6);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 6);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 6);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// A later pick for the same room and group overwrites this value. Only the last furniture
		// number per room and group is kept.
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 6);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 6);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 6);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 6);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		SetFalse_FurnCheck ();
		// Index 6 of furniture_img_check must exist, so the array needs at least seven entries for
		// this handler.
		furniture_img_check[6].SetActive (true);
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_7()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 7);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 7);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 7);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 7);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// Worked case: NowSelectRoom 3 with NowGroup_N 2 stores Room1_Fur_N2 = 7 and
		// Fur_Room1_Select2 = 1.
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 7);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 7);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 7);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 7);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		SetFalse_FurnCheck ();
		furniture_img_check[7].SetActive (true);
		// btn_ApplyInterior is called even when no room branch matched, so it runs with whatever
		// values PlayerPrefs already held.
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_8()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		// The group number is appended with no separator. Group 1 and group 12 therefore produce
		// different keys (…N1 and …N12), so the two groups do not overwrite each other.
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 8);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 8);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 8);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 8);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 8);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 8);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 8);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 8);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		// The check marks are reset on every pick, including a repeat pick of the same entry.
		// Pressing button 8 twice still ends with only index 8 turned on by this handler.
		SetFalse_FurnCheck ();
		furniture_img_check[8].SetActive (true);
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_9()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		// All the keys written by this handler pair with one number, 9. The stored number and the
		// check-mark index below stay the same value.
		Btn_Buy.SetActive (false);
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 9);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 9);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 9);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 9);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 9);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 9);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 9);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// Room value 6 is the highest branch and maps to Room4. Value 7 or above, or any negative
		// value, falls through every branch.
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 9);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		SetFalse_FurnCheck ();
		furniture_img_check[9].SetActive (true);
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_10()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 10);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 10);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// Worked case: NowSelectRoom 1 with NowGroup_N 3 stores Toilet_Fur_N3 = 10 and
		// Fur_Toilet_Select3 = 1.
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 10);
			PlayerPrefs.SetInt ("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 10);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 10);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 10);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 10);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 10);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		SetFalse_FurnCheck ();
		// Index 10 needs an array of at least eleven entries. A shorter array throws here, after
		// the preferences have already been written.
		furniture_img_check[10].SetActive (true);
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_11()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 11);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 11);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// The toilet number is written before its select flag. Both writes happen in the same
		// call, so another handler sees either both old values or both new ones.
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 11);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 11);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 11);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 11);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 11);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 11);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		// Resetting before marking keeps a single active check among the entries this handler
		// controls.
		SetFalse_FurnCheck ();
		furniture_img_check[11].SetActive (true);
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_12()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		// For a living-room pick, two keys carry 12 and the living select flag is set to 1. No
		// other room's keys are touched.
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 12);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 12);
			PlayerPrefs.SetInt ("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 12);
			PlayerPrefs.SetInt ("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 12);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 12);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 12);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 12);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 12);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		SetFalse_FurnCheck ();
		furniture_img_check[12].SetActive (true);
		// Applying after the check mark is set means the on-screen selection already shows entry
		// 12 when btn_ApplyInterior runs.
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_13()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 13);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 13);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 13);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 13);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 13);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 13);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 13);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		// Worked case: NowSelectRoom 6 with NowGroup_N 0 stores Room4_Fur_N0 = 13 and
		// Fur_Room4_Select0 = 1.
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 13);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		SetFalse_FurnCheck ();
		// Index 13 mirrors the number 13 stored above, so the marked entry and the saved choice
		// agree.
		furniture_img_check[13].SetActive (true);
		btn_ApplyInterior ();
	}
    
    //가구
    public void btn_Fur_14()
	{
		// This handler, like the others, depends on an active BGM_cont object carrying
		// audio_controll. Without it, none of the steps below happen.
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Btn_Buy.SetActive (false);
		if (NowSelectRoom == 0) { //거실 가구
			PlayerPrefs.SetInt ("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 14);
			PlayerPrefs.SetInt ("TV_Fur_N" + IdolGroup.NowGroup_N, 14);
			PlayerPrefs.SetInt ("Fur_living_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 1) { //화장실 가구
			PlayerPrefs.SetInt ("Toilet_Fur_N" + IdolGroup.NowGroup_N, 14);
			PlayerPrefs.SetInt ("Fur_Toilet_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 2) { //방0
			PlayerPrefs.SetInt ("Room0_Fur_N" + IdolGroup.NowGroup_N, 14);
			PlayerPrefs.SetInt ("Fur_Room0_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 3) { //방1
			PlayerPrefs.SetInt ("Room1_Fur_N" + IdolGroup.NowGroup_N, 14);
			PlayerPrefs.SetInt ("Fur_Room1_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 4) { //방2
			PlayerPrefs.SetInt ("Room2_Fur_N" + IdolGroup.NowGroup_N, 14);
			PlayerPrefs.SetInt ("Fur_Room2_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 5) { //방3
			PlayerPrefs.SetInt ("Room3_Fur_N" + IdolGroup.NowGroup_N, 14);
			PlayerPrefs.SetInt ("Fur_Room3_Select"+ IdolGroup.NowGroup_N, 1);
		}
		if (NowSelectRoom == 6) { //방4
			PlayerPrefs.SetInt ("Room4_Fur_N" + IdolGroup.NowGroup_N, 14);
			PlayerPrefs.SetInt ("Fur_Room4_Select"+ IdolGroup.NowGroup_N, 1);
		}

		SetFalse_FurnCheck ();
		// Index 14 is the highest used by these handlers, so furniture_img_check needs at least 15
		// entries or this line throws IndexOutOfRangeException.
		furniture_img_check[14].SetActive (true);
		// This is the final step for every handler in this group. Each one ends by applying the
		// interior once, right after its preferences and check mark are updated.
		btn_ApplyInterior ();
	}
}
