/*
 * Applies the result of a finished concert. The passion change depends on
 * concert_controll.idol_ratio and is applied to each performing member's saved passion. The code
 * then shows a summary, a randomly picked leader line and the leader's saved outfit. Start loads
 * the language and group name first, then runs SetData and SetImage, which both read
 * Concert.ConcertMember and PlayerPrefs. Exit_Btn may start at most one low-passion or low-HP
 * event, then clears the saved concert roster, refreshes the office and destroys this object.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class CONCERT_RATIO : MonoBehaviour
{
	public Text Content;

	public Text LeaderTalk;

	private string GroupName;

	public Image Head;

	public Image Clo;

	public Image Leg1;

	public Image Leg2;

	public Image SpHair;

	public Image SpClo;

	public GameObject tears;

	private float PlusPassion;

	private float ResultPassion;

	private string BasicHairID;

	private string BasicCloID;

	private string NewHairID;

	private string NewCloID;

	private string LeaderN;

	private float IdolPassion;

	private Event_controller _Event_controller;

	// Use this for initialization
	private void Start()
	{
		// Loaded before any text_controll.data lookup so every row below is read in the saved
		// language.
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		// Must be set before SetData, which puts GroupName into the summary text.
		GroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
		SetData();
		SetImage();
	}

	/// <summary>
	/// Loops over concert_controll.member_N rather than ConcertMember.Count, so member_N must not
	/// exceed the list size. Ratios 0–5 step the gain down by 2, from +10 to 0. Ratios 6–10 step
	/// from -10 to -50. Ratio 11 gives -100. Any other ratio keeps the previous PlusPassion, which
	/// starts at 0.
	/// </summary>
	public void SetData()
	{
		for (int i = 0; i < concert_controll.member_N; i++)
		{
			float @float = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Concert.ConcertMember[i]);
			if (concert_controll.idol_ratio == 0)
			{
				PlusPassion = 10f;
			}
			if (concert_controll.idol_ratio == 1)
			{
				PlusPassion = 8f;
			}
			if (concert_controll.idol_ratio == 2)
			{
				PlusPassion = 6f;
			}
			if (concert_controll.idol_ratio == 3)
			{
				PlusPassion = 4f;
			}
			if (concert_controll.idol_ratio == 4)
			{
				PlusPassion = 2f;
			}
			if (concert_controll.idol_ratio == 5)
			{
				PlusPassion = 0f;
			}
			if (concert_controll.idol_ratio == 6)
			{
				PlusPassion = -10f;
			}
			if (concert_controll.idol_ratio == 7)
			{
				PlusPassion = -20f;
			}
			if (concert_controll.idol_ratio == 8)
			{
				PlusPassion = -30f;
			}
			if (concert_controll.idol_ratio == 9)
			{
				PlusPassion = -40f;
			}
			if (concert_controll.idol_ratio == 10)
			{
				PlusPassion = -50f;
			}
			if (concert_controll.idol_ratio == 11)
			{
				// Only ratio 11 also halves the member's fan count, which is stored as a string,
				// so "300" becomes "150". float.Parse throws if the stored text is not a number.
				string s = PlayerPrefs.GetString("Char_N_" + Concert.ConcertMember[i] + "_fan");
				float num = float.Parse(s) * 0.5f;
				PlayerPrefs.SetString("Char_N_" + Concert.ConcertMember[i] + "_fan", num.ToString());
				PlusPassion = -100f;
			}
			// The result is clamped to 0–100. For example, passion 95 at ratio 0 gives 105, stored
			// as 100. Passion 15 at ratio 8 gives -15, stored as 0.
			ResultPassion = @float + PlusPassion;
			if (ResultPassion > 100f)
			{
				ResultPassion = 100f;
			}
			if (ResultPassion < 0f)
			{
				ResultPassion = 0f;
			}
			PlayerPrefs.SetFloat("Me_Idol_Passion_" + Concert.ConcertMember[i], ResultPassion);
		}
		// The ratio is the same for every member, so the PlusPassion left from the last loop pass
		// is the shared amount. A positive gain uses row 889 with an explicit "+". Zero or a loss
		// uses row 863, and a negative number prints its own minus sign.
		if (concert_controll.idol_ratio != 11)
		{
			if (PlusPassion > 0f)
			{
				Content.text = string.Format("{0}{1}\n{2} +{3}", GroupName, text_controll.data[889][setting_controll.lang_int], text_controll.data[138][setting_controll.lang_int], PlusPassion);
			}
			else
			{
				Content.text = string.Format("{0}{1}\n{2} {3}", GroupName, text_controll.data[863][setting_controll.lang_int], text_controll.data[138][setting_controll.lang_int], PlusPassion);
			}
		}
		if (concert_controll.idol_ratio == 11)
		{
			// Adds a second line reporting the halved fan count.
			Content.text = string.Format("{0}{1}\n{2} {3}\n{4}{5}\n{6} -50%", GroupName, text_controll.data[863][setting_controll.lang_int], text_controll.data[138][setting_controll.lang_int], PlusPassion, GroupName, text_controll.data[860][setting_controll.lang_int], text_controll.data[131][setting_controll.lang_int]);
		}
		// Random.Range with int arguments excludes the maximum, so this yields 0 or 1. It picks
		// one of the two consecutive text rows for each ratio.
		int num2 = UnityEngine.Random.Range(0, 2);
		UnityEngine.Debug.LogFormat("RandomTalk == {0}", num2);
		// Rows start at 1399 + 2×ratio for ratios 0–4 and at 1399 + 2×(ratio−1) for ratios 6–11.
		// Ratio 5 has no branch, so LeaderTalk and tears keep whatever they had. Tears show only
		// for ratios 7–11.
		if (concert_controll.idol_ratio == 0)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1399 + num2][setting_controll.lang_int]);
			tears.SetActive(false);
		}
		if (concert_controll.idol_ratio == 1)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1401 + num2][setting_controll.lang_int]);
			tears.SetActive(false);
		}
		if (concert_controll.idol_ratio == 2)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1403 + num2][setting_controll.lang_int]);
			tears.SetActive(false);
		}
		if (concert_controll.idol_ratio == 3)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1405 + num2][setting_controll.lang_int]);
			tears.SetActive(false);
		}
		if (concert_controll.idol_ratio == 4)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1407 + num2][setting_controll.lang_int]);
			tears.SetActive(false);
		}
		if (concert_controll.idol_ratio == 6)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1409 + num2][setting_controll.lang_int]);
			tears.SetActive(false);
		}
		if (concert_controll.idol_ratio == 7)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1411 + num2][setting_controll.lang_int]);
			tears.SetActive(true);
		}
		if (concert_controll.idol_ratio == 8)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1413 + num2][setting_controll.lang_int]);
			tears.SetActive(true);
		}
		if (concert_controll.idol_ratio == 9)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1415 + num2][setting_controll.lang_int]);
			tears.SetActive(true);
		}
		if (concert_controll.idol_ratio == 10)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1417 + num2][setting_controll.lang_int]);
			tears.SetActive(true);
		}
		if (concert_controll.idol_ratio == 11)
		{
			LeaderTalk.text = string.Format("{0}", (string)text_controll.data[1419 + num2][setting_controll.lang_int]);
			tears.SetActive(true);
		}
	}

	/// <summary>
	/// Dresses the portrait for the group's saved leader, or for the first concert member if no
	/// leader is saved.
	/// </summary>
	public void SetImage()
	{
		LeaderN = PlayerPrefs.GetString("Leader_N" + IdolGroup.NowGroup_N);
		if (string.IsNullOrEmpty(LeaderN))
		{
			LeaderN = Concert.ConcertMember[0];
		}
		DebugExtension.DebugLog("LEADER" + LeaderN);
		string @string = PlayerPrefs.GetString("IdolHair" + LeaderN);
		string string2 = PlayerPrefs.GetString("IdolClo" + LeaderN);
		string string3 = PlayerPrefs.GetString("IdolSpHair" + LeaderN, null);
		string s = PlayerPrefs.GetString("IdolSpClo" + LeaderN, null);
		// LeaderN is parsed as an int to index the basic appearance arrays, so it must be a
		// numeric member index.
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(LeaderN)];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(LeaderN)];
		NewHairID = PlayerPrefs.GetString("NewHair" + LeaderN);
		NewCloID = PlayerPrefs.GetString("NewClo" + LeaderN);
		// If the saved hair still equals the member's basic hair, the training sprite is used.
		// Otherwise the NewHair id is loaded from the idol folder. Clothing follows the same rule
		// below.
		if (BasicHairID == @string)
		{
			Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
		}
		else
		{
			Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
		}
		if (BasicCloID == string2)
		{
			Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
		}
		else
		{
			Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}
		if (string3.Length > 0)
		{
			// Two special hair ids are animated and get their controller loaded. Every other id is
			// a static sprite.
			if (string3 == "Sh_co_3" || string3 == "Sh_p_3")
			{
				SpHair.GetComponent<Animator>().enabled = true;
				SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + string3);
			}
			if (string3 != "Sh_co_3" && string3 != "Sh_p_3")
			{
				// The Animator is switched off so a previously enabled animation does not keep
				// driving this image over the new sprite.
				SpHair.GetComponent<Animator>().enabled = false;
				SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + string3 + "_b");
			}
		}
		else
		{
			// An empty special-hair value shows a transparent sprite, which hides the layer.
			SpHair.GetComponent<Animator>().enabled = false;
			SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
		}
		if (s.Length > 0)
		{
			// Only this special clothing id is animated. Others are static "_a" sprites, and an
			// empty value hides the layer.
			if (s == "Sc_co_0")
			{
				SpClo.GetComponent<Animator>().enabled = true;
				SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + s);
			}
			else
			{
				SpClo.GetComponent<Animator>().enabled = false;
				SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + s + "_a");
			}
		}
		else
		{
			SpClo.GetComponent<Animator>().enabled = false;
			SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
		}
	}

	/// <summary>
	/// Resets the saved member count and blanks one numbered slot per current member. The slots are
	/// blanked before Clear because the loop reads the list's Count.
	/// </summary>
	public void ResetConcertData()
	{
		DebugExtension.DebugLog("ResetConcertData");
		PlayerPrefs.SetInt("member_N", 0);
		for (int i = 0; i < Concert.ConcertMember.Count; i++)
		{
			PlayerPrefs.SetString("ConcertMemberNumber" + i, null);
		}
		Concert.ConcertMember.Clear();
	}

	public void Exit_Btn()
	{
		// The instance is needed for EventFromHP. The passion events are called statically.
		_Event_controller = GameObject.Find("Main_panel").GetComponent<Event_controller>();
		for (int i = 0; i < Concert.ConcertMember.Count; i++)
		{
			IdolPassion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Concert.ConcertMember[i]);
			// Passion below 1 starts the zero-passion event, and passion from 1 to 20 starts the
			// low-passion event. Either one runs only when no event is active, then stops the
			// scan.
			if (IdolPassion <= 20f)
			{
				if (IdolPassion < 1f)
				{
					if (!Event_controller.NowEvent)
					{
						Event.EventType = 0;
						Event.YesOrNot = 0;
						Event_controller.PassionZeroEvent();
						break;
					}
				}
				else if (!Event_controller.NowEvent)
				{
					Event.EventType = 0;
					Event.YesOrNot = 0;
					Event_controller.Passion20Event();
					break;
				}
			}
			// Reached when the member's passion is above 20, or when it is low but an event is
			// already active.
			DebugExtension.DebugLog("BREAK TEST_CONCERT");
			Event_controller.EventHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Concert.ConcertMember[i]);
			Event_controller.EventHPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + Concert.ConcertMember[i]);
			// Triggers at 10% of max HP or less, so HPmax 200 with HP 20 starts the event for that
			// member's number and ends the scan.
			if (Event_controller.EventHP <= Event_controller.EventHPmax * 0.1f && !Event_controller.NowEvent)
			{
				Event.EventIdol_Number = int.Parse(Concert.ConcertMember[i]);
				_Event_controller.EventFromHP();
				break;
			}
		}
		// Runs whether or not an event started, so the roster is always cleared before the office
		// reloads its list and this panel is destroyed.
		ResetConcertData();
		Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().GetArray();
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
