/*
 * Closes the shop screen, rebuilds office rooms after upgrades, and formats the shop's price
 * labels. RealExit restores main-screen state. For each room type whose OfficeUpgrade_*_b flag is
 * set, it re-creates the room, moves any idol training there into the new room, and destroys stale
 * rooms and teacher icons under backgroundImg. The shop instance is destroyed last. HouseUpgade
 * runs the same rebuild for every room the current Office_N unlocks, ignoring the flags, and ends
 * with LvUpNotification. money_text writes each job_offer_money amount into the label with the
 * same index, grouped in steps of 10,000 or 1,000 depending on the language setting, then replaces
 * the labels of capped levels with MAX.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class shop_controll : MonoBehaviour
{
	public void RealExit()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();
		Event_controller.NoEventFalse();
		Main_controll.GameOBJ_name = string.Empty;

		// Every child of the office idol parent except the one named PET must carry
		// Select_IdolInOffice, or GetComponent returns null and HPSetting throws. SetImgHPBtn runs
		// only after all idols have been processed.
		GameObject siop = _setIdolsinOffice.Idol_obj_Parent;
		foreach (Transform child in siop.transform)
		{
			if (child.name != "PET") child.GetComponent<Select_IdolInOffice>().HPSetting();
		}
		_Main_controll.SetImgHPBtn();

		// Both panel counters are static, so the reset here is seen by every other script that
		// reads them.
		panel_controll.panel_controll_N = 0;
		panel_controll.shop_panel_controll_N = 0;

		_Main_controll.SetInvenNotice();

		_Main_controll.RepeatCountFancyTime();

		panel_controll.shop_panel_controll_N = 0;
		// The value is saved under the literal key text, so a later session also starts with the
		// shop panel counter at 0.
		PlayerPrefs.SetInt("panel_controll.shop_panel_controll_N", panel_controll.shop_panel_controll_N);

		_office_controll.SetVen();

		if (inventory_controll.inventory_N == 1) //인벤토리 열림값이 1이면?
		{
			Destroy(GameObject.Find("INVENTORY(Clone)"));
			// _child2 holds the prefab asset, and _child holds the live copy. Both are static
			// fields that LvUpNotification reuses the same way.
			Main_controll._child2 = (GameObject)Resources.Load("Prefab/INVENTORY");
			Main_controll._child = Instantiate((GameObject)(Resources.Load("Prefab/INVENTORY")));
			// SetParent keeps the world position by default, so the prefab's own localPosition and
			// localScale are copied afterward to place the copy relative to Main_panel.
			Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
			Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		}

		// Find returns null when the idol home screen is not open, and the implicit bool check
		// then skips the refresh.
		if (GameObject.Find("IDOLHOME(Clone)"))
		{
			GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().idol_home_check();
			GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetInterior();
		}

		// Room rebuilding runs only while the office screen exists, because the lookups below need
		// backgroundImg and the room clones.
		if (GameObject.Find("OFFICE(Clone)"))
		{
			// Trophy buttons are removed before SetOffice builds the new office. Then every Off_
			// child is destroyed except the one named with the current numbers. For example,
			// Office_N 2 and Off_N 3 keep only "Off_2_3(Clone)".
			if (OfficeUpgrade_offi_b)
			{
				_office_controll.DestoryTrophyBtn();
				_office_controll.SetOffice();
				foreach (Transform child in GameObject.Find("backgroundImg").transform)
				{
					// Split on '_' exposes the prefix. A name with no underscore yields a single
					// element, so [0] is the whole name and never matches.
					string[] Splitname = child.name.Split('_');
					if (Splitname[0] == "Off")
						if (child.name != "Off_" + office_controll.Office_N + "_" + office_controll.Off_N + "(Clone)") Destroy(child.gameObject);
				}
			}

			// Each room block follows the same order: build the room, create its teacher, reparent
			// a training idol, then clean up old instances.
			if (OfficeUpgrade_prac_b)
			{
				_office_controll.SetPrac();
				_set_teacher.Instan_Prac_T_Invoke();

				// When an idol is training in this room, it moves under me_prac_parent of the room
				// named with the current Office_N and Prac_N. SetPrac must have created that room
				// first; otherwise Find returns null and reading .transform throws. The move
				// happens before the cleanup, so the idol is no longer a child of the old room and
				// is not destroyed along with it.
				if (Train_Btn.Prac_Btn_b)
				{
					training_controll.Prac_Idol = GameObject.Find("Me_Class_AI_Prac/" + training_controll.prac_Idol_N);
					training_controll.Prac_Idol.transform.SetParent(GameObject.Find("Prac_" + office_controll.Office_N + "_" + office_controll.Prac_N + "(Clone)/me_prac_parent").transform);
					training_controll.Prac_Idol.GetComponent<TrainMeImage>().SetParent();
				}

				// Unity defers Destroy to the end of the frame, so removing children while
				// iterating backgroundImg's transform does not disturb the loop.
				foreach (Transform child in GameObject.Find("backgroundImg").transform)
				{
					string[] Splitname = child.name.Split('_');
					if (Splitname[0] == "Prac")
						if (child.name != "Prac_" + office_controll.Office_N + "_" + office_controll.Prac_N + "(Clone)") Destroy(child.gameObject);
					// A name starting with TeacherIconImg must have at least three '_' segments,
					// or indexing [2] throws. Every icon whose third segment is Prac is destroyed,
					// whatever its level.
					if (Splitname[0] == "TeacherIconImg")
						if (Splitname[2] == "Prac") Destroy(child.gameObject);
				}
			}

			// Same sequence for the Reco room, keyed on Reco_N and the Reco_ prefix.
			if (OfficeUpgrade_vocal_b)
			{
				_office_controll.SetReco();
				_set_teacher.Instan_Reco_T_Invoke();

				if (Train_Btn.Reco_Btn_b)
				{
					training_controll.Reco_Idol = GameObject.Find("Me_Class_AI_Reco/" + training_controll.reco_Idol_N);
					training_controll.Reco_Idol.transform.SetParent(GameObject.Find("Reco_" + office_controll.Office_N + "_" + office_controll.Reco_N + "(Clone)/me_reco_parent").transform);
					training_controll.Reco_Idol.GetComponent<TrainMeImage>().SetParent();
				}

				foreach (Transform child in GameObject.Find("backgroundImg").transform)
				{
					string[] Splitname = child.name.Split('_');
					if (Splitname[0] == "Reco")
						if (child.name != "Reco_" + office_controll.Office_N + "_" + office_controll.Reco_N + "(Clone)") Destroy(child.gameObject);
					if (Splitname[0] == "TeacherIconImg")
						if (Splitname[2] == "Reco") Destroy(child.gameObject);
				}
			}

			// Same sequence for the Vera room, keyed on Vera_N.
			if (OfficeUpgrade_vera_b)
			{
				_office_controll.SetVera();
				_set_teacher.Instan_Vera_T_Invoke();

				if (Train_Btn.Vera_Btn_b)
				{
					training_controll.Vera_Idol = GameObject.Find("Me_Class_AI_Vera/" + training_controll.vera_Idol_N);
					training_controll.Vera_Idol.transform.SetParent(GameObject.Find("Vera_" + office_controll.Office_N + "_" + office_controll.Vera_N + "(Clone)/me_vera_parent").transform);
					training_controll.Vera_Idol.GetComponent<TrainMeImage>().SetParent();
				}
				foreach (Transform child in GameObject.Find("backgroundImg").transform)
				{
					string[] Splitname = child.name.Split('_');
					if (Splitname[0] == "Vera")
						if (child.name != "Vera_" + office_controll.Office_N + "_" + office_controll.Vera_N + "(Clone)") Destroy(child.gameObject);
					if (Splitname[0] == "TeacherIconImg")
						if (Splitname[2] == "Vera") Destroy(child.gameObject);
				}
			}

			// The Act, Write and Comp rooms use lowercase prefixes (act_, write_, comp_) both in
			// the lookup and in the cleanup. Prefix matching is case-sensitive.
			if (OfficeUpgrade_act_b)
			{
				_office_controll.SetAct();
				_set_teacher.Instan_Act_T_Invoke();

				if (Train_Btn.Act_Btn_b)
				{
					training_controll.Act_Idol = GameObject.Find("Me_Class_AI_Act/" + training_controll.act_Idol_N);
					training_controll.Act_Idol.transform.SetParent(GameObject.Find("act_" + office_controll.Office_N + "_" + office_controll.Act_N + "(Clone)/me_act_parent").transform);
					training_controll.Act_Idol.GetComponent<TrainMeImage>().SetParent();
				}
				foreach (Transform child in GameObject.Find("backgroundImg").transform)
				{
					string[] Splitname = child.name.Split('_');
					if (Splitname[0] == "act")
						if (child.name != "act_" + office_controll.Office_N + "_" + office_controll.Act_N + "(Clone)") Destroy(child.gameObject);
					if (Splitname[0] == "TeacherIconImg")
						if (Splitname[2] == "act") Destroy(child.gameObject);
				}
			}

			// Same sequence for the write room, keyed on Write_N.
			if (OfficeUpgrade_write_b)
			{
				_office_controll.SetWrite();
				_set_teacher.Instan_Write_T_Invoke();
				if (Train_Btn.Write_Btn_b)
				{
					training_controll.Write_Idol = GameObject.Find("Me_Class_AI_Write/" + training_controll.write_Idol_N);
					training_controll.Write_Idol.transform.SetParent(GameObject.Find("write_" + office_controll.Office_N + "_" + office_controll.Write_N + "(Clone)/me_write_parent").transform);
					training_controll.Write_Idol.GetComponent<TrainMeImage>().SetParent();
				}
				foreach (Transform child in GameObject.Find("backgroundImg").transform)
				{
					string[] Splitname = child.name.Split('_');
					if (Splitname[0] == "write")
						if (child.name != "write_" + office_controll.Office_N + "_" + office_controll.Write_N + "(Clone)") Destroy(child.gameObject);
					if (Splitname[0] == "TeacherIconImg")
						if (Splitname[2] == "write") Destroy(child.gameObject);
				}
			}

			// Same sequence for the comp room, keyed on Comp_N.
			if (OfficeUpgrade_comp_b)
			{
				_office_controll.SetComp();
				_set_teacher.Instan_Comp_T_Invoke();

				if (Train_Btn.Comp_Btn_b)
				{
					training_controll.Comp_Idol = GameObject.Find("Me_Class_AI_Comp/" + training_controll.comp_Idol_N);
					training_controll.Comp_Idol.transform.SetParent(GameObject.Find("comp_" + office_controll.Office_N + "_" + office_controll.Comp_N + "(Clone)/me_comp_parent").transform);
					training_controll.Comp_Idol.GetComponent<TrainMeImage>().SetParent();
				}
				foreach (Transform child in GameObject.Find("backgroundImg").transform)
				{
					string[] Splitname = child.name.Split('_');
					if (Splitname[0] == "comp")
						if (child.name != "comp_" + office_controll.Office_N + "_" + office_controll.Comp_N + "(Clone)") Destroy(child.gameObject);
					if (Splitname[0] == "TeacherIconImg")
						if (Splitname[2] == "comp") Destroy(child.gameObject);
				}
			}

		}
		// Removing the shop instance is the final step, after every rebuild above has used this
		// component's references.
		Destroy(GameObject.Find("SHOP(Clone)"));
	}

	/// <summary>
	/// Rebuilds every unlocked room without checking the OfficeUpgrade flags. Unlike RealExit, each
	/// teacher is created after that room's cleanup, and TeacherIconImg children are left in place.
	/// </summary>
	public void HouseUpgade()
	{
		_office_controll.DestoryTrophyBtn();
		_office_controll.SetOffice();
		foreach (Transform child in GameObject.Find("backgroundImg").transform)
		{
			string[] Splitname = child.name.Split('_');
			if (Splitname[0] == "Off")
				if (child.name != "Off_" + office_controll.Office_N + "_" + office_controll.Off_N + "(Clone)") Destroy(child.gameObject);
		}

		_office_controll.SetPrac();
		if (Train_Btn.Prac_Btn_b)
		{
			training_controll.Prac_Idol = GameObject.Find("Me_Class_AI_Prac/" + training_controll.prac_Idol_N);
			training_controll.Prac_Idol.transform.SetParent(GameObject.Find("Prac_" + office_controll.Office_N + "_" + office_controll.Prac_N + "(Clone)/me_prac_parent").transform);
			training_controll.Prac_Idol.GetComponent<TrainMeImage>().SetParent();
		}

		foreach (Transform child in GameObject.Find("backgroundImg").transform)
		{
			string[] Splitname = child.name.Split('_');
			if (Splitname[0] == "Prac")
				if (child.name != "Prac_" + office_controll.Office_N + "_" + office_controll.Prac_N + "(Clone)") Destroy(child.gameObject);
		}
		// The teacher is created only after the old Prac rooms are queued for destruction, so it
		// attaches to the current room state.
		_set_teacher.Instan_Prac_teacher();

		_office_controll.SetReco();
		if (Train_Btn.Reco_Btn_b)
		{
			training_controll.Reco_Idol = GameObject.Find("Me_Class_AI_Reco/" + training_controll.reco_Idol_N);
			training_controll.Reco_Idol.transform.SetParent(GameObject.Find("Reco_" + office_controll.Office_N + "_" + office_controll.Reco_N + "(Clone)/me_reco_parent").transform);
			training_controll.Reco_Idol.GetComponent<TrainMeImage>().SetParent();
		}

		foreach (Transform child in GameObject.Find("backgroundImg").transform)
		{
			string[] Splitname = child.name.Split('_');
			if (Splitname[0] == "Reco")
				if (child.name != "Reco_" + office_controll.Office_N + "_" + office_controll.Reco_N + "(Clone)") Destroy(child.gameObject);
		}
		_set_teacher.Instan_Reco_teacher();

		// Rooms unlock by office level. Prac and Reco are always built, Vera needs Office_N 1, Act
		// 2, Write 3 and Comp 4. For example, Office_N 2 rebuilds Prac, Reco, Vera and Act.
		if (office_controll.Office_N >= 1)
		{
			_office_controll.SetVera();
			if (Train_Btn.Vera_Btn_b)
			{
				training_controll.Vera_Idol = GameObject.Find("Me_Class_AI_Vera/" + training_controll.vera_Idol_N);
				training_controll.Vera_Idol.transform.SetParent(GameObject.Find("Vera_" + office_controll.Office_N + "_" + office_controll.Vera_N + "(Clone)/me_vera_parent").transform);
				training_controll.Vera_Idol.GetComponent<TrainMeImage>().SetParent();
			}

			foreach (Transform child in GameObject.Find("backgroundImg").transform)
			{
				string[] Splitname = child.name.Split('_');
				if (Splitname[0] == "Vera")
					if (child.name != "Vera_" + office_controll.Office_N + "_" + office_controll.Vera_N + "(Clone)") Destroy(child.gameObject);
			}
			_set_teacher.Instan_Vera_teacher();
		}

		if (office_controll.Office_N >= 2)
		{
			_office_controll.SetAct();
			if (Train_Btn.Act_Btn_b)
			{
				training_controll.Act_Idol = GameObject.Find("Me_Class_AI_Act/" + training_controll.act_Idol_N);
				training_controll.Act_Idol.transform.SetParent(GameObject.Find("act_" + office_controll.Office_N + "_" + office_controll.Act_N + "(Clone)/me_act_parent").transform);
				training_controll.Act_Idol.GetComponent<TrainMeImage>().SetParent();
			}
			foreach (Transform child in GameObject.Find("backgroundImg").transform)
			{
				string[] Splitname = child.name.Split('_');
				if (Splitname[0] == "act")
					if (child.name != "act_" + office_controll.Office_N + "_" + office_controll.Act_N + "(Clone)") Destroy(child.gameObject);
			}
			_set_teacher.Instan_Act_teacher();
		}

		if (office_controll.Office_N >= 3)
		{
			_office_controll.SetWrite();
			if (Train_Btn.Write_Btn_b)
			{
				training_controll.Write_Idol = GameObject.Find("Me_Class_AI_Write/" + training_controll.write_Idol_N);
				// The room prefix is lowercase "write_", as SetWrite names it; the comparison is
				// case-sensitive.
				training_controll.Write_Idol.transform.SetParent(GameObject.Find("write_" + office_controll.Office_N + "_" + office_controll.Write_N + "(Clone)/me_write_parent").transform);
				training_controll.Write_Idol.GetComponent<TrainMeImage>().SetParent();
			}
			foreach (Transform child in GameObject.Find("backgroundImg").transform)
			{
				string[] Splitname = child.name.Split('_');
				if (Splitname[0] == "write")
					if (child.name != "write_" + office_controll.Office_N + "_" + office_controll.Write_N + "(Clone)") Destroy(child.gameObject);
			}
			_set_teacher.Instan_Write_teacher();
		}

		if (office_controll.Office_N >= 4)
		{
			_office_controll.SetComp();
			if (Train_Btn.Comp_Btn_b)
			{
				training_controll.Comp_Idol = GameObject.Find("Me_Class_AI_Comp/" + training_controll.comp_Idol_N);
				training_controll.Comp_Idol.transform.SetParent(GameObject.Find("comp_" + office_controll.Office_N + "_" + office_controll.Comp_N + "(Clone)/me_comp_parent").transform);
				training_controll.Comp_Idol.GetComponent<TrainMeImage>().SetParent();
			}
			foreach (Transform child in GameObject.Find("backgroundImg").transform)
			{
				string[] Splitname = child.name.Split('_');
				if (Splitname[0] == "comp")
					if (child.name != "comp_" + office_controll.Office_N + "_" + office_controll.Comp_N + "(Clone)") Destroy(child.gameObject);
			}
			_set_teacher.Instan_Comp_teacher();
		}
		// The notification appears only after all rooms have been rebuilt.
		LvUpNotification();
	}

	/// <summary>
	/// This method is static, so other classes can show the same notification without a shop
	/// instance.
	/// </summary>
	public static void LvUpNotification()
	{
		// notifi_N is static and set before instantiation, so it already holds 23 when the
		// notification object is created.
		notification_controll.notifi_N = 23;
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
		// The copy is placed under Main_panel with the prefab's local position and scale, the same
		// pattern RealExit uses for the inventory.
		Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
		Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}

	public void money_text()
	{
		// job_offer_text_label must have at least as many entries as job_offer_money, because each
		// amount is written to the label with its own index.
		for (int i = 0; i < job_offer_money.Length; i++)
		{
			for (int j = 0; j < job_offer_text_label.Length; j++)
			{
				// Language values "1", "4", "5" and "6" select grouping by 10,000. Any other
				// value, including an unexpected one, falls to the 1,000-based branch. The
				// non-short-circuit | gives the same result as || here.
				if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
				{
					// Area_1, Area_2 and Area_3 are the remainders below 10^12, 10^8 and 10^4.
					// Each modulus divides the next larger one, so Area_3 != 0 forces the other
					// two to be nonzero, and Area_2 == 0 forces Area_3 == 0.
					long Area_1 = job_offer_money[i] % 1000000000000;
					long Area_2 = job_offer_money[i] % 100000000;
					long Area_3 = job_offer_money[i] % 10000;
					long Area_4 = job_offer_money[i] % 1;

					// These ifs run in order, and later ones overwrite the label. An amount with
					// Area_1 == 0 passes all three zero tests and ends with the shortest form,
					// just the jo_s part.
					if (job_offer_money[i] >= 1000000000000)
					{
						if (Area_3 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", job_offer_money[i] / 1000000000000, Money_controll.jo_s, Area_1 / 100000000, Money_controll.eok_s, Area_2 / 10000, Money_controll.man_s, text_controll.G_text);
						if (Area_2 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", job_offer_money[i] / 1000000000000, Money_controll.jo_s, Area_1 / 100000000, Money_controll.eok_s, text_controll.G_text);
						if (Area_1 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 1000000000000, Money_controll.jo_s, text_controll.G_text);
						if (Area_3 != 0 & Area_2 != 0 & Area_1 != 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", job_offer_money[i] / 1000000000000, Money_controll.jo_s, Area_1 / 100000000, Money_controll.eok_s, Area_2 / 10000, Money_controll.man_s, Area_3, text_controll.G_text);
					}
					// Example: 1,230,000,000 gives Area_2 = 30,000,000 and Area_3 = 0. Only the
					// first test matches, producing "12", eok_s, " 3,000", man_s, then G_text.
					if (job_offer_money[i] < 1000000000000 && job_offer_money[i] >= 100000000)
					{
						if (Area_3 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", job_offer_money[i] / 100000000, Money_controll.eok_s, Area_2 / 10000, Money_controll.man_s, text_controll.G_text);
						if (Area_2 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 100000000, Money_controll.eok_s, text_controll.G_text);
						if (Area_3 != 0 & Area_2 != 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", job_offer_money[i] / 100000000, Money_controll.eok_s, Area_2 / 10000, Money_controll.man_s, Area_3, text_controll.G_text);
					}
					if (job_offer_money[i] < 100000000 && job_offer_money[i] >= 10000)
					{
						if (Area_3 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", (job_offer_money[i] / 10000), Money_controll.man_s, text_controll.G_text);
						else job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}", (job_offer_money[i] / 10000), Money_controll.man_s, Area_3, text_controll.G_text);
					}
					// A negative amount matches no range and leaves the label's previous text
					// unchanged.
					if (job_offer_money[i] >= 0 && job_offer_money[i] < 10000)
					{
						job_offer_text_label[i].text = string.Format("{0:n0}{1}", job_offer_money[i], text_controll.G_text);
					}
				}
				else
				{
					// The same cascade with boundaries of 10^9, 10^6 and 10^3, using the same
					// three suffix fields.
					long Area_1 = job_offer_money[i] % 1000000000;
					long Area_2 = job_offer_money[i] % 1000000;
					long Area_3 = job_offer_money[i] % 1000;
					long Area_4 = job_offer_money[i] % 1;

					if (job_offer_money[i] >= 1000000000)
					{
						if (Area_3 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", job_offer_money[i] / 1000000000, Money_controll.jo_s, Area_1 / 1000000, Money_controll.eok_s, Area_2 / 1000, Money_controll.man_s, text_controll.G_text);
						if (Area_2 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", job_offer_money[i] / 1000000000, Money_controll.jo_s, Area_1 / 1000000, Money_controll.eok_s, text_controll.G_text);
						if (Area_1 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 1000000000, Money_controll.jo_s, text_controll.G_text);
						if (Area_3 != 0 & Area_2 != 0 & Area_1 != 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", job_offer_money[i] / 1000000000, Money_controll.jo_s, Area_1 / 1000000, Money_controll.eok_s, Area_2 / 1000, Money_controll.man_s, Area_3, text_controll.G_text);
					}
					// Example: 2,500,000 gives Area_2 = 500,000 and Area_3 = 0. The label becomes
					// "2", eok_s, " 500", man_s, then G_text.
					if (job_offer_money[i] < 1000000000 && job_offer_money[i] >= 1000000)
					{
						if (Area_3 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", job_offer_money[i] / 1000000, Money_controll.eok_s, Area_2 / 1000, Money_controll.man_s, text_controll.G_text);
						if (Area_2 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 1000000, Money_controll.eok_s, text_controll.G_text);
						if (Area_3 != 0 & Area_2 != 0) job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", job_offer_money[i] / 1000000, Money_controll.eok_s, Area_2 / 1000, Money_controll.man_s, Area_3, text_controll.G_text);
					}
					if (job_offer_money[i] < 1000000 && job_offer_money[i] >= 1000)
					{
						if (Area_3 == 0) job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", (job_offer_money[i] / 1000), Money_controll.man_s, text_controll.G_text);
						else job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}", (job_offer_money[i] / 1000), Money_controll.man_s, Area_3, text_controll.G_text);
					}
					if (job_offer_money[i] >= 0 && job_offer_money[i] < 1000)
					{
						job_offer_text_label[i].text = string.Format("{0:n0}{1}", job_offer_money[i], text_controll.G_text);
					}
				}
			}

		}
		// These run after the loop, so MAX replaces any price text. Labels 0–5 and 6 follow the T
		// levels, with a cap of 101. Labels 7–13 follow the S levels, with caps of 60, 60, 60, 50,
		// 40, 30 and 20. The array therefore needs at least 14 labels.
		if (venT_lv >= 101) job_offer_text_label[6].text = string.Format("{0}", "MAX");
		if (vocalT_lv >= 101) job_offer_text_label[0].text = string.Format("{0}", "MAX");
		if (danceT_lv >= 101) job_offer_text_label[1].text = string.Format("{0}", "MAX");
		if (enterT_lv >= 101) job_offer_text_label[2].text = string.Format("{0}", "MAX");
		if (actingT_lv >= 101) job_offer_text_label[3].text = string.Format("{0}", "MAX");
		if (lyrT_lv >= 101) job_offer_text_label[4].text = string.Format("{0}", "MAX");
		if (comT_lv >= 101) job_offer_text_label[5].text = string.Format("{0}", "MAX");

		if (officeS_lv >= 60) job_offer_text_label[7].text = string.Format("{0}", "MAX");
		if (vocalS_lv >= 60) job_offer_text_label[8].text = string.Format("{0}", "MAX");
		if (danceS_lv >= 60) job_offer_text_label[9].text = string.Format("{0}", "MAX");
		if (enterS_lv >= 50) job_offer_text_label[10].text = string.Format("{0}", "MAX");
		if (actingS_lv >= 40) job_offer_text_label[11].text = string.Format("{0}", "MAX");
		if (lyrS_lv >= 30) job_offer_text_label[12].text = string.Format("{0}", "MAX");
		if (comS_lv >= 20) job_offer_text_label[13].text = string.Format("{0}", "MAX");
	}
}
